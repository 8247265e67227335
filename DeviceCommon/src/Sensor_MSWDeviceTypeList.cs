using System;

namespace DeviceCommon
{
    //多功能虚拟回路下的风雨传感器传感器
    [Serializable]
    public static class Sensor_MSWDeviceTypeList
    {
        //宏路传感器
        public static readonly int[] RENVETOWindRainSensorDeviceType = { 331 };
    }
}
