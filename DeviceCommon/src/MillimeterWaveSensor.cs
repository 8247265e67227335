/*
 * Extends SensorBasic with a fixed marker string that Newtonsoft.Json writes with the object
 * through the attribute on its private field, and keeps a static array of device type numbers,
 * 1400 and 1401, for this sensor family.
 */
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 毫米波人体传感器基类
    /// </summary>
    public class MillimeterWaveSensor : SensorBasic
    {

        /// <summary>
        /// 毫米波人体传感器json标识
        /// </summary>
        [JsonProperty]
        private string _MillimeterWaveSensorJsonMark = "MillimeterWaveSensorJsonMark";
        /// <summary>
        /// The getter only returns the field, so deserialized JSON can change the marker only
        /// through the attributed field.
        /// </summary>
        public string MillimeterWaveSensorJsonMark { get { return _MillimeterWaveSensorJsonMark; } }
    }

    /// <summary>
    /// 毫米波传感器装载类
    /// </summary>
    public static class MillimeterWaveDeviceTypeList
    {
        /// <summary>
        /// 所有毫米波传感器设备类型
        /// </summary>
        public static readonly int[] AllMillimeterWaveDeviceTypeList = { 1400, 1401 };

    }

}
