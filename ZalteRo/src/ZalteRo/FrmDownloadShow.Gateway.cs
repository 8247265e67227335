/*
 * Sends Modbus devices, chosen by runtime type, and IP gateways, chosen by device type 0x11F7 plus
 * list index, to the matching read or write. isDone is the result of that call. A job that matches
 * neither leaves both flags unchanged.
 */
namespace ZalteRo
{
    /// <summary>
    /// 网关、第三方设备的读写：用设备类自己的下载/上传函数
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadGatewayDevice(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            // The Modbus type test runs first, so a Modbus device never reaches the gateway
            // branch.
            if (job.Device is RENVETO_Modbus1)
            {
                isKnown = true;
                RENVETO_Modbus1 oModbus = (RENVETO_Modbus1)job.Device;
                if (job.isDownload)
                    isDone = oModbus.DownloadConfig(job.DeviceType, job.DevName, job.ActivePage);
                else
                    isDone = oModbus.UploadConfig(job.DeviceType, job.DevName, job.ActivePage);
            }
            else if (job.DeviceType == 0x11F7 && GateWay.myAGatewayList.Find(p => p.DIndex == job.DIndex) != null)
            {
                // IP 网关(网关列表打开的窗口)：列表项为 0-0、类型 0x11F7、网关在列表中的序号 DIndex
                isKnown = true;
                // The condition has just found a gateway with this DIndex, so the same lookup
                // returns it here.
                GateWay oGateway = GateWay.myAGatewayList.Find(p => p.DIndex == job.DIndex);
                if (job.isDownload)
                    isDone = oGateway.DownloadDimmerInfosToBuffer(job.DevName, job.ActivePage, job.DeviceType);
                else
                    isDone = oGateway.UploadDimmerInfosToBuffer(job.DevName, job.ActivePage, job.DeviceType);
            }
        }
    }
}
