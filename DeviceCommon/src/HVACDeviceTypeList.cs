/*
 * Holds fixed tables of integer device type codes, one array per feature or group, so a module's
 * capabilities can be read off by whether its type code appears in a given array. The arrays share
 * no state and need no call order; they are set up once when the class is initialized. Lists
 * overlap freely, so one code such as 3828 sits in the main list and in several feature lists at
 * once, and each array has to be checked on its own. The readonly modifier fixes only each array
 * reference, so element values can still be written by any caller.
 */
using System;

namespace DeviceCommon
{
    [Serializable]
    public static class HVACDeviceTypeList
    {
        /// <summary>
        /// Main list of type codes. A code can be in a feature list below without being here: 117,
        /// 3802 and 3816 appear in feature lists but not in this one. Adding a new type therefore
        /// means editing this list and each relevant feature list separately.
        /// </summary>
        public readonly static int[] HDLHVACModuleDeviceTypeLists = new int[] { 106, 107, 111, 112, 722, 723, 724, 725, 726, 727, 728, 730, 731,
            732, 733, 734, 735, 736, 737, 739,749,751,753,3800, 3801, 3803, 3804, 3805, 3806,
            3807, 3808, 3809, 3810, 3811,3812,3813,3814,3815,3818,3819,3822,3825
            ,3826,3827,3828,3829,3830,3831,3832,3833,3834,10723 };


        /// <summary>
        /// 106 also appears in the main list, in both compressor delay lists and in
        /// HDLHVACwithoutHeatingProtect, so a 106 module matches five arrays.
        /// </summary>
        public readonly static int[] HDLHVACModuleSpecialDeviceType106 = new int[] { 106 };


        /// <summary>
        /// Groups sixteen codes under the 726 name, including 723, 749 and 10723, so the name marks
        /// the group rather than its only member. 3804 and 3833 also have their own single-entry
        /// arrays, so one code can match two special groups.
        /// </summary>
        public readonly static int[] HDLHVACModuleSpecialDeviceType726 = new int[] {723,  726, 749,751,753,3804,3808, 3813,3815,3819,3830,3831,3832,
            3833,3834,10723};

        //innerID51,新风   加独立的新风控制功能，处理方式同 type 6（fresh air 的外设和调试界面） 加了新风状态功能key
        public readonly static int[] HDLHVACModuleSpecialDeviceType727 = new int[] { 727,3801,3803,3809,3822,3825 };

        //innerID52,地送 加独立的新风控制功能，处理方式同 type 6（fresh air 的外设和调试界面）,无舒适度设定
        public readonly static int[] HDLHVACModuleSpecialDeviceType728 = new int[] { 728 };

        //innerID53,外送 加独立的新风控制功能，处理方式同 type 6（fresh air 的外设和调试界面）,无舒适度
        public readonly static int[] HDLHVACModuleSpecialDeviceType730 = new int[] { 730 };

        //innerID54,外排 1 和内排 1_1，加独立的新风控制功能，处理方式同 type 6（fresh air 的外设和调试界面）
        public readonly static int[] HDLHVACModuleSpecialDeviceType731 = new int[] { 731 };

        //innerID55，新风 1 联动,加独立的新风控制功能，处理方式同 type 6（fresh air 的外设和调试界面）
        public readonly static int[] HDLHVACModuleSpecialDeviceType732 = new int[] { 732 };

        //innerID56，回关外排 1 联动覆盖
        public readonly static int[] HDLHVACModuleSpecialDeviceType733 = new int[] { 733 };


        //innerID57，回关外送 1 联动,(暖通自定义新风)
        public readonly static int[] HDLHVACModuleSpecialDeviceType734 = new int[] { 734 };

        //innerID58，回关地送 1 联动,暖通自定义新风 舒适度+-1（设定范围1-7）
        public readonly static int[] HDLHVACModuleSpecialDeviceType735 = new int[] { 735 };

        //innerID59，HMR（暖通自定义新风） 舒适度+-1（设定范围1-7）
        public readonly static int[] HDLHVACModuleSpecialDeviceType736 = new int[] { 736 };

        //innerID60，夜间模式开关 60
        public readonly static int[] HDLHVACModuleSpecialDeviceType737 = new int[] { 737 };

        //innerID61，无风感开关 61
        public readonly static int[] HDLHVACModuleSpecialDeviceType739 = new int[] { 739 };


        //innerID62,新风进风1 加独立的新风控制功能，处理方式同 type 6（fresh air 的外设和调试界面） 加了新风状态功能key
        public readonly static int[] HDLHVACModuleSpecialDeviceType751 = new int[] { 751 };


        //innerID45，HCP新/老风系统 加了新风状态功能key
        public readonly static int[] HDLHVACModuleSpecialDeviceType722 = new int[] { 722,3806,3810,3814,3818,3826,3827,3828,3829 };

        //innerID 100,HMP搭配，3800已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3800 = new int[] { 3800 };




        //innerID 101,HMP搭配，3801已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3801 = new int[] { 3801, 3803, 3809,3822,3825};

        //innerID 102,HMR搭配，3802已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3802 = new int[] { 3802};

        //innerID 103,HKR搭配，3803已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3803 = new int[] { 3803};

        //innerID 119,HKR搭配,风盘hkr，窗帘时间,不接校表继电器
        public readonly static int[] HDLHVACModuleSpecialDeviceType3833 = new int[] { 3833 };

        //innerID 104,地暖系统，3804已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3804 = new int[] { 3804 };

        //innerID 106,DMS搭配
        public readonly static int[] HDLHVACHasRelayWithRealySwitchDelay = new int[] { 3812,3814,3816,3818,3819,3826,3827,3828,3829 };

