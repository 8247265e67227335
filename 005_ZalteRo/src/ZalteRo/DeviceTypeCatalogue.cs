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
    /// 最大回路数(MaxValue)与是否支持升级(SupportUpgrade)程序里没有，留空(查到的是 0 / false)。
    /// </summary>
    public static class DeviceTypeCatalogue
    {
        private class Family
        {
            public string Name;
            public string ListName;
            public int[] DeviceTypes;

            public Family(string name, string listName, int[] deviceTypes)
            {
                Name = name;
                ListName = listName;
                DeviceTypes = deviceTypes;
            }
        }

        private static readonly Family[] Families = new Family[]
        {
            new Family("Dimmer", nameof(DimmerDeviceType.RENVETODimmerDeviceTypeList), DimmerDeviceType.RENVETODimmerDeviceTypeList),
            new Family("Relay", nameof(RelayDeviceTypeList.RENVETORelayDeviceTypeList), RelayDeviceTypeList.RENVETORelayDeviceTypeList),
            new Family("DMX", nameof(DMXDeviceTypeList.HDLDMXDeviceTypeList), DMXDeviceTypeList.HDLDMXDeviceTypeList),
            new Family("Curtain", nameof(CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType), CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType),
            new Family("FanModule", nameof(FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists), FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists),
            new Family("MixMoudle", nameof(MixMoudleDeviceType.AllMixMoudleDeviceType), MixMoudleDeviceType.AllMixMoudleDeviceType),
            new Family("DLPPanel", nameof(DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList), DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList),
            new Family("EnviroPanel", nameof(EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList), EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList),
            new Family("TorrivioMultiFunction", nameof(TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList), TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList),
            new Family("FourCunTouchPanle", nameof(FourCunTouchPanleDeviceType.intTheWholeCommonProtocolDeviceType), FourCunTouchPanleDeviceType.intTheWholeCommonProtocolDeviceType),
            new Family("RemoteControlPanel", nameof(RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList), RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList),
            new Family("SpeechControlPanel", nameof(SpeechControlPanelDeviceTypeList.RENVETOSpeechControlPanelDeviceTypeList), SpeechControlPanelDeviceTypeList.RENVETOSpeechControlPanelDeviceTypeList),
            new Family("DryContact", nameof(DryContactDeviceType.RENVETODryContactDeviceTypeList), DryContactDeviceType.RENVETODryContactDeviceTypeList),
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
            new Family("Security", nameof(SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList), SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList),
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
            new Family("Vingcard", nameof(VingcardDeviceTypeList.mintVindcardDviceType), VingcardDeviceTypeList.mintVindcardDviceType),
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
            new Family("RENVETOZigbee", nameof(RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceTypeList), RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceTypeList),
            new Family("ZigbeeToBusproConverter", nameof(ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList), ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList),
        };

        /// <summary>
        /// 启动时调用：目录表是空的(第一次启动)就按上表填入，再把目录读入 CsConst.myDeviceTypeLists
        /// </summary>
        public static void Load()
        {
            DataSet ds = DataModule.SearchResultsSQLDB("select count(*) from defDeviceType");
            if (System.Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                // 排队写入，一次事务写完
                lock (LocalDataOperateList)
                    LocalDataOperateList.Add(CatalogueRows());
                FlushLocalDataOperateList();
            }
            DeviceTypeList.LoadDeviceTypeListFromDatabaseToPublicClass();
        }

        /// <summary>
        /// 目录的全部行(每个类型号一行)，作为一项插入操作
        /// </summary>
        private static LocalDataOperate CatalogueRows()
        {
            List<object[]> rows = new List<object[]>();
            HashSet<int> added = new HashSet<int>();
            foreach (Family family in Families)
            {
                foreach (int deviceType in family.DeviceTypes.Where(added.Add))
                    rows.Add(new object[] { deviceType, family.Name, family.Name, family.ListName, family.ListName, family.Name });
            }
            return new LocalDataOperate
            {
                localDataOperateTypeTmp = LocalDataOperateType.Insert,
                tableName = "defDeviceType",
                operateName = new List<string> { "DeviceType", "Model", "ModelEng", "DescribeInChn", "DescribeInEng", "DeviceCatalog" },
                operateObjType = new List<operateObjType> { operateObjType.Int, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String, operateObjType.String },
                operateObj = rows
            };
        }
    }
}
