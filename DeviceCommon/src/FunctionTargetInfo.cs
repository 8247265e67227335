using System;

namespace DeviceCommon
{
    /// <summary>
    /// 由网关的sid对象找到的项目、设备和功能；找不到时对应项为null
    /// </summary>
    [Serializable()]
    public class FunctionTargetInfo
    {
        public ProjectStruct ProjectStructTmp { get; set; }

        public DeviceBasic DeviceBasicTmp { get; set; }

        public FunctionBasic FunctionBasicTmp { get; set; }

        /// <summary>
        /// 列表中的控制方式、传感器类型和干接点号(CommonFunctionControl.AddFunctionToStruct 填写)
        /// </summary>
        public CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp { get; set; }

        public int iSensorType { get; set; }

        public int DrycontactID { get; set; }

        /// <summary>
        /// The function's name (null when there is no function).
        /// </summary>
        public string Name
        {
            get { return FunctionBasicTmp == null ? null : FunctionBasicTmp.Name; }
        }

        /// <summary>
        /// The function's type text, as the function list's type filter shows it (FunctionBasic.strFunction);
        /// empty when there is no function.
        /// </summary>
        public string FunctionType
        {
            get { return FunctionBasicTmp == null ? "" : FunctionBasicTmp.strFunction; }
        }
    }
}
