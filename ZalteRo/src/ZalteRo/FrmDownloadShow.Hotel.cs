/*
 * Sends new-bus RCU jobs and second-generation hotel module jobs to their class's own read or
 * write. Any other device leaves isKnown and isDone unchanged.
 */
namespace ZalteRo
{
    /// <summary>
    /// 酒店设备的读写：用设备类自己的下载/上传函数(新总线 RCU、第二代 RCU；混合 RCU 在 FrmDownloadShow.MHRCU.cs，门卡取电接口在 FrmDownloadShow.Vingcard.cs)
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadHotelDevice(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            if (job.Device is NewBusRCU)
            {
                isKnown = true;
                NewBusRCU oRCU = (NewBusRCU)job.Device;
                if (job.isDownload)
                    oRCU.DownloadMHRCUInforsFrmDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
                else
                    oRCU.UploadPanelInfosToDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
                // isDone is set to true whatever the RCU call did, so a new-bus RCU job always
                // counts as done.
                isDone = true;
            }
            else if (job.Device is HotelModule2nd)
            {
                isKnown = true;
                HotelModule2nd oHotel = (HotelModule2nd)job.Device;
                // For the second-generation module, the read or write result decides isDone.
                if (job.isDownload)
                    isDone = oHotel.DownloadRCUInfosFrmDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
                else
                    isDone = oHotel.UploadRCUInfosToDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
            }
        }
    }
}
