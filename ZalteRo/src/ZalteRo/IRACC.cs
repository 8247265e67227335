/*
 * Backs up and restores the settings of a family of AC converter devices through the shared send
 * queue and receive buffer in CsConst. Download fills the instance fields one page at a time:
 * per-AC records, the ZhongHong table and the VRV settings. Upload writes the same fields back in
 * the same page order. For both, intActivePage 0 runs every page and 1, 2 or 3 runs one page. Each
 * call copies what it needs out of CsConst.myReceiveTmp.myRevBuf right after its own send, and
 * IraccDeviceTypeList decides by device type which steps apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Marked serializable so a backed-up device, with its AC records and settings, can be stored
    /// and loaded as a whole.
    /// </summary>
    [Serializable()]
    public class IRACC : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Matched against intOFFlineDeviceIndex in CsConst.myOFFlineData to find this device's
        /// type for an offline backup.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Kept in the "subnet-device\name" form that the methods split apart; in backup mode the
        /// download rebuilds it from the device's main remark.
        /// </summary>
        public string strName;

        /// <summary>
        /// Set true once a page has been read or written: index 0 after the AC record page, index 1
        /// after page 2 or 3.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        //local
        public byte Count;//空调数量
        /// <summary>
        /// One 30-byte record per AC, holding 20 bytes from command 0xE44A, then two bytes from
        /// 0x3104, then up to 8 more bytes whose count is twice byte 21.
        /// </summary>
        public List<byte[]> myAC;//空调转发器有这个设置
        /// <summary>
        /// Filled by the page 3 download and sent back by the page 3 upload, only for types in
        /// HDLVRVHasUISetup.
        /// </summary>
        public AcsetupWithId acSetting = new AcsetupWithId();//VRV设置
        /// <summary>
        /// Stored as a 16-bit value, high byte first, as read by ReadVRVSupportBrandInHost and
        /// written by ModifyVRVSupportBrandInHost.
        /// </summary>
        public int iBrandId;//VRV品牌编号
        /// <summary>
        /// Holds three bytes per AC, so its length is Count * 3 after a page 2 download.
        /// </summary>
        public byte[] aryZhongHong;//中泓空调转发器

        /// <summary>
        /// Makes sure myAC exists, and in edit mode 0 runs a full offline backup of this device if
        /// its type can be found.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (myAC == null) myAC = new List<byte[]>();

            //仅用于脱机备份
            if (CsConst.MyEditMode == 0)
            {
                // Stays 0 when no offline entry matches DIndex, and then no backup is attempted.
                int intDeviceType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        intDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (intDeviceType != 0)
                {
                    // Backup mode makes the download read the main remark first and use the
                    // device's button count when it has no AC count to read.
                    CsConst.isBackUp = true;
                    // Page 0 reads every page, and num1 and num2 start at 0 because the download
                    // works out the AC count itself.
                    DownloadRS232FrmDeviceToBuf(strName, intDeviceType, 0, 0, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, strName, DIndex, true, false, false, intDeviceType);
                }
            }
        }

        /// <summary>
        /// Writes the cached fields back to the device for the chosen page and returns false as
        /// soon as any send fails, leaving later steps unsent.
        /// </summary>
        public bool UploadRS232InfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            // Clears the reply-parameter checks that the download may have set, so the upload
            // sends are not matched against stale values.
            CsConst.IsCheckParam1 = false;
            CsConst.IsCheckParam2 = false;
            CsConst.IsCheckParam3 = false;

            // DevName has the form "subnet-device\name"; for "1-20\Kitchen" this gives name
            // "Kitchen", subnet 1 and device 20.
            string strDevice = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());
            //0id+20state+(2(+22(传输协议码库，不需要传输)))
            if (CsConst.isRestore)
            {
                // On restore the device name is written first, and a failure stops the whole
                // upload.
                if (RENVETOSysPF.ModifyDeviceMainRemark(subNetID, deviceId, strDevice, intDeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
            }

            byte[] aryParam = new byte[2];
            if (intActivePage == 0 || intActivePage == 1)
            {
                //device ac setup
                if (IraccDeviceTypeList.HDLIRAccHasAcTotalListDeviceType.Contains(intDeviceType))
                {
                    // Only 0x03BC-type devices have an AC count to write, sent as one byte.
                    aryParam = new byte[1];
                    aryParam[0] = this.Count;
                    if (CsConst.mySends.AddBufToSndList(aryParam, 0x3102, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else return false;
                }
                //progress bar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                //ac setup
                if (myAC != null && myAC.Count > 0)
                {
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                    for (int i = 0; i < myAC.Count; i++)
                    {
                        // The first command carries 0x07, 0x00, the 1-based AC index and the
                        // record's first 20 bytes, 23 bytes in all.
                        aryParam = new byte[7 + 16];
                        aryParam[0] = 0x07;
                        aryParam[1] = 0x00;
                        aryParam[2] = Convert.ToByte(i + 1);
                        Array.Copy(myAC[i], 0, aryParam, 3, 20);
                        if (CsConst.mySends.AddBufToSndList(aryParam, 0xE44C, subNetID, deviceId, false, true, true, false, DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return false;


                        // The second command carries the 1-based index followed by record bytes 20
                        // to 29, the part that 0x3104 filled on download.
                        aryParam = new byte[1 + 10];
                        aryParam[0] = Convert.ToByte(i + 1);
                        Array.Copy(myAC[i], 20, aryParam, 1, 10);
                        if (CsConst.mySends.AddBufToSndList(aryParam, 0x3106, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;
                    }
                }
                //progress bar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
            }
            //progress bar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

            if (intActivePage == 0 || intActivePage == 2)
            {
                //device ac setup
                if (IraccDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(intDeviceType))
                {
                    // Sends the whole ZhongHong table as it was read, with no length check here,
                    // so aryZhongHong must hold data from a page 2 download.
                    if (CsConst.mySends.AddBufToSndList(aryZhongHong, 0x310A, subNetID, deviceId, true, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else return false;
                }
            }
            //progress bar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

            if (intActivePage == 0 || intActivePage == 3)
            {
                //VRV Setup
                if (IraccDeviceTypeList.HDLVRVHasUISetup.Contains(intDeviceType))
                {
                    if (acSetting != null)
                    {
                        acSetting.UploadACSettingToDevice(subNetID, deviceId, intDeviceType, DevicestrIP);
                    }
                }
                // Set even when the type has no VRV setup, matching what the download does for
                // this page.
                MyRead2UpFlags[1] = true;
            }
            //progress bar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);

            return true;
        }

        /// <summary>
        /// Reads the chosen pages from the device into the fields; a failed send returns at once,
        /// so earlier pages stay filled and later ones keep their old values.
        /// </summary>
        public void DownloadRS232FrmDeviceToBuf(string DevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            string strDevice = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());

            // Used as the AC count in backup mode for types that cannot report one.
            int intMaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);//根据开关界面分析出的型号参数值，取得该型号的按键数(跟文档一致)

            byte[] aryParam = null;
            // In backup mode the device name is read first, and a failure here aborts the whole
            // download.
            if (CsConst.isBackUp)
            {
                //main remark
                if (CsConst.mySends.AddBufToSndList(aryParam, 0x000E, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    byte[] bytDeviceName = new byte[20];
                    // Reply bytes 25 to 44 hold the 20-byte remark that becomes the name part of
                    // strName.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytDeviceName, 0, 20);
                    strName = subNetID.ToString() + "-" + deviceId.ToString() + "\\" + HDLPF.Byte2String(bytDeviceName);
                    //delay
                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                //device ac state(总数)
                if (IraccDeviceTypeList.HDLIRAccHasAcTotalListDeviceType.Contains(intDeviceType))
                {
                    // The AC count comes from reply byte 25, and num1 then follows it. If this
                    // read fails, num1 keeps the caller's or the button-count value.
                    if (CsConst.mySends.AddBufToSndList(aryParam, 0x3100, subNetID, deviceId, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        Count = CsConst.myReceiveTmp.myRevBuf[25];
                        //delay
                        HDLUDP.TimeBetwnNext(20);
                        num1 = Count;
                    }
                }
                else if (CsConst.isBackUp)
                {
                    num1 = intMaxValue;//取值空调按键个数
                }
                //ac state
                myAC = new List<byte[]>();
                byte[] bytTemp = new byte[20];
                for (byte i = 1; i <= num1; i++)//读设备发的协议转换状态上去
                {
                    //multi state
                    aryParam = new byte[]{0x07,0x00,i};
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = aryParam[0]; CsConst.bytParam2 = aryParam[1]; CsConst.bytParam3 = aryParam[2];
                    if (CsConst.mySends.AddBufToSndList(aryParam, 0xE44A, subNetID, deviceId, false, true, true, false, DevicestrIP))
                    {
                        // Reply bytes 28 to 47 become the first 20 bytes of the record; the same
                        // buffer is reused for every AC because it is copied into a new array
                        // below.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, bytTemp, 0, 20);
                        //delay
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else { CsConst.IsCheckParam3 = false; return; }
                    CsConst.IsCheckParam3 = false;
                    aryParam = new byte[1];
                    aryParam[0] = Convert.ToByte(i);
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = aryParam[0];
                    if (CsConst.mySends.AddBufToSndList(aryParam, 0x3104, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        byte[] bytTempS = new byte[30];
                        bytTemp.CopyTo(bytTempS, 0);
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytTempS, 20, 2);
                        // Byte 21 counts the two-byte pairs that follow. Any value above 4 is
                        // treated as 0 so the copy never passes the 30-byte record. For example, 3
                        // copies 6 bytes into positions 22 to 27, and 9 copies nothing.
                        if (bytTempS[21] > 4) bytTempS[21] = 0;
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, bytTempS, 22, bytTempS[21] * 2);
                        myAC.Add(bytTempS);
                        //delay
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { CsConst.IsCheckParam1 = false; return; }
                    CsConst.IsCheckParam1 = false;
                    // Progress runs from 0 to 10 across this page in integer steps, so with four
                    // ACs the first one reports 10 * 1 / 4 = 2.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * i / num1); else return;
                }
                MyRead2UpFlags[0] = true;
            }
            //progress bar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

            if (intActivePage == 0 || intActivePage == 2)
            {
                //device ac state(总数)
                if (IraccDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(intDeviceType))
                {
                    // The AC count is read again here because it sets the table size: with Count 4
                    // the table takes 12 bytes from reply offset 27.
                    if (CsConst.mySends.AddBufToSndList(aryParam, 0x3100, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        Count = CsConst.myReceiveTmp.myRevBuf[25];
                        //delay
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return;
                    aryZhongHong = new byte[Count * 3];
                    if (CsConst.mySends.AddBufToSndList(aryParam, 0x3108, subNetID, deviceId, true, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, aryZhongHong, 0, aryZhongHong.Length);
                        //delay
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return;
                }
                MyRead2UpFlags[1] = true;
            }
            //progress bar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

            if (intActivePage == 0 || intActivePage == 3)
            {
                //VRV Setup
                if (IraccDeviceTypeList.HDLVRVHasUISetup.Contains(intDeviceType))
                {
                    // A fresh settings object is created before the read, so nothing from an
                    // earlier download stays in it.
                    acSetting = new AcsetupWithId();
                    acSetting.DownloadACSettingFromDevice(subNetID, deviceId, intDeviceType, DevicestrIP);
                }
                MyRead2UpFlags[1] = true;
            }
            //progress bar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }

        /// <summary>
        /// Sends the text query "AT+ver?" and returns the reply as a hex code and a text joined by
        /// "_"; any exception or failed send returns "".
        /// </summary>
        public string ReadVRVSupportBrandAndVersion(string DevName, int intDeviceType)
        {
            string result = "";
            try
            {
                string strDevice = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
                byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());

                string str = "AT+ver?";
                byte[] content = HDLUDP.StringToByte(str);

                if (CsConst.mySends.AddBufToSndList(content, 0x6306, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    content = new byte[64];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, content, 0, 62);
                    // Reply bytes 25 and 26 form one number, high byte first, so 0x01 and 0x02
                    // give 258, which prints as "102". The 62 bytes from offset 27 follow as text.
                    result = (CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]).ToString("X2") + "_" + HDLPF.Byte2String(content);
                }
                return result;
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Sends the text command "AT+hvac_check#" and returns whether the send succeeded. The
        /// isCheckF5orF8 flag is on only while this call runs.
        /// </summary>
        public bool VRVFirstTimeConnectToAcSystem(string DevName, int intDeviceType)
        {
            bool bResult = false;
            try
            {
                string strDevice = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
                byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());

                string str = "AT+hvac_check#";
                byte[] content = HDLUDP.StringToByte(str);

                CsConst.isCheckF5orF8 = true;
                bResult = CsConst.mySends.AddBufToSndList(content, 0x6308, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP);
                CsConst.isCheckF5orF8 = false;

                return bResult;
            }
            catch
            {
                return bResult;
            }
        }

        /// <summary>
        /// Stores the brand number read from reply bytes 25 and 26 in iBrandId; the string it
        /// returns is never assigned, so callers read iBrandId instead.
        /// </summary>
        public string ReadVRVSupportBrandInHost(string DevName, int intDeviceType)
        {
            string result = "";
            try
            {
                string strDevice = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
                byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());

                if (CsConst.mySends.AddBufToSndList(null, 0x630C, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    iBrandId = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                }
                return result;
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Writes iBrandId to the device as two bytes, high byte first.
        /// </summary>
        public bool ModifyVRVSupportBrandInHost(string DevName, int intDeviceType)
        {
            bool bResult = false;
            try
            {
                string strDevice = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
                byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());

                byte[] content = new byte[2];
                // Splits the brand into bytes, so 291 becomes 1 and 35. A value of 65536 or more
                // makes byte.Parse throw, which the catch turns into false.
                content[0] = byte.Parse((iBrandId / 256).ToString());
                content[1] = byte.Parse((iBrandId % 256).ToString());

                CsConst.isCheckF5orF8 = true;
                bResult = CsConst.mySends.AddBufToSndList(content, 0x630A, subNetID, deviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP);
                CsConst.isCheckF5orF8 = false;

                return bResult;
            }
            catch
            {
                return bResult;
            }
        }
    }

    /// <summary>
    /// Groups device type codes by which parts of the download and upload apply to them; each list
    /// is checked with Contains.
    /// </summary>
    public static class IraccDeviceTypeList
    {
        public static readonly int[] HDLIRAccDeviceType = new int[] { 0x03BB, 0x03BC, 0xE293, 0xE679 };//红外转发器
        /// <summary>
        /// Only types listed here take part in the page 2 ZhongHong table read and write.
        /// </summary>
        public static readonly int[] HDLIRAccDeviceTypeZhongHong = new int[] { 0xE293 };//中泓
        /// <summary>
        /// Only types listed here report and accept an AC count through commands 0x3100 and 0x3102.
        /// </summary>
        public static readonly int[] HDLIRAccHasAcTotalListDeviceType = new int[] { 0x03BC };//转发器空调
        /// <summary>
        /// Types listed here get the page 3 VRV settings through acSetting.
        /// </summary>
        public static readonly int[] HDLVRVHasUISetup = new int[] { 0x03BB, 0x03BC };//转发器空调UI/VRV
        public static readonly int[] HDLVRVGatewayWithNetworkInformation = new int[] { 0xE293, 0xE679 };//转发器空调
    }
}
