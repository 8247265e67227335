/*
 * Holds the configuration of a logic device and moves it to and from the device as HDLUDP command
 * frames. The configuration covers system time, summer time, location bytes, power-on trigger
 * enables, logic blocks of tables with control targets, and a 254-slot universal switch list.
 * ReadDeviceConfig and SaveDeviceConfig are the entry points: they call the per-section read and
 * save methods in a fixed order, pass progress values to OnProcess, and return false at the first
 * failed exchange. Most sections have an isSave flag; a save for AllInfo writes a section
 * regardless, while other pages write only flagged items. The constructor and the nested SetEvent
 * methods chain change events, so an edit anywhere in the tree is raised again from the Logic with
 * a prefixed name. The static helpers CreatTableStruct, AddFunctionToKey and SetTargetParam build
 * tables and targets in memory only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Shared;
using System.Collections.Specialized;

namespace DeviceCommon
{
    //逻辑类
    [Serializable]
    public partial class Logic : DeviceBasic
    {
        /// <summary>
        /// The attribute makes Json.NET write this private field. It holds the fixed text "Logic",
        /// which the read-only LogicJsonMark property exposes.
        /// </summary>
        [JsonProperty]
        private string _LogicJsonMark = "Logic";
        /// <summary>
        /// Starts true so that the first ReadUVRestore sends its query. The flag is cleared only by
        /// a failed query, and both ReadUVRestore and SaveUVRestore check it before doing anything.
        /// </summary>
        private bool _isHaveUVSwitchRestore = true;
        /// <summary>
        /// Filled from index 27 of the 0xF112 reply, and sent back after a leading 0x01 with
        /// 0xF116.
        /// </summary>
        private byte _EquipmentEnable;//执行装置使能
        private bool _isSaveEquipmentEnable = false;
        /// <summary>
        /// Filled from reply index 26 of 0xE498 and sent alone as a one-byte payload with 0xE49A.
        /// </summary>
        private byte _UVSwitchRestoreEnable;//执行开关备份恢复
        private bool _isSaveUVSwitchRestoreEnable = false;
        private bool _isSavePowerOnTriggleEnable = false;
        private bool _isSaveLongitudeAndLatitude = false;
        /// <summary>
        /// Defaults to block loop ID 1, the first block. It is used by block-only reads in
        /// ReadBlockInfo and by single-name reads in ReadAllBlockName.
        /// </summary>
        private int _CurrentSelectBlock = 1;

        /// <summary>
        /// Its own ReaSystemTime and SaveSystemTime are called from the config methods. Its
        /// broadcast byte and that byte's save flag are handled here in ReadSystemTimeBroadcast and
        /// SaveSystemTimeBroadcast.
        /// </summary>
        public SystemTime mySystemTime = new SystemTime();//系统时间等
        /// <summary>
        /// Filled from the 0xE490 reply and written as the 16-byte 0xE492 frame built in
        /// SaveDeviceConfig.
        /// </summary>
        public Summers mySummers = new Summers();//夏令时
        /// <summary>
        /// Holds the 33 bytes from the last 0xDA04 read. SaveDeviceConfig sends only the first 21.
        /// </summary>
        public ObservableCollection<byte> LongitudeAndLatitude = new ObservableCollection<byte>();//经纬度
        //上电触发使能
        public ObservableCollection<byte> PowerOnTriggleEnable = new ObservableCollection<byte>();
        /// <summary>
        /// Blocks are looked up by LoopID, from 1 to MaxBlockCount, not by position. The save
        /// methods, however, walk the list by index.
        /// </summary>
        public ObservableCollection<LogicBlock> myLogicBlock = new ObservableCollection<LogicBlock>();//块列表 
        /// <summary>
        /// ReadUVList fills this list up to loop IDs 1 to 254, one entry per ID, creating entries
        /// as needed.
        /// </summary>
        public ObservableCollection<UniversalFunction> myUvList = new ObservableCollection<UniversalFunction>();//通用开关列表


        /// <summary>
        /// 类初始化事件
        /// </summary>
        public Logic()
        {
            // Subscriptions are made once, here, on the collection instances created by the field
            // initializers. The nested block, table and target objects are subscribed later, as
            // they are added.
            mySystemTime.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mySystemTime_PropertyChanged);
            mySummers.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mySummers_PropertyChanged);
            LongitudeAndLatitude.CollectionChanged += new NotifyCollectionChangedEventHandler(LongitudeAndLatitude_CollectionChanged);
            myUvList.CollectionChanged += new NotifyCollectionChangedEventHandler(MyUvList_CollectionChanged);
            myLogicBlock.CollectionChanged += new NotifyCollectionChangedEventHandler(MyLogicBlock_CollectionChanged);
            // Every change to the list raises the notification, including Clear.
            PowerOnTriggleEnable.CollectionChanged += PowerOnTriggleEnable_CollectionChanged;
        }

        /// <summary>
        /// Passes the list itself as the changed object, under the list's own name.
        /// </summary>
        private void PowerOnTriggleEnable_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(PowerOnTriggleEnable, "PowerOnTriggleEnable");
        }

        /// <summary>
        /// Blocks added to the list are subscribed here so that their own changes are forwarded
        /// through Logic_PropertyChanged.
        /// </summary>
        private void MyLogicBlock_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The Add test matters because NewItems is null for Remove and Reset, so iterating it
            // without the test would throw on a Clear.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is LogicBlock)
                    {
                        (item as LogicBlock).PropertyChanged += Logic_PropertyChanged;
                    }
                }
            }
            // Any change to the block list raises a change on the whole Logic. Only added blocks
            // are subscribed, and removed blocks keep their handlers.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Matches the three-argument delegate raised by FunctionBasic-derived blocks, and keeps
        /// the sender and value as they came. A block property reported as X arrives as
        /// MyLogicBlock_X.
        /// </summary>
        private void Logic_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Block property names are prefixed so that listeners can tell which collection
            // changed.
            NotifyPropertyChanged(obj, propervalue, "MyLogicBlock_" + propertyname);
        }

        /// <summary>
        /// Same pattern as the block list. Switches added to myUvList are subscribed, and any list
        /// change raises an unnamed change on the Logic.
        /// </summary>
        private void MyUvList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is UniversalFunction)
                    {
                        (item as UniversalFunction).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(myUvList_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Unlike the block handler, this drops propervalue and forwards only the sender. A switch
        /// property reported as X arrives as myUvList_X.
        /// </summary>
        private void myUvList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, "myUvList_" + propertyname);
        }
        /// <summary>
        /// Reading the location bytes clears the list and then adds 33 bytes, so one read raises
        /// this notification 34 times.
        /// </summary>
        private void LongitudeAndLatitude_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(LongitudeAndLatitude, "LongitudeAndLatitude"); ;
        }

        /// <summary>
        /// A summer-time property X is raised again as mySummers_X, with the Summers object as the
        /// sender.
        /// </summary>
        private void mySummers_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySummers_" + e.PropertyName);
        }

        /// <summary>
        /// A system-time property X is raised again as mySystemTime_X. This includes changes made
        /// by ReadSystemTimeBroadcast to the broadcast byte.
        /// </summary>
        private void mySystemTime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySystemTime_" + e.PropertyName);
        }

        /// <summary>
        /// Read-only. The text can come only from the field initializer or from JSON written into
        /// the field.
        /// </summary>
        public string LogicJsonMark
        {
            get
            {
                return _LogicJsonMark;
            }
        }

        /// <summary>
        /// 是否支持开关备份恢复机制
        /// </summary>
        public bool isHaveUVSwitchRestore
        {
            // The setter raises no change notification, unlike the byte and flag properties
            // further down.
            get { return _isHaveUVSwitchRestore; }
            set { _isHaveUVSwitchRestore = value; }
        }


        [Serializable]
        public partial class LogicBlock : FunctionBasic
        {
            /// <summary>
            /// A block groups up to TableCount tables. Its LoopID is the block number placed in
            /// every block, table and target frame. The marker field is written to JSON in the same
            /// way as the Logic marker.
            /// </summary>
            [JsonProperty]
            private string _LogicBlockJsonMask = "LogicBlock";

            /// <summary>
            /// Tables are keyed by LoopID from 1 to TableCount. Their order in the list is the
            /// order in which SaveBlockTableCount writes their loop IDs.
            /// </summary>
            public ObservableCollection<LogicTableInfo> TableList = new ObservableCollection<LogicTableInfo>();//按键列表 
            /// <summary>
            /// Cleared after a block read and after SaveBlockTableCount succeeds. While it is true,
            /// SaveOneBlockInfo writes the table count on a page save.
            /// </summary>
            private bool _isSaveTableCount = false;
            /// <summary>
            /// Both constructors call SetEvent, so the TableList handler is attached whichever
            /// constructor creates the block.
            /// </summary>
            public LogicBlock() : base()
            {
                SetEvent();
            }

            public LogicBlock(Guid guid, Guid project) : base(guid, project)
            {
                SetEvent();
            }
            public string LogicBlockJsonMask
            {
                get
                {
                    return _LogicBlockJsonMask;
                }
            }

            /// <summary>
            /// Only the collection is subscribed here. Each table is subscribed by the handler as
            /// it is added.
            /// </summary>
            private void SetEvent()
            {
                TableList.CollectionChanged += new NotifyCollectionChangedEventHandler(TableEnable_CollectionChanged);
            }

            /// <summary>
            /// Raised for every list change, so the Clear and the per-table adds in ReadBlockInfo
            /// each produce a TableCount notification.
            /// </summary>
            void TableEnable_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item is LogicTableInfo)
                        {
                            (item as LogicTableInfo).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(LogicTableInfo_PropertyChanged);
                        }
                    }
                }
                // The notification does not set isSaveTableCount, so editing TableList alone does
                // not mark the count for a page save.
                NotifyPropertyChanged(this, "TableCount");
            }

            /// <summary>
            /// Forwards the table's property value as the changed object rather than the table
            /// itself. A table property X becomes TableList_X.
            /// </summary>
            void LogicTableInfo_PropertyChanged(object obj, object propervalue, string propertyname)
            {
                NotifyPropertyChanged(propervalue, "TableList_" + propertyname);
            }
            /// <summary>
            /// Set only by ReadBlockInfo, after 0xFF is mapped to 0 and the count is clamped.
            /// SaveBlockTableCount writes TableList.Count, not this value.
            /// </summary>
            public byte TotalValidTableWhenRead { set; get; }
            [JsonIgnore]
            public byte[] TableStatus { get; set; }
            public bool isSaveTableCount
            {
                get
                {
                    return _isSaveTableCount;
                }
                set
                {
                    _isSaveTableCount = value;
                    // Like the other isSave setters, this raises a notification with the new bool
                    // value and an empty name, so clearing the flag after a save also raises a
                    // change.
                    NotifyPropertyChanged(_isSaveTableCount, "");
                }
            }

            /// <summary>
            /// 克隆函数
            /// </summary>
            /// <returns>新的类实例（深拷贝）</returns>
            public LogicBlock Clone()
            {
                // A deep copy made through a JSON round trip. Members marked JsonIgnore, such as
                // TableStatus, are not carried over.
                string s = JsonConvert.SerializeObject(this);
                LogicBlock b2 = JsonConvert.DeserializeObject<LogicBlock>(s);
                return b2;
            }
        }

        [Serializable]
        public class LogicTableInfo : FunctionBasic
        {
            /// <summary>
            /// A table holds a 50-byte TableInfo blob and its control targets. Four device
            /// addresses are read out of fixed offsets in the blob.
            /// </summary>
            [JsonProperty]
            private string _LogicTableInfoJsonMask = "LogicTableInfo";
            private string _ControlGroupRemark;
            private bool _isSaveTableInfo;
            private bool _isSaveControlGroupName;
            private byte _SubnetID1 = 0;
            private byte _DeviceID1 = 0;
            private byte _SubnetID2 = 0;
            private byte _DeviceID2 = 0;
            private byte _SubnetID3 = 0;
            private byte _DeviceID3 = 0;
            private byte _SubnetID4 = 0;
            private byte _DeviceID4 = 0;

            /// <summary>
            /// Layout used in this file: byte 0 is the table type, bytes 2 to 5 hold the big-endian
            /// grid top and left, and the pairs at 19-20, 27-28, 35-36 and 43-44 are the four bound
            /// devices.
            /// </summary>
            public ObservableCollection<byte> TableInfo = new ObservableCollection<byte>();//按键信息  
            /// <summary>
            /// Target IDs run from 1 to MaxTargetCount. ReadTableTarget rebuilds this list from the
            /// device, and SetTargetParam fills free or invalid slots.
            /// </summary>
            public ObservableCollection<ControlTargets> Targets = new ObservableCollection<ControlTargets>();//目标列表 

            /// <summary>
            /// Both constructors call SetEvent, so TableInfo and Targets are subscribed whichever
            /// constructor creates the table.
            /// </summary>
            public LogicTableInfo() : base()
            {
                SetEvent();
            }

            public LogicTableInfo(Guid guid, Guid project) : base(guid, project)
            {
                SetEvent();
            }

            public string LogicTableInfoJsonMask
            {
                get
                {
                    return _LogicTableInfoJsonMask;
                }
            }

            private void SetEvent()
            {
                TableInfo.CollectionChanged += new NotifyCollectionChangedEventHandler(TableInfo_CollectionChanged);
                Targets.CollectionChanged += new NotifyCollectionChangedEventHandler(Targets_CollectionChanged);
            }

            /// <summary>
            /// Targets added to the list are subscribed through the standard PropertyChanged event,
            /// because ControlTargets uses that event rather than the FunctionBasic delegate.
            /// </summary>
            void Targets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += ControlTargets_PropertyChanged;
                            // Each added target raises a change once as it is added and again for
                            // the whole table.
                            NotifyPropertyChanged(item, "Targets");
                        }
                    }
                }
                NotifyPropertyChanged(this, "");
            }

            /// <summary>
            /// Any target property change is reported as Targets with the target as sender. The
            /// original property name is not passed on.
            /// </summary>
            void ControlTargets_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Targets");
            }

            /// <summary>
            /// Every byte change raises this. Building a table in CreatTableStruct makes 50 adds
            /// plus 5 index writes, so it raises 55 TableInfo notifications.
            /// </summary>
            void TableInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(this, "TableInfo");
            }
            /// <summary>
            /// Setting the remark does not set isSaveControlGroupName, and ReadBlockInfo clears
            /// that flag after assigning the remark read from the device.
            /// </summary>
            public string ControlGroupRemark
            {
                get { return _ControlGroupRemark; }
                set
                {
                    _ControlGroupRemark = value;
                    NotifyPropertyChanged(this, "ControlGroupRemark");
                }
            }
            /// <summary>
            /// 所属块
            /// </summary>
            public byte BlockID { get; set; }

            /// <summary>
            /// 当前按键是否需要粘贴目标
            /// </summary>
            public bool isNeedPasteTargets { get; set; }

            [JsonIgnore]
            public byte SubnetID1
            {
                get
                {
                    // The first bound device's subnet and device IDs are stored at TableInfo 19
                    // and 20. The backing field is returned only while TableInfo is too short to
                    // hold them.
                    int intTmp = 18;
                    // Each byte is checked on its own. For a 20-byte TableInfo, SubnetID1 returns
                    // TableInfo[19] because 20 > 19, while DeviceID1 needs a count above 20 and so
                    // falls back to _DeviceID1.
                    if (TableInfo != null && TableInfo.Count > intTmp + 1)
                    {
                        return TableInfo[intTmp + 1];
                    }
                    else
                        return _SubnetID1;
                }
            }
            [JsonIgnore]
            public byte DeviceID1
            {
                get
                {
                    int intTmp = 18;
                    // Needs at least 21 bytes in TableInfo to read index 20.
                    if (TableInfo != null && TableInfo.Count > intTmp + 2)
                    {
                        return TableInfo[intTmp + 2];
                    }
                    else
                        return _DeviceID1;
                }
            }
            [JsonIgnore]
            public byte SubnetID2
            {
                get
                {
                    // The second device is stored 8 bytes after the first, at TableInfo 27 and 28.
                    int intTmp = 26;
                    // For example, a 28-byte TableInfo returns index 27 here, but DeviceID2 needs
                    // 29 bytes and falls back.
                    if (TableInfo != null && TableInfo.Count > intTmp + 1)
                    {
                        return TableInfo[intTmp + 1];
                    }
                    else
                        return _SubnetID2;
                }
            }
            [JsonIgnore]
            public byte DeviceID2
            {
                get
                {
                    int intTmp = 26;
                    if (TableInfo != null && TableInfo.Count > intTmp + 2)
                    {
                        return TableInfo[intTmp + 2];
                    }
                    else
                        return _DeviceID2;
                }
            }
            [JsonIgnore]
            public byte SubnetID3
            {
                get
                {
                    // The third device is stored at TableInfo 35 and 36.
                    int intTmp = 34;
                    if (TableInfo != null && TableInfo.Count > intTmp + 1)
                    {
                        return TableInfo[intTmp + 1];
                    }
                    else
                        return _SubnetID3;
                }
            }
            [JsonIgnore]
            public byte DeviceID3
            {
                get
                {
                    int intTmp = 34;
                    if (TableInfo != null && TableInfo.Count > intTmp + 2)
                    {
                        return TableInfo[intTmp + 2];
                    }
                    else
                        return _DeviceID3;
                }
            }
            [JsonIgnore]
            public byte SubnetID4
            {
                get
                {
                    // The fourth device is stored at TableInfo 43 and 44, which still lies inside
                    // the 50-byte table.
                    int intTmp = 42;
                    // A full 50-byte table satisfies every check, so all eight getters read from
                    // TableInfo after CreatTableStruct or a complete read.
                    if (TableInfo != null && TableInfo.Count > intTmp + 1)
                    {
                        return TableInfo[intTmp + 1];
                    }
                    else
                        return _SubnetID4;
                }
            }
            [JsonIgnore]
            public byte DeviceID4
            {
                get
                {
                    int intTmp = 42;
                    if (TableInfo != null && TableInfo.Count > intTmp + 2)
                    {
                        return TableInfo[intTmp + 2];
                    }
                    else
                        return _DeviceID4;
                }
            }

            /// <summary>
            /// 按键1绑定的设备
            /// </summary>
            /// <param name="project"></param>
            /// <returns></returns>
            public DeviceBasic BindDevice1(ProjectStruct project)
            {
                // project and both of its device lists must be set, since Where throws on a null
                // source. Each query runs twice: once to count the matches and once to take the
                // match.
                DeviceBasic device = null;
                // A device is returned only when exactly one device in the list matches. Duplicate
                // or missing addresses fall through to the virtual list, and then to null.
                if (project.myDeviceList.Where(P => P.SubnetID == SubnetID1 && P.DeviceID == DeviceID1).Count() == 1)
                {
                    // The count was exactly one, so FirstOrDefault returns that single device.
                    device = project.myDeviceList.Where(P => P.SubnetID == SubnetID1 && P.DeviceID == DeviceID1).FirstOrDefault();
                }
                else if (project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID1 && P.DeviceID == DeviceID1).Count() == 1)
                {
                    device = project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID1 && P.DeviceID == DeviceID1).FirstOrDefault();
                }
                return device;
            }
            /// <summary>
            /// 按键2绑定的设备
            /// </summary>
            /// <param name="project"></param>
            /// <returns></returns>
            public DeviceBasic BindDevice2(ProjectStruct project)
            {
                // Same lookup as BindDevice1, using the address pair stored at TableInfo 27 and
                // 28.
                DeviceBasic device = null;
                if (project.myDeviceList.Where(P => P.SubnetID == SubnetID2 && P.DeviceID == DeviceID2).Count() == 1)
                {
                    device = project.myDeviceList.Where(P => P.SubnetID == SubnetID2 && P.DeviceID == DeviceID2).FirstOrDefault();
                }
                else if (project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID2 && P.DeviceID == DeviceID2).Count() == 1)
                {
                    device = project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID2 && P.DeviceID == DeviceID2).FirstOrDefault();
                }
                return device;
            }
            /// <summary>
            /// 按键3绑定的设备
            /// </summary>
            /// <param name="project"></param>
            /// <returns></returns>
            public DeviceBasic BindDevice3(ProjectStruct project)
            {
                // Same lookup, using TableInfo 35 and 36.
                DeviceBasic device = null;
                if (project.myDeviceList.Where(P => P.SubnetID == SubnetID3 && P.DeviceID == DeviceID3).Count() == 1)
                {
                    device = project.myDeviceList.Where(P => P.SubnetID == SubnetID3 && P.DeviceID == DeviceID3).FirstOrDefault();
                }
                else if (project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID3 && P.DeviceID == DeviceID3).Count() == 1)
                {
                    device = project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID3 && P.DeviceID == DeviceID3).FirstOrDefault();
                }
                return device;
            }
            /// <summary>
            /// 按键4绑定的设备
            /// </summary>
            /// <param name="project"></param>
            /// <returns></returns>
            public DeviceBasic BindDevice4(ProjectStruct project)
            {
                // Same lookup, using TableInfo 43 and 44.
                DeviceBasic device = null;
                if (project.myDeviceList.Where(P => P.SubnetID == SubnetID4 && P.DeviceID == DeviceID4).Count() == 1)
                {
                    device = project.myDeviceList.Where(P => P.SubnetID == SubnetID4 && P.DeviceID == DeviceID4).FirstOrDefault();
                }
                else if (project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID4 && P.DeviceID == DeviceID4).Count() == 1)
                {
                    device = project.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID4 && P.DeviceID == DeviceID4).FirstOrDefault();
                }
                return device;
            }
            /// <summary>
            /// Set by CreatTableStruct and cleared after a table read or a successful 0xDA1A save.
            /// While it is true, a page save writes the 50-byte blob.
            /// </summary>
            public bool isSaveTableInfo
            {
                get { return _isSaveTableInfo; }
                set
                {
                    _isSaveTableInfo = value;
                    NotifyPropertyChanged(_isSaveTableInfo, "");
                }
            }
            /// <summary>
            /// Governs whether a page save sends the control-group remark with 0xDA32.
            /// </summary>
            public bool isSaveControlGroupName
            {
                get
                {
                    return _isSaveControlGroupName;
                }
                set
                {
                    _isSaveControlGroupName = value;
                    NotifyPropertyChanged(_isSaveControlGroupName, "");
                }
            }
        }


        /// <summary>
        /// 读取上电触发使能
        /// </summary>
        /// <returns></returns>
        public bool ReadPowerOnTrigger()
        {
            // Old logic types have no power-on trigger. The read succeeds without touching the
            // list, and the save does the same.
            if (!LogicDeviceTypeList.LogicDeviceTypeOldType.Contains(DeviceType))
            {
                byte[] bcTmp = null;
                // The request has no payload. After success the reply is read from the same
                // buffer, and the 36 bytes from index 26 need a reply of at least 62 bytes.
                if (HDLUDP.AddBufToSndList(ref bcTmp, 0xE494, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // The list is cleared only after a successful exchange, so a failed read keeps
                    // the previous values.
                    PowerOnTriggleEnable.Clear();
                    if (isReadDefaultConfig)
                    {
                        // The default configuration repeats 255, 255, 15 twelve times, giving the
                        // same 36 bytes that a normal read takes from offset 26.
                        for (int intI = 0; intI < 12; intI++)
                        {
                            PowerOnTriggleEnable.Add(255);
                            PowerOnTriggleEnable.Add(255);
                            PowerOnTriggleEnable.Add(15);
                        }
                    }
                    else
                    {
                        // Copies reply bytes 26 to 61, the same count the default pattern
                        // produces.
                        for (int intI = 0; intI < 36; intI++)
                            PowerOnTriggleEnable.Add(bcTmp[26 + intI]);
                    }
                    // The default configuration still needs a successful exchange. On failure the
                    // method returns false and keeps the old list.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            // Old types reach this line without any exchange and report success.
            return true;
        }

        /// <summary>
        /// 保存上电触发使能
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SavePowerOnTrigger(DeviceReadPageDefine PageIndex)
        {
            // For old types the save is skipped and reported as successful, matching the read.
            if (!LogicDeviceTypeList.LogicDeviceTypeOldType.Contains(DeviceType))
            {
                if (isSavePowerOnTriggleEnable || PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    // Sends whatever the list holds: 36 bytes after a read, or an empty payload if
                    // nothing was ever read.
                    byte[] bcTmp = PowerOnTriggleEnable.ToArray();
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xE496, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // Cleared only after the send succeeds, so a failed save keeps the section
                        // marked.
                        isSavePowerOnTriggleEnable = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 读是否支持开关备份恢复机制
        /// </summary>
        /// <returns></returns>
        public bool ReadUVRestore()
        {
            // A failed read marks the device as having no switch backup, which turns off later
            // reads and saves. It never fails the whole read.
            if (isHaveUVSwitchRestore)
            {
                byte[] bcTmp = null;
                // Request with no payload. The single value is taken from reply index 26.
                if (HDLUDP.AddBufToSndList(ref bcTmp, 0xE498, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // Assigning through the property raises an UVSwitchRestoreEnable change.
                    UVSwitchRestoreEnable = bcTmp[26];
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    // Once false, the flag is set back only from outside, because nothing in this
                    // class sets it to true.
                    isHaveUVSwitchRestore = false;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存是否支持开关备份恢复机制
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public bool SaveUVRestore(DeviceReadPageDefine PageIndex)
        {
            if (isHaveUVSwitchRestore)
            {
                // Unlike the other save paths, this one does not clear its dirty flag after a
                // successful send.
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveUVSwitchRestoreEnable)
                {
                    // The payload is just the stored byte. A page save keeps resending it while
                    // isSaveUVSwitchRestoreEnable stays set.
                    byte[] bcTmp = new byte[1] { UVSwitchRestoreEnable };
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xE49A, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 逻辑块
        /// </summary>
        [JsonIgnore]
        public int CurrentSelectBlock
        {
            // No range check. A value outside 1 to MaxBlockCount makes ReadAllBlockName(true) read
            // no name, and makes a block-only read on LogicDeviceType types read no block.
            get { return _CurrentSelectBlock; }
            set { _CurrentSelectBlock = value; }
        }

        /// <summary>
        /// 块数量
        /// </summary>
        [JsonIgnore]
        public byte MaxBlockCount
        {
            get
            {
                // Logic-enabled RCU, IOU and hotel host types have one block. All others have 12.
                byte intTmp = 12;
                // The RCU and IOU logic types and the hotel host types get one block. With the
                // table counts below, that is 32 tables or 48 tables in a single block.
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeWithLogic.Contains(DeviceType) || IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(DeviceType))
                    intTmp = 1;
                else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    intTmp = 1;
                return intTmp;
            }
        }


        /// <summary>
        /// 每个块的按键数量
        /// </summary>
        public byte TableCount
        {
            get
            {
                // The table count drives the range of table loop IDs and control-group numbering,
                // so changing it shifts the group numbers of every block after the first.
                byte intTmp = 20;
                // 20 tables for most types, 32 for IOU and RCU logic types, 48 for hotel host
                // types. The value also sizes SaveBlockTableCount's frame, which is 3 + TableCount
                // bytes.
                if (IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeWithLogic.Contains(DeviceType))
                    intTmp = 32;
                else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    intTmp = 48;
                return intTmp;
            }
        }

        /// <summary>
        /// 每个按键支持的目标数量
        /// </summary>
        public byte MaxTargetCount
        {
            get
            {
                // Fixed at 20, matching the default intEndRange of ReadTableTarget, so a read and
                // a SetTargetParam cover the same ID range.
                byte intTmp = 20;
                return intTmp;
            }
        }



        /// <summary>
        /// 执行装置使能
        /// </summary>
        public byte EquipmentEnable
        {
            get { return _EquipmentEnable; }
            set
            {
                _EquipmentEnable = value;
                // Raises the change with the new byte value as the changed object.
                NotifyPropertyChanged(_EquipmentEnable, "EquipmentEnable");
            }
        }
        /// <summary>
        /// 执行装置使能
        /// </summary>
        public bool isSaveEquipmentEnable
        {
            get { return _isSaveEquipmentEnable; }
            set
            {
                _isSaveEquipmentEnable = value;
                NotifyPropertyChanged(_isSaveEquipmentEnable, "");
            }
        }

        /// <summary>
        /// 执行开关备份恢复
        /// </summary>
        public byte UVSwitchRestoreEnable
        {
            get { return _UVSwitchRestoreEnable; }
            set
            {
                _UVSwitchRestoreEnable = value;
                // Raises a change with the byte value. ReadUVRestore assigns through here, so
                // every successful read notifies.
                NotifyPropertyChanged(_UVSwitchRestoreEnable, "UVSwitchRestoreEnable");
            }
        }
        /// <summary>
        /// 执行开关备份恢复
        /// </summary>
        public bool isSaveUVSwitchRestoreEnable
        {
            get { return _isSaveUVSwitchRestoreEnable; }
            set
            {
                _isSaveUVSwitchRestoreEnable = value;
                NotifyPropertyChanged(_isSaveUVSwitchRestoreEnable, "");
            }
        }

        /// <summary>
        /// 上电触发使能
        /// </summary>
        public bool isSavePowerOnTriggleEnable
        {
            get
            {
                return _isSavePowerOnTriggleEnable;
            }
            set
            {
                _isSavePowerOnTriggleEnable = value;
                NotifyPropertyChanged(_isSavePowerOnTriggleEnable, "");
            }
        }

        /// <summary>
        /// 经纬度
        /// </summary>
        public bool isSaveLongitudeAndLatitude
        {
            get
            {
                return _isSaveLongitudeAndLatitude;
            }
            set
            {
                _isSaveLongitudeAndLatitude = value;
                NotifyPropertyChanged(_isSaveLongitudeAndLatitude, "");
            }
        }

        //新增逻辑模块相关
        [JsonIgnore]
        public List<string> SceneItems { get; set; }

        /// <summary>
        /// 读取逻辑配置文件
        /// </summary>

        public void ReadLogicDefaulConfig()
        {
            // A full AllInfo read. It does not set isReadDefaultConfig, so defaults apply only if
            // that flag was set before the call.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }
        /// <summary>
        /// Progress runs 1 to 4 for the basic section, 10 to 13 for the enables, 13 to 23 for block
        /// names, 23 plus the block number for blocks, then 45, 35 to 45 for switches, and 100.
        /// Each section runs only for its pages.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            byte[] TmpBuf = null;
            // The common configuration is read first. The base read of this type then runs last,
            // after the logic pages.
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LogicBasic)
            {
                OnProcess(1);
                // System time is read before summer time and location, and a failure here skips
                // the rest of the read.
                if (!mySystemTime.ReaSystemTime(this))//系统时间
                    return false;
                OnProcess(2);
                if (!LogicDeviceTypeList.LogicDeviceTypeOldType.Contains(DeviceType))
                {
                    //夏令时
                    TmpBuf = null;
                    // Only the summer-time read and save pass the wireless-type test as an
                    // argument. Every other call here passes false.
                    if (HDLUDP.AddBufToSndList(ref TmpBuf, 0xE490, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Each field sits at 26 plus its index in the 16-byte save frame. For
                        // example, StartMonth is at 29 = 26 + 3 and EndDay at 41 = 26 + 15. The
                        // year and derived-day bytes are not read back.
                        mySummers.StartEnable = TmpBuf[26];
                        mySummers.StartMonth = TmpBuf[29];
                        mySummers.StartTime = TmpBuf[31];
                        mySummers.StartWeek = TmpBuf[32];
                        mySummers.StartDay = TmpBuf[33];
                        mySummers.EndEnable = TmpBuf[34];
                        mySummers.EndMonth = TmpBuf[37];
                        mySummers.EndTime = TmpBuf[39];
                        mySummers.EndWeek = TmpBuf[40];
                        mySummers.EndDay = TmpBuf[41];
                        // The default configuration overrides only the start month, end week and
                        // end month. The other summer-time fields keep the values the device
                        // returned.
                        if (isReadDefaultConfig)
                        {
                            mySummers.StartMonth = 4;
                            mySummers.EndWeek = 4;
                            mySummers.EndMonth = 10;
                        }
                        // The flag is cleared even after the default overrides, so those defaults
                        // reach the device only through an AllInfo save or a later edit that sets
                        // the flag.
                        mySummers.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                OnProcess(3);
                //经纬度
                TmpBuf = null;
                // The request has no payload. 33 bytes from index 26 need a reply of at least 59
                // bytes.
                if (HDLUDP.AddBufToSndList(ref TmpBuf, 0xDA04, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    LongitudeAndLatitude.Clear();
                    // Reads 33 location bytes, but the save writes only the first 21, padding with
                    // zeros when fewer are present.
                    for (int intI = 0; intI < 33; intI++)
                    {
                        LongitudeAndLatitude.Add(TmpBuf[26 + intI]);
                    }
                    isSaveLongitudeAndLatitude = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
                OnProcess(4);
                if (!ReadSystemTimeBroadcast())
                    return false;
            }

            // Reported even when the basic section was skipped, so a table-only read jumps
            // straight to 10.
            OnProcess(10);
            // LogicTable and LogicReadOnBlock run the same steps. The narrowing to one block
            // happens inside ReadBlockInfo, and only for some types.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LogicTable || PageIndex == DeviceReadPageDefine.LogicReadOnBlock)
            {
                if (!ReadEquipmentEnable())//执行装置使能
                    return false;
                OnProcess(11);
                if (!ReadPowerOnTrigger())//上电触发使能
                    return false;
                OnProcess(12);
                if (!ReadUVRestore())
                    return false;
                OnProcess(13);
                if (!ReadAllBlockName())
                    return false;
                OnProcess(23);
                // With isReadTarget false, tables are rebuilt without targets, so every Targets
                // list in the read blocks stays empty.
                if (!ReadBlockInfo(PageIndex, 23,isReadTarget))
                    return false;
                OnProcess(45);
                // A block-only read records page 0x1102 once.
                if (PageIndex == DeviceReadPageDefine.LogicReadOnBlock)
                    if(!ReadedPages.Contains(0x1102))
                        ReadedPages.Add(0x1102);
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LogicUV)
            {
                if (!ReadUVList())
                    return false;
            }
            // The base read runs with the default target flag. A failure here still returns false
            // after all the logic data has been loaded.
            if (!base.ReadDeviceConfig(PageIndex))
                return false;
            OnProcess(100);
            TmpBuf = null;
            return true;
        }

        /// <summary>
        /// 保存逻辑配置文件
        /// </summary>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The save order is base, system time, broadcast, summer time, location, equipment
            // enable, power-on trigger, switch restore, blocks, then switch names. Progress goes 1
            // to 4, 11 to 13, 20 upward for blocks, 35, then 35 to 45, then 100.
            byte[] bcTmp = null;
            // The base configuration is saved before any logic data. Any failed step stops the
            // save and leaves isDeviceInfoChanged set.
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            // 系统时间
            if (!mySystemTime.SaveSystemTime(PageIndex, this))
                return false;
            OnProcess(1);
            // 广播时间
            if (!SaveSystemTimeBroadcast(PageIndex))
                return false;
            OnProcess(2);
            if (!LogicDeviceTypeList.LogicDeviceTypeOldType.Contains(DeviceType))
            {
                //夏令时
                if (PageIndex == DeviceReadPageDefine.AllInfo || mySummers.isSaveInfo)
                {
                    // Frame layout: bytes 0 to 7 are the start rule and bytes 8 to 15 the end
                    // rule, each holding enable, two year bytes, month, derived day, time, week
                    // and day.
                    bcTmp = new byte[16];
                    bcTmp[0] = mySummers.StartEnable;
                    // The current year is sent big-endian, so 2000 becomes 7 and 208. The derived
                    // day in bytes 4 and 12 is computed from that year.
                    bcTmp[1] = Convert.ToByte(DateTime.Now.Year / 256);
                    bcTmp[2] = Convert.ToByte(DateTime.Now.Year % 256);
                    bcTmp[3] = mySummers.StartMonth;
                    bcTmp[5] = mySummers.StartTime;
                    bcTmp[6] = mySummers.StartWeek;
                    bcTmp[7] = mySummers.StartDay;
                    // Byte 4 depends on the month, day and week already stored in bytes 3, 7 and
                    // 6, so it has to be filled after them.
                    bcTmp[4] = CommonFunction.GetData(DateTime.Now.Year, bcTmp[3], bcTmp[7], bcTmp[6]);
                    bcTmp[8] = mySummers.EndEnable;
                    bcTmp[9] = Convert.ToByte(DateTime.Now.Year / 256);
                    bcTmp[10] = Convert.ToByte(DateTime.Now.Year % 256);
                    bcTmp[11] = mySummers.EndMonth;
                    bcTmp[13] = mySummers.EndTime;
                    bcTmp[14] = mySummers.EndWeek;
                    bcTmp[15] = mySummers.EndDay;
                    bcTmp[12] = CommonFunction.GetData(DateTime.Now.Year, bcTmp[11], bcTmp[15], bcTmp[14]);
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xE492, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        mySummers.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            OnProcess(3);
            //经纬度
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLongitudeAndLatitude)
            {
                // The buffer is created zero-filled, so any index the list does not reach is sent
                // as 0.
                bcTmp = new byte[21];
                for (int intI = 0; intI < bcTmp.Length; intI++)
                {
                    if (LongitudeAndLatitude.Count > intI)
                        bcTmp[intI] = LongitudeAndLatitude[intI];
                }
                // 0xDA06 writes the location bytes read with 0xDA04.
                if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA06, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    isSaveLongitudeAndLatitude = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            OnProcess(4);
            //执行装置使能
            if (!SaveEquipmentEnable(PageIndex))
                return false;
            OnProcess(11);
            //上电触发使能
            if (!SavePowerOnTrigger(PageIndex))
                return false;
            OnProcess(12);
            if (!SaveUVRestore(PageIndex))
                return false;
            OnProcess(13);
            //LogicBlock
            if (!SaveBlockInfo(PageIndex))
                return false;

            OnProcess(35);

            if (!SaveUVList(PageIndex))
                return false;
            // Cleared only after every step has succeeded.
            isDeviceInfoChanged = false;
            bcTmp = null;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 解析并添加一个按键信息
        /// </summary>
        /// <param name="ProjectStructTmp"></param>
        /// <param name="LogicTmp"></param>
        /// <param name="temp"></param>
        /// <param name="DeviceTmp"></param>
        /// <param name="FunctionTmp"></param>
        /// <param name="PanelControEnumTmp"></param>
        /// <param name="TargetValueEnumTmp"></param>
        /// <param name="Param1"></param>
        /// <returns></returns>
        public static bool AddFunctionToKey(ProjectStruct ProjectStructTmp, Logic LogicTmp, LogicTableInfo temp, DeviceBasic DeviceTmp, FunctionBasic FunctionTmp, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, ControlTargets.TargetValueEnum TargetValueEnumTmp, int Param1)
        {
            // CommonFunction.GetTargetBindInfo turns the device and function into one or more bind
            // entries, each of which becomes a target on the table temp.
            List<TargetBindInfo> TargetBindInfoList = CommonFunction.GetTargetBindInfo(ProjectStructTmp, DeviceTmp, LogicTmp, FunctionTmp, null, TargetValueEnumTmp, Param1, PanelControEnumTmp);
            foreach (TargetBindInfo item in TargetBindInfoList)
            {
                // The loop stops at the first failed bind, but the method always returns true.
                if (!SetTargetParam(LogicTmp, temp, item.DeviceBasicTmp, item.FunctionBasicTmp, item.PanelControEnumTmp, TargetValueEnumTmp, item.isSetParam, item.bytParam, item.bytParam2, item.TargetControlTypeTmp))
                    break;
            }
            return true;
        }

        /// <summary>
        /// 根据设备信息设置目标参数
        /// </summary>
        /// <param name="LogicTmp"></param>
        /// <param name="temp"></param>
        /// <param name="DeviceTmp"></param>
        /// <param name="FunctionItem"></param>
        /// <param name="PanelControEnumTmp"></param>
        /// <param name="TargetValueEnumTmp"></param>
        /// <param name="isSetParam"></param>
        /// <param name="bytParam"></param>
        /// <param name="bytParam2"></param>
        /// <param name="TargetControlTypeTmp"></param>
        /// <param name="isPasteTarget"></param>
        /// <param name="PasteTmp"></param>
        /// <returns></returns>
        public static bool SetTargetParam(Logic LogicTmp, LogicTableInfo temp, DeviceBasic DeviceTmp, FunctionBasic FunctionItem, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, ControlTargets.TargetValueEnum TargetValueEnumTmp, bool isSetParam, int bytParam, int bytParam2, CommonEnum.TargetControlType TargetControlTypeTmp, bool isPasteTarget = false, ControlTargets PasteTmp = null)
        {
            // When pasting, PasteTmp must not be null, because its address and parameters are
            // compared and copied below.
            ControlTargets cmd = null;
            if (isPasteTarget)
            {
                cmd = PasteTmp;
            }
            else
            {
                // A null FunctionItem gives Guid.Empty as the function. SetTargetInfo fills the
                // command from the remaining arguments.
                cmd = new ControlTargets(LogicTmp.ProjectGuid, FunctionItem == null ? Guid.Empty : FunctionItem.FunctionGuid);
                cmd.SetTargetInfo(DeviceTmp, LogicTmp, FunctionItem, PanelControEnumTmp, TargetValueEnumTmp, isSetParam, bytParam, bytParam2, TargetControlTypeTmp);
            }
            // A command is added only when no target with the same address, type and four
            // parameters already exists, so duplicates are ignored silently.
            if (temp.Targets.Where(p => p.SubnetID == cmd.SubnetID && p.DeviceID == cmd.DeviceID && p.Type == cmd.Type && p.Param1 == cmd.Param1 && p.Param2 == cmd.Param2 && p.Param3 == cmd.Param3 && p.Param4 == cmd.Param4).Count() <= 0)
            {
                ControlTargets target = null;
                // On an empty list the query is skipped and target stays null, so a new slot is
                // allocated.
                if (temp.Targets.Count > 0)
                {
                    // An invalid slot is reused before a new one is allocated, which keeps target
                    // IDs compact.
                    target = temp.Targets.Where(p => !p.isValidTarget).FirstOrDefault();
                }
                if (target == null)
                {
                    if (isPasteTarget)
                        target = new ControlTargets(LogicTmp.ProjectGuid, PasteTmp.FunctionGuid);
                    else
                        target = new ControlTargets(LogicTmp.ProjectGuid, FunctionItem == null ? Guid.Empty : FunctionItem.FunctionGuid);
                    // IDs are collected before the search so that the loop can find the lowest
                    // free one. With IDs 1, 2 and 4 in use, the new target gets ID 3.
                    List<int> _TargetIDList = temp.Targets.Select(p => p.ID).ToList();
                    // New targets take the lowest unused ID from 1 to MaxTargetCount. When every
                    // ID is taken, ID stays at its default, the target is not added, and it is
                    // still filled in below, but it never reaches the list.
                    for (byte i = 1; i <= LogicTmp.MaxTargetCount; i++)
                    {
                        if (!_TargetIDList.Contains(i))
                        {
                            target.ID = i;
                            break;
                        }
                    }
                    if (target.ID > 0 && target.ID <= LogicTmp.MaxTargetCount)
                    {
                        target.isNeedChangeType = true;
                        temp.Targets.Add(target);
                    }
                }
                // Whether the slot was reused or newly added, it is flagged for saving and takes
                // its address, type and parameters from cmd. A reused slot is already in the list
                // and is not added again.
                if (target != null)
                {
                    target.isSaveTargets = true;
                    target.CopyInfoFromOther(cmd);
                }
            }
            // Returns true in every case, including when a duplicate was skipped or no ID was
            // free.
            return true;
        }



        /// <summary>
        /// 新建一个按键
        /// </summary>
        /// <param name="LogicTmp"></param>
        /// <param name="TableType"></param>
        /// <param name="BlockTmp"></param>
        /// <returns></returns>
        public static LogicTableInfo CreatTableStruct(Logic LogicTmp, byte TableType, LogicBlock BlockTmp)
        {
            // For example, with TableCount 20 and 20 tables already in the block, no table is
            // created and the caller receives null.
            if (BlockTmp.TableList.Count >= LogicTmp.TableCount)
                return null;
            // Takes the lowest free loop number from 1 to TableCount. The count check above
            // ensures one is free, so the default of 1 is not used when the list is under the
            // limit.
            int intTmp = 1;
            List<int> myLoopIDList = BlockTmp.TableList.Select(p => p.LoopID).ToList();
            for (int intI = 1; intI <= LogicTmp.TableCount; intI++)
            {
                if (!myLoopIDList.Contains(intI))
                {
                    intTmp = intI;
                    break;
                }
            }
            //创建新table
            LogicTableInfo t2 = new LogicTableInfo(LogicTmp.DeviceGuid, LogicTmp.ProjectGuid);
            // A table always holds 50 bytes. SaveOneTableInfo copies them after a 3-byte header
            // into a 53-byte frame, so more than 50 bytes would overflow that frame.
            for (int intI = 0; intI < 50; intI++)
                t2.TableInfo.Add(0x00);
            // Byte 0 holds the table type passed by the caller. All other bytes stay 0 except the
            // grid position set below.
            t2.TableInfo[0] = TableType;
            // Places new tables in a grid four rows high. For loop 6, top = (5 % 4) * 280 + 10 =
            // 290 and left = (5 / 4) * 130 + 10 = 140. Each value is stored big-endian in
            // TableInfo bytes 2 to 5.
            int intTop = (intTmp - 1) % 4 * 280 + 10;
            int intLeft = (intTmp - 1) / 4 * 130 + 10;
            t2.TableInfo[2] = Convert.ToByte(intTop / 256);
            t2.TableInfo[3] = Convert.ToByte(intTop % 256);
            t2.TableInfo[4] = Convert.ToByte(intLeft / 256);
            t2.TableInfo[5] = Convert.ToByte(intLeft % 256);
            // The table is not added to BlockTmp.TableList here. BlockID is the block's LoopID
            // converted to a byte, so that LoopID must be between 0 and 255.
            t2.LoopID = intTmp;
            t2.BlockID = Convert.ToByte(BlockTmp.LoopID);

            // All three table flags are set so that a page save writes the name, the remark and
            // the blob. The block's isSaveTableCount is not set here.
            t2.isSaveName = true;
            t2.isSaveTableInfo = true;
            t2.isSaveControlGroupName = true;

            return t2;
        }

        /// <summary>
        /// 读取通用开关信息
        /// </summary>
        /// <returns></returns>
        public bool ReadUVList(byte bytProcess = 35, bool isReadRemark = true)
        {
            // isReadRemark false only makes sure the 254 entries exist, with no device exchange.
            // Progress still runs from bytProcess to bytProcess + 10.
            byte[] bcTmp = null;
            // Creates any missing switch, so after this loop all 254 loop IDs 1 to 254 exist, even
            // when the name read is skipped.
            for (byte intI = 1; intI <= 254; intI++)
            {
                UniversalFunction temp = null;
                // The entries are matched by LoopID, so an existing list with gaps is filled in
                // and entries already present are reused.
                if (myUvList.Where(p => p.LoopID == intI).Count() <= 0)
                {
                    temp = new UniversalFunction(DeviceGuid, ProjectGuid);
                    temp.LoopID = intI;
                    myUvList.Add(temp);
                }
                else
                {
                    temp = myUvList.Where(p => p.LoopID == intI).FirstOrDefault();
                }
                if (isReadRemark)
                {
                    //读取名称
                    bcTmp = new byte[] { intI };
                    // The request payload is the loop ID alone. The name is taken from 20 bytes
                    // starting at reply index 27, so the reply needs at least 47 bytes.
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA28, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0]))
                    {
                        byte[] bcTranTmp = new byte[20];
                        Array.Copy(bcTmp, 27, bcTranTmp, 0, 20);
                        temp.Name = CommonFunction.Byte2String(bcTranTmp);
                        temp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                // Progress climbs about 10 points over the 254 switch slots, starting from
                // bytProcess.
                OnProcess(bytProcess + (intI * 10 / 254));
            }
            return true;
        }

        /// <summary>
        /// 保存通用开关信息
        /// </summary>
        /// <returns></returns>
        public bool SaveUVList(DeviceReadPageDefine PageIndex, byte bytProcess = 35)
        {
            byte[] bcTmp = null;
            // Saves by position in myUvList. The frame carries each entry's own LoopID, so the
            // order of the list does not affect where a name is stored.
            for (byte intI = 0; intI < myUvList.Count; intI++)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || myUvList[intI].isSaveName)
                {
                    // Frame layout: byte 0 is the loop ID and bytes 1 to 20 the name.
                    bcTmp = new byte[21];
                    bcTmp[0] = Convert.ToByte(myUvList[intI].LoopID);
                    byte[] bcTranTmp = CommonFunction.StringToByte(myUvList[intI].Name);
                    // Names are truncated to 20 bytes. Shorter names leave the rest of the frame
                    // zero.
                    if (bcTranTmp.Length > 20)
                    {
                        Array.Copy(bcTranTmp, 0, bcTmp, 1, 20);
                    }
                    else
                    {
                        Array.Copy(bcTranTmp, 0, bcTmp, 1, bcTranTmp.Length);
                    }
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA2A, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0]))
                    {
                        myUvList[intI].isSaveName = false;
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                        return false;
                }
                // myUvList.Count is never zero inside the loop, so the division is always defined.
                OnProcess(bytProcess + (intI * 10 / myUvList.Count));
            }
            return true;
        }

        /// <summary>
        /// 读取块名称
        /// </summary>
        /// <returns></returns>
        public bool ReadAllBlockName(bool isReadOneName = false)
        {
            // Blocks are created by LoopID when missing, so after this call blocks 1 to
            // MaxBlockCount exist even if no names were read.
            byte[] bcTmp = null;
            for (byte intI = 1; intI <= MaxBlockCount; intI++)
            {
                // When reading a single name, only CurrentSelectBlock is requested. Blocks 1 to
                // MaxBlockCount are still created if missing.
                if (isReadOneName && CurrentSelectBlock != intI)
                    continue;
                LogicBlock temp = null;
                if (myLogicBlock.Where(p => p.LoopID == intI).Count() > 0)
                {
                    temp = myLogicBlock.Where(p => p.LoopID == intI).FirstOrDefault();
                }
                else
                {
                    temp = new LogicBlock(DeviceGuid, ProjectGuid);
                    temp.LoopID = intI;
                    myLogicBlock.Add(temp);
                }
                if(temp!=null)
                {
                    // Hotel host types have no block names. The blocks are created, but their
                    // names are not read.
                    if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        // The request is a 0 byte followed by the block number. The name comes
                        // from 20 bytes starting at reply index 28.
                        bcTmp = new byte[] { 0x00, intI };
                        if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA2C, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                        {
                            byte[] bcTranTmp = new byte[20];
                            for (int intJ = 0; intJ < 20; intJ++)
                            {
                                bcTranTmp[intJ] = bcTmp[28 + intJ];
                            }
                            // Block names are trimmed after decoding. Table names and switch names
                            // read elsewhere in this class are not.
                            temp.Name = CommonFunction.Byte2String(bcTranTmp).Trim();
                            temp.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }

                // With 12 blocks this reports 13 for block 1, because 10 / 12 is 0, and 23 for
                // block 12. With one block it reports 23.
                OnProcess(13 + intI * 10 / MaxBlockCount);
            }
            return true;
        }


        /// <summary>
        /// For each block the method reads the table count and loop IDs, then for each table its
        /// name, its control-group remark, its 50-byte blob and, if asked, its targets, in that
        /// order.
        /// </summary>
        public bool ReadBlockInfo(DeviceReadPageDefine PageIndex, byte bytProcess = 20, bool readTarget = true)
        {
            // With the default bytProcess of 20, progress then climbs by one per block to 20 +
            // MaxBlockCount.
            OnProcess(bytProcess);
            byte[] bcTmp = null;
            for (byte intI = 1; intI <= MaxBlockCount; intI++)
            {
                LogicBlock temp = null;
                if (myLogicBlock.Where(p => p.LoopID == intI).Count() > 0)
                {
                    temp = myLogicBlock.Where(p => p.LoopID == intI).FirstOrDefault();
                }
                else
                {
                    temp = new LogicBlock(DeviceGuid, ProjectGuid);
                    temp.LoopID = intI;
                    myLogicBlock.Add(temp);
                }
                if (temp != null)
                {
                    // Only device types in LogicDeviceType limit a block-only read to the selected
                    // block. Other types read every block.
                    if (PageIndex == DeviceReadPageDefine.LogicReadOnBlock && LogicDeviceTypeList.LogicDeviceType.Contains(DeviceType) && CurrentSelectBlock != intI)
                        continue;
                    bcTmp = new byte[] { 0x00, intI };
                    // The reply gives the table count at index 28 and the table loop IDs from
                    // index 29 onward.
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA14, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                    {
                        temp.TotalValidTableWhenRead = bcTmp[28];
                        // A count of 0xFF is treated as no tables. Counts above TableCount are
                        // clamped so the enable list read next stays within the per-block limit.
                        if(temp.TotalValidTableWhenRead==0xff)
                            temp.TotalValidTableWhenRead = 0;
                        if (temp.TotalValidTableWhenRead > TableCount)
                        {
                            temp.TotalValidTableWhenRead = TableCount;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        // Tables are rebuilt from the device reply, so any local tables not yet
                        // saved in this block are dropped.
                        temp.TableList.Clear();
                        // When the count is 0, the block is left with an empty TableList.
                        if (temp.TotalValidTableWhenRead != 0x00)
                        {
                            //按键
                            List<byte> EnableTable = new List<byte>();
                            // The loop IDs are copied out of the reply before any other request,
                            // because each later call replaces bcTmp with its own reply.
                            for (int intI2 = 0; intI2 < temp.TotalValidTableWhenRead; intI2++)
                            {
                                EnableTable.Add(bcTmp[29 + intI2]);
                            }
                            // For example, a count of 3 with loop IDs 2, 0 and 5 creates tables 2
                            // and 5. The 0 is skipped.
                            for (int intJ = 0; intJ < EnableTable.Count; intJ++)
                            {
                                // Loop number 0 and numbers above TableCount are skipped. Repeated
                                // loop numbers are also ignored by the existence check below, so
                                // each table is read only once.
                                if (EnableTable[intJ] == 0 || EnableTable[intJ] > TableCount)
                                    continue;
                                if (temp.TableList.Where(p => p.LoopID == EnableTable[intJ]).Count() <= 0)
                                {
                                    // The table is added before its data is read, so a failure
                                    // partway leaves a partly filled table in the block and the
                                    // method returns false.
                                    LogicTableInfo t2 = new LogicTableInfo(DeviceGuid, ProjectGuid);
                                    t2.LoopID = EnableTable[intJ];
                                    t2.BlockID = Convert.ToByte(intI);
                                    temp.TableList.Add(t2);

                                    // The request is 0, the block number and the table number. The
                                    // name comes from 20 bytes starting at reply index 29.
                                    bcTmp = new byte[] { 0x00, Convert.ToByte(temp.LoopID), Convert.ToByte(t2.LoopID) };
                                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA38, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1], bcTmp[2]))
                                    {
                                        Byte[] bcTranTmp = new byte[20];
                                        Array.Copy(bcTmp, 29, bcTranTmp, 0, 20);
                                        t2.Name = CommonFunction.Byte2String(bcTranTmp);
                                        t2.isSaveName = false;
                                        CommonFunction.TimeBetwnNext(10, this);
                                    }
                                    else
                                        return false;
                                    
                                    // Control groups are numbered across blocks as (block - 1) *
                                    // TableCount + table, so with 20 tables per block, table 3 of
                                    // block 2 is group 23. The value is sent high byte first, then
                                    // low byte.
                                    int intControlGroupLoopID = (temp.LoopID - 1) * TableCount + t2.LoopID;
                                    if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                                    {
                                        // The group number is sent high byte first. With the table
                                        // counts used here it stays at or below 240 (12 blocks of
                                        // 20), so the high byte is 0. Hotel types, with 48 tables,
                                        // skip this request.
                                        bcTmp = new byte[] { Convert.ToByte(intControlGroupLoopID / 256), Convert.ToByte(intControlGroupLoopID % 256) };
                                        if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA30, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                                        {
                                            Byte[] bcTranTmp = new byte[20];
                                            Array.Copy(bcTmp, 28, bcTranTmp, 0, 20);
                                            t2.ControlGroupRemark = CommonFunction.Byte2String(bcTranTmp);
                                            t2.isSaveControlGroupName = false;
                                            CommonFunction.TimeBetwnNext(10, this);
                                        }
                                        else
                                            return false;
                                    }

                                    bcTmp = new byte[] { 0x00, Convert.ToByte(temp.LoopID), Convert.ToByte(t2.LoopID) };
                                    // The blob request carries the same three bytes as the name
                                    // request.
                                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA18, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1], bcTmp[2]))
                                    {
                                        // Copies up to 50 table bytes, or fewer if the reply is
                                        // shorter. TableInfo was empty before, so the byte offsets
                                        // line up with the SubnetID and DeviceID getters.
                                        for (int intK = 0; intK < 50; intK++)
                                        {
                                            if (bcTmp.Length > 29 + intK)
                                                t2.TableInfo.Add(bcTmp[29 + intK]);
                                        }
                                        t2.isSaveTableInfo = false;
                                        CommonFunction.TimeBetwnNext(10, this);
                                    }
                                    else
                                        return false;



                                    // Targets are addressed by the control-group number, not by
                                    // block and table.
                                    if (readTarget)
                                    {
                                        if (!ReadTableTarget(t2, intControlGroupLoopID,true))
                                            return false;
                                    }

                                }
                            }
                        }


                        // Cleared after the read, so the loaded table list is not written back by
                        // a page save unless something sets the flag again.
                        temp.isSaveTableCount = false;
                    }
                    else
                        return false;
                    // Marks this block's page as read. SaveOneBlockInfo writes a block outside a
                    // full save only when this page is present, which avoids sending blocks that
                    // were never loaded.
                    if (!ReadedPages.Contains(0x1104 + temp.LoopID - 1))
                        ReadedPages.Add(0x1104 + temp.LoopID - 1);
                }

                // For example, with bytProcess 23 and 12 blocks, this reports 24 to 35.
                OnProcess(bytProcess + intI);
            }
            return true;
        }
        /// <summary>
        /// intTmp is the control-group number computed by the caller. intEndRange sets the highest
        /// target ID requested, and its default of 20 matches MaxTargetCount.
        /// </summary>
        public bool ReadTableTarget(LogicTableInfo table, int intTmp, bool isCheckValid = true, int intEndRange = 20)
        {
            byte[] bcTmp = null;
            // Hotel host types also skip target saving in SaveOneTableInfo, so their targets are
            // never exchanged with the device.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                // Targets are replaced with what the device returns. On hotel host types this
                // whole step is skipped and the list stays as it was.
                table.Targets.Clear();
                byte bytInvalidTargetCount = 0;
                for (byte intJ = 0x01; intJ <= intEndRange; intJ++)
                {
                    // The request is the group number as high and low bytes, then the target ID.
                    // The reply holds the type at 29, the address at 30 and 31, and the parameters
                    // at 32 to 35.
                    bcTmp = new byte[] { Convert.ToByte(intTmp / 256), Convert.ToByte(intTmp % 256), intJ };
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA1C, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1], bcTmp[2]))
                    {
                        // Each target is given the table's function Guid, and its ID is the slot
                        // number that was requested.
                        ControlTargets target = new ControlTargets(ProjectGuid, table.FunctionGuid);
                        target.ID = intJ;
                        // Type is set raw first so that isNeedChangeType takes effect. It is then
                        // replaced with the panel-style value, which GetValueAfterChangeType
                        // converts back when the target is saved.
                        target.Type = bcTmp[29];
                        target.isNeedChangeType = true;
                        target.Type = ControlTargets.ChangeTypeAsPanelType(bcTmp[29]);
                        target.SetSubnetIDAndDeviceID(bcTmp[30], bcTmp[31]);
                        target.Param1 = bcTmp[32];
                        target.Param2 = bcTmp[33];
                        target.Param3 = bcTmp[34];
                        target.Param4 = bcTmp[35];
                        target.isSaveTargets = false;
                        table.Targets.Add(target);
                        // Reading stops after three invalid targets in a row. Any valid target
                        // resets the run, so slots after the stop point are left unread.
                        if (isCheckValid)
                        {
                            if (!target.isValidTarget)
                                bytInvalidTargetCount++;
                            else
                                bytInvalidTargetCount = 0;
                            if (bytInvalidTargetCount >= 3)
                                break;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 用设备类型在默认块创建逻辑块
        /// </summary>
        public void AddDefaulBlockInfo()
        {
            // Only creates missing blocks by LoopID, with no device exchange. Calling it again
            // changes nothing.
            for (byte intI = 1; intI <= MaxBlockCount; intI++)
            {
                LogicBlock temp = null;
                if (myLogicBlock.Where(p => p.LoopID == intI).Count() > 0)
                {
                    temp = myLogicBlock.Where(p => p.LoopID == intI).FirstOrDefault();
                }
                else
                {
                    temp = new LogicBlock(DeviceGuid, ProjectGuid);
                    temp.LoopID = intI;
                    myLogicBlock.Add(temp);
                }
            }
        }

        /// <summary>
        /// 保存块信息
        /// </summary>
        /// <returns></returns>
        public bool SaveBlockInfo(DeviceReadPageDefine PageIndex, byte bytProcess = 20)
        {
            // Block names are written before the block contents.
            if (!SaveAllBlockName(PageIndex))
                return false;
            // Blocks are saved in list order, after all block names have been written.
            for (byte intI = 0; intI < myLogicBlock.Count; intI++)
            {
                LogicBlock temp = myLogicBlock[intI];
                if (temp != null)
                {
                    if (!SaveOneBlockInfo(PageIndex, temp))
                        return false;
                }
                // With the default bytProcess of 20 and 12 blocks, this reports 20 to 31.
                OnProcess(bytProcess + intI);
            }
            return true;
        }
        /// <summary>
        /// Hotel host types skip every block name write, matching the read, which also reads no
        /// names for them.
        /// </summary>
        public bool SaveAllBlockName(DeviceReadPageDefine PageIndex)
        {
            byte[] bcTmp = null;
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                for (byte intI = 0; intI < myLogicBlock.Count; intI++)
                {
                    LogicBlock temp = myLogicBlock[intI];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName)
                    {
                        // Frame layout: a 0 byte, the block number, then the name in bytes 2 to
                        // 21. A name shorter than 20 bytes leaves the rest 0.
                        bcTmp = new byte[22];
                        bcTmp[0] = 0x00;
                        bcTmp[1] = Convert.ToByte(myLogicBlock[intI].LoopID);
                        byte[] bcTranTmp = CommonFunction.StringToByte(myLogicBlock[intI].Name);
                        if (bcTranTmp.Length > 20)
                        {
                            Array.Copy(bcTranTmp, 0, bcTmp, 2, 20);
                        }
                        else
                        {
                            Array.Copy(bcTranTmp, 0, bcTmp, 2, bcTranTmp.Length);
                        }
                        if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA2E, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                        {
                            temp.isSaveName = false;
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// isProcess adds progress of its own: 10, then 20, then 30 + 60 * index / count after each
        /// table.
        /// </summary>
        public bool SaveOneBlockInfo(DeviceReadPageDefine PageIndex, LogicBlock temp, bool isProcess = false)
        {
            if (isProcess)
                OnProcess(10);
            //保存block
            if (PageIndex == DeviceReadPageDefine.AllInfo || ReadedPages.Contains(0x1104 + temp.LoopID - 1))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveTableCount)
                {
                    // The table count and loop IDs are written before the tables themselves.
                    if (!SaveBlockTableCount(temp))
                        return false;
                }
                if (isProcess)
                    OnProcess(20);
                //保存表格
                for (int intJ = 0; intJ < temp.TableList.Count; intJ++)
                {
                    LogicTableInfo t2 = temp.TableList[intJ];
                    if (!SaveOneTableInfo(PageIndex, temp, t2))
                        return false;
                    // For example, with four tables this reports 30, 45, 60 and 75.
                    if (isProcess)
                        OnProcess(30 + 60 * intJ / temp.TableList.Count);
                }
            }
            return true;
        }
        /// <summary>
        /// 保存LogicBlockn内的按键数量
        /// </summary>
        /// <param name="temp">LogicBlock</param>
        /// <returns></returns>
        public bool SaveBlockTableCount(LogicBlock temp)
        {
            // The frame is the header, the count, then one loop ID per table, padded to
            // TableCount. A block with more tables than TableCount would write past the end of the
            // buffer.
            byte[] bcTmp = new byte[3 + TableCount];
            bcTmp[0] = 0x00;
            bcTmp[1] = Convert.ToByte(temp.LoopID);
            bcTmp[2] = Convert.ToByte(temp.TableList.Count);
            // Loop IDs are written in TableList order and are not sorted.
            List<int> ValidLoopID = temp.TableList.Select(p => p.LoopID).ToList();
            for (int intI = 0; intI < ValidLoopID.Count; intI++)
                bcTmp[3 + intI] = Convert.ToByte(ValidLoopID[intI]);
            if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA16, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                temp.isSaveTableCount = false;
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// 保存每个按键信息
        /// </summary>
        /// <param name="temp">按键属于的逻辑块</param>
        /// <param name="table">要保存的按键</param>
        /// <returns></returns>
        public bool SaveOneTableInfo(DeviceReadPageDefine PageIndex, LogicBlock temp, LogicTableInfo table)
        {
            byte[] bcTmp = null;
            // Each of the four writes below checks its own flag, so a page save can send a name
            // without sending the blob or the targets.
            if (PageIndex == DeviceReadPageDefine.AllInfo || table.isSaveName)
            {
                // Frame layout: 0, the block number, the table number, then the name in bytes 3 to
                // 22.
                bcTmp = new byte[23];
                bcTmp[0] = 0x00;
                bcTmp[1] = Convert.ToByte(temp.LoopID);
                bcTmp[2] = Convert.ToByte(table.LoopID);
                byte[] bcTranTmp = CommonFunction.StringToByte(table.Name);
                if (bcTranTmp.Length > 20)
                {
                    Array.Copy(bcTranTmp, 0, bcTmp, 3, 20);
                }
                else
                {
                    Array.Copy(bcTranTmp, 0, bcTmp, 3, bcTranTmp.Length);
                }
                if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA3A, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1], bcTmp[2]))
                {
                    table.isSaveName = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            //保存备注的回路组
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || table.isSaveControlGroupName)
                {
                    // The frame is the group number as two bytes, then the remark in bytes 2 to
                    // 21.
                    bcTmp = new byte[22];
                    // This must use the same numbering as the read path, (block - 1) * TableCount
                    // + table. If the two differ, remarks are written to a different group than
                    // the one they are read from.
                    int intTmp = (temp.LoopID - 1) * TableCount
                            + table.LoopID;
                    bcTmp[0] = Convert.ToByte(intTmp / 256);
                    bcTmp[1] = Convert.ToByte(intTmp % 256);
                    byte[] bcTranTmp = CommonFunction.StringToByte(table.ControlGroupRemark);
                    if (bcTranTmp.Length > 20)
                    {
                        Array.Copy(bcTranTmp, 0, bcTmp, 2, 20);
                    }
                    else
                    {
                        Array.Copy(bcTranTmp, 0, bcTmp, 2, bcTranTmp.Length);
                    }
                    if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA32, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                    {
                        table.isSaveControlGroupName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || table.isSaveTableInfo)
            {
                // The header is 0, the block number and the table number, followed by the blob
                // bytes. A blob shorter than 50 bytes leaves the rest 0.
                bcTmp = new byte[53];
                bcTmp[0] = 0x00;
                bcTmp[1] = Convert.ToByte(temp.LoopID);
                bcTmp[2] = Convert.ToByte(table.LoopID);
                // Bytes past index 49 of TableInfo would overflow the 53-byte frame, which holds
                // only 50 table bytes after the header.
                for (int intI = 0; intI < table.TableInfo.Count; intI++)
                    bcTmp[3 + intI] = table.TableInfo[intI];
                if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA1A, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    table.isSaveTableInfo = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                    return false;
            }
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                for (byte intI = 0; intI < table.Targets.Count; intI++)
                {
                    ControlTargets target = table.Targets[intI];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || target.isSaveTargets)
                    {
                        // In a page save, targets flagged for saving are written even when their
                        // type is 0 or 0xFF.
                        if (PageIndex == DeviceReadPageDefine.AllInfo)
                        {
                            // In a full save, empty targets (type 0 or 0xFF) are not written. They
                            // are only marked clean.
                            if (target.Type == 0 || target.Type == 0xff)
                            {
                                target.isSaveTargets = false;
                                continue;
                            }
                        }
                        // Frame layout: the group number as two bytes, the target ID, the type,
                        // the address, then Param1 to Param4.
                        bcTmp = new byte[10];
                        // Targets are addressed by the same control-group number used for remarks.
                        // Block 1, table 5 gives group 5, sent as bytes 0 and 5.
                        int intTmp = (temp.LoopID - 1) * TableCount
                            + table.LoopID;
                        bcTmp[0] = Convert.ToByte(intTmp / 256);
                        bcTmp[1] = Convert.ToByte(intTmp % 256);
                        bcTmp[2] = Convert.ToByte(target.ID);
                        // The type is converted back from the panel-style value that
                        // ReadTableTarget stored with ChangeTypeAsPanelType.
                        bcTmp[3] = ControlTargets.GetValueAfterChangeType(target.Type);
                        bcTmp[4] = target.SubnetID;
                        bcTmp[5] = target.DeviceID;
                        bcTmp[6] = target.Param1;
                        bcTmp[7] = target.Param2;
                        bcTmp[8] = target.Param3;
                        bcTmp[9] = target.Param4;
                        if (HDLUDP.AddBufToSndList(ref bcTmp, 0xDA1E, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1], bcTmp[2]))
                        {
                            target.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 读取执行装置使能
        /// </summary>
        /// <returns></returns>
        public bool ReadEquipmentEnable()
        {
            // The request payload is 0x01. The value is taken from reply index 27.
            byte[] temp = new byte[] { 0x01 };
            if (HDLUDP.AddBufToSndList(ref temp, 0xF112, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // With the default configuration, the value read is replaced by 255, and the save
                // flag is cleared either way.
                EquipmentEnable = temp[27];
                if (isReadDefaultConfig)
                    EquipmentEnable = 255;
                isSaveEquipmentEnable = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 保存执行装置使能
        /// </summary>
        /// <returns></returns>
        public bool SaveEquipmentEnable(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveEquipmentEnable)
            {
                // The payload starts with the same 0x01 used in the read request, followed by the
                // value.
                byte[] temp = new byte[] { 0x01, EquipmentEnable };
                if (HDLUDP.AddBufToSndList(ref temp, 0xF116, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    isSaveEquipmentEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 读取系统时间/广播功能
        /// </summary>
        /// <returns></returns>
        public bool ReadSystemTimeBroadcast()
        {
            // The request has no payload. The broadcast setting is the single byte at reply index
            // 26.
            byte[] temp = null;
            if (HDLUDP.AddBufToSndList(ref temp, 0xDA40, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // This assignment and the default override below are raised again as mySystemTime_
                // changes.
                mySystemTime.bytBroadCastTime = temp[26];
                // With the default configuration, broadcast is forced to 1.
                if (isReadDefaultConfig)
                    mySystemTime.bytBroadCastTime = 1;
                mySystemTime.isSaveBroadcastTme = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 保存系统时间/广播功能
        /// </summary>
        /// <returns></returns>
        public bool SaveSystemTimeBroadcast(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || mySystemTime.isSaveBroadcastTme)
            {
                // A one-byte payload, written only for AllInfo or while the broadcast flag is set.
                // A successful write clears the flag.
                byte[] temp = new byte[] { mySystemTime.bytBroadCastTime };
                if (HDLUDP.AddBufToSndList(ref temp, 0xDA42, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    mySystemTime.isSaveBroadcastTme = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                    return false;
            }
            return true;
        }
    }
}
