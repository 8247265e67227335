namespace DeviceCommon
{
    /// <summary>
    /// 回路的旧名字(继电器回路编辑控件 UserRelayChnControl 用的)：备注要保存、回路按键使能
    /// </summary>
    public partial class LightBasic
    {
        /// <summary>备注改过要写到设备(isSaveName)</summary>
        public bool isSaveRemark
        {
            get { return isSaveName; }
            set { isSaveName = value; }
        }

        /// <summary>回路按键使能 1/0(FunctionEnable，Relay 按键使能 0x1F54/0x1F56 读写的值)</summary>
        public byte bEnableChn
        {
            get { return FunctionEnable; }
            set { FunctionEnable = value; }
        }
    }
}
