/*
 * Decides whether a device type appears in the hotel host or hotel RCU module type lists, so
 * callers can give those modules the hotel treatment.
 */
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 是否酒店用的模块(酒店主机、房间 RCU)，这些模块经酒店网络的 IP/MAC 访问
        /// </summary>
        public static bool ModuleUsedInHotel(int deviceType)
        {
            return HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(deviceType)
                || HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(deviceType);
        }
    }
}
