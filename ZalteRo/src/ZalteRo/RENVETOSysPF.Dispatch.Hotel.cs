/*
 * Opens frmHotelMain for hotel host types that are not second-generation RCUs. It reuses or
 * creates a HotelModule under DIndex and refreshes its address, IP and type from the arguments on
 * every open.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开酒店设备的配置窗体：酒店主机(第一代)用 frmHotelMain(门卡取电接口在 RENVETOSysPF.Dispatch.Vingcard.cs)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenHotelForms(string devName, int deviceType, int DIndex, ref Form frm)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            object oOpened = GetPublicDevice(DIndex);

            // Second-generation RCU types are excluded here so they fall through to
            // OpenHotel2ndForm, which the dispatcher calls later.
            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(deviceType) &&
                !_2ndRCUDeviceTpyeList.RENVETO2ndRCUModuleDeviceTypeLists.Contains(deviceType))
            {
                HotelModule oHotel = oOpened as HotelModule;
                if (oHotel == null)
                {
                    oHotel = new HotelModule();
                    oHotel.DIndex = DIndex;
                    oHotel.Devname = devName;
                }
                // The address comes from the text before the backslash: "1-12\Room" gives subnet 1
                // and device 12. A part that is empty, non-numeric or above 255 makes byte.Parse
                // throw.
                oHotel.bSubNetId = byte.Parse(devName.Split('\\')[0].Split('-')[0]);
                oHotel.bDeviceId = byte.Parse(devName.Split('\\')[0].Split('-')[1]);
                oHotel.DevicestrIP = strIP;
                oHotel.intDeviceType = deviceType;
                AddBackupsBufferToPublicDevices(oHotel, devName, DIndex, true, false, false, deviceType);
                frm = new frmHotelMain(oHotel, devName, deviceType, DIndex);
            }
        }
    }
}
