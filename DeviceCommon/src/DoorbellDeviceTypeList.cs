using System;

namespace DeviceCommon
{
    /// <summary>
    /// 可视对讲设备类型列表
    /// </summary>
    [Serializable]
    public static class DoorbellDeviceTypeList
    {
        /// <summary>
        /// 室内机设备类型列表
        /// </summary>
        public static readonly int[] minDoorBellDeviceType = new int[]
        {
            239,
            241,
            3054,
            3056,
            3059,
            3067,
            3070,
            3071,
            3072,
            3073,
            3074,
            3075,
            3077,
            3081,
            3082,
            3083,
            3084,
            3089,
            3091,
            3092,
            3094,
        };

        /// <summary>
        /// 显示按键信息的室内机设备类型列表
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeShowKeyInfo = new int[]
        {
            3083
        };

        /// <summary>
        /// 无物理颜色的人线设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeWithoutColor = new int[] { 239, 3073, 3074, 3089, 3091, 3094 };

        /// <summary>
        /// 无用户设置的人线设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeWithoutHotel = new int[] { 239, 3074, 3082, 3089, 3094 };

        /// <summary>
        /// 无房号+呼叫用户验证的人线设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeWithoutHotelAuthentication = new int[] { 239, 3073, 3094 };

        /// <summary>
        /// 无人体感应灵敏度设置的人线设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeWithoutSensitivity = new int[] { 3077, 3081, 3082 };

        /// <summary>
        /// 特殊设备类型-239.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial239 = new int[] { 239 };

        /// <summary>
        /// 特殊设备类型-3071.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3071 = new int[] { 3071 };

        /// <summary>
        /// 特殊设备类型-3073.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3073 = new int[] { 3073 };

        /// <summary>
        /// 特殊设备类型-触摸门铃(3073,3091)
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecialTouchBell = new int[] { 3073, 3091 };

        /// <summary>
        /// 特殊设备类型-3072.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3072 = new int[] { 3072 };

        /// <summary>
        /// 特殊设备类型-3074.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3074 = new int[] { 3074 };

        /// <summary>
        /// 特殊设备类型-3077.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3077 = new int[] { 3077 };

        /// <summary>
        /// 特殊设备类型-3081.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3081 = new int[] { 3081 };

        /// <summary>
        /// 特殊设备类型-3082.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3082 = new int[] { 3082 };

        /// <summary>
        /// 特殊设备类型-3084.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3084 = new int[] { 3084 };

        /// <summary>
        /// 特殊设备类型-3092.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3092 = new int[] { 3092 };

        /// <summary>
        /// 特殊设备类型-3089.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecial3089 = new int[] { 3089 };

        /// <summary>
        /// 有启动延时的设备类型.
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeHasWaitDelay = new int[] { 3073, 3074, 3089, 3091, 3094 };

        /// <summary>
        /// 特殊高级颜色配置设备类型列表
        /// </summary>
        public static readonly int[] minDoorBellSpecialColorDeviceType = new int[]
        {
            3072,
            3084,
            3092,
        };

        /// <summary>
        /// 特殊可视对讲设备显示Hint显示的设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeSpecialHint = new[]
        {
            3061,
            3070,
            3073,
        };

        /// <summary>
        /// 无触摸灵敏度的人线设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeWithoutTouchSensitivity = new int[] { 239, 3072, 3081, 3084, 3092, 3094  };

        /// <summary>
        /// 有LED背景灯状态设置的设备类型
        /// </summary>
        public static readonly int[] minDoorBellDeviceTypeWithLEDStaus = new int[] { 3054, 3056, 3059, 3067, 3070, 3071, 3073, 3074, 3075, 3077, 3082, 3083, 3089, 3091, 3094 };

        /// <summary>
        /// 绑定了网络呼叫分机号与房号的485人线版本
        /// </summary>
        public static readonly int[] minDoorBellWelvetro21DeviceTypeList = new int[] { 3094 };

        /// <summary>
        /// 方悦2.1 门铃(锁定字节为 0-100 的值)；代码树里没有它的设备类型，先为空
        /// </summary>
        public static readonly int[] minDoorBellFangyue21DeviceTypeList = new int[] { };
    }
}
