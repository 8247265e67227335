/*
 * Static lists of device-type numbers; the second holds one type from the first.
 */
using DeviceCommon;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public class EnergyDeviceTypeList
    {
        public static readonly int[] AllEnergyDeviceTypeList = new int[] { 4700, 4701};
        public static readonly int[] WithTransforRatio = new int[] { 4701 };
    }
}
