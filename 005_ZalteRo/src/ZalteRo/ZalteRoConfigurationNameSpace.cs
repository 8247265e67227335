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
    /// Each array lists the device type codes that have one feature; a code may appear in several
    /// lists, and a feature check is a membership test against the matching array.
    /// </summary>
    public static class MiniSenserDeviceTypeList {
        /// <summary>
        /// Codes 10000 above a base code, e.g. 10310 for 310, appear in most of the same feature
        /// lists as their base code.
        /// </summary>
        public static readonly int[] SensorsDeviceTypeList = {
            310,311,323,324,326,327,372,333,334,335,341,386, 389, 342, 345, 1502, 
            338,
            10310, 10311, 10333, 10341, 10342,
            343,344,            
            10343,10344,
        };
       
        /// <summary>
        /// This list includes 312, which is not in SensorsDeviceTypeList.
        /// </summary>
        public static readonly int[] SensorsHasLuxDeviceTypeList = {
            310, 311, 312, 326,327, 372, 386, 389,333,334, 335, 338,341,342,345,1502,
            10310, 10311, 10333,
            343,344,
            10341, 10342, 
            10343, 10344,
        };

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
        /// Only microwave sensors are listed: 333, its 10333 counterpart and 345.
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

    /// <summary>
    /// MS04 一代温控   2018.10.08
    /// </summary>
    [Serializable]
    public class MS04GenerationOneT : MS04
    {
       
        /// <summary>
        /// 用于添加上下限温度值
        /// </summary>
        public List<TemperatureSource> temperatureSensors;

        /// <summary>
        /// 2015-4-29 添加 读取默认值
        /// </summary>
        public override void ReadDefaultInfo()
        {
            // The base defaults are loaded first; an existing probe list is kept, and only a
            // missing one is replaced with an empty list.
            base.ReadDefaultInfo();
            if (temperatureSensors == null)
                temperatureSensors = new List<TemperatureSource>();
        }

        /// <summary>
        /// 上传设置
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        public void UploadMS04GenerationOneT(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // Unlike the download, there is no null check here, so a null strDevName throws a
            // NullReferenceException. The same "subnet-device\channel" format is required.
            string strChannelName = strDevName.Split('\\')[1].Trim();
            string strSubnetIDAndDeviceID = strDevName.Split('\\')[0].Trim();
            Byte addSubnetID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[0].ToString());
            Byte addDeviceID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[1].ToString());
            // The probe settings go out only after the base thermostat upload succeeds; on failure
            // nothing more is written and no progress is reported.
            if (!this.UploadMS04ToDevice(strDevName, intDeviceType, intActivePage, 0, 0))
                return;
            // Probes are written only for pages 0 and 1; other pages upload the base settings
            // only.
            if (intActivePage == 0 || intActivePage == 1)
            {
                // A null list is skipped, so pages 0 and 1 still set MyRead2UpFlags[1] even when
                // no probes were ever read.
                if (this.temperatureSensors != null)
                {
                    // For each probe, setting information is written before its alarm
                    // temperatures.
                    foreach (TemperatureSource temperatureSensor in this.temperatureSensors)
                    {
                        //更新温控器设定信息
                        temperatureSensor.ModifyTemperatureSensorSettingInformation(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                        //更新外置探头报警温度信息
                        temperatureSensor.ModifyAlarmTemperatureFromOutsideTemperatureSensors(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                    }
                }
                this.MyRead2UpFlags[1] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100);
            }
            else
            {
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        public void DownLoadMS04GenerationOneT(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null)
                return;
            // Throws IndexOutOfRangeException if strDevName has no backslash; the part before it
            // must be "subnet-device", e.g. "1-20\Hall" gives subnet 1, device 20, channel "Hall".
            string strChannelName = strDevName.Split('\\')[1].Trim();
            string strSubnetIDAndDeviceID = strDevName.Split('\\')[0].Trim();
            // Byte.Parse accepts only 0 to 255 and throws on anything else, so an out-of-range
            // subnet or device ID fails here before any bus traffic.
            Byte addSubnetID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[0].ToString());
            Byte addDeviceID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[1].ToString());
            if (!this.DownLoadInformationFrmDevice(strDevName, intDeviceType, intActivePage, 0, 0))
                return;
            // The probe list is replaced before the key check, so a device with no keys leaves an
            // empty list rather than the probes of an earlier read.
            this.temperatureSensors = new List<TemperatureSource>();
            // With no keys, this returns before MyRead2UpFlags[0] is set and before progress is
            // reported.
            if (this.MSKeys == null || this.MSKeys.Count == 0)
                return;
            // The Byte counter wraps at 255, so with more than 255 keys the condition stays true
            // and the loop never ends.
            for (Byte index5 = 0; (int)index5 < this.MSKeys.Count; ++index5)
            {
                // Only keys in mode 10 get a probe entry, and each probe takes its channelID from
                // that key's ID, so probe order follows key order.
                if (this.MSKeys[(int)index5].Mode == (int)10)
                {
                    TemperatureSource tempSource = new TemperatureSource();
                    tempSource.channelID = this.MSKeys[(int)index5].ID;
                    // Setting information is read before alarm temperatures, and both use the same
                    // subnet, device, type and DevicestrIP as the main download.
                    tempSource.ReadTemperatureSensorSettingInformation(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                    tempSource.ReadAlarmTemperatureFromOutsideTemperatureSensors(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                    temperatureSensors.Add(tempSource);
                }
            }
            // Set only after every mode-10 probe has been read.
            this.MyRead2UpFlags[0] = true;

            // Progress is reported only while the shared worker exists and is running; otherwise
            // the call ends without reporting.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100, null);
            }
            else
            {
            }
        }
    }

    /// <summary>
    /// Wireless types are a subset of SensorsDeviceTypeList; here only 1500 is wireless.
    /// </summary>
    public static class MSPUSenserDeviceTypeList
    {
        public static readonly int[] SensorsDeviceTypeList = { 317, 1500 };
        public static readonly int[] SensorsWirelessDeviceTypeList = { 1500 };
    }
    
    /// <summary>
    /// Panel capability lists; a type code may appear in many of them, and membership alone decides
    /// which features are offered.
    /// </summary>
    public static class EnviroNewDeviceTypeList
    {
        /// <summary>
        /// 19107, 19116 and 19117 are also listed in EnviroNewPanelDeviceType192 and
        /// EnviroPanelHas60Buttons.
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
          /// Apart from the first two entries, this list is
          /// EnviroNewPanelHKNewVersionDeviceTypeList with 9122 and 9126 left out.
          /// </summary>
          public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeList194 = {
            // 原有的面板类型
            194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120,   9123, 9124, 9125, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144, 
        };

          public static readonly int[] EnviroNewPanelHKNewVersionDeviceTypeList199 = {
            // 原有的面板类型
             199, 9103, 9108, 9113, 9119, 9124, 9129, 9139, 9143, 9148, 9153,
        };

         /// <summary>
         /// The four Support lists split the HK new-version panels by supported range; 9134, 9140
         /// and 9144 are in the 115 to 120 list only.
         /// </summary>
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

          public static readonly int[] EnviroNewPanelCambodiaAcModeDoubleDeviceTypeList = {       
             9126 
        };

        /// <summary>
        /// EnviroNewPanelDeviceTypeList contains every code here plus 182, which has its own
        /// 36-button list.
        /// </summary>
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

        /// <summary>
        /// 9124 is listed twice; with a membership test the repeat changes nothing.
        /// </summary>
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

        public static readonly int[] EnviroPanelWithSensitivityFucntion = {
            // 原有的面板类型
            9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120, 9122, 9123, 9124, 9125, 9126, 9127,9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144
        };

        public static readonly int[] EnviroPanelWithScrenTypeSetting = {
            // 原有的面板类型
            9123, 9124, 9125, 9126
        };

        public static readonly int[] EnviroPanelFHSupport99Degree = {
            // 原有的面板类型
            9107,  9116, 9137, 9149,
        };



         /// <summary>
         /// 9147 is listed twice; with a membership test the repeat changes nothing.
         /// </summary>
         public static readonly int[] EnviroPanel15IconStyle = {
            // 原有的面板类型
            9114, 9127, 9135, 9141, 9145, 9136, 9128, 9138, 9142, 9147, 9147, 9152, 9129, 9139, 9143, 9148, 9153, 9130, 9134, 9140, 9144
        };  

         public static readonly int[] EnviroPanelNeedVerifyUpdateFW = {
            // 原有的面板类型
            9128,  9138,  9142, 9147, 9152, 9129,  9139,  9143, 9148, 9153, 9130,  9134,  9140, 9144
        };  

         /// <summary>
         /// Same codes as EnviroPanelNeedVerifyUpdateFW plus 9135, 9141, 9145 and 9136.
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

        public static readonly int[] EnviroPanelWithButtonCombinationEnable = {
           9147,9152 ,9148,9153 
        };
    }
}
