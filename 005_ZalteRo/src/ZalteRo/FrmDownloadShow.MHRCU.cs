namespace ZalteRo
{
    /// <summary>
    /// 混合 RCU 的写：用设备类自己的上传函数(从 FrmDownloadShow.Hotel.cs 分出来：MHRCU 还不在编译里)
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadMHRCU(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            if (job.Device is MHRCU && !job.isDownload)
            {
                isKnown = true;
                ((MHRCU)job.Device).UploadPanelInfosToDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
                isDone = true;
            }
        }
    }
}
