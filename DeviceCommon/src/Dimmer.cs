/*
 * Reads and writes the configuration of dimmer and DALI dimmer devices. Each setting is sent as a
 * small byte payload through AddBufToSndList, and the reply's parameter bytes are then copied into
 * channel, group, ballast, curve and sequence objects. ReadDeviceConfig and SaveDeviceConfig drive
 * the work. They pick feature reads and saves by checking whether DeviceType is in the
 * DimmerDeviceType lists, report progress through OnProcess, and stop at the first request that
 * fails. Reads clear an isSave flag. Saves send when the page is AllInfo or that flag is set, then
 * clear it. Channel objects must exist before the later reads index them, so channel remarks are
 * read first. Nested collections re-raise their items' changes through this object's
 * NotifyPropertyChanged.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    //二线调光器及DALI调光器的类，本类型的共同特点就是可自定义灯光设置亮度，根据亮度百分比换算出灯的亮度值
    [Serializable]
    public class Dimmer : LightDeviceWithZoneScene
    {
        public class HighPowerDimmerTemperatureInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// The new value, not this object, is passed as the event sender.
            /// </summary>
            public byte OverTemperatureAlarmEnable { get { return _OverTemperatureAlarmEnable; } set { _OverTemperatureAlarmEnable = value; NotifyPropertyChanged(_OverTemperatureAlarmEnable, "OverTemperatureAlarmEnable"); } }
            /// <summary>
            /// These three settings are plain auto-properties, so setting them raises no change
            /// event; only OverTemperatureAlarmEnable notifies.
            /// </summary>
            public byte TemperatureAlarmType { get; set; }
            public byte isHaveOuputStaus { get; set; }
            public byte OuputPercent { get; set; }

            #region INotifyHandle
            /// <summary>
            /// Backing field for OverTemperatureAlarmEnable, starting at 0 until a value is
            /// assigned.
            /// </summary>
            private byte _OverTemperatureAlarmEnable = 0;
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises nothing while no handler is attached. Dimmer attaches one in its constructor
            /// and re-raises each change under a prefixed name.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }

        /// <summary>
        /// Upload selection state is runtime-only and is never serialized.
        /// </summary>
        [JsonIgnore]
        public bool isUploadBallastInfo { get; set; }
        /// <summary>
        /// Unlike the upload fields around it, this flag has no JsonIgnore attribute.
        /// </summary>
        public bool isNeedShowHintAfterReadInfo { get; set; }
        [JsonIgnore]
        public byte bytUploadBallastType { get; set; }
        [JsonIgnore]
        //上传DALI灯具情况的类型
        public ObservableCollection<byte> bytUploadBallastCustomSelected = new ObservableCollection<byte>();
        /// <summary>
        /// ReadCustomCurve sets this from reply byte 26. SaveCustomCurve sends it as the second
        /// byte of a {0, value} request. The setter raises "CurveForDALI" with the value as sender.
        /// </summary>
        public byte CurveForDALI { get { return _CurveForDALI; } set { _CurveForDALI = value; NotifyPropertyChanged(_CurveForDALI, "CurveForDALI"); } }
        private byte _CurveForDALI = 0;
        /// <summary>
        /// ReadCurveAndDimmingMode decides this from the reply length. When it is true,
        /// SaveCurveAndDimmingMode appends one mode byte per channel and leaves the shared mode
        /// byte at 0.
        /// </summary>
        public bool isHasDimmingModeInEachChannel { get; set; }
        /// <summary>
        /// ReadCurveAndDimmingMode recomputes this on every read, and sets it only for types in
        /// DimmerTraidingLeadingProblemDeviceTypeList whose firmware text matches.
        /// </summary>
        public bool isHasDimmingModeProblem { get; set; }
        /// <summary>
        /// The single mode byte shared by all channels, used when per-channel modes are absent. The
        /// change is raised under "DimmingModeAndCurve", not under this property's own name.
        /// </summary>
        public byte DimmingMode { get { return _DimmingMode; } set { _DimmingMode = value; NotifyPropertyChanged(_DimmingMode, "DimmingModeAndCurve"); } }
        private byte _DimmingMode = 0;
        /// <summary>
        /// Read0_10VWorkType sets this after the first channel's request fails. From then on, both
        /// the 0-10 V read and the 0-10 V save put 0x01 in request byte 1.
        /// </summary>
        public bool bRD0610E464Old { get; set; }

        /// <summary>
        /// The mark is always "Dimmer" and is written to JSON so stored data can be recognised as
        /// this type.
        /// </summary>
        [JsonProperty]
        private readonly string _DimmerJsonMark = "Dimmer";
        /// <summary>
        /// Read-only view of the fixed mark, so callers can check the type without reaching the
        /// private field.
        /// </summary>
        public string DimmerJsonMark { get { return _DimmerJsonMark; } }
        /// <summary>
        /// Item handlers are attached only to items added after construction, and only on Add
        /// actions. Items already present, replaced, or removed keep whatever handler they had.
        /// </summary>
        public Dimmer() : base()
        {
            //添加监听
            this.myLightDimmerList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(myLightDimmerList_CollectionChanged);
            // The temperature object is one fixed instance, so its handler is attached here
            // directly rather than through a collection Add.
            this.myHighPowerDimmerTemperatureInfo.PropertyChanged += new PropertyChangedEventHandler(myHighPowerDimmerTemperatureInfo_PropertyChanged);
            this.myPhaseInfo.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(myPhaseInfo_CollectionChanged);
            // ReadCustomCurve rebuilds myDimmingCurveSetting with Clear and then Add, so each
            // curve it reads passes through this handler and gets its own property subscription.
            this.myDimmingCurveSetting.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(myDimmingCurveSetting_CollectionChanged);
            this.myDALICustomSequence.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(myDALICustomSequence_CollectionChanged);
            // GetDALIBallastsAddressList refills DALIBallastsList with Clear and Add, so every
            // ballast from a new scan is subscribed here.
            this.DALIBallastsList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(DALIBallastsList_CollectionChanged);
            // ReadDali2ZoneOrGroup adds a group object only when no group with that id exists, so
            // each group id is subscribed once.
            this.DALIGroupLists.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(DALIGroupLists_CollectionChanged);
        }
        //关于DALI的组情况
        [Serializable]
        public class DALIGroupObj : INotifyPropertyChanged
        {
            /// <summary>
            /// Group id from 1 to 16, assigned in ReadDali2ZoneOrGroup. It is also the single
            /// request byte when members are read and the first byte when they are saved.
            /// </summary>
            public byte id { get; set; }
            /// <summary>
            /// Type byte from subcommand 13. Groups with type 240 have member lists, and a read
            /// stores any value above 0x10 other than 0xf0 as 0.
            /// </summary>
            public byte bytType { get; set; }
            /// <summary>
            /// Function type byte from subcommand 18, read and written only for types in
            /// DALIControlSceneCountNewAddWayDeviceTypeList.
            /// </summary>
            public byte bytFunctionType { get; set; }
            public byte bytBrightness { get; set; }
            /// <summary>
            /// Member addresses kept as decimal text. ReadDaliGroupChannelInfo fills it, and
            /// SaveDaliGroupChannelInfo converts each entry back to a byte with Convert.ToByte.
            /// </summary>
            public ObservableCollection<string> group = new ObservableCollection<string>();
            /// <summary>
            /// When true, SaveDaliGroupChannelInfo sends this group even on a partial save. A
            /// successful read or save of the members resets it to false.
            /// </summary>
            public bool isSaveGroupInfo = false;
            /// <summary>
            /// Subscribing to the member collection makes adding, removing or clearing members
            /// raise "DALIGroupObjInfo". Dimmer then re-raises that as "myDALIGroup".
            /// </summary>
            public DALIGroupObj()
            {
                bytBrightness = 0;
                group.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Value_CollectionChanged);
            }
            private void Value_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Only Add, Remove and Reset of members raise the group change.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("DALIGroupObjInfo");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Notifies the property changed.
            /// </summary>
            /// <param name="propertyName">Name of the property.</param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // This overload passes the group itself as sender. The overload below passes
                // whatever object the caller supplies.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Notifies the property changed.
            /// </summary>
            /// <param name="property">The property.</param>
            /// <param name="propertyName">Name of the property.</param>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        //关于DALI灯具通道的情况的类
        [Serializable]
        public class DALIChannelInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Bus address slot from 0 to 63, found by the address scan and sent as the address
            /// byte of the single-ballast and refresh queries.
            /// </summary>
            public byte id { get; set; }
            /// <summary>
            /// Position of the ballast among occupied slots in scan order. For example, occupied
            /// slots 2 and 9 get indexes 0 and 1.
            /// </summary>
            public byte index { get; set; }
            /// <summary>
            /// Name from the 20-byte field of the status reply, trimmed.
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// Set to true for every ballast created by a scan. RefreshOneDallastCurrentStatus
            /// resets it once a status reply arrives, but RefreshDallastsCurrentStatus leaves it as
            /// it is.
            /// </summary>
            public bool isNeedReadInfo { get; set; }
            /// <summary>
            /// Light type from status offset 23. Only 0x08 and 0xff make the status parsers read
            /// the colour fields.
            /// </summary>
            public byte bytLightType { get; set; }
            public byte bytDeviceStatus { get; set; }
            /// <summary>
            /// This and the next five brightness fields come from status offsets 25 to 30. Current
            /// brightness is 25, time and rate 26, minimum 27, maximum 28, on level 29 and invalid
            /// level 30, so maximum and minimum are stored in the reverse of their declaration
            /// order.
            /// </summary>
            public byte bytCurrentBrightness { get; set; }
            public byte bytDimmerTimeAndRate { get; set; }
            public byte bytMaxDimmerLevel { get; set; }
            public byte bytMinDimmerLevel { get; set; }
            public byte bytONBrightness { get; set; }
            public byte bytInvalidBrightness { get; set; }
            /// <summary>
            /// Two-byte value from the scene reply, high byte at parameter offset 3 and low byte at
            /// offset 4. For example, 0x01 and 0x02 give 258.
            /// </summary>
            public int intGroupInfo { get; set; }
            /// <summary>
            /// Colour support byte from status offset 31. Bit 0x02 decides whether the four
            /// colour-temperature words at offsets 40 to 47 are parsed.
            /// </summary>
            public byte bytSupportColorType { get; set; }
            public byte bytCurrentColorStatus { get; set; }
            public byte bytCurrentColorType { get; set; }
            public byte bytONColorType { get; set; }
            public byte bytInvalidColorType { get; set; }
            /// <summary>
            /// This and the next three colour-temperature words are big-endian pairs at offsets
            /// 40-41, 42-43, 44-45 and 46-47. They change only when bit 0x02 of the support byte is
            /// set.
            /// </summary>
            public int intColdestCT { get; set; }
            public int intWarmestCT { get; set; }
            public int intColdestPCT { get; set; }
            public int intWarmestPCT { get; set; }
            public byte bytCurrentSceneCount { get; set; }
            /// <summary>
            /// Replaced on each scene refresh with exactly 16 bytes from parameter offsets 5 to 20.
            /// </summary>
            public ObservableCollection<byte> araySceneBrightness = new ObservableCollection<byte>();
            /// <summary>
            /// Six bytes from status offsets 34 to 39, replaced only for colour light types. Other
            /// types keep what they last had.
            /// </summary>
            public ObservableCollection<byte> bytCurrentColor = new ObservableCollection<byte>();
            public ObservableCollection<byte> bytONColor = new ObservableCollection<byte>();
            public ObservableCollection<byte> bytInvalidColor = new ObservableCollection<byte>();
            /// <summary>
            /// Set to true by a scan. RefreshOneDallastCurrentSceneInfo resets it only after a
            /// successful reply.
            /// </summary>
            public bool isNeedReadScene { get; set; }
            public ObservableCollection<byte> araySceneColor = new ObservableCollection<byte>();
            /// <summary>
            /// The constructor attaches no handlers, so edits to the byte collections of a ballast
            /// raise no event from this object.
            /// </summary>
            public DALIChannelInfo()
            {

            }
            private void Value_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("DALIGroupObjInfo");
                }
            }
            /// <summary>
            /// Dimmer subscribes to this event when the ballast is added to DALIBallastsList.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Notifies the property changed.
            /// </summary>
            /// <param name="propertyName">Name of the property.</param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Notifies the property changed.
            /// </summary>
            /// <param name="property">The property.</param>
            /// <param name="propertyName">Name of the property.</param>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        //可接收巡检的的情况
        public ObservableCollection<byte> HighPowerDimmerTemperatureSensor = new ObservableCollection<byte>();
        //相位的情况
        public ObservableCollection<PhaseInfo> myPhaseInfo = new ObservableCollection<PhaseInfo>();
        //DALI序列的情况
        public ObservableCollection<LightSequenceClass> myDALICustomSequence = new ObservableCollection<LightSequenceClass>();
        //2.2版本DALI地址列表
        [JsonIgnore]
        public ObservableCollection<byte> DALIAddresListIni = new ObservableCollection<byte>();
        //DALI灯具列表
        public ObservableCollection<DALIChannelInfo> DALIBallastsList = new ObservableCollection<DALIChannelInfo>();
        //组
        public ObservableCollection<DALIGroupObj> DALIGroupLists = new ObservableCollection<DALIGroupObj>();
        #region INotifyHandle
        //读取地址列表中的内容
        private byte[] arayReadBackAddressesList = new byte[64];
        /// <summary>
        /// UploadDALIInfoToBallast clears this list before sending and then polls it from the
        /// newest entry back. The polling only reads entries; none are added in this class.
        /// </summary>
        [JsonIgnore]
        public List<AppSession> receiveQueueForDALI = new List<AppSession>();
        /// <summary>
        /// Each change flag is a private field marked JsonProperty, so it is written to JSON. The
        /// public properties below wrap these fields and raise a change when set.
        /// </summary>
        [JsonProperty]
        private bool _isSavePowerFailureLevel = false;
        [JsonProperty]
        private bool _isSaveDali2ZoneOrGroup = false;
        [JsonProperty]
        private bool _isSaveDali2ZoneOrGroupFunctionType = false;
        [JsonProperty]
        private bool _isSavePowerOnLevel = false;
        /// <summary>
        /// SaveDALIChannelSupportType sends the support types without checking this flag, and sets
        /// it to false afterwards.
        /// </summary>
        [JsonProperty]
        private bool _isSaveChannelSupportType = false;
        [JsonProperty]
        private bool _isSaveCurrentChannelType = false;
        [JsonProperty]
        private bool _isSaveChannelDimmerTimeAndRate = false;
        [JsonProperty]
        private bool _isSaveDimmingModeAndCurve = false;
        [JsonProperty]
        private bool _isSaveFireIntensity = false;
        [JsonProperty]
        private bool _isSaveCurveForDALI = false;
        /// <summary>
        /// GetDALIBallastsAddressList resets this after a successful scan.
        /// </summary>
        [JsonProperty]
        private bool _isSaveDALIAddresList = false;
        /// <summary>
        /// One flag covers both the lowest and the highest colour temperature. The lowest-CT save
        /// leaves it set, and the highest-CT save clears it.
        /// </summary>
        [JsonProperty]
        private bool _isSaveDALICTRange = false;
        /// <summary>
        /// The setters raise a change with an empty property name, passing the new value as sender.
        /// </summary>
        public bool isSavePowerFailureLevel { get { return _isSavePowerFailureLevel; } set { _isSavePowerFailureLevel = value; NotifyPropertyChanged(_isSavePowerFailureLevel, ""); } }
        public bool isSaveDali2ZoneOrGroup { get { return _isSaveDali2ZoneOrGroup; } set { _isSaveDali2ZoneOrGroup = value; NotifyPropertyChanged(_isSaveDali2ZoneOrGroup, ""); } }
        public bool isSaveDali2ZoneOrGroupFunctionType { get { return _isSaveDali2ZoneOrGroupFunctionType; } set { _isSaveDali2ZoneOrGroupFunctionType = value; NotifyPropertyChanged(_isSaveDali2ZoneOrGroupFunctionType, ""); } }
        public bool isSavePowerOnLevel { get { return _isSavePowerOnLevel; } set { _isSavePowerOnLevel = value; NotifyPropertyChanged(_isSavePowerOnLevel, ""); } }
        public bool isSaveChannelSupportType { get { return _isSaveChannelSupportType; } set { _isSaveChannelSupportType = value; NotifyPropertyChanged(_isSaveChannelSupportType, ""); } }
        public bool isSaveCurrentChannelType { get { return _isSaveCurrentChannelType; } set { _isSaveCurrentChannelType = value; NotifyPropertyChanged(_isSaveCurrentChannelType, ""); } }
        public bool isSaveChannelDimmerTimeAndRate { get { return _isSaveChannelDimmerTimeAndRate; } set { _isSaveChannelDimmerTimeAndRate = value; NotifyPropertyChanged(_isSaveChannelDimmerTimeAndRate, ""); } }
        public bool isSaveDimmingModeAndCurve { get { return _isSaveDimmingModeAndCurve; } set { _isSaveDimmingModeAndCurve = value; NotifyPropertyChanged(_isSaveDimmingModeAndCurve, ""); } }
        public bool isSaveFireIntensity { get { return _isSaveFireIntensity; } set { _isSaveFireIntensity = value; NotifyPropertyChanged(_isSaveFireIntensity, ""); } }
        /// <summary>
        /// Passes the property rather than the field as sender. Both hold the value that was just
        /// assigned.
        /// </summary>
        public bool isSaveCurveForDALI { get { return _isSaveCurveForDALI; } set { _isSaveCurveForDALI = value; NotifyPropertyChanged(isSaveCurveForDALI, ""); } }
        public bool isSaveDALIAddresList { get { return _isSaveDALIAddresList; } set { _isSaveDALIAddresList = value; NotifyPropertyChanged(_isSaveDALIAddresList, ""); } }
        public bool isSaveDALICTRange { get { return _isSaveDALICTRange; } set { _isSaveDALICTRange = value; NotifyPropertyChanged(isSaveDALICTRange, ""); } }
        /// <summary>
        /// One instance created with the device. Its alarm change is re-raised with the prefix
        /// "myHighPowerDimmerTemperatureInfo_".
        /// </summary>
        public HighPowerDimmerTemperatureInfo myHighPowerDimmerTemperatureInfo = new HighPowerDimmerTemperatureInfo();
        //相位信息
        [Serializable]
        public class PhaseInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Every change this phase raises has its name suffixed with this id.
            /// </summary>
            public byte PhaseID { get; set; }
            public byte Frequency { get; set; }
            public int Phase { get; set; }
            /// <summary>
            /// The only phase field that raises a change. Frequency and Phase are plain
            /// auto-properties.
            /// </summary>
            public byte LackPhaseAlarm { get { return _LackPhaseAlarm; } set { _LackPhaseAlarm = value; NotifyPropertyChanged(_LackPhaseAlarm, "LackPhaseAlarm"); } }
            private byte _LackPhaseAlarm = 0;
            public PhaseInfo()
            {
            }

            #region INotifyHandle
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    // The event name carries the phase id, e.g. "LackPhaseAlarm_2".
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName + "_" + PhaseID.ToString()));
                }
            }
            #endregion
        }
        //监听
        #region

        private void DALIGroupLists_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // e.NewItems is read only for Add, where it holds the added items. Every other action
            // goes straight to the empty-name notification below.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // Null entries and entries of other types are skipped without a handler.
                    if (item != null)
                    {
                        if (item is DALIGroupObj)
                        {
                            (item as DALIGroupObj).PropertyChanged += new PropertyChangedEventHandler(myDALIGroup_PropertyChanged);
                        }
                    }
                }
            }
            // Any change to the group list, including removal, raises a change with an empty name.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// The group that changed and the name of its property are not passed on, so listeners only
        /// learn that some group changed.
        /// </summary>
        private void myDALIGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every group change is forwarded under one name, with an empty string as sender.
            NotifyPropertyChanged("", "myDALIGroup");
        }

        /// <summary>
        /// One address scan raises a Reset change from Clear, then one change per ballast added.
        /// For example, 5 occupied slots give 6 notifications.
        /// </summary>
        private void DALIBallastsList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is DALIChannelInfo)
                        {
                            (item as DALIChannelInfo).PropertyChanged += new PropertyChangedEventHandler(myDALIChannelInfo_PropertyChanged);
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// As with groups, listeners are told only that some ballast changed.
        /// </summary>
        private void myDALIChannelInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every ballast change is forwarded under one name, with an empty string as sender.
            NotifyPropertyChanged("", "myDALIChannelInfo");
        }
        /// <summary>
        /// Sequences notify through FunctionBasic.PropertyChangeDelegate, which carries the object,
        /// the value and the name as separate arguments.
        /// </summary>
        private void myDALICustomSequence_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is LightSequenceClass)
                        {
                            (item as LightSequenceClass).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(myDALICustomSequence_PropertyChanged);
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Passes all three parts on through the three-argument overload, adding the prefix
        /// "myDALICustomSequence_" to the name.
        /// </summary>
        private void myDALICustomSequence_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myDALICustomSequence_" + propertyname);
        }
        private void myDimmingCurveSetting_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is DimmingCurveSetting)
                        {
                            (item as DimmingCurveSetting).PropertyChanged += new PropertyChangedEventHandler(myDimmingCurveSetting_PropertyChanged);
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void myDimmingCurveSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The item's property name is prefixed so listeners can tell which collection changed.
            NotifyPropertyChanged(sender, "myDimmingCurveSetting_" + e.PropertyName);
        }

        private void myPhaseInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is PhaseInfo)
                        {
                            (item as PhaseInfo).PropertyChanged += new PropertyChangedEventHandler(myPhaseInfo_PropertyChanged);
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// A phase with id 1 raises "LackPhaseAlarm_1". It is re-raised here as
        /// "myPhaseInfo_LackPhaseAlarm_1", with the alarm value still as sender.
        /// </summary>
        private void myPhaseInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myPhaseInfo_" + e.PropertyName);
        }

        /// <summary>
        /// A change to the alarm enable arrives as "OverTemperatureAlarmEnable" and is re-raised as
        /// "myHighPowerDimmerTemperatureInfo_OverTemperatureAlarmEnable".
        /// </summary>
        private void myHighPowerDimmerTemperatureInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myHighPowerDimmerTemperatureInfo_" + e.PropertyName);
        }

        /// <summary>
        /// Channels are announced whatever their type, but only items that are LightDimmer get a
        /// property handler.
        /// </summary>
        private void myLightDimmerList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is LightDimmer)
                        {
                            (item as LightDimmer).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(myLightDimmerList_PropertyChanged);
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// The value argument is dropped. Only the sender and the prefixed name are passed on.
        /// </summary>
        private void myLightDimmerList_PropertyChanged(object sender, object property, string propertyname)
        {
            NotifyPropertyChanged(sender, "myLightDimmerList_" + propertyname);
        }
        #endregion
        #endregion
        /// <summary>
        /// Display text built by ReadTemperatue, in the form "A:&lt;value&gt;&lt;unit&gt;,
        /// B:&lt;value&gt;&lt;unit&gt;", where the unit is CsConst.TemperatureUnitC.
        /// </summary>
        [JsonIgnore]
        //UI界面显示的当前读取到的温度信息
        public string strCurrentTemp { get; set; }
        //读取温度
        public void ReadTemperatue()
        {
            // The text is cleared first, so a failed request leaves an empty reading rather than a
            // stale one.
            strCurrentTemp = "";
            // A null buffer sends command 0x1800 with no parameters. On success AckBuf holds the
            // reply, which the code below reads at absolute offsets 16 and 25 onward.
            byte[] AckBuf = null;
            // If the request fails, the method returns with the text left empty. It reports no
            // error to the caller.
            if (HDLUDP.AddBufToSndList(ref AckBuf, 0x1800,
                this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
            {
                // Types in the new high-power list always size the readings from the reply length,
                // with no check of the channel count.
                if (DimmerDeviceType.DimmerWithNewHighPower.Contains(this.DeviceType))
                {
                    // AckBuf[16] minus 11 is the number of temperature bytes starting at offset
                    // 25. For example, a length of 17 gives 6 readings labelled A to F. Any
                    // reading past the sixth would reuse the label "A".
                    int iTmp = AckBuf[16] - 11;
                    // A length of 11 or less gives a count of zero or below, so no readings are
                    // added.
                    if (iTmp > 0)
                    {
                        for (int i = 0; i < iTmp; i++)
                        {
                            byte tmpValue = AckBuf[25 + i];
                            string tmpChannle = "A";
                            if (i == 1) tmpChannle = "B";
                            else if (i == 2) tmpChannle = "C";
                            else if (i == 3) tmpChannle = "D";
                            else if (i == 4) tmpChannle = "E";
                            else if (i == 5) tmpChannle = "F";
                            // The first reading starts the text and each later one is added after
                            // ", ". For example, values 30 and 31 become "A:30" then "A:30, B:31",
                            // each followed by the unit.
                            if (i == 0)
                                strCurrentTemp = tmpChannle + ":" + tmpValue + CsConst.TemperatureUnitC;
                            else
                                strCurrentTemp = strCurrentTemp + ", " + tmpChannle + ":" + tmpValue + CsConst.TemperatureUnitC;
                        }
                    }
                }
                else
                {
                    // A length of 12 means a single temperature byte, which is shown without a
                    // channel letter.
                    if (AckBuf[16] == 12)//老版本只有一个字节，只有一个温度显示；
                    {
                        strCurrentTemp = AckBuf[25] + CsConst.TemperatureUnitC;
                    }
                    else if (AckBuf[16] > 12)//6个字节,返回多个温度显示
                    {
                        // This splits on channel count. Two-channel devices always show two
                        // readings, while 4- and 6-channel devices show as many as the length
                        // reports. Any other channel count leaves the text empty.
                        switch (intMaxValue)
                        {
                            // Two-channel devices read bytes 25 and 26 whatever length above 12 is
                            // reported.
                            case 2:
                                strCurrentTemp = "A:" + AckBuf[25] + CsConst.TemperatureUnitC;
                                strCurrentTemp = strCurrentTemp + ", B:" + AckBuf[26] + CsConst.TemperatureUnitC;
                                break;
                            // Four- and six-channel devices use the same length-driven loop as the
                            // high-power branch.
                            case 4:
                            case 6:
                                int iTmp = AckBuf[16] - 11;
                                if (iTmp > 0)
                                {
                                    for (int i = 0; i < iTmp; i++)
                                    {
                                        byte tmpValue = AckBuf[25 + i];
                                        string tmpChannle = "A";
                                        if (i == 1) tmpChannle = "B";
                                        else if (i == 2) tmpChannle = "C";
                                        else if (i == 3) tmpChannle = "D";
                                        else if (i == 4) tmpChannle = "E";
                                        else if (i == 5) tmpChannle = "F";
                                        if (i == 0)
                                            strCurrentTemp = tmpChannle + ":" + tmpValue + CsConst.TemperatureUnitC;
                                        else
                                            strCurrentTemp = strCurrentTemp + ", " + tmpChannle + ":" + tmpValue + CsConst.TemperatureUnitC;
                                    }
                                }
                                break;
                        }
                    }
                }

            }
        }
        //读取回路情况，不包括辅助回路,具体的类型才会使用到
        public bool ReadChannelInfo()
        {
            // Channel remarks are read first because they create the channel objects the later
            // reads index into.
            if (ReadDimmerChannelRemark() == false) return false;
            // Steps 10 to 18 mark each finished stage. They continue from the 0 to 10 reported
            // while the remarks were read.
            OnProcess(10);
            // Types that have only channel remarks stop here and return true.
            if (!DimmerDeviceType.DimmerJustWithChannelRemark.Contains(DeviceType))
            {
                // Each read below returns false on failure, and this method stops at the first
                // one. Settings after the failure keep their previous values.
                if (ReadMinimum() == false) return false;

                OnProcess(11);
                if (ReadMaxLimit() == false) return false;
                OnProcess(12);
                //DALIDimmer/new DALIDimmer/new DALIDimmer2
                if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType) || DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    //失电场最到电平
                    if (ReadDALIFailedLevel() == false) return false;
                    //开机最到电平
                    if (ReadDALIPowerOnLevel() == false) return false;
                    // The zone/group read must come before the member and function-type reads,
                    // because it creates the 16 group objects they index.
                    if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))//新DALI(2.1)或者DALI2
                    {
                        //区域/组（DALI2）
                        if (ReadDali2ZoneOrGroup() == false) return false;
                        //DALI2组地址读取
                        if (ReadDaliGroupChannelInfo() == false) return false;
                        if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                        {
                            //组/区域控制场景数量增加的类型读取
                            if (ReadDali2ZoneOrGroupFunctionType() == false) return false;
                        }
                        //回路DALI支持类型(DT6?/DT8?)
                        if (ReadDALIChannelSupportType() == false) return false;
                        //	回路当前DALI支类型（DT6/DT8）
                        if (ReadDALIChannelCurrentType() == false) return false;
                        //回路控光时间和速率
                        if (ReadDALIChannelDimmerTimeAndRate() == false) return false;
                        //	回路DT8最低CT
                        if (ReadDali2ChannelCTLowest() == false) return false;
                        //	回路DT8最高色温CT
                        if (ReadDali2ChannelCTHighest() == false) return false;
                    }
                }
                else
                {
                    // Non-DALI types read a maximum level in place of the power-failure and
                    // power-on levels.
                    if (ReadMaxLevel() == false) return false;
                }
                OnProcess(13);

                //V1版本调光模块的曲线调校
                if (DimmerDeviceType.DimmerModuleV2DimCurve.Contains(DeviceType))
                {
                    // Only types in the V2 curve list read the dimming mode and the per-channel
                    // curve profile.
                    if (ReadCurveAndDimmingMode() == false)
                    {
                        return false;
                    }
                }
                OnProcess(14);
                //MRDA带0~10V的类型的0~10V输出的模式读取
                if (DimmerDeviceType.DimmerMRDAHas10VSpecial.Contains(DeviceType))
                {
                    // Sends one request per channel. If the first channel fails it retries once
                    // with the bRD0610E464Old form.
                    if (Read0_10VWorkType() == false)
                    {
                        return false;
                    }
                }
                OnProcess(15);
                //Dimmer组合调光最低亮度限制功能
                if (DimmerDeviceType.DimmerHasCombinationDimmingLimit.Contains(DeviceType))
                {
                    if (ReadChannelMinnumWhenComDiming() == false)
                    {
                        return false;
                    }
                }
                OnProcess(16);
                //比如6005A、6010A有100对100关系的功能
                if (DimmerDeviceType.DimmerHasChannelLink.Contains(DeviceType))
                {
                    if (ReadChannelLink() == false)
                    {
                        return false;
                    }
                }
                OnProcess(17);
                //Module老款高性能开关灯带有开灯迎光功能
                if (DimmerDeviceType.DimmerModuleOldHighPerfoManceHasFireSetting.Contains(DeviceType))
                {
                    if (ReadHighPerfoManceFire() == false)
                    {
                        return false;
                    }
                }
                OnProcess(18);
            }
            // Channel-remark-only types also reach this point, straight after their remarks.
            return true;
        }
        //读取DALI灯具失电异动亮度值
        public bool ReadDALIFailedLevel()
        {
            // Subcommand 3 is read with 61462 and written with 61464. Parameter bytes hold one
            // value per channel.
            byte bytTmp = 3;
            // The subcommand is the only payload byte, and it is also passed as the last argument
            // of the send.
            byte[] TcpBuf = { bytTmp };
            // AckBuf starts as the request. On success it is replaced by the reply that the loop
            // reads.
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp))
            {
                // The loop runs to intMaxValue on myLightDimmerList, so ReadDimmerChannelRemark
                // must already have created that many channels.
                for (int i = 0; i < intMaxValue; i++)
                {
                    // Default configuration uses 100 for every channel.
                    if (isReadDefaultConfig) myLightDimmerList[i].PowerFailureLevel = 100;
                    else myLightDimmerList[i].PowerFailureLevel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                    //DALI2回路支持255失电保持功能
                    if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        // DALI2 channels keep 255 as a valid value. Anything else above 100
                        // becomes 100.
                        if (myLightDimmerList[i].PowerFailureLevel > 100 && myLightDimmerList[i].PowerFailureLevel != 255)
                            myLightDimmerList[i].PowerFailureLevel = 100;
                    }
                    else
                    {
                        // Other types cap the value at 100.
                        if (myLightDimmerList[i].PowerFailureLevel > 100)
                            myLightDimmerList[i].PowerFailureLevel = 100;
                    }
                }
                // Reads in this class pause with TimeBetwnNext(10) after a reply, and writes pause
                // with 20.
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            AckBuf = null;
            // The flag is set to false after a successful read, and the setter raises a change
            // even if it was already false.
            isSavePowerFailureLevel = false;
            return true;
        }
        //保存DALI灯具失电异动亮度值
        public bool SaveDALIFailedLevel()
        {
            byte bytTmp = 3;
            // Byte 0 is the subcommand and then one byte per channel. The list must not hold more
            // than intMaxValue channels.
            byte[] TcpBuf = new byte[1 + intMaxValue];
            TcpBuf[0] = bytTmp;
            // Values go out in list order, the same order ReadDALIFailedLevel fills them in.
            for (int i = 0; i < myLightDimmerList.Count; i++)
            {
                TcpBuf[i + 1] = myLightDimmerList[i].PowerFailureLevel;
            }
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            AckBuf = null;
            // The flag is cleared only after a successful send, so a failure keeps the setting
            // marked for the next partial save.
            isSavePowerFailureLevel = false;
            return true;
        }
        //读取DALI灯具开机最到电平
        public bool ReadDALIPowerOnLevel()
        {
            // Subcommand 4 uses the same read and write commands, and the same
            // one-byte-per-channel layout, as the power-failure level.
            byte bytTmp = 4;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp))
            {
                for (int i = 0; i < intMaxValue; i++)
                {
                    // Default configuration uses 100 for every channel.
                    if (isReadDefaultConfig) myLightDimmerList[i].PowerOnLevel = 100;
                    else myLightDimmerList[i].PowerOnLevel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                    //DALI2回路支持255失电保持功能
                    if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        // DALI2 keeps 255. Other values above 100 are capped at 100.
                        if (myLightDimmerList[i].PowerOnLevel > 100 && myLightDimmerList[i].PowerOnLevel != 255)
                            myLightDimmerList[i].PowerOnLevel = 100;
                    }
                    else
                    {
                        if (myLightDimmerList[i].PowerOnLevel > 100)
                            myLightDimmerList[i].PowerOnLevel = 100;
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            AckBuf = null;
            isSavePowerOnLevel = false;
            return true;
        }
        //保存DALI灯具开机最到电平
        public bool SaveDALIPowerOnLevel()
        {
            byte bytTmp = 4;
            // This method does not check isSavePowerOnLevel itself. SaveDeviceConfig checks it,
            // together with the page, before calling.
            byte[] TcpBuf = new byte[1 + intMaxValue];
            TcpBuf[0] = bytTmp;
            for (int i = 0; i < myLightDimmerList.Count; i++)
            {
                TcpBuf[i + 1] = myLightDimmerList[i].PowerOnLevel;
            }
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytTmp))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            AckBuf = null;
            isSavePowerOnLevel = false;
            return true;
        }
        //读取回路DALI支持类型(DT6?/DT8?)
        public bool ReadDALIChannelSupportType()
        {
            // Subcommand 10. The returned support bytes are stored without any range check.
            byte bytTmp = 10;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
            {
                for (int i = 0; i < intMaxValue; i++)
                {
                    // Default configuration uses 100 as the support type.
                    if (isReadDefaultConfig) myLightDimmerList[i].ChannelSupportType = 100;
                    else myLightDimmerList[i].ChannelSupportType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            AckBuf = null;
            isSaveChannelSupportType = false;
            return true;
        }
        //保存回路DALI支持类型(DT6?/DT8?)
        public bool SaveDALIChannelSupportType(DeviceReadPageDefine PageIndex)
        {
            // This send does not depend on PageIndex or on isSaveChannelSupportType, so every
            // DALI2 save writes the support types.
            byte[] TcpBuf = new byte[1 + intMaxValue];
            TcpBuf[0] = 10;
            for (int i = 0; i < myLightDimmerList.Count; i++)
            {
                TcpBuf[i + 1] = myLightDimmerList[i].ChannelSupportType;
            }
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            AckBuf = null;
            isSaveChannelSupportType = false;
            return true;
        }
        //读取回路当前DALI类型(DT6?/DT8?)
        public bool ReadDALIChannelCurrentType()
        {
            // Subcommand 11. Its default is 0, while the support-type default is 100.
            byte bytTmp = 11;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
            {
                for (int i = 0; i < intMaxValue; i++)
                {
                    // Default configuration uses 0 as the current type.
                    if (isReadDefaultConfig) myLightDimmerList[i].CurrentChannelType = 0;
                    else myLightDimmerList[i].CurrentChannelType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            AckBuf = null;
            isSaveCurrentChannelType = false;
            return true;
        }
        //保存回路当前DALI类型(DT6?/DT8?)
        public bool SaveDALIChannelCurrentType(DeviceReadPageDefine PageIndex)
        {
            // Written only when changed or on a full save.
            if (isSaveCurrentChannelType || PageIndex == DeviceReadPageDefine.AllInfo)
            {
                byte[] TcpBuf = new byte[1 + intMaxValue];
                TcpBuf[0] = 11;
                for (int i = 0; i < myLightDimmerList.Count; i++)
                {
                    TcpBuf[i + 1] = myLightDimmerList[i].CurrentChannelType;
                }
                byte[] AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
                AckBuf = null;
                // Reached only after a successful send. A failed send returns earlier and leaves
                // the flag set.
                isSaveCurrentChannelType = false;
            }
            return true;
        }
        //读取回路控光时间及速率
        public bool ReadDALIChannelDimmerTimeAndRate()
        {
            // Subcommand 12. Each byte is stored unchanged, with a default of 100.
            byte bytTmp = 12;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
            {
                for (int i = 0; i < intMaxValue; i++)
                {
                    if (isReadDefaultConfig) myLightDimmerList[i].DimmerTimeAndRate = 100;
                    else myLightDimmerList[i].DimmerTimeAndRate = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            AckBuf = null;
            isSaveChannelDimmerTimeAndRate = false;
            return true;
        }
        //保存回路控光时间及速率
        public bool SaveDALIDALIChannelDimmerTimeAndRate(DeviceReadPageDefine PageIndex)
        {
            // Uses the same gate as the current-type save: the change flag or a full save.
            if (isSaveChannelDimmerTimeAndRate || PageIndex == DeviceReadPageDefine.AllInfo)
            {
                byte[] TcpBuf = new byte[1 + intMaxValue];
                TcpBuf[0] = 12;
                for (int i = 0; i < myLightDimmerList.Count; i++)
                {
                    TcpBuf[i + 1] = myLightDimmerList[i].DimmerTimeAndRate;
                }
                byte[] AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
                AckBuf = null;
                isSaveChannelDimmerTimeAndRate = false;
            }
            return true;
        }
        //保存（V1.0)的模式与曲线
        public bool SaveCurveAndDimmingMode()
        {
            // The layout is byte 0 for the shared mode, then one profile per channel. For types in
            // the V2 curve list, one more mode byte per channel is appended, e.g. 4 channels give
            // 9 bytes.
            byte[] TcpBuf = new byte[intMaxValue + 1];
            if (DimmerDeviceType.DimmerModuleV2DimCurve.Contains(this.DeviceType))
            {
                TcpBuf = new byte[intMaxValue + 1 + intMaxValue];
            }
            // Channels that are not LightDimmer leave their profile byte at 0.
            for (int i = 0; i < myLightDimmerList.Count; i++)
            {
                if (myLightDimmerList[i] is LightDimmer)
                    TcpBuf[i + 1] = (myLightDimmerList[i] as LightDimmer).DimmingProfile;
            }
            // Only one of the two mode forms is filled. Byte 0 stays 0 when per-channel modes are
            // sent.
            if (!isHasDimmingModeInEachChannel)
                TcpBuf[0] = DimmingMode;
            else
            {
                for (int i = 0; i < myLightDimmerList.Count; i++)
                {
                    if (myLightDimmerList[i] is LightDimmer)
                        TcpBuf[i + 1 + intMaxValue] = (myLightDimmerList[i] as LightDimmer).DimmingMode;
                }
            }
            byte[] AckBuf = TcpBuf;
            // This is the write command. ReadCurveAndDimmingMode reads the same layout with 6146.
            if (HDLUDP.AddBufToSndList(ref AckBuf, 6148,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            isSaveDimmingModeAndCurve = false;
            AckBuf = null;
            return true;
        }
        //读取（V1.0)的模式与曲线
        public bool ReadCurveAndDimmingMode()
        {
            // The request has no payload. The reply carries the mode byte, then one profile byte
            // per channel, then possibly one mode byte per channel.
            byte[] AckBuf = null;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 6146,
              SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Reset on every successful read, so a reply with no per-channel block falls back
                // to the shared mode.
                isHasDimmingModeInEachChannel = false;
                // Types in DimmerModuleHasTrailingLeading skip the length test and always take the
                // shared mode byte.
                if (!DimmerDeviceType.DimmerModuleHasTrailingLeading.Contains(DeviceType))
                {
                    // A data length greater than 13+intMaxValue means a per-channel mode block
                    // follows the profiles. For example, with 4 channels a length of 18 or more
                    // selects per-channel modes. Otherwise the single mode byte at offset 0
                    // applies to all channels.
                    int iDataLen = AckBuf[16];
                    if (iDataLen > 13 + intMaxValue)
                        isHasDimmingModeInEachChannel = true;
                    else
                        DimmingMode = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 0];
                    // When reading default configuration, per-channel modes are assumed regardless
                    // of the reply length.
                    if (isReadDefaultConfig) isHasDimmingModeInEachChannel = true;
                }
                else
                {
                    DimmingMode = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 0];
                }
                // Cleared first, so a device that no longer matches the type list or firmware text
                // drops the flag.
                isHasDimmingModeProblem = false;
                if (DimmerDeviceType.DimmerTraidingLeadingProblemDeviceTypeList.Contains(DeviceType))
                {
                    // The firmware string is fetched only when it is still empty, because the
                    // check below depends on it.
                    if (FirmwareVersion == null || FirmwareVersion.Trim() == "")
                    {
                        // If the firmware read fails, the whole curve read returns false before
                        // any profile is stored.
                        if (ReadDeviceFireWare() == false) return false;
                    }
                    // Firmware whose version text contains "2017/07" sets isHasDimmingModeProblem.
                    if (FirmwareVersion.Contains("2017/07")) isHasDimmingModeProblem = true;
                }
                // Profiles always start at offset 1. Per-channel modes follow after intMaxValue
                // profile bytes, so the reply layout depends on intMaxValue matching the device.
                if (isHasDimmingModeInEachChannel)
                {
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        (myLightDimmerList[i] as LightDimmer).DimmingProfile = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + i];

                    }
                    // The per-channel modes start right after the intMaxValue profile bytes. With
                    // 4 channels they sit at parameter offsets 5 to 8.
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        (myLightDimmerList[i] as LightDimmer).DimmingMode = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + intMaxValue + i];
                        // Any per-channel mode above 1 is stored as 0.
                        if ((myLightDimmerList[i] as LightDimmer).DimmingMode > 1)
                            (myLightDimmerList[i] as LightDimmer).DimmingMode = 0;
                    }
                }
                else
                {
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        (myLightDimmerList[i] as LightDimmer).DimmingProfile = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + i];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
            {
                return false;
            }
            AckBuf = null;
            isSaveDimmingModeAndCurve = false;
            return true;
        }
        //0~10V输出的模式读取
        public bool Read0_10VWorkType()
        {
            // Sends one request per channel in list order. Any failure stops the loop, except the
            // single retry below.
            for (int i = 0; i < myLightDimmerList.Count; i++)
            {
                byte[] AckBuf = null;
                // The request is 0x01, a second byte of 0x00 (or 0x01 for bRD0610E464Old), and the
                // channel LoopID.
                byte[] TcpBuf ={
                        //固定值 0?
                        0x01,0x00, //读-写 0-写 1-读
                        (byte)myLightDimmerList[i].LoopID
                        //回路
                    };
                // Devices marked by bRD0610E464Old expect 0x01 in the second request byte.
                if (bRD0610E464Old == true) TcpBuf[1] = 0x01;
                AckBuf = TcpBuf;
                // The reply is read at absolute bytes 31 (curve) and 32 (output type), not
                // relative to the parameter position.
                if (HDLUDP.AddBufToSndList(ref AckBuf, 58468,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    (myLightDimmerList[i] as LightDimmer).DimmingProfile = AckBuf[31];
                    (myLightDimmerList[i] as LightDimmer).OutPutTypeFor0To10V = AckBuf[32];
                    // An output type above 2 is treated as 0.
                    if ((myLightDimmerList[i] as LightDimmer).OutPutTypeFor0To10V > 2)
                        (myLightDimmerList[i] as LightDimmer).OutPutTypeFor0To10V = 0;
                    CommonFunction.TimeBetwnNext(10, this);
                    (myLightDimmerList[i] as LightDimmer).isSave0To10VOutputTypeAndCurve = false;
                }
                else
                {
                    // This retry path applies only to the first channel and only while the flag is
                    // clear. It sets bRD0610E464Old and assigns i = -1, so the continue restarts
                    // the loop at channel 0. The request then carries 0x01 in byte 1. Once the
                    // flag is set, this branch cannot trigger again and any failure returns false.
                    if (AckBuf[1] == 0 && i == 0)
                    {
                        bRD0610E464Old = true;
                        i = -1;
                        continue;
                    }
                    // A failure on a later channel returns at once. Earlier channels keep the
                    // values already stored.
                    return false;
                }
            }
            return true;
        }
        //读取基础的的类型的回路名称
        public bool ReadDimmerChannelRemark()
        {
            //扩展回路
            if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))//DALI LED调光器模块 灯带DT6灯带DT8的回路
            {
                // Extended channels use LoopIDs 65 to 80. They are named from
                // myZoneRemark[LoopID-65] when set, otherwise "(LoopID-64)-..." (for example 65
                // gives "1-..."). Existing ones are kept.
                for (byte i = 65; i <= 80; i++)
                {
                    if (myExtendChannels.Where(p => p.LoopID == i).Count() == 0)
                    {
                        LightDimmer tmp = new LightDimmer(DeviceGuid, ProjectGuid);
                        // The remark is used only when myZoneRemark has an entry at that position
                        // and its text is not blank. For LoopID 67 that is myZoneRemark[2].
                        if (myZoneRemark.Count > i - 65 && myZoneRemark[i - 65].Remark != null && myZoneRemark[i - 65].Remark.Trim() != "")
                            tmp.Name = myZoneRemark[i - 65].Remark;
                        else
                            tmp.Name = (i - 64).ToString() + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[(int)CommonUserControl.EnumLanguageModle.Broadcast].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[(int)CommonUserControl.EnumLanguageModle.SingleChannel].CurrentDisplay;
                        tmp.LoopID = i;
                        myExtendChannels.Add(tmp);
                    }
                }
            }
            // Channels missing from the list are created with LoopID 1..intMaxValue before their
            // remark is read.
            for (byte i = 1; i <= intMaxValue; i++)
            {
                LightBasic tmpLightCollection = null;
                // Channels are found by LoopID, not by position, so existing objects are reused
                // even if the list order differs.
                if (this.myLightDimmerList.Count > 0 && this.myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                {
                    tmpLightCollection = this.myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        // DALI types get LightDALI channels. Only the colour-temperature types
                        // also switch the channel type to LightDALI.
                        tmpLightCollection = new LightDALI(DeviceGuid, ProjectGuid);
                        //DALI的类型为DALI的灯具了
                        if (DimmerDeviceType.DALIDimmerDeviceTypeWithColorTemperature.Contains(DeviceType)) tmpLightCollection.Type = CommonEnum.FunctionList.LightDALI;
                    }
                    else
                    {
                        tmpLightCollection = new LightDimmer(DeviceGuid, ProjectGuid);
                    }
                    tmpLightCollection.LoopID = i;
                    // New channels are appended. If LoopID 2 is missing from a list holding 1 and
                    // 3, it ends up after 3.
                    this.myLightDimmerList.Add(tmpLightCollection);
                }
                // A failed remark read returns at once, so channels with a higher LoopID may not
                // have been created yet.
                if (ReadChannelRemark(tmpLightCollection) == false) return false;
                // Progress runs from 0 to 10 across the channels.
                OnProcess(i * 10 / intMaxValue);
            }

            return true;
        }
        //开关灯带迎光的时间设置(老版本高性能有)
        public bool ReadHighPerfoManceFire()
        {
            // The request has no payload. The reply holds one fire intensity byte per channel from
            // absolute offset 25.
            byte[] AckBuf = null;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61432,
               SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // The read loops over the list count, while SaveHighPerfoManceFire loops over
                // intMaxValue.
                for (int i = 0; i < myLightDimmerList.Count; i++)
                {
                    // Default configuration uses 100 for every channel.
                    if (isReadDefaultConfig) (myLightDimmerList[i] as LightDimmer).FireIntensity = 100;
                    else (myLightDimmerList[i] as LightDimmer).FireIntensity = AckBuf[25 + i];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            AckBuf = null;
            isSaveFireIntensity = false;
            return true;
        }
        //开关灯带迎光的时间设置(老版本高性能有)
        public bool SaveHighPerfoManceFire()
        {
            // No subcommand byte, just one value per channel, so the list needs at least
            // intMaxValue entries.
            byte[] TcpBuf = new byte[intMaxValue];
            for (int i = 0; i < intMaxValue; i++)
            {
                TcpBuf[i] = (myLightDimmerList[i] as LightDimmer).FireIntensity;
            }
            byte[] AckBuf = TcpBuf;
            // Write command for the values that ReadHighPerfoManceFire reads with 61432.
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61434,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            AckBuf = null;
            isSaveFireIntensity = false;
            return true;
        }
        #region read
        /// <summary>
        /// 保存自定义曲线
        /// </summary>
        /// <returns></returns>
        public bool SaveCustomCurve(DeviceReadPageDefine PageIndex)
        {
            byte[] TcpBuf = null;
            //只有支持的时候才读（这里主要指带曲线的调光模块）
            if (DimmerDeviceType.DimmerWithCustomCurveDeviceType.Contains(DeviceType))
            {
                // DALI types send the single curve byte first. If that fails, no curve points are
                // sent.
                if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCurveForDALI)
                    {
                        TcpBuf = new byte[] { 0, CurveForDALI };
                        // TcpBuf is passed by ref and may be replaced by the reply, so a new
                        // buffer is built for each request below.
                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 5374, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            isSaveCurveForDALI = false;
                        }
                        else
                            return false;
                    }
                }
                // Each curve is sent only on a full save or when its own isSaveCurve is set. A
                // failure returns false and later curves are not sent.
                foreach (var tmpKey in myDimmingCurveSetting)
                {
                    DimmingCurveSetting tmpDimmingCurveSetting = tmpKey;
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmpDimmingCurveSetting.isSaveCurve)
                    {
                        // 52 bytes: curve id, part number 1, then curve points 0 to 49.
                        TcpBuf = new byte[52];
                        TcpBuf[0] = tmpDimmingCurveSetting.ID;
                        TcpBuf[1] = 1;
                        // A curve has 101 points, sent as 50 points in part 1 and 51 in part 2.
                        // CurveData must hold at least 101 entries, or Array.Copy throws.
                        Array.Copy(tmpDimmingCurveSetting.CurveData.ToArray(), 0, TcpBuf, 2, 50);
                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 58882, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        //第二次指令
                        TcpBuf = new byte[53];
                        TcpBuf[0] = tmpDimmingCurveSetting.ID;
                        TcpBuf[1] = 2;
                        // Part 2 carries points 50 to 100, which is 51 bytes, or 53 with the two
                        // header bytes.
                        Array.Copy(tmpDimmingCurveSetting.CurveData.ToArray(), 50, TcpBuf, 2, 51);
                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 58882, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                        // The flag is cleared only after both parts are sent.
                        tmpDimmingCurveSetting.isSaveCurve = false;
                    }
                }
                TcpBuf = null;
            }
            return true;
        }
        //读取自定义曲线
        public bool ReadCustomCurve()
        {
            byte[] TcpBuf = null;
            byte[] AckBuf = null;
            //只有支持的时候才读
            if (DimmerDeviceType.DimmerWithCustomCurveDeviceType.Contains(this.DeviceType))
            {
                if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                {
                    TcpBuf = new byte[2];
                    TcpBuf[0] = 1;
                    AckBuf = TcpBuf;
                    if (HDLUDP.AddBufToSndList(ref AckBuf, 5374, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Byte 26 carries the DALI curve value. The write form sends {0, value},
                        // and the read form sends {1, 0}.
                        CurveForDALI = AckBuf[26];
                        CommonFunction.TimeBetwnNext(10, this);
                        isSaveCurveForDALI = false;
                    }
                    else
                        return false;
                }
                // Existing curves are dropped before reading. If a later request fails, the
                // collection is left partly filled.
                myDimmingCurveSetting.Clear();
                for (byte i = 1; i <= 2; i++)
                {
                    // Curve 2 is read only for types in the two-curve list.
                    if (i == 2 && !DimmerDeviceType.DimmerWithTwoCustomCurveDeviceType.Contains(this.DeviceType))
                        continue;
                    // A new curve object is built for each id and added only after both parts are
                    // read, so a curve that fails to read never appears in the collection.
                    DimmingCurveSetting tmpDimmingCurveSetting = new DimmingCurveSetting();
                    tmpDimmingCurveSetting.ID = i;
                    // The request is the curve id, then the part number. The reply's points start
                    // at parameter offset 1.
                    TcpBuf = new byte[2];
                    TcpBuf[0] = i;
                    TcpBuf[1] = 1;
                    AckBuf = TcpBuf;
                    if (HDLUDP.AddBufToSndList(ref AckBuf, 58880, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {

                        for (int ia = 0; ia < 50; ia++)
                        {
                            // The default curve is linear over 0..255. For example, point 50 gives
                            // 255*50/100 = 127 and point 100 gives 255.
                            if (isReadDefaultConfig) tmpDimmingCurveSetting.CurveData.Add((byte)(255 * ia / 100));
                            else tmpDimmingCurveSetting.CurveData.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + ia]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    //第二次指令
                    TcpBuf = new byte[2];
                    TcpBuf[0] = i;
                    TcpBuf[1] = 2;
                    AckBuf = TcpBuf;
                    if (HDLUDP.AddBufToSndList(ref AckBuf, 58880, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        for (int ib = 0; ib < 51; ib++)
                        {
                            // Second-part defaults continue from point 50, so ib 0 maps to point
                            // 50 and ib 50 maps to point 100 (255).
                            if (isReadDefaultConfig) tmpDimmingCurveSetting.CurveData.Add((byte)(255 * (50 + ib) / 100));
                            else tmpDimmingCurveSetting.CurveData.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + ib]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    // A freshly read curve is marked unchanged before it is added.
                    tmpDimmingCurveSetting.isSaveCurve = false;
                    // Adding raises the collection change, which attaches the curve's property
                    // handler and announces the change.
                    myDimmingCurveSetting.Add(tmpDimmingCurveSetting);
                }
                TcpBuf = null; AckBuf = null;
            }
            return true;
        }
        //读取设备缺省设置
        public void ReadDimmerDefaulConfig()
        {
            // Runs the full read. What changes with defaults depends on isReadDefaultConfig, which
            // this method does not set.
            this.ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }
        //获取DALI灯具的地址列表
        public bool GetDALIBallastsAddressList()
        {
            //清除之前遗留的消息
            UDPReceive.CMD_A008Queue.Clear();
            int iResendSecond = 0;
            bool bolTmp = false;
            // Each round sends the request again and waits up to 8000 ms for a reply in
            // CMD_A008Queue. After 5 timed-out rounds the method returns false. A dequeued entry
            // with no data is ignored and waiting continues in the same round.
            while (!bolTmp)
            {
                //配置参数地址列表
                byte[] TcpBuf ={
                                0x01 ,//写地址列表配置
                                0x00 //读取地址列表配置
                            };
                // The 8000 ms wait is measured from oldTime, taken just before each send.
                DateTime oldTime = DateTime.Now;
                DateTime tmpTime = DateTime.Now;
                // The result of the send is not checked. The reply is taken from
                // UDPReceive.CMD_A008Queue below.
                HDLUDP.AddBufToSndList(ref TcpBuf, 40968,
                    SubnetID, DeviceID, false, false, false, DeviceIP, this);
                while (!bolTmp)
                {
                    tmpTime = DateTime.Now;
                    if (ControlCommonFunction.Compare(tmpTime, oldTime) > 8000)//超时处理
                    {
                        iResendSecond++;
                        if (iResendSecond >= 5)
                        {
                            return false;
                        }
                        // Break leaves the inner wait, and the outer loop sends the request again.
                        break;
                    }
                    //判断是否有队列
                    if (UDPReceive.CMD_A008Queue.Count > 0)
                    {
                        // Progress is set to 1 each time a queued reply is taken, even one that is
                        // ignored.
                        OnProcess(1);
                        AppSession tmp = UDPReceive.CMD_A008Queue.Dequeue();
                        if (tmp != null && tmp.BytesData != null)
                        {//显示总数

                            // Copies 64 bytes, one per DALI short address, from the reply's
                            // parameter area into arayReadBackAddressesList. A value of 0xff or
                            // 0x80 marks an occupied address.
                            Array.Copy(tmp.BytesData, HDLUDP.ReadHDLUDP_ReceiveParaPosition, arayReadBackAddressesList, 0, arayReadBackAddressesList.Length);
                            // Clearing drops the old ballast objects and everything refreshed into
                            // them, and raises a Reset change.
                            DALIBallastsList.Clear();
                            isSaveDALIAddresList = false;
                            int j = 0;
                            // The id is the bus address slot and the index is the position among
                            // occupied slots. For example, if slots 0 and 3 are occupied they
                            // become id 0/index 0 and id 3/index 1. The list is rebuilt from
                            // scratch on every successful read.
                            for (byte i = 0; i < arayReadBackAddressesList.Length; i++)
                            {
                                if (arayReadBackAddressesList[i] == 0xff || arayReadBackAddressesList[i] == 0x80)
                                {
                                    DALIChannelInfo tmpBallast = new DALIChannelInfo();
                                    tmpBallast.id = i;
                                    tmpBallast.index = (byte)j;
                                    tmpBallast.isNeedReadInfo = true;//第一次读取需要读取灯具信息
                                    tmpBallast.isNeedReadScene = true;//第一次读取场景信息，第一次执行的时候就自己已经执行过了
                                    j++;
                                    DALIBallastsList.Add(tmpBallast);
                                }
                            }
                            // Setting bolTmp ends both loops. The method returns true even when no
                            // slot is occupied and the list stays empty.
                            bolTmp = true;
                            break;
                        }
                    }
                }
            }
            return bolTmp;
        }
        //刷新某一个灯具当前的场景信息
        public bool RefreshOneDallastCurrentSceneInfo(DALIChannelInfo tmpBallast, CustomTask CustomTaskTmp = null)
        {
            // Any exception, such as a reply too short for the offsets read below, is written to
            // debug output and the method returns false.
            try
            {
                byte[] TcpBuf = null;
                byte[] AckBuf = null;
                TcpBuf = new byte[4];
                // The request is four bytes: 1, 0x07, the address, then the query byte.
                TcpBuf[0] = 1;
                TcpBuf[1] = 0x07;
                TcpBuf[2] = tmpBallast.id;
                // Address 0 is sent as 0x40 in the request byte. Every other id goes out
                // unchanged.
                if (TcpBuf[2] == 0) TcpBuf[2] = 0x40;
                TcpBuf[3] = 0x66;//0x63：读取3所有场景的亮色度信息 0x66-读取3所有场景的彩色信息
                AckBuf = TcpBuf;
                // All four request bytes are also passed as trailing arguments of the send.
                if (HDLUDP.AddBufToSndList(ref AckBuf, 58442,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2], TcpBuf[3]))
                {
                    //获取GroupID
                    tmpBallast.intGroupInfo = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 4];
                    tmpBallast.araySceneBrightness.Clear();
                    // Always stores exactly 16 scene brightness bytes, replacing the previous
                    // contents.
                    for (int i = 0; i < 16; i++)
                    {
                        tmpBallast.araySceneBrightness.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 5 + i]);
                    }
                }
                else
                {
                    return false;
                }
                // Reached only after a successful reply. A failed request returns false with the
                // flag still set.
                tmpBallast.isNeedReadScene = false;
                return true;
            }
            catch (Exception XE)
            {
                System.Diagnostics.Debug.WriteLine(XE.ToString());
                return false;
            }
        }
        //刷新某一个灯具的基本状态信息
        public bool RefreshOneDallastCurrentStatus(DALIChannelInfo tmpBallast, CustomTask CustomTaskTmp = null)
        {
            try
            {
                byte[] TcpBuf = null;
                byte[] AckBuf = null;
                TcpBuf = new byte[4];
                TcpBuf[0] = 1;
                TcpBuf[1] = 0x07;
                TcpBuf[2] = tmpBallast.id;
                // Address 0 is mapped to 0x40 in the request, the same as in the scene query.
                if (TcpBuf[2] == 0) TcpBuf[2] = 0x40;
                TcpBuf[3] = 0x65;//读取3个由该控制面板控制的灯具的基础亮色度信息 0x66-
                AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 58442,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2], TcpBuf[3]))
                {
                    //读取到后重置回标记不需要再读取
                    tmpBallast.isNeedReadInfo = false;
                    // The name is a fixed 20-byte field starting at parameter offset 3. Trailing
                    // spaces are trimmed.
                    byte[] bytName = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        bytName[i] = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + i];
                    }
                    tmpBallast.name = CommonFunction.Byte2String(bytName).Trim();
                    // After the 20-byte name, offsets 23 to 30 hold in order: type, status,
                    // current brightness, time and rate, minimum, maximum, on level and invalid
                    // level.
                    tmpBallast.bytLightType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 23];
                    tmpBallast.bytDeviceStatus = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 24];
                    tmpBallast.bytCurrentBrightness = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 25];
                    tmpBallast.bytDimmerTimeAndRate = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 26];
                    tmpBallast.bytMinDimmerLevel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 27];
                    tmpBallast.bytMaxDimmerLevel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 28];
                    tmpBallast.bytONBrightness = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 29];
                    tmpBallast.bytInvalidBrightness = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 30];
                    // Colour fields are present only for light type 0x08 or 0xff. Other types keep
                    // their previous colour values.
                    if (tmpBallast.bytLightType == 0x08 || tmpBallast.bytLightType == 0xff)
                    {
                        //彩色等其他灯具类型
                        tmpBallast.bytSupportColorType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 31];
                        tmpBallast.bytCurrentColorStatus = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 32];
                        tmpBallast.bytCurrentColorType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 33];
                        // The previous colour is cleared and replaced by six bytes from offsets 34
                        // to 39.
                        tmpBallast.bytCurrentColor.Clear();
                        for (int i = 0; i < 6; i++)
                        {
                            tmpBallast.bytCurrentColor.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 34 + i]);
                        }
                        // Bit 0x02 of the support type enables the four colour-temperature words.
                        bool bolTmp = (tmpBallast.bytSupportColorType & 0x02) == 0x02;
                        if (bolTmp)
                        {
                            // Each colour-temperature word is big-endian with the high byte first.
                            // For example, 0x0F,0xA0 gives 15*256+160 = 4000.
                            tmpBallast.intColdestCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 41] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 40] * 256;
                            tmpBallast.intWarmestCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 43] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 42] * 256;
                            tmpBallast.intColdestPCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 45] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 44] * 256;
                            tmpBallast.intWarmestPCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 47] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 46] * 256;
                        }
                        // The pause runs only for colour light types. Other types return without
                        // it.
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception XE)
            {
                System.Diagnostics.Debug.WriteLine(XE.ToString());
                return false;
            }
        }
        //上传当前DALi灯具状态信息
        public bool RefreshDallastsCurrentStatus(CustomTask CustomTaskTmp = null)
        {
            try
            {
                byte[] TcpBuf = null;
                byte[] AckBuf = null;
                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    // Runs only for the DALI2 type list. Other types return true without sending
                    // anything.
                    for (int i = 0; i < this.DALIBallastsList.Count; i++)
                    {
                        // Aborting stops the loop early, and the method still returns true.
                        if (CustomTaskTmp != null && CustomTaskTmp.IsAborting)
                        {
                            break;
                        }
                        // Builds the same four-byte status query as
                        // RefreshOneDallastCurrentStatus, once per ballast in list order.
                        TcpBuf = new byte[4];
                        TcpBuf[0] = 1;
                        TcpBuf[1] = 0x07;
                        TcpBuf[2] = this.DALIBallastsList[i].id;
                        // Address 0 is mapped to 0x40 in the request, the same as in the
                        // single-ballast queries.
                        if (TcpBuf[2] == 0) TcpBuf[2] = 0x40;
                        TcpBuf[3] = 0x65;//读取3个由该控制面板控制的灯具的基础云色度信息 0x66-
                        AckBuf = TcpBuf;
                        if (HDLUDP.AddBufToSndList(ref AckBuf, 58442,
                     SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2], TcpBuf[3]))
                        {
                            // Parsing matches RefreshOneDallastCurrentStatus, except that
                            // isNeedReadInfo is left as it is.
                            byte[] bytName = new byte[20];
                            for (int j = 0; j < 20; j++)
                            {
                                bytName[j] = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + j];
                            }
                            this.DALIBallastsList[i].name = CommonFunction.Byte2String(bytName).Trim();
                            this.DALIBallastsList[i].bytLightType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 23];
                            this.DALIBallastsList[i].bytDeviceStatus = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 24];
                            this.DALIBallastsList[i].bytCurrentBrightness = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 25];
                            this.DALIBallastsList[i].bytDimmerTimeAndRate = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 26];
                            this.DALIBallastsList[i].bytMinDimmerLevel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 27];
                            this.DALIBallastsList[i].bytMaxDimmerLevel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 28];
                            this.DALIBallastsList[i].bytONBrightness = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 29];
                            this.DALIBallastsList[i].bytInvalidBrightness = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 30];
                            if (this.DALIBallastsList[i].bytLightType == 0x08 || this.DALIBallastsList[i].bytLightType == 0xff)
                            {
                                //彩色等其他灯具类型
                                this.DALIBallastsList[i].bytSupportColorType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 31];
                                this.DALIBallastsList[i].bytCurrentColorStatus = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 32];
                                this.DALIBallastsList[i].bytCurrentColorType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 33];
                                this.DALIBallastsList[i].bytCurrentColor.Clear();
                                for (int j = 0; j < 6; j++)
                                {
                                    this.DALIBallastsList[i].bytCurrentColor.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 34 + j]);
                                }
                                bool bolTmp = (this.DALIBallastsList[i].bytSupportColorType & 0x02) == 0x02;
                                if (bolTmp)
                                {
                                    this.DALIBallastsList[i].intColdestCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 41] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 40] * 256;
                                    this.DALIBallastsList[i].intWarmestCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 43] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 42] * 256;
                                    this.DALIBallastsList[i].intColdestPCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 45] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 44] * 256;
                                    this.DALIBallastsList[i].intWarmestPCT = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 47] + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 46] * 256;
                                }
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                        }
                        else
                        {
                            // A failed ballast ends the refresh with false. Ballasts earlier in
                            // the list keep their new values.
                            return false;
                        }
                        // Progress equals the ballast index, so it is only meaningful for lists
                        // shorter than 100.
                        this.OnProcess(i);
                    }
                }
                return true;
            }
            catch (Exception XE)
            {
                System.Diagnostics.Debug.WriteLine(XE.ToString());
                return false;
            }
        }
        //读取组/区域（DALI2)
        public bool ReadDali2ZoneOrGroup()
        {
            // Subcommand 13 returns 16 group type bytes, one for each group id from 1 to 16.
            byte bytTmp = 13;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < 16; i++)
                {
                    // A new object is built for every id but kept only when no group with that id
                    // exists yet.
                    DALIGroupObj tmp = new DALIGroupObj();
                    tmp.id = (byte)(i + 1);
                    tmp.bytType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                    // Any group type above 0x10 is reset to 0 unless it is 0xf0 (240). Groups of
                    // type 240 are the ones whose member lists are read and saved separately.
                    if (tmp.bytType > 0x10 && tmp.bytType != 0xf0)
                        tmp.bytType = 0;
                    // Existing group objects keyed by id are updated in place, so handlers
                    // attached when they were added stay attached.
                    DALIGroupObj tmpGroupObj = DALIGroupLists.Where(P => P.id == tmp.id).FirstOrDefault();
                    if (tmpGroupObj == null)
                    {
                        DALIGroupLists.Add(tmp);
                    }
                    else
                    {
                        tmpGroupObj.bytType = tmp.bytType;
                    }
                }
                isSaveDali2ZoneOrGroup = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            // AckBuf still holds the previous reply when it is passed as the payload of this
            // request.
            if (HDLUDP.AddBufToSndList(ref AckBuf, 4,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                byte intmaxGroupID = 0;
                // The highest group id is the id of the last entry, in list order, whose type is
                // not 240. TotalArea changes only when such an entry exists.
                if (DALIGroupLists.Where(p => p.bytType != 240).FirstOrDefault() is DALIGroupObj)
                {
                    List<DALIGroupObj> tmpList = DALIGroupLists.Where(p => p.bytType != 240).ToList();
                    intmaxGroupID = tmpList[tmpList.Count - 1].id;
                    this.TotalArea = intmaxGroupID;
                }
                // Loops over MaxChannelCount and looks each channel up by LoopID. Channels that
                // are not found are skipped.
                for (int i = 0; i < MaxChannelCount; i++)
                {
                    LightBasic tmpPanelLogical = this.myLightDimmerList.FirstOrDefault(p => p.LoopID == i + 1);
                    if (tmpPanelLogical != null)
                    {
                        int itmpMaxCount = MaxChannelCount;
                        if (itmpMaxCount > 16) itmpMaxCount = 16;
                        // A zone id is accepted only if it is no greater than min(MaxChannelCount,
                        // 16) and no greater than that highest group id. Anything else becomes 0.
                        // For example, with 64 channels and a last regular group of 5, a reported
                        // zone of 7 is stored as 0.
                        if ((AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i] <= itmpMaxCount) && AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i] <= intmaxGroupID)
                            tmpPanelLogical.ZoneID = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                        else
                            tmpPanelLogical.ZoneID = 0;
                    }
                }
            }
            else
                return false;
            CommonFunction.TimeBetwnNext(20, this);
            //读取备注
            this.myZoneRemark.Clear();
            // One remark is read per group entry. myZoneRemark is cleared first, so its position
            // i-1 matches group id i.
            for (byte i = 1; i <= this.DALIGroupLists.Count; i++)
            {
                // The remark is added before its request, so a failure leaves a blank remark at
                // the end of myZoneRemark.
                ZoneRemark tmpZoneRemark = new ZoneRemark();
                this.myZoneRemark.Add(tmpZoneRemark);
                //开始读场景备注
                TcpBuf = new byte[1];
                TcpBuf[0] = i;
                AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61450,
               SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
                {
                    byte[] bytName = new byte[20];
                    for (int j = 0; j < 20; j++)
                    {
                        bytName[j] = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + j];
                    }
                    // Remarks are stored untrimmed. ReadDimmerChannelRemark trims them only to
                    // test for blank text.
                    tmpZoneRemark.Remark = CommonFunction.Byte2String(bytName);
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }
        //保存组/区域（DALI2)
        public bool SaveDali2ZoneOrGroup(DeviceReadPageDefine PageIndex)
        {
            if (isSaveDali2ZoneOrGroup || PageIndex == DeviceReadPageDefine.AllInfo)
            {
                // Always 16 type bytes. Groups beyond the list count are sent as 0.
                byte[] TcpBuf = new byte[1 + 16];
                // The same subcommand that ReadDali2ZoneOrGroup reads, followed by one type byte
                // per group.
                TcpBuf[0] = 13;
                // The list must hold at most 16 groups, in id order, to fit the 17-byte buffer.
                for (int i = 0; i < DALIGroupLists.Count; i++)
                {
                    TcpBuf[i + 1] = DALIGroupLists[i].bytType;
                }
                byte[] AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveDali2ZoneOrGroup = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
        //读取区域/组DALI2的功能类型
        public bool ReadDali2ZoneOrGroupFunctionType()
        {
            // Subcommand 18 returns one function type byte per group, in group order.
            byte bytTmp = 18;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < 16; i++)
                {
                    // Assumes DALIGroupLists already holds at least 16 entries, so the zone/group
                    // read has to come first, as in ReadChannelInfo.
                    DALIGroupLists[i].bytFunctionType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i];
                }
                isSaveDali2ZoneOrGroupFunctionType = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }
        //保存区域/组DALI2的功能类型
        public bool SaveDali2ZoneOrGroupFunctionType(DeviceReadPageDefine PageIndex)
        {
            if (isSaveDali2ZoneOrGroupFunctionType || PageIndex == DeviceReadPageDefine.AllInfo)
            {
                // Same 17-byte layout as the group type save, with subcommand 18 in byte 0.
                byte[] TcpBuf = new byte[1 + 16];
                TcpBuf[0] = 18;
                for (int i = 0; i < DALIGroupLists.Count; i++)
                {
                    TcpBuf[i + 1] = DALIGroupLists[i].bytFunctionType;
                }
                byte[] AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveDali2ZoneOrGroupFunctionType = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
        //读取回路DT8最低CT
        public bool ReadDali2ChannelCTLowest()
        {
            byte bytTmp = 14;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Each request carries 32 two-byte big-endian values, and subcommands 14 and 15
                // together cover channels 1 to 64. myLightDimmerList must hold at least 64
                // entries.
                for (int i = 0; i < 32; i++)
                {
                    // Default configuration gives 0. Otherwise the word is high byte first, so
                    // 0x0B, 0xB8 gives 11*256+184 = 3000.
                    if (isReadDefaultConfig) myLightDimmerList[i].bytExtendedParam1 = 0;
                    else myLightDimmerList[i].bytExtendedParam1 = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i * 2] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + i * 2];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            // The second half, subcommand 15, fills list positions 32 to 63.
            bytTmp = 15;
            TcpBuf = new byte[] { bytTmp };
            AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < 32; i++)
                {
                    if (isReadDefaultConfig) myLightDimmerList[i + 32].bytExtendedParam1 = 0;
                    else myLightDimmerList[i + 32].bytExtendedParam1 = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i * 2] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + i * 2];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            // Both lowest and highest CT share isSaveDALICTRange. A read of either one clears it.
            isSaveDALICTRange = false;
            AckBuf = null;
            return true;
        }
        //保存回路DT8最低CT
        public bool SaveDali2ChannelCTLowest(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDALICTRange)
            {
                // 65 bytes: the subcommand, then 32 two-byte words.
                byte[] TcpBuf = new byte[1 + 32 * 2];
                TcpBuf[0] = 14;
                for (int i = 0; i < 32; i++)
                {
                    // The high byte is value/256 and the low byte is value%256, e.g. 4000 gives 15
                    // and 160. Convert.ToByte throws for values of 65536 or more.
                    TcpBuf[i * 2 + 1] = Convert.ToByte(myLightDimmerList[i].bytExtendedParam1 / 256);
                    TcpBuf[i * 2 + 2] = Convert.ToByte(myLightDimmerList[i].bytExtendedParam1 % 256);
                }
                byte[] AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
                // The second half uses subcommand 15 for list positions 32 to 63.
                TcpBuf = new byte[1 + 32 * 2];
                TcpBuf[0] = 15;
                for (int i = 0; i < 32; i++)
                {
                    TcpBuf[i * 2 + 1] = Convert.ToByte(myLightDimmerList[i + 32].bytExtendedParam1 / 256);
                    TcpBuf[i * 2 + 2] = Convert.ToByte(myLightDimmerList[i + 32].bytExtendedParam1 % 256);
                }
                AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            // This save leaves isSaveDALICTRange set, so SaveDali2ChannelCTHighest, which
            // SaveDeviceConfig calls next, still sees the flag and then clears it.
            return true;
        }
        //读取回路DT8最高色温CT
        public bool ReadDali2ChannelCTHighest()
        {
            byte bytTmp = 16;
            byte[] TcpBuf = { bytTmp };
            byte[] AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Each request carries 32 two-byte big-endian values, and subcommands 16 and 17
                // together cover channels 1 to 64. myLightDimmerList must hold at least 64
                // entries.
                for (int i = 0; i < 32; i++)
                {
                    // The highest CT is stored in bytExtendedParam2. The lowest CT uses
                    // bytExtendedParam1.
                    if (isReadDefaultConfig) myLightDimmerList[i].bytExtendedParam2 = 0;
                    else myLightDimmerList[i].bytExtendedParam2 = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i * 2] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + i * 2];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            bytTmp = 17;
            TcpBuf = new byte[] { bytTmp };
            AckBuf = TcpBuf;
            if (HDLUDP.AddBufToSndList(ref AckBuf, 61462,
             SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < 32; i++)
                {
                    if (isReadDefaultConfig) myLightDimmerList[i + 32].bytExtendedParam2 = 0;
                    else myLightDimmerList[i + 32].bytExtendedParam2 = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + i * 2] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + i * 2];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            // Because the flag is shared, this also clears any pending change to the lowest CT.
            isSaveDALICTRange = false;
            AckBuf = null;
            return true;
        }
        //保存回路DT8最高色温CT
        public bool SaveDali2ChannelCTHighest(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDALICTRange)
            {
                byte[] TcpBuf = new byte[1 + 32 * 2];
                TcpBuf[0] = 16;
                for (int i = 0; i < 32; i++)
                {
                    // The high and low byte are split the same way, with the same 65535 ceiling.
                    TcpBuf[i * 2 + 1] = Convert.ToByte(myLightDimmerList[i].bytExtendedParam2 / 256);
                    TcpBuf[i * 2 + 2] = Convert.ToByte(myLightDimmerList[i].bytExtendedParam2 % 256);
                }
                byte[] AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
                TcpBuf = new byte[1 + 32 * 2];
                TcpBuf[0] = 17;
                for (int i = 0; i < 32; i++)
                {
                    TcpBuf[i * 2 + 1] = Convert.ToByte(myLightDimmerList[i + 32].bytExtendedParam2 / 256);
                    TcpBuf[i * 2 + 2] = Convert.ToByte(myLightDimmerList[i + 32].bytExtendedParam2 % 256);
                }
                AckBuf = TcpBuf;
                if (HDLUDP.AddBufToSndList(ref AckBuf, 61464,
                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(10, this);
                    // The shared CT flag is cleared only after the second half of the highest CT
                    // has been sent.
                    this.isSaveDALICTRange = false;
                }
                else
                    return false;
            }
            return true;
        }
        //读取DALI组信息
        public bool ReadDaliGroupChannelInfo()
        {
            byte[] AckBuf = null;
            byte[] TcpBuf = null;
            // With an empty group list, for example before ReadDali2ZoneOrGroup has run, nothing
            // is read and the method returns true.
            if (DALIGroupLists.Count > 0)
            {
                for (int i = 0; i < DALIGroupLists.Count; i++)
                {
                    // Only groups of type 240 carry member lists.
                    if (DALIGroupLists[i].bytType != 240) continue;
                    // The group id is the only request byte, and it is also passed as the last
                    // argument of the send.
                    TcpBuf = new byte[1] { DALIGroupLists[i].id };
                    AckBuf = TcpBuf;
                    if (HDLUDP.AddBufToSndList(ref AckBuf, 4100,
           SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
                    {
                        // Members are cleared only after a successful reply. The Clear raises a
                        // Reset, which re-raises as a group change.
                        DALIGroupLists[i].group.Clear();
                        // The first parameter byte is the member count, and the members follow
                        // from offset 1.
                        int iCount = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition];
                        // A member count above 64 is treated as no members.
                        if (iCount > 64)
                        {
                            iCount = 0;
                        }
                        for (int j = 0; j < iCount; j++)
                        {
                            // Members are stored as decimal strings of the address byte. Saving
                            // converts them back with Convert.ToByte, which throws on text outside
                            // 0..255.
                            DALIGroupLists[i].group.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1 + j].ToString());
                        }
                        DALIGroupLists[i].isSaveGroupInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }
        //保存DALI组信息
        public bool SaveDaliGroupChannelInfo(DeviceReadPageDefine PageIndex)
        {
            byte[] TcpBuf = null;
            if (DALIGroupLists.Count > 0)
            {
                for (int i = 0; i < DALIGroupLists.Count; i++)
                {
                    // Only groups of type 240 carry member lists, the same as on read.
                    if (DALIGroupLists[i].bytType != 240) continue;
                    if (PageIndex == DeviceReadPageDefine.AllInfo || DALIGroupLists[i].isSaveGroupInfo)
                    {
                        // Layout is group id, member count, then one byte per member. For example,
                        // members "3" and "10" give {id, 2, 3, 10}.
                        TcpBuf = new byte[2 + DALIGroupLists[i].group.Count];
                        TcpBuf[0] = DALIGroupLists[i].id;
                        TcpBuf[1] = (byte)DALIGroupLists[i].group.Count;
                        for (int j = 0; j < DALIGroupLists[i].group.Count; j++)
                        {
                            TcpBuf[2 + j] = Convert.ToByte(DALIGroupLists[i].group[j]);
                        }
                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 4102,
           SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true))
                        {
                            DALIGroupLists[i].isSaveGroupInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 读取设备缺省设置
        /// </summary>
        /// <param name="PageIndex">0:表示所有需要读取的,1:表示只读取本面板上能操作的参数,如回路,场景名称 2:序列</param>
        /// <returns>停止读取是返回false,否则返回true</returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //通用内容读取V1-2
            if (DimmerDeviceType.DimmerModuleThirdPartVirtualList.Contains(DeviceType) == false)
            {
                // Third-party virtual types skip the common basic read.
                if (ReadDeviceBasciCommonConfig(PageIndex) == false) { return false; }
            }
            byte[] TcpBuf = null;
            byte[] AckBuf = null;

            // The channel page covers channel settings, the broadcast channel, custom curves and
            // temperature.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.DimmerChannle)
            {
                // Inside this block the condition always evaluates to true, so ReadChannelInfo
                // always runs when this page is read.
                if (!(PageIndex != DeviceReadPageDefine.AllInfo && ((PageIndex != DeviceReadPageDefine.DimmerChannle) || !this.isRefresh)) || PageIndex == DeviceReadPageDefine.DimmerChannle)
                    if (ReadChannelInfo() == false) { return false; }
                this.OnProcess(20);

                // Third-party virtual types skip both the broadcast channel read and the custom
                // curve read.
                if (!DimmerDeviceType.DimmerModuleThirdPartVirtualList.Contains(DeviceType))
                {
                    // Types without a broadcast channel have the flag forced off before the
                    // request.
                    if (DimmerDeviceType.DimmerWithoutBroadcast.Contains(DeviceType)) this.isHaveBroadcastChannel = false;
                    // isHaveBroadcastChannel carries over from earlier state. Types in
                    // DimmerWithoutBroadcast never reach the request.
                    if (isHaveBroadcastChannel)
                    {
                        //广播回路
                        if (HDLUDP.AddBufToSndList(ref AckBuf, 6150, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), true, this.DeviceIP, this))
                        {
                            // The first parameter byte of the reply is the broadcast channel
                            // setting.
                            BroadcastChannel = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition];
                            // A data length of 14 or more means a voltage type byte follows the
                            // broadcast channel.
                            if (AckBuf[16] >= 14)
                            {
                                isHaveVoltageType = true;
                                VoltageType = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1];
                            }
                            // Default configuration always marks the voltage type as present, even
                            // when the reply is short.
                            if (isReadDefaultConfig) isHaveVoltageType = true;
                            isSaveBroadcastChannel = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            // If the broadcast request fails, the device is treated as having no
                            // broadcast channel. The later save is then skipped too.
                            isHaveBroadcastChannel = false;
                        }
                    }
                    this.OnProcess(21);
                    //自定义曲线读取，有的带此功能，有的没有用，因此根据情况来读取
                    if (ReadCustomCurve() == false) { return false; }
                    this.OnProcess(22);
                }
                //温度这里不再判断是否跳过读取配置，
                if (DimmerDeviceType.DimmerModuleHasTemperatureDeviceTypeList.Contains(DeviceType))
                {
                    // ReadTemperatue returns nothing, so a failed temperature request does not
                    // stop the read. It only leaves strCurrentTemp empty.
                    ReadTemperatue();
                }
            }
            this.OnProcess(30);

            // Channel-remark-only types skip area, scenes and sequences entirely.
            if (!DimmerDeviceType.DimmerJustWithChannelRemark.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.DimmerChannle || PageIndex == DeviceReadPageDefine.GloadScene || PageIndex == DeviceReadPageDefine.GloadSequence)
                {
                    // The area count is read for every page that shows channels, scenes or
                    // sequences.
                    if (ReadTotalArea() == false) { return false; }
                }
                //读取场景情况
                if (ReadSceneInfo(PageIndex, 30) == false) { return false; }
                this.OnProcess(40);
                //读取自定义场景
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.GloadSequence)
                {
                    #region DALI的自己定义场景

                    // Only DALI types with custom scenes read sequences in this block.
                    if (DimmerDeviceType.DALIDimmerWithCustomSceneDeviceTyple.Contains(DeviceType))
                    {
                        int MaxCount = 16;
                        // 16 custom sequences by default, or 64 for the 64-scene type list.
                        if (DimmerDeviceType.DALIDimmerWith64CustomSceneDeviceTyple.Contains(DeviceType)) MaxCount = 64;
                        // Sequence ids run from 1 to MaxCount, and each id matches the sequence
                        // whose LoopID equals it.
                        for (byte i = 1; i <= MaxCount; i++)
                        {
                            LightSequenceClass tmpLightSequenceClass = null;
                            //DALI2读取是与Dimmer类似，与原来的DALI的读取方式不同，因此需要区分开来
                            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                            {
                                // DALI2 keeps its sequences in myLightSequenceClass and older DALI
                                // in myDALICustomSequence. SaveDeviceConfig uses the same split.
                                if (this.myLightSequenceClass.Count > 0 && this.myLightSequenceClass.Where(p => p.LoopID == i).Count() > 0)
                                {
                                    tmpLightSequenceClass = this.myLightSequenceClass.Where(p => p.LoopID == i).FirstOrDefault();
                                }
                                else
                                {
                                    // Missing sequences are created and appended, which raises a
                                    // collection change.
                                    tmpLightSequenceClass = new LightSequenceClass(DeviceGuid, ProjectGuid);
                                    tmpLightSequenceClass.LoopID = i;
                                    this.myLightSequenceClass.Add(tmpLightSequenceClass);
                                }
                            }
                            else
                            {
                                if (this.myDALICustomSequence.Count > 0 && this.myDALICustomSequence.Where(p => p.LoopID == i).Count() > 0)
                                {
                                    tmpLightSequenceClass = this.myDALICustomSequence.Where(p => p.LoopID == i).FirstOrDefault();
                                }
                                else
                                {
                                    tmpLightSequenceClass = new LightSequenceClass(DeviceGuid, ProjectGuid);
                                    tmpLightSequenceClass.LoopID = i;
                                    this.myDALICustomSequence.Add(tmpLightSequenceClass);
                                }
                            }
                            // ZoneID is always forced to 1 for these sequences.
                            tmpLightSequenceClass.ZoneID = 1;
                            // Only DALI2 sequences have a 20-byte name. It is read with 0xF028 and
                            // saved with 0xF030.
                            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                            {
                                TcpBuf = new byte[1];
                                TcpBuf[0] = i;
                                AckBuf = TcpBuf;
                                if (HDLUDP.AddBufToSndList(ref AckBuf, 0xF028,
    SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, i))
                                {
                                    byte[] bytName = new byte[20];
                                    for (int t = 0; t < 20; t++)
                                    {
                                        bytName[t] = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + t];
                                    }
                                    // The name bytes are converted without trimming.
                                    tmpLightSequenceClass.Name = CommonFunction.Byte2String(bytName);
                                    tmpLightSequenceClass.isSaveName = false;
                                }
                                else
                                    return false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            //读取是否激活，读取序列执行方式，执行步骤数，执行次数
                            TcpBuf = new byte[1];
                            TcpBuf[0] = i;
                            AckBuf = TcpBuf;
                            // The reply gives enable, byte 1, step count and run count at
                            // parameter offsets 0 to 3.
                            if (HDLUDP.AddBufToSndList(ref AckBuf, 0x1314,
                          SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
                            {
                                tmpLightSequenceClass.FunctionEnable = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 0];
                                //DALIV2的序列号模式定义没有用步间隔参数了
                                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                                {
                                    // On DALI2, byte 1 is the sequence mode, capped at 4. On other
                                    // types it is the step delay.
                                    tmpLightSequenceClass.SequenMode = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1];
                                    if (tmpLightSequenceClass.SequenMode > 4)
                                        tmpLightSequenceClass.SequenMode = 4;
                                }
                                else
                                    tmpLightSequenceClass.StepDeley = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1];
                                tmpLightSequenceClass.TotalStepCount = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 2];
                                // A total step count above 64 is treated as 0.
                                if (tmpLightSequenceClass.TotalStepCount > 64)
                                {
                                    tmpLightSequenceClass.TotalStepCount = 0;
                                }
                                tmpLightSequenceClass.RunTimes = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3];
                                // Steps are cleared before reading, so a failure below leaves a
                                // partial step list.
                                tmpLightSequenceClass.mySequenStepSetting.Clear();
                                // Cleared here, but it may be set again below when a run count of
                                // 255 is replaced.
                                tmpLightSequenceClass.isSaveSequenConfig = false;
                                //DALIDV2的读取序列步骤被改为每次8个，在原来的基础上进行了修改
                                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                                {
                                    // On DALI2, a run count above 99 is stored as 0.
                                    if (tmpLightSequenceClass.RunTimes > 99) tmpLightSequenceClass.RunTimes = 0;
                                    // DALI2 returns steps in up to 8 pages of 8. A page reporting
                                    // 0 steps ends the reading early.
                                    for (byte k = 0; k < 8; k++)
                                    {
                                        // The request is the sequence id and the page number from
                                        // 0 to 7.
                                        TcpBuf = new byte[2];
                                        TcpBuf[0] = i;
                                        TcpBuf[1] = k;
                                        AckBuf = TcpBuf;
                                        if (HDLUDP.AddBufToSndList(ref AckBuf, 0x14,
                                      SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1]))
                                        {
                                            // Parameter byte 1 is the step count on this page.
                                            if (AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1] == 0)
                                            {
                                                break;
                                            }
                                            // Steps start at parameter offset 2, and step j of the
                                            // page begins at 2+6*j. The third step therefore
                                            // starts at offset 14.
                                            for (int j = 0; j < AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 1]; j++)
                                            {
                                                LightSequenceClass.SequenStepSetting tmpSequenStepSetting = new LightSequenceClass.SequenStepSetting();
                                                // Each step takes 6 bytes: step id, 16-bit scene id,
                                                // and 16-bit run time, both big-endian.
                                                tmpSequenStepSetting.SequenStepID = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 2 + j * 6];
                                                tmpSequenStepSetting.StepSenceID = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + j * 6] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 4 + j * 6];
                                                tmpSequenStepSetting.intRunTime = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 5 + j * 6] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 6 + j * 6];
                                                tmpLightSequenceClass.mySequenStepSetting.Add(tmpSequenStepSetting);
                                            }
                                            CommonFunction.TimeBetwnNext(10, this);
                                        }
                                        else
                                            return false;
                                    }
                                }
                                else
                                {
                                    // Older DALI types read all step scenes of a sequence in one
                                    // request.
                                    TcpBuf = new byte[1];
                                    TcpBuf[0] = i;
                                    AckBuf = TcpBuf;
                                    if (HDLUDP.AddBufToSndList(ref AckBuf, 0x1310,
                                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0]))
                                    {
                                        // Older DALI types return one scene byte per step for
                                        // intMaxValue steps, with step ids numbered from 1.
                                        for (int j = 0; j < intMaxValue; j++)
                                        {
                                            LightSequenceClass.SequenStepSetting tmpSequenStepSetting = new LightSequenceClass.SequenStepSetting();
                                            tmpSequenStepSetting.SequenStepID = Convert.ToByte(j + 1);
                                            tmpSequenStepSetting.StepSenceID = AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + j];
                                            tmpLightSequenceClass.mySequenStepSetting.Add(tmpSequenStepSetting);
                                        }
                                        tmpLightSequenceClass.isSaveSequenStepInfo = false;
                                        CommonFunction.TimeBetwnNext(10, this);
                                    }
                                    else
                                        return false;
                                    // A run count of 255 is replaced by 0 and the sequence is
                                    // marked for saving, so the next save writes 0 back.
                                    if (tmpLightSequenceClass.RunTimes == 255)
                                    {
                                        tmpLightSequenceClass.RunTimes = 0;
                                        tmpLightSequenceClass.isSaveSequenConfig = true;
                                    }
                                }
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                            // Only types with colour temperature per step read it, and DALI2 types
                            // skip it.
                            if (DimmerDeviceType.DALIDimmerDeviceTypeWithCustomStepColorTemperature.Contains(DeviceType))
                            {
                                //读取色温,dali原来的读取与Dimmer也不同，相当于Dimmer放大4倍（之前是16这里是64）
                                if (!DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                                {
                                    // Non-DALI2 colour temperatures come in two parts (third byte
                                    // 0 and 1) of up to 32 big-endian words each, for 64 in total.
                                    TcpBuf = new byte[3];
                                    TcpBuf[0] = 200;
                                    TcpBuf[1] = i;
                                    TcpBuf[2] = 0;
                                    AckBuf = TcpBuf;
                                    if (HDLUDP.AddBufToSndList(ref AckBuf, 6618, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2]))
                                    {
                                        // ColorTemperature is cleared only before the first part.
                                        // The second part appends to it.
                                        tmpLightSequenceClass.ColorTemperature.Clear();
                                        for (int j = 0; j < 32; j++)
                                        {
                                            // Words are added only while the reply is long enough,
                                            // so a short reply yields fewer than 64 values.
                                            if (AckBuf.Length > HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + j * 2)
                                                tmpLightSequenceClass.ColorTemperature.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 2 + j * 2] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + j * 2]);
                                        }
                                        CommonFunction.TimeBetwnNext(10, this);
                                    }
                                    else
                                        return false;
                                    TcpBuf = new byte[3];
                                    TcpBuf[0] = 200;
                                    TcpBuf[1] = i;
                                    TcpBuf[2] = 1;
                                    AckBuf = TcpBuf;
                                    if (HDLUDP.AddBufToSndList(ref AckBuf, 6618, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2]))
                                    {
                                        for (int j = 0; j < 32; j++)
                                        {
                                            if (AckBuf.Length > HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + j * 2)
                                                tmpLightSequenceClass.ColorTemperature.Add(AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 2 + j * 2] * 256 + AckBuf[HDLUDP.ReadHDLUDP_ReceiveParaPosition + 3 + j * 2]);
                                        }
                                        CommonFunction.TimeBetwnNext(10, this);
                                        // The flag is cleared only after both parts are read.
                                        tmpLightSequenceClass.isSaveColorTemperature = false;
                                    }
                                    else
                                        return false;
                                }
                            }
                            // Progress moves from 40 to 50 across the sequences.
                            this.OnProcess(40 + i * 10 / MaxCount);
                        }
                    }
                    #endregion
                }
                #region 二线调光器的序列算是DALI的序列,V1.0以下调光模块仅支持场景的序列
                // Standard sequences are read only for types that are neither sequence-less nor
                // DALI. DALI types use the custom-sequence path above.
                if (!DimmerDeviceType.DimmerWithoutSequences.Contains(DeviceType) && !DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                {
                    if (ReadSequenInfo(PageIndex, 40) == false) { return false; }
                }
                #endregion
                this.OnProcess(50);
            }
            // The base class read runs last, and is skipped for third-party virtual types.
            if (!DimmerDeviceType.DimmerModuleThirdPartVirtualList.Contains(DeviceType))
            {
                // If the base read fails, the method returns false after the dimmer-specific data
                // has already been updated.
                if (base.ReadDeviceConfig(PageIndex) == false) { return false; }
            }
            this.OnProcess(100);
            AckBuf = null; TcpBuf = null;
            return true;
        }
        /// <summary>
        /// 保存设备缺省设置
        /// </summary>
        /// <param name="PageIndex">0:表示所有需要读取的,1:表示只读取本面板上能操作的参数,如回路,场景名称 2:序列</param>
        /// <returns>停止保存是返回false,否则返回true</returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] TcpBuf = null;
            // Third-party virtual types skip every save step, including the base save, and still
            // clear isDeviceInfoChanged below.
            if (!DimmerDeviceType.DimmerModuleThirdPartVirtualList.Contains(DeviceType))
            {
                // The base save runs first. A failure there stops the save before any
                // dimmer-specific data is written.
                if (base.SaveDeviceConfig(PageIndex) == false) { return false; }
                this.OnProcess(1);
                //广播回路保存
                if (isHaveBroadcastChannel)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveBroadcastChannel)
                    {
                        // Two bytes: the broadcast channel, then the voltage type. The voltage
                        // type is sent even when the device reported none.
                        TcpBuf = new byte[] { BroadcastChannel, VoltageType };
                        // A failed broadcast save does not stop the save, and the flag stays set.
                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 6152, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                        {
                            isSaveBroadcastChannel = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                    }
                }
                this.OnProcess(2);
                //提取回路部分
                foreach (var tmpKey in this.myLightDimmerList)
                {
                    //根据实际情况来保存数据
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmpKey.isSaveName)
                        if (SaveChannelReamrk(tmpKey) == false) { return false; }
                    // Progress assumes LoopID runs from 1 to intMaxValue.
                    this.OnProcess(2 + 10 * tmpKey.LoopID / intMaxValue);
                }
                this.OnProcess(12);
                // Channel-remark-only types save their remarks and nothing else.
                if (!DimmerDeviceType.DimmerJustWithChannelRemark.Contains(DeviceType))
                {
                    //最低亮度设置
                    if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveMinimum)
                        if (SaveMinimum() == false) { return false; }
                    this.OnProcess(13);
                    //最高亮度设置
                    if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveMaxLimit)
                        if (SaveMaxLimit() == false) { return false; }
                    this.OnProcess(14);
                    //最大亮度设置
                    if (!DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveMaxLevel)
                            if (SaveMaxLevel() == false) { return false; }
                    }
                    else
                    {
                        //保存失电异动亮度值
                        if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSavePowerFailureLevel)
                            if (SaveDALIFailedLevel() == false) { return false; }
                        //保存开机预光值
                        if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSavePowerOnLevel)
                            if (SaveDALIPowerOnLevel() == false) { return false; }
                    }
                    this.OnProcess(15);
                    if (DimmerDeviceType.DimmerHasCombinationDimmingLimit.Contains(DeviceType))
                    {
                        //组合调光时最低亮度限制
                        if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveMinnumWhenComDimming)
                            if (SaveChannelMinnumWhenComDiming() == false) { return false; }
                        this.OnProcess(16);
                    }
                    // The DALI2 order mirrors ReadChannelInfo: zone/group types, function types,
                    // members, support type, current type, time/rate, then CT range.
                    if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        if (SaveDali2ZoneOrGroup(PageIndex) == false) { return false; }
                        if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                        {
                            if (SaveDali2ZoneOrGroupFunctionType(PageIndex) == false) { return false; }
                        }
                        //DALI组信息
                        if (SaveDaliGroupChannelInfo(PageIndex) == false) { return false; }
                        //回路DALI支持类型(DT6?/DT8?)
                        if (SaveDALIChannelSupportType(PageIndex) == false) { return false; }
                        //	回路当前DALI支类型（DT6/DT8）
                        if (SaveDALIChannelCurrentType(PageIndex) == false) { return false; }
                        //回路控光时间和速率
                        if (SaveDALIDALIChannelDimmerTimeAndRate(PageIndex) == false) { return false; }
                        //修改DALI2的回路色温
                        if (SaveDali2ChannelCTLowest(PageIndex) == false) { return false; }
                        if (SaveDali2ChannelCTHighest(PageIndex) == false) { return false; }
                    }
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveDimmingModeAndCurve) && DimmerDeviceType.DimmerModuleV2DimCurve.Contains(DeviceType))
                    {
                        //保存（V1.0)的模式与曲线
                        if (SaveCurveAndDimmingMode() == false) { return false; }
                    }
                    this.OnProcess(17);
                    //MRDA带0~10V的类型的0~10V输出的模式设置
                    if (DimmerDeviceType.DimmerMRDAHas10VSpecial.Contains(DeviceType))
                    {
                        // Each 0-10 V channel is sent separately. Bytes 3 to 5 are fixed values
                        // that come before the curve and the output type.
                        foreach (var item in this.myLightDimmerList)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || (item as LightDimmer).isSave0To10VOutputTypeAndCurve)
                            {
                                TcpBuf = new byte[8] {
                                //固定值 0?
                                0x01,0x00, //读-写 0-写 1-读
                                (byte)item.LoopID,//回路
                                0x02, //开始设置
                                0x01, //未知
                                0x04,//未知
                                (item as LightDimmer).DimmingProfile, //S_Value曲线
                                (item as LightDimmer).OutPutTypeFor0To10V //对0~10V输出类型设置
                            };
                                // Uses the same second-byte override as the read of the 0-10 V
                                // mode.
                                if (bRD0610E464Old) TcpBuf[1] = 0x01;
                                if (HDLUDP.AddBufToSndList(ref TcpBuf, 58470,
                                     SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    (item as LightDimmer).isSave0To10VOutputTypeAndCurve = false;
                                }
                                else
                                    return false;
                            }
                        }
                    }
                    this.OnProcess(18);
                    if (DimmerDeviceType.DimmerHasChannelLink.Contains(DeviceType))
                    {
                        //通道对通道关系
                        if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveChannelLink)
                            if (SaveChannelLink() == false) { return false; }
                        this.OnProcess(19);
                    }
                    if (DimmerDeviceType.DimmerModuleOldHighPerfoManceHasFireSetting.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveFireIntensity)
                            if (SaveHighPerfoManceFire() == false) { return false; }
                        this.OnProcess(20);
                    }
                    // SaveCustomCurve checks the type lists and change flags itself, so it is
                    // called without a check here.
                    if (SaveCustomCurve(PageIndex) == false) { return false; }
                    this.OnProcess(21);
                    this.OnProcess(30);
                    if (SaveTotalArea(PageIndex) == false) { return false; }
                    if (SaveSceneInfo(PageIndex, 30) == false) { return false; }
                    this.OnProcess(40);
                    #region 二线调光器的序列算是DALI的序列,V1.0以下调光模块仅支持场景的序列
                    // Same type test as the sequence read, so standard sequences are saved only
                    // for the types that read them.
                    if (!DimmerDeviceType.DimmerWithoutSequences.Contains(DeviceType) && !DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        if (SaveSequenInfo(PageIndex, 40) == false) { return false; };
                    }
                    // Old (non-DALI2) DALI custom sequences use separate config, step, and
                    // colour-temperature commands.
                    if (DimmerDeviceType.DALIDimmerWithCustomSceneDeviceTyple.Contains(DeviceType) && !DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))//DALI的序列
                    {
                        //保存自定义场景
                        for (int i = 0; i < this.myDALICustomSequence.Count; i++)//DALI自定义场景的序列
                        {
                            LightSequenceClass tmpLightSequenceClass = this.myDALICustomSequence[i];
                            if (PageIndex == DeviceReadPageDefine.AllInfo || tmpLightSequenceClass.isSaveSequenConfig)
                            {
                                // Five bytes: sequence id, enable, step delay, step count and run
                                // count. These are the fields the 0x1314 read fills for older
                                // DALI.
                                TcpBuf = new byte[5];
                                TcpBuf[0] = (byte)tmpLightSequenceClass.LoopID;
                                TcpBuf[1] = tmpLightSequenceClass.FunctionEnable;
                                TcpBuf[2] = tmpLightSequenceClass.StepDeley;
                                TcpBuf[3] = tmpLightSequenceClass.TotalStepCount;
                                TcpBuf[4] = tmpLightSequenceClass.RunTimes;
                                if (HDLUDP.AddBufToSndList(ref TcpBuf, 0x1316,
                                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    tmpLightSequenceClass.isSaveSequenConfig = false;
                                }
                                else
                                    return false;
                            }
                            //保存步骤内容
                            if (PageIndex == DeviceReadPageDefine.AllInfo || tmpLightSequenceClass.isSaveSequenStepInfo)
                            {
                                // Carries one scene byte per step for intMaxValue steps.
                                // mySequenStepSetting must not hold more than intMaxValue entries,
                                // or the index runs past the buffer.
                                TcpBuf = new byte[1 + intMaxValue];
                                TcpBuf[0] = (byte)tmpLightSequenceClass.LoopID;
                                // StepSenceID values are cut to their low byte when copied into
                                // the buffer.
                                int[] tmpSequenStepSettings = tmpLightSequenceClass.mySequenStepSetting.Select(p => p.StepSenceID).ToList().ToArray();
                                for (int j = 0; j < tmpSequenStepSettings.Length; j++)
                                {
                                    TcpBuf[1 + j] = (byte)tmpSequenStepSettings[j];
                                }
                                if (HDLUDP.AddBufToSndList(ref TcpBuf, 0x1312,
                                  SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    tmpLightSequenceClass.isSaveSequenStepInfo = false;
                                }
                                else
                                    return false;
                            }
                            if (DimmerDeviceType.DALIDimmerDeviceTypeWithCustomStepColorTemperature.Contains(DeviceType))
                            {
                                //保存序列色温 
                                if (PageIndex == DeviceReadPageDefine.AllInfo || tmpLightSequenceClass.isSaveColorTemperature)
                                {
                                    // 3 header bytes plus 32 big-endian words, i.e. 67 bytes per
                                    // part. Missing values are sent as 0.
                                    TcpBuf = new byte[67];
                                    // Byte 0 is 200 and byte 2 is the part number, the same header
                                    // the colour-temperature read sends.
                                    TcpBuf[0] = 200;
                                    TcpBuf[1] = (byte)tmpLightSequenceClass.LoopID;
                                    TcpBuf[2] = 0;
                                    for (int j = 0; j < 32; j++)
                                    {
                                        if (tmpLightSequenceClass.ColorTemperature.Count > j)
                                        {
                                            // For example, 4000 is sent as 15 then 160.
                                            // Convert.ToByte throws for 65536 or more, and the
                                            // exception leaves this method.
                                            TcpBuf[3 + j * 2] = Convert.ToByte(tmpLightSequenceClass.ColorTemperature[j] / 256);
                                            TcpBuf[3 + j * 2 + 1] = Convert.ToByte(tmpLightSequenceClass.ColorTemperature[j] % 256);
                                        }
                                    }
                                    if (HDLUDP.AddBufToSndList(ref TcpBuf, 6620,
                                      SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2]))
                                    {
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else
                                        return false;
                                    TcpBuf = new byte[67];
                                    TcpBuf[0] = 200;
                                    TcpBuf[1] = (byte)tmpLightSequenceClass.LoopID;
                                    TcpBuf[2] = 1;
                                    for (int j = 0; j < 32; j++)
                                    {
                                        if (tmpLightSequenceClass.ColorTemperature.Count > 32 + j)
                                        {
                                            TcpBuf[3 + j * 2] = Convert.ToByte(tmpLightSequenceClass.ColorTemperature[32 + j] / 256);
                                            TcpBuf[3 + j * 2 + 1] = Convert.ToByte(tmpLightSequenceClass.ColorTemperature[32 + j] % 256);
                                        }
                                    }
                                    if (HDLUDP.AddBufToSndList(ref TcpBuf, 6620,
                                      SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, TcpBuf[0], TcpBuf[1], TcpBuf[2]))
                                    {
                                        CommonFunction.TimeBetwnNext(20, this);
                                        tmpLightSequenceClass.isSaveColorTemperature = false;
                                    }
                                    else
                                        return false;
                                }
                            }
                            // Progress is spread over 40 to 50 across the custom sequences.
                            this.OnProcess(40 + i * 10 / this.myDALICustomSequence.Count);
                        }
                    }
                    // DALI2 sequences are saved as name, then config, then steps in pages of
                    // eight.
                    if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        foreach (var item in this.myLightSequenceClass)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveName)//保存备注
                            {
                                // The name is truncated to 20 bytes. A shorter name is padded with
                                // zeros.
                                byte[] tmp = CommonFunction.StringToByte(item.Name);
                                // Byte 0 is the sequence id and the name follows from byte 1.
                                TcpBuf = new byte[21];
                                TcpBuf[0] = (byte)item.LoopID;
                                if (tmp.Length > 20) Array.Copy(tmp, 0, TcpBuf, 1, 20);
                                else Array.Copy(tmp, 0, TcpBuf, 1, tmp.Length);
                                if (HDLUDP.AddBufToSndList(ref TcpBuf, 0xF030,
                                SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    item.isSaveName = false;
                                }
                                else
                                    return false;
                            }
                            if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveSequenConfig)//激活与执行方式
                            {
                                // Same five-byte layout as the older DALI config, with the
                                // sequence mode in place of the step delay.
                                TcpBuf = new byte[5];
                                TcpBuf[0] = (byte)item.LoopID;
                                TcpBuf[1] = item.FunctionEnable;
                                TcpBuf[2] = item.SequenMode;
                                TcpBuf[3] = item.TotalStepCount;
                                TcpBuf[4] = item.RunTimes;
                                if (HDLUDP.AddBufToSndList(ref TcpBuf, 0x1316,
                                 SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    item.isSaveSequenConfig = false;
                                }
                                else
                                    return false;
                            }
                            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                            {
                                // The page count is count/8 rounded up. For example, 19 steps give
                                // 3 pages (8, 8, 3) and 16 steps give 2 pages of 8. With no steps,
                                // nothing is sent.
                                int ipageCount = item.mySequenStepSetting.Count / 8;
                                if (item.mySequenStepSetting.Count % 8 != 0)
                                {
                                    ipageCount++;
                                }
                                for (byte i = 0; i < ipageCount; i++)
                                {
                                    // Records whether any step on this page is marked changed.
                                    bool bolStep = false;
                                    if (i == ipageCount - 1)
                                    {
                                        int iLastStepCount = item.mySequenStepSetting.Count % 8;
                                        // When the count is an exact multiple of 8, the last page
                                        // is a full 8 rather than 0.
                                        if (item.mySequenStepSetting.Count > 0 && iLastStepCount == 0) iLastStepCount = 8;
                                        // The page buffer is 3 header bytes plus 6 per step, so a
                                        // last page of 3 steps gives 21 bytes.
                                        TcpBuf = new byte[3 + iLastStepCount * 6];
                                        TcpBuf[0] = (byte)item.LoopID;
                                        TcpBuf[1] = i;
                                        TcpBuf[2] = (byte)iLastStepCount;
                                        for (int j = 0; j < iLastStepCount; j++)
                                        {
                                            // Step i*8+j is the j-th step on page i. For page 2,
                                            // step 1 that is list position 17.
                                            TcpBuf[3 + 6 * j] = item.mySequenStepSetting[i * 8 + j].SequenStepID;
                                            TcpBuf[4 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].StepSenceID / 256);
                                            TcpBuf[5 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].StepSenceID % 256);
                                            TcpBuf[6 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].intRunTime / 256);
                                            TcpBuf[7 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].intRunTime % 256);
                                            if (item.mySequenStepSetting[i * 8 + j].isSaveSequenStepSetting) bolStep = true;
                                        }

                                    }
                                    else
                                    {
                                        // Full pages always hold 8 steps, which is 51 bytes.
                                        TcpBuf = new byte[3 + 8 * 6];
                                        TcpBuf[0] = (byte)item.LoopID;
                                        TcpBuf[1] = i;
                                        TcpBuf[2] = 8;
                                        for (int j = 0; j < 8; j++)
                                        {
                                            TcpBuf[3 + 6 * j] = item.mySequenStepSetting[i * 8 + j].SequenStepID;
                                            TcpBuf[4 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].StepSenceID / 256);
                                            TcpBuf[5 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].StepSenceID % 256);
                                            TcpBuf[6 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].intRunTime / 256);
                                            TcpBuf[7 + 6 * j] = (byte)(item.mySequenStepSetting[i * 8 + j].intRunTime % 256);
                                            if (item.mySequenStepSetting[i * 8 + j].isSaveSequenStepSetting) bolStep = true;
                                        }
                                    }
                                    // A page is sent on a full save, or when any step on it is
                                    // marked changed. Unchanged pages are still followed by the
                                    // pause.
                                    if (PageIndex == DeviceReadPageDefine.AllInfo | bolStep == true)
                                    {
                                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 0x16,
                                           SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                        {
                                            // After a successful send, every step on the page is
                                            // marked unchanged.
                                            if (i == ipageCount - 1)
                                            {
                                                int iLastStepCount = item.mySequenStepSetting.Count % 8;
                                                if (item.mySequenStepSetting.Count > 0 && iLastStepCount == 0) iLastStepCount = 8;
                                                for (int j = 0; j < iLastStepCount; j++)
                                                {
                                                    item.mySequenStepSetting[i * 8 + j].isSaveSequenStepSetting = false;
                                                }
                                            }
                                            else
                                            {
                                                for (int j = 0; j < 8; j++)
                                                {
                                                    item.mySequenStepSetting[i * 8 + j].isSaveSequenStepSetting = false;
                                                }
                                            }
                                        }
                                        else
                                            return false;
                                    }
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < item.mySequenStepSetting.Count; i++)
                                {
                                    // Steps numbered above TotalStepCount are not written.
                                    if (item.mySequenStepSetting[i].SequenStepID > item.TotalStepCount)
                                        continue;
                                    if (PageIndex == DeviceReadPageDefine.AllInfo || item.mySequenStepSetting[i].isSaveSequenStepSetting)
                                    {
                                        TcpBuf = new byte[6];
                                        TcpBuf[0] = item.ZoneID;
                                        TcpBuf[1] = (byte)item.LoopID;
                                        TcpBuf[2] = item.mySequenStepSetting[i].SequenStepID;
                                        TcpBuf[3] = Convert.ToByte(item.mySequenStepSetting[i].StepSenceID);
                                        TcpBuf[4] = Convert.ToByte(item.mySequenStepSetting[i].intRunTime / 256);
                                        TcpBuf[5] = Convert.ToByte(item.mySequenStepSetting[i].intRunTime % 256);
                                        if (HDLUDP.AddBufToSndList(ref TcpBuf, 0x16,
                                          SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                        {
                                            item.mySequenStepSetting[i].isSaveSequenStepSetting = false;
                                            CommonFunction.TimeBetwnNext(20, this);
                                        }
                                        else
                                            return false;
                                    }
                                }
                            }
                            // Progress assumes LoopID runs from 1 to the sequence count.
                            this.OnProcess(40 + item.LoopID * 10 / this.myLightSequenceClass.Count);
                        }
                    }
                    #endregion
                }
                this.OnProcess(50);
            }
            // The changed flag is cleared only when every step above succeeded.
            this.isDeviceInfoChanged = false;
            TcpBuf = null;
            return true;
        }

        /// <summary>
        /// Sends the upload command 0x1448, then waits for a queued reply whose bytes 25 and 26 are
        /// both 0. It returns false only when the send itself fails.
        /// </summary>
        public bool UploadDALIInfoToBallast()
        {
            try
            {
                // The default request is two zero bytes.
                byte[] TcpBuf = new byte[2];
                // Only types in the custom-select list send the upload type in byte 2. Other types
                // send a 2-byte zero request.
                if (DimmerDeviceType.DaliModuleWithCustomSelectUpdateToBallasts.Contains(DeviceType))
                {
                    // Custom-select types use three bytes, with the upload type in byte 2.
                    TcpBuf = new byte[3];
                    //指定和自定义
                    if (bytUploadBallastType == 10 || bytUploadBallastType == 11 || bytUploadBallastType == 12)
                    {
                        // Type 10 carries up to 64 selected addresses (67 bytes). Types 11 and 12
                        // carry up to 16 (19 bytes). Selections beyond that size are dropped.
                        if (bytUploadBallastType == 10)
                            TcpBuf = new byte[67];
                        else
                            TcpBuf = new byte[19];
                        TcpBuf[2] = bytUploadBallastType;
                        for (int i = 0; i < bytUploadBallastCustomSelected.Count; i++)
                        {
                            // Selections go from byte 3 onward. For type 11 with 20 addresses
                            // selected, only the first 16 are sent.
                            if (TcpBuf.Length > 3 + i) TcpBuf[3 + i] = bytUploadBallastCustomSelected[i];
                        }
                    }
                    else
                    {
                        TcpBuf[2] = bytUploadBallastType;
                    }
                }
                // The device is registered in the upload list only once.
                if (CsConst.UpdateDALIList.Contains(this) == false)
                    CsConst.UpdateDALIList.Add(this);
                // Cleared before sending, so only replies that arrive after this request are
                // examined.
                receiveQueueForDALI.Clear();
                if (HDLUDP.AddBufToSndList(ref TcpBuf, 0x1448, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
                this.OnProcess(51);
                // oldTime moves forward each time a full second passes, so iResendSecond counts
                // elapsed seconds.
                DateTime oldTime = DateTime.Now;
                DateTime tmpTime = DateTime.Now;
                Int32 iResendSecond = 0;
                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    // The wait budget counts seconds: 18 per known ballast, or 64*18 = 1152 when
                    // the list is empty. For example, 10 ballasts allow 180 seconds.
                    int maxNum = DALIBallastsList.Count > 0 ? DALIBallastsList.Count * 18 : 64 * 18;
                    // The loop runs without sleeping, checking the clock and the queue on every
                    // pass.
                    while (iResendSecond < maxNum)
                    {
                        tmpTime = DateTime.Now;
                        if (ControlCommonFunction.Compare(tmpTime, oldTime) >= 1000)//超时处理
                        {
                            oldTime = DateTime.Now;
                            iResendSecond++;
                        }
                        //判断是否有队列
                        if (receiveQueueForDALI.Count > 0)
                        {
                            for (int i = receiveQueueForDALI.Count - 1; i >= 0; i--)
                            {
                                AppSession tmp = receiveQueueForDALI[i];
                                // A queued reply with bytes 25 and 26 both 0 ends the wait with
                                // success. The newest replies are checked first.
                                if (tmp != null && tmp.BytesData != null && tmp.BytesData.Length > 26 && tmp.BytesData[25] == 0 && tmp.BytesData[26] == 0)
                                {
                                    return true;
                                }
                            }
                        }
                        // Progress moves from 51 toward 91 as the budget is spent.
                        OnProcess(51 + iResendSecond * 40 / maxNum);
                    }
                }
                else
                {
                    // Older types size the wait from DALIAddresListIni instead of
                    // DALIBallastsList.
                    int maxNum = DALIAddresListIni.Count > 0 ? DALIAddresListIni.Count * 18 : 64 * 18;
                    while (iResendSecond < maxNum)
                    {
                        tmpTime = DateTime.Now;
                        if (ControlCommonFunction.Compare(tmpTime, oldTime) >= 1000)//超时处理
                        {
                            oldTime = DateTime.Now;
                            iResendSecond++;
                        }
                        //判断是否有队列
                        if (receiveQueueForDALI.Count > 0)
                        {
                            for (int i = receiveQueueForDALI.Count - 1; i >= 0; i--)
                            {
                                AppSession tmp = receiveQueueForDALI[i];
                                if (tmp != null && tmp.BytesData != null && tmp.BytesData.Length > 26 && tmp.BytesData[25] == 0 && tmp.BytesData[26] == 0)
                                {
                                    return true;
                                }
                            }
                        }
                        // With a 180-second budget, 90 elapsed seconds gives 51+90*40/180 = 71.
                        OnProcess(51 + iResendSecond * 40 / maxNum);
                    }
                }
            }
            catch (Exception XE)
            {
                System.Diagnostics.Debug.WriteLine(XE.ToString());
            }
            // Reached after the wait budget runs out or after an exception, and also returns true.
            return true;
        }
    }
}
