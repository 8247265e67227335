/*
 * Holds fixed tables of integer device type codes, one static class per device family (mini
 * sensors, MSPU sensors, panels) and one array per capability or variant inside each class. No
 * method is declared here. A code has a capability only by being listed in that capability's
 * array, so one code appears in many arrays and each array is edited separately. Several arrays
 * are exact subsets or unions of others, as noted below, and those relations hold only while an
 * edit is applied to every related array.
 */
using System;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Device.Location;

namespace ZalteRo
{ 
    /// <summary>
    /// Every array in these classes is static readonly, which fixes only the array reference: its
    /// elements can still be assigned, and such a write would be seen by every reader in the
    /// process.
    /// </summary>
    public static class MiniSenserDeviceTypeList {
        /// <summary>
        /// Each code of the 10xxx form here sits beside the code 10000 lower (10310 with 310, 10343
        /// with 343), but the capability lists below do not always carry both codes of a pair: the
        /// temperature list has 341 and not 10341.
        /// </summary>
        public static readonly int[] SensorsDeviceTypeList = {
            310,311,323,324,326,327,372,333,334,335,341,386, 389, 342, 345, 1502, 
            338,
            10310, 10311, 10333, 10341, 10342,
            343,344,            
            10343,10344,
        };
       
        /// <summary>
        /// Not a subset of SensorsDeviceTypeList: 312 appears here and in the ultrasonic list but
        /// not in the main sensor list.
        /// </summary>
        public static readonly int[] SensorsHasLuxDeviceTypeList = {
            310, 311, 312, 326,327, 372, 386, 389,333,334, 335, 338,341,342,345,1502,
            10310, 10311, 10333,
            343,344,
            10341, 10342, 
            10343, 10344,
        };

        /// <summary>
        /// Every code here is also in SensorsHasLuxDeviceTypeList.
        /// </summary>
        public static readonly int[] SensorsHasConstLuxDeviceTypeList = {
            326, 327, 372, 386, 389, 334, 335, 338, 341, 342,343,344,
            10341, 10342, 
            10343, 10344,
        };

        public static readonly int[] SensorsHasTemperatureDeviceTypeList = {
            310,333,341,342,345,
            10310, 10333, 
        };

        public static readonly int[] SensorsHasULtrasonicDeviceTypeList = {
            312,323,327,372,386,389,334,338,341, 343,
            10341, 10343,
        };

        /// <summary>
        /// Both this list and the humidity list below are subsets of the temperature list.
        /// </summary>
        public static readonly int[] SensorsHasMicrowaveDeviceTypeList = { 333 , 10333 , 345};

        public static readonly int[] SensorsWithHumidityDeviceTypeList = { 310 ,10310 };

        public static readonly int[] SensorSetSensitivityAS10 = {326,327,372,338 };

        public static readonly int[] SensorMASLADeviceTypeList = {311 , 10311 };

        public static readonly int[] SensorWith12LogicDeviceTypeList = {334, 335, 341, 386, 389, 342, 343, 344, 10341, 10342, 10343, 10344};

        public static readonly int[] specialDeviceTypeLits338 = { 338 };

        public static readonly int[] specialDeviceTypeLits1502 = { 1502 };

        public static readonly int[] SensorWithUnmannedSensitivity = { 389 };
    }

    public static class MSPUSenserDeviceTypeList
    {
        public static readonly int[] SensorsDeviceTypeList = { 317, 1500 };
        /// <summary>
        /// Subset of SensorsDeviceTypeList above: 1500 is in both lists, 317 only in the main list.
        /// </summary>
        public static readonly int[] SensorsWirelessDeviceTypeList = { 1500 };
    }
    
    public static class EnviroNewDeviceTypeList
    {
        /// <summary>
        /// Splits into two disjoint parts: 182, the only code in EnviroPanelHas36Buttons, and all
        /// other codes, which together are exactly the content of EnviroPanelHas60Buttons.
        /// </summary>
        public static readonly int[] EnviroNewPanelDeviceTypeList = {
            // 原有的面板类型
            182,185,187,190,191,192,193,194,199,9102,9103,9104,9106, 9107,9108,9109,9112,9113,9114,9115,9116,9137,9149,9117,9118,9119,9120,9122,9123, 9124,9125,9126,9127,9128,9138,9142,9147,9152,9129,9139,9143,9153,9148, 9130,9134, 9140, 9144,9135,9141,9145,9136,
            // 新添加的面板
            19107,19116,19117
        };

