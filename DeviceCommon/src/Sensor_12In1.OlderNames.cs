/*
 * Exposes older property names over the sensor's own fields. Json.NET skips all three, so saved
 * data carries only DeviceIP and SensorPowerOnDelay, and DIndex is never saved or restored.
 */
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 12合1传感器的旧名字(12合1窗体 frm12in1 用的)：设备 IP、延时(上电延时 SensorPowerOnDelay，
    /// 改了就随逻辑的上电恢复一起写入)；DIndex 是窗体打开它时在线表格的索引(目标窗体按它找已打开的)
    /// </summary>
    public partial class Sensor_12In1
    {
        [JsonIgnore]
        public int DIndex { get; set; }

        [JsonIgnore]
        public string DevicestrIP
        {
            get { return DeviceIP; }
            set { DeviceIP = value; }
        }

        [JsonIgnore]
        public byte bytDelay
        {
            get { return SensorPowerOnDelay; }
            set
            {
                SensorPowerOnDelay = value;
                isSaveLogicPowerOnRecovery = true;
            }
        }
    }
}
