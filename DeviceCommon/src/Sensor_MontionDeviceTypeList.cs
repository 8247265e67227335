/*
 * Holds one static array with a single device type code, 0x85.
 */
using System;

namespace DeviceCommon
{
    [Serializable]
    public static class Sensor_MontionDeviceTypeList
    {
        public static readonly int[] RENVETOMotionSenserDeviceTypeList=new int[] {0x85};
    }
}
