/*
 * Opens frmHotelRCU2nd for second-generation RCU types only and returns early for anything else.
 * It reuses or builds a HotelModule2nd under DIndex and refreshes its address, IP and type on
 * every open.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 第二代酒店主机(2nd RCU)用 frmHotelRCU2nd(RENVETOSysPF.Dispatch.Hotel.cs 的其它酒店主机用 frmHotelMain，它还不在编译里)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenHotel2ndForm(string devName, int deviceType, int DIndex, ref Form frm)
        {
            if (!_2ndRCUDeviceTpyeList.RENVETO2ndRCUModuleDeviceTypeLists.Contains(deviceType)) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            // A HotelModule stored by an earlier open under the same DIndex casts to null here and
            // is replaced.
            HotelModule2nd oHotel = GetPublicDevice(DIndex) as HotelModule2nd;
            if (oHotel == null)
            {
                oHotel = new HotelModule2nd();
                oHotel.DIndex = DIndex;
                oHotel.Devname = devName;
            }
            // Parsed the same way as in OpenHotelForms, but into bytSubID and bytDevID; a
            // non-numeric or over-255 part throws.
            oHotel.bytSubID = byte.Parse(devName.Split('\\')[0].Split('-')[0]);
            oHotel.bytDevID = byte.Parse(devName.Split('\\')[0].Split('-')[1]);
            oHotel.DevicestrIP = strIP;
            oHotel.iDeviceType = deviceType;
            AddBackupsBufferToPublicDevices(oHotel, devName, DIndex, true, false, false, deviceType);
            frm = new frmHotelRCU2nd(oHotel, devName, deviceType, DIndex);
        }
    }
}
