/*
 * Models a relay module: it keeps per-channel relay entries, an interlock byte list, curtain and
 * HVAC groupings and save flags, and moves them to and from the device through request and reply
 * buffers. ReadDeviceConfig and SaveDeviceConfig are the entry points. Each walks the settings in
 * a fixed order, chosen by the device type lists and the requested page, and reports progress
 * through OnProcess. A failed request ends the call with false, except for the broadcast channel,
 * whose failures are handled in place. Reads overwrite local state and clear the matching isSave
 * flag; saves send what the page or a flag asks for and clear the flag on success. Listeners wired
 * in the constructor forward every edit as a change notification on the relay.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// Relay-specific state sits on top of members this class does not declare, such as
    /// myLightDimmerList, myCurtainChannel, MutualExclusion, intMaxValue and the delay read and
    /// save methods, which it inherits from LightDeviceWithZoneScene or an ancestor. The
    /// JsonProperty attribute makes Json.NET write the private mark field even though it is not
    /// public.
    /// </summary>
    [Serializable]
    public class Relay : LightDeviceWithZoneScene
    {
        #region Init Constructor.
        /// <summary>
        /// Hooks the collection and item listeners so edits in any child collection reach the UI
        /// through the relay's own change notification.
        /// </summary>
        public Relay()
        {
            //初始化Relay的特定继电器.监听这个集合变化
            myCurtainChannel.CollectionChanged
                += new NotifyCollectionChangedEventHandler(myCurtainChannel_CollectionChanged);

            // Items added to myLightDimmerList are subscribed by the handler named for light
            // relays, so their edits arrive prefixed with myLightDimmerList_.
            myLightDimmerList.CollectionChanged
                += new NotifyCollectionChangedEventHandler(myLightRelayList_CollectionChanged);

            MutualExclusion.CollectionChanged
                += new NotifyCollectionChangedEventHandler(MutualExclusion_CollectionChanged);

            myHVACFunction.CollectionChanged
                += new NotifyCollectionChangedEventHandler(MyHVACFunction_CollectionChanged);

            // Unlike the collections, the current-detection object raises the standard
            // PropertyChanged. Every change is reported under the single name
            // myRelayCurrentDetection, whichever of its properties moved.
            myRelayCurrentDetection.PropertyChanged
                += new System.ComponentModel.PropertyChangedEventHandler(myRelayCurrentDetection_PropertyChanged);
        }
        /// <summary>
        /// Only Add events hook the item's PropertyChanged; removed items keep their handler. Any
        /// collection change, including Clear, raises a change on the relay itself.
        /// </summary>
        private void MyHVACFunction_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // NewItems can hold several items when a range is added; each one is type-checked,
                // so objects that are not HVACFunction are ignored.
                foreach (var item in e.NewItems)
                {
                    if (item is HVACFunction temp)
                    {
                        //myHVACFunction元素改变监听HVACFunction的属性改变
                        temp.PropertyChanged += HVACFunction_PropertyChanged;
                    }
                }
            }
            //本身属性改变,需要调主界面的属性改变函数.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Prefixes the property name so listeners can tell HVAC item changes apart from the
        /// relay's own properties.
        /// </summary>
        private void HVACFunction_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, $"myHVACFunction_{propertyname}");
        }

        /// <summary>
        /// Mirrors the HVAC handler for curtains: each added CurtainChannel is subscribed, nothing
        /// is detached on Remove, and the relay raises an empty-name change for every action.
        /// </summary>
        private void myCurtainChannel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is CurtainChannel)
                    {
                        //myCurtainChannel元素改变监听CurtainChannel的属性改变
                        (item as CurtainChannel).PropertyChanged += myCurtainChannel_PropertyChanged;
                    }
                }
            }
            //本身属性改变,需要调主界面的属性改变函数.
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// The curtain item itself is the sender, so listeners receive the changed CurtainChannel
        /// rather than the relay; the two-argument call passes no value, only the prefixed name.
        /// </summary>
        private void myCurtainChannel_PropertyChanged(object sender, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(sender, "myCurtainChannel_" + propertyname);
        }
        /// <summary>
        /// The detection object is passed on as sender, and the event's own property name is not
        /// used.
        /// </summary>
        private void myRelayCurrentDetection_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myRelayCurrentDetection");
        }
        private void MutualExclusion_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Replace raises a change, so Add and Clear on MutualExclusion during a read stay
            // silent.
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                NotifyPropertyChanged(sender, "MutualExclusion");
            }
        }
        /// <summary>
        /// This handler is the one attached to myLightDimmerList; it subscribes each added
        /// LightRelay and skips entries of any other type.
        /// </summary>
        private void myLightRelayList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is LightRelay)
                    {
                        //myLightRelayList元素改变监听LightRelay的属性改变
                        (item as LightRelay).PropertyChanged += myLightRelayList_PropertyChanged;
                    }
                }
            }
            //本身属性改变,需要调主界面的属性改变函数.
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Any change of the source is reported under the one name myRelayACT, with the source as
        /// sender.
        /// </summary>
        private void myRelayACT_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myRelayACT");
        }
        /// <summary>
        /// The prefix is myLightDimmerList_ although the items are LightRelay objects, so listeners
        /// filter on that prefix.
        /// </summary>
        private void myLightRelayList_PropertyChanged(object sender, object property, string propertyname)
        {
            NotifyPropertyChanged(sender, "myLightDimmerList_" + propertyname);
        }

        #endregion



        #region Property.
        //继电器控制模块格式
        [JsonProperty]
        string _RelayJsonMark = "Relay";

        //是否已经读取回路配置信息.  读取界面时,通知界面.
        public bool isReadedChannelInfo { private set; get; }

        /// <summary>
        /// The value is fixed at "Relay"; no code in this class writes the field after
        /// initialisation.
        /// </summary>
        public string RelayJsonMark { get { return _RelayJsonMark; } }
        //空调通道
        public ObservableCollection<HVACFunction> myHVACFunction = new ObservableCollection<HVACFunction>();

        /// <summary>
        /// The three save flags start false and are cleared again by the matching read or save.
        /// SaveDeviceConfig sends the button enable, interlock and HVAC enable data when the page
        /// is AllInfo or the matching flag is true.
        /// </summary>
        private bool _isSaveButtonEnable = false;
        private bool _isSaveMutualExclusion = false;
        private bool _isSaveHVACFunction = false;
        /// <summary>
        /// Each of these setters raises a change with the new bool as sender and an empty name, the
        /// same empty name the collection handlers use.
        /// </summary>
        public bool isSaveButtonEnable
        {
            get
            { return _isSaveButtonEnable; }
            set
            { _isSaveButtonEnable = value; NotifyPropertyChanged(_isSaveButtonEnable, ""); }
        }
        public bool isSaveMutualExclusion
        {
            get
            { return _isSaveMutualExclusion; }
            set
            { _isSaveMutualExclusion = value; NotifyPropertyChanged(_isSaveMutualExclusion, ""); }
        }
        public bool isSaveHVACFunction
        {
            get
            { return _isSaveHVACFunction; }
            set
            { _isSaveHVACFunction = value; NotifyPropertyChanged(_isSaveHVACFunction, ""); }
        }

        #endregion

        #region Function.
        #region Relay Read Channel:Remark, MutualExclusion, ButtonClickEable.
        /// <summary>
        /// Returns false only when the request fails. On success the interlock list holds
        /// intMaxValue/2 bytes from the reply and the save flag is cleared, so a later page save
        /// skips the interlock unless it is edited again.
        /// </summary>
        public bool ReadRelayMutualExclusion()
        {
            // The collection is cleared before the request, so a failed read leaves
            // MutualExclusion empty rather than holding stale values.
            byte[] byt = null; MutualExclusion.Clear();
            // byt goes in as null and, after a successful call, holds the reply, which is why the
            // loop below indexes into it.
            if (HDLUDP.AddBufToSndList(ref byt, 0xE0E0, SubnetID, DeviceID,
                false, true, false, DeviceIP, this))
            {
                // The interlock reply holds one byte per channel pair, so a device with
                // intMaxValue channels yields intMaxValue/2 entries starting at offset 25. With 12
                // channels that gives 6 entries at offsets 25 to 30.
                for (int intI = 0; intI < intMaxValue / 2; intI++)
                {
                    // Integer division drops the remainder: with intMaxValue 5 the loop runs
                    // twice, so channel 5 gets no interlock byte.
                    MutualExclusion.Add(byt[25 + intI]);
                }
                // The flag is cleared only after a good reply, so a failed read leaves
                // isSaveMutualExclusion as it was.
                CommonFunction.TimeBetwnNext(10, this); isSaveMutualExclusion = false;
            }
            else return false;
            return true;
        }
        /// <summary>
        /// A list shorter than intMaxValue/2 leaves the trailing bytes at 0, because a new byte
        /// array starts zeroed.
        /// </summary>
        public bool SaveRelayMutualExclusion()
        {
            // The send buffer is sized to intMaxValue/2 and filled from MutualExclusion; CopyTo
            // throws if the collection holds more items than that.
            byte[] byt = new byte[intMaxValue / 2]; MutualExclusion.CopyTo(byt, 0);
            if (!HDLUDP.AddBufToSndList(ref byt, 0xE0E2, SubnetID, DeviceID,
                false, true, false, DeviceIP, this)) return false;
            else
            {
                // On failure the flag stays set, so a later flagged save tries the interlock
                // again.
                CommonFunction.TimeBetwnNext(20, this); isSaveMutualExclusion = false; return true;
            }
        }
        /// <summary>
        /// Ensures myLightDimmerList has one LightRelay for each loop number from 1 to intMaxValue.
        /// Unless isReadRemark is false or the type is third-party virtual, it reads each remark
        /// through ReadChannelRemark and stops at the first failed read. Entries created for
        /// earlier loops stay in the list when a later loop fails.
        /// </summary>
        public bool ReadRelayChannelRemark(bool isReadRemark = true)
        {
            // Progress climbs from about 0 to 10 across the loop: with intMaxValue 12, loop 6
            // reports 60/12 = 5 and loop 12 reports 10. bytLoop is a byte, so the loop ends only
            // while intMaxValue stays below 255.
            for (byte bytLoop = 1; bytLoop <= intMaxValue; bytLoop++)
            {
                LightRelay temp = null;
                // An existing LightRelay is reused for each loop number, so repeated reads update
                // the same objects and never add duplicates. Only missing loop numbers get a new
                // entry.
                if (myLightDimmerList.Count > 0 && myLightDimmerList.Where(p => p.LoopID == bytLoop).Count() > 0)
                {
                    temp = myLightDimmerList.Where(p => p.LoopID == bytLoop).FirstOrDefault() as LightRelay;
                }
                else
                {
                    // New entries take this relay's DeviceGuid and ProjectGuid.
                    temp = new LightRelay(this.DeviceGuid, this.ProjectGuid);
                    // LoopID is set before the Add, and the Add fires
                    // myLightRelayList_CollectionChanged, which subscribes the new entry and
                    // raises a change on the relay.
                    temp.LoopID = bytLoop; myLightDimmerList.Add(temp);
                }

                // Third-party virtual relay types never have their remarks read; their channels
                // are only created locally.
                if (!RelayDeviceTypeList.RealyModuleThirdPartVirtualList.Contains(this.DeviceType) & isReadRemark)
                {
                    // A failed remark read ends the whole method, so later loop numbers are
                    // neither created nor read.
                    if (!ReadChannelRemark(temp)) return false;
                }

                //读取进度百分之10,
                OnProcess((bytLoop * 10) / intMaxValue);
            }
            return true;
        }
        /// <summary>
        /// Writes into existing LightRelay entries only, so ReadRelayChannelRemark must run first
        /// to create them; ReadChannelInfo keeps that order. When isReadDefaultConfig is set, every
        /// matched channel is forced to 1 instead of taking the reply value.
        /// </summary>
        public bool ReadChannelButtonClickEnable()
        {
            byte[] bytSend = null;
            // The seventh argument is true only for types listed in
            // CsConst.minAllWirelessDeviceType; several other requests in this class pass false
            // there instead.
            if (HDLUDP.AddBufToSndList(ref bytSend, 0x1F54, SubnetID, DeviceID,
                false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
            {
                // bytSend[25] carries the channel count in the reply, and the enable flag for
                // channel n sits at 25+n. Loop numbers with no matching LightRelay are skipped.
                for (int intI = 1; intI <= bytSend[25]; intI++)
                {
                    var temp = myLightDimmerList.Where(p => p.LoopID == intI).FirstOrDefault();
                    if (temp != null)
                    {
                        //此产品按键使能不做设置,默认打开,
                        if (isReadDefaultConfig) temp.FunctionEnable = 1; else temp.FunctionEnable = bytSend[25 + intI];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            // The flag is cleared whenever the reply arrives, even if no channel matched a LoopID.
            isSaveButtonEnable = false;
            return true;
        }
        public bool SaveChannelButtonClickEnable()
        {
            // The enable flags are sent in list order, not by LoopID, so the list is expected to
            // be ordered by loop number starting at 1.
            byte[] bytSend = new byte[myLightDimmerList.Count];
            // An empty list gives a zero-length payload.
            for (int intI = 0; intI < myLightDimmerList.Count; intI++)
            {
                bytSend[intI] = myLightDimmerList[intI].FunctionEnable;
            }
            if (!HDLUDP.AddBufToSndList(ref bytSend, 0x1F56, SubnetID, DeviceID,
                false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                return false;
            else
            {
                CommonFunction.TimeBetwnNext(20, this); isSaveButtonEnable = false; return true;
            }
        }
        #endregion

        #region Read Relay Read Channel Delay .
        /// <summary>
        /// Steps run in a fixed order, and the first failure returns false without running the
        /// rest, so later settings keep their previous values. isReadedChannelInfo is only set
        /// after every step succeeds.
        /// </summary>
        public bool ReadChannelInfo()
        {
            //读取回路备注.
            if (!ReadRelayChannelRemark()) return false;
            // Progress here moves through fixed steps from 10 to 17, continuing from the 0 to 10
            // reported inside ReadRelayChannelRemark.
            OnProcess(10);//进度10

            //141100BR 6001BR 6014BR 4011BR不支持回路控制使能.
            if (RelayDeviceTypeList.RelayModuleWithButtonEnableGroup.Contains(DeviceType))
            {
                // This step comes right after the remarks because it fills the LightRelay entries
                // that the remark read creates.
                if (!ReadChannelButtonClickEnable()) return false;
            }
            OnProcess(11);

            //141100BR 6001BR 6014BR 4011BR只支持简单配置.
            if (!RelayDeviceTypeList.RelayJustWithChannelRemark.Contains(this.DeviceType))
            {
                //读取延时开
                if (!ReadOnDelay()) return false;
                OnProcess(12);

                //读取保护延时
                if (!ReadProtectDelay()) return false;
                OnProcess(13);

                // Off delay and off protect delay are read only for RelayModuleV2OffDelay types;
                // the same list gates the matching save steps.
                if (RelayDeviceTypeList.RelayModuleV2OffDelay.Contains(DeviceType))
                {
                    //读取延时关
                    if (!ReadOFFDelay()) return false;
                    OnProcess(14);

                    //读取关保护延时
                    if (!ReadOFFProtectDelay()) return false;
                    OnProcess(15);
                }

                //读取楼梯灯
                if (RelayDeviceTypeList.RelayModuleV2StairGroup.Contains(DeviceType))
                {
                    // Stair enable and runtime are read only for RelayModuleV2StairGroup types,
                    // and both must succeed before isReadedChannelInfo is set.
                    if (!ReadStairEnable()) return false;
                    OnProcess(16);

                    if (!ReadStairRuntime()) return false;
                    OnProcess(17);
                }
            }
            // Because the flag is set only here, a RelayChannel page read skips ReadChannelInfo on
            // later calls unless isRefresh is true.
            isReadedChannelInfo = true;
            return true;
        }
        #endregion

        #region Relay Read and Save DeviceConfig
        /// <summary>
        /// Passes AllInfo so every page is read; whether default values are forced depends on
        /// isReadDefaultConfig, which this method does not set.
        /// </summary>
        public void ReadRelayDefaulConfig()
        {
            ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
        }
        /// <summary>
        /// Reads the page named by PageIndex in a fixed sequence and stops at the first failed
        /// step, returning false with partial data already applied. Common config comes first, then
        /// channel info, interlock and broadcast, then current detection, zones, scenes and
        /// sequences, and then curtains and HVAC for RelayDeviceTypeSpecial3537 types.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            byte[] bytSend;
            // Third-party virtual types skip the common config, the interlock and broadcast reads,
            // and the whole zone, scene, curtain and HVAC section, so for them only channel info
            // is read.
            if (!RelayDeviceTypeList.RealyModuleThirdPartVirtualList.Contains(this.DeviceType))
            {
                // The common config read gets the same PageIndex, and its failure aborts before
                // any relay-specific request.
                if (!ReadDeviceBasciCommonConfig(PageIndex)) return false;
            }

            bytSend = null;
            #region ReadChannelInfo：回路连接模式,回路备注,回路互斥窗帘联动,回路按键点击使能,第一页:回路备注,第二页:延时开,延时关,楼梯灯
            // This outer test limits the channel info, interlock and broadcast reads to the
            // AllInfo and RelayChannel pages.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                || PageIndex == DeviceBasic.DeviceReadPageDefine.RelayChannel)
            {
                //读取界面要求:Init刷新界面为True,对应界面标志位为False,读取回路
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceBasic.DeviceReadPageDefine.RelayChannel
                        && ((isRefresh == true)
                        || (PageIndex == DeviceBasic.DeviceReadPageDefine.RelayChannel && isReadedChannelInfo == false)))
                {
                    // Because && binds tighter than ||, the test reads as AllInfo, or RelayChannel
                    // with isRefresh set or with channel info not yet read, so AllInfo always
                    // reads channel info again. For example, RelayChannel with isRefresh false and
                    // isReadedChannelInfo true skips it.
                    if (!ReadChannelInfo()) return false;
                }
                OnProcess(20);

                // The virtual-type test is repeated here because channel info above runs for
                // virtual types too.
                if (!RelayDeviceTypeList.RealyModuleThirdPartVirtualList.Contains(this.DeviceType))
                {
                    //141100NR.没有.
                    if (!RelayDeviceTypeList.RelayThreeChnBaseWithACFunction.Contains(this.DeviceType)
                        && !RelayDeviceTypeList.RelayWithoutExclusion.Contains(DeviceType))
                    {
                        //141100NR 强电开关模块的回路没有互斥功能(无回路)
                        if (!ReadRelayMutualExclusion()) return false;
                    }
                    OnProcess(22);

                    //广播通道,三产品没有.
                    if (isHaveBroadcastChannel)
                    {
                        // If the broadcast channel read fails, the device is marked as having no
                        // broadcast channel instead of failing the whole read, so later saves skip
                        // it.
                        if (HDLUDP.AddBufToSndList(ref bytSend, 0x1806, SubnetID, DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), true, DeviceIP, this))
                        {
                            // The reply gives the channel at offset 25 and the duration in seconds
                            // at offset 26. When default config is read, the duration is forced to
                            // 5 seconds.
                            BroadcastChannel = bytSend[25]; BroadcastChannelSeconds = bytSend[26];
                            if (isReadDefaultConfig) BroadcastChannelSeconds = 5;
                            // Clearing the flag after a good reply means a later flagged save does
                            // not resend the values just read.
                            isSaveBroadcastChannel = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            // Once this is false, later reads and saves both skip the broadcast
                            // channel, since each checks isHaveBroadcastChannel first; nothing in
                            // this class sets it back to true.
                            isHaveBroadcastChannel = false;
                        }
                    }
                    OnProcess(25);
                }
            }
            #endregion
            // Reached for every page and for virtual types alike, so progress shows 30 even when
            // the channel section was skipped.
            OnProcess(30);

            // Everything from here up to the base read is skipped for third-party virtual types,
            // which then go straight to 100 percent.
            if (!RelayDeviceTypeList.RealyModuleThirdPartVirtualList.Contains(this.DeviceType))
            {
                #region 回路电流检测,区域,场景,序列
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceBasic.DeviceReadPageDefine.RelayCurrent)
                {
                    // Current detection is read only on AllInfo or RelayCurrent pages and only for
                    // RelayDeviceTypeWithCurrentDetact types; the same list gates the load
                    // duration and alarm saves.
                    if (RelayDeviceTypeList.RelayDeviceTypeWithCurrentDetact.Contains(DeviceType))
                    {
                        if (!ReadCurrentDetact()) return false;
                    }
                }
                OnProcess(35);

                //ReadTotalArea区域配置
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                    || PageIndex == DeviceBasic.DeviceReadPageDefine.RelayChannel
                    || PageIndex == DeviceBasic.DeviceReadPageDefine.GloadScene
                    || PageIndex == DeviceBasic.DeviceReadPageDefine.GloadSequence)
                {
                    // Zones are read for four pages, including the scene and sequence pages, and
                    // are skipped for RelayWithoutZone types.
                    if (!RelayDeviceTypeList.RelayWithoutZone.Contains(DeviceType))
                    {
                        if (!ReadTotalArea()) return false;
                    }
                }

                // Scene and sequence reads run for every page index; ReadSceneInfo and
                // ReadSequenInfo take the page and their starting progress value (35 and 45).
                if (!RelayDeviceTypeList.RelayWithoutZone.Contains(DeviceType)
                    && !RelayDeviceTypeList.RelayJustWithChannelRemark.Contains(DeviceType))
                {
                    if (!ReadSceneInfo(PageIndex, 35)) return false;
                    if (!RelayDeviceTypeList.RelayWithoutSequences.Contains(DeviceType))
                    {
                        if (!ReadSequenInfo(PageIndex, 45)) return false;
                    }
                }
                OnProcess(55);
                #endregion

                #region 窗帘,空调
                // Curtain and HVAC configuration applies only to RelayDeviceTypeSpecial3537 types,
                // and each has its own page test.
                if (RelayDeviceTypeList.RelayDeviceTypeSpecial3537.Contains(this.DeviceType))
                {
                    //界面用一个窗帘配置界面,最多10个窗帘.每个窗帘两个通道。
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                        || PageIndex == DeviceBasic.DeviceReadPageDefine.RelayCurtain)
                    {
                        bytSend = null;
                        if (HDLUDP.AddBufToSndList(ref bytSend, 0x1F18, SubnetID, DeviceID,
                                false, true, false, DeviceIP, this))
                        {
                            // The reply holds ten curtain enable flags, with curtain n at offset
                            // 24+n. Curtains are matched by LoopID, so repeated reads reuse the
                            // existing objects.
                            for (int intI = 1; intI <= 10; intI++)
                            {
                                // A new CurtainChannel is built on every pass, even when an
                                // existing one is picked next. Only an unmatched one is added,
                                // which fires the curtain Add handler.
                                CurtainChannel temp = new CurtainChannel(this.DeviceGuid, this.ProjectGuid);
                                if (myCurtainChannel.Where(p => p.LoopID == intI).Count() > 0)
                                {
                                    temp = myCurtainChannel.Where(p => p.LoopID == intI).FirstOrDefault();
                                }
                                else
                                {
                                    temp.LoopID = (byte)intI;
                                    myCurtainChannel.Add(temp);
                                }


                                // Curtain 1 reads offset 25 and curtain 10 reads offset 34.
                                temp.FunctionEnable = bytSend[24 + intI];
                            }
                            // Clearing isSaveCurtainEnable keeps a later flagged save from
                            // resending the enable table just read.
                            isSaveCurtainEnable = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;
                        OnProcess(56);

                        //读取窗帘通道信息
                        foreach (CurtainChannel temp in myCurtainChannel)
                        {
                            // The run-time request carries the curtain's LoopID as its only
                            // payload byte. The reply's run time is big-endian at offsets 26 and
                            // 27, so bytes 1 and 44 give 300.
                            bytSend = new byte[] { (byte)temp.LoopID };
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE800, SubnetID, DeviceID,
                                    false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType),
                                    DeviceIP, this))
                            {
                                //保存,只有一个参数.
                                temp.ForwardRunTime = bytSend[26] * 256 + bytSend[27];
                                temp.isSaveForwardRunTime = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else return false;
                            //窗帘各个通道名称.第一个通道名称 0X02 0X02 0X01 第二个通道名称0X02 0X02 0X02
                            bytSend = new byte[] { 2, 2, (byte)temp.LoopID };
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE44A, SubnetID, DeviceID,
                                    false, true, false, DeviceIP, this,
                                    true, bytSend[0], bytSend[1], bytSend[2]))//返回数据中插入用户定义标号
                            {
                                // The reply must hold at least 48 bytes for the copy below to stay
                                // in range.
                                byte[] bytName = new byte[20];
                                // The name is 20 bytes starting at offset 28 of the reply.
                                for (int intI = 0; intI < 20; intI++) { bytName[intI] = bytSend[28 + intI]; }
                                temp.Name = CommonFunction.Byte2String(bytName);
                                temp.isSaveName = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else return false;
                            // Reports progress as 56 plus the curtain number, reaching 66 for
                            // curtain 10.
                            OnProcess(56 + temp.LoopID);
                        }
                    }
                    // Fixed at 66 after the curtain block, whether or not the curtain page ran.
                    OnProcess(66);

                    //回路当做空调配置，最多6路.
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo
                        || PageIndex == DeviceBasic.DeviceReadPageDefine.RelayHVAC)
                    {
                        bytSend = null;
                        if (HDLUDP.AddBufToSndList(ref bytSend, 0x55C2, SubnetID, DeviceID,
                                false, true, false, DeviceIP, this))
                        {
                            // The reply holds six HVAC enable flags, with group n at offset 24+n.
                            for (int intI = 1; intI <= 6; intI++)
                            {
                                // As with curtains, a fresh HVACFunction is made on each pass and
                                // added only when no entry has that LoopID, so groups 1 to 6 all
                                // exist after the first successful read.
                                HVACFunction temp = new HVACFunction(this.DeviceGuid, this.ProjectGuid);
                                if (myHVACFunction.Where(p => p.LoopID == intI).Count() > 0)
                                {
                                    temp = myHVACFunction.Where(p => p.LoopID == intI).FirstOrDefault();
                                }
                                else
                                {
                                    temp.LoopID = (byte)intI;
                                   
                                    myHVACFunction.Add(temp);
                                }

                                // Group 1 reads offset 25 and group 6 reads offset 30.
                                temp.FunctionEnable = bytSend[24 + intI];
                            }
                            isSaveHVACFunction = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;
                        OnProcess(67);

                        //空调界面,六个空调
                        //读取空调FanProtectDelay,FanOFFDelay,CompressorOFFDelay
                        foreach (HVACFunction temp in myHVACFunction)
                        {
                            // The delay request sends the group's LoopID as its single payload
                            // byte.
                            bytSend = new byte[] { (byte)temp.LoopID };
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE3F4, SubnetID, DeviceID,
                                    false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType),
                                    DeviceIP, this))
                            {
                                // The reply offsets are 25 for fan protect delay, 26 for fan off
                                // delay and 29 for compressor off delay; offsets 27 and 28 are not
                                // read.
                                temp.FanProtectDelay = bytSend[25];
                                temp.FanOFFDelay = bytSend[26];
                                temp.CompressorOFFDelay = bytSend[29];

                                temp.isSaveHVACDelayConfig = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else return false;

                            //空调各个通道名称.第一个通道名称 0X07,0X00, 0x01, 第二个通道名称,0X07,0X00, 0x02,
                            bytSend = new byte[] { 7, 0, (byte)temp.LoopID };
                            // HVAC name keys are 7, 0 and the group number, where curtain keys are
                            // 2, 2 and the curtain number; the save uses the same keys.
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE44A, SubnetID, DeviceID,
                                    false, true, false, DeviceIP, this,
                                    true, bytSend[0], bytSend[1], bytSend[2]))//返回数据中插入用户定义标号
                            {
                                byte[] bytName = new byte[20];
                                // Uses the same 20-byte name layout at offsets 28 to 47 as the
                                // curtain names.
                                for (int intI = 0; intI < 20; intI++) { bytName[intI] = bytSend[28 + intI]; }
                                temp.Name = CommonFunction.Byte2String(bytName);
                                temp.isSaveName = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else return false;
                            // Progress runs from 68 to 73 for groups 1 to 6.
                            OnProcess(67 + temp.LoopID);
                        }
                    }
                }
                #endregion

                // The base read runs last and only for non-virtual types, after all relay-specific
                // pages.
                if (!base.ReadDeviceConfig(PageIndex)) return false;
            }

            // Virtual types reach this point right after the channel section, so their progress
            // goes from 30 to 100.
            OnProcess(100);
            bytSend = null;
            return true;
        }

        //Relay Save.不支持回路2线,三线.
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Sends settings in this order: base config, broadcast, interlock, remarks, button
            // enable, delays, stairs, zones, scenes, sequences, load durations, alarms, then
            // curtains and HVAC. AllInfo sends everything. Any other page sends every flagged item
            // in every section, not only the page's own. The first failed request returns false,
            // but a failed broadcast send does not.
            byte[] bytSend = null;

            // Third-party virtual types save nothing here, but isDeviceInfoChanged is still
            // cleared and 100 percent is reported.
            if (!RelayDeviceTypeList.RealyModuleThirdPartVirtualList.Contains(this.DeviceType))
            {
                //故意不加this.isDeviceInfoChanged判断,进度条用.
                #region Save DeviceType 141100FR,联动配置.
                if (!base.SaveDeviceConfig(PageIndex)) return false;
                OnProcess(1);
                #endregion

                //故意不加this.isDeviceInfoChanged判断,进度条用.
                #region Save Channel&Remark;MutexChannel.6001BR 6014BR 110000 4s3A不支持.
                #region 6012 4011 协议是自动开启广播通道(2 3)时间.
                if (isHaveBroadcastChannel)
                {
                    //广播通道.
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveBroadcastChannel)
                    {
                        // The payload is two bytes, channel then seconds, the same order the read
                        // takes from offsets 25 and 26.
                        bytSend = new byte[] { this.BroadcastChannel, this.BroadcastChannelSeconds };
                        //广播通道,三合一,背光板不支持.
                        //6012 4s37 这几个段协议不支持,采用WIFI模式和其它设备开启广播通道.
                        if (HDLUDP.AddBufToSndList(ref bytSend, 0x1808, SubnetID, DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                        {
                            // On a failed send this flag stays set and the save goes on.
                            isSaveBroadcastChannel = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }

                    }
                }
                #endregion
                //141100NR.没有.
                if (!RelayDeviceTypeList.RelayThreeChnBaseWithACFunction.Contains(this.DeviceType)
                    && !RelayDeviceTypeList.RelayWithoutExclusion.Contains(DeviceType))
                {
                    //141100NR 强电开关模块的回路没有互斥功能(无回路)
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveMutualExclusion)
                    {
                        // The interlock is saved under the same type test as the read, so types
                        // that never read it never write it.
                        if (!SaveRelayMutualExclusion()) return false;
                    }
                }

                //所有回路备注.初始化读界面为true;
                foreach (LightBasic temp in myLightDimmerList)
                {
                    // On AllInfo every channel's remark is sent; otherwise only channels with
                    // isSaveName set. A failure stops the save, and earlier remarks have already
                    // been sent.
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || temp.isSaveName)
                    {
                        if (!SaveChannelReamrk(temp)) return false;
                    }
                    // Reports 0 to 10 percent across the channels, using the same formula as the
                    // read.
                    OnProcess((temp.LoopID * 10) / intMaxValue);
                }
                OnProcess(10);


                //6001 6014 协议不能配置回路2  3使能,(01 03) (01 01).
                if (RelayDeviceTypeList.RelayModuleWithButtonEnableGroup.Contains(DeviceType))
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveButtonEnable)
                    {
                        if (!SaveChannelButtonClickEnable()) return false;
                    }
                }
                OnProcess(11);
                #endregion

                #region Save Channel in Delay Button
                // Delay, stair, zone, scene and sequence saves all sit inside this test, so
                // RelayJustWithChannelRemark types skip them. On the read side, scenes and
                // sequences are gated the same way but zones are not.
                if (!RelayDeviceTypeList.RelayJustWithChannelRemark.Contains(this.DeviceType))
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveOnDelay)
                    {
                        if (!SaveOnDelay()) return false;
                    }
                    OnProcess(12);
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveProtectDelay)
                    {
                        if (!SaveProtectDelay()) return false;
                    }
                    OnProcess(13);

                    if (RelayDeviceTypeList.RelayModuleV2OffDelay.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveOFFDelay)
                        {
                            if (!SaveOFFDelay()) return false;
                        }
                        OnProcess(14);
                        // The off protect delay branch sends nothing, so its flag is never cleared
                        // here.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveOFFProtectDelay)
                        {
                        }
                        OnProcess(15);
                    }

                    //Save Channel in Stairs
                    if (RelayDeviceTypeList.RelayModuleV2StairGroup.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveStairEnable)
                        {
                            if (!SaveStairEnable()) return false;
                        }
                        OnProcess(16);
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveStairAutoOFFDelay)
                        {
                            if (!SaveStairRuntime()) return false;
                        }
                        OnProcess(17);
                    }

                    // Progress jumps from at most 17 to 30 before the zone block.
                    OnProcess(30);
                    //所有区域配置.  Color Temp Start Brightness BroadcastChannel
                    #region 6001 6014 110000 101000 6018 6019 4s37 没有区域.
                    if (!RelayDeviceTypeList.RelayWithoutZone.Contains(DeviceType))
                    {
                        // Zones, scenes and sequences take PageIndex and choose what to send
                        // themselves; scenes start at 30 percent and sequences at 40.
                        if (!SaveTotalArea(PageIndex)) return false;
                        if (!SaveSceneInfo(PageIndex, 30)) return false;

                        OnProcess(40);
                        if (!RelayDeviceTypeList.RelayWithoutSequences.Contains(DeviceType))
                        {
                            if (!SaveSequenInfo(PageIndex, 40)) return false;
                        }
                        OnProcess(50);
                    }
                    #endregion
                }
                // Reported even for types that skipped the delay and zone block, so progress stays
                // in order.
                OnProcess(50);
                #endregion

                #region Save Channel Fader Control
                #region Save Channel Current Load Duration.
                //141100 没有回路电流检测.
                OnProcess(50);
                // The type test sits inside the loop, so for types without current detection the
                // loop only walks the list and sends nothing.
                foreach (LightBasic temp in myLightDimmerList)
                {
                    if (RelayDeviceTypeList.RelayDeviceTypeWithCurrentDetact.Contains(DeviceType))
                    {
                        // The cast to LightRelay throws if the list holds any other LightBasic
                        // type.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || ((LightRelay)temp).isSaveCurrentLoadDuration)
                        {
                            if (!SaveCurrentLoadDuration(temp)) return false;
                            // Reports 50 to 60 percent. With 12 channels, loop 6 reports 50 +
                            // 60/12 = 55.
                            OnProcess(50 + ((temp.LoopID * 10) / myLightDimmerList.Count));
                        }
                    }
                }
                #endregion
                OnProcess(60);

                //141100BR没有告警.
                if (RelayDeviceTypeList.RelayDeviceTypeWithCurrentDetact.Contains(DeviceType))
                {
                    // The three alarm settings are sent in order: short, exceed load, exceed
                    // current. Each is sent on AllInfo or its own flag, and RelayWithoutAlaram
                    // types skip all three.
                    if (!RelayDeviceTypeList.RelayWithoutAlaram.Contains(DeviceType))
                    {
                        #region Save Current Detact: Short.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveLoadshort)
                        {
                            if (!SaveAlarmSetting1()) return false;
                            // Progress 61 to 63 is reported only for alarms that are actually
                            // sent.
                            OnProcess(61);
                        }
                        #endregion

                        #region Save Current Detact: Load.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo ||
                            isSaveExceedload)
                        {
                            if (!SaveAlarmSetting2()) return false;
                            OnProcess(62);
                        }
                        #endregion

                        #region  Save Current Detact: Current.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveExceedCurrent)
                        {
                            if (!SaveAlarmSetting3()) return false;
                            OnProcess(63);
                        }
                        #endregion
                    }
                }
                #endregion

                #region 第三方协议直接反馈回路通道状态.保存配置
                // The curtain and HVAC saves mirror the reads and apply only to
                // RelayDeviceTypeSpecial3537 types.
                if (RelayDeviceTypeList.RelayDeviceTypeSpecial3537.Contains(this.DeviceType))
                {
                    //------------------------协议上窗帘与回路联动在一起.--------------------------------
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveCurtainEnable)
                    {
                        // The ten-byte buffer is indexed by LoopID-1, so curtain LoopIDs must fall
                        // in the range 1 to 10 or the index goes out of range. Curtains with no
                        // entry are sent as 0.
                        bytSend = new byte[10];
                        //窗帘 141100 配置
                        foreach (CurtainChannel temp in myCurtainChannel)
                        {
                            //回路&窗帘,备注 / 互斥 / 回路 - 窗帘.
                            bytSend[temp.LoopID - 1] = temp.FunctionEnable;
                        }

                        // The whole ten-byte enable table goes in one request, and its flag is
                        // cleared only on success.
                        if (HDLUDP.AddBufToSndList(ref bytSend, 0x1F20, SubnetID, DeviceID,
                                false, true, false, DeviceIP, this))
                        {
                            isSaveCurtainEnable = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                    OnProcess(64);

                    // Run time and name are sent for each curtain, each on AllInfo or its own
                    // flag.
                    foreach (CurtainChannel temp in myCurtainChannel)
                    {
                        //回路&窗帘,备注 / 互斥 / 回路 - 窗帘.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || temp.isSaveForwardRunTime)
                        {
                            //窗帘配置
                            bytSend = new byte[3];
                            bytSend[0] = (byte)(temp.LoopID);
                            // The run time is split big-endian; Convert.ToByte throws if the value
                            // is 65536 or more, or negative. For example, 300 gives 1 and 44.
                            bytSend[1] = Convert.ToByte(temp.ForwardRunTime / 256);
                            bytSend[2] = Convert.ToByte(temp.ForwardRunTime % 256);
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE802, SubnetID, DeviceID,
                                    false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                            {
                                temp.isSaveForwardRunTime = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                        }

                        //回路&窗帘,备注 / 互斥 / 回路 - 窗帘.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || temp.isSaveName)
                        {
                            // The buffer is 23 bytes: a 3-byte key followed by 20 name bytes.
                            // Longer names are cut to 20 bytes, and shorter ones are zero-padded.
                            bytSend = new byte[5 + 18];
                            // Key bytes 2, 2 and the LoopID match those the read uses, and the
                            // same three values are passed to the send call after the buffer, as
                            // in the read.
                            bytSend[0] = 2;
                            bytSend[1] = 2;
                            bytSend[2] = (byte)(temp.LoopID);
                            byte[] bytName = CommonFunction.StringToByte(temp.Name);
                            // A 25-byte name is cut to its first 20 bytes; an 8-byte name fills
                            // offsets 3 to 10 and leaves 11 to 22 at 0.
                            if (bytName.Length > 20) Array.Copy(bytName, 0, bytSend, 3, 20);
                            else Array.Copy(bytName, 0, bytSend, 3, bytName.Length);

                            //窗帘备注
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE44C, SubnetID, DeviceID,
                                    false, true, false, DeviceIP, this,
                                    true, bytSend[0], bytSend[1], bytSend[2]))
                            {
                                temp.isSaveName = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                            // Progress 65 to 74 for curtains 1 to 10 is reported only when a name
                            // is sent.
                            OnProcess(64 + temp.LoopID);
                        }
                    }
                    OnProcess(74);

                    //------------------------协议上空调与回路联动在一起.--------------------------------
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || isSaveHVACFunction)
                    {
                        // Six bytes indexed by LoopID-1, so HVAC LoopIDs must fall in the range 1
                        // to 6.
                        bytSend = new byte[6];
                        //空调配置
                        foreach (HVACFunction temp in myHVACFunction)
                        {
                            // Group 6 writes index 5; a LoopID with no entry in myHVACFunction
                            // leaves its byte at 0.
                            bytSend[temp.LoopID - 1] = temp.FunctionEnable;
                        }

                        if (HDLUDP.AddBufToSndList(ref bytSend, 0x55C0, SubnetID, DeviceID,
                                false, true, false, DeviceIP, this))
                        {
                            isSaveHVACFunction = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                        // Progress 75 is reported only when the enable table is sent.
                        OnProcess(75);
                    }

                    // Delays and name are saved per group. Progress 76 to 81 is reported for every
                    // group, whether or not anything was sent.
                    foreach (HVACFunction temp in myHVACFunction)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || temp.isSaveHVACDelayConfig)
                        {
                            // Offsets 2 and 3 are sent as 0, matching the offsets the read skips.
                            bytSend = new byte[5];
                            // The five-byte layout puts fan protect at 0, fan off at 1 and
                            // compressor off at 4, the read offsets 25, 26 and 29 shifted down by
                            // 25.
                            bytSend[0] = temp.FanProtectDelay;
                            bytSend[1] = temp.FanOFFDelay;
                            bytSend[4] = temp.CompressorOFFDelay;
                            //空调延时配置
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE3F6, SubnetID, DeviceID,
                                    false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                            {
                                temp.isSaveHVACDelayConfig = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                        }

                        //回路&空调 备注.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || temp.isSaveName)
                        {
                            // Same 23-byte layout as the curtain name save; only the first two key
                            // bytes differ.
                            bytSend = new byte[5 + 18];
                            bytSend[0] = 7;
                            bytSend[1] = 0;
                            bytSend[2] = (byte)(temp.LoopID);
                            byte[] bytName = CommonFunction.StringToByte(temp.Name);
                            if (bytName.Length > 20) Array.Copy(bytName, 0, bytSend, 3, 20); else Array.Copy(bytName, 0, bytSend, 3, bytName.Length);

                            //空调备注
                            if (HDLUDP.AddBufToSndList(ref bytSend, 0xE44C, SubnetID, DeviceID,
                                    false, true, false, DeviceIP, this,
                                    true, bytSend[0], bytSend[1], bytSend[2]))
                            {
                                temp.isSaveName = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                        }
                        OnProcess(75 + temp.LoopID);
                    }
                }
                #endregion

            }
            // Reached only when every step succeeds, since any failure returns earlier and leaves
            // the change flags set for a retry.
            isDeviceInfoChanged = false; bytSend = null;
            OnProcess(100);
            return true;
        }
        #endregion
        #endregion

        #region  Channel function.
        /// <summary>
        /// Curtain n covers relay channels 2n-1 and 2n; for example, curtain 3 covers channels 5
        /// and 6. Those channels are marked as combined only when the curtain's enable is 1, and
        /// LoopIDs outside 1 to 10 change nothing.
        /// </summary>
        private void SetRelayChannelCurtainStatus(CurtainChannel temp)
        {
            // Each branch collects its channels with ToList before setting flags, and channels
            // missing from myLightDimmerList are left untouched. An enable other than 1 sets
            // isCombineAsCurtain false, so turning a curtain off releases both of its channels.
            if (temp.LoopID == 1)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 1 || p.LoopID == 2).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 2)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 3 || p.LoopID == 4).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 3)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 5 || p.LoopID == 6).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 4)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 7 || p.LoopID == 8).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 5)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 9 || p.LoopID == 10).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 6)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 11 || p.LoopID == 12).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 7)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 13 || p.LoopID == 14).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 8)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 15 || p.LoopID == 16).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 9)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 17 || p.LoopID == 18).ToList();
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 10)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 19 || p.LoopID == 20).ToList();
                // Curtain 10 reaches channels 19 and 20, so on a relay with fewer channels the
                // upper curtains match nothing and the call has no effect.
                tempChannel.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
            }
        }

        /// <summary>
        /// HVAC group n covers relay channels 3n-2 to 3n; for example, group 2 covers channels 4 to
        /// 6. They are marked as combined only when the enable is 1, and LoopIDs outside 1 to 6
        /// change nothing.
        /// </summary>
        private void SetRelayChannelACStaturs(HVACFunction temp)
        {
            // An enable other than 1 sets isCombineAsAC false, releasing all three channels. This
            // flag is separate from isCombineAsCurtain, and neither method clears the other's
            // flag.
            if (temp.LoopID == 1)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 1 || p.LoopID == 2 || p.LoopID == 3).ToList();
                tempChannel.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 2)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 4 || p.LoopID == 5 || p.LoopID == 6).ToList();
                tempChannel.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 3)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 7 || p.LoopID == 8 || p.LoopID == 9).ToList();
                tempChannel.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 4)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 10 || p.LoopID == 11 || p.LoopID == 12).ToList();
                tempChannel.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 5)
            {
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 13 || p.LoopID == 14 || p.LoopID == 15).ToList();
                tempChannel.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
            else if (temp.LoopID == 6)
            {
                // Group 6 covers channels 16 to 18, so on a 12-channel relay groups 5 and 6 match
                // nothing.
                List<LightBasic> tempChannel = myLightDimmerList.Where(p => p.LoopID == 16 || p.LoopID == 17 || p.LoopID == 18).ToList();
                tempChannel.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
        }
        #endregion
    }
}
