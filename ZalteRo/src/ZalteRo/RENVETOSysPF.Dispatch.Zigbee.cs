/*
 * Opens frmRENVETOZigbee for Zigbee-to-BUSPRO converter types and returns early for others. The
 * converter under DIndex is reused or created, and its address, type, name, DIndex and IP are
 * rewritten from the arguments each time.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开 Zigbee 转 BUSPRO 转换器的配置窗体(frmRENVETOZigbee，设备类为 DeviceCommon 的 ZigbeeToBusproConverter)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenZigbeeConverterForm(string devName, int deviceType, int DIndex, ref Form frm)
        {
            if (!ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList.Contains(deviceType)) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            ZigbeeToBusproConverter oConverter = GetPublicDevice(DIndex) as ZigbeeToBusproConverter;
            if (oConverter == null) oConverter = new ZigbeeToBusproConverter();
            // "1-100\Gateway" gives subnet 1 and device 100; byte.Parse throws on a part that is
            // non-numeric or over 255.
            string strAddress = devName.Split('\\')[0];
            oConverter.SubnetID = byte.Parse(strAddress.Split('-')[0]);
            oConverter.DeviceID = byte.Parse(strAddress.Split('-')[1]);
            oConverter.DeviceType = deviceType;
            oConverter.DeviceName = devName;
            oConverter.DIndex = DIndex;
            oConverter.DeviceIP = online == null || online.strIP == null ? "" : online.strIP;
            AddBackupsBufferToPublicDevices(oConverter, devName, DIndex, true, false, false, deviceType);
            // The form gets only the object, so every detail reaches it through oConverter.
            frm = new frmRENVETOZigbee(oConverter);
        }
    }
}