        public static readonly int[] EnviroPanelHas36Buttons = {
            // 原有的面板类型
            182
        };

        /// <summary>
        /// EnviroNewPanelHKNewVersionDeviceTypeList is this list without 190, and the
        /// button-click-hint list is that one further without 191, 194 and 199.
        /// </summary>
        public static readonly int[] EnviroNewPanelWithNewModeDeviceTypeList = {
            // 原有的面板类型
            190,191, 194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120, 9122, 9123, 9124,9125, 9126, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144, 
        };

        public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeList = {
            191, 194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120, 9122, 9123, 9124,9125, 9126, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144, 
        };

         public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeList191 = {
            // 原有的面板类型
            191, 
        };

          /// <summary>
          /// Equals the HK new-version list minus 191 and the two Cambodia codes 9122 and 9126;
          /// each of its codes other than 194 and 199 falls into exactly one of the four Support
          /// lists below (10 + 10 + 10 + 3 = 33 codes).
          /// </summary>
          public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeList194 = {
            // 原有的面板类型
            194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120,   9123, 9124, 9125, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144, 
        };

          /// <summary>
          /// This is 199 followed by the ten codes of the Support50to99 list.
          /// </summary>
          public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeList199 = {
            // 原有的面板类型
             199, 9103, 9108, 9113, 9119, 9124, 9129, 9139, 9143, 9148, 9153,
        };

         public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeListSupport100to114 = {
            // 原有的面板类型
             9106, 9114, 9120,  9125, 9127, 9135, 9141, 9145, 9136, 9130,
        };

        public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeListSupport115to120 = {
            // 兼容新低功耗面板
              9134, 9140, 9144
        };

         public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeListSupport50to99 = {
            // 原有的面板类型
            9108, 9103, 9113, 9119, 9124, 9129, 9139, 9143, 9148, 9153,
        };

         public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeListSupport0to49 = {
            // 原有的面板类型
            9109, 9102, 9112, 9118, 9123, 9128, 9138, 9142, 9147, 9152, 
        };

         public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeListWithButtonClickHint = {
            // 原有的面板类型
             9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120, 9122, 9123, 9124,9125, 9126, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144, 
        };

        /// <summary>
        /// EnviroPanelStanderDeviceTypeList is 187 plus this list, and
        /// EnviroPanelShowTimeAndTemperature adds 182 and 185 to that; the position-read list is
        /// this list without 192 and 9104.
        /// </summary>
        public static readonly int[] EnviroNewPanelDeviceType192 = {
            // 原有的面板类型
            192, 9104, 9107, 9115, 9116, 9137, 9149, 9117,
            // 新添加的面板
            19107, 19116, 19117
        };

        public static readonly int[] EnviroNewPanleBJYHVersionDeviceTypeList = {
           193
        };

        public static readonly int[] EnviroNewPanleCambodiaDeviceTypeList = {       
             9122, 9126 
        };

          /// <summary>
          /// Subset of the Cambodia list above.
          /// </summary>
          public static readonly int[] EnviroNewPanelCambodiaAcModeDoubleDeviceTypeList = {       
             9126 
        };

        public static readonly int[] EnviroPanelHas60Buttons = {
            // 原有的面板类型
            185, 187, 190, 191, 192, 193, 194, 199, 9102, 9103, 9104, 9106 ,9107, 9108, 9109, 9112, 9113, 9114, 9115, 9116, 9137, 9149, 9117, 9118, 9119, 9120, 9122, 9123, 9124, 9125, 9126, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144, 19107, 19116, 19117,
        };

        public static readonly int[] EnviroPanelWithPorximityAdjustDeviceType = {
            // 原有的面板类型
            9104,
        };

        public static readonly int[] EnviroPanelWithPostionReadDeviceType = {
            // 原有的面板类型
            9107, 9115, 9116, 9137, 9149, 9117, 19107, 19116, 19117
        };

        public static readonly int[] EnviroPanelShowTimeAndTemperature = {
            // 原有的面板类型
            182, 185, 187,  192, 9104, 9107, 9115, 9116, 9137, 9149, 9117, 19107, 19116, 19117
      
        };

