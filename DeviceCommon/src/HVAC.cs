/*
 * Reads and writes the configuration of a networked HVAC module through paired request and reply
 * exchanges. The decoded values are kept in myHVACFunction[0] and in the device-level collections
 * and flags. ReadDeviceConfig and SaveDeviceConfig run fixed sequences of blocks, chosen by
 * PageIndex and by which HVACDeviceTypeList sets contain DeviceType, and most failed exchanges end
 * them with false. Each block has an isSave flag: a successful read or write clears it, and a save
 * sends the block only when PageIndex is AllInfo or the flag is set. Collection and item events
 * are forwarded as property notifications. SeasonalSetting handles the humidity sensor block
 * through the owning device's address.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;

namespace DeviceCommon
{
    [Serializable]
    public partial class HVAC : NetworkDeviceBasic
    {
        /// <summary>
        /// Read-only view of the marker field below; with no setter, its value comes only from the
        /// field initializer or from JSON deserialization into that field.
        /// </summary>
        public string HVACJsonMark
        {
            get { return _HVACJsonMark; }
        }

        /// <summary>
        /// Private but serialized because of JsonProperty, so stored JSON carries this marker.
        /// </summary>
        [JsonProperty]
        string _HVACJsonMark = "HVAC";
        /// <summary>
        /// The collection handlers forward changes as property notifications. For myHVACFunction
        /// and myBroadcastTempTarget, they also subscribe to each item as it is added.
        /// </summary>
        public HVAC()
            :base()
        {
            // The four collections already exist here because field initializers run before the
            // constructor body, so none of these subscriptions can hit null. Only the
            // collection-level events are wired here; items get their own subscriptions later, as
            // they are added.
            myHVACFunction.CollectionChanged += MyHVACFunction_CollectionChanged;
            // SpecialPMWOutput and SpecialRelaySwitchDelay hold plain ints, so their handlers only
            // forward collection edits; there are no item events to hook.
            SpecialPMWOutput.CollectionChanged += SpecialPMWOutputSetting_CollectionChanged;
            SpecialRelaySwitchDelay.CollectionChanged += SpecialRelaySwitchDely_CollectionChanged;
            myBroadcastTempTarget.CollectionChanged += myBroadcastTempTarget_CollectionChanged;
        }

        

        private void ACDefaultSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(null, "ACDefaultSetting");
        }

        /// <summary>
        /// The notification at the end is raised for every action, including Remove and Reset, even
        /// though only Add subscribes items.
        /// </summary>
        private void myBroadcastTempTarget_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handlers are attached only on Add. Items added by replacement are not hooked.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // For an Add, ObservableCollection fills NewItems with the added entries, so no
                // null check is made; a single Add gives one entry.
                foreach (var v in e.NewItems)
                {
                    // The is test is false for null, so a null entry added to the list is skipped
                    // instead of failing on the cast.
                    if (v is PanelAC.SensorInfo)
                    {
                        (v as PanelAC.SensorInfo).PropertyChanged += BroadcastTempTarget_PropertyChanged;
                    }
                }
            }
            // An empty property name, with this device as sender, is the INotifyPropertyChanged
            // way of saying any property may have changed, so listeners refresh broadly rather
            // than per field.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards an edit inside one broadcast target under the single name BroadcastTempTarget,
        /// with the target as sender; the name of the field that changed is not passed on.
        /// </summary>
        private void BroadcastTempTarget_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "BroadcastTempTarget");
        }

        /// <summary>
        /// Forwards every edit of SpecialRelaySwitchDelay as one SpecialRelaySwitchDelay
        /// notification. ReadSpecialRelaySwitchDely clears the list and adds two words, so a
        /// successful read raises three notifications.
        /// </summary>
        private void SpecialRelaySwitchDely_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "SpecialRelaySwitchDelay");
        }

        /// <summary>
        /// Raises SpecialPMWOutputSetting for any edit of SpecialPMWOutput, whatever the action,
        /// with this device as sender.
        /// </summary>
        private void SpecialPMWOutputSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "SpecialPMWOutputSetting");
        }

        /// <summary>
        /// ReadDeviceConfig depends on this handler: when the list is empty it adds a new
        /// HVACFunction, and the Add here subscribes that entry so its later edits are forwarded.
        /// </summary>
        private void MyHVACFunction_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handlers are attached only on Add. Items added by replacement are not hooked.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var v in e.NewItems)
                {
                    if (v is HVACFunction)
                    {
                        (v as HVACFunction).PropertyChanged += HVACFunction_PropertyChanged;
                    }
                }
            }
            // This device is the sender here, while the item-level forwarders pass the changed
            // item as sender.
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Prefixes the name so listeners can tell function-level changes apart from the device's
        /// own properties.
        /// </summary>
        private void HVACFunction_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Uses the base three-argument overload so the new value travels with the event; a
            // change reported by an HVACFunction under the name X reaches listeners as
            // myHVACFunction_X.
            NotifyPropertyChanged(obj, propervalue, "myHVACFunction_" + propertyname);
        }

        public ObservableCollection<FHModuleChannel> myFHChannel = new ObservableCollection<FHModuleChannel>();

        public ObservableCollection<FreshAirBasic> myFreshAirList = new ObservableCollection<FreshAirBasic>();
        /// <summary>
        /// Holds the HVACFunction that ReadDeviceConfig and SaveDeviceConfig work on. Both use
        /// index 0, and edits inside that entry come back through HVACFunction_PropertyChanged.
        /// </summary>
        public ObservableCollection<HVACFunction> myHVACFunction = new ObservableCollection<HVACFunction>();
        /// <summary>
        /// JsonIgnore keeps this list out of stored JSON, so after deserialization it is the empty
        /// collection the field initializer created.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<LightRelay> myRelayChannels = new ObservableCollection<LightRelay>();
        /// <summary>
        /// Five PWM words for 3804 types, filled in reply order by the 0x355D read and sent back by
        /// the 0x355F write, which indexes 0..4 directly.
        /// </summary>
        public ObservableCollection<int> SpecialPMWOutput = new ObservableCollection<int>();
        /// <summary>
        /// Two delay words read by ReadSpecialRelaySwitchDely from the 0x35B7 reply;
        /// SaveSpecialRelaySwitchDely sends index 0, then index 1, with 0x35B5.
        /// </summary>
        public ObservableCollection<int> SpecialRelaySwitchDelay = new ObservableCollection<int>();
        /// <summary>
        /// Broadcast temperature targets. Each SensorInfo added here is subscribed by the
        /// collection handler, so edits to it raise BroadcastTempTarget on this device.
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myBroadcastTempTarget = new ObservableCollection<PanelAC.SensorInfo>();
        /// <summary>
        /// Starts as a default instance, so SaveDeviceConfig can call SaveHumiditySensorInfo before
        /// any read; with defaults, an AllInfo save sends 1, 0, 0, 0, 0, 0.
        /// </summary>
        public SeasonalSetting seasonalSetting = new SeasonalSetting();
        /// <summary>
        /// Starts false, so before any read, a save for a page other than AllInfo leaves the 3804
        /// PWM block unsent.
        /// </summary>
        private bool _isSaveSpecialPMWOutput = false;
        private int _ISelfCalculatingInterval;
        private byte _TemperatureDisplayUnitType;
        /// <summary>
        /// Interval word for types in the auto-operation list. ReadISelfCalculatingInterval sets it
        /// from a two-byte reply, and SaveISelfCalculatingInterval splits it back with
        /// Convert.ToByte, so it must stay within 0..65535.
        /// </summary>
        public int ISelfCalculatingInterval
        {
            get { return _ISelfCalculatingInterval; }
            set { _ISelfCalculatingInterval = value; NotifyPropertyChanged(_TemperatureDisplayUnitType, "ISelfCalculatingInterval"); }
        }
        /// <summary>
        /// Display unit code. Only 0 and 1 have a wire pattern in ReadTemperatureDisplayType and
        /// SaveTemperatureDisplayType, and the read never sets any other value.
        /// </summary>
        public byte TemperatureDisplayUnitType
        {
            get { return _TemperatureDisplayUnitType; }
            set { _TemperatureDisplayUnitType = value; NotifyPropertyChanged(_TemperatureDisplayUnitType, "TemperatureDisplayUnitType"); }
        }
        /// <summary>
        /// Neither this flag nor isSaveTemperatureDisplayUnitType is set by the matching property
        /// setters; code that edits a value must set its flag for a non-AllInfo save to send it.
        /// </summary>
        public bool isSaveISelfCalculatingInterval { get; set; }
        public bool isSaveTemperatureDisplayUnitType { get; set; }

        /// <summary>
        /// A plain wrapper over _isSaveSpecialPMWOutput with no change notification, cleared by the
        /// 3804 read and by the 0x355F write.
        /// </summary>
        public bool isSaveSpecialPMWOutput
        {
            get
            {
                return _isSaveSpecialPMWOutput;
            }
            set
            {
                _isSaveSpecialPMWOutput = value;
            }
        }

        /// <summary>
        /// Gates the 0x35B5 write in SaveSpecialRelaySwitchDely when PageIndex is not AllInfo.
        /// </summary>
        public bool isSaveSpecialRelaySwitchDelay { get; set; }

        /// <summary>
        /// The three 3833 channel flags map to the channel reads and writes this way: Value to
        /// channel 1 (temperatures), Voltage to channel 2 and Enable to channel 3 (on/off). Each is
        /// cleared right after its own channel succeeds.
        /// </summary>
        public bool isSaveSpecialTemperatureEnable { get; set; }

        public bool isSaveSpecialTemperatureValue { get; set; }

        public bool isSaveSpecialTemperatureVoltage { get; set; }

        //HVAC读取部分模块基础设置

        public void ReadHVACDefaulConfig()
        {
            // Reads every page.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Reads the module in fixed steps, each gated by PageIndex and by the device type lists.
        /// Any failed exchange returns false at once: settings read before it are already updated,
        /// and those after keep their old values. Progress reaches 100 only on full success.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The base common settings are read first. When that read fails, myHVACFunction is
            // never checked, so no HVACFunction is created.
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;

            // Only the first HVACFunction is used. One with LoopID 1 is created when the list is
            // empty, and adding it subscribes its PropertyChanged through the collection handler.
            HVACFunction myCtrl = null;
            if (myHVACFunction.Count <= 0)
            {
                // The new function takes this device's DeviceGuid and ProjectGuid, tying it to the
                // same device and project.
                myCtrl = new HVACFunction(DeviceGuid, ProjectGuid);
                myCtrl.LoopID = 1;
                myHVACFunction.Add(myCtrl);
            }
            else
            {
                // An existing entry is reused as it stands, so blocks that this PageIndex or type
                // skips keep whatever values the entry already had.
                myCtrl = myHVACFunction[0];
            }
            //当前状态
            myCtrl.ReadCurrentStatus(this);
            //读取模块第一组6路继电器
            byte[] bufInfo = null;

            // HVACBasic covers the relay, compressor on/off and panel temperature groups, and
            // HVACOperation the later groups. AllInfo reads both.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACBasic)
            {
                //第一组6路继电器
                if ((HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType106.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType731.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType751.Contains(DeviceType))
                    ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {
                    //三速风机
                    if (!myCtrl.ReadHVACRelayStatus(this))
                        return false;
                }
                // Progress values are fixed milestones, not a share of completed work; 1 is
                // reported whether or not the relay read ran.
                OnProcess(1);

                //else设置 压缩机 ONOFF 保护
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType))
                {
                    //压缩机启动1保护+压缩机停止1保护+压缩机启动2保护+压缩机停止2保护+压缩机启动3保护+压缩机停止3保护+延时起动风机
                    {
                        bufInfo = null;
                        // Unlike most reads in this method, a failed exchange here does not return
                        // false. It marks the function as lacking this block, which makes
                        // SaveDeviceConfig skip the 0x3545 write even for AllInfo.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3547, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            // Cleared only after a reply has arrived, so a failed exchange leaves
                            // the earlier six values in place.
                            myCtrl.SpecialCompressONOFFDelay.Clear();
                            for (int i = 0; i < 3; i++)
                            {
                                // The reply holds three start/stop word pairs at 25..36. The list
                                // is ordered start1, stop1, start2, stop2, start3, stop3, which is
                                // the order SaveDeviceConfig writes back.
                                int start = bufInfo[25 + i * 4] * 256 + bufInfo[26 + i * 4];
                                int stop = bufInfo[27 + i * 4] * 256 + bufInfo[28 + i * 4];
                                // Start is added before stop, so index 2k holds start k+1 and
                                // index 2k+1 holds stop k+1. Example: bytes 0, 30, 0, 60 at 25..28
                                // make entries 0 and 1 equal 30 and 60.
                                myCtrl.SpecialCompressONOFFDelay.Add(start);
                                myCtrl.SpecialCompressONOFFDelay.Add(stop);
                            }
                            // The list now matches the device, so the block is not marked for
                            // writing.
                            myCtrl.isSaveSpecialCompressONOFFDelay = false;
                            //读完休息一下，防止设备反应不过来
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            // Only the presence flag changes; SpecialCompressONOFFDelay and its
                            // save flag keep their previous values.
                            myCtrl.isHaveSpecialCompressONOFFDelay = false;
                        }
                    }
                }
                // Milestones 2, 3 and 5 are reported back to back; the read never reports 4.
                OnProcess(2);
                OnProcess(3);
                OnProcess(5);
                //第二组数据  ---温度类型---> 风速和模式选择---> 温度跨度---> 摆风角度模式
                if ((HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType730.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType733.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType731.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType737.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                    || HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {

                    // The four reads run in a fixed order and each failure returns at once. A
                    // failed range read, for example, leaves the power and swing settings as they
                    // were.
                    if (!myCtrl.ReadTemperatureType(this))
                        return false;
                    OnProcess(6);
                    //风速和模式选择
                    if (!myCtrl.ReadACSpeedAndModeChoose(this))
                        return false;
                    OnProcess(7);
                    //温度跨度
                    if (!myCtrl.ReadPanelTemperatureRange(this))
                        return false;
                    OnProcess(8);

                    //摆风角度模式
                    if (!myCtrl.ReadACSavePowerAndSwing(this))
                        return false;

                }

                // Reported after both type-gated groups, whether or not the device matched them.
                OnProcess(9);
            }
            // Reported for every PageIndex, including pages that skipped the basic block.
            OnProcess(10);
            // HVACTempAndVoltage and any other page value skip this whole block.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACOperation)
            {
                //特殊压缩机延切模块专用 第三组数据 压缩机延时
                if (HVACDeviceTypeList.HDLHVACModuleWithCompressorDelay.Contains(DeviceType))
                {
                    // Read only for types in the compressor-delay list; the same list gates
                    // SaveHVACCompressorDelay in the save.
                    if (!myCtrl.ReadHVACCompressorDelay(this))
                        return false;
                }
                // Reported whether or not the compressor delay was read.
                OnProcess(11);
                //第三组数据  风速电压列表
                if (HVACDeviceTypeList.HDLHVACHas010VWindsSetting.Contains(DeviceType))
                {
                    bufInfo = null;
                    // The seventh argument is true for types in CsConst.minAllWirelessDeviceType.
                    // Many requests in this class pass the same test, while some pass false for
                    // every type.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0xE3F8, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Cleared only once the reply has arrived; a failed request returns false
                        // with the old list intact.
                        myCtrl.FanVoltageList.Clear();
                        // With isReadDefaultConfig set, the reply is not decoded. The list gets
                        // 1,1,3,0 instead, plus a fifth 3 on four-level fan types. The request is
                        // still sent and must succeed.
                        if (isReadDefaultConfig)
                        {
                            myCtrl.FanVoltageList.Add(1);
                            myCtrl.FanVoltageList.Add(1);
                            myCtrl.FanVoltageList.Add(3);
                            myCtrl.FanVoltageList.Add(0);
                            if (HVACDeviceTypeList.HDLHVACModuleHKWithFourLevelWinds.Contains(DeviceType))
                                myCtrl.FanVoltageList.Add(3);
                        }
                        else
                        {
                            // Reads four voltage bytes from index 25, or five on four-level fan
                            // types.
                            int j = 4;
                            if (HVACDeviceTypeList.HDLHVACModuleHKWithFourLevelWinds.Contains(DeviceType))
                                j = 5;
                            // Example: a four-level fan type copies bytes 25..29; any other type
                            // copies 25..28.
                            for (int i = 0; i < j; i++)
                                myCtrl.FanVoltageList.Add(bufInfo[25 + i]);
                        }
                        // Cleared in both the decoded and the default branch, so default values
                        // are not written back until something marks the list again.
                        myCtrl.isSaveFanVoltage = false;
                        //读完休息一下，防止设备反应不过来
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                // Milestones 12 and 13 are reported together.
                OnProcess(12);
                OnProcess(13);
                //第四组数据  读取不在编辑界面里的默认设置 ---> 主机模块信息
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType737.Contains(DeviceType))
                {
                    //hvac第二代主机
                    bufInfo = null;
                    // Checked before the 728/3809 branch, so a type in both lists is read with
                    // this eight-slave layout. The save tests the lists in the same order and
                    // writes this layout back.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3509, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        //读设置
                        if (myCtrl.myHVACHostInfo.ProjectGuid != ProjectGuid)
                            myCtrl.myHVACHostInfo.ProjectGuid = ProjectGuid;
                        // Reply: enable, host channel and slave enable at 25..27, then eight
                        // slaves of three bytes (subnet, device, channel) from 28. Slave 3 sits at
                        // 34..36.
                        myCtrl.myHVACHostInfo.Enable = bufInfo[25];
                        myCtrl.myHVACHostInfo.HostChannel = bufInfo[26];
                        myCtrl.myHVACHostInfo.SlaveEnable = bufInfo[27];
                        myCtrl.myHVACHostInfo.mySlaveList.Clear();
                        // slvIndex starts at 1, so each ID equals the slave number and the offset
                        // (slvIndex - 1) * 3 starts at 0. Slave 8 reads bytes 49..51.
                        for (byte slvIndex = 1; slvIndex <= 8; slvIndex++)
                        {
                            PanelAC.SensorInfo temp = new PanelAC.SensorInfo(ProjectGuid);
                            temp.ID = slvIndex;
                            // Subnet comes before device, the same order as in the reply and in
                            // the 0x3507 write.
                            temp.SetSubnetIDAndDeviceIDManual(bufInfo[28 + (slvIndex - 1) * 3], bufInfo[29 + (slvIndex - 1) * 3]);
                            temp.ChannelID = bufInfo[30 + (slvIndex - 1) * 3];
                            myCtrl.myHVACHostInfo.mySlaveList.Add(temp);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        // Cleared after the pause, once the slave list has been rebuilt.
                        myCtrl.isSaveHVACHostInfo = false;
                    }
                    else
                        return false;
                }
                else if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3809.Contains(DeviceType))
                {
                    //hvac新主机
                    bufInfo = null;
                    // This layout has no host channel, so HostChannel keeps its previous value.
                    // Enable is at 25, slave enable at 26, and six subnet/device pairs follow from
                    // 27.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x350D, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        //读设置
                        myCtrl.myHVACHostInfo.Enable = bufInfo[25];
                        myCtrl.myHVACHostInfo.SlaveEnable = bufInfo[26];
                        myCtrl.myHVACHostInfo.mySlaveList.Clear();
                        // Six slaves of two bytes each: slave 1 reads 27..28 and slave 6 reads
                        // 37..38. Channel IDs are not part of this reply.
                        for (byte slvIndex = 1; slvIndex <= 6; slvIndex++)
                        {
                            PanelAC.SensorInfo temp = new PanelAC.SensorInfo(ProjectGuid);
                            temp.ID = slvIndex;
                            temp.SetSubnetIDAndDeviceIDManual(bufInfo[27 + (slvIndex - 1) * 2], bufInfo[28 + (slvIndex - 1) * 2]);
                            myCtrl.myHVACHostInfo.mySlaveList.Add(temp);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        myCtrl.isSaveHVACHostInfo = false;
                    }
                    else
                        return false;
                }
                else
                {
                    //hvac旧主机
                    if (!HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                    {
                        // 3807 never uses the generic host routine, in the read or the save.
                        if (!myCtrl.ReadHVACHostFunction(this))
                            return false;
                    }
                }

                OnProcess(14);
                // Only 3805 types get this extra read; the 0x7024 write in the save sends the same
                // four choices back.
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3805.Contains(DeviceType))
                {
                    //第六组数据  第二代主机控制从机勾选项
                    bufInfo = null;
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x7022, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Index 25 is skipped and the four choice bytes come from 26..29. The save
                        // sends them back after a leading count byte.
                        myCtrl.SpecialSlaveEnableChoose.Clear();
                        for (byte i = 0; i < 4; i++)
                            myCtrl.SpecialSlaveEnableChoose.Add(bufInfo[26 + i]);
                        CommonFunction.TimeBetwnNext(10, this);
                        myCtrl.isSaveSpecialSlaveEnableChoose = false;
                    }
                    else
                        return false;
                }
                OnProcess(15);
                //3804模块 专门多设置了一个 PWM1，5路独立输出 BUG 698
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3804.Contains(this.DeviceType))
                {
                    bufInfo = null;
                    // The 3804 PWM words live on this device, not on the HVACFunction, and use the
                    // device-level isSaveSpecialPMWOutput flag.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x355D, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // Clear and each Add raise CollectionChanged, so one successful read gives
                        // listeners six SpecialPMWOutputSetting notifications.
                        SpecialPMWOutput.Clear();
                        for (int i = 0; i < 5; i++)
                        {
                            // Five big-endian words from 25..34. For example, bytes 1, 244 give
                            // 500.
                            int time = bufInfo[25 + i * 2] * 256 + bufInfo[26 + i * 2];
                            // Example: bytes 0, 100 at 25..26 make the first entry 100.
                            SpecialPMWOutput.Add(time);
                        }
                        // Cleared because the list now holds what the device reported.
                        isSaveSpecialPMWOutput = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }

                OnProcess(16);
                //第七组数据  压缩机 风机 制冷制热模式切换等待时间
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3801.Contains(DeviceType))
                {
                    // Types in both lists skip keep-time and fan-protect handling entirely. The
                    // save applies the same exclusion.
                    if (!HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3803.Contains(DeviceType))
                    {
                        bufInfo = null;
                        //4组数据
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3555, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            // Two words at 25..28: the ON keep time, then the OFF keep time,
                            // matching the four-byte save.
                            myCtrl.CoolingONKeepTime = bufInfo[25] * 256 + bufInfo[26];
                            // Example: bytes 0, 120, 1, 44 give an ON keep time of 120 and an OFF
                            // keep time of 300.
                            myCtrl.CoolingOFFKeepTime = bufInfo[27] * 256 + bufInfo[28];
                            // One flag covers both keep times, matching the single four-byte
                            // write.
                            myCtrl.isSaveCoolingKeepTime = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        //3833模块 没有
                        if (!HVACDeviceTypeList.HDLHVACWithoutFanProtect.Contains(DeviceType))
                        {
                            bufInfo = null;
                            // Types in the without-fan-protect list skip this read, and the save
                            // skips the matching 0x355B write for them.
                            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3559, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                            {
                                // One big-endian word at 25..26; bytes 0, 90 give 90.
                                myCtrl.SpecialFanProtectDelay = bufInfo[25] * 256 + bufInfo[26];
                                CommonFunction.TimeBetwnNext(10, this);
                                myCtrl.isSaveSpecialFanProtectDelay = false;
                            }
                            else
                                return false;
                        }
                    }
                }
                OnProcess(17);
                //第八组数据  专用继电器切换延时时间  设置
                if (HVACDeviceTypeList.HDLHVACHasRelayWithRealySwitchDelay.Contains(DeviceType))
                {
                    // The helper builds its own request from the device address and writes
                    // device-level fields, so it does not depend on myCtrl.
                    if (!ReadSpecialRelaySwitchDely()) { return false; };
                }
                OnProcess(18);
                //第九组数据  压缩机 风机 压缩机运行态
                if (HVACDeviceTypeList.HDLHVACHasAutoOperationWithoutPerson.Contains(DeviceType))
                {
                    // Like the relay delay helper, this stores its result on the device, in
                    // ISelfCalculatingInterval, rather than on myCtrl.
                    if (!ReadISelfCalculatingInterval()) { return false; };
                }
                // No milestone follows the lock-mode read or the 3807 block; the next one, 20,
                // comes after the DS18B20 block.
                OnProcess(19);
                //特殊的 第十组数据 锁定模式默认温度读写
                if (HVACDeviceTypeList.HDLHVACHasLockModeDevicetype.Contains(DeviceType))
                    if (!myCtrl.ReadACDefaultSetting(this))
                        return false;
                //3807 模块专附加的数据
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                {
                    //制冷温度逻辑
                    bufInfo = new byte[1];
                    // The request byte selects the table: 0 for cooling here, 1 for heating
                    // further down. Both tables are written back through one save command, told
                    // apart by the same leading byte.
                    bufInfo[0] = 0;
                    // This call passes two arguments after the device; the second equals the
                    // request byte, 0 here and 1 in the heating call.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3585, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 0))
                    {
                        // Cleared only after a reply arrives. The 3833 block later in this method
                        // clears and refills this same list, so a type in both lists ends up with
                        // the 3833 contents.
                        myCtrl.CoolingLogic.Clear();
                        for (byte i = 1; i <= 5; i++)
                        {
                            HVACFunction.SpecialHVACTemperatureLogic logic = new HVACFunction.SpecialHVACTemperatureLogic();
                            logic.ID = i;
                            // Cooling reply: five temperatures at 26..30, five big-endian time
                            // words at 31..40, five voltages at 41..45. Entry 2 takes its time
                            // from 33..34.
                            logic.Temperature = bufInfo[25 + i];
                            // Example: entry 3 takes its temperature from byte 28, its time from
                            // 35..36 and its voltage from 43.
                            logic.Time = bufInfo[31 + 2 * (i - 1)] * 256 + bufInfo[32 + 2 * (i - 1)];
                            logic.Voltage = bufInfo[40 + i];
                            myCtrl.CoolingLogic.Add(logic);
                        }
                        // The flag is cleared only after all five entries are built.
                        myCtrl.isSaveCoolingLogic = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    //特殊的继电器切换延时
                    bufInfo = null;
                    // 0x3589 is read between the two logic tables; its write counterpart in the
                    // save is 0x3587.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3589, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        myCtrl.SpecialRelayDelay.Clear();
                        // Six big-endian words from 25..36. The save uses only some of these
                        // slots.
                        for (int i = 0; i < 6; i++)
                        {
                            // Entry 6 comes from bytes 35..36, the last word slot.
                            int Time = bufInfo[25 + i * 2] * 256 + bufInfo[26 + i * 2];
                            myCtrl.SpecialRelayDelay.Add(Time);
                        }
                        myCtrl.isSaveSpecialRelayDelay = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    //制热温度逻辑
                    bufInfo = new byte[1];
                    // Request byte 1 selects the heating table on the same 0x3585 request.
                    bufInfo[0] = 1;
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3585, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 1))
                    {
                        myCtrl.HeatingLogic.Clear();
                        for (byte i = 1; i <= 3; i++)
                        {
                            HVACFunction.SpecialHVACTemperatureLogic logic = new HVACFunction.SpecialHVACTemperatureLogic();
                            logic.ID = i;
                            // Heating reply: three temperatures at 26..28, three time words at
                            // 29..34, then three switch bytes per entry from 35. Entry 2 uses
                            // switches at 38..40.
                            logic.Temperature = bufInfo[25 + i];
                            // Example: entry 3 takes its temperature from byte 28, its time from
                            // 33..34 and its switches from 41..43.
                            logic.Time = bufInfo[29 + 2 * (i - 1)] * 256 + bufInfo[30 + 2 * (i - 1)];
                            logic.Switch1 = bufInfo[35 + 3 * (i - 1)];
                            logic.Switch2 = bufInfo[36 + 3 * (i - 1)];
                            logic.Switch3 = bufInfo[37 + 3 * (i - 1)];
                            myCtrl.HeatingLogic.Add(logic);
                        }
                        myCtrl.isSaveHeatingLogic = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }


            }
            //读模块专属设置
            if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType733.Contains(DeviceType) ||
                HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType737.Contains(DeviceType))
            {
                //DS18B20
                bufInfo = null;
                // Unlike the groups around it, this block runs for every PageIndex.
                if (HDLUDP.AddBufToSndList(ref bufInfo, 0x1CA6, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // The DS18B20 info takes this device's ProjectGuid before its fields are
                    // filled, assigned only when the two differ.
                    if (myCtrl.myHVACDS18B20Info.ProjectGuid != ProjectGuid)
                        myCtrl.myHVACDS18B20Info.ProjectGuid = ProjectGuid;
                    // Reply fields run from 25 to 41. The save writes back only the first thirteen
                    // (25..37), in the same order. The unit and temperature bytes at 38..41 are
                    // only read.
                    myCtrl.myHVACDS18B20Info.OperationType = bufInfo[25];
                    myCtrl.myHVACDS18B20Info.SourceEnable1 = bufInfo[26];
                    myCtrl.myHVACDS18B20Info.DS18B20ID1 = bufInfo[27];
                    myCtrl.myHVACDS18B20Info.TemperaturCompensation1 = bufInfo[28];
                    myCtrl.myHVACDS18B20Info.SubnetID1 = bufInfo[29];
                    myCtrl.myHVACDS18B20Info.DeviceID1 = bufInfo[30];
                    myCtrl.myHVACDS18B20Info.ChannelID1 = bufInfo[31];
                    myCtrl.myHVACDS18B20Info.SourceEnable2 = bufInfo[32];
                    myCtrl.myHVACDS18B20Info.DS18B20ID2 = bufInfo[33];
                    myCtrl.myHVACDS18B20Info.TemperaturCompensation2 = bufInfo[34];
                    myCtrl.myHVACDS18B20Info.SubnetID2 = bufInfo[35];
                    myCtrl.myHVACDS18B20Info.DeviceID2 = bufInfo[36];
                    myCtrl.myHVACDS18B20Info.ChannelID2 = bufInfo[37];
                    myCtrl.myHVACDS18B20Info.TemperatureUnit1 = bufInfo[38];
                    myCtrl.myHVACDS18B20Info.Temperature1 = bufInfo[39];
                    myCtrl.myHVACDS18B20Info.TemperatureUnit2 = bufInfo[40];
                    myCtrl.myHVACDS18B20Info.Temperature2 = bufInfo[41];
                    myCtrl.isSaveHVACDS18B20Info = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            // Reported for every PageIndex, like the DS18B20 block above it.
            OnProcess(20);
            // This block runs for AllInfo and both HVAC pages; HVACTempAndVoltage and any other
            // page value skip it.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACBasic || PageIndex == DeviceReadPageDefine.HVACOperation)
            {
                // The save gates SaveHVACProtectionInterval and SaveHVACHeatProtection with the
                // same type list, but writes them in the other order: interval first, then heat
                // protection.
                if ((HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                    || HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {
                    //有温控器的专有设置 -- 开门关断报警 手动控制时间
                    if (!myCtrl.ReadHVACHeatProtection(this))
                        return false;
                    OnProcess(21);
                    //取样时间和读取周期
                    if (!myCtrl.ReadHVACProtectionInterval(this))
                        return false;
                    OnProcess(22);
                }

                //3年要求，hvac新出的6路继电器模块带了动态位数的空调温度 
                if (HVACDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(DeviceType))
                {
                    //协议查看 6635_模块资料_1.6
                    if (!ReadTemperatureDisplayType()) { return false; };
                }
                OnProcess(23);
            }
            // The read never reports milestone 24.
            OnProcess(25);

            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACOperation)
            {
                //HVAC模块带的温度广播功能
                if (HVACDeviceTypeList.HDLHVACWithTemperatureBroadcast.Contains(DeviceType))
                {
                    // ReadBroadcastTemperature rebuilds myBroadcastTempTarget with one entry
                    // before sending its request.
                    if (!ReadBroadcastTemperature()) { return false; };
                }
                OnProcess(26);


                if (HVACDeviceTypeList.HDLHVACHasHumiditySensorSetting.Contains(DeviceType))
                {
                    // A new instance replaces the old one before each read. Handlers attached to
                    // the previous SeasonalSetting stop seeing changes, and every field stays 0 if
                    // the read fails.
                    seasonalSetting = new SeasonalSetting();
                    // The boolean result is discarded, so a failed humidity read does not stop
                    // ReadDeviceConfig.
                    seasonalSetting.ReadHumiditySensorInfo(this);
                }
                OnProcess(27);
            }
            OnProcess(30);
            //第一组数据  
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACBasic || PageIndex == DeviceReadPageDefine.HVACOperation)
            {
                // 3808 is excluded even when it also appears in the 726 list.
                if ((
                    (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) && !HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3808.Contains(DeviceType))
                    || 
                    (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType))) || 
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {
                    //读取模块制冷制热模式  BUG861..+resetfile
                    if (!myCtrl.ReadHVACCoolMode(this))
                        return false;
                    // Cool mode is read for all three pages in this block, but the two follow-up
                    // reads need AllInfo or HVACBasic.
                    OnProcess(31);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACBasic)
                    {

                        // 722 and 3811 read cool mode but skip the relay-restore and complex-mode
                        // steps. The save applies the same exclusion.
                        if (!(HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                            HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType)))
                        {
                            //制冷制热模式切换时继电器状态
                            if (!myCtrl.ReadHVACCoolModeRealyRestore(this))
                                return false;
                            OnProcess(32);
                            //复杂模式设置-- 睡某设置  队长设置
                            if (!myCtrl.ReadyHVACOperationComplexModeConfig(this))
                                return false;
                            OnProcess(33);
                        }
                    }
                }

            }
            // Reported for every page once the mode blocks are done.
            OnProcess(40);
            //模块最下面的两个温度通道采集温度和电压列表,目前仅 3833
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.HVACTempAndVoltage)
            {
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3833.Contains(DeviceType))
                {
                    // The list is cleared before any request, so a failed channel read leaves
                    // CoolingLogic empty. The three channels are collected into separate lists and
                    // combined only after all three succeed. This is the same list the 3807
                    // cooling table uses.
                    myCtrl.CoolingLogic.Clear();
                    List<byte> voltageList = new List<byte>();
                    List<byte> tempList = new List<byte>();
                    List<byte> OnOffList = new List<byte>();

                    // Request {0, channel, 0, 0}. Channel 1 gives temperatures, 2 voltages and 3
                    // on/off flags. Ten values come from bytes 30..39 of each reply.
                    bufInfo = new byte[] { 0, 1, 0, 0 };
                    //通道1
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0xB004, SubnetID, DeviceID, false, true, false, DeviceIP, this,
                        true, 0, 1))
                    {
                        for (byte i = 1; i <= 10; i++)
                        {
                            tempList.Add(bufInfo[29 + i]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        // Each channel clears its own device-level flag as soon as its reply is
                        // decoded, so a failure on a later channel leaves the earlier flags
                        // cleared.
                        isSaveSpecialTemperatureValue = false;
                    }
                    else
                        return false;
                    //通道2
                    bufInfo = new byte[] { 0, 2, 0, 0 };
                    // The request's channel byte and the last argument are both 2 here, just as
                    // they are both 1 and both 3 in the other two calls.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0xB004, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 0, 2))
                    {
                        for (byte i = 1; i <= 10; i++)
                        {
                            voltageList.Add(bufInfo[29 + i]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        isSaveSpecialTemperatureVoltage = false;
                    }
                    else
                        return false;
                    //开关
                    bufInfo = new byte[] { 0, 3, 0, 0 };
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0xB004, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 0, 3))
                    {
                        for (byte i = 1; i <= 10; i++)
                        {
                            OnOffList.Add(bufInfo[29 + i]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        isSaveSpecialTemperatureEnable = false;
                    }
                    else
                        return false;
                    // Entry i takes the i-th value from each channel, so the three lists must each
                    // hold ten items, which the loops above ensure.
                    for (byte i = 1; i <= 10; i++)
                    {
                        HVACFunction.SpecialHVACTemperatureLogic logic = new HVACFunction.SpecialHVACTemperatureLogic();
                        logic.ID = i;
                        // Enable comes from channel 3, Voltage from channel 2 and Temperature from
                        // channel 1, the reverse of the request order.
                        logic.Enable = OnOffList[i - 1];
                        logic.Voltage = voltageList[i - 1];
                        logic.Temperature = tempList[i - 1];
                        myCtrl.CoolingLogic.Add(logic);
                    }
                }
            }

            // Runs after every HVAC block. If it fails, the method returns false even though the
            // blocks above have already updated their values.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, true))
            {
                return false;
            }
            // 100 is reported only when every step, including the remark step, succeeded.
            OnProcess(100);
            return true;

        }


        /// <summary>
        /// Writes back only blocks whose isSave flag is set, or every block for AllInfo. Each flag
        /// is cleared after its write succeeds. Base settings go first, so a failure there stops
        /// before any HVAC block is sent.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] bufInfo = null;
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(1);
            HVACFunction o = null;
            // With no HVACFunction, nothing module-specific is written, yet the method still
            // succeeds and clears isDeviceInfoChanged.
            if (myHVACFunction.Count > 0)
            {
                // Writes use the first HVACFunction only, the same one ReadDeviceConfig fills or
                // creates.
                o = myHVACFunction[0];
                //压缩机延时
                if (HVACDeviceTypeList.HDLHVACModuleWithCompressorDelay.Contains(DeviceType))
                {
                    // The compressor delay is written through the HVACFunction with PageIndex
                    // passed on, unlike the inline blocks below.
                    if (!o.SaveHVACCompressorDelay(PageIndex, this))
                        return false;
                }
                if (HVACDeviceTypeList.HDLHVACHas010VWindsSetting.Contains(DeviceType))
                {
                    // Example: for a page other than AllInfo with isSaveFanVoltage false, the
                    // block is skipped and milestone 4 is not reported.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveFanVoltage)
                    {
                        // Payload length follows FanVoltageList.Count (four or five after a read).
                        // An empty list sends an empty payload.
                        bufInfo = new byte[o.FanVoltageList.Count];
                        // Example: after a default-config read on a four-level fan type, the
                        // payload is 1, 1, 3, 0, 3.
                        o.FanVoltageList.CopyTo(bufInfo, 0);
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0xE3FA, SubnetID,
                            DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            o.isSaveFanVoltage = false;
                            // Writes pause 20 after success, where most reads pause 10.
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(4);
                    }
                }
                //else设置 压缩机 ONOFF 保护
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType))
                {
                    //压缩机启动1保护+压缩机停止1保护+压缩机启动2保护+压缩机停止2保护+压缩机启动3保护+压缩机停止3保护+延时起动风机
                    if (o.isHaveSpecialCompressONOFFDelay)
                    {
                        // isHaveSpecialCompressONOFFDelay is false after a failed 0x3547 read,
                        // which skips this write even for AllInfo.
                        if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveSpecialCompressONOFFDelay)
                        {
                            // Needs at least six entries, in read order. The (byte) casts wrap
                            // values above 65535 silently in the default unchecked context.
                            // Example: 1000 is sent as 3, 232.
                            bufInfo = new byte[]{
                                (byte)(o.SpecialCompressONOFFDelay[0] / 256),(byte)(o.SpecialCompressONOFFDelay[0] % 256),
                                (byte)(o.SpecialCompressONOFFDelay[1] / 256),(byte)(o.SpecialCompressONOFFDelay[1] % 256),
                                (byte)(o.SpecialCompressONOFFDelay[2] / 256),(byte)(o.SpecialCompressONOFFDelay[2] % 256),
                                (byte)(o.SpecialCompressONOFFDelay[3] / 256),(byte)(o.SpecialCompressONOFFDelay[3] % 256),
                                (byte)(o.SpecialCompressONOFFDelay[4] / 256),(byte)(o.SpecialCompressONOFFDelay[4] % 256),
                                (byte)(o.SpecialCompressONOFFDelay[5] / 256),(byte)(o.SpecialCompressONOFFDelay[5] % 256),
                            };
                            // 0x3545 is the write counterpart of 0x3547, and the twelve bytes
                            // follow the reply's 25..36 layout.
                            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3545, SubnetID, DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                //读完休息一下，防止设备反应不过来
                                o.isSaveSpecialCompressONOFFDelay = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                            OnProcess(5);
                        }
                    }
                }
                //部分模块专有功能

                //3832，3826，3828，3831,3840等模块专附加的数据 压缩机/风机/制冷制热模式切换等待时间
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3801.Contains(DeviceType))
                {
                    //自动于手动切换延时时间
                    if (!HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3803.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveCoolingKeepTime)
                        {
                            bufInfo = new byte[4];
                            // Convert.ToByte throws OverflowException if either keep time exceeds
                            // 65535 or is negative.
                            bufInfo[0] = Convert.ToByte(o.CoolingONKeepTime / 256);
                            // Example: an ON keep time of 300 gives 1 and 44.
                            bufInfo[1] = Convert.ToByte(o.CoolingONKeepTime % 256);
                            bufInfo[2] = Convert.ToByte(o.CoolingOFFKeepTime / 256);
                            bufInfo[3] = Convert.ToByte(o.CoolingOFFKeepTime % 256);


                            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3557, SubnetID, DeviceID,
                                false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                o.isSaveCoolingKeepTime = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                            OnProcess(6);
                        }
                        //风机保护时间
                        if (!HVACDeviceTypeList.HDLHVACWithoutFanProtect.Contains(DeviceType))//3833模块 没有
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveSpecialFanProtectDelay)
                            {
                                // Example: a fan protect delay of 90 sends 0, 90; a value above
                                // 65535 makes Convert.ToByte throw before anything is sent.
                                bufInfo = new byte[2];
                                bufInfo[0] = Convert.ToByte(o.SpecialFanProtectDelay / 256);
                                bufInfo[1] = Convert.ToByte(o.SpecialFanProtectDelay % 256);
                                if (HDLUDP.AddBufToSndList(ref bufInfo, 0x355B, SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    o.isSaveSpecialFanProtectDelay = false;
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                                else
                                    return false;
                                OnProcess(7);
                            }
                        }
                    }
                }
                //射灯模块，射灯模块，灯光模块专附加的数据，继电器测试状态
                if (!(HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3800.Contains(DeviceType) || HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3805.Contains(DeviceType)))
                {
                    // RelayTestStatus must hold at least three entries. The flag is cleared here
                    // on success, so the later SaveHVACRelayStatus call, gated on the same flag,
                    // runs in a non-AllInfo save only when this block was skipped, as for 3800 and
                    // 3805 types. With AllInfo both run.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveRelayTestStatus)
                    {
                        bufInfo = new byte[3];
                        bufInfo[0] = o.RelayTestStatus[0];
                        bufInfo[1] = o.RelayTestStatus[1];
                        bufInfo[2] = o.RelayTestStatus[2];
                        // The wireless argument is false for every type here, while the
                        // neighbouring writes pass the per-type test.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x1C94, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            o.isSaveRelayTestStatus = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(8);
                    }
                }

                //3804模块 专门多设置了一个 PWM1，5路独立输出 BUG 698
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3804.Contains(DeviceType))
                {
                    // Requires five entries in SpecialPMWOutput; after a 3804 read there are
                    // exactly five.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSpecialPMWOutput)
                    {
                        // SpecialPMWOutput needs five entries, written back in read order. The
                        // (byte) casts wrap values above 65535 silently.
                        bufInfo = new byte[] { (byte)(SpecialPMWOutput[0] / 256), (byte)(SpecialPMWOutput[0] % 256), (byte)(SpecialPMWOutput[1] / 256), (byte)(SpecialPMWOutput[1] % 256),
                        (byte)(SpecialPMWOutput[2] / 256), (byte)(SpecialPMWOutput[2] % 256), (byte)(SpecialPMWOutput[3] / 256), (byte)(SpecialPMWOutput[3] % 256),
                        (byte)(SpecialPMWOutput[4] / 256), (byte)(SpecialPMWOutput[4] % 256)};
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x355F, SubnetID,
                            DeviceID, false, true, false, DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            isSaveSpecialPMWOutput = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(9);
                    }
                }

                //HVAC3807模块专供
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                {
                    //制冷温度逻辑
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveCoolingLogic)
                    {
                        if (o.CoolingLogic.Count > 4)
                        {
                            // Twenty-one bytes: mode 0, five temperatures, five time words, five
                            // voltages. Each payload index is the reply index minus 25, so
                            // temperatures read at 26..30 go to 1..5. Nothing is sent unless at
                            // least five entries exist, and then isSaveCoolingLogic stays set.
                            bufInfo = new byte[]{
                                0,//制冷模式
                                o.CoolingLogic[0].Temperature, o.CoolingLogic[1].Temperature,o.CoolingLogic[2].Temperature,
                                o.CoolingLogic[3].Temperature,o.CoolingLogic[4].Temperature,
                                (byte)( o.CoolingLogic[0].Time / 256), (byte)(o.CoolingLogic[0].Time % 256),
                                (byte)( o.CoolingLogic[1].Time / 256), (byte)(o.CoolingLogic[1].Time % 256),
                                (byte)( o.CoolingLogic[2].Time / 256), (byte)(o.CoolingLogic[2].Time % 256),
                                (byte)( o.CoolingLogic[3].Time / 256), (byte)(o.CoolingLogic[3].Time % 256),
                                (byte)( o.CoolingLogic[4].Time / 256), (byte)(o.CoolingLogic[4].Time % 256),
                                o.CoolingLogic[0].Voltage,o.CoolingLogic[1].Voltage,o.CoolingLogic[2].Voltage,
                                o.CoolingLogic[3].Voltage,o.CoolingLogic[4].Voltage,};
                            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3583, SubnetID,
                                DeviceID, false, true, false, DeviceIP, this))
                            {
                                //读完休息一下，防止设备反应不过来
                                o.isSaveCoolingLogic = false;
                                // Writes of the 3807 logic tables and relay delays are followed by
                                // a longer pause than the other writes.
                                CommonFunction.TimeBetwnNext(100, this);
                            }
                            else
                                return false;
                        }
                        // Reported whether or not the table was long enough to be sent.
                        OnProcess(10);
                    }
                    //特殊的继电器切换延时
                    //第一次原厂设置中出现过公司提供的有BUG的固件可能没有后面的数量。。
                    if (o.SpecialRelayDelay.Count > 4)
                    {
                        // Count > 4 guards indices 0..4, and index 5 is not read here. Unlike the
                        // logic tables, a short list skips this whole block, milestone included.
                        if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveSpecialRelayDelay)
                        {
                            // Six word slots match the read layout. Entries 0, 2, 3 and 4 are
                            // sent, and slots 1 and 5 go out as zero whatever the list holds.
                            bufInfo = new byte[] { (byte)(o.SpecialRelayDelay[0] / 256), (byte)(o.SpecialRelayDelay[0] % 256),
                            0,0,
                            (byte)(o.SpecialRelayDelay[2] / 256),(byte)(o.SpecialRelayDelay[2] % 256),
                            (byte)(o.SpecialRelayDelay[3] / 256),(byte)(o.SpecialRelayDelay[3] % 256),
                            (byte)(o.SpecialRelayDelay[4] / 256),(byte)(o.SpecialRelayDelay[4] % 256), 0, 0};

                            // 0x3587 writes the twelve-byte layout that the 0x3589 read decodes.
                            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3587, SubnetID, DeviceID,
                                false, true, false, DeviceIP, this))
                            {
                                //读完休息一下，防止设备反应不过来
                                o.isSaveSpecialRelayDelay = false;
                                CommonFunction.TimeBetwnNext(100, this);
                            }
                            else
                                return false;
                            // Milestones run 10, 12, 11 because the relay delays sit between the
                            // two logic tables.
                            OnProcess(12);
                        }
                    }
                    //制热温度逻辑
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveHeatingLogic)
                    {
                        if (o.HeatingLogic.Count > 2)
                        {
                            // Nineteen bytes: mode 1, three temperatures, three time words, nine
                            // switch bytes. As with cooling, each payload index is the reply index
                            // minus 25. At least three entries are needed; otherwise nothing is
                            // written and the flag stays set.
                            bufInfo = new byte[]{
                                1,//制热模式
                                o.HeatingLogic[0].Temperature, o.HeatingLogic[1].Temperature,o.HeatingLogic[2].Temperature,
                                (byte)( o.HeatingLogic[0].Time / 256), (byte)(o.HeatingLogic[0].Time % 256),
                                (byte)( o.HeatingLogic[1].Time / 256), (byte)(o.HeatingLogic[1].Time % 256),
                                (byte)( o.HeatingLogic[2].Time / 256), (byte)(o.HeatingLogic[2].Time % 256),
                                o.HeatingLogic[0].Switch1,o.HeatingLogic[0].Switch2,o.HeatingLogic[0].Switch3,
                                o.HeatingLogic[1].Switch1,o.HeatingLogic[1].Switch2,o.HeatingLogic[1].Switch3,
                                o.HeatingLogic[2].Switch1,o.HeatingLogic[2].Switch2,o.HeatingLogic[2].Switch3
                                };
                            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3583, SubnetID,
                                DeviceID, false, true, false, DeviceIP, this))
                            {
                                //读完休息一下，防止设备反应不过来
                                o.isSaveHeatingLogic = false;
                                CommonFunction.TimeBetwnNext(100, this);
                            }
                            else
                                return false;
                        }
                        OnProcess(11);
                    }
                }
                //保存专属的设置
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType733.Contains(DeviceType) || HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType737.Contains(DeviceType))
                {
                    //ds18b20设置
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveHVACDS18B20Info)
                    {
                        // Thirteen bytes, matching reply indices 25..37.
                        bufInfo = new byte[13];
                        bufInfo[0] = o.myHVACDS18B20Info.OperationType;
                        bufInfo[1] = o.myHVACDS18B20Info.SourceEnable1;
                        bufInfo[2] = o.myHVACDS18B20Info.DS18B20ID1;
                        bufInfo[3] = o.myHVACDS18B20Info.TemperaturCompensation1;
                        bufInfo[4] = o.myHVACDS18B20Info.SubnetID1;
                        bufInfo[5] = o.myHVACDS18B20Info.DeviceID1;
                        bufInfo[6] = o.myHVACDS18B20Info.ChannelID1;
                        bufInfo[7] = o.myHVACDS18B20Info.SourceEnable2;
                        bufInfo[8] = o.myHVACDS18B20Info.DS18B20ID2;
                        bufInfo[9] = o.myHVACDS18B20Info.TemperaturCompensation2;
                        bufInfo[10] = o.myHVACDS18B20Info.SubnetID2;
                        bufInfo[11] = o.myHVACDS18B20Info.DeviceID2;
                        bufInfo[12] = o.myHVACDS18B20Info.ChannelID2;
                        // 0x1CA4 writes what the 0x1CA6 read decoded from 25..37.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x1CA4, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            o.isSaveHVACDS18B20Info = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(13);
                    }

                }

                //保存主机模块的设置
                //保存设备从机列表 目前无线模块不能跨网关发送。。所以无线的就不可以跨网关发送从机列表了
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType737.Contains(DeviceType))
                {
                    //3813空调面板专附加的数据 从机情况
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveHVACHostInfo)
                    {
                        // Twenty-seven bytes in the layout the read decodes. mySlaveList must hold
                        // at least eight entries.
                        bufInfo = new byte[]{
                            o.myHVACHostInfo.Enable, o.myHVACHostInfo.HostChannel,o.myHVACHostInfo.SlaveEnable,
                            o.myHVACHostInfo.mySlaveList[0].SubnetID, o.myHVACHostInfo.mySlaveList[0].DeviceID, o.myHVACHostInfo.mySlaveList[0].ChannelID,
                            o.myHVACHostInfo.mySlaveList[1].SubnetID, o.myHVACHostInfo.mySlaveList[1].DeviceID, o.myHVACHostInfo.mySlaveList[1].ChannelID,
                            o.myHVACHostInfo.mySlaveList[2].SubnetID, o.myHVACHostInfo.mySlaveList[2].DeviceID, o.myHVACHostInfo.mySlaveList[2].ChannelID,
                            o.myHVACHostInfo.mySlaveList[3].SubnetID, o.myHVACHostInfo.mySlaveList[3].DeviceID, o.myHVACHostInfo.mySlaveList[3].ChannelID,
                            o.myHVACHostInfo.mySlaveList[4].SubnetID, o.myHVACHostInfo.mySlaveList[4].DeviceID, o.myHVACHostInfo.mySlaveList[4].ChannelID,
                            o.myHVACHostInfo.mySlaveList[5].SubnetID, o.myHVACHostInfo.mySlaveList[5].DeviceID, o.myHVACHostInfo.mySlaveList[5].ChannelID,
                            o.myHVACHostInfo.mySlaveList[6].SubnetID, o.myHVACHostInfo.mySlaveList[6].DeviceID, o.myHVACHostInfo.mySlaveList[6].ChannelID,
                            o.myHVACHostInfo.mySlaveList[7].SubnetID, o.myHVACHostInfo.mySlaveList[7].DeviceID, o.myHVACHostInfo.mySlaveList[7].ChannelID
                        };
                        // 0x3507 pairs with the 0x3509 read and uses the same order: enable, host
                        // channel, slave enable, then three bytes per slave.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x3507, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            o.isSaveHVACHostInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(14);
                    }
                }
                else if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3809.Contains(DeviceType))
                {
                    //新hvac主机
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveHVACHostInfo)
                    {
                        // Reached only for types not matched by the 737 branch above. A type in
                        // both lists therefore takes the 737 layout. Fourteen bytes; mySlaveList
                        // must hold at least six entries.
                        bufInfo = new byte[]{
                            o.myHVACHostInfo.Enable, o.myHVACHostInfo.SlaveEnable,
                            o.myHVACHostInfo.mySlaveList[0].SubnetID, o.myHVACHostInfo.mySlaveList[0].DeviceID,
                            o.myHVACHostInfo.mySlaveList[1].SubnetID, o.myHVACHostInfo.mySlaveList[1].DeviceID,
                            o.myHVACHostInfo.mySlaveList[2].SubnetID, o.myHVACHostInfo.mySlaveList[2].DeviceID,
                            o.myHVACHostInfo.mySlaveList[3].SubnetID, o.myHVACHostInfo.mySlaveList[3].DeviceID,
                            o.myHVACHostInfo.mySlaveList[4].SubnetID, o.myHVACHostInfo.mySlaveList[4].DeviceID,
                            o.myHVACHostInfo.mySlaveList[5].SubnetID, o.myHVACHostInfo.mySlaveList[5].DeviceID
                        };
                        // 0x350B pairs with the 0x350D read and, like that reply, has no host
                        // channel or slave channel IDs.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x350B, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            o.isSaveHVACHostInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(15);
                    }
                }
                else if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3805.Contains(DeviceType))
                {
                    //3805 hvac专门主机模块 从机情况
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveHVACHostInfo)
                    {
                        // Leading 0, enable, slave enable, eight slave subnet/device pairs, then
                        // host subnet and device: 21 bytes. mySlaveList must hold at least eight
                        // entries.
                        bufInfo = new byte[]{
                            0,
                            o.myHVACHostInfo.Enable, o.myHVACHostInfo.SlaveEnable,
                            o.myHVACHostInfo.mySlaveList[0].SubnetID, o.myHVACHostInfo.mySlaveList[0].DeviceID,
                            o.myHVACHostInfo.mySlaveList[1].SubnetID, o.myHVACHostInfo.mySlaveList[1].DeviceID,
                            o.myHVACHostInfo.mySlaveList[2].SubnetID, o.myHVACHostInfo.mySlaveList[2].DeviceID,
                            o.myHVACHostInfo.mySlaveList[3].SubnetID, o.myHVACHostInfo.mySlaveList[3].DeviceID,
                            o.myHVACHostInfo.mySlaveList[4].SubnetID, o.myHVACHostInfo.mySlaveList[4].DeviceID,
                            o.myHVACHostInfo.mySlaveList[5].SubnetID, o.myHVACHostInfo.mySlaveList[5].DeviceID,
                            o.myHVACHostInfo.mySlaveList[6].SubnetID, o.myHVACHostInfo.mySlaveList[6].DeviceID,
                            o.myHVACHostInfo.mySlaveList[7].SubnetID, o.myHVACHostInfo.mySlaveList[7].DeviceID,
                            o.myHVACHostInfo.HostSubnetID, o.myHVACHostInfo.HostDeviceID
                        };
                        // The last two bytes come from HostSubnetID and HostDeviceID, which no
                        // read in this class sets.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x1C44, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            o.isSaveHVACHostInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        OnProcess(16);
                    }
                    // No milestone is reported after this write.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveSpecialSlaveEnableChoose)
                    {
                        //专有状态
                        bufInfo = new byte[]{
                            0,
                            o.SpecialSlaveEnableChoose[0], o.SpecialSlaveEnableChoose[1],
                            o.SpecialSlaveEnableChoose[2], o.SpecialSlaveEnableChoose[3]
                        };
                        // Byte 0 becomes the number of entries equal to 1. For example, {1,0,1,1}
                        // is sent as {3,1,0,1,1}. Entries with other values are still sent but not
                        // counted. SpecialSlaveEnableChoose must hold at least four entries.
                        for (int i = 0; i <= 3; i++)
                        {
                            if (o.SpecialSlaveEnableChoose[i] == 1)
                            {
                                // At most four increments are made, so Convert.ToByte cannot
                                // overflow here.
                                bufInfo[0] = Convert.ToByte((bufInfo[0] + 1));
                            }

                        }
                        // 0x7024 pairs with the 0x7022 read.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0x7024, SubnetID, DeviceID,
                            false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            //读完休息一下，防止设备反应不过来
                            o.isSaveSpecialSlaveEnableChoose = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    //老hvac主机
                    if (!HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                    {
                        // 3807 is excluded here just as in the read.
                        if (!o.SaveHVACHostFunction(PageIndex, this))
                            return false;
                    }
                }
                // Reported after the host block, whichever branch ran.
                OnProcess(17);
                //第八组数据  专用继电器切换延时时间  设置
                if (HVACDeviceTypeList.HDLHVACHasRelayWithRealySwitchDelay.Contains(DeviceType))
                {
                    // The device-level helper applies the AllInfo-or-flag rule itself.
                    if (!SaveSpecialRelaySwitchDely(PageIndex)) { return false; }
                }
                OnProcess(18);
                //第九组数据  压缩机 风机 压缩机运行态
                if (HVACDeviceTypeList.HDLHVACHasAutoOperationWithoutPerson.Contains(DeviceType))
                {
                    // Also applies the AllInfo-or-flag rule internally and pauses 10 after
                    // success.
                    if (!SaveISelfCalculatingInterval(PageIndex)) { return false; }
                }

                OnProcess(19);
                //3802 3815 模块专附加 特殊问题6路继电器延时上下电
                if ((HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                    || HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {
                    {
                        // Written in the opposite order to the read, interval before heat
                        // protection; a failure in the first skips the second.
                        if (!o.SaveHVACProtectionInterval(PageIndex, this))
                            return false;
                    }
                    {
                        if (!o.SaveHVACHeatProtection(PageIndex, this))
                            return false;
                    }

                    OnProcess(20);
                }


                // Same gate as the read's cool-mode block, with 3808 excluded from the 726 list.
                if ((
                    (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) && !HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3808.Contains(DeviceType))
                    ||
                    (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType))) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {

                    // Cool mode is passed PageIndex and goes first, as in the read.
                    if (!o.SaveHVACCoolMode(PageIndex, this))
                        return false;

                    OnProcess(21);
                    // Same exclusion as the read: 722 and 3811 write cool mode only.
                    if (!HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) &&
                        !HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                    {
                        //制冷制热模式切换时继电器状态
                        if (!o.SaveHVACCoolModeRealyRestore(PageIndex, this))
                            return false;
                        OnProcess(22);
                        //复杂模式设置-- 睡某设置  队长设置
                        if (!o.SaveHVACOperationComplexModeConfig(PageIndex, this))
                            return false;
                        OnProcess(23);
                    }
                }
                //3年要求，hvac新出的6路继电器模块带了动态位数的空调温度 
                if (HVACDeviceTypeList.HDLHVACwithAcControlHighPrecision.Contains(DeviceType))
                {
                    //协议查看 6635_模块资料_1.6
                    if (!SaveTemperatureDisplayType(PageIndex))
                    {
                        return false;
                    }
                }
                OnProcess(24);
                //HVAC模块带的温度广播功能
                if (HVACDeviceTypeList.HDLHVACWithTemperatureBroadcast.Contains(DeviceType))
                {
                    // SaveBroadcastTemperature returns true without sending when the target list
                    // is null or empty.
                    if (!SaveBroadcastTemperature(PageIndex))
                    {
                        return false;
                    }
                }
                OnProcess(25);

                //4045的湿度传感器
                if (HVACDeviceTypeList.HDLHVACHasHumiditySensorSetting.Contains(DeviceType))
                {
                    // Unlike the read, a failed humidity save stops the whole save and returns
                    // before isDeviceInfoChanged is cleared.
                    if (!seasonalSetting.SaveHumiditySensorInfo(PageIndex, this))
                        return false;
                    // Milestone 26 is also reported by the next block, so progress can repeat a
                    // value.
                    OnProcess(26);
                }
                //空调模块比较特殊以下参数。
                if ((HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType730.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType733.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType726.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType731.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType732.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType722.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType734.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType735.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType737.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType739.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType727.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(DeviceType) ||
                    HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(DeviceType))
                    || HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3811.Contains(DeviceType))
                {
                    // These four writes are gated by HVACFunction flags and follow the order of
                    // the read's second group: type, speed and mode, range, then swing.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveTemperatureType)
                        if (!o.SaveTemperatureType(this))
                            return false;
                    OnProcess(26);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveSpeedAndModeChoose)
                        if (!o.SaveACSpeedAndModeChoose(this))
                            return false;
                    OnProcess(27);
                    // The range is written with the TemperatureType currently held, so the type is
                    // saved just before it.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveTemperatureRange)
                        if (!o.SavePanelTemperatureRange(o.TemperatureType, this))
                            return false;
                    OnProcess(28);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSavePowerAndSwing)
                        if (!o.SaveACSavePowerAndSwing(this))
                            return false;
                    OnProcess(29);
                }
                //用于3800 以后的空调面板 所带的空调开启操作时是否自动锁定温度
                if (HVACDeviceTypeList.HDLHVACHasLockModeDevicetype.Contains(DeviceType))
                {
                    // The lock-mode defaults are passed PageIndex and written after the panel
                    // block, whichever types matched it.
                    if (!o.SaveACDefaultSetting(PageIndex, this))
                        return false;
                }
                // 29 is reported twice when the panel block above ran.
                OnProcess(29);

                // Relay and current status are written after every configuration block.
                if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveRelayTestStatus)
                    o.SaveHVACRelayStatus(this);
                // The results of these two status calls are not checked, so a failure here neither
                // stops the save nor keeps isDeviceInfoChanged set.
                if (PageIndex == DeviceReadPageDefine.AllInfo || o.isSaveACStatus)
                    o.SaveCurrentStatus(this);
                //3833模块 底下的采集温度和电压等
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3833.Contains(DeviceType))
                {
                    //BUG 3299载入其他模块也一样
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSpecialTemperatureValue)
                    {
                        //通道1
                        bufInfo = new byte[15];
                        // Byte 1 is the channel (1 temperatures, 2 voltages, 3 on/off, the same
                        // mapping the read uses) and byte 4 the count. Values start at byte 5.
                        // Fifteen bytes hold exactly ten values at 5..14, so CoolingLogic must
                        // have at most ten entries or the loop throws IndexOutOfRangeException.
                        // Fewer entries leave zeros at the end.
                        bufInfo[1] = 1;//通道
                        bufInfo[4] = 10;//写入10个
                        // All three channel writes walk the same CoolingLogic entries, so entry i
                        // keeps its temperature, voltage and enable at payload index 5 + i in
                        // each.
                        for (int i = 0; i < o.CoolingLogic.Count; i++)
                        {
                            bufInfo[5 + i] = o.CoolingLogic[i].Temperature;
                        }
                        // Payload index 1 and the final argument both name channel 1.
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0xB006, SubnetID,
                                DeviceID, false, true, false, DeviceIP, this, true, 0, 1))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            isSaveSpecialTemperatureValue = false;
                        }
                        else
                            return false;
                    }
                    // Each channel is sent on its own flag, so a non-AllInfo save may send only
                    // one of the three.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSpecialTemperatureVoltage)
                    {
                        //通道2
                        bufInfo = new byte[15];
                        bufInfo[1] = 2;//通道
                        bufInfo[4] = 10;//写入10个
                        for (int i = 0; i < o.CoolingLogic.Count; i++)
                        {
                            bufInfo[5 + i] = o.CoolingLogic[i].Voltage;
                        }
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0xB006, SubnetID,
                                DeviceID, false, true, false, DeviceIP, this, true, 0, 2))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            isSaveSpecialTemperatureVoltage = false;
                        }
                        else
                            return false;
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSpecialTemperatureEnable)
                    {
                        //开关
                        bufInfo = new byte[15];
                        bufInfo[1] = 3;//通道
                        bufInfo[4] = 10;//写入10个
                        for (int i = 0; i < o.CoolingLogic.Count; i++)
                        {
                            bufInfo[5 + i] = o.CoolingLogic[i].Enable;
                        }
                        if (HDLUDP.AddBufToSndList(ref bufInfo, 0xB006, SubnetID,
                                DeviceID, false, true, false, DeviceIP, this, true, 0, 3))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            isSaveSpecialTemperatureEnable = false;
                        }
                        else
                            return false;
                    }
                }
            }
            // Reached only when every write above succeeded.
            isDeviceInfoChanged = false;
            bufInfo = null;
            // 100 is reported only after every enabled block succeeded.
            OnProcess(100);
            return true;
        }

        //第六组数据  继电器切换时专用的延时时间设置  BUG 698 专用。刚调试完，3807,3839,3840,3831,3811,3824,3825,3826,3801,3835,3836,3838,3828,3841,3842,3843,3827模块通用  读取
        public bool ReadSpecialRelaySwitchDely()
        {
            byte[] bufInfo = null;
            // Cleared before the request, so a failed read leaves the list empty rather than
            // stale.
            SpecialRelaySwitchDelay.Clear();
            // 0x35B7 pairs with the 0x35B5 write in SaveSpecialRelaySwitchDely.
            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x35B7, SubnetID, DeviceID, false, true,
                false, DeviceIP, this))
            {
                // Two big-endian words from reply bytes 25..28. The save sends them back in the
                // same order.
                SpecialRelaySwitchDelay.Add(bufInfo[25] * 256 + bufInfo[26]);
                // Example: bytes 0, 200, 3, 232 give 200 and 1000.
                SpecialRelaySwitchDelay.Add(bufInfo[27] * 256 + bufInfo[28]);
                isSaveSpecialRelaySwitchDelay = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }
        //第八组数据  继电器切换时专用的延时时间设置  BUG 698 专用。刚调试完，3807,3839,3840,3831,3811,3824,3825,3826,3801,3835,3836,3838,3828,3841,3842,3843,3827模块通用  保存
        public bool SaveSpecialRelaySwitchDely(DeviceReadPageDefine PageIndex)
        {
            // Returns true without sending when PageIndex is not AllInfo and the flag is clear.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSpecialRelaySwitchDelay)
            {
                byte[] bufInfo = new byte[4];
                // With fewer than two entries, the four bytes stay zero and zeros are written.
                if (SpecialRelaySwitchDelay.Count >= 2)
                {
                    // Convert.ToByte throws OverflowException for a value above 65535 or below 0,
                    // instead of truncating.
                    bufInfo[0] = Convert.ToByte(SpecialRelaySwitchDelay[0] / 256);
                    bufInfo[1] = Convert.ToByte(SpecialRelaySwitchDelay[0] % 256);
                    bufInfo[2] = Convert.ToByte(SpecialRelaySwitchDelay[1] / 256);
                    bufInfo[3] = Convert.ToByte(SpecialRelaySwitchDelay[1] % 256);
                }
                if (HDLUDP.AddBufToSndList(ref bufInfo, 0x35B5, SubnetID, DeviceID,
                    false, true, false, DeviceIP, this))
                {
                    isSaveSpecialRelaySwitchDelay = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        //第九组数据  压缩机 风机 压缩机运行态  BUG 698 专用。刚调试完，3807,3839,3840,3831,3811,3824,3825,3826,3801,3835,3836,3838,3828,3841,3842,3843,3827模块通用 读取
        public bool ReadISelfCalculatingInterval()
        {
            byte[] bufInfo = null;
            // 0x35B9 pairs with the 0x35BB write in SaveISelfCalculatingInterval.
            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x35B9, SubnetID, DeviceID,
                false, true, false, DeviceIP, this))
            {
                // Big-endian word from reply bytes 25..26, so values range from 0 to 65535.
                ISelfCalculatingInterval = bufInfo[25] * 256 + bufInfo[26];
                // Cleared after the setter has stored the value and raised its change
                // notification.
                isSaveISelfCalculatingInterval = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }
        //第九组数据  压缩机 风机 压缩机运行态  BUG 698 专用。刚调试完，3807,3839,3840,3831,3811,3824,3825,3826,3801,3835,3836,3838,3828,3841,3842,3843,3827模块通用 保存
        public bool SaveISelfCalculatingInterval(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveISelfCalculatingInterval)
            {
                // Big-endian word, e.g. 300 is sent as 1, 44. Convert.ToByte throws
                // OverflowException outside 0..65535.
                byte[] bufInfo = new byte[]{
                    Convert.ToByte((ISelfCalculatingInterval / 256)),Convert.ToByte((ISelfCalculatingInterval % 256)),
                };
                if (HDLUDP.AddBufToSndList(ref bufInfo, 0x35BB, SubnetID, DeviceID,
                    false, true, false, DeviceIP, this))
                {
                    //读完休息一下，防止设备反应不过来
                    isSaveISelfCalculatingInterval = false;
                    // This write pauses 10, as the reads do, rather than the 20 that most writes
                    // use.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        //HVAC 读取模块带温度集合功能
        public bool ReadBroadcastTemperature()
        {
            // Exactly one target is kept. Clear raises Reset, which attaches no handler. The Add
            // raises Add, so the collection handler subscribes the new entry. If the read fails,
            // the list still holds that one empty entry.
            myBroadcastTempTarget.Clear();
            myBroadcastTempTarget.Add(new PanelAC.SensorInfo(ProjectGuid));
            //主机模块广播 databuf 设定
            byte[] bufInfo = null;
            //读
            if (HDLUDP.AddBufToSndList(ref bufInfo, 0xE0F8, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // Example: reply bytes 1, 2, 40 at 25..27 give Enable 1, subnet 2 and device 40.
                myBroadcastTempTarget[0].Enable = bufInfo[25];
                myBroadcastTempTarget[0].SetSubnetIDAndDeviceIDManual(bufInfo[26], bufInfo[27]);
                // Cleared last, once all three fields are set.
                myBroadcastTempTarget[0].isSaveSensorInfo = false;
                //读完休息一下，防止设备反应不过来
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }


        //保存模块带温度集合功能
        public bool SaveBroadcastTemperature(DeviceReadPageDefine PageIndex)
        {
            //主机模块广播 databuf 设定
            if (myBroadcastTempTarget != null && myBroadcastTempTarget.Count > 0)
            {
                // Only the first target is ever written. A null or empty list sends nothing and
                // reports success.
                var myCtrl = myBroadcastTempTarget[0];
                // A save for a page other than AllInfo sends only when the first target's own
                // isSaveSensorInfo is set.
                if (PageIndex == DeviceReadPageDefine.AllInfo || myCtrl.isSaveSensorInfo)
                {
                    // Payload order is Enable, target subnet, target device, then a fixed 10. The
                    // subnet and device mirror reply bytes 26..27.
                    byte[] bufInfo = new byte[]{
                    myCtrl.Enable,myCtrl.SubnetID,myCtrl.DeviceID,10//采集温度截止时候
                };
                    // 0xE0FA pairs with the 0xE0F8 read; this write passes the wireless test for
                    // the type, while the read passes false.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0xE0FA, SubnetID,
                        DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        myCtrl.isSaveSensorInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 3年要求，hvac新出的6路继电器模块带了动态位数的空调温度
        /// </summary>
        /// <returns></returns>
        public bool ReadTemperatureDisplayType()
        {
            // A two-byte zero request; on success the buffer holds the reply that is matched
            // below.
            byte[] bufInfo = new byte[2];
            // Bytes 27..29 of the reply are matched against two exact patterns. 0,1,0 selects type
            // 0 and 1,0,5 selects type 1. Any other pattern leaves TemperatureDisplayUnitType
            // unchanged, but the save flag is still cleared.
            if (HDLUDP.AddBufToSndList(ref bufInfo, 0x19E9, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                //协议查看 6635_模块资料_1.6
                if (bufInfo[27] == 0 && bufInfo[28] == 1 && bufInfo[29] == 0)
                    TemperatureDisplayUnitType = 0;
                else if (bufInfo[27] == 1 && bufInfo[28] == 0 && bufInfo[29] == 5)
                    TemperatureDisplayUnitType = 1;
                isSaveTemperatureDisplayUnitType = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }


        /// <summary>
        /// Writes the display unit code with 0x19EB, the counterpart of the 0x19E9 read, when
        /// PageIndex is AllInfo or its flag is set; returns false only when the exchange fails.
        /// </summary>
        public bool SaveTemperatureDisplayType(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveTemperatureDisplayUnitType)
            {
                // Bytes 2..4 carry the pattern the read matches at 27..29: type 0 sends 0,1,0 and
                // type 1 sends 1,0,5. Bytes 0..1 stay zero. Any other type value sends five zero
                // bytes.
                byte[] bufInfo = new byte[5];
                //协议查看 6635_模块资料_1.6
                if (TemperatureDisplayUnitType == 0)
                {
                    // Type 0 gives the payload 0, 0, 0, 1, 0.
                    bufInfo[3] = 1;
                }
                else if (TemperatureDisplayUnitType == 1)
                {
                    // Type 1 gives the payload 0, 0, 1, 0, 5.
                    bufInfo[2] = 1;
                    bufInfo[4] = 5;
                }
                if (HDLUDP.AddBufToSndList(ref bufInfo, 0x19EB, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // This write pauses 50, longer than the other writes in this class except
                    // those for the 3807 tables.
                    CommonFunction.TimeBetwnNext(50, this);
                    isSaveTemperatureDisplayUnitType = false;
                }
                else
                    return false;
            }
            return true;
        }



        #region 四年要求空调 HVAC模块上带的屋内湿度传感器 3月季节性传感器 5月切换制冷 10月切换制热 一样的。。。还是先分开吧
        /// <summary>
        /// Humidity-based seasonal switching settings. Every setter raises "SeasonalInfo" with the
        /// new value as sender, so listeners cannot tell which field changed from the event alone.
        /// </summary>
        [Serializable]
        public class SeasonalSetting : INotifyPropertyChanged
        {

            /// <summary>
            /// Backing fields start at 0; each setter below raises SeasonalInfo on every
            /// assignment, even when the value is unchanged.
            /// </summary>
            private byte _Enable;
            private byte _ReadHumidityTime;
            private byte _SetHumidity;
            private byte _SubnetID;
            private byte _DeviceID;


            /// <summary>
            /// Leaves every field 0 and isSaveHumiditySensorInfo false, the state ReadDeviceConfig
            /// starts each humidity read from.
            /// </summary>
            public SeasonalSetting()
            {
            }
            public byte Enable
            {
                get { return _Enable; }
                set { _Enable = value; NotifyPropertyChanged(_Enable, "SeasonalInfo"); }
            }
            public byte ReadHumidityTime
            {
                get { return _ReadHumidityTime; }
                set { _ReadHumidityTime = value; NotifyPropertyChanged(_ReadHumidityTime, "SeasonalInfo"); }
            }
            public byte SetHumidity
            {
                get { return _SetHumidity; }
                set { _SetHumidity = value; NotifyPropertyChanged(_SetHumidity, "SeasonalInfo"); }
            }
            public byte SubnetID
            {
                get { return _SubnetID; }
                set { _SubnetID = value; NotifyPropertyChanged(_SubnetID, "SeasonalInfo"); }
            }
            public byte DeviceID
            {
                get { return _DeviceID; }
                set { _DeviceID = value; NotifyPropertyChanged(_DeviceID, "SeasonalInfo"); }
            }
            /// <summary>
            /// Not raised by the setters above; the read and save clear it, and code that edits a
            /// field must set it for a non-AllInfo save to send.
            /// </summary>
            public bool isSaveHumiditySensorInfo { get; set; }



            /// <summary>
            /// Reads through the given device's address. Returns false without changing any field
            /// if the exchange fails.
            /// </summary>
            public bool ReadHumiditySensorInfo(DeviceBasic device)
            {
                byte[] bufInfo = new byte[1];

                // Byte 1 is the terminal number, fixed at 1 as in the save payload. The reply's
                // values start at index 26, in the same order the save sends them after that
                // leading byte.
                bufInfo[0] = 1;
                // 0x19F7 pairs with the 0x19F9 write. The request goes to the device's address,
                // not to this instance's SubnetID and DeviceID, which are payload fields.
                if (HDLUDP.AddBufToSndList(ref bufInfo, 0x19F7, device.SubnetID, device.DeviceID,
                        false, true, false, device.DeviceIP, device))
                {
                    // Each assignment raises SeasonalInfo, so a successful read fires five
                    // notifications, each with its new value as sender.
                    Enable = bufInfo[26];
                    ReadHumidityTime = bufInfo[27];
                    SetHumidity = bufInfo[28];
                    SubnetID = bufInfo[29];
                    DeviceID = bufInfo[30];
                    isSaveHumiditySensorInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// Sends six bytes: the fixed terminal 1 followed by the five fields in read order.
            /// </summary>
            public bool SaveHumiditySensorInfo(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Returns true without sending when PageIndex is not AllInfo and the flag is
                // clear.
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveHumiditySensorInfo)
                {
                    // The fixed terminal number comes first, so SubnetID and DeviceID land at
                    // payload indices 4 and 5.
                    var bufInfo = new byte[]{
                        1 ,//模块端子号。固定为 1，
                        Enable ,//启用开关 0-禁用 1-启用
                        ReadHumidityTime ,//读取湿度时刻
                        SetHumidity ,//冬夏季判断湿度值
                        SubnetID ,DeviceID ,
                    };
                    // Sent to the owning device's address, the same one the read used.
                    if (HDLUDP.AddBufToSndList(ref bufInfo, 0x19F9, device.SubnetID, device.DeviceID, false, true,
                        false, device.DeviceIP, device))
                    {
                        isSaveHumiditySensorInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                        return false;
                }
                return true;
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(object obj, String strName)
            {
                // The null check means nothing is raised when no handler is attached.
                if (null != PropertyChanged)
                {
                    PropertyChanged(obj, new PropertyChangedEventArgs(strName));
                }
            }
        }
        #endregion
    }
}
