using System;

namespace DeviceCommon
{
    //多功能虚拟回路下的传感器
    [Serializable]
    public static class Sensor_MSPUDeviceTypeList
    {
        //宏路传感器
        public static readonly int[] HDLMSPUSenserDeviceTypeList = { 317, 1500 };

        //无线传感器
        public static readonly int[] SensorsWirelessDeviceTypeList = { 1500 };
    }
}
