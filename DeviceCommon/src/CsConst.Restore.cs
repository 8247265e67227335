using System.Collections.Generic;

namespace DeviceCommon
{
    /// <summary>
    /// 按包备份、恢复设备存储(ZalteRo.NewProtocolClassForBackupOrRestore)：恢复时设备按包号要数据，
    /// 要的包号放进 myRestoreQuene，设备收完时 MyRestoreBlnFinish 置位(收这两样的接收部分代码里没有)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 用户中止了按包下载
        /// </summary>
        public static bool myUpgradeExit;
        /// <summary>
        /// 用户中止了按包恢复
        /// </summary>
        public static bool isStopDealRestoreBackground;
        /// <summary>
        /// 设备已收完恢复的数据包
        /// </summary>
        public static bool MyRestoreBlnFinish;
        /// <summary>
        /// 设备要的包号(每项前两个字节，高位在前)
        /// </summary>
        public static Queue<byte[]> myRestoreQuene = new Queue<byte[]>();
        /// <summary>
        /// 正在恢复的设备地址
        /// </summary>
        public static byte CurrentRestoreSubnetID;
        public static byte CurrentRestoreDeviceID;
    }
}
