/*
 * Sends a job to the D96, MC01L1 or curtain class, chosen by the runtime type of its device.
 * isKnown is set only on a match, and isDone takes the result of that class's read or write.
 * Because the tests are an else-if chain, a device is handled only by the first type it matches.
 */
namespace ZalteRo
{
    /// <summary>
    /// 灯光、传感器、窗帘电机的读写：用设备类自己的下载/上传函数
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadLightingAndSensorDevice(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            // A D96 download passes num1 to num3, while an upload takes only num1.
            if (job.Device is HDLD96)
            {
                isKnown = true;
                HDLD96 oD96 = (HDLD96)job.Device;
                if (job.isDownload)
                    isDone = oD96.DownloadD96InfosToBuffer(job.DevName, job.ActivePage, job.DeviceType, job.num1, job.num2, job.num3);
                else
                    isDone = oD96.UploadD96InfosToDevice(job.DevName, job.ActivePage, job.DeviceType, job.num1);
            }
            else if (job.Device is MC01L1)
            {
                isKnown = true;
                MC01L1 oMC01L1 = (MC01L1)job.Device;
                // MC01L1 passes num1 and num2 in both directions.
                if (job.isDownload)
                    isDone = oMC01L1.DownloadInfoFrmDeviceToBuf(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
                else
                    isDone = oMC01L1.UploadInfosToDevice(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2);
            }
            else if (job.Device is Curtain)
            {
                isKnown = true;
                Curtain oCurtain = (Curtain)job.Device;
                if (job.isDownload)
                    isDone = oCurtain.DownloadCurtainInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage);
                else
                    isDone = oCurtain.UploadCurtainInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
            }
        }
    }
}
