using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// HVAC 模块的旧名字(空调读写控件 UserACControl1 用的)：温度显示类型(1 为一位小数)
    /// </summary>
    public partial class HVAC
    {
        [JsonIgnore]
        public byte TemperatureDisplayType
        {
            get { return TemperatureDisplayUnitType; }
        }
    }
}
