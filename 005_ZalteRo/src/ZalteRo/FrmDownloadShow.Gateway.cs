namespace ZalteRo
{
    /// <summary>
    /// 网关、第三方设备的读写：用设备类自己的下载/上传函数
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadGatewayDevice(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            if (job.Device is RENVETO_Modbus1)
            {
                isKnown = true;
                RENVETO_Modbus1 oModbus = (RENVETO_Modbus1)job.Device;
                if (job.isDownload)
                    isDone = oModbus.DownloadConfig(job.DeviceType, job.DevName, job.ActivePage);
                else
                    isDone = oModbus.UploadConfig(job.DeviceType, job.DevName, job.ActivePage);
            }
        }
    }
}
