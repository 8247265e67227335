namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(图形监控部分)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 当前远程网关的 HomeId 与 MAC：图形监控项目的模块经它连上服务器时记在模块上；null 表示没有远程网关
        /// </summary>
        public static string sCurrentGvpRemoteGatewayHomeId;
        public static string sCurrentGvpRemoteGatewayMac;
    }
}
