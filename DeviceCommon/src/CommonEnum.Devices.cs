namespace DeviceCommon
{
    public partial class CommonEnum
    {
        /// <summary>
        /// Basic alarm types of a security area, sent as the type byte of its reads and writes.
        /// The values are not known from the code; SecurityArea reads the types SafeZone to
        /// OutDoorSpecial in one loop and files the outdoor perimeters from Perimeter01 on, above
        /// them, so the members are numbered in that order.
        /// </summary>
        public enum SecurityBasicAlarm
        {
            SafeZone = 1,
            OutDoorSpecial = 2,
            Perimeter01 = 3,
        }

        /// <summary>
        /// Outdoor perimeter types, zero-based as sent (SecurityArea adds them to Perimeter01, so the
        /// first, 0, is Perimeter01 itself).
        /// The values are not known from the code beyond that order.
        /// </summary>
        public enum OutDoorSpecial
        {
            Perimeter02 = 1,
        }

        /// <summary>
        /// Arming types of a security area (SecurityArea reads AtHomeArming to Disarming in one
        /// loop). The values are not known from the code beyond that order.
        /// </summary>
        public enum SecurityArmingEnum
        {
            AtHomeArming = 1,
            Disarming = 2,
        }

        /// <summary>
        /// Advanced alarm types of a security area (SecurityArea reads AlarmVibrating to
        /// FrontDoorSensorCombined in one loop). The values are not known from the code beyond
        /// that order.
        /// </summary>
        public enum SecurityAdvanceAlarmingEnum
        {
            AlarmVibrating = 1,
            FrontDoorSensorCombined = 2,
        }

        /// <summary>
        /// Highest AC mode of an IR sender's universal switch (UniversalFunction shows modes from
        /// language entry 269 on). The value is not known from the code.
        /// </summary>
        public enum HDLIRSenderAirConditionerAllOperationMode
        {
            indoor = 4,
        }

        /// <summary>
        /// Highest AC wind speed of an IR sender's universal switch: the speed texts are language
        /// entries 265 to 268, the modes start at 269 (UniversalFunction).
        /// </summary>
        public enum HDLIRSenderAirConditionerAllWindSpeed
        {
            high = 3,
        }

        /// <summary>
        /// Highest AC sweep of an IR sender's universal switch (sweeps count from 1). The value is
        /// not known from the code.
        /// </summary>
        public enum HDLIRSenderAirConditionerAllDirectOrReverseSweep
        {
            reverse = 2,
        }

        /// <summary>
        /// Target types of a panel key or logic target (ControlTargets.Type), as the constants the
        /// callers assign straight to the byte. Each is the project's own code for the same target in
        /// TargetControlType: channel 0x59, curtain 0x5C, scene 0x55, sequence 0x56, universal switch
        /// 0x58, panel control (AC/FH page, its sub-command in Param1) 0x5F, music 0x67, logic light
        /// (DMX logic lights, "screen batch") 0x6D, security module 0x66, RGB control 0x73.
        /// </summary>
        public static class PanelTargetType
        {
            public const byte ChannelTarget = 0x59;
            public const byte CurtainTarget = 0x5C;
            public const byte SceneTarget = 0x55;
            public const byte LightSequenceTarget = 0x56;
            public const byte SwitchTarget = 0x58;
            public const byte ACPageTarget = 0x5F;
            public const byte SourceTarget = 0x67;
            public const byte ScreenBatchTarget = 0x6D;
            public const byte LockTarget = 0x66;
            public const byte RGBTarget = 0x73;
        }

        /// <summary>
        /// Kind of a DMX logic light (LogicLight.LogicType, a byte): Non is 0, the value DMX gives a
        /// light with no logic kind (it clears every LogicType to 0 and counts only the others).
        /// </summary>
        public static class DMXLogicLightType
        {
            public const byte Non = 0;
        }

        /// <summary>
        /// Function byte of a group in a room controller's logic table (CommonFunctionControl lists
        /// the groups that drive an IR output). The value is not known from the code: it is one no
        /// logic table uses, so it differs from any real device.
        /// </summary>
        public enum IOUTableFunctionBasic
        {
            NET_IROutput2 = 0xF4,
        }

        /// <summary>
        /// Energy meter types counted as intelligent meters: EnergyModule accepts types 1 to 3 for
        /// the Modbus and pulse channels, the same range CommonFunctionControl tests with these.
        /// </summary>
        public enum EnerygyType
        {
            ACIntelligentEnery = 1,
            DCIntelligentEnery = 3,
        }


        /// <summary>
        /// Bus commands of the Zigbee converter (routes, functions, device access, floor-heating child lock, control mode, temperature source), one request each.
        /// The values are not known from the code: no file sends these operations with a literal code.
        /// They come from a block (0xF600..) the code uses nowhere: a read X has its write at X + 2 (as
        /// the stand-in bus device pairs them), pairs four apart, so no reply X + 1 meets another member;
        /// they differ from any real device. rt_read_zb_device_info alone is known: the older Zigbee
        /// form (frmRENVETOZigbee) sends its find-this-channel's-device request with 0xE442.
        /// </summary>
        public enum parameter
        {
            rt_floor_child_lock = 0xF600,
            rt_floor_get_tempsource = 0xF604,
            rt_floor_read_control_mode = 0xF608,
            rt_floor_set_child_lock = 0xF602,
            rt_floor_set_tempsource = 0xF606,
            rt_floor_write_control_mode = 0xF60A,
            rt_func_name = 0xF610,
            rt_func_to = 0xF614,
            rt_get_route_no = 0xF60C,
            rt_read_zb_device_info = 0xE442,
            rt_set_route_no = 0xF60E,
            rt_zb_acc_set = 0xF622,
            rt_zb_device_accept = 0xF620,
        }

        /// <summary>
        /// Bus commands that read the Zigbee converter's groups, functions and targets, one request each.
        /// The values are not known from the code: no file sends these operations with a literal code.
        /// They come from a block (0xF680..) the code uses nowhere, four apart, so no reply X + 1 meets
        /// another member; they differ from any real device.
        /// </summary>
        public enum controlCmd
        {
            C_READ_FUNC = 0xF680,
            C_READ_GROUP = 0xF684,
            C_READ_TARGET = 0xF688,
        }
    }
}
