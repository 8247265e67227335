namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(门卡取电接口部分)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 门锁状态刷新(0x5718)后等待设备回报的标志：发送前清掉，收到门锁状态时置位，门卡接口窗体等它最多 60 秒
        /// </summary>
        public static bool isReadVingcardLockStatusSucess = false;
    }
}
