/*
 * Builds the text identifiers for devices and their functions. CreatNewDeviceOid forms a device
 * OID from a fixed prefix, a time-derived part and a category code, which it picks by finding the
 * first device type list that contains the device. FormingNewSid extends such an OID into a
 * function SID by appending three four-digit hex fields: category, loop and class. When there is
 * no function, it builds the same layout for a physical sensor number and takes the codes from
 * GetSensorBigTypeAndSmallType. The methods are static and share no state.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace DeviceCommon
{
    // 从DeviceBasic派生，此类表示公共逻辑
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Builds a device OID as the prefix "020101", then the time part that
        /// CommonFunction.ConvertIntToByteArray writes from CommonFunction.ConvertDateTimeLong,
        /// then a two-digit category code. The category code is appended only when a device is
        /// passed; with temp left null the result ends after the time part.
        /// </summary>
        public static string CreatNewDeviceOid(DeviceBasic temp = null)
        {
            // The OID is built in three steps that only ever append: the prefix, the time part,
            // then the optional category. The prefix therefore always comes first.
            string oidString = "";

            // The prefix is six fixed characters, so every OID this method returns starts with
            // 020101.
            string strFront = "0201" + "01";

            long nTime = CommonFunction.ConvertDateTimeLong();

            string str = "";

            // The converter fills str through the ref parameter. Because str starts empty, only
            // what the converter writes ends up in the OID.
            CommonFunction.ConvertIntToByteArray(nTime, ref str);

            oidString = strFront + str;

            if (temp != null)
            {
                // The branches are tested in order and the first list that contains the device
                // type decides the code. A type in RS232WithSensorDeviceTypeList therefore gets
                // the sensor code 04 and never reaches the 0C branch below. Moving a list to
                // another branch changes the OIDs it produces.
                if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(temp.DeviceType)
                    || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(temp.DeviceType)
                    )
                {
                    // Dimmer and DMX types share code 01, so the category code names a device
                    // family and not one exact model.
                    oidString += "01";
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(temp.DeviceType)
                    )//继电器
                {
                    oidString += "02";
                }
                else if (
                    DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(temp.DeviceType)
                    )
                {
                    // Every code in this chain is two uppercase hex digits, so the category part
                    // is always two characters wide.
                    oidString += "03";//开关
                }
                else if (Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType.Contains(temp.DeviceType)
                    ||
                    Sensor_7In1DeviceTypeList.RENVETO7in1DeviceType.Contains(temp.DeviceType)
                    ||
                    Sensor_8In1DeviceTypeList.RENVETO8in1DeviceType.Contains(temp.DeviceType)
                    ||
                    Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(temp.DeviceType)
                    ||
                    Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(temp.DeviceType)
                    ||
                    Sensor_MSPUDeviceTypeList.HDLMSPUSenserDeviceTypeList.Contains(temp.DeviceType)
                    || Sensor_MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList.Contains(temp.DeviceType) || Sensor_MSWDeviceTypeList.RENVETOWindRainSensorDeviceType.Contains(temp.DeviceType)
                    || AirkitSensorDeviceTypeList.AllAirkitSensorDeviceTypeList.Contains(temp.DeviceType)
                    || MillimeterWaveDeviceTypeList.AllMillimeterWaveDeviceTypeList.Contains(temp.DeviceType)
                    || Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(temp.DeviceType))
                {
                    oidString += "04";//传感器
                }
                else if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(temp.DeviceType)
                    ||
                    EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(temp.DeviceType)
                    ||
                    HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(temp.DeviceType)
                    ||
                    NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(temp.DeviceType)
                    ||
                    SpeechControlPanelDeviceTypeList.RENVETOSpeechControlPanelDeviceTypeList.Contains
                        (temp.DeviceType))
                {
                    // Five panel lists share code 05.
                    oidString += "05";//面板 
                }
                else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(temp.DeviceType)
                    || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType))
                {
                    // The host module list shares 06 with the RCU list.
                    oidString += "06";//主机
                }
                // 新增协处理模块，不确定类型，设置为和嵌入式模块一样07
                else if (LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList.Contains(temp.DeviceType)
                    || GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists.Contains(temp.DeviceType))//宽板
                {
                    // Link gateway types and IP module types both get 07.
                    oidString += "07";//嵌入式设备 
                }
                else if (HDLIRSenderDeviceType.HDLIRSenderDeviceTypeList.Contains(
                    temp.DeviceType))
                {
                    oidString += "08"; //红外发生器
                }
                else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(temp.DeviceType))
                {
                    // The codes jump from 08 to 0B, so this method never produces 09 or 0A.
                    oidString += "0B"; //声光广播
                }
                else if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(temp.DeviceType) || LogicDeviceTypeList.LogicDeviceType.Contains(temp.DeviceType))
                {
                    oidString += "0C"; // 逻辑模块设备仍设置为RS232
                }
                // 电表组件
                else if (EnergyDeviceTypeList.AllEnergyDeviceTypeList.Contains(temp.DeviceType))
                {
                    oidString += "0D";
                }
                else if (CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(temp.DeviceType))
                {
                    oidString += "0E";//窗帘类 
                }
                else if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(temp.DeviceType))//空调模块
                {
                    oidString += "0F";
                }
                //地热
                else if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(temp.DeviceType))
                {
                    oidString += "10";
                }
                //ZIGBEE转总线转换器
                else if(ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList.Contains(temp.DeviceType))
                {
                    // 11 is the last code in the chain. A new category needs its own branch placed
                    // before the else below, or its types fall through to 00.
                    oidString += "11";
                }
                else
                {
                    // Any type that is in none of the lists above still gets a two-digit code, so
                    // the OID keeps the same length.
                    oidString += "00";//不识别类型
                }
            }

            // With temp null, the OID stops after the time part and is two characters shorter than
            // an OID built for a device.
            return oidString;
        }

        // 形成新SID
        public static string FormingNewSid(string sOid, FunctionBasic tmpFunction,
            DeviceBasic DeviceBasicTmp, int IsensorID = 0, int DryContactID = 1)
        {
            // A null or empty OID yields an empty SID before any class lookup runs.
            if (sOid == null || sOid == "")
                return "";
            // Everything from here on runs inside the try. An exception from GetFunctionLoopID,
            // from a device list lookup, or from reading DeviceType on a null DeviceBasicTmp
            // therefore ends in the zero-filled fallback at the bottom.
            try
            {
                // Loop 1 and classes 0 are the defaults for the physical sensor path, where
                // tmpFunction is null.
                int strLoopId = 1;
                byte bytBigClass = 0;
                byte bytMinClass = 0;

                // GetFunctionLoopID is called only when a function exists, so the physical sensor
                // path never uses it.
                if (tmpFunction != null)
                {
                    // The helper gets both the function and its device. The sequence override
                    // further down replaces the value it returns.
                    strLoopId = CommonFunction.GetFunctionLoopID(tmpFunction, DeviceBasicTmp);
                    bytBigClass = tmpFunction.BigClass;
                    bytMinClass = tmpFunction.MinClass;
                }

                // strBigAndSmall first collects only the four-digit category. Later it is
                // reassigned to hold the whole SID, and that full value is what the method
                // returns.
                string strBigAndSmall = "";
                // If no branch below matches the function, strBigAndSmall stays empty and the SID
                // comes out four characters shorter than usual.
                if (tmpFunction != null)
                {
                    // The branches test the runtime class with is, in order, and the first
                    // matching class decides the category. A class tested later that derives from
                    // one tested earlier never reaches its own branch. Inside this light branch,
                    // the paired Types share a code: LightCCT and LightDALI both give 0203, and
                    // LightRGB and LightRGBWY both give 0204. A light Type not listed here leaves
                    // the category empty.
                    if (tmpFunction is LightBasic)
                    {
                        // Only a LightSwitch uses bytChannelType. Values 2, 3 and 4 select the
                        // 64xx codes, and every other value falls back to 0201.
                        if (tmpFunction.Type == CommonEnum.FunctionList.LightSwitch)
                        {
                            if ((tmpFunction as LightBasic).bytChannelType == 2)
                            {
                                strBigAndSmall += "6401";
                            }
                            else if ((tmpFunction as LightBasic).bytChannelType == 3)
                            {
                                strBigAndSmall += "6402";
                            }
                            else if ((tmpFunction as LightBasic).bytChannelType == 4)
                            {
                                strBigAndSmall += "6403";
                            }
                            else
                            {
                                strBigAndSmall += "0201";
                            }
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightDimming)
                            strBigAndSmall += "0202";
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightCCT
                            || tmpFunction.Type == CommonEnum.FunctionList.LightDALI)
                            strBigAndSmall += "0203";
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGB
                            || tmpFunction.Type == CommonEnum.FunctionList.LightRGBWY)
                            strBigAndSmall += "0204";
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGBW)
                            strBigAndSmall += "0205";
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGBWAF)
                            strBigAndSmall += "0206";
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGBCW)
                            strBigAndSmall += "0207";
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightXY)
                            strBigAndSmall += "0208";
                    }
                    else if (tmpFunction is CurtainChannel)
                    {
                        // CurtainChannel, TrietexCurtain and RollerCurtain give 0301, 0303 and
                        // 0304. The Type branch further down uses the same codes for
                        // CurtainModule, CurtainTrietex and CurtainRoller, so either route yields
                        // one code per curtain kind.
                        strBigAndSmall += "0301";
                    }
                    //幕布通道
                    else if (tmpFunction is TrietexCurtain)
                    {
                        strBigAndSmall += "0303";
                    }
                    //卷帘通道
                    else if (tmpFunction is RollerCurtain)
                    {
                        strBigAndSmall += "0304";
                    }
                    else if (tmpFunction is ACCommon)
                    {
                        // Every ACCommon gets 0701, whatever its Type.
                        strBigAndSmall += "0701";
                    }
                    //湿度传感器
                    else if (tmpFunction is HumidityFunction)
                    {
                        // HumidityFunction is tested before SensorFunctionBasic, so an object that
                        // is both gets 0503. The Type branch below gives the same 0503 to a
                        // HumiditySensor Type.
                        strBigAndSmall += "0503";
                    }
                    #region 自然净水传感器

                    else if (tmpFunction is SensorFunctionBasic)
                    {
                        // Only the six water-quality Types get a code here. Any other
                        // SensorFunctionBasic leaves the category empty and does not fall through
                        // to the Type checks further down, because the else-if chain stops at the
                        // first class that matches.
                        if (tmpFunction.Type == CommonEnum.FunctionList.WaterTemperature)
                        {
                            strBigAndSmall += "0528";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.PHSensor)
                        {
                            strBigAndSmall += "0523"; //PH值
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.OxygenSaturationSensor)
                        {
                            strBigAndSmall += "0524"; //氧饱和度
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.OxygenConcentrationSensor)
                        {
                            strBigAndSmall += "0525"; //氧浓度
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.AmmoniaNitrogenSensor)
                        {
                            strBigAndSmall += "0526"; //氨氮
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.NitriteSensor)
                        {
                            strBigAndSmall += "0527"; //亚硝酸盐氮
                        }

                    }

                    #endregion
                    else if (tmpFunction is FHFunctionBasic)
                    {
                        // Every FHFunctionBasic shares 0801. The door lock branch below uses 0800
                        // for the FoolHeat Type.
                        strBigAndSmall += "0801";
                    }
                    else if (tmpFunction is MusicBasicFunction)
                    {
                        // Every MusicBasicFunction gets 0901.
                        strBigAndSmall += "0901";
                    }
                    // 新风通道
                    else if (tmpFunction is FreshAirBasic)
                    {
                        strBigAndSmall += "1301";
                    }
                    else if (tmpFunction is EnergyFunctionBasic)
                    {
                        // An EnergyFunctionBasic that is not an EnergyMeter adds no category.
                        if (tmpFunction is EnergyMeter) strBigAndSmall += "0D01";
                    }
                    else if (tmpFunction is FanFunctionBasic)
                    {
                        // 智能空调主机的风机是C800
                        if (HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(DeviceBasicTmp.DeviceType))
                        {
                            // For a device in the hotel host list checked above, the fan's
                            // category is C800. The class field is forced to C800 further down, so
                            // the SID reads OID + C800 + loop + C800.
                            bytBigClass = 200;
                            bytMinClass = 0;
                            strBigAndSmall += "C800";
                        }
                        else strBigAndSmall += "0101";
                    }
                    else if (tmpFunction is DryContactKey)
                    {
                        // This branch maps sensor Types much as the Type branch below does, but it
                        // ends with a 0519 default, so a DryContactKey always gets a category.
                        // OilGasSensor and CoalGasSensor, which the Type branch maps to 051D, fall
                        // to 0519 here.
                        if (tmpFunction.Type == CommonEnum.FunctionList.SmokerSensor)
                        {
                            strBigAndSmall += "050B";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.DryContactSensor)
                        {
                            strBigAndSmall += "0519";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.EmergencyHelpSensor)
                        {
                            strBigAndSmall += "051B";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.WaterSensor)
                        {
                            strBigAndSmall += "051C";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.GasSensor)
                        {
                            strBigAndSmall += "051D";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.DoorWindSensor)
                        {
                            strBigAndSmall += "051E";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.MovtionSensor)
                        {
                            // MovtionSensor, DuisheSensor and ShanlanSensor all give 0501, so the
                            // category cannot tell these three apart.
                            strBigAndSmall += "0501";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.DuisheSensor)
                        {
                            strBigAndSmall += "0501";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.ShanlanSensor)
                        {
                            strBigAndSmall += "0501";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.TemperatureSensor)
                        {
                            strBigAndSmall += "0502";
                        }
                        else
                        {
                            strBigAndSmall += "0519";
                        }
                    }
                    else if (tmpFunction is DoorLockFunctionBasic)
                    {
                        // A DoorLockFunctionBasic gets 0E04 by its class. A function of another
                        // class whose Type is one of the two Zigbee door lock Types gets the same
                        // 0E04 in the Type branch below.
                        strBigAndSmall += "0E04";
                    }
                    else if (tmpFunction is AlteVoZigbeeDoorLock)
                    {
                        // This branch depends on the function Type and not on the class. FoolHeat
                        // maps to 0800 and every other Type maps to 1401.
                        if (tmpFunction.Type == CommonEnum.FunctionList.FoolHeat) strBigAndSmall += "0800"; else
                            strBigAndSmall += "1401";
                    }
                    else if (tmpFunction is UniversalFunction || tmpFunction is IRCode)//通用模块 红外通道类型01
                    {
                        // IRCode is tested inside this shared branch. UniversalFunction, and an IR
                        // code whose IRDeviceID is anything other than 4, both get 0101.
                        if (tmpFunction is IRCode)//红外通道类型(大小类假装9211)4终端
                        {
                            // Only an IR code whose IRDeviceID is 4 gets 110B. The class part is
                            // overridden to match it further down.
                            if ((tmpFunction as IRCode).IRDeviceID == 4)
                            {
                                strBigAndSmall += "110B";
                            }
                            else
                            {
                                strBigAndSmall += "0101";
                            }
                        }
                        else
                        {
                            strBigAndSmall += "0101";
                        }
                    }
                    else if (tmpFunction is LightSequenceClass)
                    {
                        // Sequences take the dimming category 0202. Their class and loop fields
                        // are rebuilt further down.
                        strBigAndSmall += "0202";
                    }
                    else if (tmpFunction != null)
                    {
                        // Only classes that matched none of the checks above reach this branch,
                        // and it chooses by Type alone. A Type missing from this list, such as
                        // LightXY, leaves the category empty.
                        if (tmpFunction.Type == CommonEnum.FunctionList.ZigbeeDoorLock ||
                                 tmpFunction.Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                        {
                            strBigAndSmall += "0E04";
                        }
                        //判断是否是6类传感器（协处理器设备用）
                        else if (tmpFunction.Type == CommonEnum.FunctionList.SmokerSensor)
                        {
                            strBigAndSmall += "050B";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.DryContactSensor)
                        {
                            strBigAndSmall += "0519";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.EmergencyHelpSensor)
                        {
                            strBigAndSmall += "051B";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.WaterSensor)
                        {
                            strBigAndSmall += "051C";
                        }

                        else if (tmpFunction.Type == CommonEnum.FunctionList.GasSensor
                            || tmpFunction.Type == CommonEnum.FunctionList.OilGasSensor
                            || tmpFunction.Type == CommonEnum.FunctionList.CoalGasSensor)
                        {
                            // GasSensor, OilGasSensor and CoalGasSensor share 051D here.
                            strBigAndSmall += "051D";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.DoorWindSensor)
                        {
                            strBigAndSmall += "051E";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.MovtionSensor ||
                            tmpFunction.Type == CommonEnum.FunctionList.BinaryPIRSensor ||
                            tmpFunction.Type == CommonEnum.FunctionList.ThreeProofsSensor)
                        {
                            // In this branch, BinaryPIRSensor and ThreeProofsSensor join the
                            // motion Type in 0501. The DryContactKey branch has no entry for them
                            // and gives 0519.
                            strBigAndSmall += "0501";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.DuisheSensor)
                        {
                            strBigAndSmall += "0501";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.ShanlanSensor)
                        {
                            strBigAndSmall += "0501";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.TemperatureSensor)
                        {
                            strBigAndSmall += "0502";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.HumiditySensor)
                        {
                            strBigAndSmall += "0503";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LuxSensor)
                        {
                            strBigAndSmall += "0504";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.TVOCSensor)
                        {
                            // LuxSensor through CO2Sensor run from 0504 to 0507. The DryContactKey
                            // branch has no entries for these Types and gives them 0519.
                            strBigAndSmall += "0505";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.PM25Sensor)
                        {
                            strBigAndSmall += "0506";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.CO2Sensor)
                        {
                            strBigAndSmall += "0507";
                        }
                        //窗帘
                        else if (tmpFunction.Type == CommonEnum.FunctionList.CurtainModule)
                        {
                            // The curtain Types map to 0301 through 0306 here. No curtain class
                            // above produces 0302, 0305 or 0306, so these codes come only from
                            // this Type check.
                            strBigAndSmall += "0301";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.CurtainShutters)
                        {
                            strBigAndSmall += "0302";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.CurtainTrietex)
                        {
                            strBigAndSmall += "0303";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.CurtainRoller)
                        {
                            strBigAndSmall += "0304";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.DreamCurtain)
                        {
                            strBigAndSmall += "0305";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.ShangriLaCurtain)
                        {
                            strBigAndSmall += "0306";
                        }
                        //灯光部分
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightSwitch)
                        {
                            // A LightSwitch that reaches this branch always gets 0201. The
                            // bytChannelType choice applies only to LightBasic objects in the
                            // first branch.
                            strBigAndSmall += "0201";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightDimming)
                        {
                            strBigAndSmall += "0202";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightCCT
                            || tmpFunction.Type == CommonEnum.FunctionList.LightDALI)
                        {
                            strBigAndSmall += "0203";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGB
                            || tmpFunction.Type == CommonEnum.FunctionList.LightRGBWY)
                        {
                            strBigAndSmall += "0204";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGBW)
                        {
                            strBigAndSmall += "0205";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGBCW)
                        {
                            strBigAndSmall += "0207";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.LightRGBWAF)
                        {
                            strBigAndSmall += "0206";
                        }
                        else if (tmpFunction.Type == CommonEnum.FunctionList.UV)
                        {
                            // UV gets 0101, the same code that universal functions get and that
                            // fans get outside the hotel host list.
                            strBigAndSmall += "0101";
                        }
                    }

                    // The class part comes from the function's own BigClass and MinClass, each
                    // written as two hex digits. For example, BigClass 2 and MinClass 7 give
                    // "0207". The overrides below replace it for special cases, and a later
                    // override wins if more than one matches.
                    string strBigMinClass = tmpFunction.BigClass.ToString("X2") + tmpFunction.MinClass.ToString("X2");

                    if (tmpFunction != null && tmpFunction is LightDALI
                        && tmpFunction.Type == CommonEnum.FunctionList.LightCCT)
                    {
                        // A DALI light running as CCT always reports the class 0107, whatever its
                        // stored classes are.
                        strBigMinClass = "0107";
                    }

                    // DALI SEQ灯控
                    if (tmpFunction != null && tmpFunction is LightSequenceClass)
                    {
                        strBigMinClass = "0164";//SEQ大类
                        // A sequence packs its zone into the high byte of the loop field and its
                        // loop into the low byte. For example, zone 2 and loop 5 give 2*256+5 =
                        // 517, which is written as "0205". This holds while both values stay below
                        // 256.
                        strLoopId = ((tmpFunction as LightSequenceClass).ZoneID * 256) + (tmpFunction as LightSequenceClass).LoopID;
                    }

                    // 红外终端式大小类位
                    if (tmpFunction != null && tmpFunction is IRCode && (tmpFunction as IRCode).IRDeviceID == 4)
                    {
                        // Together with the 110B category set above, an IR code with IRDeviceID 4
                        // always ends as OID + 110B + loop + 110B, whatever its own classes are.
                        strBigMinClass = "110B";
                    }

                    //智能空调主机
                    if (tmpFunction != null && tmpFunction is FanFunctionBasic && HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(DeviceBasicTmp.DeviceType))
                    {
                        strBigMinClass = "C800";//风机
                    }

                    // X4 pads the loop id to at least four digits. A value above 0xFFFF prints
                    // more digits, and a negative one prints eight, so the SID length changes in
                    // those cases.
                    strBigAndSmall = sOid + strBigAndSmall + strLoopId.ToString("X4");
                    // The finished SID reads OID, category, loop, class. For example, a LightBasic
                    // of Type LightDimming whose loop id is 3, with BigClass 2 and MinClass 2,
                    // gives sOid + 0202 + 0003 + 0202, which is twelve characters after the OID.
                    strBigAndSmall += strBigMinClass;
                }
                else//该物理传感器
                {
                    // This path runs only when there is no function. When the device is also null,
                    // the method returns an empty string.
                    if (DeviceBasicTmp != null)//转36个0
                    {
                        // These are the defaults for a sensor id that GetSensorBigTypeAndSmallType
                        // does not know: physical code 0000 and class 0500.
                        string strBigAndSmall1 = "0500";
                        string strBigAndSmall2 = "0000";
                        // The helper leaves strBigAndSmall2 at 0000 for an unknown id and resets
                        // strBigAndSmall1 to 0500 in every case. For example, id 999 gives sOid +
                        // 0000 + 0001 + 0500.
                        GetSensorBigTypeAndSmallType(IsensorID, ref strBigAndSmall2, ref strBigAndSmall1);
                        strBigAndSmall += strBigAndSmall2;

                        // rs232联动designer软件的问题，抽象层直接指定了DryContactID "05 FF 05 01"
                        if (IsensorID == 285 || 291 == IsensorID || 296 == IsensorID)//有线门磁人体按模块编号
                        {
                            // For these ids the loop field is DryContactID, which defaults to 1.
                            // For example, id 285 with DryContactID 5 gives sOid + 0519 + 0005 +
                            // 0500.
                            strBigAndSmall = sOid + strBigAndSmall + DryContactID.ToString("X4");
                        }
                        else if (IsensorID == 259)//彩屏
                        {
                            // Id 259 always uses the fixed loop value 00FF.
                            strBigAndSmall = sOid + strBigAndSmall + "00FF";
                        }
                        else if (IsensorID == 274)//血压计
                        {
                            // Id 274 also takes its loop from DryContactID, giving sOid + 0101 +
                            // DryContactID in four hex digits + 6400.
                            strBigAndSmall = sOid + strBigAndSmall + DryContactID.ToString("X4");
                        } 
                        else//JSON文本的
                        {
                            // All other sensor ids use loop 1. For example, id 276 gives sOid +
                            // "0501" + "0001" + "0501".
                            strBigAndSmall = sOid + strBigAndSmall + "0001";
                        }

                        // The class part goes last, so physical SIDs keep the same field order as
                        // function SIDs.
                        strBigAndSmall += strBigAndSmall1;
                    }
                }
                return strBigAndSmall;
            }
            catch
            {
                // Any exception returns the OID followed by twelve zeros. This fills the same
                // three four-digit fields that a normal SID has.
                return sOid + "000000000000";
            }
        }

        /// <summary>
        /// Maps a physical sensor number to two four-digit hex codes. strPhyBigAndSmall becomes the
        /// category field and strBigAndSmall becomes the trailing class field.
        /// </summary>
        public static void GetSensorBigTypeAndSmallType(int IsensorID, ref string strPhyBigAndSmall, ref string strBigAndSmall)
        {
            // The class is always reset to 0500 first. strPhyBigAndSmall is not reset, so for an
            // unknown id the caller's starting value is kept.
            strBigAndSmall = "0500";
            // Each branch tests a different id and the first match wins. For ids 276 to 283, both
            // codes are 0501 plus the offset from 276, so 280 gives 0505 twice. 284 breaks that
            // run with 050B, and 297 sits between them with 0522.
            if (276 == IsensorID)
            {
                strPhyBigAndSmall = "0501";
                strBigAndSmall = "0501";
            }
            else if (277 == IsensorID)
            {
                strPhyBigAndSmall = "0502";
                strBigAndSmall = "0502";
            }
            else if (278 == IsensorID)
            {
                strPhyBigAndSmall = "0503";
                strBigAndSmall = "0503";
            }
            else if (279 == IsensorID)
            {
                strPhyBigAndSmall = "0504";
                strBigAndSmall = "0504";
            }
            else if (280 == IsensorID)
            {
                strPhyBigAndSmall = "0505";
                strBigAndSmall = "0505";
            }
            else if (297 == IsensorID)
            {
                strPhyBigAndSmall = "0522";
                strBigAndSmall = "0522";
            }
            else if (281 == IsensorID)
            {
                strPhyBigAndSmall = "0506";
                strBigAndSmall = "0506";
            }
            else if (282 == IsensorID)
            {
                strPhyBigAndSmall = "0507";
                strBigAndSmall = "0507";
            }
            else if (283 == IsensorID)
            {
                strPhyBigAndSmall = "0508";
                strBigAndSmall = "0508";
            }
            else if (284 == IsensorID)
            {
                strPhyBigAndSmall = "050B";
                strBigAndSmall = "050B";
            }
            else if (IsensorID == 285)//有线门磁
            {
                // Id 285 gets category 0519 but keeps the default class 0500, unlike the ids
                // above, where both codes are equal.
                strPhyBigAndSmall = "0519";
                strBigAndSmall = "0500";
            }
            else if (286 == IsensorID)//有线紧急按钮
            {
                // Only the category is set here, so the class stays at 0500.
                strPhyBigAndSmall = "051A";
            }
            else if (287 == IsensorID)
            {
                strPhyBigAndSmall = "051B";
                strBigAndSmall = "051B";
            }
            else if (290 == IsensorID)//有线人体
            {
                // Ids 290, 291, 293 and 294 all give 0501 for both codes. Of these, only 291 also
                // takes its loop from DryContactID in FormingNewSid.
                strPhyBigAndSmall = "0501";
                strBigAndSmall = "0501";
            }
            else if (291 == IsensorID)
            {
                strPhyBigAndSmall = "0501";
                strBigAndSmall = "0501";
            }

            else if (IsensorID == 296)//门磁
            {
                // Id 296 uses 0704 for both codes, outside the 05xx range that the other sensor
                // ids use.
                strPhyBigAndSmall = "0704";
                strBigAndSmall = "0704";
            }
            else if (288 == IsensorID)
            {
                // For 288, 289 and 292 the category and class differ: 288 gives category 051C with
                // class 0519, 289 gives 051D with 050A, and 292 gives 051E with 051A.
                strPhyBigAndSmall = "051C";
                strBigAndSmall = "0519";
            }
            else if (289 == IsensorID)
            {
                strPhyBigAndSmall = "051D";
                strBigAndSmall = "050A";
            }
            else if (IsensorID == 292)
            {
                strPhyBigAndSmall = "051E";
                strBigAndSmall = "051A";
            }
            else if (IsensorID == 293)
            {
                strPhyBigAndSmall = "0501";
                strBigAndSmall = "0501";
            }
            else if (IsensorID == 294)
            {
                strPhyBigAndSmall = "0501";
                strBigAndSmall = "0501";
            }
            else if (IsensorID == 259)//彩色触摸屏
            {
                // Ids 259 and 274 use codes outside the sensor range, and FormingNewSid also gives
                // both of them special loop fields.
                strPhyBigAndSmall = "0201";
                strBigAndSmall = "0101";
            }
            else if (IsensorID == 274)//测量设备：体检一体机，血压计等
            {
                strPhyBigAndSmall = "0101";
                strBigAndSmall = "6400";
            }

            //getByte数据
            else if (IsensorID == 1001)
            {
                // For ids 1001 to 1003, the class is copied from the category, so each id gives
                // the same C8xx code twice.
                strPhyBigAndSmall = "C801";
                strBigAndSmall = strPhyBigAndSmall;
            }
            else if (IsensorID == 1002)
            {
                strPhyBigAndSmall = "C802";
                strBigAndSmall = strPhyBigAndSmall;
            }
            else if (IsensorID == 1003)
            {
                strPhyBigAndSmall = "C803";
                strBigAndSmall = strPhyBigAndSmall;
            }
        }
    }
}
