/*
 * Keeps a multi-channel curtain module's settings in step with the device over the HDLUDP bus
 * layer. ReadDeviceConfig lets the base class read first. ReadChannelInfo then walks the device's
 * bus loops to update or create CurtainChannel entries in myCurtainChannel, and later passes read
 * stop modes, control modes, fire lock and leave-mode state. SaveDeviceConfig walks the same
 * channels and sends each setting when the page is AllInfo or its isSave flag is set, clearing the
 * flag once the frame is answered. Any failed frame returns false at once, and which frames are
 * used depends on the DeviceType lists in CurtainDeviceTypeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// Serializable with a JSON marker field, and it re-raises changes made to its channels as
    /// property notifications of the module.
    /// </summary>
    [Serializable]
    public class CurtainModule : CurtainBasic
    {
        /// <summary>
        /// JsonProperty makes Json.NET include this private field when serializing; it is exposed
        /// read-only through CurtainModuleJsonMark.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        string _CurtainModuleJsonMark = "CurtainModule";
        /// <summary>
        /// Channels in device order. ReadChannelInfo updates entries in place by LoopID and appends
        /// new ones. Because this is a public field, replacing the collection object leaves the new
        /// collection without the CollectionChanged handler attached in the constructor.
        /// </summary>
        public ObservableCollection<CurtainChannel> myCurtainChannel= new ObservableCollection<CurtainChannel>();
        public CurtainModule()
            : base()
        {
           
            // The handler is attached before any channel exists, so every channel added later to
            // this collection gets its PropertyChanged forwarded.
            myCurtainChannel.CollectionChanged += myCurtainChannel_CollectionChanged;
        }
        /// <summary>
        /// Raises a module change with an empty property name for every collection action. Only Add
        /// actions attach the per-channel handler; remove, replace and reset actions detach
        /// nothing.
        /// </summary>
        void myCurtainChannel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
              if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // Items that are not CurtainChannel are passed over without a handler.
                    if (item is CurtainChannel)
                    {
                        (item as CurtainChannel).PropertyChanged += myCurtainChannel_PropertyChanged;
                    }
                }
            }
              // This runs after the subscription loop, so listeners are notified only once the new
              // channels are already wired.
              NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Re-raises the change with the channel itself as sender and the name prefixed. For
        /// example, a channel change to Name arrives as myCurtainChannel_Name, which lets listeners
        /// on the module tell channel changes from module ones.
        /// </summary>
        void myCurtainChannel_PropertyChanged(object sender, object property, string propertyname)
        {
            NotifyPropertyChanged(sender, "myCurtainChannel_" + propertyname);
        }
        public string CurtainModuleJsonMark
        {
            get
            {
                // Returns the initializer value unless deserialization has written a different
                // value into the field.
                return _CurtainModuleJsonMark;
            }
        }
        public Byte DrycontactSingleOrGroupControl { get; set; }//干接点单组控制方式 1.单控 2.组控
        public Byte RemoteControlSingleOrGroupControl { get; set; }//遥控单组控制方式 1.单控 2.组控
        /// <summary>
        /// The isSave flags work the same way. A read or a successful save sets them to false, and
        /// SaveDeviceConfig sends the matching value when its flag is true or the page is AllInfo.
        /// </summary>
        public bool isSaveSingleOrGroupControl { get; set; }//是否保存组控控制方式
        public byte FireLockStatus { get; set; }//火警联动-窗帘锁定状态
        public bool isSaveFireLockStatus { get; set; }//是否保存火警联动-窗帘锁定状态

        /// <summary>
        /// 读取窗帘默认配置
        /// </summary>
        public void ReadCurtainDefaulConfig()
        {
            // The bool result of the read is dropped, so callers of this method cannot see a
            // failed read.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Reads in a fixed order: the base pages, then, for CurtainBasic or AllInfo only, per-loop
        /// channel data, stop modes, XGLL control modes and fire lock, and leave-mode state, then
        /// the remark pages. Progress runs 1, then up to ChannelCount inside ReadChannelInfo, then
        /// 50, 50 plus the index, 60, 60 plus the index, 70 and 100.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // If the base read fails, no curtain frame is sent.
            if (!base.ReadDeviceConfig(PageIndex)) return false;
            OnProcess(1);
            // Any other page skips every curtain-specific read and goes straight to the remark
            // pages.
            if (PageIndex == DeviceReadPageDefine.CurtainBasic || PageIndex == DeviceReadPageDefine.AllInfo)
            {
                // This must run first because it creates the channels that the later loops iterate
                // over. If no channels exist, those loops do nothing.
                if (!ReadChannelInfo())
                    return false;
                OnProcess(50);
                //获取窗帘停止模式
                if (CurtainDeviceTypeList.NormalCurtainWithStopTime.Contains(DeviceType) || CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
                {
                    // i indexes the collection, not the bus loop; the request carries the
                    // channel's own LoopID.
                    for (byte i = 0; i < myCurtainChannel.Count; i++)
                    {
                        // On EVNETEC types only the first channel has a stop mode, so the later
                        // channels are skipped both here and when saving.
                        if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType) && i > 0) continue;//LL 只有第一路才停止模式
                        var tmp = myCurtainChannel[i];
                        byte[] p = new byte[1];
                        // Stop mode is addressed by the raw channel number, not through GetLoopID,
                        // and the 0x1F32 write in SaveDeviceConfig uses the same addressing.
                        p[0] = (byte)tmp.LoopID;
                        // On success the reply comes back through p with its payload from byte 26
                        // on: byte 26 holds the stop mode and byte 27 the stop time.
                        if (HDLUDP.AddBufToSndList(ref p, 0x1F30, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, p[0]))
                        {
                            tmp.CutainStopMode = p[26];
                            tmp.CutainStopModeTime = p[27];
                            // Clearing the flag marks the value as matching the device, so a later
                            // partial save does not resend it.
                            tmp.isSaveCutainStopMode = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        OnProcess(50 + i);
                    }
                    // Control modes and fire lock exist only for the XGLL list and are read once
                    // for the whole module, not per channel.
                    if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                    {
                        // These requests go out with a null buffer, so they carry no payload
                        // bytes.
                        byte[] p = null;
                        if (HDLUDP.AddBufToSndList(ref p, 0XE81E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Byte 26 is the remote-control mode and byte 27 the dry-contact mode;
                            // 0xE81C writes them back in that same order.
                            RemoteControlSingleOrGroupControl = p[26];
                            DrycontactSingleOrGroupControl = p[27];
                            isSaveSingleOrGroupControl = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        p = null;
                        if (HDLUDP.AddBufToSndList(ref p, 0xE822, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Fire lock state is the single payload byte at offset 26 of the
                            // 0xE822 reply.
                            FireLockStatus = p[26];
                            isSaveFireLockStatus = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }
                OnProcess(60);
                //获取离开家模式百分比
                if (CurtainDeviceTypeList.NormalCurtainWithLockModeDeviceType.Contains(DeviceType))
                {
                    // Each channel reads its own leave-mode state, using this module for the bus
                    // call. The first failure aborts the whole read and skips the remark pages.
                    for (byte i = 0; i < myCurtainChannel.Count; i++)
                    {
                        var tmp = myCurtainChannel[i];

                        if (!tmp.ReadLeaveModeStatus(this))
                            return false;
                        OnProcess(60 + i);
                    }

                }
                OnProcess(70);
            }

            // This runs for every page, including pages that skipped the curtain section above.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex))
                return false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// Sends each setting when PageIndex is AllInfo or its isSave flag is set, whatever the
        /// page, and clears the flag only after the frame is answered. Per channel the order is
        /// name and run times, jog times, on and off delays, then type and group set. Stop modes,
        /// XGLL control modes, fire lock and leave mode follow after all channels. A failed frame
        /// returns false and leaves the later flags set, so a retry resends them.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] p = null;
            // If the base save fails, nothing curtain-specific is sent.
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(1);

            for (int i = 0; i < myCurtainChannel.Count; i++)
            {
           
                var tmp = myCurtainChannel[i];
                // CM modules skip the separate name and run-time commands; on EVNETEC types the
                // name travels in the 0x704A frame.
                if (!CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
                {
                    #region 设置名称
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveName)
                    {
                        p = new byte[21];
                        // GetLoopID turns channel n into its forward loop 2n - 1, which is the odd
                        // loop ReadChannelInfo read it from. For example, channel 2 is loop 3.
                        p[0] = GetLoopID(tmp.LoopID, true);
                        // Names longer than 20 bytes are cut to their first 20. Shorter names
                        // leave the rest of the 21-byte frame zero, which matches the 20-byte name
                        // field that 0xF00E returns.
                        byte[] tmpNameByte = CommonFunction.StringToByte(tmp.Name);
                        if (tmpNameByte.Length <= 20)
                            tmpNameByte.CopyTo(p, 1);
                        else
                            Array.Copy(tmpNameByte, 0, p, 1, 20);
                        if (HDLUDP.AddBufToSndList(ref p, 0xF010, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion

                    #region 设置正转/打开运行时间
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveForwardRunTime)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, true);
                        // Times are sent as two bytes, high byte first. For example, 300 goes out
                        // as 1 and 44 (1 * 256 + 44 = 300), the reverse of p[26] * 0x100 + p[27]
                        // on read.
                        p[1] = (byte)(tmp.ForwardRunTime / 0x100);
                        p[2] = (byte)(tmp.ForwardRunTime % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE802, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveForwardRunTime = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion

                    #region 设置反转/关闭运行时间
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveBackwardRunTime)
                    {
                        p = new byte[3];
                        // This uses the same command as the forward run time; only the loop
                        // differs, since GetLoopID with false gives the even loop 2n.
                        p[0] = GetLoopID(tmp.LoopID, false);
                        p[1] = (byte)(tmp.BackwardRunTime / 0x100);
                        p[2] = (byte)(tmp.BackwardRunTime % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE802, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveBackwardRunTime = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion
                }




                #region 设置正/反点动时间
                // Jog times are sent for types that have them and for CM modules other than
                // EVNETEC.
                if (CurtainDeviceTypeList.NormalCurtainHasjoggletime.Contains(DeviceType) || (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType) && !CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType)))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveONMomentaryTime)
                    {
                        p = new byte[3];
                        // The ON jog time goes on the forward loop and the OFF jog time on the
                        // backward loop with the same command. This mirrors how 0x1C5E replies on
                        // odd and even loops fill the two fields.
                        p[0] = GetLoopID(tmp.LoopID, true);
                        p[1] = (byte)(tmp.ONMomentaryTime / 0x100);
                        p[2] = (byte)(tmp.ONMomentaryTime % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0x1C5C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveONMomentaryTime = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveOFFMomentaryTime)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, false);
                        p[1] = (byte)(tmp.OFFMomentaryTime / 0x100);
                        p[2] = (byte)(tmp.OFFMomentaryTime % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0x1C5C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveOFFMomentaryTime = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }

                }
                #endregion

                // For types outside the XGLL list, each direction gets its own on delay through
                // 0xE807 on its own loop.
                if (!CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                {
                    #region 设置正转ON/OPEN开启延时时间
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveForwardOnDelay)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, true);
                        p[1] = (byte)(tmp.ForwardOnDelay / 0x100);
                        p[2] = (byte)(tmp.ForwardOnDelay % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE807, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveForwardOnDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion

                    #region 设置反转ON/OPEN开启延时时间
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveBackwardONDelay)
                    {
                        p = new byte[3];
                        // The backward on delay goes on the even loop 2n, as the 0xE805 read fills
                        // BackwardONDelay from even loops.
                        p[0] = GetLoopID(tmp.LoopID, false);
                        p[1] = (byte)(tmp.BackwardONDelay / 0x100);
                        p[2] = (byte)(tmp.BackwardONDelay % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE807, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveBackwardONDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion
                }
                else
                {
                    #region 设置ON/OPEN开启延时
                    // On EVNETEC types only channel 1 carries the on and off delays, and both are
                    // sent on its forward loop.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveForwardOnDelay) && tmp.LoopID == 1)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, true);
                        p[1] = (byte)(tmp.ForwardOnDelay / 0x100);
                        p[2] = (byte)(tmp.ForwardOnDelay % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE807, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveForwardOnDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion

                    #region 设置OFF/CLOSE开启延时
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveForwardOFFDelay) && tmp.LoopID == 1)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, true);
                        p[1] = (byte)(tmp.ForwardOFFDelay / 0x100);
                        p[2] = (byte)(tmp.ForwardOFFDelay % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE80B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveForwardOFFDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion
                }

                // Type 707 and EVNETEC modules get no per-direction OFF delay here.
                if (!CurtainDeviceTypeList.NormalCurtainSpecialDeviceType707.Contains(DeviceType) && !CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                {
                    #region 设置正转OFF关闭延时时间
                    // For types outside both lists, this adds 0xE80B on each of the channel's two
                    // loops. Together with the on delays above, a channel can send up to four
                    // delay frames.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveForwardOFFDelay)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, true);
                        p[1] = (byte)(tmp.ForwardOFFDelay / 0x100);
                        p[2] = (byte)(tmp.ForwardOFFDelay % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE80B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveForwardOFFDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion

                    #region 设置反转OFF关闭延时时间
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveBackwardOFFDelay)
                    {
                        p = new byte[3];
                        p[0] = GetLoopID(tmp.LoopID, false);
                        p[1] = (byte)(tmp.BackwardOFFDelay / 0x100);
                        p[2] = (byte)(tmp.BackwardOFFDelay % 0x100);
                        if (HDLUDP.AddBufToSndList(ref p, 0xE80B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            tmp.isSaveBackwardOFFDelay = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    #endregion
                }



                // Icon type and group set are written only for CM types; other types send neither
                // here.
                if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveIconType)
                    {
                        if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                        {
                            // The EVNETEC type and name frame has this layout: byte 0 is fixed at
                            // 1, byte 1 is the raw LoopID, byte 2 is the curtain type (1 shutters,
                            // 2 ShangriLa, 0 otherwise), byte 3 is the channel type, and bytes 4
                            // to 23 hold the name. This is the same layout as the 0x7052 read
                            // reply starting at byte 28.
                            p = new byte[24];
                            p[0] = 1;
                            // Unlike most frames here this uses the raw LoopID, since on XGLL
                            // types each bus loop is its own channel with LoopID equal to the
                            // loop.
                            p[1] = (byte)tmp.LoopID;
                            // Roller and any other type are sent as 0, which the 0x7052 read maps
                            // back to roller. That way roller, shutters and ShangriLa all come
                            // back as they were saved.
                            if (tmp.Type == CommonEnum.FunctionList.CurtainShutters)
                                p[2] = 1;
                            else if (tmp.Type == CommonEnum.FunctionList.ShangriLaCurtain)
                                p[2] = 2;
                            else
                                p[2] = 0;
                            p[3] = tmp.bytChannelType;
                            byte[] tmpNameByte = CommonFunction.StringToByte(tmp.Name);
                            if (tmpNameByte.Length <= 20)
                                tmpNameByte.CopyTo(p, 4);
                            else
                                Array.Copy(tmpNameByte, 0, p, 4, 20);
                            if (HDLUDP.AddBufToSndList(ref p, 0X704A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, p[0], p[1]))
                            {
                                tmp.isSaveIconType = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;


                        }
                        else
                        {
                            // The CM frame outside the XGLL list holds only the forward loop and
                            // the type code, using the same 1, 2, 0 mapping as the XGLL frame.
                            p = new byte[2];
                            p[0] = GetLoopID(tmp.LoopID, true);
                            if (tmp.Type == CommonEnum.FunctionList.CurtainShutters)
                                p[1] = 1;
                            else if (tmp.Type == CommonEnum.FunctionList.ShangriLaCurtain)
                                p[1] = 2;
                            else
                                p[1] = 0;
                            if (HDLUDP.AddBufToSndList(ref p, 0xE80A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                tmp.isSaveIconType = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                    }
                    //设置窗帘组号
                    //可设置8组开开，一共32个窗帘，
                    //00:该场景不控制窗帘,01:该场景按键开启组 00 ，02:该场景按键关闭组 00，03:该场景按键停止组 00，11:该场景按键开启组 01 ，12:该场景按键关闭组 01，13:该场景按键停止组 01，
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveGroupSet)
                    {
                        if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType) && tmp.LoopID == 2)
                        {

                        }
                        else
                        {
                            // Byte 0 is the forward loop and bytes 1 to 8 are the group entries in
                            // list order. A list shorter than eight leaves the remaining bytes
                            // zero, and ReadChannelInfo always fills exactly eight entries from
                            // 0xE80C.
                            p = new byte[9];
                            p[0] = GetLoopID(tmp.LoopID, true);
                            for (int index = 0; index < tmp.HotelHostCurtainChannelConfig.Count; index++)
                            {
                                p[index + 1] = tmp.HotelHostCurtainChannelConfig[index];
                            }
                            if (HDLUDP.AddBufToSndList(ref p, 0xE80E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                tmp.isSaveGroupSet = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }

                    }

                }

            }
            // Progress is set to 50 after the channel loop, whatever the channel count.
            OnProcess(50);
            //设置窗帘停止模式
            if (CurtainDeviceTypeList.NormalCurtainWithStopTime.Contains(DeviceType) || CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
            {
                for (byte i = 0; i < myCurtainChannel.Count; i++)
                {
                    var tmp = myCurtainChannel[i];
                    if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType) && tmp.LoopID == 2) continue;
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveCutainStopMode)
                    {
                        // The stop mode and stop time follow the raw LoopID, in the same order
                        // they arrive at bytes 26 and 27 of the 0x1F30 reply.
                        p = new byte[3] { (byte)tmp.LoopID, tmp.CutainStopMode, tmp.CutainStopModeTime };
                        p[0] = (byte)tmp.LoopID;
                        if (HDLUDP.AddBufToSndList(ref p, 0x1F32, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, p[0]))
                        {
                            tmp.isSaveCutainStopMode = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    // Progress 50 + i is reported for skipped and unchanged channels too.
                    OnProcess(50 + i);
                }


                // These module-wide XGLL settings are written once, after all channels.
                if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSingleOrGroupControl)
                    {
                        p = new byte[2];
                        // Remote-control mode comes first and dry-contact mode second, the same
                        // order as bytes 26 and 27 of the 0xE81E reply.
                        p[0] = RemoteControlSingleOrGroupControl;
                        p[1] = DrycontactSingleOrGroupControl;
                        if (HDLUDP.AddBufToSndList(ref p, 0xE81C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            isSaveSingleOrGroupControl = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }

                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveFireLockStatus)
                    {
                        p = new byte[1];
                        p[0] = FireLockStatus;
                        if (HDLUDP.AddBufToSndList(ref p, 0xE823, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            FireLockStatus = p[26];
                            isSaveFireLockStatus = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }

                }

            }

            // Progress 60 and 70 are reported even when the type has no leave mode.
            OnProcess(60);
            //设置离开家模式百分比
            if (CurtainDeviceTypeList.NormalCurtainWithLockModeDeviceType.Contains(DeviceType))
            {
                for (byte i = 0; i < myCurtainChannel.Count; i++)
                {
                    var tmp = myCurtainChannel[i];

                    // Each channel decides from PageIndex and its own flags what to send. Any
                    // failure aborts the save, and later channels stay unsent.
                    if (!tmp.SaveLeaveModeStatus(PageIndex, this))
                        return false;
                    OnProcess(60 + i);
                }

            }
            OnProcess(70);
            // This is reached only when every frame above was answered, so a failed save keeps the
            // module marked as changed.
            isDeviceInfoChanged = false;
            p = null;

            OnProcess(100);
            return true;

        }

        #region 内部函数
        /// <summary>
        /// 读取路信息
        /// </summary>
        /// <returns></returns>
        bool ReadChannelInfo()
        {
            // Walks bus loops 1 to ChannelCount and sends one request per setting, with the loop
            // number as the only payload byte. Outside the XGLL list, odd loop i is the forward
            // side and even loop i the backward side of channel (i + 1) / 2; on XGLL types loop i
            // is channel i. Matching channels are updated in place and new ones are appended. The
            // method returns false on the first unanswered request, leaving channels partly
            // updated.
            byte[] p = null;
            // By default this walks two bus loops per channel (forward and backward). CM modules
            // that are not EVNETEC read intMaxValue loops instead of twice that.
            int ChannelCount = intMaxValue * 2;
            if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType) && !CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
            {
                ChannelCount = intMaxValue;
            }

            for (byte i = 1; i <= ChannelCount; i++)
            {
                p = new byte[1] { i };
                // A fresh channel is built on each pass and is replaced by the matching existing
                // one if found. A fresh one is kept only under the Add conditions at the end of
                // the pass.
                var channel = new CurtainChannel(DeviceGuid, ProjectGuid);
                bool IsNew = true;
                for (int index = 0; index < myCurtainChannel.Count; index++)
                {
                    //新协议，正反方序LoopID相等，否则LoopID = i/2;
                    if (!CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                    {
                        // An even loop belongs to channel i / 2 and an odd loop to channel i / 2 +
                        // 1. For example, loops 5 and 6 both match channel 3.
                        if ((i % 2 == 0 && myCurtainChannel[index].LoopID == i / 2) || (i % 2 != 0 && myCurtainChannel[index].LoopID == (i / 2 + 1)))
                        {
                            IsNew = false;
                            channel = myCurtainChannel[index];
                            break;
                        }
                    }
                    else
                    {
                        if (myCurtainChannel[index].LoopID == i)
                        {
                            IsNew = false;
                            channel = myCurtainChannel[index];
                            break;
                        }
                    }

                }
                if (!CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                {
                    // Only even loops assign LoopID here. A new channel met on an odd loop keeps
                    // whatever LoopID it was created with.
                    if (i % 2 == 0)
                        channel.LoopID = i / 2;
                }
                else
                {
                    channel.LoopID = i;
                }
                p = new byte[1] { i };


                #region 获取名称
                // Only non-CM types get their name from 0xF00E; XGLL types take theirs from the
                // 0x7052 reply further down.
                if (!CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
                {
                    if (HDLUDP.AddBufToSndList(ref p, 0xF00E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        byte[] tmpNameByte = new byte[20];
                        for (int index = 0; index < 20; index++)
                        {
                            // The name occupies reply bytes 26 to 45.
                            tmpNameByte[index] = p[26 + index];
                        }

                        // (i - 1) % 2 == 0 is true on odd loops, which fill forward fields, while
                        // even loops fill backward ones. For example, loop 3 is channel 2 forward
                        // and loop 4 is channel 2 backward.
                        if ((i - 1) % 2 == 0)
                        {
                            channel.Name = CommonFunction.Byte2String(tmpNameByte);
                            channel.isSaveName = false;
                        }
                        else
                        {
                            channel.BackwardName = CommonFunction.Byte2String(tmpNameByte);
                            channel.isSaveBackwardName = false;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                }
                #endregion


                // p is rebuilt before each request because the previous call replaced it with the
                // reply.
                p = new byte[1] { i };

                #region 获取窗帘运行时间

                // On EVNETEC types the last loop is skipped for run times, delays and jog times.
                // Loop 2 is likewise skipped when its stop mode and group set are saved.
                if (!CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType) || i != ChannelCount)
                {
                    if (HDLUDP.AddBufToSndList(ref p, 0xE800, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        if ((i - 1) % 2 == 0)
                        {
                            // The two reply bytes form a value with the high byte first, so bytes
                            // 1 and 44 give 300.
                            channel.ForwardRunTime = p[26] * 0x100 + p[27];
                            channel.isSaveForwardRunTime = false;
                        }
                        else
                        {
                            channel.BackwardRunTime = p[26] * 0x100 + p[27];
                            channel.isSaveBackwardRunTime = false;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    p = new byte[1] { i };

                     #endregion

                    #region 获取ON/OPEN开启延时
                    if (HDLUDP.AddBufToSndList(ref p, 0xE805, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        if ((i - 1) % 2 == 0)
                        {
                            channel.ForwardOnDelay = p[26] * 0x100 + p[27];
                            channel.isSaveForwardOnDelay = false;
                        }
                        else
                        {
                            channel.BackwardONDelay = p[26] * 0x100 + p[27];
                            channel.isSaveBackwardONDelay = false;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    #endregion

                    #region 获取OFF/CLOSE关闭延时时间
                    // Types in the 707 list read no OFF delay, matching the save side that skips
                    // it for them.
                    if (!CurtainDeviceTypeList.NormalCurtainSpecialDeviceType707.Contains(DeviceType))
                    {
                        p = new byte[1] { i };
                        if (HDLUDP.AddBufToSndList(ref p, 0xE809, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            if ((i - 1) % 2 == 0)
                            {
                                channel.ForwardOFFDelay = p[26] * 0x100 + p[27];
                                channel.isSaveForwardOFFDelay = false;
                            }
                            else
                            {
                                channel.BackwardOFFDelay = p[26] * 0x100 + p[27];
                                channel.isSaveBackwardOFFDelay = false;
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    #endregion

                    #region 获取正转点动时间
                    // Jog times are read for types that have them and for every CM type, XGLL
                    // types included.
                    if (CurtainDeviceTypeList.NormalCurtainHasjoggletime.Contains(DeviceType) || CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
                    {
                        p = new byte[1] { i };
                        if (HDLUDP.AddBufToSndList(ref p, 0x1C5E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            if ((i - 1) % 2 == 0)
                            {
                                channel.ONMomentaryTime = p[26] * 0x100 + p[27];
                                channel.isSaveONMomentaryTime = false;
                            }
                            else
                            {
                                channel.OFFMomentaryTime = p[26] * 0x100 + p[27];
                                channel.isSaveOFFMomentaryTime = false;
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    #endregion
                }

                #region 获取类型
                if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType))
                {
                    if (CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                    {
                        // The request carries 1 and the loop number, the same two bytes that lead
                        // the 0x704A write.
                        p = new byte[2] { 1, i };
                        if (HDLUDP.AddBufToSndList(ref p, 0X7052, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, p[0], p[1]))
                        {
                            if (p[28] == 2)
                                channel.Type = CommonEnum.FunctionList.ShangriLaCurtain;
                            else if (p[28] == 1)
                                channel.Type = CommonEnum.FunctionList.CurtainShutters;
                            else
                                channel.Type = CommonEnum.FunctionList.CurtainRoller;
                            // Reply byte 28 holds the type code, 29 the channel type, and 30 to 49
                            // the name.
                            channel.bytChannelType = p[29];

                            byte[] tmpNameByte = new byte[20];
                            for (int index = 0; index < 20; index++)
                            {
                                tmpNameByte[index] = p[30 + index];
                            }
                            // For XGLL types this is the only name read, since they skip 0xF00E.
                            channel.Name = CommonFunction.Byte2String(tmpNameByte);
                            channel.isSaveIconType = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    else
                    {
                        p = new byte[1] { i };
                        if (HDLUDP.AddBufToSndList(ref p, 0xE804, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // On the non-EVNETEC reply, only code 1 means shutters; every other
                            // value becomes a roller, and ShangriLa is never produced here.
                            if (p[26] == 1)
                            {
                                channel.Type = CommonEnum.FunctionList.CurtainShutters;
                            }
                            else
                            {
                                channel.Type = CommonEnum.FunctionList.CurtainRoller;

                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    #region 读取窗帘组号
                    //可设置8组开开，一共32个窗帘，
                    //00:该场景不控制窗帘,01:该场景按键开启组 00 ，02:该场景按键关闭组 00，03:该场景按键停止组 00，11:该场景按键开启组 01 ，12:该场景按键关闭组 01，13:该场景按键停止组 01，

                    if (!CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType) || i != ChannelCount)
                    {
                        p = new byte[1] { i };
                        if (HDLUDP.AddBufToSndList(ref p, 0xE80C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The list is cleared before refilling, so after a read it always
                            // holds exactly the eight reply bytes 26 to 33.
                            channel.HotelHostCurtainChannelConfig.Clear();
                            for (int index = 0; index < 8; index++)
                            {
                                channel.HotelHostCurtainChannelConfig.Add(p[26 + index]);
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }

                    #endregion
                }
                #endregion


                // A new channel is added on even loops once both of its sides are read. CM types
                // also add one on loop 1, and XGLL types add one on every new loop because each
                // loop is a channel.
                if (IsNew && (i % 2 == 0 || (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(DeviceType) && i == 1)))
                {
                    myCurtainChannel.Add(channel);
                }
                else if (IsNew && CurtainDeviceTypeList.CMCurtainModuleDeviceTypeWithXGLL.Contains(DeviceType))
                {
                    myCurtainChannel.Add(channel);
                }



                // Progress reports the loop number here, so it can reach ChannelCount before the
                // caller reports 50.
                OnProcess(i);

            }
            return true;
        }

        /// <summary>
        /// Maps channels 1 to 4 to forward loops 1, 3, 5, 7 or backward loops 2, 4, 6, 8, that is
        /// 2n - 1 or 2n. For example, channel 3 backward gives 6. Any other number, including 0 or
        /// 5, returns 1.
        /// </summary>
        byte GetLoopID(int Temp, bool IsFisrt)
        {
            // This default of 1 is what falls through the default branches for values outside 1 to
            // 4, in both directions.
            byte bytTmp = 1;
            if (IsFisrt)
            {
                switch (Temp)
                {
                    case 1:
                        bytTmp = 1;
                        break;
                    case 2:
                        bytTmp = 3;
                        break;
                    case 3:
                        bytTmp = 5;
                        break;
                    case 4:
                        bytTmp = 7;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (Temp)
                {
                    case 1:
                        bytTmp = 2;
                        break;
                    case 2:
                        bytTmp = 4;
                        break;
                    case 3:
                        bytTmp = 6;
                        break;
                    case 4:
                        bytTmp = 8;
                        break;
                    default:
                        break;
                }
            }
            return bytTmp;

        }
        #endregion
    }



}
