/*
 * Groups numeric HVAC module device type codes into named sets, one static readonly int array per
 * feature or model family, with no methods or other state. A code can sit in many sets: 3828, for
 * example, is in the full module list and in the 722, 3806, four-level-wind, 0-10V, lock mode,
 * relay delay, high precision, no-heating-protect, no-humidity, unattended-operation and
 * temperature-broadcast sets. Several sets are built from others. The 726 set is the 723 set plus
 * 726. The 727 set is the 3801 set plus 727. The 3806 set is the four-level-wind set plus 3806.
 * Arrays are unsorted, and membership in a feature set does not imply membership in the full list:
 * 3802 appears in the 3802 and 0-10V sets but not in HDLHVACModuleDeviceTypeLists.
 */
namespace ZalteRo
{
    /// <summary>
    /// All members are static, so every reader shares the same array instances. The readonly
    /// modifier fixes only each array reference, not the elements inside it. When a new device type
    /// is added, each set whose feature it has needs that code entered by hand, because no set is
    /// derived from another at run time.
    /// </summary>
    public static class HVACModuleDeviceTypeList
    {
        /// <summary>
        /// HDL空调模块的设备类型
        /// </summary>
        public static readonly int[] HDLHVACModuleDeviceTypeLists = new int[] { 106, 107, 111, 112, 722, 723, 724, 725, 726, 727, 728, 730, 731, 732, 733, 734, 735, 736, 737, 2400, 2401, 739, 3800, 3801, 3822, 3825, 3803, 3804, 3805, 3806, 3807, 3808, 3809, 3810, 3811, 3812, 749, 3813, 3819, 3820, 3821, 3814, 3818,3826,3827,3828,3829 ,3815,751,753,3816,3823,3824,10723};

        /// <summary>
        /// 带风速调节，含有风速显示反馈的设备类型。723全风扇调速，749无极调速控制模块，751控制器，3804强电4路驱动，3813 4路驱动，3819五风速，3820 5路通用调速，3821 7路通用调速,3808多功能空调温控器
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType723 = new int[] { 723, 749, 751, 3804, 3813, 3819, 3820, 3821, 3815, 10723, 3808, 753, 3823,3824 };
        /// <summary>
        /// 面板类型
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType751 = new int[] { 751 };

        /// <summary>
        /// 不带风速调节的模块类型(无风速显示反馈)，开关室内机，以及二通，四通阀，氟系统,726，4档风速控制模块，新风系统
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType726 = new int[] { 723, 726, 749, 751, 3804, 3813, 3819, 3820, 3821, 3815, 10723, 3808, 753 ,3823, 3824};

        /// <summary>
        /// 二通阀，四通阀，氟系统
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType727 = new int[] { 727, 3801, 3822, 3825, 3803, 3809 };

        /// <summary>
        /// 新风系统
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType728 = new int[] { 728 };

        /// <summary>
        /// 楼承模块,732N，732C
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType732 = new int[] { 732 };

        /// <summary>
        /// 智能供暖温控器,733T，733NT，733ND，733PS
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType733 = new int[] { 733 };

        /// <summary>
        /// 智能供暖温控器线控器,734N，734C
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType734 = new int[] { 734 };

        /// <summary>
        /// 2路调速控制器,735 N/D/M, 735 C/E/K
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType735 = new int[] { 735 };

        /// <summary>
        /// 水热系统控制方式，额外带按键和指示灯控制,736N
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType736 = new int[] { 736 };

        /// <summary>
        /// RENVETO550线控器标准版,550CS   RENVETO550线控器标准版带485协议和无线,2400(550CB5L1),2401(550CB5L2)
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType737 = new int[] { 737,2400,2401 };

        /// <summary>
        /// 720水温电热供暖系统,739NB、739NS
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType739 = new int[] { 739 };


        /// <summary>
        /// 风机盘管温控器
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType722 = new int[] { 722, 3806, 3810, 3811, 3812, 3814, 3818, 3826,3827,3828,3829,3816 };

        /// <summary>
        /// 新空调按键控制模块智能系统
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3800 = new int[] { 3800 };

        /// <summary>
        /// FL5000线控器配线控,3801N,3022C
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3801 = new int[] { 3801, 3822, 3825, 3803, 3809 };

        /// <summary>
        /// KLS5000线控器标准版带485协议和无线336N
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3802 = new int[] { 3802 };

        /// <summary>
        /// 882(HVAC1),863(HVAC2)
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3803 = new int[] { 3803 };

        /// <summary>
        /// 强电4路驱动
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3804 = new int[] { 3804 };

        /// <summary>
        /// 多功能空调温控器835,3806
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3805 = new int[] { 3805 };

        /// <summary>
        /// 426,3806
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3806 = new int[] { 3806,3810,3811,3812,3814,3818,3826,3827,3828,3829,3816 };

