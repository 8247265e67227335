namespace DeviceCommon
{
    /// <summary>
    /// Bus commands of lighting modules (channels, scenes, sequences, DMX, loads), one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFA00..) the code uses nowhere, two apart so a read X and its reply X + 1
    /// never meet another member; they differ from any real device.
    /// </summary>
    public enum RENVETO_CMD_SINGLE
    {
        DALI2_FILLLIGHTSENCEID = 0xFA00,
        DELETE_SEQUENCE_DATA = 0xFA02,
        DIMMING_SETTING = 0xFA04,
        FUNCTION_TIME_SETTING = 0xFA06,
        GET_AREA_SCENE_MEMO = 0xFA08,
        GET_CHANNEL_MIN_WHEN_COMB = 0xFA0A,
        GET_CURRENT_DETECT_SETTING = 0xFA0C,
        GET_CUSTOMIZE_RESTORE_SCENE = 0xFA0E,
        GET_LIGHT_CHANNEL_INFO = 0xFA10,
        GET_LOAD_ALARM_STATUS = 0xFA12,
        GET_LOAD_DETECT_CHANNEL_DURATION_TIME = 0xFA14,
        GET_LOAD_LIST = 0xFA16,
        GET_RESTORE_SCENE_ENABLE = 0xFA18,
        GET_SEQUENCE_EXIST = 0xFA1A,
        GET_SEQUENCE_NAME = 0xFA1C,
        GET_SEQUENCE_PARAM = 0xFA1E,
        GET_SEQUENCE_UNIT_DATA = 0xFA20,
        GET_USER_DEFINED_C24 = 0xFA22,
        NEW_READ_RELAY_ACTION_Channel = 0xFA24,
        NEW_WRITE_RELAY_ACTION_Channel = 0xFA26,
        READ_AREAID = 0xFA28,
        READ_CHANNEL_COMB_UPLINK = 0xFA2A,
        READ_DMXDATA_OUTPUT_PARAM = 0xFA2C,
        READ_DMXDATA_OUTPUT_PARAM_WITH512 = 0xFA2E,
        READ_DMXDISTRIBUTION_WITH512 = 0xFA30,
        READ_MAX_LEVEL = 0xFA32,
        READ_MAX_LEVEL_WITH512 = 0xFA34,
        READ_SCENE_CT_DATA = 0xFA36,
        READ_SCENE_NAME = 0xFA38,
        READ_SCENE_PARAM = 0xFA3A,
        READ_SCENE_PARAM_WITH512 = 0xFA3C,
        READ_SCENE_VALUE_WITH512 = 0xFA3E,
        READ_SCENE_VLAUEMS = 0xFA40,
        RESTORE_SCENE_ENABLE = 0xFA42,
        SET_AREA_SCENE_MEMO = 0xFA44,
        SET_CHANNEL_COMB_UPLINK = 0xFA46,
        SET_CHANNEL_MIN_WHEN_COMB = 0xFA48,
        SET_CUSTOMIZE_RESTORE_SCENE = 0xFA4A,
        SET_DIMMING_SETTING = 0xFA4C,
        SET_DMXDATA_OUTPUT_PARAM = 0xFA4E,
        SET_DMXDATA_OUTPUT_PARAM_WITH512 = 0xFA50,
        SET_LIGHT_CHANNEL_NAME = 0xFA52,
        SET_LOAD_ALARM_STATUS = 0xFA54,
        SET_LOAD_DETECT_CHANNEL_DURATION_TIME = 0xFA56,
        SET_MAX_LEVEL = 0xFA58,
        SET_MAX_LEVEL_WITH512 = 0xFA5A,
        SET_SCENE_CT_DATA = 0xFA5C,
        SET_SCENE_NAME_WITH512 = 0xFA5E,
        SET_SCENE_PARAM = 0xFA60,
        SET_SCENE_VALUE_WITH512 = 0xFA62,
        SET_SCENE_VLAUEMS = 0xFA64,
        SET_SEQUENCE_PARAM = 0xFA66,
        SET_SEQUENCE_UNIT_DATA = 0xFA68,
        SOCKET_TIME_SETTING = 0xFA6A,
        USER_DEFINED_C24 = 0xFA6C,
        WRITE_ARIEAID = 0xFA6E,
        WRITE_DMXDISTRIBUTION_WITH512 = 0xFA70,
        WRITE_SEQUENCE_FUNC_ENABLE = 0xFA72,
        WRITE_SEQUENCE_NAME = 0xFA74,
    }

    /// <summary>
    /// Bus commands of socket/relay delays, protection delays and stair lights, one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFB00..) the code uses nowhere, two apart so a read X and its reply X + 1
    /// never meet another member; they differ from any real device.
    /// </summary>
    public enum RENVETO_CMD_MULTI
    {
        GET_LIGHT_SET_RUN_TIME_STAIR = 0xFB00,
        GET_LIHGTS_ENABLE_STAIR = 0xFB02,
        NEW_SET_SOCKET_ON_DELAY = 0xFB04,
        NEW_SOCKET_ON_DELAY = 0xFB06,
        READ_MODE = 0xFB08,
        SET_LIGHTS_ENABLE_STAIR = 0xFB0A,
        SET_LIGHT_SET_RUN_TIME_STAIR = 0xFB0C,
        SET_SOCKET_OFF_DELAY = 0xFB0E,
        SET_SOCKET_OFF_PROTECT_DELAY = 0xFB10,
        SET_SOCKET_ON_DELAY = 0xFB12,
        SET_SOCKET_PROTECT_DELAY = 0xFB14,
        SOCKET_OFF_DELAY = 0xFB16,
        SOCKET_OFF_PROTECT_DELAY = 0xFB18,
        SOCKET_ON_DELAY = 0xFB1A,
        SOCKET_PROTECT_DELAY = 0xFB1C,
    }

    /// <summary>
    /// Bus commands of dry-contact and curtain channels, one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFC00..) the code uses nowhere, two apart so a read X and its reply X + 1
    /// never meet another member; they differ from any real device.
    /// </summary>
    public enum OperationCode
    {
        ModifyCurtainName = 0xFC00,
        ModifyDryContactName = 0xFC02,
        ModifyDryContactTamperSetupInformation = 0xFC04,
        ReadCurtainEnable = 0xFC06,
        ReadCurtainFwdOffDelay = 0xFC08,
        ReadCurtainFwdOnDelay = 0xFC0A,
        ReadCurtainName = 0xFC0C,
        ReadCurtainRunningtimeTime = 0xFC0E,
        ReadDryContactAlarmReverseEnable = 0xFC10,
        ReadDryContactControlEnble = 0xFC12,
        ReadDryContactDimmingLowLimit = 0xFC14,
        ReadDryContactDimmingMemoryEnable = 0xFC16,
        ReadDryContactDimmingWay = 0xFC18,
        ReadDryContactFunctionId = 0xFC1A,
        ReadDryContactLEDSetting = 0xFC1C,
        ReadDryContactMaxOutputInputLevel = 0xFC1E,
        ReadDryContactMinOutputInputLevel = 0xFC20,
        ReadDryContactName = 0xFC22,
        ReadDryContactOnOffDelay = 0xFC24,
        ReadDryContactOutputInputType = 0xFC26,
        ReadDryContactRemoteEnable = 0xFC28,
        ReadDryContactSingleMultiMode = 0xFC2A,
        ReadDryContactTamperEnableAndDestination = 0xFC2C,
        ReadDryContactTamperSetupInformation = 0xFC2E,
        ReadRelayDryContactDimmingLowLimit = 0xFC30,
        WriteCurtainEnable = 0xFC32,
        WriteCurtainFwdOffDelay = 0xFC34,
        WriteCurtainFwdOnDelay = 0xFC36,
        WriteCurtainRunningtimeTime = 0xFC38,
        WriteDryContactAlarmReverseEnable = 0xFC3A,
        WriteDryContactControlEnble = 0xFC3C,
        WriteDryContactDimmingLowLimit = 0xFC3E,
        WriteDryContactDimmingMemoryEnable = 0xFC40,
        WriteDryContactDimmingWay = 0xFC42,
        WriteDryContactFunctionId = 0xFC44,
        WriteDryContactLEDSetting = 0xFC46,
        WriteDryContactOnOffDelay = 0xFC48,
        WriteDryContactOutputInputMaxLevel = 0xFC4A,
        WriteDryContactOutputInputMinLevel = 0xFC4C,
        WriteDryContactOutputInputType = 0xFC4E,
        WriteDryContactRemoteEnable = 0xFC50,
        WriteDryContactSingleMultiMode = 0xFC52,
        WriteDryContactTamperEnableAndDestination = 0xFC54,
        WriteRelayDryContactDimmingLowLimit = 0xFC56,
    }

    /// <summary>
    /// Bus commands of AC and floor-heating settings and IR codes, one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFD00..) the code uses nowhere, two apart so a read X and its reply X + 1
    /// never meet another member; they differ from any real device.
    /// </summary>
    public enum CommonCMD
    {
        ControlACIRCode = 0xFD00,
        ReadACCurrentStatus = 0xFD02,
        ReadACCurrentStatus2 = 0xFD04,
        ReadACSaveModeChoose = 0xFD06,
        ReadACSpeedModeChoose = 0xFD08,
        ReadACTemperatureType = 0xFD0A,
        ReadIRCode = 0xFD0C,
        ReadPanelFHHighTempConfig = 0xFD0E,
        SaveACCurrentStatus = 0xFD10,
        SaveACCurrentStatus2 = 0xFD12,
        SaveACSaveModeChoose = 0xFD14,
        SaveACSpeedModeChoose = 0xFD16,
        SaveACTemperatureType = 0xFD18,
        SaveIRCode = 0xFD1A,
        SavePanelFHHighTempConfig = 0xFD1C,
    }

    /// <summary>
    /// Holds the bus commands the security areas are read and written with.
    /// </summary>
    public static class CommondUDP
    {
        /// <summary>
        /// Bus commands of security areas, one request each.
        /// The values are not known from the code: no file sends these operations with a literal code.
        /// They come from a block (0xF700..) the code uses nowhere, two apart so a read X and its reply X + 1
        /// never meet another member; they differ from any real device.
        /// </summary>
        public enum GetMessageId
        {
            READ_BYPASS_ARMING_SETTING = 0xF700,
            READ_FUNCTION_REMARK = 0xF702,
            READ_SECURITY_ALARMBYPASS_NAME = 0xF704,
            READ_SECURITY_ALARMBYPASS_PARAMETERS = 0xF706,
            READ_SECURITY_ALARMBYPASS_TARGET = 0xF708,
            READ_SECURITY_ARMING_MODEPARAMETERS = 0xF70A,
            READ_SECURITY_ARMING_TARGET = 0xF70C,
            READ_SECURITY_ARMING_TRIGGERINFO = 0xF70E,
            READ_SECURITY_BASICALARM_AND_TARGET = 0xF710,
            READ_SECURITY_DELAY_PARAMETERS = 0xF712,
            READ_SECURITY_HIGHALARMING_AND_TARGET = 0xF714,
            READ_SECURITY_OUTDOORSPECIAL_AND_TARGET = 0xF716,
            READ_SECURITY_VACATIONSETTING = 0xF718,
            READ_SECURITY_VACATIONTARGET = 0xF71A,
            WRITE_BYPASS_ARMING_SETTING = 0xF71C,
            WRITE_FUNCTION_REMARK = 0xF71E,
            WRITE_SECURITY_ALARMBYPASS_NAME = 0xF720,
            WRITE_SECURITY_ALARMBYPASS_PARAMETERS = 0xF722,
            WRITE_SECURITY_ALARMBYPASS_TARGET = 0xF724,
            WRITE_SECURITY_ARMING_MODEPARAMETERS = 0xF726,
            WRITE_SECURITY_ARMING_TARGET = 0xF728,
            WRITE_SECURITY_ARMING_TRIGGERINFO = 0xF72A,
            WRITE_SECURITY_BASICALARM_AND_TARGET = 0xF72C,
            WRITE_SECURITY_DELAY_PARAMETERS = 0xF72E,
            WRITE_SECURITY_HIGHALARMING_AND_TARGET = 0xF730,
            WRITE_SECURITY_OUTDOORSPECIAL_AND_TARGET = 0xF732,
            WRITE_SECURITY_VACATIONSETTING = 0xF734,
            WRITE_SECURITY_VACATIONTARGET = 0xF736,
        }
    }
    /// <summary>
    /// AC mode as it stands in the high nibble of ModeAndSpeed: 0 cool, 1 heat, 2 fan, 3 auto, 4 dehumidify
    /// (the comment in ACCommon.SaveACCurrentStatus).
    /// </summary>
    public enum ACModePublic
    {
        Cool = 0,
        Heat = 1,
        Auto = 3,
        ChuShi = 4,
    }
}
