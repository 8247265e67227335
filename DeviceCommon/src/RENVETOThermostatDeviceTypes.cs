namespace DeviceCommon
{
    /// <summary>
    /// HDL地暖温控器的设备类型ID值常量
    /// </summary>
    public static class RENVETOThermostatDeviceTypes
    {
        /// <summary>
        /// 第三方转换
        /// </summary>
        public static readonly int[] ThirdPartConverter = new int[] { 1085 };

        /// <summary>
        /// Thermostat
        /// </summary>
        public static readonly int[] ThermostatDeviceTypes = new int[] { 1081 };

        /// <summary>
        /// 新风设备
        /// </summary>
        public static readonly int[] FreshAirDeviceTypes = new int[] { 1082 };

        /// <summary>
        /// 辐照控制器（无上下行限位）
        /// </summary>
        public static readonly int[] LafiteDeviceTypes = new int[] { 1083 };

        /// <summary>
        /// 6路辐照控制器
        /// </summary>
        public static readonly int[] SimonFhDeviceTypes = new int[] { 1084 };

        /// <summary>
        /// lanrator设备类型
        /// </summary>
        public static readonly int[] LanratorDeviceTypes = new int[]{ 1085,1147,1159};

        /// <summary>
        /// 面板类型
        /// </summary>
        public static readonly int[] RCUPanelDeviceTypes = new int[]{};

        /// <summary>
        /// 卡塞西 k-4/8c 10路输出 设备类型
        /// </summary>
        public static readonly int[] KaisasyDeviceTypes = new int[] { 1086 };

        /// <summary>
        /// 吉朗jcy470 24v暖通控制器 设备类型
        /// </summary>
        public static readonly int[] GeelongDeviceTypes = new int[]{ 1092 };

        /// <summary>
        /// 有功能配置且功能名不同的设备
        /// </summary>
        public static readonly int[] isHadShowFunctionType = new int[] { 1082, 1083, 1084 };

        /// <summary>
        /// 有通道个数设置的设备
        /// </summary>
        public static readonly int[] isHadChannelCountSetting = new int[] { 1081, 4527, 4536 };

        /// <summary>
        /// 可以增加和删减行的设备
        /// 所有设备通道
        /// </summary>
        public static readonly int[] isHadAddAndDeleteRow = new int[] { 1082 };

        /// <summary>
        /// 固定通道个数的设备
        /// </summary>
        public static readonly int[] fixedChannelCounts = new int[] { 1083, 1084 };

        /// <summary>
        /// 一列有可能具有功能编号1,2,3,4,5的设备类型
        /// </summary>
        public static readonly int[] iColumnHave12345 = new int[]{ };

        /// <summary>
        /// 一列只有1,5,6的设备类型 按功能(1制冷 2制热 3新风 4普通 5地板最高温度 6环境温度值)
        /// </summary>
        public static readonly int[] iColumnWithout34 = new int[] { 1081, 1082 };

        /// <summary>
        /// 一列只有1,3,5 没有2的设备类型(1制冷 2制热 3新风 5地板最高温度)
        /// </summary>
        public static readonly int[] iColumnWithout2 = new int[] { 1082 };

        /// <summary>
        /// 支持 修改功能 类型的设备
        /// </summary>
        public static readonly int[] isSupportModifyFunctionType = new int[] { 1083, 1084,1085,1147,1159 };

        /// <summary>
        /// 需要外部温度传感器区分制冷制热模式 类型的设备
        /// </summary>
        public static readonly int[] isNeedExternalSensor = new int[] { 1081 };

        /// <summary>
        /// 科曼利KNX四路温控器 4527 ，科曼利KNX表冷控制器 4535 科曼利KNX四路温控触摸屏 4536
        /// </summary>
        public static readonly int[] ThirdPartDockingKemanliKnxDeviceType = new int[]
        {
            4527,
            4535,
            4536
        };

        /// <summary>
        /// 罗格兰赫 7寸触摸屏  4535
        /// </summary>
        public static readonly int[] ThirdPartDockingLuogelangDeviceType = new int[] { 4535 };

        /// <summary>
        /// lanrator 没有面板
        /// </summary>
        public static readonly int[] ThirdPartDockingWithoutPanel = new int[]{ 1147, 1159 };

        /// <summary>
        /// lanrator 没有模式/开关按键
        /// </summary>
        public static readonly int[] ThirdPartDcokingWithoutKey = new int[] { 1147, 1159 };

        /// <summary>
        /// lanrator carbon空调型/暖控开关一键式
        /// </summary>
        public static readonly int[] ThirdPartDockingWithAcAndKeyToggle = new int[] { 1159 };
    }//end class
}