        public static readonly int[] EnviroPanelStanderDeviceTypeList = {
            // 原有的面板类型
             187,  192, 9104, 9107, 9115, 9116, 9137, 9149, 9117, 19107, 19116, 19117
      
        };

        public static readonly int[] EnviroPanelWithSleepFunction = {
            // 原有的面板类型
            192, 193, 194, 199, 9102, 9103, 9104, 9106, 9107, 9108, 9109, 
            9112, 9113, 9114, 9115, 9116, 9137, 9149, 9117, 9118, 9119, 9120, 
            9122, 9123, 9124, 9125, 9126, 9124, 9127,9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144,
            // 新添加的面板类型
            19107, 19116, 19117,
        };

        public static readonly int[] enviroPanelWithMechineSwitch = {
            // 原有的面板类型
            9112, 9113, 9114, 9118, 9119, 9120, 9122, 9123, 9124, 9125, 9126, 9127,9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144
        };

        /// <summary>
        /// This is 9108 and 9109 followed by the whole enviroPanelWithMechineSwitch list.
        /// </summary>
        public static readonly int[] EnviroPanelWithSensitivityFucntion = {
            // 原有的面板类型
            9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120, 9122, 9123, 9124, 9125, 9126, 9127,9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144
        };

        public static readonly int[] EnviroPanelWithScrenTypeSetting = {
            // 原有的面板类型
            9123, 9124, 9125, 9126
        };

        /// <summary>
        /// Every code here is also in EnviroPanelWithPostionReadDeviceType.
        /// </summary>
        public static readonly int[] EnviroPanelFHSupport99Degree = {
            // 原有的面板类型
            9107,  9116, 9137, 9149,
        };



         public static readonly int[] EnviroPanel15IconStyle = {
            // 原有的面板类型
            9114, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144
        };  

         public static readonly int[] EnviroPanelNeedVerifyUpdateFW = {
            // 原有的面板类型
            9128,  9138,  9142, 9147, 9152, 9129,  9139,  9143, 9148, 9153, 9130,  9134,  9140, 9144
        };  

         /// <summary>
         /// The fourteen codes of EnviroPanelNeedVerifyUpdateFW plus 9135, 9141, 9145 and 9136;
         /// EnviroPanelWithoutInitial holds the same fourteen plus 9145 only.
         /// </summary>
         public static readonly int[] EnviroPanelNeedSetPanelStyle255AfterRestoreSuccess = {
           9128,  9138,  9142, 9147, 9152, 9129,  9139,  9143, 9148, 9153, 9130,  9134,  9140, 9144,  9135,  9141, 9145, 9136
        };  

        public static readonly int[] EnviroPanelWithoutInitial = {
            9128, 9129, 9130, 9134, 9138, 9139, 9140, 9142, 9143, 9144, 9145, 9147, 9152, 9148,9153
        };

        public static readonly int[] EnviroPanelWithButtonCombination = {
            9135, 9141, 9136, 9145
        };

        /// <summary>
        /// Shares no code with EnviroPanelWithButtonCombination.
        /// </summary>
        public static readonly int[] EnviroPanelWithButtonCombinationEnable = {
           9147,9152 ,9148,9153 
        };

        // The panel classes (DeviceCommon, which name this class EnviroNewDeviceTypeList) ask for these too; no file of the tree lists their codes, so they start empty.
        public static readonly int[] EnviroNewPanelDeviceTypeWithButtonStattus = { }, EnviroNewPanelHKNewVersionDeviceTypeListSupport7First = { }, EnviroNewPanelWithouButtonLink = { },
            EnviroNewPanleDallaNorHotelNewDeviceTypeList = { }, EnviroNewPanleDallaNorHotelOLDDeviceTypeList = { }, EnviroNewPanleOBLEZAVersionDeviceTypeList = { },
            EnviroPanelACWithFiveSensorSource = { }, EnviroPanelHKTestVersion = { }, EnviroPanelWithoutWhiteAndBlackSetting = { };
        /// <summary>Panel style numbers of the HK new-version panels (HKVersionPanelStyle); a style is named by its number.</summary>
        public enum EnviroPanelHKVersionTypeStyle : byte { EnviroPanelStyle211 = 211 }
    }
}
