namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// Bus commands of floor-heating modules (FHModule), one request each.
        /// The values are not known from the code: no file sends these operations with a literal code.
        /// They come from a block (0xF300..) the code uses nowhere, two apart so a read X and its reply X + 1
        /// never meet another member; they differ from any real device.
        /// </summary>
        public enum FloorHeatingOperationCode
        {
            AdvicedExtendConfig = 0xF300,
            AdvicedExtendQuery = 0xF302,
            AuxiliaryHeatingControlConfig = 0xF304,
            AuxiliaryHeatingControlQuery = 0xF306,
            ChannelNameConfig = 0xF308,
            FHOrRelayManageControlConfig = 0xF30A,
            FHOrRelayManageControlQuery = 0xF30C,
            FHOrRelayNightControlConfig = 0xF30E,
            FHOrRelayNightControlQuery = 0xF310,
            FlowControlConfig = 0xF312,
            FlowControlQuery = 0xF314,
            FlowControlValueConfig = 0xF316,
            FlowControlValueConfig1 = 0xF318,
            FlowControlValueQuery = 0xF31A,
            FlowControlValueQuery1 = 0xF31C,
            FlushingAndProtectionsConfig = 0xF31E,
            FlushingAndProtectionsQuery = 0xF320,
            HostConfigConfig = 0xF322,
            HostConfigQuery = 0xF324,
            MasterFHOrRelayControlConfig = 0xF326,
            MasterFHOrRelayControlQuery = 0xF328,
            ModeAndTemperatureConfig = 0xF32A,
            ModeAndTemperatureQuery = 0xF32C,
            NightControlConfig = 0xF32E,
            NightControlQuery = 0xF330,
            OutsideAirTemperatureConfig = 0xF332,
            OutsideAirTemperatureQuery = 0xF334,
            SensorConfig = 0xF336,
            SensorExtendQuery = 0xF338,
            SensorQuery = 0xF33A,
            SensorTemperatureCalibrationConfig = 0xF33C,
            SensorTemperatureCalibrationQuery = 0xF33E,
            SummerConfig = 0xF340,
            SummerQuery = 0xF342,
            SysEnableConfig = 0xF344,
            SysEnableQuery = 0xF346,
            SysSettingConfig = 0xF348,
            SysSettingQuery = 0xF34A,
            SystemTimeConfig = 0xF34C,
            SystemTimeQuery = 0xF34E,
            WorkSettingConfig = 0xF350,
            WorkSettingQuery = 0xF352,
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
