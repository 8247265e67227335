using System;
using CommonUserControl;

namespace DeviceCommon
{
    public partial class CommonEnum
    {
        /// <summary>
        /// KNX 转换器对象方向(EIBConverterObj.Type)。
        /// These values are not known from the code (no caller or table gives them).
        /// </summary>
        public enum EIBMode : byte
        {
            EIBConvertToRENVETORead = 240,
            EIBConvertToRENVETOWirte = 241,
        }

        /// <summary>
        /// KNX 转换器对象控制类型(EIBConverterObj.ControlType)。
        /// These values are not known from the code; the AC entries are kept in one run from
        /// AC1Power to AC1WindSpeed3, as CommonFunctionControl tests them as a range.
        /// </summary>
        public enum EIBConvertRENVETOType : byte
        {
            ScenePlayLight = 200,
            ScenePlayLightXPlusY = 201,
            LightSequence01 = 202,
            UniversalInvoke = 203,
            LightSwitch = 204,
            LightDimming = 205,
            RecallScene = 206,
            ScenePlayLightOn = 207,
            ScenePlayLightOff = 208,
            CurtainOpen = 209,
            CurtainClose = 210,
            ScenePlayLightTune = 211,
            AC1Power = 220,
            AC1PowerState = 221,
            AC1Mode = 222,
            PanelAC1ModeState = 223,
            AC1TempUpDown = 224,
            AC1Temperature = 225,
            AC1WindMode = 226,
            AC1WindModeState = 227,
            AC1WindSpeed = 228,
            AC1WindSpeedState = 229,
            AC1WindSpeed3 = 230,
        }

        /// <summary>
        /// 按键模式。Doorbell is mode 14 (IOU and HotelHost read the doorbell's second target range
        /// for it). Simple, IR and TempLinkage are not known from the code.
        /// </summary>
        public enum ButtonMode : byte
        {
            Doorbell = 14,
            Simple = 240,
            IR = 241,
            TempLinkage = 242,
        }
    }

    /// <summary>
    /// 面板控制(0x5F / 0xE3D8)里空调与地暖的控制码，如 ControlTargets 建立目标时写入 Param1 的值：
    /// 3 开关, 4 制冷温度, 5 风速, 6 模式, 7 制热温度, 8 自动温度, 9 升温, 10 降温, 19 除湿温度;
    /// 地暖 20 开关, 21 模式, 22 升温, 23 降温, 25..28 普通/白天/夜间/离开温度。
    /// The four AC set temperatures (4, 7, 8, 19) and the four floor-heating ones (25..28) are
    /// given to the four temperature slots each caller reads, in that order.
    /// </summary>
    public static class spkControlTargetType
    {
        public const byte OnOff = 3;
        public const byte AirOutletTemp = 4;
        public const byte FanSpeed = 5;
        public const byte RefrigerationMode = 6;
        public const byte WaterOutletTemp = 7;
        public const byte FanCoilWaterOutletTemp = 8;
        public const byte UpFanDown = 9;
        public const byte DownFanDown = 10;
        public const byte Temperature = 19;
        public const byte OperationMode = 21;
        public const byte UpValueSetting = 22;
        public const byte DownValueSetting = 23;
        public const byte AmbientTempValue = 25;
        public const byte AmbientTempLevel = 26;
        public const byte HeatBackTempValue = 27;
        public const byte HeatBackTempLevel = 28;
    }

    /// <summary>
    /// 空调面板控制码(同 spkControlTargetType)。
    /// </summary>
    public enum ControlTargetShort : byte
    {
        PowerOn = 3,
        SetTemp = 4,
        WorkMode = 5,
        OperationMode = 6,
        INDOORTEMP = 7,
        OUTDOORTEMPERATURE = 8,
        UP = 9,
        DOWN = 10,
        MainBoardRegulationSetTemperature = 19,
    }

    /// <summary>
    /// 地暖面板控制码(同 spkControlTargetType)。
    /// </summary>
    public enum ControlFHTargetNewShort : byte
    {
        PowerOn = 20,
        Mode = 21,
        Up = 22,
        Down = 23,
        SetTemp = 25,
        INDOORTEMP = 26,
        OutdoorTemp = 27,
        BoardRegulationSetTemperature = 28,
    }

