/*
 * Recognizes motion-sensor and DMX-module device objects by a type test. It forwards the job's
 * device name, device type and page to that object's own buffer-download or device-upload call,
 * and the call's boolean result becomes isDone. A device of any other type leaves both flags
 * untouched, so the caller goes on to the next handler.
 */
namespace ZalteRo
{
    /// <summary>
    /// 移动传感器、DMX 模块的读写：用设备类自己的下载/上传函数
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadMotionSensorAndDmx(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            if (job.Device is MotionSensor)
            {
                isKnown = true;
                MotionSensor oSensor = (MotionSensor)job.Device;
                // Only the motion-sensor read passes num1 to num3. The DMX read and both writes
                // use only the name, type and page.
                if (job.isDownload)
                    isDone = oSensor.DownloadMotionInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage, job.num1, job.num2, job.num3);
                else
                    isDone = oSensor.UploadMotionInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
            }
            else if (job.Device is HDLDMX)
            {
                isKnown = true;
                HDLDMX oDMX = (HDLDMX)job.Device;
                if (job.isDownload)
                    isDone = oDMX.DownloadDMXInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage);
                else
                    isDone = oDMX.UploadDMXInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
            }
        }
    }
}
