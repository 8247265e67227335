/*
 * Plain serializable data object that bundles a device, a function, two control-type values, a
 * flag and two integer parameters.
 */
using System;

namespace DeviceCommon
{
    [Serializable()]
    public class TargetBindInfo
    {
        /// <summary>
        /// Json.NET skips this field, so an object read back from JSON holds the initializer value,
        /// Invalid, rather than what was set before saving.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public CommonEnum.TargetControlType TargetControlTypeTmp = CommonEnum.TargetControlType.Invalid;

        public DeviceBasic DeviceBasicTmp { get; set; }

        public FunctionBasic FunctionBasicTmp { get; set; }

        public CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp { get; set; }

        public bool isSetParam { get; set; }

        public int bytParam { get; set; }

        public int bytParam2 { get; set; }
    }
}
