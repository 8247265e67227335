/*
 * A serializable base with two settable values: DevicestrIP starts empty and intDeviceType starts
 * at zero, and classes that derive from it serialize both.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// 可以备份和恢复的设备(程序里的设备类的基类)：
    /// 设备所在的IP(经哪个网关转发，空时发往默认目标)和设备类型，由打开设备的地方(按类型打开窗体)从在线设备填入，
    /// 设备类里的读写都用这两个值发送。
    /// </summary>
    [Serializable]
    public class RenvetoDeviceBackupAndRestore
    {
        public string DevicestrIP { get; set; } = "";
        public int intDeviceType { get; set; }
    }
}
