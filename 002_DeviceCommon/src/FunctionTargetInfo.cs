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
    }
}
