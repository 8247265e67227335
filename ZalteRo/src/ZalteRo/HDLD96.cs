/*
 * Keeps a device's 48 channel remarks and its group remarks, brightness bytes and rise/fall times,
 * and moves them between memory and the device one frame at a time through CsConst.mySends.
 * DownloadD96InfosToBuffer reads each channel and group and merges the replies into Channels and
 * Groups by index. UploadD96InfosToDevice writes back entries whose save flags are set, or every
 * entry when CsConst.isRestore is set. Both methods share CsConst state: the
 * IsCheckParam1/bytParam1 pair set around each send, the reply in CsConst.myReceiveTmp, and
 * progress reported to calculationWorker when it is busy. Groups at or above half the group count
 * have no frames of their own; their bytes travel in the second half of the frame of the group
 * that many below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;

namespace ZalteRo
{
    #region HDLD96

    /// <summary>
    /// Serializable container for one device's settings; Channels and Groups are matched by their
    /// index field during download, but upload looks up partner groups by list position.
    /// </summary>
    [Serializable]
    public class HDLD96 : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// One channel remark; download fills indexes 1 to 48.
        /// </summary>
        [Serializable]
        public class Channel
        {
            public byte index;
            public string remark;
            public bool isSaveRemark = false;

        }

        /// <summary>
        /// One group's remark and brightness settings; download fills indexes from 0 to 239, or to
        /// 95 for device types 0x0353 and 0x0355.
        /// </summary>
        [Serializable]
        public class Group
        {
            public byte index;
            public string remark;
            public int iRiseTime;//颜色上升时间[动态][0,65535]
            public int iDownTime;//颜色下降时间[动态][0,65535]
            /// <summary>
            /// After a download this holds 96 bytes: bytes 0..47 go out in this group's own frame,
            /// and bytes 48..95 mirror the first 48 bytes of the group half the count above.
            /// </summary>
            public byte[] Brightness;//亮度
            /// <summary>
            /// Set by the editor to queue an upload; cleared after a successful remark send or
            /// read.
            /// </summary>
            public bool isSaveRemark = false;
            public bool isSaveBrightness = false;
        }
        
        public int DIndex;
        /// <summary>
        /// Set by a backup download to "a-b\name", where a and b are the two numbers parsed from
        /// DevName.
        /// </summary>
        public string DeviceName;
        public List<Channel> Channels;
        public List<Group> Groups;
        /// <summary>
        /// Element 0 is set after all channel remarks are read and element 1 after all groups are
        /// read; it is reached only when every read in that section succeeded.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        
        /// <summary>
        /// 恢复出厂时 默认数据
        /// </summary>
        public void ReadDefaultInfo()
        {
            try
            {
                // Appends rather than replaces, so a list that already has entries gains 48 more
                // named "Chn 1" to "Chn 48"; Groups stays empty if it was null.
                if (Channels == null) Channels = new List<Channel>();
                for (byte i = 1; i <= 48; i++)
                {
                    Channel oneObj = new Channel();
                    oneObj.index = i;
                    oneObj.remark = "Chn " + i;
                    Channels.Add(oneObj);
                }
                if (Groups == null) Groups = new List<Group>();
            }
            catch (Exception skip)
            {
                Debug.WriteLine(skip.ToString());
            }
            // Runs outside the try, so the backup flag is cleared even when filling the lists
            // throws.
            CsConst.isBackUp = false;
        }

        /// <summary>
        /// 上传数据/恢复出厂设置
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intActivePage">0-备份所有页/1-备份元件备注/2-备份组及备注</param>
        /// <param name="DeviceType"></param>
        /// <param name="num1"></param>
        /// <returns></returns>
        public bool UploadD96InfosToDevice(string DevName, int intActivePage, int DeviceType, int num1)
        {
            // DevName must look like "a-b\ip": the part after the backslash is split off, then a
            // and b must each parse as a byte, or this throws before anything is sent.
            string strIP = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte num1Temp = byte.Parse(DevName.Split('-')[0].ToString());
            byte num2Temp = byte.Parse(DevName.Split('-')[1].ToString());

            // On restore the device's main remark is written first; if that fails the method
            // returns false before any channel or group is touched.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(num1Temp, num2Temp,
                            strIP, DeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(30);
                }
                else
                    return false;//恢复出厂,设备名

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }

            // Page 0 uploads both sections, page 1 only channels, page 2 only groups; any other
            // value sends nothing and just reports progress.
            if (intActivePage == 0 || intActivePage == 1)
            {
                #region 上传数据到元件

                foreach (Channel temp in Channels)
                {
                    // Restore mode ignores the per-entry flag and resends every channel remark.
                    if (temp.isSaveRemark || CsConst.isRestore)
                    {
                        // Frame layout is index at byte 0 and remark bytes at 1..20; unused bytes
                        // stay zero, so a null or empty remark sends 20 zero bytes.
                        byte[] myBuf = new byte[21];
                        myBuf[0] = temp.index;
                        string sRemark = temp.remark;
                        if (temp.remark == null) sRemark = "";
                        // Cutting to 20 characters first still leaves room for multi-byte
                        // encodings to exceed 20 bytes, so the byte array is clipped again below.
                        if (sRemark.Length > 20)
                            sRemark = sRemark.Substring(0, 20);
                        byte[] sbuf = HDLUDP.StringToByte(sRemark);
                        if (sbuf.Length > 20)
                        {
                            Array.Copy(sbuf, 0, myBuf, 1, 20);
                        }
                        else
                        {
                            Array.Copy(sbuf, 0, myBuf, 1, sbuf.Length);
                        }

                        // The index byte is published in CsConst before the send and the flag is
                        // cleared after it on both success and failure paths.
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = myBuf[0];

                        // A failed send returns false at once; channels already sent keep their
                        // cleared flags and later ones keep theirs set.
                        if (!CsConst.mySends.AddBufToSndList(myBuf, 0xF010,
                            num1Temp, num2Temp, false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                        {
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }

                        HDLUDP.TimeBetwnNext(100);

                        temp.isSaveRemark = false;
                        CsConst.IsCheckParam1 = false;
                    }
                }

                #endregion
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(8);

            if (intActivePage == 0 || intActivePage == 2)
            {
                #region 上传数据到组

                if (Groups != null && Groups.Count > 0)
                {
                    foreach (Group temp in Groups)
                    {
                        int iOriIndex = temp.index;

                        if (temp.isSaveRemark || CsConst.isRestore)
                        {
                            #region 上传备注

                            byte[] myBuf = new byte[21];
                            myBuf[0] = temp.index;
                            string sRemark = temp.remark;
                            if (temp.remark == null) sRemark = "";
                            if (sRemark.Length > 20)
                                sRemark = sRemark.Substring(0, 20);
                            byte[] sbuf = HDLUDP.StringToByte(sRemark);
                            if (sbuf.Length > 20)
                            {
                                Array.Copy(sbuf, 0, myBuf, 1, 20);
                            }
                            else
                            {
                                Array.Copy(sbuf, 0, myBuf, 1, sbuf.Length);
                            }
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = myBuf[0];
                            if (!CsConst.mySends.AddBufToSndList(myBuf, 0xF906,
                                num1Temp, num2Temp, false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            
                            HDLUDP.TimeBetwnNext(200);

                            temp.isSaveRemark = false;
                            CsConst.IsCheckParam1 = false;
                            #endregion
                        }

                        // Only the first half of the groups, below 120 or 48, send brightness
                        // frames; groups of the second half reach the device only through the
                        // second half of the frame for the group that many below them.
                        int iGroupNumLenth = 120;
                        // 0x0353 and 0x0355 are 851 and 853, the D96DeviceTypeLists entries other
                        // than 852; those types use 48 as the half count, so 96 groups in all.
                        if (DeviceType == 0x0353 || DeviceType == 0x0355)
                            iGroupNumLenth = 48;
                        if ((temp.isSaveBrightness || CsConst.isRestore) && temp.index < iGroupNumLenth)
                        {
                            #region 上传调光参数【动态配置页】
                            // Frame layout: index at 0, brightness at 1..96, rise time at 97..98,
                            // fall time at 99..100. The own Brightness copy fills 1..96, then the
                            // partner copy overwrites 49..96, leaving only this group's first 48
                            // bytes.
                            byte[] myBuf = new byte[101];
                            myBuf[0] = temp.index;
                            if (temp.Brightness != null)
                                Array.Copy(temp.Brightness, 0, myBuf, 1, temp.Brightness.Length);

                            // Each group of the first half is written together with the group
                            // iGroupNumLenth above it: its first 48 bytes go to offsets 49..96 of
                            // this frame. Example: with 120, group 5 also sends the first 48 bytes
                            // of Groups[125]. This looks up the list by position, not by index, so
                            // Groups must hold groups in index order from 0 with at least
                            // index+iGroupNumLenth+1 entries, and that entry's Brightness must be
                            // non-null, or this throws.
                            Array.Copy(Groups[iOriIndex + iGroupNumLenth].Brightness, 0, myBuf, 49, 48);

                            // Times are sent high byte first; a rise time of 300 gives bytes 1 and
                            // 44.
                            myBuf[97] = (byte)(temp.iRiseTime / 256);
                            myBuf[98] = (byte)(temp.iRiseTime % 256);
                            myBuf[99] = (byte)(temp.iDownTime / 256);
                            myBuf[100] = (byte)(temp.iDownTime % 256);

                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = myBuf[0];

                            if (!CsConst.mySends.AddBufToSndList(myBuf, 0xF902,
                                num1Temp, num2Temp, true, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            #endregion

                            HDLUDP.TimeBetwnNext(300);

                            temp.isSaveRemark = false;
                            CsConst.IsCheckParam1 = false;

                        }

                        // Progress runs from 16 upward by index/3; with 120 as the half count the
                        // last group sending is index 239, giving 16+79=95.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(16 + temp.index / 3);
                    }
                }

                #endregion
            }

            // Reached only when every send in the chosen pages succeeded.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 下载数据
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intActivePage">0-备份所有页/1-备份元件备注/2-备份组及备注</param>
        /// <param name="DeviceType"></param>
        /// <param name="num1"></param>
        /// <returns></returns>
        public bool DownloadD96InfosToBuffer(string DevName, int intActivePage, int DeviceType, byte num1, byte num2, byte num3)
        {
            // Same "a-b\ip" parsing and failure rules as in the upload.
            string strIP = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte num1Temp = byte.Parse(DevName.Split('-')[0].ToString());
            byte num2Temp = byte.Parse(DevName.Split('-')[1].ToString());

            // The device name is read only in backup mode with edit mode 1; otherwise DeviceName
            // is left as it was.
            if (CsConst.isBackUp)
            {
                if (CsConst.MyEditMode == 1)
                {
                    #region 读取名称
                    if (!CsConst.mySends.AddBufToSndList(null, 0x000E, num1Temp, num2Temp,
                            false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                    {
                        return false;
                    }
                    byte[] bytArrayTmp = new byte[20];
                    // The name is taken from 20 reply bytes starting at offset 25.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytArrayTmp, 0, 20);
                    this.DeviceName = num1Temp + "-" + num2Temp + "\\" + HDLPF.Byte2String(bytArrayTmp);
                    #endregion
                    HDLUDP.TimeBetwnNext(20);//读取名称后需等待
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1, null);

            #region 读写器件备注
            if (intActivePage == 0 || intActivePage == 1)
            {
                #region 读取元件备注
                // Reads channels 1 to 48, one request each with the channel index as the only
                // payload byte.
                for (byte i = 48, index = 1; index <= i; index++)
                {
                    bool bIsAdd = true;
                    Channel oneObj = new Channel();
                    // Reuses the first existing channel with this index so repeated downloads
                    // update entries in place; a new one is added only after its read succeeds.
                    for (int iIndex = 0; iIndex < Channels.Count; iIndex++)
                    {
                        if (Channels[iIndex].index == index)
                        {
                            bIsAdd = false;
                            oneObj = Channels[iIndex];
                            break;
                        }
                    }

                    if (bIsAdd)
                    {
                        oneObj.index = index;
                    }

                    byte[] myBufTmp = new byte[1];
                    myBufTmp[0] = index;
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = myBufTmp[0];
                    if (CsConst.mySends.AddBufToSndList(myBufTmp, 0xF00E, num1Temp, num2Temp,
                            false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                    {

                        // With no reply buffer the entry keeps its old remark and save flag.
                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {
                            byte[] bytArrayTmp = new byte[20];
                            // Channel and group remark replies carry the 20 remark bytes from
                            // offset 26, one byte later than the name reply.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytArrayTmp, 0, 20);
                            oneObj.remark = HDLPF.Byte2String(bytArrayTmp);
                            oneObj.isSaveRemark = false;
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;

                    #region 初始值
                    // On a failed read the method has already returned, so a new channel is never
                    // added half-filled.
                    if (bIsAdd)
                        Channels.Add(oneObj);
                    #endregion

                    // Channel progress climbs to 24 (48/2), then jumps to 50 when the section
                    // ends.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(index / 2, null);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(50, null);
                #endregion

                MyRead2UpFlags[0] = true;
            }
            #endregion

            #region 读写组备注

            if (intActivePage == 0 || intActivePage == 2)
            {
                #region 读取组
                // Reads every group, including the upper half that has no brightness frame of its
                // own.
                byte iReadLenth = 240;//需要读取240组
                if (DeviceType == 0x0353 || DeviceType == 0x0355)
                    iReadLenth = 96;

                for (byte index = 0; index < iReadLenth; index++)
                {
                    bool bIsAdd = true;
                    Group oneObj = new Group();
                    // A new group starts with 96 zero brightness bytes; a reused group keeps its
                    // own array, which must be non-null for the upper-half copy below.
                    oneObj.Brightness = new byte[96];
                    for (int iIndex = 0; iIndex < Groups.Count; iIndex++)
                    {
                        if (Groups[iIndex].index == index)
                        {
                            bIsAdd = false;
                            oneObj = Groups[iIndex];
                            break;
                        }
                    }

                    if (bIsAdd)
                    {
                        oneObj.index = index;
                    }

                    byte[] myBufTmp = new byte[1];
                    myBufTmp[0] = index;
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = myBufTmp[0];
                    // Requests the group remark, then, for lower-half groups, a second request for
                    // brightness and times.
                    if (CsConst.mySends.AddBufToSndList(myBufTmp, 0xF904, num1Temp, num2Temp,
                            false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                    {

                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {
                            byte[] bytArrayTmp = new byte[20];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytArrayTmp, 0, 20);
                            oneObj.remark = HDLPF.Byte2String(bytArrayTmp);
                            oneObj.isSaveRemark = false;
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;

                    {
                        #region 读写调光参数

                        int iGroupNumLenth = 120;
                        if (DeviceType == 0x0353 || DeviceType == 0x0355)
                            iGroupNumLenth = 48;

                        // Lower-half groups read their own frame. Upper-half groups instead take
                        // bytes 48..95 of Groups[index % half] into their bytes 0..47; for example
                        // with half 120, group 125 copies from the list entry at position 5. This
                        // relies on Groups holding groups in index order from 0, which the
                        // ascending read loop keeps when it builds the list from empty.
                        if (index < iGroupNumLenth)
                        {
                            myBufTmp = new byte[1];
                            myBufTmp[0] = index;

                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = myBufTmp[0];
                            if (CsConst.mySends.AddBufToSndList(myBufTmp, 0xF900, num1Temp, num2Temp,
                                    false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, DeviceType), DevicestrIP))
                            {

                                if (CsConst.myReceiveTmp.myRevBuf != null)
                                {
                                    #region 【有静态】
                                    oneObj.Brightness = new byte[96];
                                    // The brightness reply carries 96 bytes from offset 28,
                                    // followed by rise time at 124..125 and fall time at 126..127,
                                    // each high byte first.
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, oneObj.Brightness, 0, 96);
                                    oneObj.iRiseTime = CsConst.myReceiveTmp.myRevBuf[124] * 256 + CsConst.myReceiveTmp.myRevBuf[125];
                                    oneObj.iDownTime = CsConst.myReceiveTmp.myRevBuf[126] * 256 + CsConst.myReceiveTmp.myRevBuf[127];
                                    oneObj.isSaveBrightness = false;
                                    #endregion

                                }
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                        else
                        {
                            {
                                //如果不是动态页，则把对应的静态页进行复制
                                Array.Copy(Groups[index % iGroupNumLenth].Brightness, 48, oneObj.Brightness, 0, 48);
                            }
                        }
                        #endregion
                    }

                    // Appending in loop order keeps list position equal to index when Groups
                    // started empty, which the upper-half lookup above and the upload's partner
                    // lookup both depend on.
                    if (bIsAdd)
                        Groups.Add(oneObj);

                    // Group progress goes from 50 up to 50+239/6=89 for 240 groups, before the
                    // final 100.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(50 + index / 6, null);
                }
                MyRead2UpFlags[1] = true;
                #endregion


            }
            #endregion

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            return true;
        }
    }
    #endregion

    /// <summary>
    /// Static device type code lists; 852 is listed in both arrays.
    /// </summary>
    class HDLD96DeviceTypeLists
    {
        public HDLD96DeviceTypeLists()
        { }

        public static int[] D96DeviceTypeLists = new int[] { 851, 852, 853 };
        public static int[] D96With240GroupDeviceTypeLists = new int[] { 852 };
    }
}
