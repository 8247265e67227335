namespace DeviceCommon
{
    /// <summary>
    /// 按键目标的后台读取(FrmDownloadShow 做法 4，frmDLP 等窗体显示)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 读目标结束(读完、读到连续无效目标或发送失败)时置位，显示目标的后台线程看到后结束
        /// </summary>
        public static bool isStopDealReadTargets;
        /// <summary>
        /// 读目标时读到连续三个无效目标就不再往下读(和 isCheckInvalidTargetsCount 一起置位)
        /// </summary>
        public static bool bIsSmartReadCommands;
        /// <summary>
        /// 这次读目标读到的无效目标数
        /// </summary>
        public static int CmdInvalidSum;
    }
}
