namespace ValleVia
{
    /// <summary>
    /// 云日志服务全局参数设置类
    /// </summary>
    public class GlobalParameter
    {
        /// <summary>
        /// 日志服务的服务接入点（Endpoint），不包含Project名称
        /// </summary>
        public static string logEndPoint = "cn-hangzhou.log.aliyuncs.com";

        /// <summary>
        /// 阿里云帐号或子帐号的AccessKey
        /// </summary>
        public static string AccessKeyId = "YOUR_ACCESS_KEY_ID";

        /// <summary>
        /// 阿里云帐号或子帐号的AccessKey
        /// </summary>
        public static string AccessKey = "YOUR_ACCESS_KEY_SECRET";

        /// <summary>
        /// project名称
        /// </summary>
        public static string Project = "renveto-ihms-log";

        /// <summary>
        /// 日志主题
        /// </summary>
        public static string Topic = "log";

        /// <summary>
        /// 日志仓库名称
        /// </summary>
        public static string Logstore = "log";
    }
}
