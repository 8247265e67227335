/*
 * Static lists of device-type numbers; every type in the second list also appears in the first.
 */
using DeviceCommon;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public class BusWallappDeviceTypeList
    {
        public static readonly int[] AllBusWallappDeviceTypeList = new int[] { 58038, 30001};
        public static readonly int[] WallappDeviceTypeList = new int[] { 58038 };
    }
}
