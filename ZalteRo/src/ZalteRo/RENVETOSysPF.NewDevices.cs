/*
 * Reacts to newly found devices. Hotel hosts and RCUs get a HotelModule added to
 * CsConst.myHostLists once per DIndex, and an address change for RF IP module types keeps the
 * device number fixed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：新找到的设备(酒店列表的搜索、按键改地址)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 新加进在线列表的设备：酒店主机和酒店 RCU 建好它的 HotelModule(按 DIndex)放进 CsConst.myHostLists，
        /// 酒店列表点一行时在这里找它；其他类型的设备打开窗体时才建(OpenRightFormAccordingItsDeviceType)
        /// </summary>
        /// <param name="strDevName">"子网-设备\备注"</param>
        /// <param name="strMAC">8 字节 MAC，"XX.XX.XX.XX.XX.XX.XX.XX"，没有时为 null</param>
        public static void AddItsDefaultSettings(int intDeviceType, int DIndex, string strDevName, string strIP, string strMAC)
        {
            if (!HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(intDeviceType) &&
                !HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(intDeviceType))
                return;
            if (CsConst.myHostLists == null)
                CsConst.myHostLists = new List<HotelModule>();
            // A DIndex that is already present is skipped, so the first entry keeps its name, IP
            // and MAC even if the device is reported again.
            if (CsConst.myHostLists.Cast<HotelModule>().Any(p => p.DIndex == DIndex))
                return;
            HotelModule oHotel = new HotelModule();
            oHotel.DIndex = DIndex;
            oHotel.Devname = strDevName;
            // "2-30\Room 101" splits into "2" and "30". A bad part makes byte.Parse throw after
            // the list exists but before anything is added.
            string[] address = strDevName.Split('\\')[0].Split('-');
            oHotel.bSubNetId = byte.Parse(address[0]);
            oHotel.bDeviceId = byte.Parse(address[1]);
            oHotel.DevicestrIP = strIP;
            oHotel.intDeviceType = intDeviceType;
            // Each dot-separated part is read as hex, so "01.A0" becomes bytes 1 and 160; a
            // non-hex part throws.
            if (!string.IsNullOrEmpty(strMAC))
                oHotel.sMachineCode = strMAC.Split('.').Select(p => Convert.ToByte(p, 16)).ToArray();
            CsConst.myHostLists.Add(oHotel);
        }

        /// <summary>
        /// 按键改地址前，地址里由类型定下的部分放进新地址：射频 IP 模块的设备号固定(bytDevID，读地址时也显示为 0 并锁住)
        /// </summary>
        /// <param name="DesSubID">改地址的目标(0xFF 0xFF：按着按键的设备)</param>
        /// <param name="arayAddress">新地址：子网号、设备号</param>
        public static void SpecialModifyAddress(int intDeviceType, byte bytDevID, byte DesSubID, byte DesDevID, byte[] arayAddress)
        {
            // Writes into the caller's array in place, so the array needs at least two elements;
            // addresses of other types are left untouched.
            if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(intDeviceType))
                arayAddress[1] = bytDevID;
        }
    }
}
