/*
 * Copies a curtain motor's settings between the device, through the TrietexCurtainModule base read
 * and save calls, and the flat fields the form edits. Both methods first set the bus address and
 * type from the device name, then map the first motor record to or from arayChuangMingMotelParam,
 * bytInvert and isCurtainLedEnable. The device type decides which motor fields take part in that
 * mapping.
 */
using System.Linq;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 窗帘电机(FrmChuanMingCurtain 的设备)，读写用 DeviceCommon 的 TrietexCurtainModule，窗体用的是旧的名字：
    /// arayChuangMingMotelParam[0] 是电机信息(位0 拖动启动、位1 方向)，bytInvert 是方向(0/1/2，CurtainDeviceType.WeiShiDaCurtainDeviceType 的类型)，
    /// isCurtainLedEnable 是指示灯(9704)，DevicestrIP 是设备的 IP
    /// </summary>
    public class Curtain : TrietexCurtainModule
    {
        public byte[] arayChuangMingMotelParam = new byte[1];
        public byte bytInvert;
        public bool isCurtainLedEnable;
        public string DevicestrIP { get { return DeviceIP; } set { DeviceIP = value; } }

        /// <summary>
        /// 从设备读到 buffer，DevName 为 "子网-设备\备注"
        /// </summary>
        public bool DownloadCurtainInfosToBuffer(string DevName, int intDeviceType, int intActivePage)
        {
            // The address and type are set before the read so that it targets this device. A
            // failed read returns false before any field is assigned, so every form field keeps
            // its earlier value.
            SetDeviceAddress(DevName, intDeviceType);
            if (!ReadDeviceConfig((DeviceReadPageDefine)intActivePage)) return false;
            if (myCurtainTrietex.Count > 0)
            {
                TrietexCurtain oMotor = myCurtainTrietex[0];
                if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(intDeviceType))
                {
                    bytInvert = oMotor.MotorRotation;
                    // Only bit 0 follows DragMode: 1 sets it and any other value clears it, while
                    // the other bits keep their earlier values. For example, a byte of 0x02 with
                    // DragMode 1 becomes 0x03.
                    arayChuangMingMotelParam[0] = oMotor.DragMode == 1 ? RENVETOSysPF.SetBit(arayChuangMingMotelParam[0], 0) : RENVETOSysPF.ClearBit(arayChuangMingMotelParam[0], 0);
                }
                else
                    arayChuangMingMotelParam[0] = oMotor.ChuangMingMotorInfo;
            }
            isCurtainLedEnable = LEDEnable == 1;
            return true;
        }

        /// <summary>
        /// 把 buffer 写到设备
        /// </summary>
        public bool UploadCurtainInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            SetDeviceAddress(DevName, intDeviceType);
            // With no motor record yet, one is created, so the form values always have a record to
            // go into before SaveDeviceConfig runs.
            if (myCurtainTrietex.Count == 0) myCurtainTrietex.Add(new TrietexCurtain(DeviceGuid, ProjectGuid));
            TrietexCurtain oMotor = myCurtainTrietex[0];
            if (CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(intDeviceType))
            {
                oMotor.MotorRotation = bytInvert;
                // Bit 0 goes back into DragMode, so a byte of 0x03 saves DragMode 1. The direction
                // comes from bytInvert instead of from this byte.
                oMotor.DragMode = (byte)RENVETOSysPF.GetBit(arayChuangMingMotelParam[0], 0);
            }
            else
                oMotor.ChuangMingMotorInfo = arayChuangMingMotelParam[0];
            LEDEnable = (byte)(isCurtainLedEnable ? 1 : 0);
            return SaveDeviceConfig((DeviceReadPageDefine)intActivePage);
        }

        private void SetDeviceAddress(string DevName, int intDeviceType)
        {
            // DevName has the form "subnet-device\remark", so "1-12\Hall" gives SubnetID 1 and
            // DeviceID 12. byte.Parse throws for text that is not a whole number from 0 to 255.
            string strAddress = DevName.Split('\\')[0];
            SubnetID = byte.Parse(strAddress.Split('-')[0]);
            DeviceID = byte.Parse(strAddress.Split('-')[1]);
            DeviceType = intDeviceType;
        }
    }
}
