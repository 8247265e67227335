using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 空气质量传感器(CO2、PM2.5、TVOC、温度、湿度)：每种传感器的分级(等级号、范围、备注)和
    /// 各分级的逻辑使能；网关把它们作为传感器的分级配置上传(GateWayCommon)
    /// </summary>
    [Serializable]
    public class AirkitSensor : DeviceBasic
    {
        /// <summary>
        /// Sensor kinds, numbered as the gateway numbers their blocks of eight level-enable slots
        /// (PM2.5 0, CO2 1, TVOC 2, temperature 3, humidity 4).
        /// </summary>
        public enum AdvanceGatewaySensorEnum
        {
            Sensor_PM25 = 0,
            Sensor_CO2 = 1,
            Sensor_TVOC = 2,
            Sensor_Temperature = 3,
            Sensor_Humidity = 4,
        }

        /// <summary>
        /// One level of a sensor: its ID (0 to 7 within the sensor's block), the value range
        /// (temperature and humidity in hundredths) and its remark.
        /// </summary>
        [Serializable]
        public class SensorLevelInfo
        {
            public byte SensorLevelID { get; set; }
            public int Range1 { get; set; }
            public int Range2 { get; set; }
            public string strRemark { get; set; }
        }

        /// <summary>
        /// The levels of one sensor kind.
        /// </summary>
        [Serializable]
        public class AirkitSensorList
        {
            public AdvanceGatewaySensorEnum SensorEnum { get; set; }
            public List<SensorLevelInfo> myLevelInfo = new List<SensorLevelInfo>();
        }

        /// <summary>
        /// Number of sensor groups of a multi-group sensor (0 counts as one group).
        /// </summary>
        public byte SensorGroupCount { get; set; }

        public ObservableCollection<AirkitSensorList> myAirkitSensorList = new ObservableCollection<AirkitSensorList>();

        /// <summary>
        /// Level logic enables, eight slots per sensor kind (slot = kind * 8 + level ID).
        /// </summary>
        public List<byte> araySensorsLevelLogicEnable = new List<byte>();
    }
}
