/*
 * Keeps an in-memory copy of one bus RCU device's settings and moves it between the device and
 * memory. The settings are 22 channels, a per-type number of dry contacts, and 180 groups of 16
 * control targets each. ReadDefaultInfo finds the device type in the offline data, turns on backup
 * mode, downloads everything, then passes this object on to the public device list. Download and
 * upload send one request per item through the shared send queue and read replies from the shared
 * receive buffer. Upload sends only items marked isSave unless restore mode is on. Any failed
 * request ends the method at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    [Serializable]
    public class NewBusRCU : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Offline device index that ReadDefaultInfo matches against the offline data list.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Name in the form "subnet-device\remark". A backup download rewrites it with the remark
        /// the device reports.
        /// </summary>
        public string Devname;

        /// <summary>
        /// Works only in edit mode 0. A device index with no match in the offline data leaves the
        /// type at 0, and then nothing happens.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (CsConst.MyEditMode == 0)
            {
                int IndexTmp = 0;
                // The first entry whose index equals DIndex supplies the device type.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        IndexTmp = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                if (IndexTmp != 0)
                {
                    // Sets the global backup flag, which this method never resets. While it is on,
                    // the download first reads the device remark and reads all 180 groups instead
                    // of one.
                    CsConst.isBackUp = true;

                    // Page 0 selects every section, and num1 has no effect while backup mode is
                    // on.
                    DownloadMHRCUInforsFrmDevice(Devname, IndexTmp, 0, 0, 0);

                    //将备份中的内容添加到F公有设备中
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, IndexTmp);
                }
            }
        }

        /// <summary>
        /// 通道
        /// </summary>
        [Serializable]
        public class Channel
        {
            public byte ID;
            public string Remark;
            public byte LoadType;
            public int AutoClose;

            public bool isSave;
        }
        [Serializable]
        public class myDryContact
        {
            public int ID;
            public string Remark;

            public byte Mode;

            public int ONDelay;
            public int OFFDelay;

            public byte ONGroup;
            public byte OFFGroup;

            public bool isSave;
        }
        [Serializable]
        public class myGroup
        {
            public byte ID;
            public List<UVCMD.ControlTargets> myTarget = new List<UVCMD.ControlTargets>(); 
        }

        /// <summary>
        /// Channels in device order, IDs 1 to 22. Each download rebuilds this list from scratch.
        /// </summary>
        public List<ZalteRo.NewBusRCU.Channel> myChannel = new List<Channel>();
        /// <summary>
        /// Dry contacts keyed by ID. A download updates entries in place by ID and appends new
        /// ones.
        /// </summary>
        public List<myDryContact> MSKeys = new List<myDryContact>();
        /// <summary>
        /// Groups kept sorted by ascending ID, each holding the targets read for it.
        /// </summary>
        public List<myGroup> myGroupList = new List<myGroup>();

        /// <summary>
        /// Entries 0 to 3 are set when the General, Channel, Dry Contact and Event sections have
        /// been read. Entry 2 stops an Event-page read from fetching the dry contacts again.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// 从设备读取参数
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="deviceType"></param>
        /// <param name="intActivePage"></param>
        public void DownloadMHRCUInforsFrmDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            // The name must contain a backslash and a numeric "a-b" part, with each number from 0
            // to 255, or the parse throws. For example, "1-20\Lobby" gives subnet 1 and device 20.
            string devType_Remark = strDevName.Split('\\')[1].Trim();
            string devNum = strDevName.Split('\\')[0].Trim();
            //子网ID
            byte subnetID = byte.Parse(devNum.Split('-')[0].ToString());
            //设备ID
            byte deviceID = byte.Parse(devNum.Split('-')[1].ToString());

            byte[] param = null;

            // The dry contact count comes from the inherited intDeviceType field, not from the
            // deviceType argument.
            int maxNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(this.intDeviceType);

            if (CsConst.isBackUp)
            {
                // Asks for the device remark with command 0x000E and no payload. If this fails,
                // the whole download stops before any section is read.
                if (CsConst.mySends.AddBufToSndList(param, 0x000E, subnetID, deviceID, false, true, true, false, this.DevicestrIP, 0))
                {
                    byte[] tmp = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        // The remark is the 20 reply bytes starting at offset 25 of the shared
                        // receive buffer.
                        tmp[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }

                    this.Devname = subnetID.ToString() + "-" + deviceID.ToString() + "\\" + HDLPF.Byte2String(tmp);

                    // Pauses before the next request, as happens after every successful read
                    // below.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
            }
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_General)
            {
                // The General section reads nothing here; it only marks itself as read.
                MyRead2UpFlags[0] = true;                
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(10);
                }
            }
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_Channel)
            {
                // The list is replaced before reading. A failure partway through leaves only the
                // channels read so far.
                myChannel = new List<NewBusRCU.Channel>();

                for (byte i = 1; i <= 22; i++)
                {
                    NewBusRCU.Channel One = new Channel();
                    One.ID = i;

                    // Each request sets the shared check flag and parameter byte to the channel ID
                    // before sending. The flag is cleared afterwards whether the send succeeds or
                    // fails.
                    CsConst.IsCheckParam1 = true;
                    param = new byte[1];
                    param[0] = i;
                    CsConst.bytParam1 = param[0];
                    if (CsConst.mySends.AddBufToSndList(param, 0x3333, subnetID, deviceID, false, true, true, false, this.DevicestrIP, 0))
                    {
                        byte[] tp = new byte[20];
                        for (int x = 0; x < 20; x++)
                        {
                            // The channel remark occupies bytes 27 to 46 and the load type byte
                            // 47. Auto-close is big-endian in bytes 48 and 49, so bytes 0x01 and
                            // 0x2C give 300.
                            tp[x] = CsConst.myReceiveTmp.myRevBuf[27 + x];
                        }
                        One.Remark = HDLPF.Byte2String(tp);

                        //load
                        One.LoadType = CsConst.myReceiveTmp.myRevBuf[47];

                        //AutoClose
                        One.AutoClose = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];

                        One.isSave = false;
                        HDLUDP.TimeBetwnNext(20);
                        myChannel.Add(One);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                    CsConst.IsCheckParam1 = false;
                    if (CsConst.calculationWorker != null)
                    {
                        if (CsConst.calculationWorker.IsBusy)
                        {
                            // Integer progress from 10 to 20. Channel 11 reports 10 + 110/22 = 15.
                            CsConst.calculationWorker.ReportProgress(10 + i * 10 / 22);
                        }
                    }
                }

                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(20);
                }
            }
            //干接
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_DryContact || (intActivePage == (int)NewBusRCUTabPageEnum.Tp_Event && !MyRead2UpFlags[2]))
            {
                // Existing entries are kept. An entry whose ID is above maxNum survives untouched.
                if(MSKeys == null) MSKeys = new List<myDryContact>();
                for (int i = 1; i <= maxNum; i++)
                {
                    bool isAdd = true;
                    myDryContact Item = new myDryContact();
                    for (int j = 0; j < MSKeys.Count; j++)
                    {
                        if (MSKeys[j].ID == i)
                        {
                            Item = MSKeys[j];
                            isAdd = false;
                            break;
                        }
                    }

                    Item.ID = i;

                    param = new byte[2];
                    // Sends the ID as high and low bytes, so ID 300 becomes 1 and 44.
                    param[0] = Convert.ToByte(Item.ID / 256);
                    param[1] = Convert.ToByte(Item.ID % 256);

                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = param[0];
                    CsConst.bytParam2 = param[1];
                    if (CsConst.mySends.AddBufToSndList(param, 0xD210, subnetID, deviceID, false, true, true, false, this.DevicestrIP, 0))
                    {
                        byte[] tp = new byte[20];
                        for (int x = 0; x < 20; x++)
                        {
                            // The reply holds the remark in bytes 28 to 47 and the mode in byte
                            // 48. It holds the big-endian ON and OFF delays in bytes 49–50 and
                            // 51–52, and the ON and OFF group numbers in bytes 53 and 54.
                            tp[x] = CsConst.myReceiveTmp.myRevBuf[28 + x];
                        }
                        Item.Remark = HDLPF.Byte2String(tp);
                        Item.Mode = CsConst.myReceiveTmp.myRevBuf[48];
                        Item.ONDelay = CsConst.myReceiveTmp.myRevBuf[49] * 256 + CsConst.myReceiveTmp.myRevBuf[50];
                        Item.OFFDelay = CsConst.myReceiveTmp.myRevBuf[51] * 256 + CsConst.myReceiveTmp.myRevBuf[52];
                        Item.ONGroup = CsConst.myReceiveTmp.myRevBuf[53];
                        Item.OFFGroup = CsConst.myReceiveTmp.myRevBuf[54];
                        Item.isSave = false;
                        if (isAdd == true)
                        {
                            MSKeys.Add(Item);
                        }
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false;
                        return;
                    }
                    CsConst.IsCheckParam2 = false;
                    if (CsConst.calculationWorker != null)
                    {
                        if (CsConst.calculationWorker.IsBusy)
                        {
                            // When maxNum is 0 the loop does not run, so this division is never
                            // reached with a zero divisor.
                            CsConst.calculationWorker.ReportProgress(20 + i * 10 / maxNum);
                        }
                    }
                }

                MyRead2UpFlags[2] = true;
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(30);
                }
            }
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_Event)
            {
                if (myGroupList == null) myGroupList = new List<myGroup>();
                // A byte counter is enough because the loop stops at 180.
                for (byte i = 1; i <= 180; i++)
                {
                    // Outside backup mode, only the group whose number equals num1 is read. A num1
                    // outside 1 to 180 reads no group, yet the section is still marked as read.
                    if (CsConst.isBackUp || i == num1)
                    {
                        bool isAdd = true;
                        myGroup Item = new myGroup();
                        for (int j = 0; j < myGroupList.Count; j++)
                        {
                            if (myGroupList[j].ID == i)
                            {
                                Item = myGroupList[j];
                                isAdd = false;
                                break;
                            }
                        }
                        Item.ID = i;
                        // The target list is always rebuilt, so an existing group loses its old
                        // targets before the 16 are re-read.
                        Item.myTarget = new List<UVCMD.ControlTargets>();
                        for (byte j = 1; j <= 16; j++)
                        {
                            param = new byte[2];
                            param[0] = i;
                            param[1] = j;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = param[0];
                            CsConst.bytParam2 = param[1];
                            // The eighth argument is true only when the device type is in the
                            // wireless type list.
                            if (CsConst.mySends.AddBufToSndList(param, 0xE000, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), this.DevicestrIP, 0))
                            {
                                UVCMD.ControlTargets target = new UVCMD.ControlTargets();
                                target.ID = j;
                                //Type
                                target.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                //subnetID
                                target.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                //deviceID
                                target.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                //Param1
                                target.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                //Param2
                                target.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                //Param3
                                target.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                //Param4
                                target.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                target.isSave = false;
                                Item.myTarget.Add(target);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;
                        }
                        // A new group goes in after every existing group with a smaller ID, which
                        // keeps the list sorted. With IDs 2, 5 and 9 and a new group 6, the index
                        // is 2, giving 2, 5, 6, 9.
                        if (isAdd)
                        {
                            byte element = i;
                            int index = 0;
                            for (int j = 0; j < myGroupList.Count; j++)
                            {
                                if (element > myGroupList[j].ID)
                                {
                                    index++;
                                }
                            }
                            myGroupList.Insert(index, Item);
                        }
                    }
                    if (CsConst.calculationWorker != null)
                    {
                        if (CsConst.calculationWorker.IsBusy)
                        {
                            // Progress is reported for all 180 numbers, including skipped ones.
                            // Group 90 reports 30 + 1800/180 = 40.
                            CsConst.calculationWorker.ReportProgress(30 + i * 20 / 180);
                        }
                    }
                }

                MyRead2UpFlags[3] = true;
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(50);
                }
            }
            // Progress jumps straight from 50 to 100 because no further sections follow.
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(100);
                }
            }
        }

        /// <summary>
        /// 把参数上传到设备中
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="deviceType"></param>
        /// <param name="intActivePage"></param>
        public void UploadPanelInfosToDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            // Parsed the same way as in the download. strDevName is reduced to its "subnet-device"
            // part.
            string devType_Remark = strDevName.Split('\\')[1].Trim();
            strDevName = strDevName.Split('\\')[0].Trim();
            //子网ID
            byte subnetID = byte.Parse(strDevName.Split('-')[0].ToString());
            //设备ID
            byte deviceID = byte.Parse(strDevName.Split('-')[1].ToString());

            byte[] param= null;

            if (CsConst.isRestore)
            {
                // In restore mode the device remark is written first, and a failure stops the
                // whole upload.
                if (RENVETOSysPF.ModifyDeviceMainRemark(subnetID, deviceID, devType_Remark, deviceType, this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(1);
                }
            }
            // The General section sends nothing.
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_General)
            {                
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(10);
                }
            }
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_Channel)
            {
                for (int i = 0; i < myChannel.Count; i++)
                {
                    // An item is sent when it is marked as changed, or for every item in restore
                    // mode.
                    if (myChannel[i].isSave || CsConst.isRestore)
                    {
                        // The 24-byte payload is the ID, the remark in bytes 1 to 20, the load
                        // type in byte 21, and auto-close big-endian in bytes 22 and 23.
                        param = new byte[24];

                        //ID
                        param[0] = myChannel[i].ID;
                        //Remark
                        byte[] tmp = HDLUDP.StringToByte(myChannel[i].Remark);
                        // Remarks longer than 20 bytes are cut to 20. Shorter ones leave the
                        // remaining bytes at zero from the new array.
                        if (tmp.Length > 20)
                            Array.Copy(tmp, 0, param, 1, 20);
                        else
                            Array.Copy(tmp, 0, param, 1, tmp.Length);

                        param[21] = myChannel[i].LoadType;

                        // AutoClose must be between 0 and 65535, or Convert.ToByte throws.
                        param[22] = Convert.ToByte(myChannel[i].AutoClose / 256);
                        param[23] = Convert.ToByte(myChannel[i].AutoClose % 256);

                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = param[0];
                        if (CsConst.mySends.AddBufToSndList(param, 0x3335, subnetID, deviceID, false, true, true, false, this.DevicestrIP, 0))
                        {
                            // The change mark is cleared only after a successful send, so items
                            // not reached after a failure stay marked.
                            myChannel[i].isSave = false;
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    if (CsConst.calculationWorker != null)
                    {
                        if (CsConst.calculationWorker.IsBusy)
                        {
                            // Runs only inside the loop, where Count is at least 1, so there is no
                            // division by zero.
                            CsConst.calculationWorker.ReportProgress(10 + i * 10 / myChannel.Count);
                        }
                    }
                }
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(20);
                }
            }
            // Unlike the download, dry contacts are uploaded whenever the Event page is requested.
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_DryContact || intActivePage == (int)NewBusRCUTabPageEnum.Tp_Event)
            {
                for (int i = 0; i < MSKeys.Count; i++)
                {
                    if (MSKeys[i].isSave || CsConst.isRestore)
                    {
                        // The 29-byte payload is the ID's high and low bytes, the remark in bytes
                        // 2 to 21, the mode in byte 22, the ON and OFF delays big-endian in bytes
                        // 23–24 and 25–26, and the ON and OFF groups in bytes 27 and 28.
                        param = new byte[29];

                        //ID
                        param[0] = Convert.ToByte(MSKeys[i].ID/256);
                        param[1] = Convert.ToByte(MSKeys[i].ID % 256);

                        //Remark
                        byte[] tmp = HDLUDP.StringToByte(MSKeys[i].Remark);
                        if (tmp.Length > 20)
                            Array.Copy(tmp, 0, param, 2, 20);
                        else
                            Array.Copy(tmp, 0, param, 2, tmp.Length);

                        param[22] = MSKeys[i].Mode;

                        // Delays must stay between 0 and 65535, or Convert.ToByte throws.
                        param[23] = Convert.ToByte(MSKeys[i].ONDelay / 256);
                        param[24] = Convert.ToByte(MSKeys[i].ONDelay % 256);

                        param[25] = Convert.ToByte(MSKeys[i].OFFDelay / 256);
                        param[26] = Convert.ToByte(MSKeys[i].OFFDelay % 256);

                        param[27] = MSKeys[i].ONGroup;
                        param[28] = MSKeys[i].OFFGroup;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = param[0];
                        CsConst.bytParam2 = param[1];
                        if (CsConst.mySends.AddBufToSndList(param, 0xD220, subnetID, deviceID, false, true, true, false, this.DevicestrIP, 0))
                        {
                            MSKeys[i].isSave = false;
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        CsConst.IsCheckParam2 = false;
                    }
                    if (CsConst.calculationWorker != null)
                    {
                        if (CsConst.calculationWorker.IsBusy)
                        {
                            CsConst.calculationWorker.ReportProgress(20 + 10 * i / MSKeys.Count);
                        }
                    }
                }
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(30);
                }
            }
            if (intActivePage == 0 || intActivePage == (int)NewBusRCUTabPageEnum.Tp_Event)
            {
                // Each target is written separately, keyed by group ID and target ID, so the order
                // of the list does not affect what the device receives.
                for (int j = 0; j < myGroupList.Count; j++)
                {
                    for (int k = 0; k < myGroupList[j].myTarget.Count; k++)
                    {
                        if (myGroupList[j].myTarget[k].isSave || CsConst.isRestore)
                        {
                            // The 9-byte payload is the group ID and target ID followed by the
                            // same seven target bytes the download reads.
                            param = new byte[9];
                            param[0] = myGroupList[j].ID;
                            param[1] = myGroupList[j].myTarget[k].ID;
                            param[2] = myGroupList[j].myTarget[k].Type;
                            param[3] = myGroupList[j].myTarget[k].SubnetID;
                            param[4] = myGroupList[j].myTarget[k].DeviceID;
                            param[5] = myGroupList[j].myTarget[k].Param1;
                            param[6] = myGroupList[j].myTarget[k].Param2;
                            param[7] = myGroupList[j].myTarget[k].Param3;
                            param[8] = myGroupList[j].myTarget[k].Param4;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = myGroupList[j].ID;
                            CsConst.bytParam2 = myGroupList[j].myTarget[k].ID;
                            if (CsConst.mySends.AddBufToSndList(param, 0xE002, subnetID, deviceID, false, true, true, false, this.DevicestrIP, 0))
                            {
                                myGroupList[j].myTarget[k].isSave = false;
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;
                        }
                    }
                    if (CsConst.calculationWorker != null)
                    {
                        if (CsConst.calculationWorker.IsBusy)
                        {
                            // Progress runs from 30 to 50 by group position, not group ID.
                            CsConst.calculationWorker.ReportProgress(30 + j * 20 / myGroupList.Count);
                        }
                    }
                }
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(50);
                }
            }
            if (CsConst.calculationWorker != null)
            {
                if (CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(100);
                }
            }
        }
    }
}
