/*
 * Reads and writes the BACnet settings of one device, addressed by subnet ID and device ID. Each
 * request goes through CsConst.mySends.AddBufToSndList, and each reply is read from
 * CsConst.myReceiveTmp.myRevBuf. DownloadConfig reads the main remark, address, destination IP and
 * port, and channel count, then ReadBacnetFunction and ReadBacnetDev rebuild the Bacnetfunction
 * and bacnetDev lists. UploadConfig writes the same settings back, with SetBacnetFunction and
 * SetBacnetDev sending the records in the same order. For function and channel records, each
 * reply's bytes from index 25 on follow the same layout as the payload the matching setter sends.
 * A failed send or a thrown exception stops the sequence and returns false, and progress goes to
 * CsConst.calculationWorker whenever it is busy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

namespace ZalteRo
{
    #region ===========================dmx+bacnet================================
    /// <summary>
    /// Serializable holder of one device's BACnet settings. DownloadConfig and its helpers fill the
    /// fields, and UploadConfig sends them back, so whatever is edited between the two calls is
    /// what gets written to the device.
    /// </summary>
    [Serializable]
    public class RENVETO_Modbus1 : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Set as subnet ID, dash, device ID, backslash, remark (for example 1-20\Panel), built
        /// from the remark the device returns to command 14.
        /// </summary>
        public string DeviceName;
        public int DIndex;
        /// <summary>
        /// ==========BACNET设备IP==========
        /// </summary>
        public int Address = 0;
        /// <summary>
        /// ==========设备通道功能数量==========
        /// </summary>
        public int ValidCount = 0;
        /// <summary>
        /// ==========名称端口号==========
        /// </summary>
        public int intPort = 0;
        /// <summary>
        /// ==========同步开关==========
        /// </summary>
        public bool blnSwitch = false;
        /// <summary>
        /// ==========发送IP==========
        /// </summary>
        public string DesIP;

        /// <summary>
        /// ==========通道功能读取==========
        /// </summary>
        public List<BacnetDev> bacnetDev = null;
        /// <summary>
        /// ==========通道操作==========
        /// </summary>
        public List<BacnetFunction> Bacnetfunction = null;
        /// <summary>
        /// ==========当前通道连续读取的设备==========
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// ==========读取BACnet设备函数==========
        /// </summary>
        /// <param name="SubID"></param>
        /// <param name="DevID"></param>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public bool ReadBacnetFunction(byte SubID, byte DevID, int DeviceType)
        {
            // The list is replaced before any request is sent. After a failed send it holds only
            // the functions parsed so far. A send that succeeds but leaves the reply buffer null
            // adds nothing and the loop goes on, so the list can end up with fewer than six
            // entries.
            Bacnetfunction = new List<BacnetFunction>();
            // Function indices 1 to 6 are requested one at a time. Each index is copied into
            // CsConst.bytParam1 while IsCheckParam1 is raised, and every exit path below clears
            // the flag again.
            for (byte function = 1; function <= 6; function++)
            {
                byte[] pdata = new byte[1];
                pdata[0] = function;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = pdata[0];
                if (CsConst.mySends.AddBufToSndList(pdata, 6286, SubID, DevID, false, true, true, false, this.DevicestrIP))
                {
                    if (CsConst.myReceiveTmp.myRevBuf != null)
                    {
                        BacnetFunction temp = new BacnetFunction();
                        // Reply bytes 25 to 28 line up with payload bytes 0 to 3 of
                        // SetBacnetFunction: the function index, the two object type bytes and the
                        // value type.
                        temp.Functionindex = CsConst.myReceiveTmp.myRevBuf[25];
                        temp.objecttype[0] = CsConst.myReceiveTmp.myRevBuf[26];
                        temp.objecttype[1] = CsConst.myReceiveTmp.myRevBuf[27];
                        temp.objectValueType = CsConst.myReceiveTmp.myRevBuf[28];
                        //=======读取内存配置信息长度=======
                        byte[] temparr = new byte[CsConst.myReceiveTmp.myRevBuf[17 - 1] - 11 - 4];
                        // The value length is the reply byte at index 16 minus 15, so 20 there
                        // gives a 5-byte value copied from indices 29 to 33. A byte below 15 gives
                        // a negative array size, and because this method has no catch, the
                        // exception ends in DownloadConfig's catch, which returns false.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, temparr, 0, temparr.Length);
                        temp.functionObjectValue = temparr;
                        this.Bacnetfunction.Add(temp);
                    }
                    // Pause before asking the same device for the next function.
                    HDLUDP.TimeBetwnNext(50);
                    CsConst.IsCheckParam1 = false;
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    // A failed send skips all remaining functions. The caller gets false, and the
                    // partly filled list stays in Bacnetfunction.
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            return true;
        }
        /// <summary>
        /// ==========设置BACnet设备函数（通道配置函数中...）==========
        /// </summary>
        /// <param name="SubID"></param>
        /// <param name="DevID"></param>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public bool SetBacnetFunction(byte SubID, byte DevID, int DeviceType)
        {
            try
            {
                // Writes every entry of Bacnetfunction in list order. A null list, or an entry
                // whose functionObjectValue is null, throws, and the catch turns that into false.
                for (byte idx = 1; idx <= this.Bacnetfunction.Count; idx++)
                {
                    //=====检查数据大小

                    int tempLen1 = this.Bacnetfunction[idx - 1].functionObjectValue.Length;
                    // The payload is the index, the two object type bytes, the value type, then
                    // the value. A 5-byte value therefore gives a 9-byte payload, which
                    // ReadBacnetFunction parses back from reply index 25.
                    byte[] temppdata = new byte[4 + tempLen1];
                    temppdata[0] = this.Bacnetfunction[idx - 1].Functionindex;
                    temppdata[1] = Convert.ToByte(this.Bacnetfunction[idx - 1].objecttype[0]);
                    temppdata[2] = Convert.ToByte((this.Bacnetfunction[idx - 1].objecttype[1]));
                    temppdata[3] = this.Bacnetfunction[idx - 1].objectValueType;
                    Array.Copy(this.Bacnetfunction[idx - 1].functionObjectValue, 0, temppdata, 4, tempLen1);
                    // isCheckF5orF8 is raised only for this one request and is cleared on both the
                    // success and the failure path.
                    CsConst.isCheckF5orF8 = true;
                    //=======发送F5_F8上传协议==========
                    if (CsConst.mySends.AddBufToSndList(temppdata, 6284, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {

                        }
                        HDLUDP.TimeBetwnNext(50);
                        CsConst.isCheckF5orF8 = false;
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                        return false;
                    }
                    // Progress runs from 13 for the first function to 28 for the sixth, below the
                    // 37 at which SetBacnetDev's progress starts.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10 + idx * 3);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// ==========通道功能设置==========
        /// </summary>
        /// <param name="SubID"></param>
        /// <param name="DevID"></param>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public bool SetBacnetDev(byte SubID, byte DevID, int DeviceType)
        {
            try
            {
                // Walks every entry in bacnetDev rather than ValidCount entries. A null list
                // throws, and the catch returns false.
                for (byte idx = 1; idx <= this.bacnetDev.Count; idx++)
                {
                    // Only entries flagged isSaveInfo are written, except during a restore, when
                    // every entry is sent.
                    if (this.bacnetDev[idx - 1].isSaveInfo || CsConst.isRestore)
                    {
                        // 59 bytes: channel index, 20-byte remark, count, subnet ID, then nine
                        // 4-byte object addresses at 23, 27 and so on up to 55. ReadBacnetDev
                        // parses the same fields 25 bytes later in its reply.
                        byte[] pdata = new byte[39+20];
                        pdata[0] = this.bacnetDev[idx - 1].ChanelIndex;
                        byte[] tempacremark = new byte[20];
                        tempacremark = HDLUDP.StringToByte(this.bacnetDev[idx - 1].acremark);
                        // The remark is zero-padded when shorter than 20 bytes and cut to its
                        // first 20 bytes otherwise, so it fills exactly indices 1 to 20.
                        if (tempacremark.Length < 20)
                        {
                            for (int i = 0; i < tempacremark.Length; i++)
                            {
                                pdata[1 + i] = tempacremark[i];
                            }
                            for (int i = tempacremark.Length; i < 20; i++)
                                pdata[1 + i] = 0x00;
                        }
                        else if (tempacremark.Length >= 20)
                        {
                            for (int i = 0; i < 20; i++)
                            {
                                pdata[1 + i] = tempacremark[i];
                            }
                        }
                        pdata[21] = this.bacnetDev[idx - 1].acnumber;
                        pdata[22] = this.bacnetDev[idx - 1].SubnetID;
                        byte[] tempObjectAddress1 = new byte[4];
                        tempObjectAddress1 = this.bacnetDev[idx - 1].ObjectAddress1;
                        // Each address array must hold at least 4 bytes. A shorter or null array
                        // makes Array.Copy throw, which the catch reports as false.
                        Array.Copy(tempObjectAddress1, 0, pdata, 23, 4);
                        byte[] tempObjectAddress2 = new byte[4];
                        tempObjectAddress2 = this.bacnetDev[idx - 1].ObjectAddress2;
                        Array.Copy(tempObjectAddress2, 0, pdata, 27, 4);
                        byte[] tempObjectAddress3 = new byte[4];
                        tempObjectAddress3 = this.bacnetDev[idx - 1].ObjectAddress3;
                        Array.Copy(tempObjectAddress3, 0, pdata, 31, 4);
                        byte[] tempObjectAddress4 = new byte[4];
                        tempObjectAddress4 = this.bacnetDev[idx - 1].ObjectAddress4;
                        Array.Copy(tempObjectAddress4, 0, pdata, 35, 4);
                        byte[] tempObjectAddress5 = new byte[4];
                        tempObjectAddress5 = this.bacnetDev[idx - 1].ObjectAddress5;
                        Array.Copy(tempObjectAddress5, 0, pdata, 39, 4);
                        byte[] tempObjectAddress6 = new byte[4];
                        tempObjectAddress6 = this.bacnetDev[idx - 1].ObjectAddress6;
                        Array.Copy(tempObjectAddress6, 0, pdata, 43, 4);
                        byte[] tempObjectAddress7 = new byte[4];
                        tempObjectAddress7 = this.bacnetDev[idx - 1].ObjectAddress7;
                        Array.Copy(tempObjectAddress7, 0, pdata, 47, 4);
                        byte[] tempObjectAddress8 = new byte[4];
                        tempObjectAddress8 = this.bacnetDev[idx - 1].ObjectAddress8;
                        Array.Copy(tempObjectAddress8, 0, pdata, 51, 4);
                        byte[] tempObjectAddress9 = new byte[4];
                        tempObjectAddress9 = this.bacnetDev[idx - 1].ObjectAddress9;
                        Array.Copy(tempObjectAddress9, 0, pdata, 55, 4);
                        CsConst.isCheckF5orF8 = true;
                        //=======发送F5_F8上传协议==========
                        if (CsConst.mySends.AddBufToSndList(pdata, 6280, SubID, DevID, false, true, true, false, this.DevicestrIP))
                        {
                            if (CsConst.myReceiveTmp.myRevBuf != null)
                            {
                                BacnetDev temp = new BacnetDev();
                                temp.ChanelIndex = CsConst.myReceiveTmp.myRevBuf[26];
                            }
                            HDLUDP.TimeBetwnNext(50);
                            CsConst.isCheckF5orF8 = false;
                            // Cleared only after the send succeeds, so an unchanged entry is
                            // skipped on the next upload unless a restore is running.
                            this.bacnetDev[idx - 1].isSaveInfo = false;
                        }
                        else
                        {
                            CsConst.isCheckF5orF8 = false;
                            return false;
                        }
                    }
                    // Progress is reported for every entry, including skipped ones, as 36 plus its
                    // position; the fourth entry reports 40.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(36 + idx);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// ==========通道功能读取==========
        /// </summary>
        /// <param name="SubID"></param>
        /// <param name="DevID"></param>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public bool ReadBacnetDev(byte SubID, byte DevID, int DeviceType)
        {
            try
            {
                // The list is rebuilt from scratch and sized by ValidCount, so ValidCount has to
                // be read first, as DownloadConfig does. With ValidCount 0 the list stays empty
                // and the method returns true.
                bacnetDev = new List<BacnetDev>(); 
                for (byte idx = 1; idx <= this.ValidCount; idx++)
                {
                    byte[] pdata = new byte[1];
                    pdata[0] = idx;
                    // Each request carries the 1-based channel number, also copied to
                    // CsConst.bytParam1 while IsCheckParam1 is raised.
                    CsConst.bytParam1 = pdata[0];
                    CsConst.IsCheckParam1 = true;

                    if (CsConst.mySends.AddBufToSndList(pdata, 6282, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {
                            BacnetDev temp = new BacnetDev();
                            // Reply offsets are the SetBacnetDev payload offsets plus 25: channel
                            // at 25, remark 26 to 45, count at 46 and subnet ID at 47.
                            temp.ChanelIndex = CsConst.myReceiveTmp.myRevBuf[25];
                            byte[] tempremark = new byte[20];
                            for (int i = 0; i < 20; i++)
                            {
                                tempremark[i] = CsConst.myReceiveTmp.myRevBuf[26 + i];
                            }
                            // All 20 remark bytes, padding included, are handed to
                            // HDLPF.Byte2String.
                            temp.acremark = HDLPF.Byte2String(tempremark);
                            temp.acnumber = CsConst.myReceiveTmp.myRevBuf[46];
                            temp.SubnetID = CsConst.myReceiveTmp.myRevBuf[47];

                            // The nine object addresses follow in 4-byte groups starting at 48, 52
                            // and so on up to 80, so the last one ends at index 83.
                            byte[] tempObjectAddress1 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress1[i] = CsConst.myReceiveTmp.myRevBuf[48 + i];
                            }
                            temp.ObjectAddress1 = tempObjectAddress1;

                            byte[] tempObjectAddress2 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress2[i] = CsConst.myReceiveTmp.myRevBuf[52 + i];
                            }
                            temp.ObjectAddress2 = tempObjectAddress2;

                            byte[] tempObjectAddress3 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress3[i] = CsConst.myReceiveTmp.myRevBuf[56 + i];
                            }
                            temp.ObjectAddress3 = tempObjectAddress3;

                            byte[] tempObjectAddress4 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress4[i] = CsConst.myReceiveTmp.myRevBuf[60 + i];
                            }
                            temp.ObjectAddress4 = tempObjectAddress4;

                            byte[] tempObjectAddress5 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress5[i] = CsConst.myReceiveTmp.myRevBuf[64 + i];
                            }
                            temp.ObjectAddress5 = tempObjectAddress5;

                            byte[] tempObjectAddress6 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress6[i] = CsConst.myReceiveTmp.myRevBuf[68 + i];
                            }
                            temp.ObjectAddress6 = tempObjectAddress6;

                            byte[] tempObjectAddress7 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress7[i] = CsConst.myReceiveTmp.myRevBuf[72 + i];
                            }
                            temp.ObjectAddress7 = tempObjectAddress7;

                            byte[] tempObjectAddress8 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress8[i] = CsConst.myReceiveTmp.myRevBuf[76 + i];
                            }
                            temp.ObjectAddress8 = tempObjectAddress8;

                            byte[] tempObjectAddress9 = new byte[4];
                            for (int i = 0; i < 4; i++)
                            {
                                tempObjectAddress9[i] = CsConst.myReceiveTmp.myRevBuf[80 + i];
                            }
                            temp.ObjectAddress9 = tempObjectAddress9;
                           
                            this.bacnetDev.Add(temp);
                        }
                        // Pause before requesting the next channel.
                        HDLUDP.TimeBetwnNext(50);
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        // A failed send ends the read, and the entries already parsed stay in
                        // bacnetDev.
                        return false;

                    }
                    CsConst.IsCheckParam1 = false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// ==========下载配置==========
        /// </summary>
        /// <param name="DeviceType"></param>
        /// <param name="DevName"></param>
        /// <param name="intActivePage"></param>
        /// <returns></returns>
        public bool DownloadConfig(int DeviceType, string DevName, int intActivePage)
        {
            try
            {
                // DevName is split at the backslash and then at the dash, so 1-20\Panel gives
                // remark Panel, SubID 1 and DevID 20. A missing separator, or a number that is not
                // a valid byte, throws, and the catch returns false.
                string str = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte SubID = byte.Parse(DevName.Split('-')[0].ToString());
                byte DevID = byte.Parse(DevName.Split('-')[1].ToString());
                if (CsConst.isBackUp)
                {
                    // During a backup the main remark is first fetched through
                    // RENVETOSysPF.ReadDeviceMainRemark, which writes it into DevName by
                    // reference.
                    if (RENVETOSysPF.ReadDeviceMainRemark(SubID, DevID, ref DevName))
                    {
                        this.DeviceName = SubID.ToString() + "-" + DevID.ToString() + "\\" + DevName;
                    }
                    else
                        return false;
                }
                //==========设备主备注==========
                byte[] pdata = new byte[0];
                // Command 14 with an empty payload returns the 20-byte main remark at indices 25
                // to 44. It overwrites DeviceName even when the backup branch has already set it.
                if (CsConst.mySends.AddBufToSndList(pdata, 14, SubID, DevID, false, true, true, false, this.DevicestrIP))
                {
                    byte[] tempdata = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        tempdata[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    DeviceName = SubID.ToString() + "-" + DevID.ToString() + "\\" + HDLPF.Byte2String(tempdata);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

                // Pages 0 and 1 both read the full network and channel setup. Any other page stops
                // after the remark.
                if (intActivePage == 0 || intActivePage == 1)
                {
                    //==========bacnetIP地址读取==========
                    if (CsConst.mySends.AddBufToSndList(pdata, 47822, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        // The four bytes are combined big-endian, so 0, 0, 1, 2 give 258.
                        this.Address = CsConst.myReceiveTmp.myRevBuf[25] * 256 * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[26] * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);
                    //==========目标IP地址读取==========
                    if (CsConst.mySends.AddBufToSndList(pdata, 6157, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        // Only a byte of exactly 1 turns the switch on. These fields start at
                        // index 26, one byte later than in the other replies, and line up with
                        // payload bytes 0 to 6 that UploadConfig sends with command 6159.
                        this.blnSwitch = CsConst.myReceiveTmp.myRevBuf[26] == 1 ? true : false;
                        this.DesIP = CsConst.myReceiveTmp.myRevBuf[27] + "." + CsConst.myReceiveTmp.myRevBuf[28] + "." + CsConst.myReceiveTmp.myRevBuf[29] + "." + CsConst.myReceiveTmp.myRevBuf[30];
                        // The port is big-endian, so 0x1F, 0x90 give 8080.
                        this.intPort = CsConst.myReceiveTmp.myRevBuf[31] * 256 + CsConst.myReceiveTmp.myRevBuf[32];
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(3);
                    //==========当前配置的通道数量==========
                    if (CsConst.mySends.AddBufToSndList(pdata, 47814, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        // ValidCount must be set here, before ReadBacnetDev loops over it. Bytes 0
                        // and 12 give 12 channels.
                        this.ValidCount = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                        HDLPF.InitialBufferAndWait300Mseconds();
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(4);
                    //==========BAcnet函数配置==========
                    if (!this.ReadBacnetFunction(SubID, DevID, DeviceType))
                        return false;
                    //==========独立功能读取==========
                    if (!this.ReadBacnetDev(SubID, DevID, DeviceType))
                        return false;
                }
                

                // 100 is reported whichever page was chosen, even when only the remark was read.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ==========上传配置==========
        /// </summary>
        /// <param name="DeviceType"></param>
        /// <param name="DevName"></param>
        /// <param name="intActivePage"></param>
        /// <returns></returns>
        public bool UploadConfig(int DeviceType, string DevName, int intActivePage)
        {
            try
            {
                // Same parsing as in DownloadConfig, but here the remark part str is used: it is
                // written to the device during a restore.
                string str = DevName.Split('\\')[1].Trim();
                DevName = DevName.Split('\\')[0].Trim();
                byte SubID = byte.Parse(DevName.Split('-')[0].ToString());
                byte DevID = byte.Parse(DevName.Split('-')[1].ToString());
                if (CsConst.isRestore)
                {
                    // In restore mode the main remark is written first, through
                    // RENVETOSysPF.ModifyDeviceMainRemark. A failure aborts before any other
                    // setting is sent.
                    if (RENVETOSysPF.ModifyDeviceMainRemark(SubID, DevID, str, this.intDeviceType, this.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

                // Only page 0 writes the address, destination and channel count. Page 1 goes
                // straight to the function and channel records.
                if (intActivePage == 0)
                {
                    //==========设置BACnet设备地址==========
                    byte[] pdata = new byte[4];
                    // Address is split big-endian, so 258 gives 0, 0, 1, 2. A negative Address
                    // makes the first Convert.ToByte throw, and the catch returns false.
                    pdata[0] = Convert.ToByte(this.Address >> 24);
                    pdata[1] = Convert.ToByte((this.Address >> 16) & 0xff);
                    pdata[2] = Convert.ToByte((this.Address >> 8) & 0xff);
                    pdata[3] = Convert.ToByte((this.Address % 0x100));
                    if (CsConst.mySends.AddBufToSndList(pdata, 47824, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);
                    //==========设置目标IP地址==========
                    pdata = new byte[7];
                    // pdata[0] stays 0 unless the switch is on, which mirrors the read that treats
                    // only 1 as on.
                    if (this.blnSwitch)
                        pdata[0] = 0x01;
                    string tempIP = this.DesIP;
                    // Each dotted part of DesIP goes into bytes 1 to 4, and fewer than four parts
                    // leave the rest at 0. A null DesIP, or a part above 255, throws. A fifth or
                    // sixth part is overwritten by the port bytes below, and a seventh part runs
                    // past the array and throws.
                    for (int j = 0; j < tempIP.Split('.').Length; j++)
                    {
                        pdata[1 + j] = Convert.ToByte(tempIP.Split('.')[j].ToString());
                    }
                    // The port is written big-endian, so 8080 gives 31 and 144. A port above 65535
                    // throws in Convert.ToByte.
                    pdata[5] = Convert.ToByte(this.intPort / 256);
                    pdata[6] = Convert.ToByte(this.intPort % 256);
                    if (CsConst.mySends.AddBufToSndList(pdata, 6159, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                        return false;
                    //==========配置模式 & 通道数量==========
                    pdata = new byte[2];
                    // ValidCount goes out as two big-endian bytes, the same form in which
                    // DownloadConfig reads it with command 47814.
                    pdata[0] = Convert.ToByte(this.ValidCount / 256);
                    pdata[1] = Convert.ToByte(this.ValidCount % 256);
                    if (CsConst.mySends.AddBufToSndList(pdata, 47816, SubID, DevID, false, true, true, false, this.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(3);
                }

                // Function records are written before channel records, the same order in which
                // DownloadConfig reads them.
                if (intActivePage == 0 || intActivePage == 1)
                {
                    //==========BACnet配置==========
                    if (!this.SetBacnetFunction(SubID, DevID, DeviceType))
                        return false;
                    if (!this.SetBacnetDev(SubID, DevID, DeviceType))
                        return false;
                }
                // 100 is reported for every page once all chosen steps have succeeded.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// One channel record. Its fields map one-to-one onto the 59-byte payload that SetBacnetDev
        /// builds and ReadBacnetDev parses.
        /// </summary>
        [Serializable]
        public class BacnetDev
        {
            /// <summary>
            /// ==========通道索引==========
            /// </summary>
            public byte ChanelIndex = 0;
            /// <summary>
            /// ==========备注==========
            /// </summary>
            public string acremark;
            /// <summary>
            /// ==========数量==========
            /// </summary>
            public byte acnumber;
            /// <summary>
            /// ==========从站ID==========
            /// </summary>
            public byte SubnetID = 0;
            /// <summary>
            /// ==========通道1==========
            /// </summary>
            public byte[] ObjectAddress1 = new byte[4];
            /// <summary>
            /// ==========通道2==========
            /// </summary>
            public byte[] ObjectAddress2 = new byte[4];
            /// <summary>
            /// ==========通道3==========
            /// </summary>
            public byte[] ObjectAddress3 = new byte[4];
            /// <summary>
            /// ==========通道4==========
            /// </summary>
            public byte[] ObjectAddress4 = new byte[4];
            /// <summary>
            /// ==========通道5==========
            /// </summary>
            public byte[] ObjectAddress5 = new byte[4];
            /// <summary>
            /// ==========通道6==========
            /// </summary>
            public byte[] ObjectAddress6 = new byte[4];
            /// <summary>
            /// ==========通道7==========
            /// </summary>
            public byte[] ObjectAddress7 = new byte[4];
            /// <summary>
            /// ==========通道8==========
            /// </summary>
            public byte[] ObjectAddress8 = new byte[4];
            /// <summary>
            /// ==========通道9==========
            /// </summary>
            public byte[] ObjectAddress9 = new byte[4];

            /// <summary>
            /// Marks the entry for upload. SetBacnetDev sends flagged entries, or all entries
            /// during a restore, and clears the flag after each successful send.
            /// </summary>
            public bool isSaveInfo = false;
        }
        /// <summary>
        /// One function record. functionObjectValue starts as null, ReadBacnetFunction sets it to
        /// the variable-length tail of the reply, and SetBacnetFunction needs it to be non-null.
        /// </summary>
        [Serializable]
        public class BacnetFunction
        {
            /// <summary>
            /// ==========函数索引==========
            /// </summary>
            public byte Functionindex = 0;
            /// <summary>
            /// ==========对象类型==========
            /// </summary>
            public byte[] objecttype = new byte[2];
            /// <summary>
            /// ==========对象数值类型==========
            /// </summary>
            public byte objectValueType;
            /// <summary>
            /// ==========函数对象值==========
            /// </summary>
            public byte[] functionObjectValue = null;

        }
    }

    /// <summary>
    /// Static list of device type numbers, holding a single entry in the code as written.
    /// </summary>
    public static class ModbusBacnetDeviceTypeList
    {
        public static readonly int[] RENVETOAcDeviceTypeList = new int[] { 4529 };
    }
    #endregion
}
