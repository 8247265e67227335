/*
 * Holds fixed tables of integer device type codes, each array naming the codes that share one
 * capability or trait, such as dry contact channel count, doorbell settings, logic, DMX or door
 * settings. The class has no methods: code that uses it only needs to ask whether a code is in a
 * given array, and each array answers independently of the others. Most arrays are subsets of
 * RENVETOHotelHostModuleDeviceTypeLists, and one code can sit in several arrays at once. For
 * example, 3542 appears in the master list, the dry-out brightness list, the 120 dry channel list,
 * both doorbell lists and the next IP setting list, while 34 appears only in the master list and
 * the without-dry list.
 */
namespace ZalteRo
{
    /// <summary>
    /// The arrays are not sorted, so a lookup has to be a linear search such as Contains or
    /// Array.IndexOf; Array.BinarySearch would give wrong answers on them. The readonly modifier
    /// stops a field from being pointed at a new array, but the elements are still writable, so any
    /// code that changes an entry changes it for every reader in the process. No array holds a
    /// duplicate code, so a membership test never depends on how often a code appears.
    /// HotelHostWithDoorBellSetting and HotelHostWithDoorBellStatusTargetSetting hold the same 30
    /// codes in the same order, so a new doorbell capable device type must be added to both.
    /// Together they equal the 33-entry master list minus 34, 3522 and 3525. A code that is missing
    /// from the master list but present in a feature list would pass that feature check while
    /// failing the master check.
    /// </summary>
    public static class HotelHostDeviceTypeList
    {
        // RENVETOHotelHostModuleDeviceTypeLists
        public static readonly int[] RENVETOHotelHostModuleDeviceTypeLists = { 34, /* RENVETO-A20P.50.N */
                                                                          3500, /* RENVETO-AC08B.432 */
                                                                          3507, /* RENVETO-AC92B.432.SR */
                                                                          3510, /*RENVETO-AC04FB.432*/
                                                                          3511, /*RENVETO-AC04FB.432S*/
                                                                          3512, /*RENVETO-AC30B.432*/
                                                                          3546, /*RENVETO-AC30B.432.DOOR*/
                                                                          3513, /*RENVETO-AC31B.432*/
                                                                          3552, /*RENVETO-AC31B.432-N*/
                                                                          3540, /*RENVETO-AC31B.432-N.KP*/
                                                                          3514, /*RENVETO-AC51B.432*/
                                                                          3515, /*RENVETO-AC63B.432*/
                                                                          3518, /*RENVETO-AC20B*/
                                                                          3557, /*RENVETO-AC120B.432*/
                                                                          3556, /*RENVETO-AC120B.432-N*/
                                                                          3551, /*RENVETO-AC120B.432-NA*/
                                                                          3549, /*RENVETO-AC20B.INT.DOOR*/
                                                                          3519, /*RENVETO-AC20B.INT.SR*/
                                                                          3558, /*RENVETO-AC20B.INT.SR-N*/
                                                                          3555, /*RENVETO-AC20B.INT.SR-N.KP*/
                                                                          3553, /*RENVETO-AC20B.INT.SR-N.KP.2*/
                                                                          3548, /*RENVETO-AC20B.INT.SR-N.KP.VOC*/
                                                                          3545, /*RENVETO-AC20B.INT.SR-NA.KP.VOC*/
                                                                          3547, /*RENVETO-AC20B.INT.SR-NA.KP*/
                                                                          3520, /*RENVETO-AC20B.SR*/
                                                                          3522, /*RENVETO-AC20B.INT*/
                                                                          3524, /*RENVETO-AC12B.LOGIC*/
                                                                          3525, /*RENVETO-AC92B.LOGIC*/
                                                                          3526, /*RENVETO-AC20B.LOGIC*/
                                                                          3531, /*RENVETO-AC08B.DMX*/
                                                                          3542,  /*RENVETO-AC120B.432-NB*/
                                                                          13512, /*RENVETO-AC16B.432*/
                                                                          3544
        };   /*RENVETO-AC20B.NA*/

        // HotelHostDryOutBrightnessWithRange
        public static readonly int[] HotelHostDryOutBrightnessWithRange = { 3513, /*RENVETO-AC31B.432*/
                                                                            3552, /*RENVETO-AC31B.432-N*/
                                                                            3540, /*RENVETO-AC31B.432-N.KP*/
                                                                            3519, /*RENVETO-AC20B.INT.SR*/
                                                                            3558, /*RENVETO-AC20B.INT.SR-N*/
                                                                            3555, /*RENVETO-AC20B.INT.SR-N.KP*/
                                                                            3553, /*RENVETO-AC20B.INT.SR-N.KP.2*/
                                                                            3548, /*RENVETO-AC20B.INT.SR-N.KP.VOC*/
                                                                            3545, /*RENVETO-AC20B.INT.SR-NA.KP.VOC*/
                                                                            3547, /*RENVETO-AC20B.INT.SR-NA.KP*/
                                                                            3542,  /*RENVETO-AC120B.432-NB*/
        };

        // HotelHostWithoutDryDeviceTypeList
        public static readonly int[] HotelHostWithoutDryDeviceTypeList = { 34, /* RENVETO-A20P.50.N */
                                                                           3515 /*RENVETO-AC63B.432*/ } ;

