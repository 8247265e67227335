/*
 * Holds the settings of one panel device and moves them over the bus. DownloadInfosToDevice reads
 * them from the device into the public fields and the PanelKey list, and UploadInfosToDevice
 * writes them back. Every exchange goes through CsConst.mySends.AddBufToSndList, and right after
 * each successful call the reply is read from the shared CsConst.myReceiveTmp.myRevBuf. Both
 * methods parse the subnet and device IDs out of the name string and store them, along with
 * DeviceType, on the instance; ChannelChange and ReadChannel then rely on those values.
 * CsConst.isRestore widens the upload to the name, channel and key targets, and CsConst.isBackUp
 * widens the download to the name and key targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Panel = ZalteRo.PanelDevices.Panel;

namespace ZalteRo
{
    /// <summary>
    /// Marked serializable so instances and their public fields can go through .NET serialization.
    /// </summary>
    [Serializable]
    public class Vingcard : Panel
    {
        /// <summary>
        /// Filled only by DownloadInfosToDevice when CsConst.isBackUp is set, as
        /// subnet-device\name, with the name taken from reply bytes 25 to 44.
        /// </summary>
        public string strName;
        /// <summary>
        /// Written to the device by ChannelChange and refreshed from reply byte 25 by ReadChannel.
        /// </summary>
        public byte Channel;
        /// <summary>
        /// Parsed from the name string by UploadInfosToDevice and DownloadInfosToDevice.
        /// ChannelChange and ReadChannel address the device with whatever values these fields hold,
        /// so one of those methods must run first.
        /// </summary>
        public byte bytSubID;
        public byte bytDevID;

        /// <summary>
        /// Sent as the last of three payload bytes on upload, and read back from reply byte 26 on
        /// download.
        /// </summary>
        public byte bytTime = 1;
        /// <summary>
        /// Sent together with bytCycle as a two-byte payload on upload; on download the two come
        /// from reply bytes 26 and 27.
        /// </summary>
        public byte bytSelecte = 0x00;
        public byte bytCycle = 0x01;
        /// <summary>
        /// Only the first 7 bytes are filled, copied from reply bytes 25 to 31 during download. The
        /// rest keep their earlier values, and upload does not send this array.
        /// </summary>
        public byte[] arayLockStatus = new byte[20];
        /// <summary>
        /// Picks, through CsConst.minAllWirelessDeviceType, one flag passed on each send. The
        /// upload and download methods overwrite it with their device type argument, while the
        /// default 0 stays in effect for direct calls to ChannelChange or ReadChannel.
        /// </summary>
        public int DeviceType = 0;

        public void ReadDefaultVingcardInfo()
        {
            ReadDefaultInfo();
        }

        /// <summary>
        /// Sends Channel as a one-byte payload. Returns true only when the send succeeds and reply
        /// byte 25 equals 0xF8; any other reply byte, or a failed send, yields false.
        /// </summary>
        public bool ChannelChange()
        {
            bool result = false;
            if (!CsConst.mySends.AddBufToSndList(new byte[1] { Channel }, 0x3384, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
            {
                result = false;
            }
            else
            {
                if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8)
                {
                    result = true;
                }
                else
                    result = false;
            }
            return result;
        }

        /// <summary>
        /// Queries with no payload. On success Channel takes reply byte 25; on failure Channel
        /// keeps its old value and false is returned.
        /// </summary>
        public bool ReadChannel()
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0x3386, bytSubID, bytDevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
            {
                return false;
            }
            else
            {
                
                Channel = CsConst.myReceiveTmp.myRevBuf[25];
                return true;
            }
        }

        /// <summary>
        /// Writes the settings to the device in a fixed order and returns false at the first failed
        /// send, so a partial upload leaves the earlier writes in place on the device. DevName must
        /// look like subnet-device\name: without a backslash the [1] index throws, and IDs that are
        /// not numbers from 0 to 255 make byte.Parse throw. For example 1-20\hall gives subnet 1
        /// and device 20.
        /// </summary>
        public bool UploadInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            string strDeviceName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            DeviceType = intDeviceType;
            // Number of keys for this device type. It sizes the mode and delay arrays, so every
            // key ID in PanelKey must lie between 1 and this value or the indexing below throws.
            int intPKeyNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);//panelkey number

            bytSubID = byte.Parse(DevName.Split('-')[0].ToString());
            bytDevID = byte.Parse(DevName.Split('-')[1].ToString());
            // On restore the device name is written before any settings, and a failure here aborts
            // the whole upload.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubID, bytDevID, strDeviceName, intDeviceType, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return false;
            }

            byte[] arayTmp = null;
            // Page 0 uploads both blocks, 1 only this block and 2 only the keys. Any other value
            // skips both blocks and only reports progress 10 and 100.
            if (intActivePage == 0 || intActivePage == 1)
            {
                //键锁时间
                arayTmp = new byte[3] { 0x21, 0x60, bytTime };
                if (!CsConst.mySends.AddBufToSndList(arayTmp, 0x5706, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    // Every successful send in this class is followed by HDLUDP.TimeBetwnNext(20)
                    // before the next command is built.
                    HDLUDP.TimeBetwnNext(20);
                }
                // Progress is reported only while the shared worker exists and is busy, so calls
                // made outside a background job report nothing.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

                //设置按键锁及使能
                arayTmp = new byte[2] { bytSelecte,bytCycle};
                if (!CsConst.mySends.AddBufToSndList(arayTmp, 0x5704, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);

                
                // The channel is written only during a restore, through ChannelChange, which reads
                // the DeviceType field assigned at the top.
                if (CsConst.isRestore)
                {
                    if (!ChannelChange())
                        return false;
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

            //按键下载
            if (intActivePage == 0 || intActivePage == 2)
            {
                // One mode byte per key, all sent in a single command after the key loop. Keys
                // missing from PanelKey leave their byte at 0, and that 0 is sent with the rest.
                byte[] arayMode = new byte[intPKeyNumber];
                byte[] arayRemark = new byte[21];
                byte[] arayDelay = new byte[intPKeyNumber * 2];
                foreach (RENVETOButton renvetoButtonPara in PanelKey)
                {
                    // A fresh buffer per key keeps bytes from a longer previous remark out of this
                    // one. The payload is the key ID followed by up to 20 remark bytes: longer
                    // remarks are cut to their first 20 bytes, and a 5-byte remark fills bytes 1
                    // to 5 and leaves 6 to 20 at 0.
                    arayRemark = new byte[21];
                    string strRemakek = renvetoButtonPara.Remark;
                    byte[] arayRemarkTmp = HDLUDP.StringToByte(strRemakek);
                    arayRemark[0] = renvetoButtonPara.ID;
                    if (!(arayRemarkTmp.Length > 20))
                        arayRemarkTmp.CopyTo(arayRemark, 1);
                    else
                        Array.Copy(arayRemarkTmp, 0, arayRemark, 1, 20);
                    if (!CsConst.mySends.AddBufToSndList(arayRemark, 0xE006, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        return false;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    // The delay is split high byte first, so a Delay of 300 gives 1 and 44 (1 *
                    // 256 + 44).
                    arayDelay[(renvetoButtonPara.ID - 1) * 2] = Convert.ToByte(renvetoButtonPara.Delay / 256);
                    arayDelay[(renvetoButtonPara.ID - 1) * 2 + 1] = Convert.ToByte(renvetoButtonPara.Delay % 256);

                    arayMode[renvetoButtonPara.ID - 1] = renvetoButtonPara.Mode;
                    // Key targets are written only on restore, one 9-byte command per target: key
                    // ID, target ID, type, subnet, device and four parameters.
                    if (CsConst.isRestore)
                    {
                        if (renvetoButtonPara.KeyTargets != null)
                        {
                            foreach (UVCMD.ControlTargets controlTargetsPraa in renvetoButtonPara.KeyTargets)
                            {
                                byte[] arayDataRestore = new byte[9];
                                arayDataRestore[0] = renvetoButtonPara.ID;
                                // byte.Parse on the ID's text throws unless the target ID is
                                // between 0 and 255.
                                arayDataRestore[1] = byte.Parse(controlTargetsPraa.ID.ToString());
                                arayDataRestore[2] = controlTargetsPraa.Type;
                                arayDataRestore[3] = controlTargetsPraa.SubnetID;
                                arayDataRestore[4] = controlTargetsPraa.DeviceID;
                                arayDataRestore[5] = controlTargetsPraa.Param1;
                                arayDataRestore[6] = controlTargetsPraa.Param2;
                                arayDataRestore[7] = controlTargetsPraa.Param3;
                                arayDataRestore[8] = controlTargetsPraa.Param4;
                                if (!CsConst.mySends.AddBufToSndList(arayDataRestore, 0xE002, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                {
                                    return false;
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                            }
                        }
                    }

                    // Progress is 25 plus the key ID, so key 1 reports 26.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(25 + renvetoButtonPara.ID, null);
                }
                //mode
                if (!CsConst.mySends.AddBufToSndList(arayMode, 0xE00A, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40, null);
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Reads the device's settings into this instance and returns false at the first failed
        /// query; fields read before the failure keep their new values. DevName has the same
        /// format, with the same exceptions, as in UploadInfosToDevice.
        /// </summary>
        public bool DownloadInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            string strDeviceName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            DeviceType = intDeviceType;
            bytSubID = byte.Parse(DevName.Split('-')[0].ToString());
            bytDevID = byte.Parse(DevName.Split('-')[1].ToString());
            int intPKeyNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);//panelkey number

            // The name reply spans bytes 25 to 44 and is turned into text by HDLPF.Byte2String.
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(null, 0x0E, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    byte[] arrayTmp = new byte[20];
                    for (int intL = 0; intL < 20; intL++)
                    {
                        arrayTmp[intL] = CsConst.myReceiveTmp.myRevBuf[25 + intL];
                    }
                    strName = bytSubID.ToString() + "-" + bytDevID.ToString() + "\\" + HDLPF.Byte2String(arrayTmp);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            if (intActivePage == 0 || intActivePage == 1)
            {
                if (!CsConst.mySends.AddBufToSndList(null, 0x5702, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    // Offsets are fixed per command: here the value sits at byte 26, while the
                    // channel and name replies start at byte 25.
                    bytTime = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);


                if (!CsConst.mySends.AddBufToSndList(null, 0x5700, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    bytSelecte = CsConst.myReceiveTmp.myRevBuf[26];
                    bytCycle = CsConst.myReceiveTmp.myRevBuf[27];
                    HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);

                if (!CsConst.mySends.AddBufToSndList(null, 0x5716, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayLockStatus, 0, 7);
                    HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);

                // ReadChannel uses the DeviceType field, set from intDeviceType at the top, so it
                // addresses the same kind of device as the other queries here.
                if (!ReadChannel())
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            // Allocated even when the key block is skipped. It holds one mode byte per key, read
            // from reply bytes 25 onward, so 4 keys use bytes 25 to 28.
            byte[] arrayMode = new byte[intPKeyNumber];
            if (intActivePage == 0 || intActivePage == 2)
            {
                // PanelKey is replaced before any key is read, so a failure part way leaves only
                // the keys read up to that point.
                PanelKey = new List<RENVETOButton>();
                if (!CsConst.mySends.AddBufToSndList(null, 0xE008, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    return false;
                }
                else
                {
                    for (int intK = 0; intK < intPKeyNumber; intK++)
                    {
                        arrayMode[intK] = CsConst.myReceiveTmp.myRevBuf[25 + intK];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15, null);

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20, null);
                for (int intL = 0; intL < intPKeyNumber; intL++)
                {
                    //操作地址
                    byte[] arayID = new byte[1];
                    RENVETOButton renvetoButtonPara = new RENVETOButton();
                    renvetoButtonPara.ID = Convert.ToByte(intL + 1);
                    renvetoButtonPara.Mode = arrayMode[intL];
                    renvetoButtonPara.KeyTargets = new List<UVCMD.ControlTargets>();
                    arayID[0] = renvetoButtonPara.ID;
                    renvetoButtonPara.Remark = "";
                    //remark
                    if (CsConst.mySends.AddBufToSndList(arayID, 0xE004, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        renvetoButtonPara.ID = arayID[0];
                        byte[] arrayTmp = new byte[20];
                        for (int intJ = 0; intJ < 20; intJ++)
                        {
                            // The remark text is taken from reply bytes 26 to 45.
                            arrayTmp[intJ] = CsConst.myReceiveTmp.myRevBuf[26 + intJ];
                        }
                        renvetoButtonPara.Remark = HDLPF.Byte2String(arrayTmp);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }

                    // The key mode sets how many targets are queried. Mode 0 and unlisted modes
                    // read none; 0x01, 0x02, 0x03, 0x06 and 0x0a read target 1; 0x04, 0x05, 0x07
                    // and 0x0D read 1 to 99; 0x0B reads 1 to 98; and 0x0E, 0x10 and 0x11 read 1 to
                    // 49.
                    if (CsConst.isBackUp)
                    {
                        byte bytStepCount = 0;
                        switch (renvetoButtonPara.Mode)
                        {
                            case 0x00:
                                bytStepCount = 0;
                                break;
                            case 0x01:
                            case 0x02:
                            case 0x03:
                            case 0x06:
                            case 0x0a:
                                bytStepCount = 1;
                                break;
                            case 0x04:
                            case 0x05:
                            case 0x07:
                            case 0x0D:
                                bytStepCount = 99;
                                break;
                            case 0x0B:
                                bytStepCount = 98;
                                break;

                            case 0x0E:
                            case 0x10:
                            case 0x11:
                                bytStepCount = 49;
                                break;
                            default:
                                break;
                        }
                        //为方便逻辑进行备份时，对于调光 窗帘   进入\退出场景查询ParAM2
                        //但是由于绝大多数设备都有31个目标 对于特殊设备 备份效率会大大降低 但是对于正确性并无影响
                        for (byte i = 1; i <= bytStepCount; i++)
                        {
                            byte[] arrayId = new byte[2];
                            arrayId[0] = Convert.ToByte(renvetoButtonPara.ID);
                            arrayId[1] = i;
                            // The key ID and target index are published on shared CsConst fields
                            // before each query. IsCheckParam2 is cleared on both the success and
                            // the failure path, so it is never left true after the query.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = arrayId[0];
                            CsConst.bytParam2 = arrayId[1];
                            if (CsConst.mySends.AddBufToSndList(arrayId, 0xE000, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                UVCMD.ControlTargets controlTargetsPara = new UVCMD.ControlTargets();
                                controlTargetsPara.ID = i;
                                // Each target is read from reply bytes 27 to 33 in the order type,
                                // subnet, device, then four parameters. The target ID comes from
                                // the loop counter, not from the reply.
                                controlTargetsPara.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                controlTargetsPara.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                controlTargetsPara.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                controlTargetsPara.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                controlTargetsPara.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                controlTargetsPara.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                controlTargetsPara.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                renvetoButtonPara.KeyTargets.Add(controlTargetsPara);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                            CsConst.IsCheckParam2 = false;
                        }
                        // Modes 0x0a and 0x0e also read targets 50 to 98, which is 49 more
                        // queries. Mode 0x0a ends up with targets 1 and 50 to 98, and mode 0x0e
                        // with targets 1 to 98.
                        if (renvetoButtonPara.Mode == 0x0a || renvetoButtonPara.Mode == 0x0e)
                        {
                            for (byte i = 50; i <= 98; i++)
                            {
                                byte[] arrayId = new byte[2];
                                arrayId[0] = Convert.ToByte(renvetoButtonPara.ID);
                                arrayId[1] = i;
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = arrayId[0];
                                CsConst.bytParam2 = arrayId[1];
                                if (CsConst.mySends.AddBufToSndList(arrayId, 0xE000, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                {
                                    UVCMD.ControlTargets controlTargetsPara = new UVCMD.ControlTargets();
                                    controlTargetsPara.ID = i;
                                    controlTargetsPara.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    controlTargetsPara.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    controlTargetsPara.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    controlTargetsPara.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    controlTargetsPara.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    controlTargetsPara.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    controlTargetsPara.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    renvetoButtonPara.KeyTargets.Add(controlTargetsPara);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                        }
                    }
                    // A key is added only after its remark and any targets were read, so PanelKey
                    // never holds a half-read key.
                    PanelKey.Add(renvetoButtonPara);
                    // Progress steps by 5 per key, reporting 30, 35, 40 and so on.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + 5 * intL, null);
                }
                // Set only once every key has been read; an early return leaves this flag
                // untouched.
                MyRead2UpFlags[1] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
