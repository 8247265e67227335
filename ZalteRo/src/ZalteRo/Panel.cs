using System;
using System.Collections.Generic;

namespace ZalteRo.PanelDevices
{
    /// <summary>
    /// (不放在 ZalteRo 命名空间里：那里的窗体用 Panel 指 WinForms 的面板；派生类文件用 using 别名指到这里)
    /// 面板类设备的基类(门卡取电接口、酒店空调面板、无线接收器由它派生)：
    /// 按键列表、各页读过的标志，和它们共用的默认值。
    /// </summary>
    [Serializable]
    public class Panel : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;
        public string DeviceName;
        public bool[] MyRead2UpFlags = new bool[20];
        public List<RENVETOButton> PanelKey;

        /// <summary>
        /// 按键列表不存在时建一个空的，已有的不换
        /// </summary>
        public virtual void ReadDefaultInfo()
        {
            if (PanelKey == null) PanelKey = new List<RENVETOButton>();
        }
    }
}
