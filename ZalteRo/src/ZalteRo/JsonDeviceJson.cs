/*
 * Turns the shared online device list CsConst.myOnlines into an indented JSON document with a
 * count and one entry per bus device, taking model and description text from the device-type
 * table.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// 设备列表的 JSON：把在线设备列表转换成高级网关(AD 网关)导入用的设备列表(deviceList.json)
    /// </summary>
    public static class JsonDeviceJson
    {
        /// <summary>
        /// 网关设备列表中的一个总线设备
        /// </summary>
        public class AdGatewayDevice
        {
            public byte subnet_id { get; set; }
            public byte device_id { get; set; }
            public int device_type { get; set; }
            public string model { get; set; }
            public string description { get; set; }
            public string name { get; set; }
            public string mac { get; set; }
            public string ip { get; set; }
        }

        /// <summary>
        /// 网关设备列表
        /// </summary>
        public class AdGatewayDeviceList
        {
            public int count { get; set; }
            /// <summary>
            /// Starts empty rather than null so the converter can add to it straight away; it
            /// serialises as [] when nothing is added.
            /// </summary>
            public List<AdGatewayDevice> devices { get; set; } = new List<AdGatewayDevice>();
        }

        /// <summary>
        /// 把 CsConst.myOnlines 转换成网关的设备列表 JSON；列表为空时返回 ""
        /// </summary>
        public static string ConvertorRenvetoDeviceListToAdGateway()
        {
            // An empty or missing list gives an empty string, not a JSON document with count 0, so
            // callers must test for "".
            if (CsConst.myOnlines == null || CsConst.myOnlines.Count == 0) return "";
            AdGatewayDeviceList deviceList = new AdGatewayDeviceList();
            foreach (DevOnLine dev in CsConst.myOnlines)
            {
                AdGatewayDevice device = new AdGatewayDevice();
                device.subnet_id = dev.bytSub;
                device.device_id = dev.bytDev;
                device.device_type = dev.DeviceType;
                string[] strInfor = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(dev.DeviceType);
                // Element 0 of the device-type lookup is the model and element 1 the description.
                device.model = strInfor[0];
                device.description = strInfor[1];
                device.name = dev.DevName == null ? "" : dev.Remark;
                device.mac = dev.MAC;
                device.ip = dev.strIP;
                deviceList.devices.Add(device);
            }
            // count is set after the loop so it always equals the number of entries written.
            deviceList.count = deviceList.devices.Count;
            return JsonConvert.SerializeObject(deviceList, Formatting.Indented);
        }
    }
}