    /// <summary>
    /// 传感器类型码，同 GateWayCommon.SetSidSpk 里的原始传感器类型(277 温度, 278 湿度, 279 照度,
    /// 280 TVOC, 281 PM2.5, 282 CO2, 284 烟雾, 285 干接点, 288 水浸, 289 燃气, 290 超声波,
    /// 292 门窗, 293 闪烂, 294 对射, 296 人体保持, 297 甲醛); the universal switch is the
    /// target control type 88 the caller looks it up by.
    /// </summary>
    public class UDPSocketCmdParameter
    {
        /// <summary>
        /// SensorEmergencyButton, UVSensorHJCO2 and FanCoilPanelWireless are not known from the
        /// code.
        /// </summary>
        public enum EXTERNAL_OUTPUTFUNC_RESPONSE_CMD
        {
            SensorUniversalSwitch = 88,
            SensorTemperature = 277,
            SensorHumidity = 278,
            SensorLightIntensity = 279,
            SensorTVOC = 280,
            SensorPM25 = 281,
            SensorCO2 = 282,
            SensorSmoke = 284,
            UVDryContactSensor = 285,
            SensorWater = 288,
            SensorGas = 289,
            UVSensorHJOneWay = 290,
            SensorDoorWindow = 292,
            SensorPIRHID = 293,
            IRSensorHJDuishe = 294,
            SensorHumanDetection = 296,
            UVSensorHJHCHO = 297,
            SensorEmergencyButton = 1101,
            UVSensorHJCO2 = 1102,
            FanCoilPanelWireless = 1103,
        }
    }

    /// <summary>
    /// 空调关闭及 25..30℃ 的通用开关温度码。
    /// These values are not known from the code; they are kept in one run from
    /// CloseAcTemperatureCode to ThirtyTemperatureCode, as the caller loops over that range.
    /// </summary>
    public enum UVTTemperatureCode
    {
        CloseAcTemperatureCode = 200,
        TwentyFiveTemperatureCode = 201,
        TwentySixTemperatureCode = 202,
        TwentySevenTemperatureCode = 203,
        TwentyEightTemperatureCode = 204,
        TwentyNineTemperatureCode = 205,
        ThirtyTemperatureCode = 206,
    }

    /// <summary>
    /// 面板控制类型: one row of the panel-control type table (ID is the control code written to
    /// Param1, IndexValue the display order), shown in the current language like TargetControlType.
    /// The named codes below are not known from the code.
    /// </summary>
    [Serializable]
    public class PanelControlType
    {
        public byte ID { get; set; }

        public int IndexValue { get; set; }

        public string NoteInChn { get; set; }

        public string NoteInEng { get; set; }

        public string strCurrent
        {
            get
            {
                string str = "";
                if (ControlCommonCscont.LanguageID == 0)
                    str = this.NoteInEng;
                else if (ControlCommonCscont.LanguageID == 1)
                    str = this.NoteInChn;
                return str;
            }
        }

        public const int CloseLight = 200;
        public const int CloseLightWaitTime1 = 201;
        public const int CloseLightTime = 202;
        public const int CloseLightTime1 = 203;
        public const int OpenLightProgress = 204;
        public const int OpenCurtain = 205;
        public const int CurtainTime = 206;
        public const int NoOperateCloseSendCurtainUp = 207;
        public const int NoOperateCloseSendCurtainDown = 208;
        public const int ReverseValve = 209;
        public const int HVACModelSync = 210;
        public const int HVACSync = 211;
        public const int ControlReferenceLightFloorHeatingGuide = 212;
        public const int ControlReferenceLightTimeLightGuideWithDesAddressAndLightLevel = 213;
        public const int ControlReferenceLightMaster = 214;
        public const int ControlReferenceLightMasterTime = 215;
        public const int ControlReferenceLightNonMaster = 216;
        public const int LightType = 217;
        public const int UTCPreset = 218;
        public const int HumidityScene = 219;
        public const int TemperatureScene = 220;
        public const int NightLightTime = 221;
        public const int NightLightLevel = 222;
        public const int SetScene = 223;
        public const int FloorHeating = 224;
        public const int SetTemp = 225;
        public const int SetLimitTemp = 226;
        public const int SetLimitHumidity = 227;
        public const int SetHumidified = 228;
        public const int SenseLightValue = 229;
        public const int HDLBUSManagementOperationOfRoomStatusRegister = 230;
    }
}