        // HotelHostWithoutChnsDeviceTypeList
        public static readonly int[] HotelHostWithoutChnsDeviceTypeList = { 3507 } ; /*RENVETO-AC92B.432.SR */

        // HotelHostWithDoorBellSetting
        public static readonly int[] HotelHostWithDoorBellSetting = { 3500, /* RENVETO-AC08B.432 */
                                                                      3507, /* RENVETO-AC92B.432.SR */
                                                                      3510,
                                                                      3511,
                                                                      3512,
                                                                      3546,
                                                                      3513,
                                                                      3552,
                                                                      3540,
                                                                      3514,
                                                                      3515,
                                                                      3518,
                                                                      3557,
                                                                      3556,
                                                                      3551,
                                                                      3549,
                                                                      3519,
                                                                      3558,
                                                                      3555,
                                                                      3553,
                                                                      3548,
                                                                      3545,
                                                                      3547,
                                                                      3542,
                                                                      3520, 
                                                                      3524,
                                                                      3526,
                                                                      3531,
                                                                      13512,
                                                                      3544
        };

        // HotelHostWithDoorBellStatusTargetSetting
        public static readonly int[] HotelHostWithDoorBellStatusTargetSetting = { 3500, /* RENVETO-AC08B.432 */
                                                                      3507, /* RENVETO-AC92B.432.SR */
                                                                      3510,
                                                                      3511,
                                                                      3512,
                                                                      3546,
                                                                      3513,
                                                                      3552,
                                                                      3540,
                                                                      3514,
                                                                      3515,
                                                                      3518,
                                                                      3557,
                                                                      3556,
                                                                      3551,
                                                                      3549,
                                                                      3519,
                                                                      3558,
                                                                      3555,
                                                                      3553,
                                                                      3548,
                                                                      3545,
                                                                      3547,
                                                                      3542,
                                                                      3520, 
                                                                      3524,
                                                                      3526,
                                                                      3531,
                                                                      13512,
                                                                      3544
        };

        // HotelHostHas51DryChnsDeviceTypeList
        public static readonly int[] HotelHostHas51DryChnsDeviceTypeList = { 3507, /*RENVETO-AC92B.432.SR */  
                                                                             3513, /*RENVETO-AC31B.432*/                                                                           
                                                                             3552, /*RENVETO-AC31B.432-N*/
                                                                             3540  /*RENVETO-AC31B.432-N.KP*/
        };

        // HotelHostHas120DryChnsDeviceTypeList
        public static readonly int[] HotelHostHas120DryChnsDeviceTypeList = { 3518, /*RENVETO-AC20B*/
                                                                               3557, /*RENVETO-AC120B.432*/   
                                                                               3556, /*RENVETO-AC120B.432-N*/
                                                                               3551, /*RENVETO-AC120B.432-NA*/
                                                                               3549, /*RENVETO-AC20B.INT.DOOR*/
                                                                               3519, /*RENVETO-AC20B.INT.SR*/
                                                                               3558, /*RENVETO-AC20B.INT.SR-N*/
                                                                               3555, /*RENVETO-AC20B.INT.SR-N.KP*/
                                                                               3553, /*RENVETO-AC20B.INT.SR-N.KP.2*/
                                                                               3548, /*RENVETO-AC20B.INT.SR-N.KP.VOC*/
                                                                               3545, /*RENVETO-AC20B.INT.SR-NA.KP.VOC*/
                                                                               3547, /*RENVETO-AC20B.INT.SR-NA.KP*/ 
                                                                               3542, /*RENVETO-AC120B.432-NB*/                                                                                 
                                                                               3520, /*RENVETO-AC20B.SR*/
                                                                               3524, /*RENVETO-AC12B.LOGIC*/
                                                                               3526  /*RENVETO-AC20B.LOGIC*/
        };

        // HotelHostHasLogicDeviceTypeList
        public static readonly int[] HotelHostHasLogicDeviceTypeList = { 3524, /*RENVETO-AC12B.LOGIC*/                                                                                 
                                                                         3526  /*RENVETO-AC20B.LOGIC*/
        };

        // RENVETOHostHasDMX
        public static readonly int[] RENVETOHostHasDMX = { 3531 /*RENVETO-AC08B.DMX*/
        };

        // RENVETOItalyHostModule
        public static readonly int[] RENVETOItalyHostModule = { 3531 /*RENVETO-AC08B.DMX*/
        };

        // HotelHostWithNextIpSettingDeviceTypeList
        public static readonly int[] HotelHostWithNextIpSettingDeviceTypeList = { 3542 /*RENVETO-AC120B.432-NB*/
        };

        // HotelHostModuleWithBroadcastChangeDeviceTypeLists
        public static readonly int[] HotelHostModuleWithBroadcastChangeDeviceTypeLists = { 3547 /*RENVETO-AC20B.INT.SR-NA.KP*/
        };

        // HotelHostModuleWithDoorSettingDeviceTypeLists
        public static readonly int[] HotelHostModuleWithDoorSettingDeviceTypeLists = { 3551 /*RENVETO-AC120B.432-NA*/
        };

        // HotelHostModuleWithOnly8TargetsDeviceTypeLists
        public static readonly int[] HotelHostModuleWithOnly8TargetsDeviceTypeLists = { 3556 /*RENVETO-AC120B.432-N*/
        };
                                                                      

    }
}
