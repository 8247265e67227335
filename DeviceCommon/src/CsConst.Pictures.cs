namespace DeviceCommon
{
    /// <summary>
    /// 程序全局状态(面板图片部分)：彩屏面板图片上传(FrmNewPicture)
    /// </summary>
    public static partial class CsConst
    {
        /// <summary>
        /// 图片上传任务在下载列表项里的页字节(FrmNewPicture 放进 MyUPload2DownLists，CsConst.MyUpload2Down 为 3 时由 FrmDownloadShow 上传)
        /// </summary>
        public static int UploadColorDLPType = 0;
    }
}
