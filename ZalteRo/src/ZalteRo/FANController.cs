/*
 * Reads and writes a fan controller's channel names and its power-restore memory byte through the
 * shared send queue. DownloadInfosToDevice reads data from the device: the device name when
 * backing up, the remarks for channels 1 to 4, and the memory byte for types in the power-restore
 * list. UploadInfosToDevice writes those remarks and that byte back, and first renames the device
 * when restoring. ReadDefaultInfo finds the device type in the offline data, downloads, stores the
 * backup, and then names each channel after the matching project device. Each reply is read from
 * CsConst.myReceiveTmp straight after its send, so sends must run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Media;

using System.Security.Cryptography;
using Newtonsoft.Json;//要安裝NuGet套件Newtonsoft.Json
using System.Web.Script.Serialization;//要加入Reference C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.5\System.Web.Extensions.dll

namespace ZalteRo
{
    [Serializable()]
    public class FANController : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Only index 0 is ever set here, by DownloadInfosToDevice once the channel page has been
        /// read.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        public int DIndex;
        public string Devname;

        public List<Channel> Channels;
        [Serializable()]
        public class Channel
        {
            public int ID;
            public string Remark;
        }
        /// <summary>
        /// Sent as the single payload byte of command 0x3522 and filled from byte 25 of the read
        /// reply, but only for power-restore device types.
        /// </summary>
        public byte bytMemory = 0x00;
        public void ReadDefaultInfo()
        {
            if (Channels == null) { this.Channels = new List<Channel>(); }

            if (CsConst.MyEditMode == 0)
            {
                // Stays 0 when DIndex has no offline record, and then nothing is read or named.
                int wdDeviceType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        wdDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (wdDeviceType != 0) //如果抓到裝置型號
                {
                    // With isBackUp set, the download also reads the device name and overwrites
                    // Devname, so the backup call below gets the name read from the device.
                    CsConst.isBackUp = true;
                    // A failed download returns before the backup is stored, and Channels may then
                    // hold fewer than four entries.
                    if (!this.DownloadInfosToDevice(this.Devname, wdDeviceType, 0)) { return; }//讀取Channel設定值

                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, wdDeviceType);//將備份資料儲存到Devices


                    // Zones, floors, rooms and devices are searched in order, and the first device
                    // whose DeviceDataIndex and Channel match gives the remark; the isMatch checks
                    // end every outer loop.
                    for (int m = 0; m < this.Channels.Count; m++)
                    {
                        bool isMatch = false;
                        for (int i = 0; i < CsConst.myZoneList.Count; i++)
                        {
                            if (isMatch) { break; }
                            for (int j = 0; j < ((ZoneProperty)CsConst.myZoneList[i]).FloorList.Count; j++)
                            {
                                if (isMatch) { break; }
                                for (int k = 0; k < ((ZoneProperty)CsConst.myZoneList[i]).FloorList[j].RoomList.Count; k++)
                                {
                                    if (isMatch) { break; }
                                    for (int l = 0; l < ((ZoneProperty)CsConst.myZoneList[i]).FloorList[j].RoomList[k].myDeviceList.Count; l++)
                                    {
                                        DeviceForProject myDeviceForProject = ((ZoneProperty)CsConst.myZoneList[i]).FloorList[j].RoomList[k].myDeviceList[l];
                                        if (myDeviceForProject.DeviceDataIndex == this.DIndex && myDeviceForProject.Channel == Channels[m].ID)
                                        {
                                            isMatch = true;
                                            Channels[m].Remark = myDeviceForProject.strName;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // An unmatched channel keeps its downloaded remark, and only a null or
                        // empty one gets "<ini value>-<ID>", for example "...-3" for channel 3.
                        if (!isMatch)
                        {
                            if (Channels[m].Remark == null || Channels[m].Remark == "")
                            {
                                Channels[m].Remark = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "01000", "") + "-" + this.Channels[m].ID.ToString();
                            }
                        }
                    }
                }
            }
        }
        public bool UploadInfosToDevice(string strDevName, int wdDeviceType, int intActivePage)
        {
            // Expects "subnet-device\name", so "1-25\Living" gives name "Living", subnet 1 and
            // device 25; a missing '\' or '-' throws an index error, and a part that is not
            // numeric or is above 255 makes Byte.Parse throw.
            string strName = strDevName.Split('\\')[1].Trim();
            byte bytSubnetID, bytDeviceID;
            strDevName = strDevName.Split('\\')[0].Trim();
            bytSubnetID = Byte.Parse(strDevName.Split('-')[0].ToString());
            bytDeviceID = Byte.Parse(strDevName.Split('-')[1].ToString());
            byte[] myvalue = new byte[20];
            if (CsConst.isRestore)
            {
                // A failed rename during restore returns before any channel is written.
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubnetID, bytDeviceID, strName, wdDeviceType, this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                for (int i = 0; i < this.Channels.Count; i++)
                {
                    // Layout is 0x10, 0x00, then the channel ID, then up to 20 remark bytes,
                    // zero-padded; longer remarks are cut at 20 bytes. Convert.ToByte throws if an
                    // ID is above 255.
                    byte[] Cmdbyt = new byte[23];
                    Cmdbyt[0] = 0x10;
                    Cmdbyt[1] = 0x00;
                    Cmdbyt[2] = Convert.ToByte(Channels[i].ID);
                    myvalue = HDLUDP.StringToByte(Channels[i].Remark);
                    if (myvalue.Length > 20)
                    {
                        Array.Copy(myvalue, 0, Cmdbyt, 3, 20);
                    }
                    else
                    {
                        Array.Copy(myvalue, 0, Cmdbyt, 3, myvalue.Length);
                    }
                    if (CsConst.mySends.AddBufToSndList(Cmdbyt, 0xE44C, bytSubnetID, bytDeviceID, false, true, true, false, this.DevicestrIP) == true) //加入傳送Buffer，等待被傳送出去。
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((i * 100 / this.Channels.Count) / 10);
                }

				if (FanModuleDeviceTypeList.RENVETOFanModuleWithPowerRestoreDeviceTypeList.Contains(wdDeviceType))
				{
					byte[] Cmdbyt = new byte[1];
					Cmdbyt[0] = this.bytMemory;
					// The flag is cleared on both the success and the failure path, so it is only
					// set for this one send.
					CsConst.isCheckF5orF8 = true;
					if (CsConst.mySends.AddBufToSndList(Cmdbyt, 0x3522, bytSubnetID, bytDeviceID, false, true, true, false, this.DevicestrIP) == true)
					{
						CsConst.isCheckF5orF8 = false;
						HDLUDP.TimeBetwnNext(20);
					}
					else
					{
						CsConst.isCheckF5orF8 = false;
						return false;
					}
					CsConst.isCheckF5orF8 = false;
				}
			}
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
        public bool DownloadInfosToDevice(string strDevName, int wdDeviceType, int intActivePage)
        {
            string strName = strDevName.Split('\\')[1].Trim();
            byte bytSubnetID, bytDeviceID;
            strDevName = strDevName.Split('\\')[0].Trim();
            bytSubnetID = Convert.ToByte(strDevName.Split('-')[0].ToString());
            bytDeviceID = Convert.ToByte(strDevName.Split('-')[1].ToString());
            byte[] myvalue = null;
            //讀主裝置名稱
            if (CsConst.isBackUp)
            {
                // A null payload asks for the device name, and the reply carries it at bytes 25 to
                // 44 of myRevBuf.
                if (CsConst.mySends.AddBufToSndList(myvalue, 0x000E, bytSubnetID, bytDeviceID, false, true, true, false, this.DevicestrIP) == true)
                {
                    byte[] bytName = new byte[20];
                    for (int k = 0; k < 20; k++)
                        bytName[k] = CsConst.myReceiveTmp.myRevBuf[25 + k];
                    // Rebuilds Devname in the same "subnet-device\name" form that both transfer
                    // methods parse.
                    Devname = bytSubnetID.ToString() + "-" + bytDeviceID.ToString() + "\\" + HDLPF.Byte2String(bytName);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

            //讀取Channel設定值
            if (intActivePage == 0 || intActivePage == 1)
            {
                // The list is replaced before reading, so a failure part-way leaves only the
                // channels read so far.
                this.Channels = new List<Channel>();

                myvalue = new byte[3];
                myvalue[0] = 0x10;
                myvalue[1] = 0x00;
                // IDs 1 to 4 are always used, whatever the device type.
                for (int i = 1; i <= 4; i++)
                {
                    Channel myChannel = new Channel();
                    myChannel.ID = (byte)i;
                    myvalue[2] = (byte)i;
                    if (CsConst.mySends.AddBufToSndList(myvalue, 0xE44A, bytSubnetID, bytDeviceID, false, true, true, false, this.DevicestrIP) == true)
                    {
                        byte[] bytName = new byte[20];
                        for (int k = 0; k < 20; k++)
                            bytName[k] = CsConst.myReceiveTmp.myRevBuf[28 + k];
                        myChannel.Remark = HDLPF.Byte2String(bytName);
                        Channels.Add(myChannel);
                        HDLUDP.TimeBetwnNext(10);
                        // Gives progress 2, 5, 7 and then 10 for channels 1 to 4.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((10 * i / 4));
                    }
                    else
                    {
                        return false;
                    }
                }

                //取得電源記憶Flag
                if (FanModuleDeviceTypeList.RENVETOFanModuleWithPowerRestoreDeviceTypeList.Contains(wdDeviceType))
				{
					// 13600 is 0x3520 written in decimal; this is the read request that goes with
					// the 0x3522 write in UploadInfosToDevice.
					if (CsConst.mySends.AddBufToSndList(null, 13600, bytSubnetID, bytDeviceID, false, true, true, false, this.DevicestrIP) == true)
					{
						//讀取Byte
						this.bytMemory = CsConst.myReceiveTmp.myRevBuf[25];
					}
					else
					{
						return false;
					}
				}

                // Set only after all four channels, and the memory byte where it applies, have
                // been read.
                this.MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;

        }
    }
}
