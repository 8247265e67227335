using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 串口类设备的配置窗体(FrmSH5106BG、FrmRS232BUSTargets)另要的：在线列表里的设备序号(打开窗体时填入，窗体拿来做读写任务)
    /// </summary>
    public partial class RS232
    {
        /// <summary>
        /// 在线列表里的设备序号
        /// </summary>
        [JsonIgnore]
        public int DIndex { get; set; }
    }
}
