namespace DeviceCommon
{
    /// <summary>  
    /// IOU控制模块类型的常数列表  
    /// </summary>   
    public static class IOUDeviceTypeList
    {
        /// <summary>
        /// 默认控制模块类型（所有区分高低场景/调光/开关记忆）
        /// </summary>
        public static readonly int[] RENVETOIouDeviceType = { 1052, 1053, 1054, 1055, 1056, 1057, 1059, 1060, 1066, 1067, 1068, 1069, 1078, 1088, 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// 不区分高低场景的控制模块类型
        /// </summary>
        public static readonly int[] RENVETOIouWithoutSceneDeviceType = { 1052, 1053, 1054, 1055 };
     
        /// <summary>
        /// 带普通调光/开关记忆设定的模块类型
        /// </summary>
        public static readonly int[] MS04HasSaveDimmerFlags = { 1056, 1057, 1059, 1060, 1066, 1067, 1068, 1069, 1078 };

        //带485参数/场景同步功能的模块
        public static readonly int[] IOUWithSecurityDevicetypeList = { 1052, 1053, 1054, 1055, 1056, 1057, 1059, 1060, 1066, 1067, 1068, 1069, 1078, 1088, 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// IOU SDK使用的帧编号类型
        /// </summary>
        public static readonly int[] IOUDeviceTypeUseE000CMD = { 1056, 1057, 1059, 1060, 1066, 1067, 1068, 1069, 1078, 1088, 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// 酒店MIX模块：带两个幕布的模块类型
        /// </summary>
        public static readonly int[] MS04HotelMixModulewithTwoCurtain = { 1054, 1055, 1056, 1057, 1059, 1060, 1066, 1067, 1068, 1069, 1078,1088 };

        /// <summary>
        /// 酒店MIX模块：带五个幕布的模块类型
        /// </summary>
        public static readonly int[] MS04HotelMixModulewithFiveCurtain = { 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// 酒店MIX模块：带8个LED灯路的模块类型
        /// </summary>
        public static readonly int[] MS04HotelMixModulewith8LED = { 1066, 1067, 1068, 1069, 1078,1088, 1200, 1201, 1202, 1203, 1204 , 3537 };

        /// <summary>
        /// 酒店MIX模块：这四种型号带可调最低输出功能的调光指令
        /// </summary>
        public static readonly int[] MS04HotelMixModulewithMinDimming = { 1068, 1069, 1078, 1088, 1200, 1201, 1202, 1203, 1204 };


        /// <summary>
        /// 酒店MIX模块：带强弱电模式设定的模块类型(无需验证密码)
        /// </summary>
        public static readonly int[] MS04HotelMixModulewithVotalge = { 1059, 1060, 1067, 1069 };

        /// <summary>
        /// 酒店MIX模块：带锁定模式设定的模块类型
        /// </summary>
        public static readonly int[] MS04HotelMixModuleWithLockMode = { 1088, 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// 有逻辑AND/OR支持的设备类型
        /// </summary>
        public static readonly int[] IOUDeviceTypeWithLogic = { 1088, 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// 具有季节记忆功能的模块类型
        /// </summary>
        public static readonly int[] IOUDeviceTypeWithSeasonalDeviceType = { 1201, 1202, 1203, 3562, 1204, 3563 };

        /// <summary>
        /// 具有季节记忆功能高级版的模块类型
        /// </summary>
        public static readonly int[] IOUDeviceTypeWithSeasonalMoreInfoDeviceType = { 1202, 1203, 1204 };

        /// <summary>
        /// 5200+1201系列支持带组合的ON&OFF指令的模块类型
        /// </summary>
        public static int[] IOUModuleWithCombinationONAndOFF = { 1056, 1057, 1059, 1060, 1066, 1067, 1068, 1069, 1078, 1088, 1200, 1201, 1202, 1203, 1204 };

        /// <summary>
        /// 支持楼梯灯照明指令的模块类型
        /// </summary>
        public static readonly int[] IOUwithStairLight = { 1060, 1066, 1067, 1068, 1069, 1078, 1088, 1200, 1201, 1202, 1203, 1204 };

    }
}
