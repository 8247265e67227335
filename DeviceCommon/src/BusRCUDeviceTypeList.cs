using System;

namespace DeviceCommon
{
    /// <summary>
    /// 总线中控，中控一些设备类型数组，直接缺人
    /// </summary>
    [Serializable]
    public static class BusRCUDeviceTypeList
    {
        /// <summary>
        /// 总线中控设备类型
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeLists =
        {
            3501, 3502, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3532, 3533, 3534, 3535, 3536, 3538, 3539, 3541, 3543, 
            3554, 3560, 3561, 3562, 3563, 3607, 3608, 13509
        };
        /// <summary>
        /// 总线中控类型，有情景功能类型
        /// </summary>
        public static readonly int[] RCUDeviceTypeWithSecurity =
        {
            3501, 3502, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3536, 3538, 3539, 3541,3543,
            3554,  3560, 3561, 3607, 3608, 13509
        };

        /// <summary>
        /// 22路总线版中控类型
        /// </summary>
        public static readonly int[] RENVETO22ChannelRCUDeviceTypeList =
        {
            3501, 3502, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3536, 3538, 3539, 3541, 
            3543, 3554, 3560, 3561, 3562, 3563, 3607, 3608, 13509
        };

        /// <summary>
        /// 支持自带地暖功能，而不是继电器扩展模块的地暖类型
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHasHVACLists =
        {
            3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3538, 3539, 3541, 3554, 3561, 3562, 3563,
             3607, 3608, 13509
        };

        /// <summary>
        /// 支持联动模式：232协议的中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWith232Mode = new int[] { 3508, 3509, 3521, 3522, 3523, 3533, 3534, 3536, 3538, 3543, 3560, 3607, 3608, 13509 };

        /// <summary>
        /// 支持联动：485转总线的中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHas485ToBus = new int[] { 3508, 3509, 3516, 3521, 3522, 3523, 3530, 3533, 3534, 3536, 3538, 3543, 3560, 3607, 3608, 13509 };

        /// <summary>
        /// 中控机器参数48个target 
        /// </summary>
        public static readonly int[] HDLRCUMechineMaxTargetCountIs48 =
        {
            3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3536, 3538, 3539, 3541, 3543, 
            3554, 3560, 3561, 3562, 3563, 3607, 3608, 13509
        };


        /// <summary>
        /// 有门铃 功能的中控
        /// </summary>
        public static readonly int[] HDLRCUhasDoorbellDeviceTypeLists =
        {
            3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3539, 3541, 3554, 
            3561, 3562, 3563, 3607, 3608, 13509
        };
        /// <summary>
        /// 在组合模式时，调光改变到min的中控类型
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWithMinDimmingLimitWhenCombinaMode = new int[] { 3523, 3527, 3528, 3529, 3532, 3535, 3539, 3541, 3554, 3561, 3562, 3563 };

        /// <summary>
        /// 静音组合模式ON，静音组合模式下，开灯不会打开 OFF的中控类型
        /// </summary>
        public static readonly int[] HDLRCUWithCombinationONAndOFFDeviceType = new int[] { 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3536, 3543, 3550, 3538, 3539, 3541, 3554, 3561, 3562, 3563, 13509 };

        /// <summary>
        /// 特殊3521比如需要区分dim或者on
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeSpecial3521 = new int[] { 3521, 3522, 3523, 3527, 3528, 3529, 3532, 3535, 3539, 3541, 3554, 3561, 3562 };

        /// <summary>
        /// 窗帘时间 显示ms的中控类型
        /// </summary>
        public static readonly int[] HDLRCUCurtainTimeMs = new int[] { 3528, 3532, 3533, 3534, 3535, 3536, 3538, 3543, 3539, 3541, 3554, 3560, 3561, 3562, 3563, 3607, 3608 };

        /// <summary>
        /// 带逻辑功能的192中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeWithLogic = new int[] { 3527, 3528, 3529, 3532, 3535, 3539, 3541, 3554, 3561, 3562, 3563 };

        /// <summary>
        /// 干接点模式区分双击的中控
        /// </summary>
        public static readonly int[] HDLRCUDryModeWithDoubleClick = new int[] { 3534, 3559, 3536, 3543, 3550, 3538, 3560, 3607, 3608 };

        /// <summary>
        /// 干接点模式长按和短按区分：和双击
        /// </summary>
        public static readonly int[] HDLRCUDryModeWithLongPressAndShortPress = new int[] { 3607, 3608 };

        /// <summary>
        /// 复制目标时，存在check 加法和的bug 的型号
        /// </summary>
        public static readonly int[] HasCheckCRCProblemRCUDeviceTypeList = new int[] { 3509 };

        /// <summary>
        /// 支持计算机编程 搬扶梯功能的中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceTypeHasStairLists =
        {
            3501, 3502, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 3529, 3530, 3532, 3533, 3534, 3535, 3536, 3538, 3539, 3541,3543,
            3554,  3560, 3561, 3562, 3563, 3607, 3608, 13509
        };
        /// <summary>
        /// 通过MQTT的联网方式类型
        /// </summary>
        public static readonly int[] HDLRCUDeviceConnectionWayWithMQTT =
        {
            3536, 3543, 3550, 3560, 3538, 3562, 3563
        };
        /// <summary>
        /// 具有秘钥型号的中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithSecretKey =
        {
            3543,3560
        };

        /// <summary>
        /// 支持UTF-8编码格式的型号
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithUTF8Encoding =
        {
            3536,3543,3550,3560
        };

        /// <summary>
        /// UTF8 编码格式 -3543&3534 mqtt前者为8.0 路由模块 后者为192
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithUTF8EncodingSpecial3534 =
        {
            3534
        };

        /// <summary>
        /// 支持自带地暖功能 同时有logic功能的中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithLogicHasFloorHeating =
        {
            3562, 3563
        };

        /// 带季节温度设置的中控
        public static readonly int[] HDLRCUDeviceWithSeasonTemperatureSetting = new int[] { 3541, 3554, 3561 };

        /// 带季节温度设置的中控 新
        public static readonly int[] HDLRCUDeviceWithSeasonTemperatureSettingNew = new int[] { 3554,3561 };

        /// 带logic uv device功能的中控
        public static readonly int[] HDLRCUDeviceWithLogicUVRemark = new int[] { 3528, 3529 };

        /// 支持搜索普通设备-在搜索完成之后 继续搜索 情景面板，红外设备等，以及编码，ID等
        public static readonly int[] HDLRCUDeviceTypeSpecialSupportNormalSearching = new int[] { 3528, 3535, 3539, 3541, 3554,3561 };

        /// <summary>
        /// 带窗帘离家模式的中控
        /// </summary>
        public static readonly int[] HDLRCUDeviceWithCurtainLeaveModeSetting = new int[] { 3539, 3541, 3554,3561 };
    }
}
