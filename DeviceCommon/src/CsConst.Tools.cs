using System;

namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(测试工具部分)：调光/继电器负载测试(FrmLoadTest)
    /// </summary>
    public static partial class CsConst
    {
        #region 负载测试
        /// <summary>
        /// 负载测试正在进行(置 false 停止循环)
        /// </summary>
        public static bool isStartDimmerRelayLoadTest = false;
        /// <summary>
        /// 被测设备的子网ID(ini [LoadTest] SubnetID)
        /// </summary>
        public static byte bytSubnetLoadTest = 0;
        /// <summary>
        /// 被测设备的设备ID(ini [LoadTest] DeviceID)
        /// </summary>
        public static byte bytDeviceLoadTest = 0;
        /// <summary>
        /// 被测回路(ini [LoadTest] Chnnel)
        /// </summary>
        public static byte bytChnLoadTest = 1;
        /// <summary>
        /// 每步之间的间隔，秒(ini [LoadTest] Interval)
        /// </summary>
        public static byte bytLoadTestInterval = 2;
        #endregion
    }
}
