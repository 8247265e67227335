namespace ValleVia
{
    /// <summary>
    /// Each public property is sent as one log field named after the property; null values go out
    /// as empty strings.
    /// </summary>
    public class LogParameter
    {
        /// <summary>
        /// 用户是否登录
        /// </summary>
        public string IsLogin { get; set; }

        /// <summary>
        /// 登录账户
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// appp版本号
        /// </summary>
        public string AppVersion { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public ErrorCodeEnum ErrorCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 用户登录等接口参数
        /// </summary>
        public string Params { get; set; }
    }
}
