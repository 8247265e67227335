using System;

namespace DeviceCommon
{
    //多功能虚拟回路下的不带定位的无线传感器
    [Serializable]
    public static class Sensor_MSPUBRFDeviceTypeList
    {
        //宏路无线传感器
        public static readonly int[] RENVETONormalWirelessSensorDeviceTypeList = { 1501 };
    }
}
