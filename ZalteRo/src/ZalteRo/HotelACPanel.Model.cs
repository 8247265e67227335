/*
 * Holds the panel-side data that a hotel AC panel and its setting pages read and write: AC
 * settings, floor-heating settings and status, display options, and device addresses. Each read
 * sends one request through CsConst.mySends. On success it takes fixed offsets from the shared
 * receive buffer. Each write packs a fixed-layout payload and sends it the same way. Every call
 * returns false as soon as its send fails, and pauses about 20 ms after a success. FloorHeating
 * also exposes two static events, so one page can tell another about heating-type and range
 * changes. ReadInfrared hands its work to a temporary CommonConfig that shares this panel's
 * InfraredList.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// 酒店空调面板(HotelACPanel)的旧 DLP 面板模型里它用到、而哪里都没有的部分，按它的调用写：
    /// 按键的 LED 和设置字节、背光、温度类型、红外码表，红外码的读同 CommonConfig.ReadInfrared(一样的参数和 10 字节的码，
    /// 它的写 0xE0F6 即这读 0xE0F4 加 2)
    /// </summary>
    public partial class HotelACPanel
    {
        /// <summary>
        /// These three setting objects have no initializer, so they are null until something
        /// assigns them. Code that reads DLPAC, DLPFH or otherInfo must first check that they are
        /// set.
        /// </summary>
        public ACSetting DLPAC;
        public FloorHeating DLPFH;
        public OtherInfo otherInfo;
        /// <summary>
        /// ReadInfrared passes this same list object to the CommonConfig it builds. Anything that
        /// config adds to its InfraredList is therefore visible here, with no copy step.
        /// </summary>
        public List<byte[]> InfraredList = new List<byte[]>();
        /// <summary>
        /// These per-key byte arrays have no initializer, so each stays null until it is assigned.
        /// Their length is not fixed here and depends on whatever fills them.
        /// </summary>
        public byte[] arayKeyMode;
        public byte[] arayButtonSensitiVity;
        public byte[] arayButtonBalance;
        public byte[] arayButtonColor;
        public byte bytTempType;
        public byte Backlight;
        public byte Ledlight;
        // 以下为面板地暖控件 UserHeatingControl 用的：LCD 显示方式(1 时温度后显示 P)，哪里都不设，为 0
        public byte LcdDisplayFlag;

        /// <summary>
        /// Builds a new CommonConfig on every call and copies only this panel's IP and its
        /// InfraredList reference into it. It then forwards all seven arguments plus two nulls, and
        /// returns that call's result unchanged.
        /// </summary>
        public bool ReadInfrared(byte bytSubID, byte bytDevID, int DeviceType, byte bytType, byte SelACNO, bool isUnReadEsxit, byte bytProecess)
        {
            CommonConfig oConfig = new CommonConfig { DevicestrIP = DevicestrIP, InfraredList = InfraredList };
            return oConfig.ReadInfrared(bytSubID, bytDevID, DeviceType, bytType, SelACNO, isUnReadEsxit, bytProecess, null, null);
        }
    }

    /// <summary>
    /// 面板的空调设置：联动的 HVAC 模块、温度区域(0x1900/0x1902，8 个)、风速和模式、温度传感器等
    /// </summary>
    [Serializable]
    public class ACSetting
    {
        public bool IsEnable;
        /// <summary>
        /// Both addresses are DeviceInfo objects. DeviceInfo can only be built from "subnet-device"
        /// text, so assigning one means parsing an address string.
        /// </summary>
        public DeviceInfo MyHVAC;
        public DeviceInfo BrdDev;
        public bool IsBrdTemp;
        public byte AdjustValue;
        public byte ACNo;
        public byte ACType;
        public byte[] arayControl;
        public byte[] bytAryMode;
        public byte[] bytAryWind;
        /// <summary>
        /// Holds eight temperature-area bytes, preallocated to the same count that FloorHeating's
        /// area read produces from the same 0x1900 reply.
        /// </summary>
        public byte[] bytTempArea = new byte[8];
        public byte bytAutoControl;
        public byte bytRunMode;
        public byte bytSavePower;
        public byte bytSendIR;
        public byte bytTempSensor;
        public byte bytWind;
        public byte[] TempSensors;

        /// <summary>
        /// 面板的温度上下限：温度区域的读 0x1900 的回复第 34、35 字节(同 DeviceCommon ACCommon.ReadPanelTemperatureRange 的
        /// 区域之后的上下限；面板的写 0x1902 把它们放在区域和温度类型之后)
        /// </summary>
        public bool ReadDLPACPTemperatureRange(byte SubnetID, byte DeviceID, int DeviceType, ref byte minTemp, ref byte maxTemp, string strIP)
        {
            // A null payload makes this a pure read request. On a false return the ref parameters
            // are not touched, so the caller's previous minTemp and maxTemp survive a failed read.
            if (!CsConst.mySends.AddBufToSndList(null, 0x1900, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            // Both limits are taken from the shared receive buffer right after the send returns
            // true. Byte 34 is the lower limit and byte 35 the upper one.
            minTemp = CsConst.myReceiveTmp.myRevBuf[34];
            maxTemp = CsConst.myReceiveTmp.myRevBuf[35];
            // Pause of about 20 ms before the next bus frame. Every method in this file does the
            // same after a successful send.
            HDLUDP.TimeBetwnNext(20);
            return true;
        }
    }

    /// <summary>
    /// 面板的地暖设置：温度上下限和温度区域，读写是面板的温度区域读 0x1900、写 0x1902(同空调页的写)
    /// </summary>
    [Serializable]
    public class FloorHeating
    {
        /// <summary>
        /// These defaults of 5 and 35 are what UploadFloorheatingSettingToDevice writes into bytes
        /// 9 and 10 until a page changes them.
        /// </summary>
        public byte minTemp = 5;
        public byte maxTemp = 35;

        /// <summary>
        /// 温度区域：回复第 25 到 30 字节是区域 0 到 5，第 32、33 字节是区域 6、7(同 HotelACPanel 读空调页)
        /// </summary>
        public bool DownloadFloorheatingsettingFromDevice(byte SubnetID, byte DeviceID, int DeviceType, ref byte[] bytTempArea, string strIP)
        {
            // A failed send returns before the ref array is replaced, so the caller keeps its old
            // areas. Only a successful send gives it a fresh eight-byte array.
            if (!CsConst.mySends.AddBufToSndList(null, 0x1900, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            bytTempArea = new byte[8];
            // Example: reply bytes 25 to 30 = 16, 18, 20, 22, 24, 26 and bytes 32, 33 = 28, 30
            // give areas 16, 18, 20, 22, 24, 26, 28, 30. Byte 31 is not copied.
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytTempArea, 0, 6);
            bytTempArea[6] = CsConst.myReceiveTmp.myRevBuf[32];
            bytTempArea[7] = CsConst.myReceiveTmp.myRevBuf[33];
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// 区域 0 到 5、温度类型、区域 6、7、上下限(11 字节，同 HotelACPanel 写空调页的新面板格式)
        /// </summary>
        public bool UploadFloorheatingSettingToDevice(byte SubnetID, byte DeviceID, int DeviceType, byte[] bytTempArea, byte bytTempType, string strIP)
        {
            // bytTempArea must hold at least eight entries, because indexes 6 and 7 are read
            // below.
            byte[] MyBytes = new byte[11];
            Array.Copy(bytTempArea, 0, MyBytes, 0, 6);
            // The temperature type sits between area 5 and area 6, so the eight areas are not
            // contiguous in the frame. Area 6 ends up at payload index 7.
            MyBytes[6] = bytTempType;
            MyBytes[7] = bytTempArea[6];
            MyBytes[8] = bytTempArea[7];
            // The limits come from this object's fields, not from parameters, so minTemp and
            // maxTemp must be set before calling. Example: areas 16 to 30, type 0, range 5 to 35
            // give 16, 18, 20, 22, 24, 26, 0, 28, 30, 5, 35.
            MyBytes[9] = minTemp;
            MyBytes[10] = maxTemp;
            if (!CsConst.mySends.AddBufToSndList(MyBytes, 0x1902, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        // ---- 以下为面板地暖设置页 UserFHSetControl 和地暖状态页 UserHeatingControl 用的，按它们的调用写 ----

        /// <summary>设置页：启用、类型、主从(0 主 1 从)、温度源(0 内部 1、2 外部)</summary>
        public byte HeatEnable;
        public byte HeatType;
        public byte ControlMode;
        public byte SourceTemp;
        /// <summary>两个外部温度源、两个温度源参数：各 4 字节(类型、子网、设备、通道)</summary>
        public byte[] OutDoorParam = new byte[8];
        public byte[] SourceParam = new byte[8];
        public byte ProtectTemperature;
        public byte PIDEnable;
        public byte Switch;
        /// <summary>[0] 系统命令，[1..3] 三个同步选项</summary>
        public byte[] SysEnable = new byte[4];
        public byte OutputType;
        public byte Cycle;
        public byte minPWM;
        public byte maxPWM;
        public byte Speed;
        /// <summary>开始时、分，结束时、分</summary>
        public byte[] TimeAry = new byte[4];
        /// <summary>五个模式是否可选</summary>
        public byte[] ModeAry = new byte[5];
        /// <summary>模式切换温差(1..5)</summary>
        public byte CompenValue;

        /// <summary>状态页：开关、当前温度(第 7 位为负号)、当前模式(1..5)和四个模式温度</summary>
        public byte WorkingSwitch;
        public byte CurrentTemp;
        public byte WorkingTempMode;
        public byte[] ModeTemp = new byte[4];

        public enum TemperatureType { C = 0, F = 1 }
        public enum SwitchMode { OFF = 0, ON = 1 }

        /// <summary>设置页改了地暖类型(0 为关)：状态页跟着启用或停用</summary>
        public delegate void FloorHeatingModeChangEventHander(int iType);
        /// <summary>
        /// The event is static, so every FloorHeating instance raises it to the same subscribers. A
        /// handler attached by one page fires for any instance's call.
        /// </summary>
        public static event FloorHeatingModeChangEventHander FloorHeatingModeChangeEvent;
        public static void FloorHeatingModeEvent(int iType)
        {
            // With no subscribers the null check turns raising into a no-op, so calling this
            // before any page attaches is harmless.
            if (FloorHeatingModeChangeEvent != null) FloorHeatingModeChangeEvent(iType);
        }

        /// <summary>设置页改了温度上下限：状态页跟着改滑块范围</summary>
        public delegate void TemperatureRange(byte min, byte max);
        public static event TemperatureRange TemperatureRangeChangeEvent;
        public static void TemperatureChangeEvent(byte min, byte max)
        {
            if (TemperatureRangeChangeEvent != null) TemperatureRangeChangeEvent(min, max);
        }

        /// <summary>
        /// 读面板的地暖当前状态 0x1944：回复第 26 字节当前温度，27 开关，28 模式，29 到 32 四个模式温度(同 DeviceCommon PanelFH.ReadCurrentStatus)
        /// </summary>
        public bool ReadCurrentStatusFromFloorheatingModule(byte SubnetID, byte DeviceID, int DeviceType, string strIP)
        {
            // A failed send returns before any field is written, so all status fields keep their
            // previous values.
            if (!CsConst.mySends.AddBufToSndList(null, 0x1944, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            // CurrentTemp keeps the raw reply byte. Callers must apply the sign bit themselves;
            // for example, 0x85 reads as minus 5.
            CurrentTemp = CsConst.myReceiveTmp.myRevBuf[26];
            WorkingSwitch = CsConst.myReceiveTmp.myRevBuf[27];
            WorkingTempMode = CsConst.myReceiveTmp.myRevBuf[28];
            // ModeTemp is replaced with a new array rather than filled in place. Any reference
            // taken to the old array earlier keeps the old values.
            ModeTemp = new byte[4];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, ModeTemp, 0, 4);
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// 写面板的地暖当前状态 0x1946：温度类型、开关、模式、四个模式温度、地暖类型(同 DeviceCommon PanelFH.SaveCurrentStatus 的旧面板格式)
        /// </summary>
        public bool ModifyCurrentStatusFromFloorheatingModule(byte SubnetID, byte DeviceID, int DeviceType, byte bytTempType, string strIP)
        {
            // ModeTemp must hold at least four entries. Example: type 0, switch on, mode 2,
            // temperatures 20, 22, 18, 16 and heating type 1 give 0, 1, 2, 20, 22, 18, 16, 1.
            byte[] MyBytes = new byte[] { bytTempType, WorkingSwitch, WorkingTempMode, ModeTemp[0], ModeTemp[1], ModeTemp[2], ModeTemp[3], HeatType };
            if (!CsConst.mySends.AddBufToSndList(MyBytes, 0x1946, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }
    }

    /// <summary>
    /// 面板的其它设置：背光、背光时间、按键声音、返回页和时间
    /// </summary>
    [Serializable]
    public class OtherInfo
    {
        public byte bytBacklight;
        public byte bytBacklightTime;
        public byte SoundClick;
        public byte bytGotoPage;
        public byte bytGotoTime;
    }

    /// <summary>
    /// 一个设备的地址，由 "子网-设备" 或 "子网-设备\备注" 建
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        public byte SubnetID;
        public byte DeviceID;

        /// <summary>
        /// Example: "1-23\Room 101" keeps "1-23", which gives SubnetID 1 and DeviceID 23.
        /// </summary>
        public DeviceInfo(string strName)
        {
            string strAddress = strName.Split('\\')[0];
            // A part outside 0 to 255, or one that is not a number, makes Convert.ToByte throw.
            // Text without a dash makes index 1 throw, so a bad string fails at construction
            // instead of producing address 0-0.
            SubnetID = Convert.ToByte(strAddress.Split('-')[0]);
            DeviceID = Convert.ToByte(strAddress.Split('-')[1]);
        }
    }

    /// <summary>
    /// 按键的联动、互斥和 LED 设置(HotelACPanel 读按键时清零)
    /// </summary>
    public partial class RENVETOButton
    {
        public byte byteLink;
        public byte bytMutex;
        public byte IsLEDON;
    }
}
