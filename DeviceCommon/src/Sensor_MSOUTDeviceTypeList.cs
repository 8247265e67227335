/*
 * Holds one static array of two device type codes: 330 and 10330.
 */
using System;

namespace DeviceCommon
{
    [Serializable]
    public static class Sensor_MSOUTDeviceTypeList
    {
        public static readonly int[] HDLMSOUTDeviceType = new int[2]{330, 10330};
    }
}
