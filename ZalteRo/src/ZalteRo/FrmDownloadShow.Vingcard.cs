/*
 * Forwards jobs for the door-card power interface to that class's own transfer calls. isKnown is
 * set on a type match, and isDone comes from the call's result.
 */
namespace ZalteRo
{
    /// <summary>
    /// 门卡取电接口的读写：用设备类自己的下载/上传函数(从 FrmDownloadShow.Hotel.cs 分出来：那里的其它酒店设备还不在编译里)
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadVingcard(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            // A device of another type returns with isKnown still false.
            if (job.Device is Vingcard)
            {
                isKnown = true;
                Vingcard oVingcard = (Vingcard)job.Device;
                if (job.isDownload)
                    isDone = oVingcard.DownloadInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
                else
                    isDone = oVingcard.UploadInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
            }
        }
    }
}
