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

        // ---- 以下为面板地暖设置页(ZalteRo UserFHSetControl)用的 ----
        /// <summary>
        /// 地暖温度列表一律放宽到 5..99 度(除了 DLPPanelDeviceTypeList.mintFHMaxTemperatureWith99DeviceType 的类型)；哪里都不设
        /// </summary>
        public static bool isFHMaxTemperatureWith99;
        /// <summary>
        /// 五个地暖模式的名字(语言文件 [Public] 00070..00074，和地暖控件的模式列表一样)
        /// </summary>
        public static string[] FloorheatingModeLists
        {
            get
            {
                string[] strModes = new string[5];
                for (int i = 0; i < 5; i++) strModes[i] = mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), "");
                return strModes;
            }
        }
    }
}
