using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 目标的旧名字(串口转换器逻辑窗体 FrmDralatoLogic 用的)：改过标志 isSave = isSaveTargets
    /// </summary>
    public partial class ControlTargets
    {
        [JsonIgnore]
        public bool isSave
        {
            get { return isSaveTargets; }
            set { isSaveTargets = value; }
        }
    }
}
