/*
 * Sends security module and wireless receiver jobs to their class's own read or write. isKnown is
 * set only for these two types.
 */
namespace ZalteRo
{
    /// <summary>
    /// 安防模块、无线接收器的读写：用设备类自己的下载/上传函数
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadSecurityAndWireless(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            if (job.Device is Security)
            {
                isKnown = true;
                Security oSecurity = (Security)job.Device;
                // 页见 Security(1~9)
                if (job.isDownload)
                    isDone = oSecurity.DownloadSecurityInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage);
                else
                    isDone = oSecurity.UploadSecurityInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
            }
            else if (job.Device is WirelessReceiver)
            {
                isKnown = true;
                WirelessReceiver oReceiver = (WirelessReceiver)job.Device;
                // 页 1 基本信息、2 按键(num1 是遥控地址)、0 全部；下载只在每一步都成功时标出读过的页
                if (job.isDownload)
                {
                    oReceiver.DownLoadWireLessReceiverInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2, job.num3);
                    // Page 1 needs only flag 0, page 2 only flag 1, and any other page needs both.
                    // For example, page 0 with flag 1 false gives false.
                    isDone = (job.ActivePage == 2 || oReceiver.MyRead2UpFlags[0]) && (job.ActivePage == 1 || oReceiver.MyRead2UpFlags[1]);
                }
                else
                {
                    oReceiver.UploadWireLessReceiverInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2, job.num3);
                    // The upload's result is not checked, so a receiver upload always counts as
                    // done.
                    isDone = true;
                }
            }
        }
    }
}
