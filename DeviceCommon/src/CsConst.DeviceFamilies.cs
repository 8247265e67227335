namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// Bus commands of floor-heating modules (FHModule), one request each.
        /// The values are not known from the code: no file sends these operations with a literal code.
        /// They come from a block (0xF300..) the code uses nowhere: a read X has its write at X + 2 (as
        /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
        /// they differ from any real device.
        /// </summary>
        public enum FloorHeatingOperationCode
        {
            AdvicedExtendConfig = 0xF302,
            AdvicedExtendQuery = 0xF300,
            AuxiliaryHeatingControlConfig = 0xF306,
            AuxiliaryHeatingControlQuery = 0xF304,
            ChannelNameConfig = 0xF350,
            FHOrRelayManageControlConfig = 0xF30A,
            FHOrRelayManageControlQuery = 0xF308,
            FHOrRelayNightControlConfig = 0xF30E,
            FHOrRelayNightControlQuery = 0xF30C,
            FlowControlConfig = 0xF312,
            FlowControlQuery = 0xF310,
            FlowControlValueConfig = 0xF316,
            FlowControlValueConfig1 = 0xF31A,
            FlowControlValueQuery = 0xF314,
            FlowControlValueQuery1 = 0xF318,
            FlushingAndProtectionsConfig = 0xF31E,
            FlushingAndProtectionsQuery = 0xF31C,
            HostConfigConfig = 0xF322,
            HostConfigQuery = 0xF320,
            MasterFHOrRelayControlConfig = 0xF326,
            MasterFHOrRelayControlQuery = 0xF324,
            ModeAndTemperatureConfig = 0xF32A,
            ModeAndTemperatureQuery = 0xF328,
            NightControlConfig = 0xF32E,
            NightControlQuery = 0xF32C,
            OutsideAirTemperatureConfig = 0xF332,
            OutsideAirTemperatureQuery = 0xF330,
            SensorConfig = 0xF336,
            SensorExtendQuery = 0xF354,
            SensorQuery = 0xF334,
            SensorTemperatureCalibrationConfig = 0xF33A,
            SensorTemperatureCalibrationQuery = 0xF338,
            SummerConfig = 0xF33E,
            SummerQuery = 0xF33C,
            SysEnableConfig = 0xF342,
            SysEnableQuery = 0xF340,
            SysSettingConfig = 0xF346,
            SysSettingQuery = 0xF344,
            SystemTimeConfig = 0xF34A,
            SystemTimeQuery = 0xF348,
            WorkSettingConfig = 0xF34E,
            WorkSettingQuery = 0xF34C,
        }

        /// <summary>
        /// Target types a security area skips on a full save (SecurityArea). SCENE is the scene target
        /// type (CommonEnum.TargetControlType.Scene, 0x55). ALLTYPE is not known from the code: it has a
        /// value no target type uses.
        /// </summary>
        public enum DeviceType
        {
            ALLTYPE = 0xF3,
            SCENE = 0x55,
        }
    }
}
