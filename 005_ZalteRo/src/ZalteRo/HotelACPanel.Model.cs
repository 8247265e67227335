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
        public ACSetting DLPAC;
        public FloorHeating DLPFH;
        public OtherInfo otherInfo;
        public List<byte[]> InfraredList = new List<byte[]>();
        public byte[] arayKeyMode;
        public byte[] arayButtonSensitiVity;
        public byte[] arayButtonBalance;
        public byte[] arayButtonColor;
        public byte bytTempType;
        public byte Backlight;
        public byte Ledlight;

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
        public DeviceInfo MyHVAC;
        public DeviceInfo BrdDev;
        public bool IsBrdTemp;
        public byte AdjustValue;
        public byte ACNo;
        public byte ACType;
        public byte[] arayControl;
        public byte[] bytAryMode;
        public byte[] bytAryWind;
        public byte[] bytTempArea = new byte[8];
        public byte bytAutoControl;
        public byte bytRunMode;
        public byte bytSavePower;
        public byte bytSendIR;
        public byte bytTempSensor;
        public byte bytWind;
        public byte[] TempSensors;

        /// <summary>
        /// 面板的温度上下限：温度区域的读 0x1900 的回复第 34、35 字节(同 002 ACCommon.ReadPanelTemperatureRange 的
        /// 区域之后的上下限；面板的写 0x1902 把它们放在区域和温度类型之后)
        /// </summary>
        public bool ReadDLPACPTemperatureRange(byte SubnetID, byte DeviceID, int DeviceType, ref byte minTemp, ref byte maxTemp, string strIP)
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0x1900, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            minTemp = CsConst.myReceiveTmp.myRevBuf[34];
            maxTemp = CsConst.myReceiveTmp.myRevBuf[35];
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
        public byte minTemp = 5;
        public byte maxTemp = 35;

        /// <summary>
        /// 温度区域：回复第 25 到 30 字节是区域 0 到 5，第 32、33 字节是区域 6、7(同 HotelACPanel 读空调页)
        /// </summary>
        public bool DownloadFloorheatingsettingFromDevice(byte SubnetID, byte DeviceID, int DeviceType, ref byte[] bytTempArea, string strIP)
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0x1900, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
            bytTempArea = new byte[8];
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
            byte[] MyBytes = new byte[11];
            Array.Copy(bytTempArea, 0, MyBytes, 0, 6);
            MyBytes[6] = bytTempType;
            MyBytes[7] = bytTempArea[6];
            MyBytes[8] = bytTempArea[7];
            MyBytes[9] = minTemp;
            MyBytes[10] = maxTemp;
            if (!CsConst.mySends.AddBufToSndList(MyBytes, 0x1902, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP)) return false;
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

        public DeviceInfo(string strName)
        {
            string strAddress = strName.Split('\\')[0];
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
