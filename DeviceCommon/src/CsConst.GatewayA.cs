namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// 打开设置(登录)窗口只为取得云端令牌，登录后不再读住宅列表
        /// </summary>
        public static bool isOnlyGetTokenByForm = false;

        /// <summary>
        /// 上次选择文件(网关驱动文件)所在的文件夹，下次打开文件对话框从这里开始
        /// </summary>
        public static string sFileInitialDirectory = "";

        /// <summary>
        /// 网关窗口的区域选择窗中当前选中的区域(房间) uid
        /// </summary>
        public static string sCurrentSelectedHomeGuid = "";
    }
}
