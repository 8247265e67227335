namespace DeviceCommon
{
    /// <summary>
    /// 程序(酒店主机窗体)另外用到的酒店主机类型(程序里这个类的另一份副本中的)
    /// </summary>
    public static partial class HotelHostDeviceTypeList
    {
        /// <summary>
        /// 有下一个IP设置的酒店主机
        /// </summary>
        public static readonly int[] HotelHostWithNextIpSettingDeviceTypeList = { 3542 };

        /// <summary>
        /// 可设置广播变化的酒店主机
        /// </summary>
        public static readonly int[] HotelHostModuleWithBroadcastChangeDeviceTypeLists = { 3547 };

        /// <summary>
        /// 有门设置的酒店主机
        /// </summary>
        public static readonly int[] HotelHostModuleWithDoorSettingDeviceTypeLists = { 3551 };
    }
}