        //innerID 105,地暖系统，3805已经具有风机所有的功能
          public readonly static int[] HDLHVACModuleSpecialDeviceType3805 = new int[] { 3805};

        //innerID 107,CCR搭配,3806已经具有手动模式所有的功能

        public readonly static int[] HDLHVACModuleSpecialDeviceType3806 = new int[] { 3806 };

        //innerID 108,DMR搭配,3807已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3807 = new int[] { 3807 };

         //innerID 109, 地暖koln 3808已经具有通用功能所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3808 = new int[] { 3808 };

        //innerID 110,VCR，3809已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3809 = new int[] { 3809 };

        //innerID 114,VMCR 继电器时间，3811已经具有手动模式所有的功能
        public readonly static int[] HDLHVACModuleSpecialDeviceType3811 = new int[] { 3811,3812 };


        //innerID 115 3813 KNX 地暖 带继电器  3813已经具有通用功能所有的功能
        //innerID 116 3815 KNX 地暖      通用功能

        //innerID 117 HCP新/老+温湿度传感器+空调 3818

        public readonly static int[] HDLHVACModuleWitchRelayAndCurtainSetting = new int[] { 753 };//带新风窗帘时间 753

        /// <summary>
        /// Entries are not in ascending order (3812 comes before 3811), so lookups need a linear
        /// scan such as Array.IndexOf or Contains rather than Array.BinarySearch. Every code in
        /// HDLHVACModuleWithCompressorProtectDelay is also here. This list adds 3810, 3811, 3814,
        /// 3818 and 3826 to 3829.
        /// </summary>
        public readonly static int[] HDLHVACModuleWithCompressorDelay = new int[] { 106, 107, 111, 112, 117, 722, 723, 726,  727,  728, 730, 731,
            732, 733, 734, 735,  737, 739, 749, 751, 753, 3801, 3802, 3803, 3804, 3806, 3808,
            3809, 3810, 3812,3811,3813,3814,3815,3818,3819,3822,3825,3826,3827,3828,3829,3830,3831,3832,3833,3834,10723 };


        /// <summary>
        /// 736 is absent from both compressor lists even though it is in the main list.
        /// </summary>
        public readonly static int[] HDLHVACModuleWithCompressorProtectDelay = new int[] { 106, 107, 111, 112, 117, 722, 723, 726,  727,  728, 730, 731,
            732, 733, 734, 735,  737, 739, 749, 751, 753, 3801, 3802, 3803, 3804, 3806, 3808,
            3809, 3812,3813,3815,3819,3822,3825,3830,3831,3832,3833,3834,10723};


        public readonly static int[] HDLHVACHas010VWindsSetting = new int[] { 723,  726,  727,  728, 734, 735, 739, 751, 753, 3801, 3802, 3803, 3805, 3808,
            3809, 3810, 3811,3812,3813,3814,3815,3816,3818,3819,3822,3825,3826,3827,3828,3829,3830,3832,3833,3834,10723};

        /// <summary>
        /// Holds the same seven codes as HDLHVACModuleWithoutWet. The two arrays are separate
        /// objects, so changing one leaves the other as it is.
        /// </summary>
        public readonly static int[] HDLHVACModuleWithoutDry = new int[] { 3814, 3816, 3818, 3826, 3827, 3828, 3829 };

        public readonly static int[] HDLHVACwithoutHeatingProtect = new int[] { 106,  107, 111, 112, 724, 725, 726, 730, 731, 733, 736, 737, 749, 3800, 3805, 3810,
                3812, 3811, 3814, 3816, 3818, 3826, 3827, 3828, 3829, 3831};

        public readonly static int[] HDLHVACWithoutECOMode = new int[] { 3830};

        /// <summary>
        /// Both codes also belong to HDLHVACModuleSpecialDeviceType727 and
        /// HDLHVACModuleSpecialDeviceType3801.
        /// </summary>
        public readonly static int[] HDLHVACWithoutFanProtect = new int[] { 3822, 3825 };//256保护关闭风机

        public readonly static int[] HDLHVACHasAutoOperationWithoutPerson = new int[] { 3826, 3827, 3828, 3829 };

        /// <summary>
        /// Both codes, 3828 and 3829, are also in HDLHVACHasAutoOperationWithoutPerson.
        /// </summary>
        public readonly static int[] HDLHVACWithTemperatureBroadcast = new int[] { 3828, 3829 };

        public readonly static int[] HDLHVACwithAcControlHighPrecision = new int[] { 3812,3814, 3818, 3826, 3827, 3828, 3829,3816,3834 };

        /// <summary>
        /// Shares eight codes with HDLHVACHasRelayWithRealySwitchDelay and has 3811 where that list
        /// has 3819.
        /// </summary>
        public readonly static int[] HDLHVACHasLockModeDevicetype = new int[] {3811,3812,3814,3816,3818,3826,3827,3828,3829 };

        public readonly static int[] HDLHVACModuleWithoutWet = new int[] { 3814, 3816, 3818, 3826, 3827, 3828, 3829};

        /// <summary>
        /// Equals HDLHVACHasLockModeDevicetype plus 3810, with 3816 placed last and out of order.
        /// </summary>
        public readonly static int[] HDLHVACModuleHKWithFourLevelWinds = new int[] { 3810,3811,3812,3814, 3818, 3826, 3827, 3828, 3829, 3816};

        /// <summary>
        /// 3832 is also in the main list, the 726 group and the 010V list, so a 3832 module matches
        /// all four.
        /// </summary>
        public readonly static int[] HDLHVACHasHumiditySensorSetting = new int[] { 3832 };
    }
}
