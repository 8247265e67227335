/*
 * Holds named groups of integer device type codes as static int arrays, one group per capability
 * or handling mode, so other code can classify a device by whether its type code appears in a
 * given list. There is no logic here. Each field is initialised once, when the class is first
 * used, and is shared by all callers. Many lists overlap or nest inside one another, so one code
 * can belong to several groups at once. The readonly modifier fixes only the array references, so
 * the elements themselves stay writable and a change to one would be seen by every reader.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// Contains device type range
    /// for AC intervals Exception case
    /// </summary>
    static public class Rs232DeviceTypeList
    {
        /// <summary>
        /// Devices supported in this tool
        /// For AC Intervals based exception case-:AC1073 included
        /// </summary>
        public readonly static int[] RENVETORs232DeviceType = { 29, 1004, 1003, 1137, 1138, 1700, 1702, 1703, 1704, 1046,
        1007, 1008, 1009, 1013, 1014, 1016, 1017, 1018, 1019, 1020, 1024, 1027, 1028, 1029, 1030, 1031, 1033, 1118, 1034, 1035, 1037, 1039, 1040, 1041,
      1042, 1045, 1058, 1061, 1062, 1063, 1065, 1070, 1153, 1166, 1071, 1072, 1074, 1125, 1136, 1077, 1079,
      1093, 1094, 1151, 1168, 1169,1167,1156, 1095, 1127, 1096, 1097, 1113, 1114, 1129, 1154, 1115, 1117, 1165, 1400, 1401, 1121,
      1122, 1155, 1123, 1142, 1119, 1130, 1128, 1131, 1132, 1135, 1141, 1149, 1139, 1140, 1157, 1144, 1145,
      1148, 1152,1158,8000,11033,4528};
        /// <summary>
        /// Holds fourteen codes, and several of them (1040, 1045, 1061, 1070 and others) also
        /// appear in the special groups below, so a code can be in this list and in those lists at
        /// the same time.
        /// </summary>
        public readonly static int[] Rs233AcConvertorGateway = { 1064, 1040, 1041, 1045, 1061, 1070, 1153, 1166, 1072, 1095, 1127, 1117, 1165, 1121 };
        /// <summary>
        /// A one-element list holding 29, the same code that opens RENVETORs232DeviceType.
        /// </summary>
        public readonly static int[] DakinBacknetGateway = { 29 };
        public readonly static int[] Rs232ommaxConvertorGateway = { 1039 };
        /// <summary>
        /// Shares 1033, 1118, 1065, 11033 and 4528 with Rs232Mode2DeviceType and
        /// RS232SpecialDeviceTypeAs1033; 1077 is the only entry found in neither of those.
        /// </summary>
        public readonly static int[] Rs232FilterConvertorGateway = { 1033, 1118, 1065, 1077, 11033, 4528 };
        public readonly static int[] Rs232NarmalModeDeviceType = {1017, 1018, 1020, 1027, 1029, 1030, 1031, 1032,
        1034, 1035, 1036, 1003, 1137, 1138, 1700, 1702, 1703, 1704, 1046,1131,1040,1071, 1074, 1125, 1136,
        1058,1079,1132,1096,1094,1151,1168,1169,1156,1167,1097,1113,1122,1155,1123,1142,1128, 1093, 1119,
         1135, 1140, 1157, 1144, 1158,1145,1148,1152,1141,1149,1130  };
        /// <summary>
        /// Holds the five codes it shares with the filter gateway list plus 1019 and 1039, the
        /// latter also being the sole entry of Rs232ommaxConvertorGateway.
        /// </summary>
        public readonly static int[] Rs232Mode2DeviceType = { 1019, 1033, 1118, 1065,11033,1039,4528 };
        /// <summary>
        /// Same three codes, in the same order, as RS232485ToBusDevice1.
        /// </summary>
        public readonly static int[] Rs232Mode3DeviceType = { 1014, 1018, 1027 };
        public readonly static int[] Rs232Mode4DeviceType = { 1008, 1009, 1013, 1016, 1004 };
        public readonly static int[] R2s32HasIPNetworkDevType = { 29, 1013, 1014, 1018, 1024, 1027, 1037 };
        /// <summary>
        /// Both codes also appear in RS232DeviceLisRS232tWith200CMD,
        /// RS232DeviceLisRS232TargettWith20 and both 485-to-bus lists.
        /// </summary>
        public readonly static int[] RS232DeviceListWithReply = { 1018, 1027 };
        public readonly static int[] RS232DeviceLisRS232tWith200CMD = { 1014, 1016, 1018, 1019, 1027, 1033, 1118, 1065, 11033, 1077 };
        /// <summary>
        /// A superset of the 200-command list above: every code there is here too, with 1006, 1007,
        /// 1008, 1009, 1013 and 4528 added.
        /// </summary>
        public readonly static int[] RS232DeviceLisRS232TargettWith20 = { 1006, 1007, 1008, 1009, 1013, 1014, 1016, 1018, 1019,
      1027, 1033, 1118, 1065,11033, 1077,4528  };
        /// <summary>
        /// Each single-value list from here on holds just the code in its name, so it matches
        /// exactly one device type.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1005 = { 1005 };
        public readonly static int[] RS232SpecialDeviceTypeAs1017 = { 1017 };
        public readonly static int[] RS232SpecialDeviceTypeAs1018 = { 1018 };
        public readonly static int[] RS232SpecialDeviceTypeAs1019 = { 1019 };
        /// <summary>
        /// The broadest of the special groups, it contains every code of
        /// RS232SpecialDeviceTypeAs1074, so a type matching that list also matches this one.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1020 = { 1020, 1074, 1125, 1136, 1132, 1079, 1122,
      1155, 1123, 1142,1094,1151,1168,1169,1156,1167,1096, 1113, 1046, 1131, 1097,1128,1003, 1137, 1138, 1700, 1702, 1703, 1704 };
        public readonly static int[] RS232SpecialDeviceTypeAs1027 = { 1027 };
        public readonly static int[] RS232SpecialDeviceTypeAs1028 = { 1028 };
        public readonly static int[] RS232SpecialDeviceTypeAs1029 = { 1029 };
        public readonly static int[] RS232SpecialDeviceTypeAs1030 = { 1030 };
        public readonly static int[] RS232SpecialDeviceTypeAs1031 = { 1031 };
        public readonly static int[] RS232SpecialDeviceTypeAs1032 = { 1032 };
        public readonly static int[] RS232SpecialDeviceTypeAs1034 = { 1034 };
        public readonly static int[] RS232SpecialDeviceTypeAs1035 = { 1035 };
        public readonly static int[] RS232SpecialDeviceTypeAs1036 = { 1036 };
        public readonly static int[] RS232SpecialDeviceTypeAs1039 = { 1039 };
        public readonly static int[] RS232SpecialDeviceTypeAs1040 = { 1040 };
        /// <summary>
        /// Of these six codes, 1070, 1153, 1166, 1095 and 1127 are also AC converter gateway codes;
        /// 1115 is not.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1070 = { 1070,1153,1166,1095,1127,1115};
        /// <summary>
        /// Equals RS232HasSupport64ThridPartConfigDeviceList with 1071 itself added.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1071 = { 1071,1093,1119,1135,1141,1149,1140,1157,1144,1158,1145,1148,1152,1130 };
        public readonly static int[] RS232SpecialDeviceTypeAs1072 = { 1072 };
        public readonly static int[] RS232SpecialDeviceTypeAs1074 = { 1074, 1125, 1136, 1132, 1096,1113,1122,1155,1123,1142 };
        public readonly static int[] RS232SpecialDeviceType1062 = { 1062 };
        public readonly static int[] RS232SpecialDeviceTypeAsModbus = { 8000 };
        /// <summary>
        /// Several codes here, such as 29, 1004 and 1096, are also listed in the gateway, mode or
        /// normal-mode groups above.
        /// </summary>
        public readonly static int[] RS232DeviceTypeWithoutMode = {29, 1004,1028,1037,1139,1042,1063 ,8000,1096,1113,1114,1129,1154,1155,1115,1119,1135,1140,1157,1141,1149,1144,1158,1145,1148,1152,1130,1128,1700,1702,1703,1704,1167};
        /// <summary>
        /// Matches Rs232FilterConvertorGateway without 1077.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1033 = { 1033, 1118, 1065,11033, 4528 };
        public readonly static int[] RS232Generation4StandardModule = { 1077 };
        /// <summary>
        /// Contains both codes of RS232SpecialDeviceTypeAs1117 below.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1045 = { 1045,1117,1165,1121 };
        public readonly static int[] RS232SpecialDeviceTypeAs1117 = { 1117,1165 } ;
        public readonly static int[] RS232SpecialDeviceTypeAsLF1061 = { 1061 };
        public readonly static int[] RS232Witchout232an485ConfigDeviceList = { 29, 1004, 1020, 1028, 1034, 1035, 1037, 1039, 1042, 1058, 1139, 1003, 1138,1137,1700,1702,1703,1704,1046,1131,1062,1063,1071,1072,1074,1125,1136,1132,1079,1093,1119,1135,1140,1157,1144,1158,1145,1148,1152,1141,1149,1130,1122,1155,1123,1142,1094,1151,1168,1169,1156,1167,1096,1097,1113,1114,1129,1154,1115,1127,1128};
        public readonly static int[] RS232Without485ConfigDeviceList = { 1006, 1016, 1017, 1019, 1021, 1022, 1023, 1024, 1077, 1139, 1029, 1030, 1031, 1032, 1033, 1118, 1034, 1035, 1036, 1058,1065,11033,4528 };
        /// <summary>
        /// RS232485ToBusDevice1 is this list without 1013.
        /// </summary>
        public readonly static int[] RS232485ToBusDevice = { 1013, 1014, 1018, 1027 };
        public readonly static int[] RS232485ToBusDevice1 = { 1014, 1018, 1027 };
        public readonly static int[] RS232JustHaveACconfigDeviceList = { 1004, 1020, 1034, 1035, 1040, 1058, 1062, 1071, 1074, 1125, 1136, 1132, 1122, 1155, 1123, 1142, 1079,1003,1138,1137,1700,1702,1703,1704,1046,1131,1094,1151,1168,1169,1156,1167,1096,1097,1093,1119,1135,1141,1149,1140,1157,1144,1158,1145,1148,1152,1130,1113,1114,1129,1154,1128 };
        public readonly static int[] RS232DeviceListForFH = { 1004 };
        public readonly static int[] RS232DeviceListForRelay = { 1058 };
        /// <summary>
        /// The three curtain lists nest: this one holds all of RS232DeviceListHasCurtainPage, which
        /// holds all of RS232DeviceListHasCurtainCount.
        /// </summary>
        public readonly static int[] RS232DeviceListHasCurtain = { 1037, 1042, 1063 };
        public readonly static int[] RS232DeviceListHasCurtainPage = { 1042, 1063 };
        public readonly static int[] RS232DeviceListHasCurtainCount = { 1063 };
        // exceptional case list: the module only has AC intervals,not used "has ac device address flag configuration"
        public readonly static int[] RS232HaveACIntervalDeviceTypeList = { 1004, 1020, 1003, 1137, 1138, 1700, 1702, 1703, 1704, 1034, 1035, 1058, 1062, 1071, 1074, 1125, 1136, 1132, 1079, 1093, 1119, 1135, 1141, 1149, 1140, 1157, 1144, 1158, 1145, 1148, 1152, 1130, 1122, 1155, 1123, 1142, 1094,1151,1168,1169,1156,1167,1046,1131,1096,1097,1113,1128,1114,1129,1154 };
        /// <summary>
        /// Not the same set as the AC interval list above; for example 1703, 1035 and 1004 are
        /// absent here.
        /// </summary>
        public readonly static int[] RS232ACConfigType1DeviceTypeList = { 1020, 1003, 1137, 1138, 1700, 1702, 1704, 1034, 1058, 1062, 1071, 1074, 1125, 1136, 1132, 1079, 1093, 1119, 1135, 1141, 1140, 1157, 1144, 1158, 1145, 1148, 1152, 1122, 1155, 1123, 1142,1094,1046,1131,1096,1097,1113,1128,1114,1129,1154 };
        /// <summary>
        /// All sixteen codes here are also in RS232HaveACIntervalDeviceTypeList.
        /// </summary>
        public readonly static int[] RS232ACRemarkSupport20BytesDeviceTypeList = { 1003,1137,1138,1700,1702,1703,1704,1046,1131,1114 ,1129,1154,1128,1149,1168,1169 };


        // if does not select AC address ,then use 1~64 as default
        // if select formH ,AC address 1~ 64 ,and ,linked No ,this is counting curtain
        public readonly static int[] RS232ACConfigWithAddress3 = { 1035, 1094,1151,1168,1169,1156,1167,1703,1149 };
        public readonly static int[] RS232ModeSamewithTableIDDeviceTypeList = {1007,1008,1009,1013,1014,1016,1045,1062,1117,1165,1121 };
        public readonly static int[] RS232HasOnly485ConfigDeviceList = { 1065 };
        /// <summary>
        /// All thirteen codes are also in RS232HaveACIntervalDeviceTypeList.
        /// </summary>
        public readonly static int[] RS232HasSupport64ThridPartConfigDeviceList = {  1093, 1119, 1135, 1141, 1149,1140,1157,1144,1158,1145,1148,1152 ,1130};
        /// <summary>
        /// All three codes also appear in RS232HaveACIntervalDeviceTypeList and
        /// RS232ACRemarkSupport20BytesDeviceTypeList.
        /// </summary>
        public readonly static int[] RS232CurtainUseAcForm = {1114,1129,1154 };
        /// <summary>
        /// The trailing comma is allowed in a C# array initialiser, so this list has one element.
        /// </summary>
        public readonly static int[] RS232SpecialDeviceTypeAs1115 = { 1115,  };
        /// <summary>
        /// 1121 also appears in Rs233AcConvertorGateway, RS232SpecialDeviceTypeAs1045 and
        /// RS232ModeSamewithTableIDDeviceTypeList.
        /// </summary>
        public readonly static int[] RS232WithouAC = { 1121 };
        public readonly static int[] RS232JiapuAcFH = { 1127 };
        public readonly static int[] RS232MediaFHDeviceTypeAs1130 = { 1130 };
        public readonly static int[] RS232WithDatapenetration = { 1139 };
        /// <summary>
        /// Holds the same single code as RS232WithFreshAirDeviceTypeListWithoutIntervalTime, so a
        /// membership check against either list gives the same answer for any type.
        /// </summary>
        public readonly static int[] RS232WihtFreshAirDeviceTypeList = { 1156 };
        public readonly static int[] RS232WithFreshAirDeviceTypeListWithoutIntervalTime = { 1156 };
        /// <summary>
        /// Every code here also appears in RS232HaveACIntervalDeviceTypeList.
        /// </summary>
        public readonly static int[] RS232UsedAcFormIntervalTimeIsInteger = { 1130, 1149,1154,1156,1158 };

        /// <summary>
        /// Shares 1117 and 1165 with RS232SpecialDeviceTypeAs1117, while 1400 and 1401 otherwise
        /// appear only in RENVETORs232DeviceType.
        /// </summary>
        public readonly static int[] MegahealthSensorDeviceTypeList = {1117,1165,1400,1401 };
    }
}