        /// <summary>
        /// KNX485
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3807 = new int[] { 3807 };

        /// <summary>
        /// 多功能空调温控器,918重载
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType3808 = new int[] { 3808 };

        /// <summary>
        /// hkModule: New95 Newcj new86panel hm95 hm98 hw86 hw95 HKModuleCrestron1  HKModuleCrestron2 hk76 hk240 s20 HKC73 HKP73
        /// </summary>
        public static readonly int[] HDLHVACModuleHKWithFourLevelWinds = new int[] { 3810, 3811, 3812, 3814, 3818,3826, 3827, 3828, 3829, 3816 };

        /// <summary>
        /// 标准26个tab无需初始化，237个tab无需初始化
        /// </summary>
        public static readonly int[] HDLHVACModuleDeviceTypeNeedRemovetabSecondACsetup = new int[] { 733, 737, 2400, 2401, 3800, 3805 };

        /// <summary>
        /// doorMnphone HDLPWC916  LB688   OH800M OH808M needremove tabOperConfiguration
        /// </summary>
        public static readonly int[] HDLHVACModuleDeviceTypeNeedRemovetabOperConfiguration = new int[] { 106, 107, 111, 112, 724, 725, 730, 731, 733, 736, 737, 2400, 2401, 3800, 3805 };

        /// <summary>
        /// control 3800 needRemoveBasicPage
        /// </summary>
        public static readonly int[] HDLHVACModuleDeviceTypeNeedRemoveBasicPage = new int[] { 3800 };

        /// <summary>
        /// 需要显示010V风速设置按钮的模块三个opention 和radioSet里面四档风速
        /// </summary>
        public static readonly int[] HDLHVACHas010VWindsSetting = new int[] { 723, 726, 727, 728, 734, 735, 739, 751, 3801, 3822, 3825, 3802, 3803, 3805, 3808, 3809, 3810, 3811, 3812, 3813, 3819, 3820, 3821, 3814, 3818, 3826, 3827, 3828, 3829, 3815,3816, 3823, 3824, 10723, 753 };


        /// <summary>
        /// 带锁定模式的特殊设备
        /// </summary>
        public static readonly int[] HDLHVACHasLockModeDevicetype = new int[] { 3811, 3812, 3814, 3818, 3826, 3827, 3828, 3829, 3816 };

        /// <summary>
        /// 带方向感应延时和运行时间选项的特殊设备
        /// </summary>
        public static readonly int[] HDLHVACHasRelayDelay = new int[] { 3812, 3814, 3818, 3826, 3827, 3828, 3829, 3816 ,3819 };


        /// <summary>
        /// hkModuleWithacControlHighPrecision:572.1, 572.2, 572.3, 572.d, 572.m, oh8064.m, oh8066.m, oh8066.m, oh8070.m,oh80656.m,oh80706.m
        /// </summary>
        public static readonly int[] HDLHVACwithAcControlHighPrecision = new int[] { 3812, 3814, 3818, 3826, 3827, 3828, 3829, 3816 };

        /// <summary>
        /// hkModuleWithoutHeatingProtect:76.c,75.b  CK01,572m,573m,572d  oh806.m  oh807.m,oh8070,oh8065.m,oh8070.m
        /// </summary>
        public static readonly int[] HDLHVACwithoutHeatingProtect = new int[] { 3810, 749, 3812, 3811, 3814, 3818, 3826, 3827, 3828, 3829, 3816 };

        /// <summary>
        /// 升级模式无HDL面板带模式通讯 RENVETO550C  550CS
        /// </summary>
        public static readonly int[] HDLHVACModuleSpecialDeviceType753 = new int[] { 753 };

        /// <summary>
        /// 无湿度功能的模块
        /// </summary>
        public static readonly int[] HDLHVACModuleWithoutWet = new int[] { 3814, 3818, 3826, 3827, 3828, 3829, 3816 };

        /// <summary>
        /// 要显示面板绑定的模块
        /// </summary>
        public static readonly int[] HDLHVACwithPanelBinding = new int[] { 3816 };

        /// <summary>
        /// 需要显示010V风速设置常用风速设定高精度方法的模块
        /// </summary>
        public static readonly int[] HDLHVACHas010VWindsSettingWithHighPrecision = new int[] { 3820,3821 };


        /// <summary>
        /// 需要显示低回差，高回差，最低温度，最高温度的地暖厚膜温控器
        /// </summary>
        public static readonly int[] HDLHVACHasHumiditySensorSetting = new int[] { 3823, 3824 };

        /// <summary>
        /// 带智能算法和周末总开功能的设备类型
        /// </summary>
        public static readonly int[] HDLHVACHasAutoOperationWithoutPerson = new int[] { 3826,3827,3828,3829 };

        /// <summary>
        /// 带温度广播单元的设备
        /// </summary>
        public static readonly int[] HDLHVACWithTemperatureBroadcast = new int[] { 3828, 3829 };
    }
}
