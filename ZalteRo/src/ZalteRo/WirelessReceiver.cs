/*
 * Holds a wireless receiver panel's settings and moves them between a device and memory over
 * numbered request codes sent through CsConst.mySends, reading each reply from the shared
 * CsConst.myReceiveTmp.myRevBuf right after a successful send. The download method fills
 * ArrayAdress, ControlWay, DimmingValue and a list of addresses, each with per-key mode, dimmer
 * bits, remarks and, in backup mode, control targets; the upload method sends the same data back
 * in the same layout. ReadDefaultInfo runs a full backup download when offline data names a device
 * type. The static type lists at the end choose the key count, address count and which requests a
 * device gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Panel = ZalteRo.PanelDevices.Panel;

namespace ZalteRo
{

    [Serializable]
    public class WirelessReceiver : Panel
    {

        /// <summary>
        /// Read from byte 26 of the 0x16B7 reply and sent back with 0x16B9; both happen only for
        /// device types in the 325 list.
        /// </summary>
        public byte ControlWay; //开关控制方式
        /// <summary>
        /// Read from byte 27 of the 0xE0E0 reply and sent back as the second byte of the 0xE0E2
        /// payload; device types in the 2000 list skip both.
        /// </summary>
        public byte DimmingValue;    //亮度值

        /// <summary>
        /// One address slot. AddressID is the loop index used in the requests (0 to 3, or 0 to 7
        /// for the 325 list), and its keys carry IDs 1 to the key count.
        /// </summary>
        [Serializable]
        public class Address
        {
            public int AddressID; //地址编号
            public List<RENVETOButton> WirelessReceiverKey;
        }

        /// <summary>
        /// 地址信息
        /// </summary>
        public List<Address> MyAddress = new List<Address>();

        /// <summary>
        /// 下载以后备份时，一些标志用的数据
        /// </summary>
        public byte[] ArrayAdress = new byte[16];

        /// <summary>
        /// Besides the base defaults, this does work only when CsConst.MyEditMode is 0.
        /// </summary>
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            if (CsConst.MyEditMode == 0)
            {
                int DeviceType = 0;
                
                // The first offline entry whose index equals DIndex supplies the device type; if
                // none matches, the type stays 0 and no download happens.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        DeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                if (DeviceType != 0)
                {
                    // Backup mode makes the download read every address and all control targets
                    // instead of a single address.
                    CsConst.isBackUp = true;
                    // Page 0 requests both the basic and the key sections; the three trailing
                    // numbers are not used for selection once backup mode is on.
                    DownLoadWireLessReceiverInfosToBuffer(DeviceName, DeviceType, 0, 0, 0,0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false,false,DeviceType);
                }

                // Runs whether or not a download took place, so every inherited panel key ends
                // with an empty target list.
                for (int i = 0; i < PanelKey.Count; i++)
                {
                    PanelKey[i].KeyTargets = new List<UVCMD.ControlTargets>();
                }
            }
        }

        /// <summary>
        /// 下载无线接收器信息到buffer
        /// </summary>
        /// <param name="strDevName">设备名</param>
        /// <param name="intDeviceType">面板类型</param>
        /// <param name="intActivePage">0全下载;1下载基本信息；2下载按键信息</param>
        public void DownLoadWireLessReceiverInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3)
        {
            // strDevName must look like "subnet-device\remark"; a missing backslash or hyphen
            // throws on indexing, and an id outside 0 to 255 makes byte.Parse throw.
            string strMainRemark = strDevName.Split('\\')[1].Trim();
            string strDeviceAdd = strDevName.Split('\\')[0].Trim();
            byte bySubnetId = byte.Parse(strDeviceAdd.Split('-')[0].ToString());
            byte byDeviceId = byte.Parse(strDeviceAdd.Split('-')[1].ToString());
            byte[] arrBytes = new byte[1];
            if (CsConst.isBackUp)
            {
                // The device's current remark replaces the one in strDevName, so DeviceName is
                // rebuilt from the ids plus the remark read back; if that read fails, nothing is
                // downloaded.
                if (RENVETOSysPF.ReadDeviceMainRemark(bySubnetId, byDeviceId, ref strDeviceAdd))
                {
                    DeviceName = bySubnetId.ToString() + "-" + byDeviceId.ToString() + "\\" + strDeviceAdd;
                }
                else
                    return;
            }
            // Page 0 reads both sections, page 1 only the basic settings, page 2 only the keys;
            // any other value reads nothing and just reports 100.
            if (intActivePage == 0 || intActivePage == 1)
            {
                // Any failed send in this method returns at once, so the matching MyRead2UpFlags
                // entry stays unset and the final 100 progress report is not sent, while data
                // already stored remains.
                if (CsConst.mySends.AddBufToSndList(null, 0xE010, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                {
                    // Sixteen bytes from offset 28 of the reply are kept as-is and later sent back
                    // at offset 3 of the 0xE012 payload.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, ArrayAdress, 0, 16);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return;
                // Progress steps 1, 2 and 3 mark the three basic requests; per-address steps start
                // at 4.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

                if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains(intDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0x16B7, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                    {
                        ControlWay = CsConst.myReceiveTmp.myRevBuf[26];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2);

                if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0xE0E0, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                    {
                        DimmingValue = CsConst.myReceiveTmp.myRevBuf[27];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(3);
                // Set only when every basic request above succeeded.
                MyRead2UpFlags[0] = true;
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (MyAddress == null)
                    MyAddress = new List<Address>();
                // c is the number of keys per address and f the number of addresses. The default
                // is 16 keys by 4 addresses, the 325 list gives 48 by 8, and the 2000 list gives
                // 125 by 4.
                int c=16, f=4;
                if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains(intDeviceType))
                {
                    f =8;
                    c=48;
                }
                else if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                {
                    c = 125;
                }

                for (int m = 0; m < f; m++)
                {
                    // Both buffers start as zeros; for 2000-list types the two reads below are
                    // skipped, so every key gets Mode 0 and both dimmer bits 0.
                    byte[] buffer1 = new byte[c], buffer2 = new byte[c];
                    // Outside backup mode only the address whose index equals num1 is read; the
                    // other slots are left untouched.
                    if (CsConst.isBackUp || m == num1)
                    {
                        bool isAdd = true;
                        Address myAdd = new Address();
                        myAdd.AddressID = m;
                        // An address already held with the same AddressID is reused and updated in
                        // place, so repeated downloads do not create duplicates.
                        for (int index = 0; index < MyAddress.Count; index++)
                        {
                            if (MyAddress[index].AddressID == m)
                            {
                                myAdd = MyAddress[index];
                                isAdd = false;
                                break;
                            }
                        }

                        if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                        {
                            arrBytes = new byte[1];
                            arrBytes[0] = (byte)m;

                            // The one-byte payload is the address index; the reply holds one mode
                            // byte per key starting at offset 25.
                            if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE008, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                            {
                                for (int i = 0; i < c; i++)
                                {
                                    buffer1[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                                }
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(m * 10 + 4);

                        if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                        {
                            arrBytes = new byte[1];
                            arrBytes[0] = (byte)m;

                            // Same address payload; the reply holds one dimmer-flags byte per key
                            // from offset 25, decoded into two bits below.
                            if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE134, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                            {

                                for (byte j = 0; j < c; j++)
                                {
                                    buffer2[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                                }
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(m * 10 + 5);
                        if (myAdd.WirelessReceiverKey == null)
                            myAdd.WirelessReceiverKey = new List<RENVETOButton>();
                        for (int n = 0; n < c; n++)
                        {
                            // Key IDs are 1-based, so n = 0 gives ID 1, and an existing key with
                            // that ID is reused in place.
                            var key = new RENVETOButton()
                            {
                                ID = (byte)(n + 1)
                            };
                            bool isKeyAdd = true;
                            for (int ix = 0; ix < myAdd.WirelessReceiverKey.Count; ix++)
                            {
                                if (myAdd.WirelessReceiverKey[ix].ID == key.ID)
                                {
                                    key = myAdd.WirelessReceiverKey[ix];
                                    isKeyAdd = false;
                                    break;
                                }
                            }

                            key.Mode = buffer1[n];
                            // Bit 0 becomes SaveDimmer and bit 4 IsDimmer; for example 0x11 gives
                            // 1 and 1, and 0x10 gives SaveDimmer 0, IsDimmer 1. Upload packs them
                            // back the same way.
                            key.SaveDimmer = (byte)(buffer2[n] & 1);
                            key.IsDimmer = (byte)((buffer2[n] >> 4) & 1);
                            
                            if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                            {
                                // A failed remark read for any key ends the whole download at this
                                // point.
                                if (!key.ReadButtonRemark(bySubnetId, byDeviceId, intDeviceType, true, m, DevicestrIP))
                                    return;
                            }
                            if (CsConst.isBackUp)
                            {
                                // Targets are rebuilt from scratch on each backup read, so earlier
                                // entries are dropped.
                                key.KeyTargets = new List<UVCMD.ControlTargets>();
                                byte[] singleTargetModes = new byte[] {1,2,3,6 };
                                int nNum = 0;
                                // Modes 1, 2, 3 and 6 read a single target; any other mode reads
                                // 15, or 5 for types in the 2000 list.
                                if (singleTargetModes.Contains(key.Mode))
                                    nNum = 1;
                                else
                                {
                                    nNum = 15;
                                    if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                                        nNum = 5;
                                }

                                for (int indexk = 1; indexk <= nNum; indexk++)
                                {
                                    // The request payload is key ID, 1-based target index, address
                                    // index; for example key 3, target 2 at address 1 sends {3, 2,
                                    // 1}.
                                    arrBytes = new byte[3];
                                    arrBytes[0] = (byte)(n + 1);
                                    arrBytes[1] = (byte)indexk;
                                    arrBytes[2] = (byte)m;
                                    UVCMD.ControlTargets myking = new UVCMD.ControlTargets();
                                    if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE000, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                                    {
                                        // Reply bytes 27 to 33 give the target type, subnet,
                                        // device and four parameters, read in that order.
                                        myking.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                        myking.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                        myking.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                        myking.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                        myking.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                        myking.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                        myking.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                        HDLUDP.TimeBetwnNext(1);
                                    }
                                    else
                                        return;
                                    key.KeyTargets.Add(myking);
                                }
                            }
                            if (isKeyAdd)
                                myAdd.WirelessReceiverKey.Add(key);

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(m * 10 + 5 + (5 * n) / c);
                        }
                        if (isAdd)
                        {
                            // A new address goes in after every existing one with a smaller
                            // AddressID, which keeps an ascending list in order; with IDs 0 and 3
                            // present, ID 2 gets num 1 and the list becomes 0, 2, 3.
                            int addid = myAdd.AddressID;
                            int num = 0;
                            for (int ix = 0; ix < MyAddress.Count; ix++)
                            {
                                if (addid > MyAddress[ix].AddressID)
                                {
                                    num++;
                                }
                            }
                            MyAddress.Insert(num, myAdd);
                        }
                    }
                }

                // Set once the address loop finishes, even if num1 matched no address index and
                // nothing was read.
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }

        /// <summary>
        /// 上传无线接收器信息到设备
        /// </summary>
        /// <param name="strDevName">设备名</param>
        /// <param name="intDeviceType">设备类型</param>
        /// <param name="intActivePage">页面选择：0全上传;1上传基本信息；2上传按键信息</param>
        public void UploadWireLessReceiverInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3)
        {
            string strMainRemark = strDevName.Split('\\')[1].Trim();
            string strDeviceAdd = strDevName.Split('\\')[0].Trim();
            byte bySubnetId = byte.Parse(strDeviceAdd.Split('-')[0].ToString());
            byte byDeviceId = byte.Parse(strDeviceAdd.Split('-')[1].ToString());
            byte[] arrBytes = null;
            // In restore mode the remark part of strDevName is written to the device first, and a
            // failure there stops the upload before anything else is sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bySubnetId, byDeviceId, strMainRemark, intDeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return;
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                // The first three payload bytes stay zero and the 16 bytes kept from the 0xE010
                // download go at offsets 3 to 18.
                arrBytes = new byte[19];
                Array.Copy(ArrayAdress, 0, arrBytes, 3, 16);

                if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE012, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

                if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains(intDeviceType))
                {
                    arrBytes = new byte[1];
                    arrBytes[0] = ControlWay;

                    if (CsConst.mySends.AddBufToSndList(arrBytes, 0x16B9, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                        return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2);

                if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                {
                    // Byte 0 of this payload is left at zero and only byte 1 carries DimmingValue.
                    arrBytes = new byte[2];
                    arrBytes[1] = DimmingValue;

                    if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE0E2, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                        return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(3);
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                // Addresses go out in list order; outside restore mode only the one whose
                // AddressID equals num1 is sent.
                foreach (Address add in MyAddress)
                {
                    if (add.AddressID == num1 || CsConst.isRestore)
                    {
                        if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(intDeviceType))
                        {
                            // Payload is one mode byte per key in list order followed by the
                            // address index, so 16 keys give 17 bytes; the key count comes from
                            // the stored list, not from the device type.
                            arrBytes = new byte[add.WirelessReceiverKey.Count + 1];
                            for (int i = 0; i < add.WirelessReceiverKey.Count; i++)
                            {
                                arrBytes[i] = add.WirelessReceiverKey[i].Mode;
                            }
                            arrBytes[arrBytes.Length - 1] = Convert.ToByte(add.AddressID);


                            if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE00A, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                                return;
                        }

                        // The dimmer-flag bytes are written only during restore, although they are
                        // always read on download.
                        if (CsConst.isRestore)
                        {
                            arrBytes = new byte[add.WirelessReceiverKey.Count + 1];
                            for (byte i = 0; i < add.WirelessReceiverKey.Count; i++)
                            {
                                var key = add.WirelessReceiverKey[i];
                                // Reverses the download decoding: IsDimmer 1 and SaveDimmer 1 give
                                // 0x10 + 1 = 0x11.
                                arrBytes[i] = (byte)((key.IsDimmer << 4) + key.SaveDimmer);
                            }
                            arrBytes[arrBytes.Length - 1] = Convert.ToByte(add.AddressID);

                            if (CsConst.mySends.AddBufToSndList(arrBytes, 0xE136, bySubnetId, byDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP,0))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                                return;
                        }

                        for (int i = 0; i < add.WirelessReceiverKey.Count; i++)
                        {
                            // Remarks are written for every key of a selected address; a failure
                            // on any key ends the upload without the final 100 report.
                            if (!add.WirelessReceiverKey[i].ModifyButtonRemark(bySubnetId, byDeviceId, intDeviceType, true, add.AddressID, DevicestrIP))
                                return;
                            if (CsConst.isRestore)
                            {
                                // Control targets are written back only in restore mode, which
                                // matches download reading them only in backup mode.
                                if (!add.WirelessReceiverKey[i].SaveTargetInfo(bySubnetId, byDeviceId, intDeviceType, true, add.AddressID, DevicestrIP))
                                    return;
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress((i * 10) / add.WirelessReceiverKey.Count + add.AddressID * 10);
                        }
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }
    }

    /// <summary>
    /// Device-type tables that the receiver code checks with Contains against the type it is given.
    /// </summary>
    public static class WireLessReceiverTypeList
    {
        /// <summary>
        /// Device types listed as wireless receivers, by type number.
        /// </summary>
        public static readonly int[] RENVETOWireLessReceiverTypeList = { 59,//DH-IR2X3-11A
                                                                     325,//	RENVETO-WP3812H
                                                                     2009//RENVETO-LTRCMS1.1        
                                                                   };

        /// <summary>
        /// Types in this list get 8 addresses of 48 keys and the extra control-way read and write
        /// (0x16B7 and 0x16B9).
        /// </summary>
        public static readonly int[] RENVETOWireLessReceiverTypeListSpecial325 =  {
                                                                               325//	RENVETO-WP3812H
                                                                               };

        /// <summary>
        /// Types in this list get 125 keys and skip the dimming-value requests and the per-address
        /// mode and dimmer-flag requests; remarks are not read for their keys on download, and
        /// their targets are read 5 at a time instead of 15.
        /// </summary>
        public static readonly int[] RENVETOWireLessReceiverTypeListSpecial2000 = {
            2000 //无线温控器
                                                                              };

        /// <summary>
        /// Type 2009 sits here on its own, apart from the other lists.
        /// </summary>
        public static readonly int[] RENVETOWireLessReceiverTypeListSpecial2009 = {
            2009 //RENVETO-LTRCMS
                                                                              };
    }
}
