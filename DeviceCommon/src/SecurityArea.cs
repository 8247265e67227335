/*
 * Keeps the security-zone settings of one device function and moves them to and from the device as
 * UDP frames. SecurityArea holds one observable collection per settings group. Each nested class
 * relays changes of its own fields and of its ControlTargets up to the parent, which raises them
 * again with a group prefix such as "mySecurityBasicAlarm_", so a bound UI can tell which group
 * changed. Each Read method sends one request per entry through HDLUDP.AddBufToSndList, takes
 * fields from fixed reply offsets and clears dirty flags; each Save method packs dirty entries, or
 * every entry on ALL_PAGE, and writes them back. Every exchange returns false at the first failed
 * frame, and the relays exist only because both constructors call SetEvent.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 安防模块
    /// </summary>


    [Serializable]
    public partial class SecurityArea :FunctionBasic
    {
        #region Json字符串定义区
        /// <summary>
        /// The JsonProperty attribute makes Newtonsoft.Json write and read this private field even
        /// though it is private. The value serves as the JSON marker string of a security area, and
        /// it is exposed read-only through SecurityAreaJsonMask.
        /// </summary>
        [JsonProperty]
        private string _SecurityAreaJsonMask = "SecurityArea";//Json标志头

        #endregion
        #region 安防区域2 自定义属性

        /// <summary>
        /// Leaves Type unset at this level and only wires the change relays, so collections filled
        /// later still report their changes to this object.
        /// </summary>
        public SecurityArea()
        {
            SetEvent();
        }
        /// <summary>
        /// Hands both identifiers to FunctionBasic, tags the function as SecurityModule and then
        /// wires the relays. SetEvent must run before any collection is filled, or the items added
        /// in between are never subscribed.
        /// </summary>
        public SecurityArea(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.SecurityModule;
            SetEvent();
        }


        /// <summary>
        /// Read-only view of the JSON marker. With no setter, the value can come only from the
        /// field initializer or from Newtonsoft.Json filling the private field.
        /// </summary>
        public string SecurityAreaJsonMask
        {
            get { return _SecurityAreaJsonMask; }
        } //Json必填的信息


        /// <summary>
        /// Six delay bytes of the zone, in the order the device returns them at reply offsets 26 to
        /// 31. ReadAreaDelayParameters and SetDefaultDelayParam both rebuild it with Clear followed
        /// by six Add calls, and SaveAreaDelayParameters sends its values right after the loop id.
        /// </summary>
        public ObservableCollection<byte> DelayParameters = new ObservableCollection<byte>();//防区延时参数
       
        /// <summary>
        /// 安防报警属性
        /// </summary>
        public ObservableCollection<SecurityBasicAlarm> mySecurityBasicAlarm = new ObservableCollection<SecurityBasicAlarm>();


        /// <summary>
        /// One entry per arming type from AtHomeArming to Disarming. ReadSecurityArmingSetting
        /// finds each one by ArmingType and creates it if missing, so entries and their
        /// subscriptions survive rereads.
        /// </summary>
        public ObservableCollection<SecurityArmingSetting> mySecurityArmingSetting = new ObservableCollection<SecurityArmingSetting>();
        /// <summary>
        /// Mode entries 1 to 6. ReadModeParameters clears this collection and rebuilds it on every
        /// read, so references to old entries go stale after a read.
        /// </summary>
        public ObservableCollection<SecurityArmingModeParameters> mySecurityArmingModeParameters = new ObservableCollection<SecurityArmingModeParameters>();
        /// <summary>
        /// Vacation entries keyed by ID 1 to 8. Each has a time window and separate on and off
        /// target lists, and a read reuses existing entries by ID.
        /// </summary>
        public ObservableCollection<SecurityVacationAlarmSetting> mySecurityVacationAlarmSetting = new ObservableCollection<SecurityVacationAlarmSetting>();

        /// <summary>
        /// Up to 16 sensors from READ_BYPASS_ARMING_SETTING. The list is rebuilt from scratch on
        /// every read, and each sensor's ID is taken from the reply rather than from its position.
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myByPassSettingArmingSetting = new ObservableCollection<PanelAC.SensorInfo>();

        
        /// <summary>
        /// 报警bypass
        /// </summary>
        public ObservableCollection<AlarmByPassParameters> myAlarmByPassParameters = new ObservableCollection<AlarmByPassParameters>();

        /// <summary>
        /// 高级报警功能
        /// </summary>
        public ObservableCollection<SecurityAdvanceAlarmingSetting> mySecurityAdvanceAlarmingSetting = new ObservableCollection<SecurityAdvanceAlarmingSetting>();

        #region 安防报警属性子类
        /// <summary>
        /// 安防基本报警属性
        /// </summary>
        [Serializable]
        public class SecurityBasicAlarm : INotifyPropertyChanged
        {
            /// <summary>
            /// Subscribes to its own Target list in the constructor, so every ControlTargets added
            /// later, including those added by ReadSecurityBasicAlarm, forwards its changes through
            /// this object.
            /// </summary>
            public SecurityBasicAlarm()
            {
                Target.CollectionChanged += Target_CollectionChanged;
            }

            /// <summary>
            /// Only Add actions attach the per-item relay. Clear, Remove and other actions skip the
            /// loop and raise only the blanket event. For one added target two events go out: first
            /// with the target as sender and the name "Target", then with this object as sender and
            /// an empty name.
            /// </summary>
            private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += Target_PropertyChanged;
                            this.NotifyPropertyChanged(item, "Target");
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "");
            }

            /// <summary>
            /// Raises any change of a contained target again under the single name "Target",
            /// keeping the target as sender. Listeners therefore see which target changed but not
            /// which of its properties.
            /// </summary>
            private void Target_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Target");
            }

            /// <summary>
            /// 报警类型，参考CommonEnum的SecurityBasicAlarm
            /// </summary>
            public byte AlarmType { get; set; }
            /// <summary>
            /// Eight targets per alarm type, IDs 1 to 8, as read by ReadSecurityBasicAlarm. Each is
            /// written back as its own ten-byte frame.
            /// </summary>
            public ObservableCollection<ControlTargets> Target = new ObservableCollection<ControlTargets>();
            #region 属性改变设置
            // Declare the PropertyChanged event(声明一个改变时间 供UI实时绑定).
            public event PropertyChangedEventHandler PropertyChanged;

            // NotifyPropertyChanged will raise the PropertyChanged event, passing the
            // source property that is being updated.
            protected virtual void NotifyPropertyChanged(Object property, String propertyName)
            {
                // The null check skips raising when nothing is subscribed. The sender is whatever
                // object is passed in, which for target relays is the target rather than this
                // alarm.
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
            /// <summary>
            /// Index of the outdoor special mode. It is set only when ReadSecurityBasicAlarm
            /// creates a perimeter entry. SaveSecurityBasicAlarm sends it in place of AlarmType for
            /// any entry whose AlarmType is at least Perimeter01.
            /// </summary>
            public byte OutDoorTypeMode { get; set; }
        }
        /// <summary>
        /// 布撤防属性
        /// </summary>
        [Serializable]
        public class SecurityArmingSetting : INotifyPropertyChanged
        {
            /// <summary>
            /// Wires the same Add-only target relay as SecurityBasicAlarm. The targets here come
            /// from ReadSecurityArmingSetting, 32 per arming type.
            /// </summary>
            public SecurityArmingSetting()
            {
                Target.CollectionChanged += Target_CollectionChanged;
            }

            /// <summary>
            /// Each added target is subscribed and announced with the name "Target"; then a blanket
            /// empty-name event follows with this entry as sender.
            /// </summary>
            private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += Target_PropertyChanged;
                            this.NotifyPropertyChanged(item, "Target");
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "");
            }

            /// <summary>
            /// Re-raises a target's change as "Target" with the target as sender, which the parent
            /// turns into "mySecurityArmingSetting_Target".
            /// </summary>
            private void Target_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Target");
            }
            /// <summary>
            /// 布撤防类型
            /// </summary>
            public byte ArmingType { get; set; }
            /// <summary>
            /// Raw byte from reply offset 27 of READ_SECURITY_ARMING_TRIGGERINFO, written back at
            /// frame offset 2.
            /// </summary>
            private byte _ArmingTriggerEnableWhenLeaving;
            /// <summary>
            /// Read and written only for arming types other than Disarming. The setter raises its
            /// own name, which the parent relays as
            /// "mySecurityArmingSetting_ArmingTriggerEnableWhenLeaving".
            /// </summary>
            public byte ArmingTriggerEnableWhenLeaving
            {
                get { return _ArmingTriggerEnableWhenLeaving; }
                set
                {
                    _ArmingTriggerEnableWhenLeaving = value;
                    NotifyPropertyChanged(this, "ArmingTriggerEnableWhenLeaving");
                }
            }

            /// <summary>
            /// 布撤防时候的群组用于去更改UI
            /// </summary>
            public ObservableCollection<ControlTargets> Target = new ObservableCollection<ControlTargets>();


            /// <summary>
            /// 记录是否信息数据改变了
            /// </summary>
            private bool _isSaveArmingTriggerEnableWhenLeaving = false;
            /// <summary>
            /// Dirty flag for the trigger byte. SaveSecurityArmingSetting sends the trigger frame
            /// when it is set or on ALL_PAGE, and both a read and a successful write reset it. Its
            /// setter passes the bool value itself as sender, with an empty property name.
            /// </summary>
            public bool isSaveArmingTriggerEnableWhenLeaving
            {
                get
                {
                    return _isSaveArmingTriggerEnableWhenLeaving;
                }
                set
                {
                    _isSaveArmingTriggerEnableWhenLeaving = value;
                    this.NotifyPropertyChanged(_isSaveArmingTriggerEnableWhenLeaving, "");
                }
            }




            #region 属性改变设置
            // Declare the PropertyChanged event(声明一个改变时间 供UI实时绑定).
            public event PropertyChangedEventHandler PropertyChanged;

            // NotifyPropertyChanged will raise the PropertyChanged event, passing the
            // source property that is being updated.
            protected virtual void NotifyPropertyChanged(Object property, String propertyName)
            {
                // Raises with the supplied object as sender, which may be a target, this instance
                // or a boxed bool, depending on the caller.
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }

        /// <summary>
        /// 安防模式属性
        /// </summary>
        [Serializable]
        public class SecurityArmingModeParameters : INotifyPropertyChanged
        {
            /// <summary>
            /// 模式 1-8
            /// </summary>
            public byte ID { get; set; }
            /// <summary>
            /// 模式使能
            /// </summary>
            private byte _Enable;
            /// <summary>
            /// Filled from reply offset 27 and written at frame offset 2. Every setter in this
            /// class raises "ChangeInfo", so the parent sees
            /// "mySecurityArmingModeParameters_ChangeInfo" whether Enable, Hour, Minute or
            /// ModeChoose changed.
            /// </summary>
            public byte Enable
            {
                get { return _Enable; }
                set
                {
                    _Enable = value;
                    this.NotifyPropertyChanged(_Enable, "ChangeInfo");
                }
            }
            /// <summary>
            /// 模式个人设置小时数
            /// </summary>
            private byte _Hour;
            /// <summary>
            /// Filled from reply offset 28 and written at frame offset 3 of
            /// WRITE_SECURITY_ARMING_MODEPARAMETERS.
            /// </summary>
            public byte Hour
            {
                get { return _Hour; }
                set
                {
                    _Hour = value;
                    this.NotifyPropertyChanged(_Hour, "ChangeInfo");
                }
            }
            /// <summary>
            /// 模式个人设置分钟数
            /// </summary>
            private byte _Minute;
            /// <summary>
            /// Filled from reply offset 29 and written at frame offset 4.
            /// </summary>
            public byte Minute
            {
                get { return _Minute; }
                set
                {
                    _Minute = value;
                    this.NotifyPropertyChanged(_Minute, "ChangeInfo");
                }
            }
            /// <summary>
            /// 模式个人设置的模式选择
            /// </summary>
            private byte _ModeChoose;
            /// <summary>
            /// Filled from reply offset 30 and written at frame offset 5, the last byte of the
            /// six-byte mode frame.
            /// </summary>
            public byte ModeChoose
            {
                get { return _ModeChoose; }
                set
                {
                    _ModeChoose = value;
                    this.NotifyPropertyChanged(_ModeChoose, "ChangeInfo");
                }
            }
            /// <summary>
            /// 记录是否信息数据改变了
            /// </summary>
            private bool _isSaveInfo = false;
            /// <summary>
            /// Dirty flag checked by SaveModeParameters. It is reset after a read and after each
            /// successful write. Its empty property name reaches listeners as
            /// "mySecurityArmingModeParameters_".
            /// </summary>
            public bool isSaveInfo
            {
                get
                {
                    return _isSaveInfo;
                }
                set
                {
                    _isSaveInfo = value;
                    this.NotifyPropertyChanged(_isSaveInfo, "");
                }
            }
            #region 属性改变设置
            // Declare the PropertyChanged event(声明一个改变时间 供UI实时绑定).
            public event PropertyChangedEventHandler PropertyChanged;

            // NotifyPropertyChanged will raise the PropertyChanged event, passing the
            // source property that is being updated.
            protected virtual void NotifyPropertyChanged(Object property, String propertyName)
            {
                // Unlike the other nested classes, this ignores the property argument and always
                // passes this instance as sender. Handlers of this class can therefore cast sender
                // to SecurityArmingModeParameters.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }

        /// <summary>
        /// 假期安防属性
        /// </summary>
        [Serializable]
        public class SecurityVacationAlarmSetting : INotifyPropertyChanged
        {
            /// <summary>
            /// OnTarget and OffTarget share one collection handler. Relayed events carry the name
            /// "Target" for either list, and only the sender target tells the lists apart.
            /// </summary>
            public SecurityVacationAlarmSetting()
            {
                OnTarget.CollectionChanged += Target_CollectionChanged;
                OffTarget.CollectionChanged += Target_CollectionChanged;
            }
            /// <summary>
            /// Same Add-only relay as the other nested classes. Adding one target raises a "Target"
            /// event with the target as sender, followed by a blanket empty-name event with this
            /// entry as sender.
            /// </summary>
            private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += Target_PropertyChanged;
                            this.NotifyPropertyChanged(item, "Target");
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "");
            }

            private void Target_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Target");
            }
            /// <summary>
            /// 设置序号
            /// </summary>
            public byte ID { get; set; }


            /// <summary>
            /// 安防开启关闭属性
            /// </summary>
            private byte _Enable;
            /// <summary>
            /// Each of the seven time fields raises "VacationTimeInfo" with this entry as sender.
            /// Reply offsets 27 to 33 map to Enable, StartHour, StartMinute, StartSecond, EndHour,
            /// EndMinute and EndSecond in that order, and the write frame holds them at offsets 2
            /// to 8.
            /// </summary>
            public byte Enable
            {
                get { return _Enable; }
                set
                {
                    _Enable = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }
            /// <summary>
            /// 开始小时
            /// </summary>
            private byte _StartHour;
            /// <summary>
            /// Reply offset 28, frame offset 3.
            /// </summary>
            public byte StartHour
            {
                get { return _StartHour; }
                set
                {
                    _StartHour = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }
            /// <summary>
            /// 开始分钟数
            /// </summary>
            private byte _StartMinute;
            /// <summary>
            /// Reply offset 29, frame offset 4.
            /// </summary>
            public byte StartMinute
            {
                get { return _StartMinute; }
                set
                {
                    _StartMinute = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }
            /// <summary>
            /// 开始秒数
            /// </summary>
            private byte _StartSecond;
            /// <summary>
            /// Reply offset 30, frame offset 5.
            /// </summary>
            public byte StartSecond
            {
                get { return _StartSecond; }
                set
                {
                    _StartSecond = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }
            /// <summary>
            /// 结束小时数
            /// </summary>
            private byte _EndHour;
            /// <summary>
            /// Reply offset 31, frame offset 6.
            /// </summary>
            public byte EndHour
            {
                get { return _EndHour; }
                set
                {
                    _EndHour = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }
            /// <summary>
            /// 结束分钟数
            /// </summary>
            private byte _EndMinute;
            /// <summary>
            /// Reply offset 32, frame offset 7.
            /// </summary>
            public byte EndMinute
            {
                get { return _EndMinute; }
                set
                {
                    _EndMinute = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }
            /// <summary>
            /// 结束秒数
            /// </summary>
            private byte _EndSecond;
            /// <summary>
            /// Reply offset 33, frame offset 8, the last byte of the nine-byte time frame.
            /// </summary>
            public byte EndSecond
            {
                get { return _EndSecond; }
                set
                {
                    _EndSecond = value;
                    this.NotifyPropertyChanged(this, "VacationTimeInfo");
                }
            }

            /// <summary>
            /// 序号对应的开启假日群组
            /// </summary>
            public ObservableCollection<ControlTargets> OnTarget = new ObservableCollection<ControlTargets>();
            /// <summary>
            /// 序号对应的关闭假日群组
            /// </summary>
            public ObservableCollection<ControlTargets> OffTarget = new ObservableCollection<ControlTargets>();

            /// <summary>
            /// 记录是否信息数据改变了
            /// </summary>
            private bool _isSaveVacationTimeInfo = false;
            /// <summary>
            /// Dirty flag for Enable and the time fields only. Target changes are tracked by each
            /// target's own isSaveTargets.
            /// </summary>
            public bool isSaveVacationTimeInfo
            {
                get
                {
                    return _isSaveVacationTimeInfo;
                }
                set
                {
                    _isSaveVacationTimeInfo = value;
                    this.NotifyPropertyChanged(_isSaveVacationTimeInfo, "");
                }
            }
            #region 属性改变设置
            // Declare the PropertyChanged event(声明一个改变时间 供UI实时绑定).
            public event PropertyChangedEventHandler PropertyChanged;

            // NotifyPropertyChanged will raise the PropertyChanged event, passing the
            // source property that is being updated.
            protected virtual void NotifyPropertyChanged(Object property, String propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }

        /// <summary>
        /// 报警属性类
        /// </summary>
        [Serializable]
        public class AlarmByPassParameters : FunctionBasic
        {
            /// <summary>
            /// Derives from FunctionBasic, so Name, isSaveName, LoopID and the change event come
            /// from there. LoopID holds the group number 1 to 32 that ReadAlarmByPassParameters
            /// uses as the lookup key.
            /// </summary>
            public AlarmByPassParameters()
            {
                SetEvent();
            }
            /// <summary>
            /// Wires the same two collection handlers as the parameterless constructor.
            /// </summary>
            public AlarmByPassParameters(Guid ProjectGuid)
            {
                SetEvent();
            }


            /// <summary>
            /// Own JSON marker, exposed read-only by AlarmByPassParametersJsonMask and included by
            /// Newtonsoft.Json through the JsonProperty attribute.
            /// </summary>
            [JsonProperty]
            private string _AlarmByPassParametersJsonMask = "AlarmByPassParameters";//Json标志头
            public string AlarmByPassParametersJsonMask
            {
                get { return _AlarmByPassParametersJsonMask; }
            }//Json必填的信息



            /// <summary>
            /// Holds a single SensorInfo after ReadAlarmByPassParameters: the sensor whose subnet
            /// id, device id, channel and enable bytes sit at reply offsets 29 to 32.
            /// SaveAlarmByPassParameters uses only element 0.
            /// </summary>
            public ObservableCollection<PanelAC.SensorInfo> ByPassSensorInfo = new ObservableCollection<PanelAC.SensorInfo>();


            /// <summary>
            /// Backing bytes for the parameter frame. Every setter below raises "ByPassParameters"
            /// with this object as sender, so any change appears to listeners under that one name.
            /// </summary>
            private byte _AlarmByPassAlarmEnable;
            private byte _AlarmByPassTrigger;
            private byte _AlarmByPassAlarmMode;
            private byte _AlarmByPassNormalSetting;
            private byte _AlarmByPassEntryDelayTimes;

            /// <summary>
            /// Eight targets per group, IDs 1 to 8, read with READ_SECURITY_ALARMBYPASS_TARGET.
            /// </summary>
            public ObservableCollection<ControlTargets> Target = new ObservableCollection<ControlTargets>();

            /// <summary>
            /// Hooks both lists so that sensors and targets added later relay their changes. Both
            /// constructors call it before either list is filled.
            /// </summary>
            private void SetEvent()
            {
                ByPassSensorInfo.CollectionChanged += AlarmByPassSensorInfo_CollectionChanged;
                Target.CollectionChanged += Target_CollectionChanged;
            }

            /// <summary>
            /// Added sensors are subscribed, but no per-item event is raised for them, unlike added
            /// targets. Only the blanket empty-name event follows.
            /// </summary>
            private void AlarmByPassSensorInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is PanelAC.SensorInfo)
                        {
                            (item as PanelAC.SensorInfo).PropertyChanged += AlarmByPassSensorInfo_PropertyChanged;
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "");
            }

            /// <summary>
            /// Same Add-only target relay as the nested INotifyPropertyChanged classes. Here the
            /// events go through FunctionBasic's NotifyPropertyChanged.
            /// </summary>
            private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += AlarmByPassParameters_PropertyChanged;
                            this.NotifyPropertyChanged(item, "Target");
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "");
            }

            /// <summary>
            /// Passes the target on as sender with the name "Target".
            /// </summary>
            private void AlarmByPassParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Target");
            }

            /// <summary>
            /// Sensor changes surface as "ByPassParameters" with this object as sender, the same
            /// name the parameter setters use.
            /// </summary>
            private void AlarmByPassSensorInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(this, "ByPassParameters");
            }

            /// <summary>
            /// Reply offset 28, frame offset 2.
            /// </summary>
            public byte AlarmByPassAlarmEnable
            {
                get { return _AlarmByPassAlarmEnable; }
                set
                {
                    _AlarmByPassAlarmEnable = value;
                    NotifyPropertyChanged(this, "ByPassParameters");
                }
            }
            /// <summary>
            /// Reply offset 33, frame offset 7.
            /// </summary>
            public byte AlarmByPassTrigger
            {
                get { return _AlarmByPassTrigger; }
                set
                {
                    _AlarmByPassTrigger = value;
                    NotifyPropertyChanged(this, "ByPassParameters");
                }
            }
            /// <summary>
            /// A plain auto-property, so changing it raises no event. It is still read from reply
            /// offset 34 and written at frame offset 8.
            /// </summary>
            public byte AlarmByPassStatus { get; set; }
            /// <summary>
            /// Reply offset 35, frame offset 9.
            /// </summary>
            public byte AlarmByPassAlarmMode { get {
                    return _AlarmByPassAlarmMode;
                }
                set
                {
                    _AlarmByPassAlarmMode = value;
                    this.NotifyPropertyChanged(this, "ByPassParameters");
                }
            }
            /// <summary>
            /// Reply offset 36, frame offset 10.
            /// </summary>
            public byte AlarmByPassNormalSetting { get { return _AlarmByPassNormalSetting; }
                set
                {
                    _AlarmByPassNormalSetting = value;
                    this.NotifyPropertyChanged(this, "ByPassParameters");
                }
            }
            /// <summary>
            /// Reply offset 37, frame offset 11, the last byte of the twelve-byte parameter frame.
            /// </summary>
            public byte AlarmByPassEntryDelayTimes { get { return _AlarmByPassEntryDelayTimes; }
                set
                {
                    _AlarmByPassEntryDelayTimes = value;
                    this.NotifyPropertyChanged(this, "ByPassParameters");
                }
            }

        }

        /// <summary>
        /// 高级报警功能属性
        /// </summary>
        [Serializable]
        public class SecurityAdvanceAlarmingSetting : INotifyPropertyChanged
        {
            /// <summary>
            /// Holds 32 targets per advanced alarm type and wires the same Add-only relay as the
            /// other nested classes. Here the handler is named
            /// AlarmByPassParameters_PropertyChanged.
            /// </summary>
            public SecurityAdvanceAlarmingSetting()
            {
                Target.CollectionChanged += Target_CollectionChanged;
            }

            /// <summary>
            /// Subscribes each added target, announces it as "Target" with the target as sender,
            /// then raises the blanket empty-name event.
            /// </summary>
            private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += AlarmByPassParameters_PropertyChanged;
                            this.NotifyPropertyChanged(item, "Target");
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "");
            }

            private void AlarmByPassParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Target");
            }

            /// <summary>
            /// Key from the range AlarmVibrating to FrontDoorSensorCombined. It raises no event on
            /// change and is sent at frame offset 1 on save.
            /// </summary>
            public byte AlarmType { get; set; }
            public ObservableCollection<ControlTargets> Target = new ObservableCollection<ControlTargets>();
            #region 属性改变设置
            // Declare the PropertyChanged event(声明一个改变时间 供UI实时绑定).
            public event PropertyChangedEventHandler PropertyChanged;

            // NotifyPropertyChanged will raise the PropertyChanged event, passing the
            // source property that is being updated.
            protected virtual void NotifyPropertyChanged(Object property, String propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Attaches one handler per collection. Each collection handler in turn subscribes the
        /// items added to it, so a change in a ControlTargets travels two levels up to this object.
        /// This is the only place the relays are set up.
        /// </summary>
        private void SetEvent()
        {
            DelayParameters.CollectionChanged += AreaDelayParameters_CollectionChanged;
            mySecurityBasicAlarm.CollectionChanged += MySecurityBasicAlarm_CollectionChanged;
            mySecurityArmingSetting.CollectionChanged += MySecurityArmingSetting_CollectionChanged;
            mySecurityArmingModeParameters.CollectionChanged += MySecurityArmingModeParameters_CollectionChanged;
            mySecurityVacationAlarmSetting.CollectionChanged += MySecurityVacationAlarmSetting_CollectionChanged;
            myByPassSettingArmingSetting.CollectionChanged += MyByPassSettingArming_CollectionChanged;
            myAlarmByPassParameters.CollectionChanged += MyAlarmByPassParameters_CollectionChanged;
            mySecurityAdvanceAlarmingSetting.CollectionChanged += MySecurityAdvanceAlarmingSetting_CollectionChanged;
        }

        /// <summary>
        /// Subscribes each added advanced setting, then raises a blanket event with an empty name.
        /// Only Add actions subscribe, so items arriving through any other action are not relayed.
        /// </summary>
        private void MySecurityAdvanceAlarmingSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SecurityAdvanceAlarmingSetting)
                    {
                        (item as SecurityAdvanceAlarmingSetting).PropertyChanged += MySecurityAdvanceAlarmingSetting_PropertyChanged;

                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// For example, a change to a target inside an advanced setting arrives here as "Target"
        /// with the target as sender and leaves as "mySecurityAdvanceAlarmingSetting_Target".
        /// </summary>
        private void MySecurityAdvanceAlarmingSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySecurityAdvanceAlarmingSetting_" + e.PropertyName);
        }
   
        /// <summary>
        /// AlarmByPassParameters raises the event declared on FunctionBasic, whose handler takes
        /// three arguments instead of PropertyChangedEventArgs. That is why the handler below has a
        /// different signature.
        /// </summary>
        private void MyAlarmByPassParameters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is AlarmByPassParameters)
                    {
                        (item as AlarmByPassParameters).PropertyChanged += AlarmByPassParameters_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards the second argument as sender and prefixes the third. If the name passed is
        /// "ByPassParameters", the event goes out as "myAlarmByPassParameters_ByPassParameters".
        /// </summary>
        private void AlarmByPassParameters_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(propervalue, "myAlarmByPassParameters_" + propertyname);
        }

        /// <summary>
        /// Subscribes each added SensorInfo and raises the blanket event. ReadByPassArmingSetting
        /// adds fully filled sensors, so their fill-time changes are never relayed.
        /// </summary>
        private void MyByPassSettingArming_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelAC.SensorInfo)
                    {
                        (item as PanelAC.SensorInfo).PropertyChanged += MyByPassSettingArmingSetting__PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Relays sensor changes as "myByPassSettingArmingSetting_" followed by the sensor's
        /// property name, keeping the sensor as sender.
        /// </summary>
        private void MyByPassSettingArmingSetting__PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myByPassSettingArmingSetting_" + e.PropertyName);
        }

        /// <summary>
        /// Subscribes each added vacation entry. ReadVacationSetting adds new entries before
        /// filling them, so their time and target events are relayed from the start.
        /// </summary>
        private void MySecurityVacationAlarmSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SecurityVacationAlarmSetting)
                    {
                        (item as SecurityVacationAlarmSetting).PropertyChanged += MySecurityVacationAlarmSetting;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// A changed EndHour, for instance, arrives as "VacationTimeInfo" and leaves as
        /// "mySecurityVacationAlarmSetting_VacationTimeInfo", with the entry as sender.
        /// </summary>
        private void MySecurityVacationAlarmSetting(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySecurityVacationAlarmSetting_" + e.PropertyName);
        }

        /// <summary>
        /// Subscribes each added mode. The mode was filled before being added, so only later edits
        /// produce relayed "ChangeInfo" events.
        /// </summary>
        private void MySecurityArmingModeParameters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SecurityArmingModeParameters)
                    {
                        (item as SecurityArmingModeParameters).PropertyChanged += MySecurityArmingModeParameters_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Produces "mySecurityArmingModeParameters_ChangeInfo" for field edits and
        /// "mySecurityArmingModeParameters_" for dirty-flag changes.
        /// </summary>
        private void MySecurityArmingModeParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySecurityArmingModeParameters_" + e.PropertyName);
        }

        /// <summary>
        /// Subscribes each added arming setting, whose own Target relay then feeds into this level.
        /// </summary>
        private void MySecurityArmingSetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SecurityArmingSetting)
                    {
                        (item as SecurityArmingSetting).PropertyChanged += MySecurityArmingSetting_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Produces names such as "mySecurityArmingSetting_Target" or
        /// "mySecurityArmingSetting_ArmingTriggerEnableWhenLeaving", with the original sender kept.
        /// </summary>
        private void MySecurityArmingSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySecurityArmingSetting_" + e.PropertyName);
        }

        /// <summary>
        /// Subscribes each added basic alarm. ReadSecurityBasicAlarm adds new alarms before reading
        /// their targets, so every target read is reported.
        /// </summary>
        private void MySecurityBasicAlarm_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SecurityBasicAlarm)
                    {
                        (item as SecurityBasicAlarm).PropertyChanged += MySecurityBasicAlarm_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// A target added to a basic alarm yields "mySecurityBasicAlarm_Target" with the target as
        /// sender, then "mySecurityBasicAlarm_" with the alarm as sender.
        /// </summary>
        private void MySecurityBasicAlarm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySecurityBasicAlarm_" + e.PropertyName);
        }

        /// <summary>
        /// Any change to the delay list, including each Add during a rebuild, raises
        /// "DelayParameters" with the list as sender. A Clear followed by six Adds therefore raises
        /// seven events.
        /// </summary>
        private void AreaDelayParameters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(DelayParameters, "DelayParameters");
        }

        /// <summary>
        /// 延时信息时数据已经改变待保存
        /// </summary>
        private bool _isSaveDelayParameters = false;
        /// <summary>
        /// Dirty flag for the delay list. ReadAreaDelayParameters resets it after a non-default
        /// read, and SaveAreaDelayParameters resets it after a successful write.
        /// </summary>
        public bool isSaveDelayParameters
        {
            get
            {
                return _isSaveDelayParameters;
            }
            set
            {
                _isSaveDelayParameters = value;
                this.NotifyPropertyChanged(DelayParameters, "");//当发生变化后，通知是 DelayParameters发生变化
            }
        }

        #endregion
        #region 安防区域的读写参数
        /// <summary>
        /// 读取安防区域中的使能和名称信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadAreaNameAndAreaEnable(DeviceBasic device)
        {
            // The request carries only the loop id. The reply is then read from sendbuf, which is
            // why the buffer is passed by ref.
            byte[] sendbuf = { (byte)LoopID };
            // The wireless flag is true when the device type is listed in
            // CsConst.minAllWirelessDeviceType. Every exchange in this class builds its arguments
            // the same way.
            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_FUNCTION_REMARK,device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                //读取成功
                FunctionEnable = sendbuf[26];
                // The name occupies 20 bytes at reply offsets 27 to 46, right after the enable
                // byte at 26.
                Byte[] temp = new Byte[20];
                Array.Copy(sendbuf, 27, temp, 0, 20);
                Name = CommonFunction.Byte2String(temp);
                // Clearing isSaveName after storing marks the name as matching the device.
                isSaveName = false;
                // Every successful read in this class is followed by TimeBetwnNext with 10, and
                // every successful write by TimeBetwnNext with 20.
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存安防区域中的使能和名称信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveAreaNameAndAreaEnable(DeviceBasic device)
        {
            // Frame layout: loop id, enable byte, then 20 name bytes from offset 2, 22 bytes in
            // total.
            byte[] sendbuf = new byte[22];
            sendbuf[0] = (byte)LoopID;
            sendbuf[1] = FunctionEnable;
            byte[] temp = CommonFunction.StringToByte(Name);
            CommonFunction.CopyRemarkBufferToSendBuffer(temp, sendbuf, 2, 20);
            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_FUNCTION_REMARK, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                //保存成功
                isSaveName = false;
                CommonFunction.TimeBetwnNext(20, device);
            }
            else
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Even when the device is set to read default configuration, the request is still sent and
        /// must succeed before the defaults are used.
        /// </summary>
        public bool ReadAreaDelayParameters(DeviceBasic device)
        {
            byte[] sendbuf = { (byte)LoopID };
            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_DELAY_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                //读取成功
                if (device.isReadDefaultConfig)
                {
                    // On the default path the reply is discarded and the six default bytes are
                    // loaded. Neither the pause nor the dirty-flag reset happens.
                    this.SetDefaultDelayParam();
                }
                else
                {
                    // Clearing first keeps the list at exactly six entries after the loop, with
                    // values from reply offsets 26 to 31.
                    DelayParameters.Clear();
                    for (int i = 0; i < 6; i++)
                    {
                        DelayParameters.Add(sendbuf[26 + i]);
                    }
                    CommonFunction.TimeBetwnNext(10, device);
                    // Reset last, after the collection events raised by the rebuild.
                    this.isSaveDelayParameters = false;
                }

            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The frame is the loop id followed by the delay bytes. A new array is zero-filled, so
        /// with only four stored values, offsets 5 and 6 are sent as 0.
        /// </summary>
        public bool SaveAreaDelayParameters(DeviceBasic device)
        {
            byte[] sendbuf = new byte[7];
            sendbuf[0] = (byte)LoopID;
            for (int i = 0; i < DelayParameters.Count; i++)
            {
                sendbuf[i + 1] = DelayParameters[i];
            }
            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_DELAY_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(20, device);
                this.isSaveDelayParameters = false;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置延时信息的默认值
        /// </summary>
        public void SetDefaultDelayParam()
        {
            // Loads the fixed defaults 0, 10, 10, 10, 1, 1 in list order and leaves the dirty flag
            // as it was.
            DelayParameters.Clear();
            DelayParameters.Add(0);
            DelayParameters.Add(10);
            DelayParameters.Add(10);
            DelayParameters.Add(10);
            DelayParameters.Add(1);
            DelayParameters.Add(1);
        }


        #endregion
        #region 安防基本报警设置和目标
        /// <summary>
        /// Reads two ranges: alarm types SafeZone to OutDoorSpecial with
        /// READ_SECURITY_BASICALARM_AND_TARGET, then outdoor special modes 0 to Perimeter02 with
        /// the outdoor command. Each alarm gets eight targets, one frame each. A failure at any
        /// frame returns false, and alarms read earlier stay refreshed.
        /// </summary>
        public bool ReadSecurityBasicAlarm(DeviceBasic device)
        {
            for (byte type = (byte)CommonEnum.SecurityBasicAlarm.SafeZone; type <= (byte)CommonEnum.SecurityBasicAlarm.OutDoorSpecial; type++)
            {
                // Existing entries are reused by AlarmType, so their identity and subscriptions
                // stay. A missing one is created and added before its targets are read, so the
                // parent relay is attached in time to report them.
                SecurityBasicAlarm alarm = null;
                if ((mySecurityBasicAlarm.Where(p => p.AlarmType == type)).Count() > 0)
                {
                    alarm = mySecurityBasicAlarm.Where(p => p.AlarmType == type).FirstOrDefault();
                }
                else
                {
                    alarm = new SecurityBasicAlarm();
                    alarm.AlarmType = type;
                    mySecurityBasicAlarm.Add(alarm);
                }
                // Targets are cleared and reread in full. Their IDs come from the loop counter,
                // not from the reply.
                alarm.Target.Clear();
                for (byte id = 1; id <= 8; id++)
                {
                    // Three-byte request: loop id, alarm type and target id. The same three bytes
                    // are passed again as the call's trailing arguments.
                    byte[] sendbuf = { (byte)LoopID, type, id };
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_BASICALARM_AND_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id;
                        target.isNeedChangeType = true;
                        // Reply fields start at offset 28: type, subnet id, device id, then four
                        // parameters at 31 to 34. The raw type is converted with
                        // ChangeTypeAsPanelType after isNeedChangeType is set.
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[28]);
                        target.SetSubnetIDAndDeviceID(sendbuf[29], sendbuf[30]);
                        target.Param1 = sendbuf[31];
                        target.Param2 = sendbuf[32];
                        target.Param3 = sendbuf[33];
                        target.Param4 = sendbuf[34];
                        // Marked clean before being added, so freshly read targets are not resent
                        // by a save that is not ALL_PAGE.
                        target.isSaveTargets = false;
                        alarm.Target.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            //读取户外特殊报警
            for (byte i = 0; i <= (byte)CommonEnum.OutDoorSpecial.Perimeter02; i++)
            {
                // The list key for outdoor modes is Perimeter01 plus the mode index: mode 0 is
                // stored as Perimeter01 and mode 1 as Perimeter01 + 1. The index itself is kept in
                // OutDoorTypeMode for writing back.
                SecurityBasicAlarm alarm = null;
                if ((mySecurityBasicAlarm.Where(p => p.AlarmType == (byte)(CommonEnum.SecurityBasicAlarm.Perimeter01 + i))).Count() > 0)
                {
                    alarm = mySecurityBasicAlarm.Where(p => p.AlarmType == (byte)(CommonEnum.SecurityBasicAlarm.Perimeter01 + i)).FirstOrDefault();
                }
                else
                {
                    alarm = new SecurityBasicAlarm();
                    alarm.AlarmType = (byte)(CommonEnum.SecurityBasicAlarm.Perimeter01 + i);
                    alarm.OutDoorTypeMode = i;
                    mySecurityBasicAlarm.Add(alarm);
                }
                alarm.Target.Clear();
                for (byte id = 1; id <= 8; id++)
                {
                    // Here the second request byte is the mode index i, not an alarm type.
                    byte[] sendbuf = { (byte)LoopID, i, id };
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_OUTDOORSPECIAL_AND_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id;
                        target.isNeedChangeType = true;
                        // Outdoor replies sit one byte further on: type at 29, ids at 30 and 31,
                        // parameters at 32 to 35.
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[29]);
                        target.SetSubnetIDAndDeviceID(sendbuf[30], sendbuf[31]);
                        target.Param1 = sendbuf[32];
                        target.Param2 = sendbuf[33];
                        target.Param3 = sendbuf[34];
                        target.Param4 = sendbuf[35];
                        target.isSaveTargets = false;
                        alarm.Target.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// With ALL_PAGE every target is written except those of type ALLTYPE or SCENE, which are
        /// only marked clean. Otherwise only targets flagged isSaveTargets are written, whatever
        /// their type.
        /// </summary>
        public bool SaveSecurityBasicAlarm(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            for (byte i = 0; i < mySecurityBasicAlarm.Count; i++)
            {
                SecurityBasicAlarm alarm = mySecurityBasicAlarm[i];
                for (byte ii = 0; ii < alarm.Target.Count; ii++)
                {
                    ControlTargets target = alarm.Target[ii];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || target.isSaveTargets)
                    {
                        // The ALLTYPE and SCENE exclusion applies only to ALL_PAGE, so such a
                        // target that is marked dirty is still sent by a page save.
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE && (target.Type == (byte)CsConst.DeviceType.ALLTYPE || target.Type == (byte)CsConst.DeviceType.SCENE))
                        {
                            target.isSaveTargets = false;
                            continue;
                        }
                        else
                        {
                            //先写防区，看能否收到回复
                            int writecmd = (int)CommondUDP.GetMessageId.WRITE_SECURITY_BASICALARM_AND_TARGET;
                            // Ten-byte frame: loop id, alarm type or outdoor mode, target id,
                            // converted type, subnet id, device id, then Param1 to Param4.
                            byte[] sendnew = new byte[10];
                            sendnew[0] = (byte)LoopID;
                            // Entries at or beyond Perimeter01 come from the outdoor loop of the
                            // read, so they go back with OutDoorTypeMode and the outdoor write
                            // command.
                            if (alarm.AlarmType >= (byte)CommonEnum.SecurityBasicAlarm.Perimeter01)
                            {
                                sendnew[1] = alarm.OutDoorTypeMode;
                                writecmd = (int)CommondUDP.GetMessageId.WRITE_SECURITY_OUTDOORSPECIAL_AND_TARGET;
                            }
                            else
                            {
                                sendnew[1] = alarm.AlarmType;
                            }
                            sendnew[2] = (byte)target.ID;
                            // The stored type is converted again before sending, just as the raw
                            // type was converted with ChangeTypeAsPanelType on read.
                            sendnew[3] = ControlTargets.GetValueAfterChangeType(target.Type);
                            sendnew[4] = target.SubnetID;
                            sendnew[5] = target.DeviceID;
                            sendnew[6] = target.Param1;
                            sendnew[7] = target.Param2;
                            sendnew[8] = target.Param3;
                            sendnew[9] = target.Param4;

                            if (HDLUDP.AddBufToSndList(ref sendnew, writecmd, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendnew[0], sendnew[1], sendnew[2]))
                            {
                                target.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, device);
                            }
                            else
                            {
                                // Returning here leaves this target and any later dirty targets
                                // still flagged, so a later save sends them again.
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region 安防布撤防参数
        /// <summary>
        /// For each arming type from AtHomeArming to Disarming, reads the trigger byte (skipped for
        /// Disarming) and then 32 targets. A full read is therefore 32 target frames per type, plus
        /// one trigger frame per type other than Disarming.
        /// </summary>
        public bool ReadSecurityArmingSetting(DeviceBasic device)
        {
            for (byte type = (byte)CommonEnum.SecurityArmingEnum.AtHomeArming; type <= (byte)CommonEnum.SecurityArmingEnum.Disarming; type++)
            {
                SecurityArmingSetting setting = null;
                if ((mySecurityArmingSetting.Where(p => p.ArmingType == type)).Count() > 0)
                {
                    setting = mySecurityArmingSetting.Where(p => p.ArmingType == type).FirstOrDefault();
                }
                else
                {
                    setting = new SecurityArmingSetting();
                    setting.ArmingType = type;
                    mySecurityArmingSetting.Add(setting);
                }
                // Two-byte request: loop id and arming type.
                byte[] sendbuf = { (byte)LoopID, type };
                if (type != (byte)CommonEnum.SecurityArmingEnum.Disarming)
                {
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ARMING_TRIGGERINFO, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                    {
                        // The entry is already in the collection, so this setter's event reaches
                        // the parent as "mySecurityArmingSetting_ArmingTriggerEnableWhenLeaving".
                        setting.ArmingTriggerEnableWhenLeaving = sendbuf[27];
                        setting.isSaveArmingTriggerEnableWhenLeaving = false;
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                setting.Target.Clear();
                for (byte id = 1; id <= 32; id++)
                {
                    // A fresh three-byte request is built for each target, because the previous
                    // exchange left reply data in sendbuf.
                    sendbuf = new byte[3] { (byte)LoopID, type, id };
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ARMING_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id;
                        target.isNeedChangeType = true;
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[28]);
                        target.SetSubnetIDAndDeviceID(sendbuf[29], sendbuf[30]);
                        target.Param1 = sendbuf[31];
                        target.Param2 = sendbuf[32];
                        target.Param3 = sendbuf[33];
                        target.Param4 = sendbuf[34];
                        target.isSaveTargets = false;
                        setting.Target.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Disarming entries never send a trigger frame, matching the read side. Targets follow the
        /// same ALL_PAGE rules as the basic alarm save.
        /// </summary>
        public bool SaveSecurityArmingSetting(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {

            byte[] sendbuf = null;
            for (byte i = 0; i < mySecurityArmingSetting.Count; i++)
            {
                SecurityArmingSetting setting = mySecurityArmingSetting[i];
                if (setting.ArmingType != (byte)CommonEnum.SecurityArmingEnum.Disarming)
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || setting.isSaveArmingTriggerEnableWhenLeaving)
                    {
                        // Three-byte frame: loop id, arming type and trigger byte.
                        sendbuf = new byte[3] { (byte)LoopID, setting.ArmingType, setting.ArmingTriggerEnableWhenLeaving };
                        if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ARMING_TRIGGERINFO, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                        {
                            setting.isSaveArmingTriggerEnableWhenLeaving = false;
                            CommonFunction.TimeBetwnNext(20, device);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                for (byte ii = 0; ii < setting.Target.Count; ii++)
                {
                    ControlTargets target = setting.Target[ii];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || target.isSaveTargets)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE && (target.Type == (byte)CsConst.DeviceType.ALLTYPE || target.Type == (byte)CsConst.DeviceType.SCENE))
                        {
                            target.isSaveTargets = false;
                            continue;
                        }
                        else
                        {
                            // Ten-byte target frame with the arming type at offset 1, laid out
                            // like the basic alarm target frame.
                            sendbuf = new byte[10];
                            sendbuf[0] = (byte)LoopID;
                            sendbuf[1] = setting.ArmingType;

                            sendbuf[2] = (byte)target.ID;
                            sendbuf[3] = ControlTargets.GetValueAfterChangeType(target.Type);
                            sendbuf[4] = target.SubnetID;
                            sendbuf[5] = target.DeviceID;
                            sendbuf[6] = target.Param1;
                            sendbuf[7] = target.Param2;
                            sendbuf[8] = target.Param3;
                            sendbuf[9] = target.Param4;
                            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ARMING_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                            {
                                target.isSaveTargets = false;

                                CommonFunction.TimeBetwnNext(20, device);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region 安防模式
        /// <summary>
        /// Clears the collection and rebuilds entries 1 to 6. Each mode is filled before it is
        /// added, so its property events reach no listener and only the Add raises the parent's
        /// blanket event. On a failure the collection keeps only the modes read so far.
        /// </summary>
        public bool ReadModeParameters(DeviceBasic device)
        {
            mySecurityArmingModeParameters.Clear();
            for (byte id = 1; id <= 6; id++)
            {
                SecurityArmingModeParameters mode = new SecurityArmingModeParameters();
                byte[] sendbuf = { (byte)LoopID, id };
                if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ARMING_MODEPARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    mode.ID = id;
                    // Reply offsets 27 to 30 hold enable, hour, minute and mode choice.
                    mode.Enable = sendbuf[27];
                    mode.Hour = sendbuf[28];
                    mode.Minute = sendbuf[29];
                    mode.ModeChoose = sendbuf[30];
                    mode.isSaveInfo = false;
                    mySecurityArmingModeParameters.Add(mode);
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Sends a six-byte frame (loop id, mode id, enable, hour, minute, mode choice) for every
        /// mode on ALL_PAGE, or only for modes whose isSaveInfo is set.
        /// </summary>
        public bool SaveModeParameters(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            for (byte i = 0; i < mySecurityArmingModeParameters.Count; i++)
            {
                SecurityArmingModeParameters mode = mySecurityArmingModeParameters[i];
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || mode.isSaveInfo)
                {
                    byte[] sendbuf = new byte[6];
                    sendbuf[0] = (byte)LoopID;
                    sendbuf[1] = mode.ID;
                    sendbuf[2] = mode.Enable;
                    sendbuf[3] = mode.Hour;
                    sendbuf[4] = mode.Minute;
                    sendbuf[5] = mode.ModeChoose;
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ARMING_MODEPARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                    {
                        mode.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 假期安防设置
        /// <summary>
        /// For each vacation ID 1 to 8, reads the time frame, then 32 on targets and 32 off
        /// targets. That is 65 frames per ID and 520 in total. Entries are reused by ID.
        /// </summary>
        public bool ReadVacationSetting(DeviceBasic device)
        {

            for (byte id = 1; id <= 8; id++)
            {
                SecurityVacationAlarmSetting setting = null;
                if ((mySecurityVacationAlarmSetting.Where(p => p.ID == id)).Count() > 0)
                {
                    setting = mySecurityVacationAlarmSetting.Where(p => p.ID == id).FirstOrDefault();
                }
                else
                {
                    setting = new SecurityVacationAlarmSetting();
                    setting.ID = id;
                    mySecurityVacationAlarmSetting.Add(setting);
                }
                byte[] sendbuf = { (byte)LoopID, id };
                if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_VACATIONSETTING, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    setting.Enable = sendbuf[27];
                    setting.StartHour = sendbuf[28];
                    setting.StartMinute = sendbuf[29];
                    setting.StartSecond = sendbuf[30];
                    setting.EndHour = sendbuf[31];
                    setting.EndMinute = sendbuf[32];
                    setting.EndSecond = sendbuf[33];
                    // Reset after the seven setters, each of which has raised "VacationTimeInfo".
                    setting.isSaveVacationTimeInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                //读取开启
                setting.OnTarget.Clear();
                for (byte id1 = 1; id1 <= 32; id1++)
                {
                    // Four-byte request: loop id, vacation ID, list selector 0 for the on list,
                    // and target id. Reply target fields start at offset 30, with parameters at 33
                    // to 36.
                    sendbuf = new byte[4];
                    sendbuf[0] = (byte)LoopID;
                    sendbuf[1] = id;
                    sendbuf[2] = 0;
                    sendbuf[3] = id1;
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_VACATIONTARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2], sendbuf[3]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id1;
                        target.isNeedChangeType = true;
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[30]);
                        target.SetSubnetIDAndDeviceID(sendbuf[31], sendbuf[32]);
                        target.Param1 = sendbuf[33];
                        target.Param2 = sendbuf[34];
                        target.Param3 = sendbuf[35];
                        target.Param4 = sendbuf[36];
                        target.isSaveTargets = false;
                        setting.OnTarget.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                //读取关闭
                setting.OffTarget.Clear();
                for (byte id1 = 1; id1 <= 32; id1++)
                {
                    sendbuf = new byte[4];
                    sendbuf[0] = (byte)LoopID;
                    sendbuf[1] = id;
                    // Selector 1 requests the off list. The reply layout is the same as for the on
                    // list.
                    sendbuf[2] = 1;
                    sendbuf[3] = id1;
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_VACATIONTARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2], sendbuf[3]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id1;
                        target.isNeedChangeType = true;
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[30]);
                        target.SetSubnetIDAndDeviceID(sendbuf[31], sendbuf[32]);
                        target.Param1 = sendbuf[33];
                        target.Param2 = sendbuf[34];
                        target.Param3 = sendbuf[35];
                        target.Param4 = sendbuf[36];
                        target.isSaveTargets = false;
                        setting.OffTarget.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// For each entry, writes the nine-byte time frame when it is dirty or on ALL_PAGE. Then it
        /// writes the on targets with selector 0 and the off targets with selector 1 in 11-byte
        /// frames, under the same ALL_PAGE rules as the other target saves.
        /// </summary>
        public bool SaveVacationSetting(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            byte[] sendbuf = null;
            for (byte i = 0; i < mySecurityVacationAlarmSetting.Count; i++)
            {
                SecurityVacationAlarmSetting setting = mySecurityVacationAlarmSetting[i];
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || setting.isSaveVacationTimeInfo)
                {
                    // Nine-byte frame: loop id, vacation ID, enable, then start and end hour,
                    // minute and second.
                    sendbuf = new byte[9];
                    sendbuf[0] = (byte)LoopID;
                    sendbuf[1] = setting.ID;
                    sendbuf[2] = setting.Enable;
                    sendbuf[3] = setting.StartHour;
                    sendbuf[4] = setting.StartMinute;
                    sendbuf[5] = setting.StartSecond;
                    sendbuf[6] = setting.EndHour;
                    sendbuf[7] = setting.EndMinute;
                    sendbuf[8] = setting.EndSecond;
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_VACATIONSETTING, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                    {
                        setting.isSaveVacationTimeInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                for (byte ii = 0; ii < setting.OnTarget.Count; ii++)
                {
                    ControlTargets target = setting.OnTarget[ii];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || target.isSaveTargets)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE && (target.Type == (byte)CsConst.DeviceType.ALLTYPE || target.Type == (byte)CsConst.DeviceType.SCENE))
                        {
                            target.isSaveTargets = false;
                            continue;
                        }
                        else
                        {
                            // Layout: loop id, vacation ID, selector, target id, converted type,
                            // subnet id, device id, then four parameters.
                            sendbuf = new byte[11];
                            sendbuf[0] = (byte)LoopID;
                            sendbuf[1] = setting.ID;
                            sendbuf[2] = 0;

                            sendbuf[3] = (byte)target.ID;
                            sendbuf[4] = ControlTargets.GetValueAfterChangeType(target.Type);
                            sendbuf[5] = target.SubnetID;
                            sendbuf[6] = target.DeviceID;
                            sendbuf[7] = target.Param1;
                            sendbuf[8] = target.Param2;
                            sendbuf[9] = target.Param3;
                            sendbuf[10] = target.Param4;
                            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_VACATIONTARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2], sendbuf[3]))
                            {
                                target.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, device);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                for (byte ii = 0; ii < setting.OffTarget.Count; ii++)
                {
                    ControlTargets target = setting.OffTarget[ii];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || target.isSaveTargets)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE && (target.Type == (byte)CsConst.DeviceType.ALLTYPE || target.Type == (byte)CsConst.DeviceType.SCENE))
                        {
                            target.isSaveTargets = false;
                            continue;
                        }
                        else
                        {
                            // Same layout as the on-target frame, with the selector byte at offset
                            // 2 set to 1.
                            sendbuf = new byte[11];
                            sendbuf[0] = (byte)LoopID;
                            sendbuf[1] = setting.ID;
                            sendbuf[2] = 1;

                            sendbuf[3] = (byte)target.ID;
                            sendbuf[4] = ControlTargets.GetValueAfterChangeType(target.Type);
                            sendbuf[5] = target.SubnetID;
                            sendbuf[6] = target.DeviceID;
                            sendbuf[7] = target.Param1;
                            sendbuf[8] = target.Param2;
                            sendbuf[9] = target.Param3;
                            sendbuf[10] = target.Param4;
                            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_VACATIONTARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2], sendbuf[3]))
                            {
                                target.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, device);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }


            }
            return true;
        }
        #endregion
        #region 布撤防时群组
        /// <summary>
        /// Clears the list and reads sensors 1 to 16. Each sensor is filled before being added, and
        /// its stored ID comes from reply offset 26, not from the loop counter.
        /// </summary>
        public bool ReadByPassArmingSetting(DeviceBasic device)
        {
            myByPassSettingArmingSetting.Clear();
            for (byte id = 1; id <= 16; id++)
            {
                PanelAC.SensorInfo sensor = new PanelAC.SensorInfo(device.ProjectGuid);
                byte[] sendbuf = { (byte)LoopID, id };

                if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_BYPASS_ARMING_SETTING, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    sensor.ID = sendbuf[26];
                    // Subnet and device ids at reply offsets 27 and 28 go through
                    // SetSubnetIDAndDeviceIDManual. The 20-byte remark follows at 29 to 48.
                    sensor.SetSubnetIDAndDeviceIDManual(sendbuf[27], sendbuf[28]);

                    Byte[] temp = new byte[20];
                    Array.Copy(sendbuf, 29, temp, 0, 20);
                    sensor.Remark = CommonFunction.Byte2String(temp);
                    sensor.isSaveSensorInfo = false;
                    myByPassSettingArmingSetting.Add(sensor);

                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// 24-byte frame: loop id, sensor ID, subnet id, device id, and a 20-byte remark from
        /// offset 4. It is sent on ALL_PAGE or when the sensor's isSaveSensorInfo is set.
        /// </summary>
        public bool SaveByPassArmingSetting(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            for (byte i = 0; i < myByPassSettingArmingSetting.Count; i++)
            {
                PanelAC.SensorInfo sensor = myByPassSettingArmingSetting[i];
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || sensor.isSaveSensorInfo)
                {
                    byte[] sendbuf = new byte[24];
                    sendbuf[0] = (byte)LoopID;
                    sendbuf[1] = sensor.ID;
                    sendbuf[2] = sensor.SubnetID;
                    sendbuf[3] = sensor.DeviceID;
                    byte[] temp = CommonFunction.StringToByte(sensor.Remark);
                    CommonFunction.CopyRemarkBufferToSendBuffer(temp, sendbuf, 4, 20);
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_BYPASS_ARMING_SETTING, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                    {
                        sensor.isSaveSensorInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region 报警群组/信封
        /// <summary>
        /// For each group 1 to 32, reads the parameter frame, the name frame and eight targets, ten
        /// frames per group. Entries are matched by their own LoopID, while every request carries
        /// this area's LoopID as its first byte.
        /// </summary>
        public bool ReadAlarmByPassParameters(DeviceBasic device)
        {
            for (byte id = 1; id <= 32; id++)
            {
                AlarmByPassParameters alarm = null;
                if ((myAlarmByPassParameters.Where(p => p.LoopID == id)).Count() > 0)
                {
                    alarm = myAlarmByPassParameters.Where(p => p.LoopID == id).FirstOrDefault();
                }
                else
                {
                    alarm = new AlarmByPassParameters(device.ProjectGuid);
                    alarm.LoopID = id;
                    myAlarmByPassParameters.Add(alarm);
                }
                // Two-byte request: this area's loop id and the group number.
                byte[] sendbuf = { (byte)LoopID, id };
                if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ALARMBYPASS_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    // The sensor list is rebuilt with exactly one SensorInfo created with
                    // PorjectGuid, so index 0 below is always present after a successful read.
                    alarm.ByPassSensorInfo.Clear();
                    alarm.ByPassSensorInfo.Add(new PanelAC.SensorInfo(PorjectGuid));

                    // Reply layout: enable at 28, sensor subnet and device at 29 and 30, channel
                    // at 31, sensor enable at 32, then trigger, status, alarm mode, normal setting
                    // and entry delay at 33 to 37.
                    alarm.AlarmByPassAlarmEnable = sendbuf[28];
                    alarm.ByPassSensorInfo[0].SetSubnetIDAndDeviceIDManual(sendbuf[29], sendbuf[30]);
                    alarm.ByPassSensorInfo[0].ChannelID = sendbuf[31];
                    alarm.ByPassSensorInfo[0].Enable = sendbuf[32];
                    alarm.AlarmByPassTrigger = sendbuf[33];
                    alarm.AlarmByPassStatus = sendbuf[34];
                    alarm.AlarmByPassAlarmMode = sendbuf[35];
                    alarm.AlarmByPassNormalSetting = sendbuf[36];
                    alarm.AlarmByPassEntryDelayTimes = sendbuf[37];
                    // Marked clean last, because the sensor's own flag is what the save checks for
                    // the whole parameter frame.
                    alarm.ByPassSensorInfo[0].isSaveSensorInfo = false;

                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                //读取名称
                sendbuf = new byte[2] { (byte)LoopID, id };
                if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ALARMBYPASS_NAME, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                {
                    // The name is 20 bytes at reply offsets 27 to 46 and is marked clean through
                    // the inherited isSaveName.
                    Byte[] temp = new Byte[20];
                    Array.Copy(sendbuf, 27, temp, 0, 20);
                    alarm.Name = CommonFunction.Byte2String(temp);
                    alarm.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                //读取群组
                alarm.Target.Clear();
                for (byte id1 = 1; id1 <= 8; id1++)
                {
                    sendbuf = new byte[3] { (byte)LoopID, id, id1 };
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_ALARMBYPASS_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id1;
                        target.isNeedChangeType = true;
                        // Target replies for this command have the type at 29, ids at 30 and 31,
                        // and parameters at 32 to 35.
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[29]);
                        target.SetSubnetIDAndDeviceID(sendbuf[30], sendbuf[31]);
                        target.Param1 = sendbuf[32];
                        target.Param2 = sendbuf[33];
                        target.Param3 = sendbuf[34];
                        target.Param4 = sendbuf[35];
                        target.isSaveTargets = false;
                        alarm.Target.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// For each group, writes the parameter frame, then the name frame, then the targets. Each
        /// is sent on ALL_PAGE or when its own dirty flag is set.
        /// </summary>
        public bool SaveAlarmByPassParameters(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            byte[] sendbuf = null;
            for (byte i = 0; i < myAlarmByPassParameters.Count; i++)
            {
                AlarmByPassParameters alarm = myAlarmByPassParameters[i];
                // A group without a sensor skips the parameter frame but still has its name and
                // targets written.
                if (alarm.ByPassSensorInfo.Count > 0)
                {
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || alarm.ByPassSensorInfo[0].isSaveSensorInfo)
                    {
                        // Twelve-byte frame mirroring the reply fields from offset 28: group id at
                        // 1, then enable, sensor subnet, sensor device, channel, sensor enable,
                        // trigger, status, alarm mode, normal setting and entry delay.
                        sendbuf = new byte[12];
                        sendbuf[0] = (byte)LoopID;
                        sendbuf[1] = (byte)alarm.LoopID;
                        sendbuf[2] = alarm.AlarmByPassAlarmEnable;
                        sendbuf[3] = alarm.ByPassSensorInfo[0].SubnetID;
                        sendbuf[4] = alarm.ByPassSensorInfo[0].DeviceID;
                        sendbuf[5] = alarm.ByPassSensorInfo[0].ChannelID;
                        sendbuf[6] = alarm.ByPassSensorInfo[0].Enable;
                        sendbuf[7] = alarm.AlarmByPassTrigger;
                        sendbuf[8] = alarm.AlarmByPassStatus;
                        sendbuf[9] = alarm.AlarmByPassAlarmMode;
                        sendbuf[10] = alarm.AlarmByPassNormalSetting;
                        sendbuf[11] = alarm.AlarmByPassEntryDelayTimes;
                        if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ALARMBYPASS_PARAMETERS, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                        {
                            alarm.ByPassSensorInfo[0].isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(20, device);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || alarm.isSaveName)
                {
                    // 22-byte name frame: loop id, group id, then 20 name bytes from offset 2.
                    sendbuf = new byte[22];
                    sendbuf[0] = (byte)LoopID;
                    sendbuf[1] = (byte)alarm.LoopID;
                    byte[] temp = CommonFunction.StringToByte(alarm.Name);
                    CommonFunction.CopyRemarkBufferToSendBuffer(temp, sendbuf, 2, 20);
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ALARMBYPASS_NAME, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1]))
                    {
                        alarm.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                for (byte ii = 0; ii < alarm.Target.Count; ii++)
                {
                    ControlTargets target = alarm.Target[ii];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || target.isSaveTargets)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE && (target.Type == (byte)CsConst.DeviceType.ALLTYPE || target.Type == (byte)CsConst.DeviceType.SCENE))
                        {
                            target.isSaveTargets = false;
                            continue;
                        }
                        else
                        {
                            // Ten-byte target frame with the group number at offset 1.
                            sendbuf = new byte[10];
                            sendbuf[0] = (byte)LoopID;
                            sendbuf[1] = (byte)alarm.LoopID;

                            sendbuf[2] = (byte)target.ID;
                            sendbuf[3] = ControlTargets.GetValueAfterChangeType(target.Type);
                            sendbuf[4] = target.SubnetID;
                            sendbuf[5] = target.DeviceID;
                            sendbuf[6] = target.Param1;
                            sendbuf[7] = target.Param2;
                            sendbuf[8] = target.Param3;
                            sendbuf[9] = target.Param4;
                            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_ALARMBYPASS_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                            {
                                target.isSaveTargets = false;

                                CommonFunction.TimeBetwnNext(20, device);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region 高级报警设置
        /// <summary>
        /// Covers types AlarmVibrating to FrontDoorSensorCombined with 32 targets each. The reply
        /// layout matches the basic alarm targets, with fields at 28 to 34. Existing settings are
        /// reused by AlarmType and their target lists reread in full.
        /// </summary>
        public bool ReadSecurityAdvanceAlarmingSetting(DeviceBasic device)
        {
            for (byte type = (byte)CommonEnum.SecurityAdvanceAlarmingEnum.AlarmVibrating; type <= (byte)CommonEnum.SecurityAdvanceAlarmingEnum.FrontDoorSensorCombined; type++)
            {
                SecurityAdvanceAlarmingSetting setting = null;
                if ((mySecurityAdvanceAlarmingSetting.Where(p => p.AlarmType == type)).Count() > 0)
                {
                    setting = mySecurityAdvanceAlarmingSetting.Where(p => p.AlarmType == type).FirstOrDefault();
                }
                else
                {
                    setting = new SecurityAdvanceAlarmingSetting();
                    setting.AlarmType = type;
                    mySecurityAdvanceAlarmingSetting.Add(setting);
                }
                setting.Target.Clear();
                for (byte id = 1; id <= 32; id++)
                {
                    byte[] sendbuf = { (byte)LoopID, type, id };
                    if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.READ_SECURITY_HIGHALARMING_AND_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                    {
                        ControlTargets target = new ControlTargets(device.ProjectGuid, FunctionGuid);
                        target.ID = id;
                        target.isNeedChangeType = true;
                        target.Type = ControlTargets.ChangeTypeAsPanelType(sendbuf[28]);
                        target.SetSubnetIDAndDeviceID(sendbuf[29], sendbuf[30]);
                        target.Param1 = sendbuf[31];
                        target.Param2 = sendbuf[32];
                        target.Param3 = sendbuf[33];
                        target.Param4 = sendbuf[34];
                        setting.Target.Add(target);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Uses the same ALL_PAGE rules and ten-byte layout as the other target saves, with the
        /// advanced alarm type at offset 1. It stops at the first failed write.
        /// </summary>
        public bool SaveSecurityAdvanceAlarmingSetting(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            for (byte i = 0; i < mySecurityAdvanceAlarmingSetting.Count; i++)
            {
                SecurityAdvanceAlarmingSetting setting = mySecurityAdvanceAlarmingSetting[i];
                for (byte ii = 0; ii < setting.Target.Count; ii++)
                {
                    ControlTargets target = setting.Target[ii];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE || target.isSaveTargets)
                    {
                        if (PageIndex == DeviceBasic.DeviceReadPageDefine.ALL_PAGE && (target.Type == (byte)CsConst.DeviceType.ALLTYPE || target.Type == (byte)CsConst.DeviceType.SCENE))
                        {
                            target.isSaveTargets = false;
                            continue;
                        }
                        else
                        {
                            byte[] sendbuf = new byte[10];
                            sendbuf[0] = (byte)LoopID;
                            sendbuf[1] = setting.AlarmType;
                            sendbuf[2] = (byte)target.ID;
                            sendbuf[3] = ControlTargets.GetValueAfterChangeType(target.Type);
                            sendbuf[4] = target.SubnetID;
                            sendbuf[5] = target.DeviceID;
                            sendbuf[6] = target.Param1;
                            sendbuf[7] = target.Param2;
                            sendbuf[8] = target.Param3;
                            sendbuf[9] = target.Param4;
                            if (HDLUDP.AddBufToSndList(ref sendbuf, (int)CommondUDP.GetMessageId.WRITE_SECURITY_HIGHALARMING_AND_TARGET, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendbuf[0], sendbuf[1], sendbuf[2]))
                            {
                                target.isSaveTargets = false;

                                CommonFunction.TimeBetwnNext(20, device);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
