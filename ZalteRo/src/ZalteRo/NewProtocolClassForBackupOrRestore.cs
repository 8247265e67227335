/*
 * Backs up a device's data as numbered packets and restores it later. DownloadDataFromDevice takes
 * "subnet-device" from the name, with an optional "\remark", and sends a header request with
 * command 0xCCCA to learn the packet count. It then requests each packet by number and keeps 1026
 * bytes of every reply in BackupDatas. UploadDataToDevice can restore the remark first, then
 * announces the packet count with command 0xCCCC. After that it serves packets from BackupDatas as
 * their numbers appear in a shared queue, until a finish flag is set, the user stops, or no
 * request arrives for a long gap. Both methods share progress, reply and stop state through
 * CsConst and turn any exception into false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace ZalteRo
{
    [Serializable]
    public class NewProtocolClassForBackupOrRestore : RenvetoDeviceBackupAndRestore
    {

        /// <summary>
        /// Set by UploadDataToDevice to the string it sends in the restore header.
        /// </summary>
        public string strHardwareInformation { get; set; }
        public string strChipType { get; set; }

        #region 备份和恢复
        public int DIndex = 0;
        /// <summary>
        /// Rebuilt as "subnet-device\remark" when a backup runs in edit mode 1.
        /// </summary>
        public string DeviceName;
        /// <summary>
        /// Holds one entry per packet, added in order from 1 to the count by a download and looked
        /// up by packet number during a restore.
        /// </summary>
        public List<IDandData> BackupDatas = new List<IDandData>();
        [Serializable]
        public class IDandData
        {
            /// <summary>
            /// One-based packet number, the same value that goes to and comes from the device.
            /// </summary>
            public int iPacketIndex { get; set; }
            public byte[] ArrayCurrent { get; set; }
        }

        /// <summary>
        /// 从设备下载数据
        /// </summary>
        /// <returns></returns>
        public bool DownloadDataFromDevice(string DevName)
        {
            try
            {
                string strOperModelName = "";
                byte subnetId = 0;
                byte deviceId = 0;
                // For example "1-25\Hall" gives subnet 1, device 25 and model name "Hall"; a
                // non-numeric or out-of-range part makes byte.Parse throw, which returns false.
                if (DevName.Contains("\\"))
                {
                    strOperModelName = DevName.Split('\\')[1].Trim();
                    DevName = DevName.Split('\\')[0].Trim();
                    subnetId = byte.Parse(DevName.Split('-')[0].ToString());
                    deviceId = byte.Parse(DevName.Split('-')[1].ToString());
                }
                else
                {
                    subnetId = byte.Parse(DevName.Split('-')[0].ToString());
                    deviceId = byte.Parse(DevName.Split('-')[1].ToString());
                }

                // Only a backup in edit mode 1 reads the remark, and failing to read it aborts the
                // download.
                if (CsConst.isBackUp && CsConst.MyEditMode == 1)
                {
                    string Remark = "";
                    if (RENVETOSysPF.ReadDeviceMainRemark(subnetId, deviceId, ref Remark))
                    {
                        DeviceName = subnetId.ToString() + "-" + deviceId.ToString() +
                                     "\\" + Remark;
                    }
                    else return false;
                }

                //更新状态
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(3);

                //准备指令
                byte[] bytCMD = HDLUDP.StringToByte("SST39VF1601");

                // Bytes 0-1 stay zero, the slots that later carry packet numbers, and the
                // converted string starts at byte 2.
                byte[] bytSendCMD = new byte[22];
                Array.Copy(bytCMD, 0, bytSendCMD, 2, bytCMD.Length);
                //添加指令

                CsConst.IsCheckParam2 = true;
                // The two leading bytes are published with IsCheckParam2 raised before each send.
                CsConst.bytParam1 = bytSendCMD[0];
                CsConst.bytParam2 = bytSendCMD[1];

                int iPacketCount = 0;
                if (CsConst.mySends.AddBufToSndList(bytSendCMD, 0xCCCA, subnetId,
                    deviceId, true, true, true, false,DevicestrIP,0))
                {
                    // Packet count is read big-endian from reply bytes 49-50; for example 0x01 and
                    // 0x2C give 300.
                    iPacketCount = CsConst.myReceiveTmp.myRevBuf[49] * 256 + CsConst.myReceiveTmp.myRevBuf[50];
                }
                else
                {
                    CsConst.IsCheckParam2 = true;
                    return false;
                }

                CsConst.IsCheckParam2 = true;


                // Cleared before the loop, so only a stop requested during this download ends it.
                CsConst.myUpgradeExit = false;

                //更新状态
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);
                BackupDatas = new List<IDandData>();
                // Numbers run from 1 to the count; a count of 0 skips the loop and returns true
                // with an empty BackupDatas.
                for (int i = 1; i <= iPacketCount; i++)
                {
                    //用户退出
                    if (CsConst.myUpgradeExit)
                    {
                        // An exit seen on the last packet still counts as success, while an
                        // earlier one returns false.
                        if (i == iPacketCount) return true;
                        else return false;
                    }

                    bytSendCMD = new byte[2];
                    // Packet number is sent big-endian; 300 becomes 1 and 44.
                    bytSendCMD[0] = (byte)(i / 256);
                    bytSendCMD[1] = (byte)(i % 256);
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = bytSendCMD[0];
                    CsConst.bytParam2 = bytSendCMD[1];

                    if (CsConst.mySends.AddBufToSndList(bytSendCMD, 0xCCCA, subnetId,
                        deviceId, true, true, true,false,DevicestrIP,0))
                    {
                        IDandData iD = new IDandData();
                        iD.iPacketIndex = i;
                        // Each packet keeps 1026 bytes from reply offset 27; a shorter reply
                        // buffer throws and ends the download with false.
                        iD.ArrayCurrent = new byte[1026];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, iD.ArrayCurrent, 0,
                            iD.ArrayCurrent.Length);
                        BackupDatas.Add(iD);
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = true;
                        return false;
                    }

                    CsConst.IsCheckParam2 = true;

                    // Waits 50 between packet requests; progress then runs from 10 to 100 in
                    // proportion, so packet 150 of 300 reports 55.
                    HDLUDP.TimeBetwnNext(50);

                    //更新状态
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10 + i * 90 / iPacketCount);
                }

                //更新状态
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
            }
            catch
            {
                return false;
            }
            // A parse or send error returns false from the catch.
            return true;
        }
        /// <summary>
        /// 从设备上传数据
        /// </summary>
        /// <returns></returns>
        public bool UploadDataToDevice(string DevName)
        {
            try
            {
                string strOperModelName = "";
                byte subnetId = 0;
                byte deviceId = 0;
                if (DevName.Contains("\\"))
                {
                    strOperModelName = DevName.Split('\\')[1].Trim();
                    DevName = DevName.Split('\\')[0].Trim();
                    subnetId = byte.Parse(DevName.Split('-')[0].ToString());
                    deviceId = byte.Parse(DevName.Split('-')[1].ToString());
                }
                else
                {
                    subnetId = byte.Parse(DevName.Split('-')[0].ToString());
                    deviceId = byte.Parse(DevName.Split('-')[1].ToString());
                }

                // Only restore mode writes back the remark, which is empty when the name had no
                // "\", and it then waits 300.
                if (CsConst.isRestore)
                {
                    //参数
                    if (RENVETOSysPF.ModifyDeviceMainRemark(subnetId, deviceId, strOperModelName, 0, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(300);
                    }
                    else return false;
                }

                // A null BackupDatas skips the whole transfer and falls through to the final true.
                if (BackupDatas != null)
                {
                    //准备指令
                    byte[] bytSendCMD = new byte[24];

                    // The 24-byte header has zero bytes 0-1, the converted string from byte 2 and
                    // the packet count big-endian in bytes 22-23.
                    strHardwareInformation = "SST39VF1601";
                    byte[] bytCMD = HDLUDP.StringToByte(strHardwareInformation);

                    Array.Copy(bytCMD, 0, bytSendCMD, 2, bytCMD.Length);

                    bytSendCMD[22] = (byte)(BackupDatas.Count / 256);
                    bytSendCMD[23] = (byte)(BackupDatas.Count % 256);

                    //添加指令
                    if (CsConst.mySends.AddBufToSndList(bytSendCMD, 0xCCCC, subnetId,
                        deviceId, true, true, true, false, DevicestrIP, 0))
                    {
                        // Once the header is accepted, the shared restore state is reset: the
                        // finish flag is cleared, the queue is replaced and the target IDs are
                        // recorded for the sends below.
                        CsConst.MyRestoreBlnFinish = false;
                        CsConst.myRestoreQuene = new Queue<byte[]>();
                        CsConst.CurrentRestoreSubnetID = subnetId;
                        CsConst.CurrentRestoreDeviceID = deviceId;
                    }
                    else return false;

                    // t marks the last time a request was served and t1 is the current time while
                    // the queue is empty.
                    DateTime t = DateTime.Now;
                    DateTime t1 = DateTime.Now;

                    // Polls the queue without sleeping until the finish flag is set or a stop or
                    // timeout ends it.
                    while (!CsConst.MyRestoreBlnFinish)
                    {
                        //用户自行退出
                        if (CsConst.isStopDealRestoreBackground)
                        {
                            break;
                        }

                        // The first two bytes of each queued item give the requested packet number
                        // big-endian.
                        if (CsConst.myRestoreQuene.Count > 0)
                        {
                            t = DateTime.Now;
                            byte[] bytCurrent = CsConst.myRestoreQuene.Dequeue();
                            int iRestoreID = bytCurrent[0] * 256 + bytCurrent[1];
                            // A number not in the backup makes Find return null and throws here;
                            // the catch then ends the restore with false.
                            CsConst.mySends.AddBufToSndList6(
                                BackupDatas.Find(p => p.iPacketIndex == iRestoreID).ArrayCurrent,
                                0xCCCC, CsConst.CurrentRestoreSubnetID,
                                    CsConst.CurrentRestoreDeviceID, true, DevicestrIP, HDLUDP.ConstPort);


                            // Progress follows the requested number, so packet 150 of 300 reports
                            // 50.
                            if (!CsConst.MyRestoreBlnFinish)
                            {
                                //更新状态
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(iRestoreID*100/BackupDatas.Count);
                            }
                            else
                            {
                                //更新状态
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(100);
                            }

                            // Resets the idle timer after serving, so the timeout counts only the
                            // time spent waiting.
                            t = DateTime.Now;
                        }
                        else
                        {
                            // Returns false once Compare2 reports a gap above 60000 since the last
                            // request served.
                            t1 = DateTime.Now;
                            if (RENVETOSysPF.Compare2(t1, t) > 60000)
                            {
                                return false;
                            }
                        }
                    }

                    // Reporting 100 and true happens only when the finish flag ended the loop.
                    if (CsConst.MyRestoreBlnFinish)
                    {
                        //更新状态
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(100);
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

            // A user stop reaches here and reports success.
            return true;
        }
        #endregion

    }
}
