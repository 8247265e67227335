/*
 * Fills the local defDeviceType table once, when it is empty, with one row per device type number
 * taken from the program's per-family type lists. It then loads the table into the shared device
 * type lists on every start. Families gives each family's name, the name of its list and a
 * fallback loop count, and ToldCounts overrides that count for types whose lists fix one.
 * CatalogueRows walks Families in order, so a type number found in several families keeps only its
 * first family. Load queues that insert as one operation, flushes it, and then reads the table
 * back.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonUserControl;
using static CommonUserControl.DataModule;

namespace ZalteRo
{
    /// <summary>
    /// 设备类型目录(本地数据库 defDeviceType 表)：第一次启动时表是空的，由程序里各类设备的类型列表填入。
    /// 每类设备取它的总列表(这一类的全部类型号)；型号、类别为这一类的名字(类名去掉 DeviceType/DeviceTypeList)，
    /// 描述为类型号所在的列表名。一个类型号在几类里都有时，按下表的次序只记第一类。
    /// 最大回路数(MaxValue，通道、按键或区域数)：下面 ToldCounts 的列表名或用法给出的数优先，否则为这一类的一个平常数
    /// (窗体和总线命令都放得下)，程序里没有功能用到的类为 0。是否支持升级(SupportUpgrade)没有功能按它筛选，为 false。
    /// </summary>
    public static class DeviceTypeCatalogue
    {
        /// <summary>
        /// One source of rows. Name goes into the Model, ModelEng and DeviceCatalog columns, and
        /// ListName into both description columns. MaxValue is the loop count used when no
        /// ToldCounts list holds the type.
        /// </summary>
        private class Family
        {
            public string Name;
            public string ListName;
            public int[] DeviceTypes;
            public int MaxValue;

            /// <summary>
            /// Families built without a count store 0 as MaxValue for their types, unless a
            /// ToldCounts list contains the type.
            /// </summary>
            public Family(string name, string listName, int[] deviceTypes, int maxValue = 0)
            {
                Name = name;
                ListName = listName;
                DeviceTypes = deviceTypes;
                MaxValue = maxValue;
            }
        }

        /// <summary>
        /// 代码里给出了数的类型：每页按键数(PanelBasic.PageButtonCount、ReadPanelImage 的图标数、MaxKey)、
        /// 列表名里的回路数；先列出的优先
        /// </summary>
        private static readonly KeyValuePair<int[], int>[] ToldCounts = new KeyValuePair<int[], int>[]
        {
            new KeyValuePair<int[], int>(DLPPanelDeviceTypeList.minFZDLPDeviceType, 6),
            new KeyValuePair<int[], int>(DLPPanelDeviceTypeList.min14ButtonDLPDeviceType, 12),
            new KeyValuePair<int[], int>(DLPPanelDeviceTypeList.min8ButtonDLPDeviceType, 8),
            new KeyValuePair<int[], int>(EnviroNewDeviceTypeList.EnviroPanelHas60Buttons, 60),
            new KeyValuePair<int[], int>(DryContactDeviceType.DimmerWith1Ch, 1),
            new KeyValuePair<int[], int>(DryContactDeviceType.DimmerWith2Ch, 2),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith2ch, 2),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith3ch, 3),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith4ch487, 4),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith4ch, 4),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith6ch, 6),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith8ch, 8),
            new KeyValuePair<int[], int>(DryContactDeviceType.RelayWith12ch, 12),
            new KeyValuePair<int[], int>(DMXDeviceTypeList.DMXWith512DeviceType, 512),
            new KeyValuePair<int[], int>(DMXDeviceTypeList.old48DMXDeviceTypeLists, 48),
            new KeyValuePair<int[], int>(BusRCUDeviceTypeList.RENVETO22ChannelRCUDeviceTypeList, 22),
            new KeyValuePair<int[], int>(HotelHostDeviceTypeList.HotelHostHas51DryChnsDeviceTypeList, 51),
            new KeyValuePair<int[], int>(HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList, 120),
            new KeyValuePair<int[], int>(HDLIRSenderDeviceType.RENVETONewIrModuleDeviceTypeListsWith4Channel, 4),
            new KeyValuePair<int[], int>(DigitalElectricMeterDeviceTypeList.SixChannelsNetworkSmartDigitalMeter, 6),
        };

        /// <summary>
        /// Order matters here: a type listed by two families is written only under the earlier one,
        /// so moving an entry can change that type's model, description and default count. The two
        /// WireLessReceiver entries share a Name but differ in ListName, so a type in both lists
        /// gets the first list's name as its description. Likewise, any type shared by the HVAC and
        /// HVACModule lists is written under HVAC. Families with a count of 4, 8, 36 or 48 pass it
        /// to all their types that no ToldCounts list names.
        /// </summary>
        private static readonly Family[] Families = new Family[]
        {
            new Family("Dimmer", nameof(DimmerDeviceType.RENVETODimmerDeviceTypeList), DimmerDeviceType.RENVETODimmerDeviceTypeList, 4),
            new Family("Relay", nameof(RelayDeviceTypeList.RENVETORelayDeviceTypeList), RelayDeviceTypeList.RENVETORelayDeviceTypeList, 4),
            new Family("DMX", nameof(DMXDeviceTypeList.HDLDMXDeviceTypeList), DMXDeviceTypeList.HDLDMXDeviceTypeList, 48),
            new Family("Curtain", nameof(CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType), CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType, 4),
            new Family("FanModule", nameof(FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists), FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists),
            new Family("MixMoudle", nameof(MixMoudleDeviceType.AllMixMoudleDeviceType), MixMoudleDeviceType.AllMixMoudleDeviceType),
            new Family("DLPPanel", nameof(DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList), DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList, 8),
            new Family("EnviroPanel", nameof(EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList), EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList, 36),
            new Family("TorrivioMultiFunction", nameof(TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList), TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList),
            new Family("FourCunTouchPanle", nameof(FourCunTouchPanleDeviceType.intTheWholeCommonProtocolDeviceType), FourCunTouchPanleDeviceType.intTheWholeCommonProtocolDeviceType),
            new Family("RemoteControlPanel", nameof(RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList), RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList),
            new Family("SpeechControlPanel", nameof(SpeechControlPanelDeviceTypeList.RENVETOSpeechControlPanelDeviceTypeList), SpeechControlPanelDeviceTypeList.RENVETOSpeechControlPanelDeviceTypeList),
            new Family("DryContact", nameof(DryContactDeviceType.RENVETODryContactDeviceTypeList), DryContactDeviceType.RENVETODryContactDeviceTypeList, 4),
            new Family("IOU", nameof(IOUDeviceTypeList.RENVETOIouDeviceType), IOUDeviceTypeList.RENVETOIouDeviceType),
            new Family("Sensor_Mini", nameof(Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList), Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList),
            new Family("Sevenin1", nameof(Sevenin1DeviceTypeList.RENVETO7in1DeviceType), Sevenin1DeviceTypeList.RENVETO7in1DeviceType),
            new Family("Sensor_12In1", nameof(Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType), Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType),
            new Family("Sensor_MSPU", nameof(Sensor_MSPUDeviceTypeList.HDLMSPUSenserDeviceTypeList), Sensor_MSPUDeviceTypeList.HDLMSPUSenserDeviceTypeList),
            new Family("Sensor_MSPUBRF", nameof(Sensor_MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList), Sensor_MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList),
            new Family("Sensor_MSW", nameof(Sensor_MSWDeviceTypeList.RENVETOWindRainSensorDeviceType), Sensor_MSWDeviceTypeList.RENVETOWindRainSensorDeviceType),
            new Family("Sensor_Montion", nameof(Sensor_MontionDeviceTypeList.RENVETOMotionSenserDeviceTypeList), Sensor_MontionDeviceTypeList.RENVETOMotionSenserDeviceTypeList),
            new Family("Sensor_MSOUT", nameof(Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType), Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType),
            new Family("AirkitSensor", nameof(AirkitSensorDeviceTypeList.AllAirkitSensorDeviceTypeList), AirkitSensorDeviceTypeList.AllAirkitSensorDeviceTypeList),
            new Family("DralatoSensor", nameof(DralatoSensorDeviceTypeList.DralatoSensorDeviceType), DralatoSensorDeviceTypeList.DralatoSensorDeviceType),
            new Family("MillimeterWave", nameof(MillimeterWaveDeviceTypeList.AllMillimeterWaveDeviceTypeList), MillimeterWaveDeviceTypeList.AllMillimeterWaveDeviceTypeList),
            new Family("HVAC", nameof(HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists), HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists),
            new Family("HVACModule", nameof(HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists), HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists),
            new Family("FloorHeating", nameof(FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType), FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType),
            new Family("IRACC", nameof(IRACCDeviceTypeList.HDLIRACCDeviceTypeLists), IRACCDeviceTypeList.HDLIRACCDeviceTypeLists),
            new Family("CoolMaster", nameof(CoolMasterDeviceTypeList.AllCoolMasterDeviceType), CoolMasterDeviceTypeList.AllCoolMasterDeviceType),
            new Family("HDLIRSender", nameof(HDLIRSenderDeviceType.HDLIRSenderDeviceTypeList), HDLIRSenderDeviceType.HDLIRSenderDeviceTypeList),
            new Family("Security", nameof(SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList), SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList, 4),
            new Family("Doorbell", nameof(DoorbellDeviceTypeList.minDoorBellDeviceType), DoorbellDeviceTypeList.minDoorBellDeviceType),
            new Family("Audio", nameof(AudioDeviceTypeList.AudioBoxDeviceTypeList), AudioDeviceTypeList.AudioBoxDeviceTypeList),
            new Family("Energy", nameof(EnergyDeviceTypeList.AllEnergyDeviceTypeList), EnergyDeviceTypeList.AllEnergyDeviceTypeList),
            new Family("DigitalElectricMeter", nameof(DigitalElectricMeterDeviceTypeList.RENVETODigitalElectricMeterDeviceTypeLists), DigitalElectricMeterDeviceTypeList.RENVETODigitalElectricMeterDeviceTypeLists),
            new Family("EIB", nameof(EIBDeviceTypeList.HDLEIBDeviceTypeList), EIBDeviceTypeList.HDLEIBDeviceTypeList),
            new Family("Rs232", nameof(Rs232DeviceTypeList.RENVETORs232DeviceType), Rs232DeviceTypeList.RENVETORs232DeviceType),
            new Family("BusRCU", nameof(BusRCUDeviceTypeList.HDLRCUDeviceTypeLists), BusRCUDeviceTypeList.HDLRCUDeviceTypeLists),
            new Family("NewBusRCU", nameof(NewBusRCUDeviceType.RenvetoNewBusRCUDeviceType), NewBusRCUDeviceType.RenvetoNewBusRCUDeviceType),
            new Family("HotelMixModule", nameof(HotelMixModuleDeviceType.HDLRCUDeviceTypeLists), HotelMixModuleDeviceType.HDLRCUDeviceTypeLists),
            new Family("HotelHost", nameof(HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists), HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists),
            new Family("2ndRCU", nameof(_2ndRCUDeviceTpyeList.RENVETO2ndRCUModuleDeviceTypeLists), _2ndRCUDeviceTpyeList.RENVETO2ndRCUModuleDeviceTypeLists),
            new Family("Vingcard", nameof(VingcardDeviceTypeList.mintVindcardDviceType), VingcardDeviceTypeList.mintVindcardDviceType, 4),
            new Family("Gateway", nameof(GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists), GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists),
            new Family("AdvanceGateway", nameof(AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList), AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList),
            new Family("LinkGateWay", nameof(LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList), LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList),
            new Family("SixPortGateway", nameof(SixPortGatewayDeviceType.RENVETOSixPortGatewayDeviceTypeDeviceTypeList), SixPortGatewayDeviceType.RENVETOSixPortGatewayDeviceTypeDeviceTypeList),
            new Family("MBR06", nameof(MBR06DeviceTypeList.RENVETOSixPortGatewayDeviceTypeDeviceTypeList), MBR06DeviceTypeList.RENVETOSixPortGatewayDeviceTypeDeviceTypeList),
            new Family("SH5106BG", nameof(SH5106BGDeviceType.AllSH5106BGDeviceType), SH5106BGDeviceType.AllSH5106BGDeviceType),
            new Family("ModbusBacnet", nameof(ModbusBacnetDeviceTypeList.RENVETOAcDeviceTypeList), ModbusBacnetDeviceTypeList.RENVETOAcDeviceTypeList),
            new Family("HDLD96", nameof(HDLD96DeviceTypeLists.D96DeviceTypeLists), HDLD96DeviceTypeLists.D96DeviceTypeLists),
            new Family("Hilink", nameof(HilinkDeviceTypeList.RENVETOHilinkDeviceTypeList), HilinkDeviceTypeList.RENVETOHilinkDeviceTypeList),
            new Family("BusWallapp", nameof(BusWallappDeviceTypeList.AllBusWallappDeviceTypeList), BusWallappDeviceTypeList.AllBusWallappDeviceTypeList),
            new Family("AndriodSDK", nameof(AndriodSDKDeviceTypeList.HDLHAIModuleDeviceTypeLists), AndriodSDKDeviceTypeList.HDLHAIModuleDeviceTypeLists),
            new Family("RENVETOZigbee", nameof(RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceTypeList), RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceTypeList, 4),
            new Family("ZigbeeToBusproConverter", nameof(ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList), ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList),
            new Family("MC01L1", nameof(MC01L1DeviceTypeList.allMC01L1DeviceTypeList), MC01L1DeviceTypeList.allMC01L1DeviceTypeList),
            new Family("WireLessReceiver", nameof(WireLessReceiverTypeList.RENVETOWireLessReceiverTypeList), WireLessReceiverTypeList.RENVETOWireLessReceiverTypeList, 8),
            new Family("WireLessReceiver", nameof(WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000), WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000, 8),
            new Family("MotionSenser", nameof(MotionSenserDeviceTypeList.SensorsDeviceTypeList), MotionSenserDeviceTypeList.SensorsDeviceTypeList),
        };

        /// <summary>
        /// 启动时调用：目录表是空的(第一次启动)就按上表填入，再把目录读入 CsConst.myDeviceTypeLists
        /// </summary>
        public static void Load()
        {
            // A row count of 0 is the only trigger for filling. A table that already holds any row
            // is left untouched and only read back.
            DataSet ds = DataModule.SearchResultsSQLDB("select count(*) from defDeviceType");
            if (System.Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                // 排队写入，一次事务写完
                lock (LocalDataOperateList)
                    LocalDataOperateList.Add(CatalogueRows());
                // The flush runs after the lock is released, once the insert is queued, and before
                // the table is read back. On the first start, the read therefore sees the rows
                // just written.
                FlushLocalDataOperateList();
            }
            // This read runs on every start, whether or not rows were just added.
            DeviceTypeList.LoadDeviceTypeListFromDatabaseToPublicClass();
        }

        /// <summary>
        /// 目录的全部行(每个类型号一行)，作为一项插入操作
        /// </summary>
        private static LocalDataOperate CatalogueRows()
        {
            List<object[]> rows = new List<object[]>();
            // added holds every type number written so far. HashSet.Add returns false for a number
            // already present, so Where(added.Add) drops repeats both across families and within
            // one list, and the first family to list a number wins.
            HashSet<int> added = new HashSet<int>();
            foreach (Family family in Families)
            {
                foreach (int deviceType in family.DeviceTypes.Where(added.Add))
                {
                    // The first ToldCounts entry whose list contains the type wins; otherwise the
                    // family's count is used. A type in both the 14-button and 8-button DLP lists
                    // gets 12, not 8, because that list comes first. A type in
                    // DMXWith512DeviceType gets 512 instead of the DMX family's 48, and a
                    // DryContact type in RelayWith6ch gets 6 instead of 4.
                    int maxValue = ToldCounts.Where(p => p.Key.Contains(deviceType)).Select(p => p.Value).DefaultIfEmpty(family.MaxValue).First();
                    // Each row's seven values must follow the column order given in operateName
                    // below: type number, family name twice, list name twice, family name again,
                    // then the count.
                    rows.Add(new object[] { deviceType, family.Name, family.Name, family.ListName, family.ListName, family.Name, maxValue });
                }
            }
            // All rows go out as one Insert operation on defDeviceType. operateName and
            // operateObjType are parallel lists of seven entries, and every row array must match
            // them position for position, including the Int type of the first and last values.
            return new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Insert,
                tableName = "defDeviceType",
                operateName = new List<string> { "DeviceType", "Model", "ModelEng", "DescribeInChn", "DescribeInEng", "DeviceCatalog", "MaxValue" },
                operateObjType = new List<operateObjType> { operateObjType.Int, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.Int },
                operateObj = rows
            };
        }
    }
}
