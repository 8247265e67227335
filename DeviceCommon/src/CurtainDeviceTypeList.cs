/*
 * Fixed sets of curtain device type numbers, grouped by family and feature. A type can belong to
 * several sets, and related sets are not derived from each other, so adding a type means updating
 * every set that should include it.
 */
using System;

namespace DeviceCommon
{
    [Serializable]
    public static class CurtainDeviceTypeList
    {

        /// <summary>
        /// Every type that appears in the other sets of this class is also in this one.
        /// </summary>
        public static readonly int[] RENVETOCurtainModuleDeviceType= new int[] { 700, 701, 702, 703, 704, 705, 706, 707, 708, 709, 710, 711, 712, 713, 714, 715, 716, 717, 718, 719, 720, 721,747,748,1250, 5300,5301 ,
            9700, 9701, 9704, 9705, 9706, 9707, 9708, 9710,9711,9712,10720,10717,10719,
            58010,58011,58012};

        public static readonly int[] NormalCurtainSpecialDeviceType706 = new int[] { 706,707, 713,714,719 ,747,748,748,1250,10719};
        public static readonly int[] NormalCurtainSpecialDeviceType707 = new int[] { 707 };
        public static readonly int[] NormalCurtainSpecialDeviceType714 = new int[] { 714};
        public static readonly int[] NormalMotorCurtainSpecialDeviceType715 = new int[] { 715 };
        public static readonly int[] NormalMotorCurtainSpecialDeviceType716 = new int[] { 716,717,718,5301,10717 };

        

        /// <summary>
        /// Includes the CM module types 9706 and 9712 alongside the 700-series types.
        /// </summary>
        public static readonly int[] NormalCurtainDeviceType = new int[] { 700, 701, 702, 703, 704, 705, 706, 707, 713, 714, 719, 747, 748, 1250, 10719, 9706, 9712 };
        /// <summary>
        /// Holds the same types as NormalCurtainSpecialDeviceType706.
        /// </summary>
        public static readonly int[] NormalCurtainHasjoggletime = new int[] { 706,707, 713, 714, 719 ,747,748,1250,10719};
       /// <summary>
       /// The motor types combine the RENVETO, TalvoLio, Galmenix and no-config motor families.
       /// </summary>
       public static readonly int[] NormalMotorCurtainDeviceType = new int[] { 708, 710, 712, 715, 720, 721, 5300,10720,
           9700, 9704, 9705, 58010,58011,9707,9708 };  //9704的窗帘电机，要多个LED的地址配置
        /// <summary>
        /// The roller types combine the RENVETO, TalvoLio, no-config and LannoRia roller families.
        /// </summary>
        public static readonly int[] RollerCurtainDeviceType = new int[] { 709, 711, 716, 717, 718,5301,10717,9701,58012,9710,9711 };
        /// <summary>
        /// Matches the first eight entries of NormalMotorCurtainDeviceType.
        /// </summary>
        public static readonly int[] RENVETOMotorCurtainDeviceType = new int[] { 708, 710, 712, 715, 720, 721, 5300, 10720 };
        public static readonly int[] TalvoLioCurtainDeviceType = new int[] { 9700, 9704 };
        /// <summary>
        /// 58010 and 58011 also appear in NormalMotorCurtainDeviceType, and 58012 appears in
        /// RollerCurtainDeviceType.
        /// </summary>
        public static readonly int[] NormalMotorWithoutConfig = new int[] { 58010, 58011, 58012 };
        public static readonly int[] TalvoLioCurtainDeviceTypeWithLED = new int[] {9704 };
        /// <summary>
        /// Matches the first seven entries of RollerCurtainDeviceType.
        /// </summary>
        public static readonly int[] RENVETORollerCurtainDeviceType = new int[] { 709,711,716,717,718,5301,10717};
        public static readonly int[] TalvoLioRollerCurtainDeviceType = new int[] {9701};

        public static readonly int[] LannoRiaRollerCurtainDeviceType = new int[] { 9710,9711 };
        public static readonly int[] RollerCurtainHideLannoRiaDeviceType = new int[] { 9711 };

        public static readonly int[] GalmeNixCurtainMoterDeviceType = new int[] { 9705, 9707, 9708 };
        /// <summary>
        /// A subset of NormalCurtainHasjoggletime that leaves out 706, 707 and 713.
        /// </summary>
        public static readonly int[] NormalCurtainWithStopTime= new int[] { 714,719,747,748,1250,10719 };
        public static readonly int[] NormalCurtainWithLockModeDeviceType = new int[] { 747 };
        public static readonly int[] NormalCurtainWithDryContactMode = new int[] { 748 };
        public static readonly int[] CMCurtainModuleDeviceType = new int[] { 9706, 9712 };
        /// <summary>
        /// 9707 and 9708 belong to GalmeNixCurtainMoterDeviceType, not to
        /// CMCurtainModuleDeviceType.
        /// </summary>
        public static readonly int[] CMCurtainModuleWithPowerOnStateDeviceType = new int[] {9707, 9708 };
        
        public static readonly int[] GalmenixCurtainDeviceWithoutDeleteAllLimitPoint = new int[] { 9705 };
        /// <summary>
        /// This set and the next both hold only 9712, so they match the same type.
        /// </summary>
        public static readonly int[] CMCurtainModuleDeviceTypeWithXGLL = new int[] { 9712 };
        public static readonly int[] CMCurtainModuleDeviceTypeWithOtherSettingInMainPage = new int[] { 9712 };

    }
}
