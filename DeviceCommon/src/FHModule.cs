/*
 * Models one floor-heating module and moves its settings between the device and the program.
 * ReadDeviceConfig fills the fields from a fixed sequence of HDLUDP.AddBufToSndList queries and
 * parses each reply at fixed byte positions; SaveDeviceConfig packs the same fields back into
 * config frames. The PageIndex argument picks which sections run, and during a read
 * isReadDefaultConfig replaces some device values with fixed defaults. Most sections carry an
 * isSave flag that the read clears and the save checks, so a partial save sends only flagged
 * sections and a failed send leaves its flag set. Change events from child objects, including the
 * nested HostInfo, OutdoorSensor and Pumps classes, are re-raised on the module with a member-name
 * prefix.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

using System.ComponentModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// The module is serializable and is also stored through Json.NET. The JsonProperty mark field
    /// and the JsonIgnore on myExtendChannels decide which members end up in the JSON.
    /// </summary>
    [Serializable]
    public class FHModule : DeviceBasic
    {
        /// <summary>
        /// Backing field for FHTargetEnable. It is filled from byte 25 of the G2
        /// FHOrRelayManageControlQuery reply and sent back as byte 0 of the matching config frame.
        /// </summary>
        private byte _FHTargetEnable;

        /// <summary>
        /// Filled from byte 26 of the same reply as _FHTargetEnable and sent as byte 1 of the
        /// two-byte config frame.
        /// </summary>
        private byte _RelayTargetEnable;
        /// <summary>
        /// Filled from byte 25 of the FlowControlValueQuery reply on pump device types and sent
        /// back as the only byte of FlowControlValueConfig.
        /// </summary>
        private byte _PumpsEnable;

        /// <summary>
        /// The JsonProperty attribute makes Json.NET write this private field, so each serialized
        /// module carries the fixed text "FHModule". The property below has only a getter, so
        /// nothing in this class changes the value after construction.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _FHModuleJsonMark = "FHModule";
        /// <summary>
        /// 地暖版本标识
        /// </summary>
        public string FHModuleJsonMark
        {
            get { return _FHModuleJsonMark; }
        }
        /// <summary>
        /// 系统时间
        /// </summary>
        public SystemTime mySystemTime = new SystemTime();
        /// <summary>
        /// 夏令时设置
        /// </summary>
        public Summers mySummers = new Summers();
        /// <summary>
        /// 室外温度传感器
        /// </summary>
        public OutdoorSensor myOutdoorSensor = new OutdoorSensor();

        /// <summary>
        /// Every assignment raises a change, even when the value is the same, and the new value
        /// goes in as the first argument to NotifyPropertyChanged. The advanced read sets this
        /// property straight from the reply.
        /// </summary>
        public byte FHTargetEnable
        {
            get { return _FHTargetEnable; }
            set
            {
                _FHTargetEnable = value;
                NotifyPropertyChanged(_FHTargetEnable, "FHTargetEnable");
            }
        }
        /// <summary>
        /// Follows the same pattern as FHTargetEnable: each assignment raises a change and passes
        /// the new value as the first argument.
        /// </summary>
        public byte RelayTargetEnable
        {
            get { return _RelayTargetEnable; }
            set
            {
                _RelayTargetEnable = value;
                NotifyPropertyChanged(_RelayTargetEnable, "RelayTargetEnable");
            }
        }
        /// <summary>
        /// 地暖通道列表
        /// </summary>
        public ObservableCollection<FHModuleChannel> myFHChannel = new ObservableCollection<FHModuleChannel>();
        /// <summary>
        /// 外部继电器输出列表
        /// </summary>
        [JsonIgnore]
        public List<LightBasic> myExtendChannels = new List<LightBasic>();
        /// <summary>
        /// 水泵列表
        /// </summary>
        public ObservableCollection<Pumps> myPumps = new ObservableCollection<Pumps>();
        /// <summary>
        /// The setter leaves isSavePumpsEnable alone. The save sends this byte only when that flag
        /// is true.
        /// </summary>
        public byte PumpsEnable
        {
            get { return _PumpsEnable; }
            set
            {
                _PumpsEnable = value;
                NotifyPropertyChanged(_PumpsEnable, "PumpsEnable");
            }
        }

        /// <summary>
        /// 通道系统配置
        /// </summary>
        public ObservableCollection<byte> ChannelSysSetting = new ObservableCollection<byte>();
        /// <summary>
        /// 主机设置
        /// </summary>
        public HostInfo myHostInfo = new HostInfo();

        public FHModule()
        {
            // Changes in the child objects are passed on to this device with a prefix, such as
            // "mySummers_StartMonth", so listeners can tell which part changed.
            mySystemTime.PropertyChanged += mySystemTime_PropertyChanged;
            // Each subscription is bound to the object the field initializer created. If a new
            // object is later assigned to one of these public fields, that new object is not
            // hooked.
            mySummers.PropertyChanged += mySummers_PropertyChanged;
            myOutdoorSensor.PropertyChanged += myOutdoorSensor_PropertyChanged;
            // The collections start empty here, so every channel that later enters myFHChannel
            // goes through the Add branch of the handler below and gets hooked.
            myFHChannel.CollectionChanged += myFHChannel_CollectionChanged;
            // For this collection, only in-place edits of single bytes are reported, as the
            // handler below shows.
            ChannelSysSetting.CollectionChanged += AraySynChannel_CollectionChanged;
            myHostInfo.PropertyChanged += MyHostInfo_PropertyChanged;
            // Pumps are hooked one by one in the handler below as they are added.
            myPumps.CollectionChanged += myPumps_CollectionChanged;
        }

        /// <summary>
        /// HostInfo raises every change as "HostInfoSetting". Listeners on the module therefore see
        /// "myHostInfo_HostInfoSetting" for any host or slave change, with the HostInfo object as
        /// the sender.
        /// </summary>
        void MyHostInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myHostInfo_"+e.PropertyName);
        }

        /// <summary>
        /// Only a Replace raises a notification here. The Clear and Add calls made while reading
        /// stay silent, and a change is reported only when a single byte is edited in place.
        /// </summary>
        void AraySynChannel_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                // The collection itself is passed as the first argument, and the name has no
                // prefix, unlike the names from the child-object handlers.
                NotifyPropertyChanged(ChannelSysSetting, "ChannelSysSetting");
            }
        }
        /// <summary>
        /// 集合内容更改时添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void myPumps_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Pumps are hooked only when an Add happens. A Clear does not unhook them, and every
            // change to the collection raises an empty property name on this device.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (Object item in e.NewItems)
                {
                    // Items that are not Pumps are skipped without any notice.
                    if (item is Pumps)
                    {
                        (item as Pumps).PropertyChanged += myPumps_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Pumps raise "Config", "TureTargets", "TrueTargets", "FalseTargets" or an empty name. A
        /// delay change therefore reaches the module as "myPumps_Config". The sender is whatever
        /// the pump passed, which may be the pump, a target or a boxed flag.
        /// </summary>
        void myPumps_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myPumps_" + e.PropertyName);

        }
        /// <summary>
        /// OutdoorSensor raises "SensorID", "mySensorInfo" or an empty name. A change to its
        /// compensation, for example, arrives here as "myOutdoorSensor_SensorID".
        /// </summary>
        void myOutdoorSensor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myOutdoorSensor_" + e.PropertyName);
        }

        void myFHChannel_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Channels are hooked when they are added. The three-argument handler below also
            // passes along the changed value.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (Object item in e.NewItems)
                {
                    // Only FHModuleChannel items are hooked; anything else that is added is
                    // ignored.
                    if (item is FHModuleChannel)
                    {
                        (item as FHModuleChannel).PropertyChanged += FHModuleChannel_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Channels use a three-argument event that carries the changed value. This handler uses
        /// the three-argument NotifyPropertyChanged overload, keeps that value, and adds the
        /// "myFHChannel_" prefix to the name.
        /// </summary>
        void FHModuleChannel_PropertyChanged(object sender, object property, string propertynam)
        {
            NotifyPropertyChanged(sender, property, "myFHChannel_" + propertynam);
        }

        /// <summary>
        /// Adds the "mySummers_" prefix and keeps the sender that the Summers object passed.
        /// </summary>
        void mySummers_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySummers_" + e.PropertyName);
        }

        /// <summary>
        /// Adds the "mySystemTime_" prefix in the same way.
        /// </summary>
        void mySystemTime_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySystemTime_" + e.PropertyName);
        }
        /// <summary>
        /// Save flag for the FH and relay target-enable pair. The G2 advance read and a successful
        /// G2 save both set it to false.
        /// </summary>
        private bool _isSaveChannelTargetEnable = false;
        public bool isSaveChannelTargetEnable
        {
            get { return _isSaveChannelTargetEnable; }
            set
            {
                _isSaveChannelTargetEnable = value;
                // An empty property name tells WPF bindings that every property may have changed.
                NotifyPropertyChanged(_isSaveChannelTargetEnable, "");
            }
        }
        /// <summary>
        /// Save flag for the six ChannelSysSetting bytes. The operation read and a successful save
        /// both clear it.
        /// </summary>
        private bool _isSaveChannelSysSetting = false;
        public bool isSaveChannelSysSetting
        {
            get { return _isSaveChannelSysSetting; }
            set
            {
                _isSaveChannelSysSetting = value;
                NotifyPropertyChanged(_isSaveChannelSysSetting, "");
            }
        }

        /// <summary>
        /// Save flag for PumpsEnable on pump device types. The pump read and a successful send both
        /// clear it.
        /// </summary>
        private bool _isSavePumpsEnable = false;
        public bool isSavePumpsEnable
        {
            get { return _isSavePumpsEnable; }
            set
            {
                _isSavePumpsEnable = value;
                NotifyPropertyChanged(_isSavePumpsEnable, "");
            }
        }



        /// <summary>
        /// Reads every section by passing AllInfo. Whether device values are replaced by defaults
        /// depends on isReadDefaultConfig, which this method does not set.
        /// </summary>
        public void ReadFHModuleDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }
        /// <summary>
        /// 读取设备信息
        /// </summary>
        /// <param name="PageIndex">页面序号，请参照《RENVETOAutoHomeDll.DLLDefine.DeviceReadPageDefine》中的定义由程序员定义</param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The common device section must succeed before any floor-heating query is sent.
            // Otherwise the method returns false straight away.
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;

            // Progress values in this method run from 1 to 100: 1 to 4 for the basic section, 10
            // upward for channels, 70 to 75 for the operation section, 75 upward for advanced
            // targets, 82 to 89 for pumps, and 100 at the end.
            OnProcess(1);
            // A null buffer sends a query with no payload. On success, AddBufToSndList returns the
            // reply through the ref parameter, which is why bytTmp is indexed right after each
            // call.
            byte[] bytTmp = null;
            //////////////////////基本设置//////////////////////////

            if ((PageIndex == DeviceReadPageDefine.FHBasic) || (PageIndex == DeviceReadPageDefine.AllInfo))
            {
                ////设备时间信息
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SystemTimeQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // When the default configuration is being read, the device clock is not used.
                    // The values are replaced with the PC's local time so that the next save
                    // writes the current time.
                    if (isReadDefaultConfig)
                    {
                        // The device keeps the year as an offset from 2000, so 2025 is stored as
                        // 25. Convert.ToByte throws if the clock reads a year before 2000 or after
                        // 2255.
                        mySystemTime.Year = Convert.ToByte(DateTime.Now.Year - 2000);
                        // The other fields are plain byte casts and cannot overflow, because
                        // month, day, hour, minute and second all fit in a byte. Neither branch
                        // sets Week.
                        mySystemTime.Month = (byte)DateTime.Now.Month;
                        mySystemTime.Day = (byte)DateTime.Now.Day;

                        mySystemTime.Hour = (byte)DateTime.Now.Hour;
                        mySystemTime.Minute = (byte)DateTime.Now.Minute;
                        mySystemTime.Second = (byte)DateTime.Now.Second;
                    }
                    else
                    {
                        // In every reply, the data starts at index 25. Replies to per-channel
                        // queries repeat the channel number at index 25, so their fields start at
                        // 26.
                        mySystemTime.Year = bytTmp[25];
                        mySystemTime.Month = bytTmp[26];
                        mySystemTime.Day = bytTmp[27];

                        mySystemTime.Hour = bytTmp[28];
                        mySystemTime.Minute = bytTmp[29];
                        mySystemTime.Second = bytTmp[30];
                    }
                    // With this flag cleared, a partial save skips the time until something sets
                    // the flag again. A full AllInfo save sends the time regardless.
                    mySystemTime.isSaveSystemTme = false;
                    // Called with 10 after most successful exchanges in this method; the save
                    // calls it with 50 or 100.
                    CommonFunction.TimeBetwnNext(10,this);
                }
                else
                {

                    // If any basic query fails, the whole read ends with false, and the later
                    // sections and the base read do not run.
                    return false;
                }

                OnProcess(2);
                // Reset to null so the next query again goes out with no payload.
                bytTmp = null;
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.AdvicedExtendQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Byte 25 is the broadcast setting and byte 26 the clock type. The save sends
                    // them back as a two-byte frame in the same order.
                    mySystemTime.bytBroadCastTime = bytTmp[25];
                    mySystemTime.bytClockType = bytTmp[26];
                    // A default read keeps the device's clock type but forces the broadcast byte
                    // to 1.
                    if (isReadDefaultConfig)
                        mySystemTime.bytBroadCastTime = 1;
                    mySystemTime.isSaveBroadcastTme = false;
                    CommonFunction.TimeBetwnNext(10, this);

                }
                else
                {
                    return false;
                }
                OnProcess(3);
                bytTmp = null;
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SummerQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // The reply lines up with the 16-byte save frame shifted to start at index 26.
                    // The year bytes at 27–28 and 35–36 and the day-of-month bytes at 30 and 38
                    // are skipped, because the save rebuilds them from the current year and
                    // GetDayofMonth.
                    mySummers.StartEnable = bytTmp[26];
                    mySummers.StartMonth = bytTmp[29];
                    mySummers.StartTime = bytTmp[31];
                    mySummers.StartWeek = bytTmp[32];
                    mySummers.StartDay = bytTmp[33];

                    mySummers.EndEnable = bytTmp[34];
                    mySummers.EndMonth = bytTmp[37];
                    mySummers.EndTime = bytTmp[39];
                    mySummers.EndWeek = bytTmp[40];
                    mySummers.EndDay = bytTmp[41];
                    // A default read replaces only the start month, the end week and the end
                    // month, with 4, 4 and 10. The enables, times, start week and both day values
                    // keep what the device sent.
                    if (isReadDefaultConfig)
                    {
                        mySummers.StartMonth = 4;
                        mySummers.EndWeek = 4;
                        mySummers.EndMonth = 10;
                    }
                    mySummers.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(4);
            }

            // This is reported even when the basic section was skipped, so on other pages progress
            // jumps straight from 1 to 10.
            OnProcess(10);
            // The channel section also runs for FHBasic, so a basic read refreshes every channel.
            // A read of FHAdvance alone skips this section.
            if ((PageIndex == DeviceReadPageDefine.FHOperation) || (PageIndex == DeviceReadPageDefine.AllInfo) || PageIndex == DeviceReadPageDefine.FHBasic)
            {
                // A channel that does not exist yet is created and added with its LoopID, so the
                // list always has an entry for each LoopID from 1 to intMaxValue. Existing entries
                // are reused, which keeps their event hooks.
                for (byte LightID = 1; LightID <= intMaxValue; LightID++)
                {
                    FHModuleChannel temp = null;
                    // Any() would stop at the first match. Count() walks the whole list, but the
                    // result is the same.
                    if ((myFHChannel.Count > 0) && (myFHChannel.Where(p => (p.LoopID == LightID)).Count() > 0))
                    {
                        // If two entries share a LoopID, the first one is used and the other is
                        // never refreshed.
                        temp = myFHChannel.Where(p => (p.LoopID == LightID)).FirstOrDefault();
                    }
                    else
                    {
                        // New channels get this module's device and project GUIDs. Adding a
                        // channel fires the collection handler, which hooks its events and raises
                        // an empty name on the module.
                        temp = new FHModuleChannel(DeviceGuid, ProjectGuid);
                        temp.LoopID = LightID;
                        myFHChannel.Add(temp);
                    }
                    // The channel reads its own remark through FHModuleChannel. A false result
                    // ends the read, but a channel that was just created stays in myFHChannel.
                    if (!temp.ReadChannelRemark(SubnetID, DeviceID, DeviceType, DeviceIP, this))
                        return false;

                    // Each channel uses ten progress points above 10. For example, channel 3, step
                    // 2 reports 10 + 2 * 10 + 2 = 32. Only steps 1 to 6 are used in each block.
                    OnProcess(10 + (LightID - 1) * 10 + 1);
                    // Fills the mode and temperature fields, as ReadFHChannelTestInfo below shows.
                    if (!ReadFHChannelTestInfo(LightID, temp))
                        return false;

                    OnProcess(10 + (LightID - 1) * 10 + 2);
                    // Per-channel queries send the channel number as a one-byte payload and pass
                    // it again as the trailing argument after true.
                    bytTmp = new byte[] { LightID };
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.WorkSettingQuery, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        // The reply lines up with the working-setting save frame from index 25, so
                        // byte 30 is skipped. The save writes 0 in that position.
                        temp.PIDEnable = bytTmp[26];
                        temp.MinPWM = bytTmp[27];
                        temp.WorkSpeed = bytTmp[28];
                        temp.WorkCycle = bytTmp[29];
                        temp.OutputInversion = bytTmp[31];
                        temp.StartTimeH = bytTmp[32];
                        temp.StartTimeM = bytTmp[33];
                        temp.EndTimeH = bytTmp[34];
                        temp.EndTimeM = bytTmp[35];
                        // Bytes 36 and 37 are read only when the reply is long enough to contain
                        // them, so shorter replies keep the current values of these two fields.
                        if (bytTmp.Length > 36)
                            temp.Inversion_0T10V = bytTmp[36];
                        if (bytTmp.Length > 37)
                            temp.TemperatureDisplayUnitType = bytTmp[37];
                        // A default read sets PID enable, work speed, start hour and end hour to
                        // 1, 4, 8 and 17. MinPWM, the cycle and the minutes keep the device
                        // values.
                        if (isReadDefaultConfig)
                        {
                            temp.PIDEnable = 1;
                            temp.WorkSpeed = 4;
                            temp.StartTimeH = 8;
                            temp.EndTimeH = 17;
                        }
                        temp.isSaveWorkingSetting = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    // Only day/night PWM types get this query; byte 26 of its reply is the maximum
                    // PWM.
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDayNightPWMDeviceType.Contains(DeviceType)) //夜间控制
                    {
                        bytTmp = new byte[] { LightID };
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.NightControlQuery, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {

                            temp.MaxPWM = bytTmp[26];
                            // A default read forces MaxPWM to 4, whatever the device reported.
                            if (isReadDefaultConfig)
                                temp.MaxPWM = 4;
                        }
                        else
                        {
                            return false;
                        }

                    }

                    OnProcess(10 + (LightID - 1) * 10 + 3);
                    // G2 types have a per-channel system-enable byte at index 26. On other types,
                    // SysEnable keeps whatever value it already held.
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2DeviceType.Contains(DeviceType)) //G2控制系统使能
                    {
                        bytTmp = new byte[] { LightID };
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SysEnableQuery, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {
                            temp.SysEnable = bytTmp[26];
                            // A default read sets the system enable to 7.
                            if (isReadDefaultConfig)
                                temp.SysEnable = 7;
                            temp.isSaveSysEnable = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    OnProcess(10 + (LightID - 1) * 10 + 4);

                    // This reply holds the operation mode, the temperature source and the sensor
                    // assignments. Its layout depends on the device generation, as the comment
                    // inside explains.
                    bytTmp = new byte[] { LightID };
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SensorQuery, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        
                        // On G1 devices there is one source sensor and the compensation byte sits
                        // at index 38. The other types use index 38 as the internal-source enable,
                        // add three more internal sensor IDs, and move the current protection
                        // temperature to index 44.
                        if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG1DeviceType.Contains(DeviceType))
                        {
                            // On G1 types the reply lines up with the 14-byte G1 save frame from
                            // index 25, so bytes 26 to 38 map to frame positions 1 to 13. Byte 39
                            // is skipped, and byte 40 is read for display only.
                            temp.OperationMode = bytTmp[26];
                            temp.TemperatureSourceType = bytTmp[27];
                            temp.InternalSourceSensorID1 = bytTmp[28];
                            // The sensor list is rebuilt from scratch with one entry whose ID is
                            // 1, so after a G1 read the save's mySensorInfo[0] is this entry.
                            temp.mySensorInfo.Clear();
                            PanelAC.SensorInfo mySensorInfo1 = new PanelAC.SensorInfo(this.ProjectGuid);
                            mySensorInfo1.ID = 1;
                            mySensorInfo1.SetSubnetIDAndDeviceIDManual(bytTmp[29], bytTmp[30]);
                            mySensorInfo1.ChannelID = bytTmp[31];
                            temp.mySensorInfo.Add(mySensorInfo1);
                            temp.ProtectionTemperatureEnableAndProtectionTemperatureType = bytTmp[32];
                            temp.ProtectionInternalSensorID = bytTmp[33];
                            // The protection sensor list is rebuilt in the same way, with one
                            // entry whose ID is 1.
                            temp.myProtectionSensor.Clear();
                            PanelAC.SensorInfo myProtectionSensor1 = new PanelAC.SensorInfo(this.ProjectGuid);
                            myProtectionSensor1.ID = 1;
                            myProtectionSensor1.SetSubnetIDAndDeviceIDManual(bytTmp[34], bytTmp[35]);
                            myProtectionSensor1.ChannelID = bytTmp[36];
                            temp.myProtectionSensor.Add(myProtectionSensor1);

                            temp.BrocastTemperatureEnableAndMaxTemperature = bytTmp[37];
                            temp.TemperatureCompensation = bytTmp[38];
                            // The G1 save frame ends at the compensation byte, so this value is
                            // never sent back.
                            temp.ProtectionCurrentTemperature = bytTmp[40];
                        }
                        else
                        {
                            // For these types the reply lines up with the 18-byte save frame from
                            // index 25 through 42. Byte 44 lies beyond that frame and is not
                            // written back.
                            temp.OperationMode = bytTmp[26];
                            temp.TemperatureSourceType = bytTmp[27];
                            temp.ProtectionTemperatureEnableAndProtectionTemperatureType = bytTmp[32];
                            temp.ProtectionInternalSensorID = bytTmp[33];
                            temp.myProtectionSensor.Clear();
                            PanelAC.SensorInfo myProtectionSensor1 = new PanelAC.SensorInfo(this.ProjectGuid);
                            myProtectionSensor1.ID = 1;
                            myProtectionSensor1.SetSubnetIDAndDeviceIDManual(bytTmp[34], bytTmp[35]);
                            myProtectionSensor1.ChannelID = bytTmp[36];
                            temp.myProtectionSensor.Add(myProtectionSensor1);

                            temp.BrocastTemperatureEnableAndMaxTemperature = bytTmp[37];
                            temp.InternalSourceEnable = bytTmp[38];
                            temp.InternalSourceSensorID1 = bytTmp[39];
                            temp.InternalSourceSensorID2 = bytTmp[40];
                            temp.InternalSourceSensorID3 = bytTmp[41];
                            temp.InternalSourceSensorID4 = bytTmp[42];
                            temp.ProtectionCurrentTemperature = bytTmp[44];

                            // On day/night PWM devices, the four source sensors come from a
                            // separate auxiliary query, each three bytes long (subnet, device,
                            // channel) starting at index 27. Sensor 4, for example, uses indices
                            // 36, 37 and 38.
                            if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDayNightPWMDeviceType.Contains(DeviceType))
                            {
                                // bytTmp is replaced here. Everything from the sensor reply has
                                // already been copied out, so nothing after this line reads the
                                // old reply.
                                bytTmp = new byte[] { LightID };
                                // This second query runs before the flag and timing steps below.
                                // If it fails, the method returns false and
                                // isSaveOperationAndSensorSetting keeps the value it had.
                                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.AuxiliaryHeatingControlQuery, SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                                {
                                    // Replaces the single-sensor list with four entries, IDs 1 to
                                    // 4. The save later writes them into the 14-byte auxiliary
                                    // frame.
                                    temp.mySensorInfo.Clear();
                                    // Byte 26 of the auxiliary reply is the external-source
                                    // enable, which the save sends back as byte 1 of the auxiliary
                                    // frame.
                                    temp.ExternalSourceEnable = bytTmp[26];
                                    for (byte i = 1; i <= 4; i++)
                                    {
                                        PanelAC.SensorInfo mySensorInfo1 = new PanelAC.SensorInfo(this.ProjectGuid);
                                        mySensorInfo1.ID = i;
                                        mySensorInfo1.SetSubnetIDAndDeviceIDManual(bytTmp[27 + (i - 1) * 3], bytTmp[28 + (i - 1) * 3]);
                                        mySensorInfo1.ChannelID = bytTmp[29 + (i - 1) * 3];
                                        temp.mySensorInfo.Add(mySensorInfo1);
                                    }
                                }
                                else
                                {
                                    return false;
                                }

                            }
                            else
                            {
                                // Types that are neither G1 nor day/night PWM keep one source
                                // sensor from the main sensor reply, at positions 29 to 31 as on
                                // G1.
                                temp.mySensorInfo.Clear();
                                PanelAC.SensorInfo mySensorInfo1 = new PanelAC.SensorInfo(this.ProjectGuid);
                                mySensorInfo1.ID = 1;
                                mySensorInfo1.SetSubnetIDAndDeviceIDManual(bytTmp[29], bytTmp[30]);
                                mySensorInfo1.ChannelID = bytTmp[31];
                                temp.mySensorInfo.Add(mySensorInfo1);

                            }
                        }

                        // This applies to every generation: a default read sets the broadcast and
                        // maximum-temperature byte to 40.
                        if (isReadDefaultConfig)
                        {
                            temp.BrocastTemperatureEnableAndMaxTemperature = 40;
                        }
                        temp.isSaveOperationAndSensorSetting = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    OnProcess(10 + (LightID - 1) * 10 + 5);
                    bytTmp = new byte[] { LightID };
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlushingAndProtectionsQuery, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        // The reply lines up with the 12-byte flush frame from index 25, so bytes
                        // 26 to 36 map to positions 1 to 11 of what the save sends.
                        temp.TimerFlushEnable = bytTmp[26];
                        temp.TimerFlushItemEnable = bytTmp[27];
                        temp.Flush1StartTimeHour = bytTmp[28];
                        temp.Flush1StartTimeMinute = bytTmp[29];
                        temp.Flush1Interval = bytTmp[30];

                        temp.Flush2StartTimeHour = bytTmp[31];
                        temp.Flush2StartTimeMinute = bytTmp[32];
                        temp.Flush2Interval = bytTmp[33];

                        temp.Flush3StartTimeHour = bytTmp[34];
                        temp.Flush3StartTimeMinute = bytTmp[35];
                        temp.Flush3Interval = bytTmp[36];
                        temp.isSaveFlushSetting = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }

                    OnProcess(10 + (LightID - 1) * 10 + 6);
                }
            }
            // Progress is set to 70 even when the channel section was skipped.
            OnProcess(70);
            if ((PageIndex == DeviceReadPageDefine.FHOperation) || (PageIndex == DeviceReadPageDefine.AllInfo))
            {
                bytTmp = null;
                // Because the collection is cleared before the query, a failed query leaves it
                // empty.
                ChannelSysSetting.Clear();
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SysSettingQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Six consecutive bytes from index 25 are copied in order. The save sends them
                    // back in the same order.
                    for (int i = 0; i < 6; i++)
                    {
                        ChannelSysSetting.Add(bytTmp[25 + i]);
                    }
                    isSaveChannelSysSetting = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(71);
                bytTmp = null;
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.HostConfigQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Bytes 25 to 39 line up with the 15-byte host frame that the save builds:
                    // enable, channel, slave enable, then four slave triples.
                    myHostInfo.HostEnable = bytTmp[25];
                    myHostInfo.HostChannel = bytTmp[26];
                    // A default read forces the host channel to 1 and keeps both enable bytes.
                    if (isReadDefaultConfig)
                        myHostInfo.HostChannel = 1;
                    myHostInfo.SlaveEnable = bytTmp[27];
                    // The slaves are rebuilt on every read. HostInfo hooks each new entry when it
                    // is added, after its fields are already set, so building an entry raises no
                    // HostInfo event.
                    myHostInfo.mySlaveList.Clear();
                    // Each of the four slaves takes three bytes (subnet, device, channel) starting
                    // at index 28. Slave 2, for example, uses indices 31, 32 and 33.
                    for (byte i = 1; i <= 4; i++)
                    {
                        PanelAC.SensorInfo temp = new PanelAC.SensorInfo(this.ProjectGuid);
                        temp.ID = i;
                        temp.SetSubnetIDAndDeviceIDManual(bytTmp[28 + (i - 1) * 3], bytTmp[29 + (i - 1) * 3]);
                        temp.ChannelID = bytTmp[30 + (i - 1) * 3];
                        myHostInfo.mySlaveList.Add(temp);
                    }
                    myHostInfo.isSaveSlaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(72);
                ////读取室外温度传感器吗
                if (FloorHeatingDeviceTypeList.WithOutdoorSensorDeviceType.Contains(DeviceType))
                {
                    // Runs only for outdoor-sensor types and uses the sensor's own query. A false
                    // result ends the whole read.
                    if (!myOutdoorSensor.ReadOutdoorSensor(SubnetID, DeviceID, DeviceType, DeviceIP, this))
                        return false;
                }
                OnProcess(73);
                bytTmp = null;
                // Unlike the outdoor-sensor query above, this query is sent for every device type.
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SensorExtendQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {

                    // Byte 25 is the temperature type and byte 26 the sensor count. Neither
                    // property raises a change event.
                    myOutdoorSensor.SensorTemperatureType = bytTmp[25];
                    myOutdoorSensor.SensorCount = bytTmp[26];
                    // The sensor count from the device is capped at 15. This also caps how many
                    // calibration queries are sent next.
                    if (myOutdoorSensor.SensorCount > 15)
                        myOutdoorSensor.SensorCount = 15;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(74);
                // The sensor list is cleared and rebuilt from the queries in this loop. With a
                // count of 0 the list stays empty, and no calibration data is saved later.
                myOutdoorSensor.mySensorInfo.Clear();
                // Because of the cap above, i runs from 1 to at most 15. A count of 3 sends
                // queries 1, 2 and 3, each with the sensor number as a one-byte payload.
                for (byte i = 1; i <= myOutdoorSensor.SensorCount; i++)
                {
                    bytTmp = new byte[1];
                    bytTmp[0] = i;
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SensorTemperatureCalibrationQuery, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        // Each sensor is a new object that is fully filled before it is added.
                        // OutdoorSensor hooks it only when it is added, so the sets below raise no
                        // events.
                        FHSensorInfo temp = new FHSensorInfo();
                        temp.ID = i;
                        // DataTmp gets exactly eight bytes, from 26 to 33. The calibration save
                        // later reads them back as indices 0 to 7.
                        temp.DataTmp.Clear();
                        for (int j = 0; j <= 7; j++)
                            temp.DataTmp.Add(bytTmp[26 + j]);
                        // The reply lines up with the 32-byte calibration frame from index 25:
                        // data at 26 to 33, status at 34 (where the save writes 0), compensation
                        // at 35, name at 36 to 55 and the DS18B20 ID at 56.
                        temp.Compensation = bytTmp[35];

                        // The sensor name is the 20 bytes starting at index 36. The status byte at
                        // index 34 sits between the data bytes and the name, so it is read last.
                        byte[] bytName = new byte[20];
                        Array.Copy(bytTmp, 36, bytName, 0, 20);
                        temp.Name = CommonFunction.Byte2String(bytName);
                        temp.DS18B20ID = bytTmp[56];
                        // Byte 57 lies beyond the calibration frame, so the current temperature is
                        // read but never written back.
                        temp.CurrentTemperature = bytTmp[57];

                        temp.CurrentStatus = bytTmp[34];
                        // Cleared after the name and compensation are set. Those setters raise
                        // events but leave this flag alone.
                        temp.isSaveInfo = false;
                        myOutdoorSensor.mySensorInfo.Add(temp);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                OnProcess(75);
            }

            if ((PageIndex == DeviceReadPageDefine.FHAdvance) || (PageIndex == DeviceReadPageDefine.AllInfo))
            {
                // The target-enable pair exists only on G2 types.
                if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2DeviceType.Contains(DeviceType)) //G2控制系统使能
                {
                    bytTmp = null;
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FHOrRelayManageControlQuery, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // These setters raise change events on the module. The flag is cleared
                        // just after them.
                        FHTargetEnable = bytTmp[25];
                        RelayTargetEnable = bytTmp[26];
                        isSaveChannelTargetEnable = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                // The target lists are rebuilt only for channels already in myFHChannel. An
                // FHAdvance-only read does not create channels, so a module that was never read
                // gets no targets.
                for (byte i = 0; i < myFHChannel.Count; i++)
                {
                    // Each channel's first target list is rebuilt on every advance read.
                    FHModuleChannel temp = myFHChannel[i];
                    temp.myTargets1.Clear();
                    // Each channel is queried for 4 × 5 targets, by function 0 to 3 and slot 0 to
                    // 4. That makes 20 requests per channel, and any single failure aborts the
                    // whole read.
                    for (byte b0 = 0; b0 < 4; b0++)
                    {
                        for (byte b1 = 0; b1 < 5; b1++)
                        {
                            // Targets are tied to the project and to the channel's FunctionGuid.
                            // KeyID is the loop number, FunctionID the function and ID the slot,
                            // which are the same three values sent as the payload.
                            ControlTargets TmpControlTargets = new ControlTargets(this.ProjectGuid,temp.FunctionGuid);
                            TmpControlTargets.KeyID = (byte)temp.LoopID;
                            TmpControlTargets.FunctionID = b0;
                            TmpControlTargets.ID = b1;
                            bytTmp = new byte[3];
                            bytTmp[0] = (byte)temp.LoopID;
                            bytTmp[1] = b0;
                            bytTmp[2] = b1;
                            // The payload is the loop, the function and the slot, and the same
                            // three values are passed again as trailing arguments.
                            if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FHOrRelayNightControlQuery,
                                SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, (byte)temp.LoopID, b0, b1))
                            {
                                // The reply lines up with the ten-byte target save frame from
                                // index 25, so the echoed loop, function and slot at 25 to 27 are
                                // skipped.
                                TmpControlTargets.ID = b1;
                                TmpControlTargets.Type = bytTmp[28];
                                TmpControlTargets.SetSubnetIDAndDeviceID( bytTmp[29], bytTmp[30]); 
                                TmpControlTargets.Param1 = bytTmp[31];
                                TmpControlTargets.Param2 = bytTmp[32];
                                TmpControlTargets.Param3 = bytTmp[33];
                                TmpControlTargets.Param4 = bytTmp[34];
                                TmpControlTargets.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                            {
                                return false;
                            }

                            // A target is added only after its query succeeds, so a fully read
                            // channel holds exactly 20 targets in myTargets1, ordered by function
                            // and then by slot.
                            temp.myTargets1.Add(TmpControlTargets);

                        }

                    }
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2DeviceType.Contains(DeviceType)) //G2控制系统使能
                    {
                        // On types other than G2 this block is skipped, so myTargets2 keeps
                        // whatever it already held.
                        temp.myTargets2.Clear();
                        // On G2 devices, a second set of 2 × 5 master targets is read for each
                        // channel.
                        for (byte b0 = 0; b0 < 2; b0++)
                        {
                            for (byte b1 = 0; b1 < 5; b1++)
                            {
                                ControlTargets TmpControlTargets = new ControlTargets(this.ProjectGuid, temp.FunctionGuid);
                                TmpControlTargets.ID = b1;
                                TmpControlTargets.KeyID = (byte)temp.LoopID;
                                TmpControlTargets.FunctionID = b0;
                                bytTmp = new byte[3];
                                bytTmp[0] = (byte)temp.LoopID;
                                bytTmp[1] = b0;
                                bytTmp[2] = b1;
                                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.MasterFHOrRelayControlQuery,
                                    SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, (byte)temp.LoopID, b0, b1))
                                {
                                    // The reply layout is the same as for the first target set;
                                    // only the operation code differs.
                                    TmpControlTargets.Type = bytTmp[28];
                                    TmpControlTargets.SetSubnetIDAndDeviceID( bytTmp[29], bytTmp[30]);
                                    TmpControlTargets.Param1 = bytTmp[31];
                                    TmpControlTargets.Param2 = bytTmp[32];
                                    TmpControlTargets.Param3 = bytTmp[33];
                                    TmpControlTargets.Param4 = bytTmp[34];
                                    TmpControlTargets.isSaveTargets = false;
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                {
                                    return false;
                                }
                                // A fully read G2 channel ends up with 10 entries in this list.
                                temp.myTargets2.Add(TmpControlTargets);
                            }

                        }
                    }

                    // The progress value here grows by only one per channel, starting at 75.
                    OnProcess(75 + i);
                }

                if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2HaPumpDeviceType.Contains(DeviceType)) //G2 HeatAll
                {
                    bytTmp = null;
                    // Sends the pump enable query with no payload; byte 25 of the reply is the
                    // pump enable byte.
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlValueQuery, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        PumpsEnable = bytTmp[25];
                        isSavePumpsEnable = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    OnProcess(82);
                    // The old pumps are replaced, not updated. The Clear raises an empty name on
                    // the module through the pump collection handler.
                    myPumps.Clear();
                    // Pumps 0 to 6 are each read together with two true targets and two false
                    // targets. That is five requests per pump, and pump b0 reports progress 83 +
                    // b0.
                    for (byte b0 = 0; b0 <= 6; b0++)
                    {
                        bytTmp = new byte[1];
                        bytTmp[0] = b0;
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlValueQuery1,
                          SubnetID, DeviceID, false, true,
                          CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {
                            // Nothing listens to this pump until it is added to myPumps at the
                            // end, so the sets and target adds below raise no module events.
                            Pumps temp = new Pumps();
                            temp.ID = b0;
                            temp.Enable = bytTmp[26];
                            // Bytes 26 to 31 line up with positions 1 to 6 of the seven-byte pump
                            // save frame.
                            temp.ChooseChns = bytTmp[27];

                            // Each pump delay comes back as two bytes, high byte first, and is
                            // rebuilt as high * 256 + low. For example, bytes 1 and 44 give a
                            // delay of 300.
                            temp.TrueDelay = bytTmp[28] * 256 + bytTmp[29];
                            // The false delay is rebuilt in the same way from bytes 30 and 31.
                            temp.FalseDelay = bytTmp[30] * 256 + bytTmp[31];
                            temp.TrueTargets.Clear();
                            CommonFunction.TimeBetwnNext(10, this);
                            for (byte b1 = 0; b1 < 2; b1++)
                            {
                                // The middle payload byte picks the list: 0 fills TrueTargets here
                                // and 1 fills FalseTargets below. The slot runs from 0 to 1.
                                bytTmp = new byte[3];
                                bytTmp[0] = b0;
                                bytTmp[1] = 0;
                                bytTmp[2] = b1;
                                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlQuery,
                                    SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, b0, 0, b1))
                                {
                                    // Pump targets are created with an empty function GUID, unlike
                                    // channel targets, which use the channel's FunctionGuid.
                                    ControlTargets TmpTarget = new ControlTargets(ProjectGuid,Guid.Empty);
                                    TmpTarget.ID = b1;
                                    TmpTarget.Type = bytTmp[28];
                                    TmpTarget.SetSubnetIDAndDeviceID( bytTmp[29], bytTmp[30]);
                                    TmpTarget.Param1 = bytTmp[31];
                                    TmpTarget.Param2 = bytTmp[32];
                                    TmpTarget.Param3 = bytTmp[33];
                                    TmpTarget.Param4 = bytTmp[34];
                                    TmpTarget.isSaveTargets = false;
                                    // The reply layout matches the channel targets, with the
                                    // fields from index 28.
                                    temp.TrueTargets.Add(TmpTarget);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                {
                                    return false;
                                }

                            }
                            temp.FalseTargets.Clear();
                            for (byte b1 = 0; b1 < 2; b1++)
                            {
                                bytTmp = new byte[3];
                                bytTmp[0] = b0;
                                bytTmp[1] = 1;
                                bytTmp[2] = b1;
                                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlQuery,
                                    SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, b0, 1, b1))
                                {
                                    ControlTargets TmpTarget = new ControlTargets(ProjectGuid,Guid.Empty);
                                    TmpTarget.ID = b1;
                                    TmpTarget.Type = bytTmp[28];
                                    TmpTarget.SetSubnetIDAndDeviceID( bytTmp[29], bytTmp[30]);
                                    TmpTarget.Param1 = bytTmp[31];
                                    TmpTarget.Param2 = bytTmp[32];
                                    TmpTarget.Param3 = bytTmp[33];
                                    TmpTarget.Param4 = bytTmp[34];
                                    TmpTarget.isSaveTargets = false;
                                    temp.FalseTargets.Add(TmpTarget);
                                    CommonFunction.TimeBetwnNext(10, this);

                                }
                                else
                                {
                                    return false;
                                }
                            }
                            // A pump is added only after its value query and all four target
                            // queries have succeeded. Any failure returns before this line, so
                            // myPumps never holds a half-read pump.
                            myPumps.Add(temp);
                        }
                        else
                        {
                            return false;
                        }

                        OnProcess(83 + b0);
                    }

                }

            }
            // The base class is read last, after all the module sections have succeeded. If any
            // earlier step fails, the base read is skipped.
            if(!base.ReadDeviceConfig(PageIndex))
                return false;
            // Reached only when every section that PageIndex selects, and the base read, have
            // succeeded.
            OnProcess(100);
            bytTmp = null;
            return true;
        }
        /// <summary>
        /// 写入设备信息
        /// </summary>
        /// <param name="PageIndex">Pageindex</param>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Starts as null, but every section below assigns a new frame before its send.
            byte[] bytTmp = null;
            // The base configuration is written first. If that fails, none of the module settings
            // are sent.
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(1);

            // Each section is sent either on a full save or when its own flag is set. A successful
            // send clears the flag, so a retry after a failure resends only the sections that are
            // still pending.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || mySystemTime.isSaveSystemTme)
            {
                // The seven-byte time frame adds Week after the six fields that the read fills.
                // The read never sets Week, so the frame carries whatever mySystemTime holds.
                bytTmp = new byte[] { mySystemTime.Year, mySystemTime.Month, mySystemTime.Day,
                mySystemTime.Hour,mySystemTime.Minute,mySystemTime.Second ,mySystemTime.Week};
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SystemTimeConfig, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    mySystemTime.isSaveSystemTme = false;
                    CommonFunction.TimeBetwnNext(50,this);
                }
                else
                {
                    return false;
                }

            }
            OnProcess(2);
            // The broadcast frame holds the two bytes that the read took from reply positions 25
            // and 26, in the same order.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || mySystemTime.isSaveBroadcastTme)
            {
                bytTmp = new byte[] { mySystemTime.bytBroadCastTime, mySystemTime.bytClockType };
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.AdvicedExtendConfig, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    mySystemTime.isSaveBroadcastTme = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                {
                    return false;
                }
                // Progress 3 is reported only when this block runs, unlike progress 2 above it.
                OnProcess(3);
            }
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || mySummers.isSaveInfo)
            {
                // This is the daylight-saving payload. Bytes 1 and 2 hold the current year, high
                // byte first; 2024, for example, gives 7 and 232. Bytes 4 and 12 are left at 0
                // here and filled in next.
                bytTmp = new byte[] {mySummers.StartEnable, 
                Convert.ToByte(DateTime.Now.Year/256),Convert.ToByte(DateTime.Now.Year%256), 
                mySummers.StartMonth,0, 
                mySummers.StartTime,mySummers.StartWeek,mySummers.StartDay, 
                mySummers.EndEnable,
                Convert.ToByte(DateTime.Now.Year/256),Convert.ToByte(DateTime.Now.Year%256), 
                mySummers.EndMonth,0, 
                mySummers.EndTime,mySummers.EndWeek,mySummers.EndDay};
                // The start day of month is worked out from the month, the day value and the week
                // number plus one. The week is stored zero-based but passed on one-based. The end
                // day at index 12 is filled in the same way from indices 11, 15 and 14.
                bytTmp[4] = CommonFunction.GetDayofMonth(bytTmp[3],
                bytTmp[7], Convert.ToByte(bytTmp[6] + 1));
                bytTmp[12] = CommonFunction.GetDayofMonth(bytTmp[11],
                bytTmp[15], Convert.ToByte(bytTmp[14] + 1));

                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SummerConfig, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    mySummers.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(100,this);
                }
                else
                {
                    return false;
                }
                OnProcess(4);
            }
            // Only outdoor-sensor types send this frame. Its four bytes follow the order of the
            // read's bytes 25 to 28; the current temperature at 29 is not sent.
            if (FloorHeatingDeviceTypeList.WithOutdoorSensorDeviceType.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || myOutdoorSensor.isSaveOutdoorSensorID)
                {
                    bytTmp = new byte[] {myOutdoorSensor.Enable,myOutdoorSensor.SensorID
                    ,myOutdoorSensor.TemperatueCompensation,myOutdoorSensor.TemperatureType};
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.OutsideAirTemperatureConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Cleared only after a successful send. The flag raises no event.
                        myOutdoorSensor.isSaveOutdoorSensorID = false;
                        CommonFunction.TimeBetwnNext(100, this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Progress 5 is reported whether or not the outdoor frame was sent.
            OnProcess(5);
            // The sensor calibrations are written for every device type, not only the
            // outdoor-sensor types. The loop does nothing when the list is empty.
            for (byte i = 0; i < myOutdoorSensor.mySensorInfo.Count; i++)
            {
                FHSensorInfo temp = myOutdoorSensor.mySensorInfo[i];
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveInfo)
                {
                    // The calibration frame is 32 bytes: the sensor ID at 0, eight data bytes at 1 to 8,
                    // byte 9 left at 0, the compensation at 10, the name at 11 to 30 and the
                    // DS18B20 ID at 31. DataTmp must hold at least eight entries.
                    bytTmp = new byte[32];
                    bytTmp[0] = temp.ID;
                    for (int j = 0; j <= 7; j++)
                        bytTmp[1 + j] = temp.DataTmp[j];
                    bytTmp[10] = temp.Compensation;
                    // The encoded name is cut to 20 bytes. A shorter name leaves the rest of
                    // positions 11 to 30 at zero, because a new frame starts zeroed.
                    byte[] bytName = CommonFunction.StringToByte(temp.Name);
                    if (bytName.Length > 20)
                        Array.Copy(bytName, 0, bytTmp, 11, 20);
                    else
                        Array.Copy(bytName, 0, bytTmp, 11, bytName.Length);
                    bytTmp[31] = temp.DS18B20ID;
                    // Here the trailing true is passed without a channel byte, unlike the
                    // per-channel frames.
                    if (HDLUDP.AddBufToSndList(ref bytTmp,
                    (int)CsConst.FloorHeatingOperationCode.SensorTemperatureCalibrationConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true))
                    {
                        temp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(100, this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            OnProcess(6);
            OnProcess(10);
            // i is the position in the list. The frames use temp.LoopID, or for targets the KeyID
            // stored in each target.
            for (int i = 0; i < myFHChannel.Count; i++)
            {
                FHModuleChannel temp = myFHChannel[i];
                // A full save sends every channel name; a partial save sends only names flagged by
                // isSaveName.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveName)
                {
                    // The frame is the loop ID followed by 20 name bytes. Longer names are cut to
                    // 20 bytes, and shorter ones are padded with zeros.
                    bytTmp = new byte[21];
                    bytTmp[0] = (byte)temp.LoopID;
                    byte[] bytName = new byte[20];
                    // The name is encoded by StringTo2Byte with true as its second argument, and
                    // the zeroed frame supplies the padding.
                    bytName = CommonFunction.StringTo2Byte(temp.Name, true);
                    if (bytName.Length > 20)
                    {
                        Array.Copy(bytName, 0, bytTmp, 1, 20);
                    }
                    else
                    {
                        Array.Copy(bytName, 0, bytTmp, 1, bytName.Length);
                    }
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.ChannelNameConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        temp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(100, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                // Progress here moves in steps of five per list position. For example, index 1,
                // step 3 reports 10 + 5 + 3 = 18.
                OnProcess(10 + i * 5 + 1);
                // Both the mode and the temperatures go through SaveFHChannelTestInfo. A false
                // result stops the save.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveWorkingControl)
                {
                    if (!SaveFHChannelTestInfo(temp))
                        return false;
                }
                OnProcess(10 + i * 5 + 2);
                // The G2 system-enable frame is two bytes: the loop and the value that the read
                // took from reply byte 26.
                if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2DeviceType.Contains(DeviceType)) //G2控制系统使能
                {
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveSysEnable)
                    {
                        bytTmp = new byte[] { (byte)temp.LoopID, temp.SysEnable };
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SysEnableConfig, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {
                            temp.isSaveSysEnable = false;
                            CommonFunction.TimeBetwnNext(50,this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Every type starts with the 11-byte frame, and the type checks below may replace
                // it with a longer one.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveWorkingSetting)
                {
                    // Position 5 is sent as 0. It matches reply byte 30, which the read skips.
                    bytTmp = new byte[] { (byte)temp.LoopID, temp.PIDEnable,temp.MinPWM,temp.WorkSpeed,
                    temp.WorkCycle, 0,temp.OutputInversion, temp.StartTimeH,temp.StartTimeM, temp.EndTimeH, temp.EndTimeM  };
                    // The frame gets longer in steps by device type: 11 bytes in the base form, 12
                    // with the 0–10 V inversion byte, and 13 with the display unit as well.
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingWith0to10VOutputInversionDeviceType.Contains(DeviceType))
                    {
                        bytTmp = new byte[] { (byte)temp.LoopID, temp.PIDEnable,temp.MinPWM,temp.WorkSpeed,
                        temp.WorkCycle, 0,temp.OutputInversion, temp.StartTimeH,temp.StartTimeM, temp.EndTimeH, temp.EndTimeM  ,temp.Inversion_0T10V};
                        // The high-precision check sits inside the 0–10 V branch, so a type that
                        // is only in the high-precision list still gets the 11-byte frame.
                        if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingwithFHControlHighPrecision.Contains(DeviceType))
                        {
                            bytTmp = new byte[] { (byte)temp.LoopID, temp.PIDEnable,temp.MinPWM,temp.WorkSpeed,
                            temp.WorkCycle, 0,temp.OutputInversion, temp.StartTimeH,temp.StartTimeM, temp.EndTimeH, temp.EndTimeM  ,temp.Inversion_0T10V,
                            temp.TemperatureDisplayUnitType};
                        }
                    }

                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.WorkSettingConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        temp.isSaveWorkingSetting = false;
                        CommonFunction.TimeBetwnNext(50,this);
                    }
                    else
                    {
                        return false;
                    }
                    // The maximum PWM is written only as part of the working-setting block, so it
                    // is sent only when that block is due.
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDayNightPWMDeviceType.Contains(DeviceType)) //夜间控制
                    {
                        // A two-byte frame of loop and MaxPWM. On success only the timing call
                        // runs, because MaxPWM has no save flag of its own.
                        bytTmp = new byte[] { (byte)temp.LoopID, temp.MaxPWM };
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.NightControlConfig, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                OnProcess(10 + i * 5 + 3);
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveOperationAndSensorSetting)
                {
                    // The frame reads mySensorInfo[0] and myProtectionSensor[0], so both lists
                    // must have at least one entry. A channel that was never read has neither, and
                    // indexing it throws.
                    bytTmp = new byte[] { (byte)temp.LoopID ,temp.OperationMode,temp.TemperatureSourceType,
                    temp.InternalSourceSensorID1,
                    temp.mySensorInfo[0].SubnetID,
                    temp.mySensorInfo[0].DeviceID,
                    temp.mySensorInfo[0].ChannelID,
                    temp.ProtectionTemperatureEnableAndProtectionTemperatureType,
                    temp.ProtectionInternalSensorID,
                    temp.myProtectionSensor[0].SubnetID,
                    temp.myProtectionSensor[0].DeviceID,
                    temp.myProtectionSensor[0].ChannelID,
                    temp.BrocastTemperatureEnableAndMaxTemperature,
                    temp.InternalSourceEnable,
                    temp.InternalSourceSensorID1,
                    temp.InternalSourceSensorID2,
                    temp.InternalSourceSensorID3,
                    temp.InternalSourceSensorID4};
                    // G1 devices use a shorter frame that ends in the compensation byte in place
                    // of the internal-source fields. This mirrors the split in the read.
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG1DeviceType.Contains(DeviceType))
                    {
                        bytTmp = new byte[] { (byte)temp.LoopID,temp.OperationMode,temp.TemperatureSourceType,
                        temp.InternalSourceSensorID1,
                        temp.mySensorInfo[0].SubnetID,
                        temp.mySensorInfo[0].DeviceID,
                        temp.mySensorInfo[0].ChannelID,
                        temp.ProtectionTemperatureEnableAndProtectionTemperatureType,
                        temp.ProtectionInternalSensorID,
                        temp.myProtectionSensor[0].SubnetID,
                        temp.myProtectionSensor[0].DeviceID,
                        temp.myProtectionSensor[0].ChannelID,
                        temp.BrocastTemperatureEnableAndMaxTemperature, temp.TemperatureCompensation};
                    }
                    // The channel config call passes the loop ID as the trailing byte.
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SensorConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        temp.isSaveOperationAndSensorSetting = false;
                        CommonFunction.TimeBetwnNext(50,this);
                    }
                    else
                    {
                        return false;
                    }
                    // Day/night types follow with the four-sensor auxiliary frame. It is sent only
                    // inside this block, so it depends on the same operation-and-sensor flag.
                    if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDayNightPWMDeviceType.Contains(DeviceType))
                    {
                        // The frame is 14 bytes: the loop ID, the enable byte, and then four
                        // three-byte sensor slots. If there are fewer than four sensors, the
                        // remaining slots stay zero. A fifth sensor would write past the end of
                        // the frame.
                        bytTmp = new byte[14];
                        bytTmp[0] = (byte)temp.LoopID;
                        bytTmp[1] = temp.ExternalSourceEnable;
                        // After a day/night read the list holds four sensors, which fill all
                        // twelve slot bytes. Sensor i1 = 2, for example, goes to positions 8, 9
                        // and 10.
                        for (int i1 = 0; i1 < temp.mySensorInfo.Count; i1++)
                        {
                            PanelAC.SensorInfo s = temp.mySensorInfo[i1];
                            bytTmp[2 + 3 * i1] = s.SubnetID;
                            bytTmp[3 + 3 * i1] = s.DeviceID;
                            bytTmp[4 + 3 * i1] = s.ChannelID;
                        }
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.AuxiliaryHeatingControlConfig, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {
                            CommonFunction.TimeBetwnNext(50,this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                OnProcess(10 + i * 5 + 4);
                // The flush frame holds the loop followed by eleven bytes, in the order the read
                // took them from 26 to 36.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || temp.isSaveFlushSetting)
                {
                    bytTmp = new byte[] {(byte)temp.LoopID,
                    temp.TimerFlushEnable,temp.TimerFlushItemEnable,temp.Flush1StartTimeHour,
                    temp.Flush1StartTimeMinute,temp.Flush1Interval,
                    temp.Flush2StartTimeHour,
                    temp.Flush2StartTimeMinute,temp.Flush2Interval,
                    temp.Flush3StartTimeHour,
                    temp.Flush3StartTimeMinute,temp.Flush3Interval };
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlushingAndProtectionsConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                    {
                        temp.isSaveFlushSetting = false;
                        CommonFunction.TimeBetwnNext(100,this);
                    }
                    else
                    {
                        return false;
                    }
                }
                OnProcess(10 + i * 5 + 5);
                // myTargets1 holds 20 targets after an advance read, or none if the channel was
                // never read in that section.
                for (int j = 0; j < temp.myTargets1.Count; j++)
                {
                    ControlTargets tmp = temp.myTargets1[j];
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || tmp.isSaveTargets)
                    {
                        // On a full save, targets whose Type is 0 or 0xFF are not sent. Their save
                        // flag is still cleared, so they do not stay pending for a later partial
                        // save.
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) && ((tmp.Type == 0) || (tmp.Type == 0x0FF)))
                        {
                            tmp.isSaveTargets = false;
                            continue;
                        }
                        // The ten-byte target frame carries loop, function and slot, then type,
                        // subnet, device and four parameters, mirroring reply bytes 25 to 34. The
                        // first three bytes are also passed as trailing arguments.
                        bytTmp = new byte[10];
                        bytTmp[0] = tmp.KeyID;
                        bytTmp[1] = tmp.FunctionID;
                        bytTmp[2] = (byte)tmp.ID;
                        bytTmp[3] = tmp.Type;
                        bytTmp[4] = tmp.SubnetID;
                        bytTmp[5] = tmp.DeviceID;
                        bytTmp[6] = tmp.Param1;
                        bytTmp[7] = tmp.Param2;
                        bytTmp[8] = tmp.Param3;
                        bytTmp[9] = tmp.Param4;
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FHOrRelayNightControlConfig, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0], bytTmp[1], bytTmp[2]))
                        {
                            tmp.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(50,this);
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                OnProcess(10 + i * 5 + 6);
                // This loop runs for every device type, but the read fills myTargets2 only on G2
                // types.
                for (int j = 0; j < temp.myTargets2.Count; j++)
                {
                    ControlTargets tmp = temp.myTargets2[j];
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || tmp.isSaveTargets)
                    {
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) && ((tmp.Type == 0) || (tmp.Type == 0x0FF)))
                        {
                            tmp.isSaveTargets = false;
                            continue;
                        }
                        // The frame is the same as for the first target list, but it is sent under
                        // the master operation code.
                        bytTmp = new byte[10];
                        bytTmp[0] = tmp.KeyID;
                        bytTmp[1] = tmp.FunctionID;
                        bytTmp[2] = (byte)tmp.ID;
                        bytTmp[3] = tmp.Type;
                        bytTmp[4] = tmp.SubnetID;
                        bytTmp[5] = tmp.DeviceID;
                        bytTmp[6] = tmp.Param1;
                        bytTmp[7] = tmp.Param2;
                        bytTmp[8] = tmp.Param3;
                        bytTmp[9] = tmp.Param4;
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.MasterFHOrRelayControlConfig, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0], bytTmp[1], bytTmp[2]))
                        {
                            tmp.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(50,this);
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                OnProcess(10 + i * 5 + 7);
            }
            if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2DeviceType.Contains(DeviceType)) //G2控制系统使能
            {
                // Sent only on G2 types, as a two-byte frame of the FH and relay enable bytes.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveChannelTargetEnable)
                {
                    byte[] data = new byte[2];
                    data[0] = FHTargetEnable;
                    data[1] = RelayTargetEnable;
                    if (HDLUDP.AddBufToSndList(ref data, (int)CsConst.FloorHeatingOperationCode.FHOrRelayManageControlConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveChannelTargetEnable = false;
                        CommonFunction.TimeBetwnNext(50,this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            OnProcess(38);
            OnProcess(40);
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || isSaveChannelSysSetting)
            {
                // The frame length follows the collection. After a read it holds 6 bytes, but if
                // it was never read it is empty and an empty frame is sent.
                bytTmp = new byte[ChannelSysSetting.Count];
                // CopyTo writes the bytes in collection order, which after a read is the order of
                // the reply from index 25.
                ChannelSysSetting.CopyTo(bytTmp, 0);
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.SysSettingConfig, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveChannelSysSetting = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                {
                    return false;
                }
            }
            OnProcess(41);
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || myHostInfo.isSaveSlaveInfo)
            {
                // The frame is 15 bytes: three header bytes plus four slaves of three bytes each.
                // Slave i starts at index 3 + 3 * i, so the last slave fills indices 12 to 14. A
                // fifth slave would not fit.
                bytTmp = new byte[15];
                // The three header bytes go out in the order the read found them at reply
                // positions 25 to 27.
                bytTmp[0] = myHostInfo.HostEnable;
                bytTmp[1] = myHostInfo.HostChannel;
                bytTmp[2] = myHostInfo.SlaveEnable;
                for (int i = 0; i < myHostInfo.mySlaveList.Count; i++)
                {
                    bytTmp[3 + 3 * i] = myHostInfo.mySlaveList[i].SubnetID;
                    bytTmp[4 + 3 * i] = myHostInfo.mySlaveList[i].DeviceID;
                    bytTmp[5 + 3 * i] = myHostInfo.mySlaveList[i].ChannelID;
                }
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.HostConfigConfig, SubnetID, DeviceID, false, true,
                  CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                {
                    return false;
                }
            }
            OnProcess(42);
            OnProcess(50);
            // Pump configuration is sent only on G2 HeatAll pump types.
            if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingG2HaPumpDeviceType.Contains(DeviceType)) //G2 HeatAll
            {
                // The pump enable byte is sent only when its own flag is set. A full save does not
                // force it out the way it does the other sections.
                if (isSavePumpsEnable)
                {
                    bytTmp = new byte[1];
                    bytTmp[0] = PumpsEnable;
                    if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlValueConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSavePumpsEnable = false;
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                // Pump value frames use tmp.ID, while the target frames below use the list
                // position i. After a read the two match, because pumps 0 to 6 are added in order
                // with each ID equal to its position.
                for (byte i = 0; i < myPumps.Count; i++)
                {
                    Pumps tmp = myPumps[i];
                    // The value frame goes out on a full save or when the pump's isSavePump flag
                    // is true.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || tmp.isSavePump)
                    {
                        // Seven bytes: ID, enable, channel mask and two delays. These match the
                        // read reply positions 1 to 6 after the echoed ID.
                        bytTmp = new byte[7];
                        bytTmp[0] = tmp.ID;
                        bytTmp[1] = tmp.Enable;
                        bytTmp[2] = tmp.ChooseChns;
                        // For the pump with ID 6, the channel mask is always sent as 0x3F,
                        // whatever ChooseChns holds. 0x3F has its six low bits set.
                        if (tmp.ID == 6)
                            bytTmp[2] = 0x03F;
                        // The delay goes out as two bytes, high byte first, which is the reverse
                        // of the read. For example, 300 becomes 1 and 44. Convert.ToByte throws
                        // for a delay above 65535 or below zero, so the delay must stay within
                        // that range.
                        bytTmp[3] = (Convert.ToByte(tmp.TrueDelay / 256));
                        bytTmp[4] = (Convert.ToByte(tmp.TrueDelay % 256));
                        bytTmp[5] = (Convert.ToByte(tmp.FalseDelay / 256));
                        bytTmp[6] = (Convert.ToByte(tmp.FalseDelay % 256));
                        if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlValueConfig1, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
                        {
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // Each pump's targets are checked whether or not its value frame was due.
                    for (int j = 0; j < tmp.TrueTargets.Count; j++)
                    {
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) || tmp.TrueTargets[j].isSaveTargets)
                        {
                            // This uses the same rule as the channel targets: on a full save, a
                            // pump target with Type 0 or 0xFF is only marked as saved and is never
                            // sent.
                            if ((PageIndex == DeviceReadPageDefine.AllInfo) && ((tmp.TrueTargets[j].Type == 0) || (tmp.TrueTargets[j].Type == 0x0FF)))
                            {
                                tmp.TrueTargets[j].isSaveTargets = false;
                                continue;
                            }
                            bytTmp = new byte[10];
                            // Position 1 picks the list: 0 for the true targets here and 1 for the
                            // false targets below, as in the read's request.
                            bytTmp[0] = i;
                            bytTmp[1] = 0;
                            bytTmp[2] = (byte)tmp.TrueTargets[j].ID;
                            bytTmp[3] = tmp.TrueTargets[j].Type;
                            bytTmp[4] = tmp.TrueTargets[j].SubnetID;
                            bytTmp[5] = tmp.TrueTargets[j].DeviceID;
                            bytTmp[6] = tmp.TrueTargets[j].Param1;
                            bytTmp[7] = tmp.TrueTargets[j].Param2;
                            bytTmp[8] = tmp.TrueTargets[j].Param3;
                            bytTmp[9] = tmp.TrueTargets[j].Param4;
                            // A failed send here does not abort the save. The target keeps its
                            // save flag and the loop moves on to the next one.
                            if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.FlowControlConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, i, 0, bytTmp[2]))
                            {
                                tmp.TrueTargets[j].isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(50, this);
                            }
                        }
                    }
                    for (int j = 0; j < tmp.FalseTargets.Count; j++)
                    {
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) || tmp.FalseTargets[j].isSaveTargets)
                        {
                            if ((PageIndex == DeviceReadPageDefine.AllInfo) && ((tmp.FalseTargets[j].Type == 0) || (tmp.FalseTargets[j].Type == 0x0FF)))
                            {
                                tmp.FalseTargets[j].isSaveTargets = false;
                                continue;
                            }
                            // A separate array holds this frame, but it has the same ten-byte
                            // layout as the true-target frame.
                            byte[] bytTmp1 = new byte[10];
                            bytTmp1[0] = i;
                            bytTmp1[1] = 1;
                            bytTmp1[2] = (byte)tmp.FalseTargets[j].ID;
                            bytTmp1[3] = tmp.FalseTargets[j].Type;
                            bytTmp1[4] = tmp.FalseTargets[j].SubnetID;
                            bytTmp1[5] = tmp.FalseTargets[j].DeviceID;
                            bytTmp1[6] = tmp.FalseTargets[j].Param1;
                            bytTmp1[7] = tmp.FalseTargets[j].Param2;
                            bytTmp1[8] = tmp.FalseTargets[j].Param3;
                            bytTmp1[9] = tmp.FalseTargets[j].Param4;
                            // As with the true targets, a failed send leaves the flag set and the
                            // save carries on.
                            if (HDLUDP.AddBufToSndList(ref bytTmp1, (int)CsConst.FloorHeatingOperationCode.FlowControlConfig, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, i, 1, bytTmp1[2]))
                            {
                                tmp.FalseTargets[j].isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(50, this);
                            }
                        }
                    }
                    // Pump progress is 70 plus the list position, so seven pumps report 70 to 76.
                    OnProcess(70 + i);
                }
            }

            // This is reached only after every send that can fail has succeeded. Any early return
            // leaves the device marked as changed.
            isDeviceInfoChanged = false;
            bytTmp = null;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// 地暖基本性能
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="FHModuleChannelTmp"></param>
        /// <returns></returns>
        public bool ReadFHChannelTestInfo(byte ChannelID, FHModuleChannel FHModuleChannelTmp)
        {
            // Sends the channel number as a one-byte payload and receives the reply in the same
            // variable through the ref parameter.
            byte[] bytTmp1 = new byte[] { ChannelID };
            if (HDLUDP.AddBufToSndList(ref bytTmp1, (int)CsConst.FloorHeatingOperationCode.ModeAndTemperatureQuery, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp1[0]))
            {
                // Bytes 26 to 32 line up with positions 1 to 7 of the base frame that
                // SaveFHChannelTestInfo sends, with the channel at 25.
                FHModuleChannelTmp.ChannelEnableAndType = bytTmp1[26];
                FHModuleChannelTmp.TemperatureType = bytTmp1[27];
                FHModuleChannelTmp.WorkingControlMode = bytTmp1[28];
                FHModuleChannelTmp.NormalTemperature = bytTmp1[29];
                FHModuleChannelTmp.DayTemperature = bytTmp1[30];
                FHModuleChannelTmp.NightTemperature = bytTmp1[31];
                FHModuleChannelTmp.AwayTemperature = bytTmp1[32];
                // Bytes 33 to 36 hold the time mask, the current temperature and the two PWD
                // values. They are read for display, and neither save frame sends them.
                FHModuleChannelTmp.TimeMask = bytTmp1[33];
                FHModuleChannelTmp.CurrentTemperature = bytTmp1[34];
                FHModuleChannelTmp.PWDStatus = bytTmp1[35];
                FHModuleChannelTmp.PWDPercent = bytTmp1[36];
                FHModuleChannelTmp.isSaveWorkingControl = false;

                // The decimal parts are cleared before the check below, so values from an earlier
                // read never carry over to a reply that has no decimal parts.
                FHModuleChannelTmp.CurrentTempertureDecimal=0;
                FHModuleChannelTmp.NormalTemperatureDecimal = 0;
                FHModuleChannelTmp.DayTemperatureDecimal = 0;
                FHModuleChannelTmp.NightTemperatureDecimal = 0;
                FHModuleChannelTmp.AwayTemperatureDecimal = 0;
                if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingwithFHControlHighPrecision.Contains(DeviceType))
                {
                    // The decimal parts are read only on high-precision device types, and only
                    // when the reply reaches index 43. Otherwise they stay 0, the value set just
                    // above.
                    if (bytTmp1.Length >43)
                    {
                        // Byte 39 is the current-temperature decimal, and bytes 40 to 43 are the
                        // set-point decimals, in the same order as the whole-number fields.
                        FHModuleChannelTmp.CurrentTempertureDecimal = bytTmp1[39];
                        FHModuleChannelTmp.NormalTemperatureDecimal = bytTmp1[40];
                        FHModuleChannelTmp.DayTemperatureDecimal = bytTmp1[41];
                        FHModuleChannelTmp.NightTemperatureDecimal = bytTmp1[42];
                        FHModuleChannelTmp.AwayTemperatureDecimal = bytTmp1[43];
                    }
                }
                // A default read replaces six fields. TemperatureType, the time mask and the live
                // readings keep the device values.
                if (isReadDefaultConfig)
                {
                    FHModuleChannelTmp.ChannelEnableAndType = 17;
                    FHModuleChannelTmp.WorkingControlMode = 3;
                    FHModuleChannelTmp.NormalTemperature = 30;
                    FHModuleChannelTmp.DayTemperature = 28;
                    FHModuleChannelTmp.NightTemperature = 28;
                    FHModuleChannelTmp.AwayTemperature = 25;
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the channel's enable, unit, mode and four set-points as an 8-byte frame, or a
        /// 14-byte frame on high-precision types. It returns false if the send fails and clears
        /// isSaveWorkingControl only on success. ReadFHChannelTestInfo is the matching read.
        /// </summary>
        public bool SaveFHChannelTestInfo(FHModuleChannel temp)
        {
            // The base frame is the loop ID followed by the seven fields, in the order the read
            // took them from bytes 26 to 32.
            byte[] bytTmp = new byte[] { (byte)temp.LoopID, temp.ChannelEnableAndType, temp.TemperatureType, temp.WorkingControlMode, temp.NormalTemperature, temp.DayTemperature, temp.NightTemperature, temp.AwayTemperature };
            if(FloorHeatingDeviceTypeList.RENVETOFloorHeatingwithFHControlHighPrecision.Contains(DeviceType))
            {
                // On high-precision devices, the frame adds two zero bytes and then the four
                // set-point decimals. The current-temperature decimal is never written back.
                bytTmp = new byte[] { (byte)temp.LoopID, temp.ChannelEnableAndType, temp.TemperatureType, temp.WorkingControlMode, temp.NormalTemperature, temp.DayTemperature, temp.NightTemperature, temp.AwayTemperature,
                0,0, temp.NormalTemperatureDecimal, temp.DayTemperatureDecimal, temp.NightTemperatureDecimal, temp.AwayTemperatureDecimal};
            }

            // When this send fails, the method returns false. The flag stays set, so the next
            // save retries it.
            if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.ModeAndTemperatureConfig, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp[0]))
            {
                temp.isSaveWorkingControl = false;
                CommonFunction.TimeBetwnNext(50,this);
            }
            else
            {
                return false;
            }

            return true;
        }

        #region HostInfo
        /// <summary>
        /// 主机信息  跟多个通道存在联系
        /// </summary>
        [Serializable]
        public class HostInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// The slave list holds four entries after a read. The save frame has room for four and
            /// no more.
            /// </summary>
            public ObservableCollection<PanelAC.SensorInfo> mySlaveList = new ObservableCollection<PanelAC.SensorInfo>();
            /// <summary>
            /// Byte 25 of the host reply and byte 0 of the host frame.
            /// </summary>
            private byte _HostEnable;

            /// <summary>
            /// As with the other setters in this class, every assignment raises "HostInfoSetting",
            /// even when the value is the same.
            /// </summary>
            public byte HostEnable
            {
                get { return _HostEnable; }
                set { _HostEnable = value;
                NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// Byte 26 of the host reply. A default read forces it to 1.
            /// </summary>
            private byte _HostChannel;

            public byte HostChannel
            {
                get { return _HostChannel; }
                set
                {
                    _HostChannel = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// Byte 27 of the host reply and byte 2 of the host frame.
            /// </summary>
            private byte _SlaveEnable;

            public byte SlaveEnable
            {
                get { return _SlaveEnable; }
                set
                {
                    _SlaveEnable = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// The read clears this flag. When it is true, a partial save sends the host frame.
            /// </summary>
            private bool _isSaveSlaveInfo;

            public bool isSaveSlaveInfo
            {
                get { return _isSaveSlaveInfo; }
                // Changing this flag raises no notification.
                set { _isSaveSlaveInfo = value; }
            }

            /// <summary>
            /// Only the slave collection needs hooking, because the three byte fields raise their
            /// own events.
            /// </summary>
            public HostInfo()
            {
                mySlaveList.CollectionChanged += MySlaveList_CollectionChanged;
            }

            /// <summary>
            /// Only added slaves are hooked, and collection changes on their own raise nothing. In
            /// the read, a Clear followed by four Adds is silent until a slave property changes.
            /// </summary>
            void MySlaveList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (Object item in e.NewItems)
                    {
                        if (item is PanelAC.SensorInfo)
                        {
                            (item as PanelAC.SensorInfo).PropertyChanged += HostInfo_PropertyChanged;
                        }
                    }
                }
                
            }

            void HostInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Every change, whether to the host fields or to a slave, is reported under the
                // single name "HostInfoSetting".
                NotifyPropertyChanged();
            }

            /// <summary>
            /// FHModule subscribes here in its constructor and forwards each event with the
            /// "myHostInfo_" prefix.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// This method is virtual, so a derived class can change what it reports. The null
            /// check skips the call when nobody is listening.
            /// </summary>
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("HostInfoSetting"));
                }
            }
        }
        #endregion

        /// <summary>
        /// 室外温度传感器
        /// </summary>
        [Serializable]
        public class OutdoorSensor : INotifyPropertyChanged
        {
            /// <summary>
            /// 存放温度传感器列表信息
            /// </summary>
            public ObservableCollection<FHSensorInfo> mySensorInfo = new ObservableCollection<FHSensorInfo>();
            /// <summary>
            /// Byte 25 of the outdoor-sensor reply and byte 0 of the outdoor config frame.
            /// </summary>
            private byte _Enable;
            public byte Enable
            {
                get { return _Enable; }
                set
                {
                    _Enable = value;
                    // Enable and the compensation are both reported as "SensorID", so a listener
                    // can only tell this group changed, not which field.
                    NotifyPropertyChanged(this, "SensorID");
                }
            }
            /// <summary>
            /// Byte 26 of the reply and byte 1 of the config frame. Its own name is the one that
            /// the whole group reports.
            /// </summary>
            private byte _SensorID;
            public byte SensorID
            {
                get { return _SensorID; }
                set
                {
                    _SensorID = value;
                    NotifyPropertyChanged(this, "SensorID");
                }
            }
            /// <summary>
            /// This is set only from the outdoor-sensor query and is read by strCurrentTemperature.
            /// Changing it raises no notification.
            /// </summary>
            public byte Currentemperature { get; set; }

            /// <summary>
            /// Computed from Currentemperature on each get and left out of the JSON, because it
            /// holds no state of its own.
            /// </summary>
            [JsonIgnore]
            public string strCurrentTemperature
            {
                get
                {
                    string st = Currentemperature.ToString();
                    // Bit 7 is a sign flag and the low seven bits hold the size. For example, 0x85
                    // is shown as "-5", while 0x05 is shown as "5".
                    if ((CommonFunction.GetBit(Currentemperature, 7) == 1))
                    {
                        // The & 0x7F keeps only the low seven bits, so the largest size shown is
                        // 127 in either direction.
                        st = "-" + ((Currentemperature) & (0x7F)).ToString();
                    }
                    return st;
                }
            }
            /// <summary>
            /// Byte 28 of the outdoor reply and byte 3 of the config frame. The setter raises no
            /// event.
            /// </summary>
            public byte TemperatureType { get; set; }
            /// <summary>
            /// Unlike strCurrentTemperature, this computed property has no JsonIgnore, so Json.NET
            /// writes it out. It has no setter, so it is skipped when JSON is read back.
            /// </summary>
            public string strTemperatureType
            {
                get
                {
                    string ss = CsConst.TemperatureUnitC;
                    // Only 1 selects Fahrenheit. Every other value is shown as Celsius.
                    if (TemperatureType == 1) ss = CsConst.TemperatureUnitF;
                    return ss;
                }

            }
            /// <summary>
            /// Byte 27 of the reply and byte 2 of the config frame.
            /// </summary>
            private byte _TemperatueCompensation;

            public byte TemperatueCompensation
            {
                get { return _TemperatueCompensation; }
                set
                {
                    _TemperatueCompensation = value;
                    NotifyPropertyChanged(this, "SensorID");
                }
            }

            /// <summary>
            /// Set from byte 25 of the SensorExtendQuery reply. Nothing in this file sends it back.
            /// </summary>
            public byte SensorTemperatureType { get; set; }
            /// <summary>
            /// Set from byte 26 of that reply and capped at 15 by the read. It decides how many
            /// calibration queries are sent.
            /// </summary>
            public byte SensorCount { get; set; }

            /// <summary>
            /// Cleared by ReadOutdoorSensor and by a successful save of the outdoor frame. Setting
            /// it raises no event.
            /// </summary>
            private bool _isSaveOutdoorSensorID = false;
            public bool isSaveOutdoorSensorID
            {
                get { return _isSaveOutdoorSensorID; }
                set { _isSaveOutdoorSensorID = value; }
            }

            /// <summary>
            /// FHModule hooks this event in its constructor and adds the "myOutdoorSensor_" prefix.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            //应用属性更改和事件
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                // The caller picks the sender: the property setters pass this sensor object, while
                // the list handler passes the changed FHSensorInfo.
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
            public OutdoorSensor()
            {
                // mySensorInfo is empty at this point, so each sensor added later is hooked by the
                // handler below.
                mySensorInfo.CollectionChanged += MySensorInfo_CollectionChanged;
            }

            void MySensorInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (Object item in e.NewItems)
                    {
                        if (item is FHSensorInfo)
                        {
                            (item as FHSensorInfo).PropertyChanged += OutdoorSensor_PropertyChanged;
                        }
                    }
                }
                // Any change to the collection raises an empty property name. Only the sensors
                // that are added get their events hooked.
                NotifyPropertyChanged(this, "");
            }

            void OutdoorSensor_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // FHSensorInfo raises only "FHSensorInfo". This handler replaces that name with
                // "mySensorInfo" and keeps the sensor as the sender, so the module sees
                // "myOutdoorSensor_mySensorInfo".
                NotifyPropertyChanged(sender, "mySensorInfo");
            }

            /// <summary>
            /// This reads the enable, sensor ID, compensation, unit and current temperature from
            /// indices 25 to 29, then clears the save flag. It returns false if there is no reply.
            /// </summary>
            public bool ReadOutdoorSensor(byte SubnetID, byte DeviceID, int DeviceType, string DeviceIP, DeviceBasic device)
            {
                // Starts with a null buffer, so the query has no payload; the reply comes back
                // through the ref parameter.
                byte[] bytTmp = null;
                if (HDLUDP.AddBufToSndList(ref bytTmp, (int)CsConst.FloorHeatingOperationCode.OutsideAirTemperatureQuery, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, device))
                {
                    // Each of the three notifying setters raises "SensorID", so one read produces
                    // three such events.
                    Enable = bytTmp[25];
                    SensorID = bytTmp[26];
                    TemperatueCompensation = bytTmp[27];
                    TemperatureType = bytTmp[28];
                    Currentemperature = bytTmp[29];
                    isSaveOutdoorSensorID = false;
                    // Passes 50 here, while the module's own read calls pass 10.
                    CommonFunction.TimeBetwnNext(50, device);
                }
                else
                {
                    return false;
                }
                return true;
            }
        }
         #region FHSensorInfo
        /// <summary>
        /// /地暖温度传感器信息
        /// </summary>
        [Serializable]
        public class FHSensorInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Byte 35 of the calibration reply and byte 10 of the calibration frame.
            /// </summary>
            private byte _Compensation;
            /// <summary>
            /// Starts as an empty string, so Name is not null on a new object.
            /// </summary>
            private string _Name = "";
            /// <summary>
            /// Holds the eight data bytes from reply positions 26 to 33. The calibration save reads
            /// indices 0 to 7 without checking the count.
            /// </summary>
            public ObservableCollection<byte> DataTmp = new ObservableCollection<byte>();
            /// <summary>
            /// This field is public, so Json.NET serializes it and a Clone also copies the
            /// pending-save state.
            /// </summary>
            public bool _isSaveInfo = false;

            /// <summary>
            /// An empty constructor. Json.NET calls it in Clone before filling the members.
            /// </summary>
            public FHSensorInfo()
            {
            }

            /// <summary>
            /// The sensor number, 1 to 15, from the read loop. It is sent as byte 0 of the
            /// calibration frame, and the setter raises no event.
            /// </summary>
            public byte ID { get; set; }
            public string Name
            {
                get { return _Name; }
                set
                {
                    _Name = value;
                    NotifyPropertyChanged();
                }
            }
            public byte Compensation
            {
                get { return _Compensation; }
                set
                {
                    _Compensation = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// Byte 56 of the reply and byte 31 of the calibration frame.
            /// </summary>
            public byte DS18B20ID { get; set; }
            /// <summary>
            /// Byte 57 of the reply, kept for display and never sent.
            /// </summary>
            public byte CurrentTemperature { get; set; }
            /// <summary>
            /// Byte 34 of the reply. The calibration frame sends 0 in that position instead.
            /// </summary>
            public byte CurrentStatus { get; set; }
            /// <summary>
            /// The read in FHModule does not set this.
            /// </summary>
            public byte TemperatureType { get; set; }

            /// <summary>
            /// Wraps the public _isSaveInfo field and raises no event. The read and a successful
            /// calibration save both clear it.
            /// </summary>
            public bool isSaveInfo
            {
                get { return _isSaveInfo; }
                set { _isSaveInfo = value; }
            }

            /// <summary>
            /// 深度克隆一份数据
            /// </summary>
            /// <returns></returns>
            public FHSensorInfo Clone()
            {
                // The clone is a JSON round trip, so only members that Json.NET serializes are
                // copied. Event subscribers are not carried over to the copy.
                string stream = JsonConvert.SerializeObject(this);
                FHSensorInfo info = JsonConvert.DeserializeObject<FHSensorInfo>(stream);
                return info;
            }


            /// <summary>
            /// OutdoorSensor hooks this event for each sensor it adds.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null)
                {
                    // Changes to the name and to the compensation are both reported as
                    // "FHSensorInfo".
                    PropertyChanged(this, new PropertyChangedEventArgs("FHSensorInfo"));
                }
            }
        }
        #endregion

        #region Pumps
        /// <summary>
        /// One pump of a G2 pump module: its enable, channel mask, two delays and two lists of
        /// targets. All of these raise change events that FHModule forwards with the "myPumps_"
        /// prefix.
        /// </summary>
        [Serializable]
        public class Pumps : INotifyPropertyChanged
        {
            /// <summary>
            /// Holds the targets read with list selector 0; after a read it has two slots.
            /// </summary>
            public ObservableCollection<ControlTargets> TrueTargets = new ObservableCollection<ControlTargets>();
            /// <summary>
            /// Holds the targets read with list selector 1; after a read it also has two slots.
            /// </summary>
            public ObservableCollection<ControlTargets> FalseTargets = new ObservableCollection<ControlTargets>();
            /// <summary>
            /// This field is public, so Json.NET writes it alongside the Enable property.
            /// </summary>
            public byte _Enable;
            private byte _ChooseChns;
            /// <summary>
            /// Rebuilt from two bytes on read, so after a read it holds a value from 0 to 65535.
            /// The save splits it into two bytes again.
            /// </summary>
            private Int32 _TrueDelay;
            private Int32 _FalseDelay;
            private bool _isSavePump;
            /// <summary>
            /// Both target lists are hooked at construction, including in Clone, where Json.NET
            /// calls this constructor first.
            /// </summary>
            public Pumps()
            {
                TrueTargets.CollectionChanged += TureTargets_CollectionChanged;
                FalseTargets.CollectionChanged += FalseTargets_CollectionChanged;
            }

            /// <summary>
            /// Adding a target raises "TureTargets", while editing one raises "TrueTargets". The
            /// module therefore sees "myPumps_TureTargets" for an add and "myPumps_TrueTargets" for
            /// an edit. A Reset from Clear raises nothing here.
            /// </summary>
            void TureTargets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (Object item in e.NewItems)
                    {
                        if (item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += TureTarget_PropertyChanged;
                            // Adding or removing a target is reported with the target as the
                            // sender, so listeners receive the item, not the pump.
                            NotifyPropertyChanged(item,"TureTargets");
                        }
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    // A removal raises the same name, with the removed target as the sender.
                    foreach (Object item in e.OldItems)
                    {
                        if (item is ControlTargets)
                        {
                            NotifyPropertyChanged(item, "TureTargets");
                        }
                    }
                }
            }

            /// <summary>
            /// Works like the true-target handler, but uses "FalseTargets" for both collection
            /// changes and item changes.
            /// </summary>
            void FalseTargets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (Object item in e.NewItems)
                    {
                        if (item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += FalseTarget_PropertyChanged;
                            NotifyPropertyChanged(item, "FalseTargets");
                        }
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    foreach (Object item in e.OldItems)
                    {
                        if (item is ControlTargets)
                        {
                            NotifyPropertyChanged(item, "FalseTargets");
                        }
                    }
                }
            }
            void TureTarget_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "TrueTargets");
            }
            void FalseTarget_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "FalseTargets");
            }

            /// <summary>
            /// The pump number, 0 to 6, from the read. It is sent as byte 0 of the pump frame, and
            /// the setter raises no event.
            /// </summary>
            public byte ID
            {
                get;
                set;
            }
            public byte Enable
            {
                get { return _Enable; }
                set
                {
                    _Enable = value;
                    // Enable, ChooseChns and both delays are all reported under the single name
                    // "Config".
                    NotifyPropertyChanged(this, "Config");
                }
            }
            /// <summary>
            /// The channel mask from reply byte 27. The save sends it as byte 2, except for pump 6.
            /// </summary>
            public byte ChooseChns
            {
                get { return _ChooseChns; }
                set
                {
                    _ChooseChns = value;
                    NotifyPropertyChanged(this, "Config");
                }
            }
            public Int32 TrueDelay
            {
                get { return _TrueDelay; }
                set
                {
                    _TrueDelay = value;
                    NotifyPropertyChanged(this, "Config");
                }
            }
            public Int32 FalseDelay
            {
                get { return _FalseDelay; }
                set
                {
                    _FalseDelay = value;
                    NotifyPropertyChanged(this, "Config");
                }
            }
            /// <summary>
            /// Setting this raises an empty name. The pump save reads it to decide whether to send
            /// the value frame.
            /// </summary>
            public bool isSavePump
            {
                get { return _isSavePump; }
                set
                {
                    _isSavePump = value;
                    // The sender here is the boxed flag value, not the pump.
                    NotifyPropertyChanged(_isSavePump, "");
                }
            }
            /// <summary>
            /// 深度克隆
            /// </summary>
            /// <returns></returns>
            public Pumps Clone()
            {
                // As with FHSensorInfo, the copy holds only the serialized state. The target lists
                // are rebuilt through the constructor, which hooks their events again.
                string stream = JsonConvert.SerializeObject(this);
                Pumps ThePumps = JsonConvert.DeserializeObject<Pumps>(stream);
                return ThePumps;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The first argument becomes the event's sender, so listeners may receive the pump, a
            /// target or a boxed bool.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object porpertObject, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(porpertObject, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        #endregion
    }
}
