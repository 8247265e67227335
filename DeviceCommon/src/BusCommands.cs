namespace DeviceCommon
{
    /// <summary>
    /// Bus commands of lighting modules (channels, scenes, sequences, DMX, loads), one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFA00..) the code uses nowhere: a read X has its write at X + 2 (as
    /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
    /// they differ from any real device.
    /// </summary>
    public enum RENVETO_CMD_SINGLE
    {
        DALI2_FILLLIGHTSENCEID = 0xFA5C,
        DELETE_SEQUENCE_DATA = 0xFA60,
        DIMMING_SETTING = 0xFA00,
        FUNCTION_TIME_SETTING = 0xFA64,
        GET_AREA_SCENE_MEMO = 0xFA04,
        GET_CHANNEL_MIN_WHEN_COMB = 0xFA08,
        GET_CURRENT_DETECT_SETTING = 0xFA68,
        GET_CUSTOMIZE_RESTORE_SCENE = 0xFA0C,
        GET_LIGHT_CHANNEL_INFO = 0xFA6C,
        GET_LOAD_ALARM_STATUS = 0xFA10,
        GET_LOAD_DETECT_CHANNEL_DURATION_TIME = 0xFA14,
        GET_LOAD_LIST = 0xFA70,
        GET_RESTORE_SCENE_ENABLE = 0xFA18,
        GET_SEQUENCE_EXIST = 0xFA74,
        GET_SEQUENCE_NAME = 0xFA1C,
        GET_SEQUENCE_PARAM = 0xFA20,
        GET_SEQUENCE_UNIT_DATA = 0xFA24,
        GET_USER_DEFINED_C24 = 0xFA28,
        NEW_READ_RELAY_ACTION_Channel = 0xFA2C,
        NEW_WRITE_RELAY_ACTION_Channel = 0xFA2E,
        READ_AREAID = 0xFA30,
        READ_CHANNEL_COMB_UPLINK = 0xFA34,
        READ_DMXDATA_OUTPUT_PARAM = 0xFA38,
        READ_DMXDATA_OUTPUT_PARAM_WITH512 = 0xFA3C,
        READ_DMXDISTRIBUTION_WITH512 = 0xFA40,
        READ_MAX_LEVEL = 0xFA44,
        READ_MAX_LEVEL_WITH512 = 0xFA48,
        READ_SCENE_CT_DATA = 0xFA4C,
        READ_SCENE_NAME = 0xFA78,
        READ_SCENE_PARAM = 0xFA50,
        READ_SCENE_PARAM_WITH512 = 0xFA7C,
        READ_SCENE_VALUE_WITH512 = 0xFA54,
        READ_SCENE_VLAUEMS = 0xFA58,
        RESTORE_SCENE_ENABLE = 0xFA1A,
        SET_AREA_SCENE_MEMO = 0xFA06,
        SET_CHANNEL_COMB_UPLINK = 0xFA36,
        SET_CHANNEL_MIN_WHEN_COMB = 0xFA0A,
        SET_CUSTOMIZE_RESTORE_SCENE = 0xFA0E,
        SET_DIMMING_SETTING = 0xFA02,
        SET_DMXDATA_OUTPUT_PARAM = 0xFA3A,
        SET_DMXDATA_OUTPUT_PARAM_WITH512 = 0xFA3E,
        SET_LIGHT_CHANNEL_NAME = 0xFA80,
        SET_LOAD_ALARM_STATUS = 0xFA12,
        SET_LOAD_DETECT_CHANNEL_DURATION_TIME = 0xFA16,
        SET_MAX_LEVEL = 0xFA46,
        SET_MAX_LEVEL_WITH512 = 0xFA4A,
        SET_SCENE_CT_DATA = 0xFA4E,
        SET_SCENE_NAME_WITH512 = 0xFA84,
        SET_SCENE_PARAM = 0xFA52,
        SET_SCENE_VALUE_WITH512 = 0xFA56,
        SET_SCENE_VLAUEMS = 0xFA5A,
        SET_SEQUENCE_PARAM = 0xFA22,
        SET_SEQUENCE_UNIT_DATA = 0xFA26,
        SOCKET_TIME_SETTING = 0xFA88,
        USER_DEFINED_C24 = 0xFA2A,
        WRITE_ARIEAID = 0xFA32,
        WRITE_DMXDISTRIBUTION_WITH512 = 0xFA42,
        WRITE_SEQUENCE_FUNC_ENABLE = 0xFA8C,
        WRITE_SEQUENCE_NAME = 0xFA1E,
    }

    /// <summary>
    /// Bus commands of socket/relay delays, protection delays and stair lights, one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFB00..) the code uses nowhere: a read X has its write at X + 2 (as
    /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
    /// they differ from any real device.
    /// </summary>
    public enum RENVETO_CMD_MULTI
    {
        GET_LIGHT_SET_RUN_TIME_STAIR = 0xFB00,
        GET_LIHGTS_ENABLE_STAIR = 0xFB04,
        NEW_SET_SOCKET_ON_DELAY = 0xFB0A,
        NEW_SOCKET_ON_DELAY = 0xFB08,
        READ_MODE = 0xFB1C,
        SET_LIGHTS_ENABLE_STAIR = 0xFB06,
        SET_LIGHT_SET_RUN_TIME_STAIR = 0xFB02,
        SET_SOCKET_OFF_DELAY = 0xFB0E,
        SET_SOCKET_OFF_PROTECT_DELAY = 0xFB12,
        SET_SOCKET_ON_DELAY = 0xFB16,
        SET_SOCKET_PROTECT_DELAY = 0xFB1A,
        SOCKET_OFF_DELAY = 0xFB0C,
        SOCKET_OFF_PROTECT_DELAY = 0xFB10,
        SOCKET_ON_DELAY = 0xFB14,
        SOCKET_PROTECT_DELAY = 0xFB18,
    }

    /// <summary>
    /// Bus commands of dry-contact and curtain channels, one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFC00..) the code uses nowhere: a read X has its write at X + 2 (as
    /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
    /// they differ from any real device.
    /// </summary>
    public enum OperationCode
    {
        ModifyCurtainName = 0xFC0E,
        ModifyDryContactName = 0xFC3A,
        ModifyDryContactTamperSetupInformation = 0xFC52,
        ReadCurtainEnable = 0xFC00,
        ReadCurtainFwdOffDelay = 0xFC04,
        ReadCurtainFwdOnDelay = 0xFC08,
        ReadCurtainName = 0xFC0C,
        ReadCurtainRunningtimeTime = 0xFC10,
        ReadDryContactAlarmReverseEnable = 0xFC14,
        ReadDryContactControlEnble = 0xFC18,
        ReadDryContactDimmingLowLimit = 0xFC1C,
        ReadDryContactDimmingMemoryEnable = 0xFC20,
        ReadDryContactDimmingWay = 0xFC24,
        ReadDryContactFunctionId = 0xFC28,
        ReadDryContactLEDSetting = 0xFC2C,
        ReadDryContactMaxOutputInputLevel = 0xFC30,
        ReadDryContactMinOutputInputLevel = 0xFC34,
        ReadDryContactName = 0xFC38,
        ReadDryContactOnOffDelay = 0xFC3C,
        ReadDryContactOutputInputType = 0xFC40,
        ReadDryContactRemoteEnable = 0xFC44,
        ReadDryContactSingleMultiMode = 0xFC48,
        ReadDryContactTamperEnableAndDestination = 0xFC4C,
        ReadDryContactTamperSetupInformation = 0xFC50,
        ReadRelayDryContactDimmingLowLimit = 0xFC54,
        WriteCurtainEnable = 0xFC02,
        WriteCurtainFwdOffDelay = 0xFC06,
        WriteCurtainFwdOnDelay = 0xFC0A,
        WriteCurtainRunningtimeTime = 0xFC12,
        WriteDryContactAlarmReverseEnable = 0xFC16,
        WriteDryContactControlEnble = 0xFC1A,
        WriteDryContactDimmingLowLimit = 0xFC1E,
        WriteDryContactDimmingMemoryEnable = 0xFC22,
        WriteDryContactDimmingWay = 0xFC26,
        WriteDryContactFunctionId = 0xFC2A,
        WriteDryContactLEDSetting = 0xFC2E,
        WriteDryContactOnOffDelay = 0xFC3E,
        WriteDryContactOutputInputMaxLevel = 0xFC32,
        WriteDryContactOutputInputMinLevel = 0xFC36,
        WriteDryContactOutputInputType = 0xFC42,
        WriteDryContactRemoteEnable = 0xFC46,
        WriteDryContactSingleMultiMode = 0xFC4A,
        WriteDryContactTamperEnableAndDestination = 0xFC4E,
        WriteRelayDryContactDimmingLowLimit = 0xFC56,
    }

    /// <summary>
    /// Bus commands of AC and floor-heating settings and IR codes, one request each.
    /// The values are not known from the code: no file sends these operations with a literal code.
    /// They come from a block (0xFD00..) the code uses nowhere: a read X has its write at X + 2 (as
    /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
    /// they differ from any real device.
    /// </summary>
    public enum CommonCMD
    {
        ControlACIRCode = 0xFD1C,
        ReadACCurrentStatus = 0xFD00,
        ReadACCurrentStatus2 = 0xFD04,
        ReadACSaveModeChoose = 0xFD08,
        ReadACSpeedModeChoose = 0xFD0C,
        ReadACTemperatureType = 0xFD10,
        ReadIRCode = 0xFD14,
        ReadPanelFHHighTempConfig = 0xFD18,
        SaveACCurrentStatus = 0xFD02,
        SaveACCurrentStatus2 = 0xFD06,
        SaveACSaveModeChoose = 0xFD0A,
        SaveACSpeedModeChoose = 0xFD0E,
        SaveACTemperatureType = 0xFD12,
        SaveIRCode = 0xFD16,
        SavePanelFHHighTempConfig = 0xFD1A,
    }

    /// <summary>
    /// Holds the bus commands the security areas are read and written with.
    /// </summary>
    public static class CommondUDP
    {
        /// <summary>
        /// Bus commands of security areas, one request each.
        /// The values are not known from the code: no file sends these operations with a literal code.
        /// They come from a block (0xF700..) the code uses nowhere: a read X has its write at X + 2 (as
        /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
        /// they differ from any real device.
        /// </summary>
        public enum GetMessageId
        {
            READ_BYPASS_ARMING_SETTING = 0xF700,
            READ_FUNCTION_REMARK = 0xF704,
            READ_SECURITY_ALARMBYPASS_NAME = 0xF708,
            READ_SECURITY_ALARMBYPASS_PARAMETERS = 0xF70C,
            READ_SECURITY_ALARMBYPASS_TARGET = 0xF710,
            READ_SECURITY_ARMING_MODEPARAMETERS = 0xF714,
            READ_SECURITY_ARMING_TARGET = 0xF718,
            READ_SECURITY_ARMING_TRIGGERINFO = 0xF71C,
            READ_SECURITY_BASICALARM_AND_TARGET = 0xF720,
            READ_SECURITY_DELAY_PARAMETERS = 0xF724,
            READ_SECURITY_HIGHALARMING_AND_TARGET = 0xF728,
            READ_SECURITY_OUTDOORSPECIAL_AND_TARGET = 0xF72C,
            READ_SECURITY_VACATIONSETTING = 0xF730,
            READ_SECURITY_VACATIONTARGET = 0xF734,
            WRITE_BYPASS_ARMING_SETTING = 0xF702,
            WRITE_FUNCTION_REMARK = 0xF706,
            WRITE_SECURITY_ALARMBYPASS_NAME = 0xF70A,
            WRITE_SECURITY_ALARMBYPASS_PARAMETERS = 0xF70E,
            WRITE_SECURITY_ALARMBYPASS_TARGET = 0xF712,
            WRITE_SECURITY_ARMING_MODEPARAMETERS = 0xF716,
            WRITE_SECURITY_ARMING_TARGET = 0xF71A,
            WRITE_SECURITY_ARMING_TRIGGERINFO = 0xF71E,
            WRITE_SECURITY_BASICALARM_AND_TARGET = 0xF722,
            WRITE_SECURITY_DELAY_PARAMETERS = 0xF726,
            WRITE_SECURITY_HIGHALARMING_AND_TARGET = 0xF72A,
            WRITE_SECURITY_OUTDOORSPECIAL_AND_TARGET = 0xF72E,
            WRITE_SECURITY_VACATIONSETTING = 0xF732,
            WRITE_SECURITY_VACATIONTARGET = 0xF736,
            // the security form's beep tones, alarm commands, auto dial-out and 9th/10th line parameters (SecurityArea.FormTargets.cs)
            READ_SECURITY_BEEPTONE_TARGET = 0xF738,
            WRITE_SECURITY_BEEPTONE_TARGET = 0xF73A,
            READ_SECURITY_ALARMCOMMAND_TARGET = 0xF73C,
            WRITE_SECURITY_ALARMCOMMAND_TARGET = 0xF73E,
            READ_SECURITY_AUTODIALOUT_TARGET = 0xF740,
            WRITE_SECURITY_AUTODIALOUT_TARGET = 0xF742,
            READ_SECURITY_AUTODIALOUT_PARAMETERS = 0xF744,
            WRITE_SECURITY_AUTODIALOUT_PARAMETERS = 0xF746,
            READ_SECURITY_ADVANCED_PARAMETERS = 0xF748,
            WRITE_SECURITY_ADVANCED_PARAMETERS = 0xF74A,
            // the security module's history log (Security.ReadHistoryLog/ClearHistoryLog in ZalteRo)
            READ_SECURITY_HISTORY = 0xF74C,
            WRITE_SECURITY_HISTORY = 0xF74E,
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
