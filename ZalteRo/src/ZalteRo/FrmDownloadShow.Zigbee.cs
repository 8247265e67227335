/*
 * Handles jobs for the Zigbee-to-bus converter. It first writes the subnet and device IDs, parsed
 * from the job's device name, and the job's device type onto the converter object, then reads or
 * saves one page. The job's page byte is cast straight to DeviceReadPageDefine, so list entries
 * must use that enum's numbering.
 */
namespace ZalteRo
{
    /// <summary>
    /// Zigbee 转 BUSPRO 转换器的读写：任务的页就是转换器的读取页(DeviceReadPageDefine)，用转换器自己的 ReadDeviceConfig/SaveDeviceConfig；
    /// 地暖页的 num1 是地暖窗体的通道(从 0 起)，写地暖页时只写这个通道
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadZigbeeConverter(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            ZigbeeToBusproConverter oConverter = job.Device as ZigbeeToBusproConverter;
            if (oConverter == null) return;
            isKnown = true;
            // DevName has the form "subnet-device\name", so "1-20\Hall" gives "1-20", which yields
            // SubnetID 1 and DeviceID 20.
            string strAddress = job.DevName.Split('\\')[0];
            oConverter.SubnetID = byte.Parse(strAddress.Split('-')[0]);
            oConverter.DeviceID = byte.Parse(strAddress.Split('-')[1]);
            oConverter.DeviceType = job.DeviceType;
            DeviceBasic.DeviceReadPageDefine page = (DeviceBasic.DeviceReadPageDefine)job.ActivePage;
            if (job.isDownload)
                isDone = oConverter.ReadDeviceConfig(page);
            else
            {
                if (page == DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsFloorHeatSet)
                {
                    // Every function is reassigned here. With num1 = 0, only the function with
                    // LoopID 1 ends up selected and all others are cleared before SaveDeviceConfig
                    // runs.
                    foreach (FunctionBasic oFunction in oConverter.myFunctionList)
                        oFunction.isSelected = oFunction.LoopID == job.num1 + 1;
                }
                isDone = oConverter.SaveDeviceConfig(page);
            }
        }
    }
}
