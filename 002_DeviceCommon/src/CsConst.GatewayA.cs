namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// 打开设置(登录)窗口只为取得云端令牌，登录后不再读住宅列表
        /// </summary>
        public static bool isOnlyGetTokenByForm = false;
    }
}
