/*
 * Sends MHRCU jobs to the device's own read or write. A download uses its result as isDone, while
 * an upload always counts as done.
 */
namespace ZalteRo
{
    /// <summary>
    /// 混合酒店中控(MHRCU)的读写：用设备类自己的下载/上传函数
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadMHRCU(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            // For any other device the cast gives null, and the method returns with isKnown and
            // isDone unchanged.
            MHRCU oRCU = job.Device as MHRCU;
            if (oRCU == null) return;
            isKnown = true;
            if (job.isDownload)
                isDone = oRCU.DownloadMHRCUInforsFrmDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
            else
            {
                oRCU.UploadPanelInfosToDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
                isDone = true;
            }
        }
    }
}
