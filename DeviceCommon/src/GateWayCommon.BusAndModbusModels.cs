/*
 * Serializable configuration models for KNX address lists, bus driver objects and Modbus driver
 * templates, nested in GateWayCommon and written and read as JSON through Json.NET. Most models
 * turn edits anywhere below them into one PropertyChanged notification named "Info" on their
 * owner. Constructors subscribe to their own ObservableCollection fields, collection handlers hook
 * PropertyChanged on items as they are added, and item handlers raise upward again. A change to a
 * map-table row's valueMb therefore climbs through TemplateKeyReadAndWriteInfo and TemplateKeyInfo
 * up to the driver object. Several classes copy themselves with a JSON round trip in Clone, and
 * the KNX classes show stored four-hex-digit group addresses in slash notation.
 */
namespace DeviceCommon
{
    using System;
    using System.Linq;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;

    using LogServiceSdk;
    using Newtonsoft.Json;
    using static DeviceCommon.UploadProjectInfoToClound;

    public partial class GateWayCommon : DeviceBasic
    {

        /// <summary>
        /// One KNX entry: read and write group addresses plus read and write parameter lists.
        /// Changes to any of these, or to name or type, raise "Info", so a listener on this object
        /// sees edits made anywhere inside it.
        /// </summary>
        [Serializable]
        public class Addr_listNew : INotifyPropertyChanged
        {
            /// <summary>
            /// Each entry is expected to be four hex digits (two bytes); strKNXFomatWriteGroupAddr
            /// decodes them and skips entries of any other length.
            /// </summary>
            public ObservableCollection<string> write_group_addr = new ObservableCollection<string>();
            public ObservableCollection<string> read_group_addr = new ObservableCollection<string>();
            /// <summary>
            /// Parameters in this list have their own edits forwarded as "Info", but only once they
            /// have entered the list through an Add.
            /// </summary>
            public ObservableCollection<knxAddressParam> read_para = new ObservableCollection<knxAddressParam>();
            public ObservableCollection<knxAddressParam> write_para = new ObservableCollection<knxAddressParam>();

            private string _name = "";
            private string _type = "1";

            /// <summary>
            /// Both group-address lists share one handler because strings raise no events of their
            /// own. The parameter lists also need per-item hooks, so they get separate handlers.
            /// </summary>
            public Addr_listNew()
            {
                write_group_addr.CollectionChanged += Write_group_addr_CollectionChanged;
                read_group_addr.CollectionChanged += Write_group_addr_CollectionChanged;
                write_para.CollectionChanged += Write_para_CollectionChanged;
                read_para.CollectionChanged += Read_para_CollectionChanged;
            }

            /// <summary>
            /// Only items that arrive through an Add get their PropertyChanged hooked. Every
            /// action, including Remove and Reset, still raises "Info" at the end.
            /// </summary>
            private void Read_para_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        // The list is typed, so this test only filters out null entries before the
                        // cast.
                        if (item != null && item is knxAddressParam)
                        {
                            (item as knxAddressParam).PropertyChanged += Read_para_PropertyChanged;
                        }
                    }
                }
                this.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Same pattern as the read list, wired to Write_para_PropertyChanged so each list
            /// keeps its own subscription handler.
            /// </summary>
            private void Write_para_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is knxAddressParam)
                        {
                            (item as knxAddressParam).PropertyChanged += Write_para_PropertyChanged;
                        }
                    }
                }
                this.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// The item's own property name is dropped; knxAddressParam always raises
            /// "knxAddressParam", and listeners here only ever see "Info".
            /// </summary>
            private void Read_para_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            private void Write_para_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Shared by both group-address lists and raised for every collection action; no items
            /// are hooked because strings carry no events.
            /// </summary>
            private void Write_group_addr_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// The setter raises "Info" rather than "name", so a listener filtering on "name" will
            /// not see the change. type below behaves the same and starts as "1".
            /// </summary>
            public string name
            {
                get
                {
                    return _name;
                }

                set
                {
                    _name = value;
                    this.NotifyPropertyChanged("Info");
                }
            }
            

            /// <summary>
            /// Decodes each four-hex-digit entry into main/middle/sub form. The first byte's top
            /// five bits give the main group, its low three bits the middle group, and the second
            /// byte the sub group. For "0A03", tmp1 = 0x0A = 10, so 10 &gt;&gt; 3 = 1 and 10 &amp;
            /// 7 = 2, and tmp2 = 3, giving "1/2/3". Results are comma-joined, and the property is
            /// kept out of JSON because it is derived.
            /// </summary>
            [JsonIgnore]
            public string strKNXFomatWriteGroupAddr
            {
                get
                {
                    string str = "";
                    if (write_group_addr.Count > 0)
                    {
                        foreach (var item in write_group_addr)
                        {
                            // Null or wrong-length entries are skipped. A four-character entry
                            // that is not valid hex makes Convert.ToByte throw FormatException,
                            // which escapes the getter.
                            if (item != null && item.Length == 4)
                            {
                                byte tmp1 = Convert.ToByte(item.Substring(0, 2), 16);
                                byte tmp2 = Convert.ToByte(item.Substring(2, 2), 16);
                                str += (tmp1 >> 3).ToString() + "/" + (tmp1 & 7).ToString() + "/" + (tmp2).ToString() + ",";
                            }
                        }
                        // Each appended piece ends in a comma and is at least six characters long
                        // ("0/0/0,"), so this test holds whenever anything was decoded and only
                        // removes the trailing comma. A list with every entry skipped returns "".
                        if (str.Length > 1)
                            str = str.Substring(0, str.Length - 1);
                    }
                    return str;
                }
            }

            /// <summary>
            /// Same decoding applied to read_group_addr: ["0A03", "1F10"] gives "1/2/3,3/7/16",
            /// since 0x1F = 31, 31 &gt;&gt; 3 = 3, 31 &amp; 7 = 7 and 0x10 = 16.
            /// </summary>
            [JsonIgnore]
            public string strKNXFomatReadGroupAddr
            {
                get
                {
                    string str = "";
                    if (read_group_addr.Count > 0)
                    {
                        foreach (var item in read_group_addr)
                        {
                            if (item != null && item.Length == 4)
                            {
                                byte tmp1 = Convert.ToByte(item.Substring(0, 2), 16);
                                byte tmp2 = Convert.ToByte(item.Substring(2, 2), 16);
                                str += (tmp1 >> 3).ToString() + "/" + (tmp1 & 7).ToString() + "/" + (tmp2).ToString() + ",";
                            }
                        }
                        if (str.Length > 1)
                            str = str.Substring(0, str.Length - 1);
                    }
                    return str;
                }
            }


            public string type
            {
                get
                {
                    return _type;
                }

                set
                {
                    _type = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises only when at least one handler is subscribed; with none, the call does
            /// nothing.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// One KNX parameter: its group addresses and its value, off_value, on_value and unit
        /// strings. Every notifying change is raised under the name "knxAddressParam", which the
        /// owning Addr_listNew turns into "Info".
        /// </summary>
        [Serializable]
        public class knxAddressParam : INotifyPropertyChanged
        {
            /// <summary>
            /// Uses the same four-hex-digit entry form as Addr_listNew; any add, remove or reset
            /// here raises "knxAddressParam".
            /// </summary>
            public ObservableCollection<string> group_addr = new ObservableCollection<string>();

            private string _value = "";
            private string _off_value = "";
            private string _on_value = "";
            /// <summary>
            /// unit starts as "1byte" and the three value strings start empty, so none of them is
            /// null on a new instance.
            /// </summary>
            private string _unit = "1byte";

            /// <summary>
            /// name is an auto-property, so changing it raises nothing and does not reach the
            /// owning Addr_listNew.
            /// </summary>
            public string name { get; set; }
            public string value
            {
                get
                {
                    return _value;
                }

                set
                {
                    _value = value;
                    this.NotifyPropertyChanged("knxAddressParam");
                }
            }
            public string off_value
            {
                get
                {
                    return _off_value;
                }

                set
                {
                    _off_value = value;
                    this.NotifyPropertyChanged("knxAddressParam");
                }
            }
            public string on_value
            {
                get
                {
                    return _on_value;
                }

                set
                {
                    _on_value = value;
                    this.NotifyPropertyChanged("knxAddressParam");
                }
            }
            public string unit
            {
                get
                {
                    return _unit;
                }

                set
                {
                    _unit = value;
                    this.NotifyPropertyChanged("knxAddressParam");
                }
            }

            /// <summary>
            /// Same decoding as the Addr_listNew getters: "0A03" becomes "1/2/3", entries are
            /// comma-joined, and wrong-length entries are skipped.
            /// </summary>
            [JsonIgnore]
            public string strKNXFomatGroupAddr
            {
                get
                {
                    string str = "";
                    if (group_addr.Count > 0)
                    {
                        foreach (var item in group_addr)
                        {
                            if (item != null && item.Length == 4)
                            {
                                byte tmp1 = Convert.ToByte(item.Substring(0, 2), 16);
                                byte tmp2 = Convert.ToByte(item.Substring(2, 2), 16);
                                str += (tmp1 >> 3).ToString() + "/" + (tmp1 & 7).ToString() + "/" + (tmp2).ToString() + ",";
                            }
                        }
                        if (str.Length > 1)
                            str = str.Substring(0, str.Length - 1);
                    }
                    return str;
                }
            }
            /// <summary>
            /// Subscribes before anything can be added, so the very first edit to group_addr is
            /// already reported.
            /// </summary>
            public knxAddressParam()
            {
                group_addr.CollectionChanged += Group_addr_CollectionChanged;
            }

            private void Group_addr_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                this.NotifyPropertyChanged("knxAddressParam");
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }


        /// <summary>
        /// A bus device object made of identity strings, an attrs block and a function list. Only
        /// changes to function, and events from functions added to it, raise "Info". The string
        /// properties and attrs are plain members, so editing them notifies no one.
        /// </summary>
        [Serializable]
        public class AddDeviceDBBUSObjects : INotifyPropertyChanged
        {
            /// <summary>
            /// attrs carries its own net_id, dev_id and channel, separate from the same-named
            /// properties of this class; nothing here keeps the two in step.
            /// </summary>
            public BusDriverObjectattrs attrs = new BusDriverObjectattrs();
            public ObservableCollection<BusDriverFunction> function = new ObservableCollection<BusDriverFunction>();


            /// <summary>
            /// Calls SetEvent, which hooks function's CollectionChanged. Instances built by Clone
            /// also go through this constructor.
            /// </summary>
            public AddDeviceDBBUSObjects()
            {
                SetEvent();

            }

            private void SetEvent()
            {
                function.CollectionChanged += Attrs_CollectionChanged;
            }


            /// <summary>
            /// Unlike the other collection handlers here, "Info" is raised only for Add, Remove and
            /// Reset; a Replace or Move of functions raises nothing.
            /// </summary>
            private void Attrs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {

                    foreach (var item in e.NewItems)
                    {
                        // BusDriverFunction declares its own PropertyChanged event, so this
                        // subscription binds to that event directly, without the
                        // INotifyPropertyChanged interface.
                        if (item != null && item is BusDriverFunction)
                        {
                            (item as BusDriverFunction).PropertyChanged += AddDeviceDBKNXObjects_PropertyChanged;
                        }
                    }
                    this.NotifyPropertyChanged("Info");
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
                {
                    this.NotifyPropertyChanged("Info");
                }
            }
            private void AddDeviceDBKNXObjects_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            public string sid { get; set; }
            public string name { get; set; }
            public string net_id { get; set; } 

            public string dev_id { get; set; } 
            public string channel { get; set; }
            public string src { get; set; }
            public string spk { get; set; }
            public string busType { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Deep-copies by serializing to JSON and reading it back. The copy shares no
            /// collections or attrs with the source and carries over none of its PropertyChanged
            /// subscribers. Only members that Json.NET writes survive the trip.
            /// </summary>
            public AddDeviceDBBUSObjects Clone()
            {
                string tmpDate = JsonConvert.SerializeObject(this);
                AddDeviceDBBUSObjects tmp = JsonConvert.DeserializeObject<AddDeviceDBBUSObjects>(tmpDate);

                return tmp;
            }

        }
        /// <summary>
        /// Same data members as AddDeviceDBBUSObjects but with no change notification, so its JSON
        /// uses the same field names while no event wiring runs when it is filled.
        /// </summary>
        [Serializable]
        public class AddDeviceDBBUSObjectsForUpload
        {
            public string sid { get; set; }
            public string name { get; set; }
            public string net_id { get; set; }
            public string dev_id { get; set; }

            public string channel { get; set; }
            public string src { get; set; }
            public string spk { get; set; }
            public string busType { get; set; }

            public BusDriverObjectattrs attrs = new BusDriverObjectattrs();
            public ObservableCollection<BusDriverFunction> function = new ObservableCollection<BusDriverFunction>();
        }
        /// <summary>
        /// Plain addressing block of net_id, dev_id and channel strings, with no notification.
        /// </summary>
        [Serializable]
        public class BusDriverObjectattrs
        {
            public string net_id { get; set; }
            public string dev_id { get; set; }
            public string channel { get; set; }

        }
        /// <summary>
        /// A named function entry with its data_type string; the event it declares is the one
        /// AddDeviceDBBUSObjects subscribes to for added functions.
        /// </summary>
        [Serializable]
        public class BusDriverFunction
        {
            public string name { get; set; }
            public string data_type { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }



        /// <summary>
        /// A Modbus client configuration combining base settings, customized up and down data,
        /// template keys and device objects. baseConfig, customize, each added TemplateKeyInfo and
        /// each added ModbusCommonObjectsInfo are all routed to BaseConfig_PropertyChanged. That
        /// handler raises "Info" through the NotifyPropertyChanged inherited from TopicObj.
        /// </summary>
        [Serializable]
        public class ModbusStandarClient : TopicObj
        {
            /// <summary>
            /// These are public fields wired in the constructor. Assigning a new object to
            /// baseConfig or customize afterwards leaves that new object unsubscribed.
            /// </summary>
            public ModbusCommonDriverBasicInfo baseConfig = new ModbusCommonDriverBasicInfo();
            public ModbusStandarClientCustomize customize = new ModbusStandarClientCustomize();
            public ObservableCollection<TemplateKeyInfo> template = new ObservableCollection<TemplateKeyInfo>();
            public ObservableCollection<ModbusCommonObjectsInfo> objects = new ObservableCollection<ModbusCommonObjectsInfo>();

            public ModbusStandarClient()
            {
                this.baseConfig.PropertyChanged += BaseConfig_PropertyChanged;
                this.customize.PropertyChanged += BaseConfig_PropertyChanged;
                this.template.CollectionChanged += Template_CollectionChanged;
                this.objects.CollectionChanged += Objects_CollectionChanged;
            }

            /// <summary>
            /// Hooks only items that arrive through an Add; every collection action still raises
            /// "Info".
            /// </summary>
            private void Objects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ModbusCommonObjectsInfo)
                        {
                            (item as ModbusCommonObjectsInfo).PropertyChanged += BaseConfig_PropertyChanged;
                        }
                    }

                }
                this.NotifyPropertyChanged("Info");
            }

            private void Template_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is TemplateKeyInfo)
                        {
                            (item as TemplateKeyInfo).PropertyChanged += BaseConfig_PropertyChanged;
                        }
                    }

                }
                this.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Shared by every nested source, so the sender and property name are dropped, and
            /// listeners cannot tell which part changed.
            /// </summary>
            private void BaseConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// These are auto-properties, so setting driver_name, isSaveInfo or mode raises no
            /// "Info".
            /// </summary>
            public string driver_name { get; set; }
            public bool isSaveInfo { get; set; }
            public int mode { get; set; }
        }

        /// <summary>
        /// Holds down and up lists of customized entries plus a dataType string. Edits in either
        /// list, or to dataType, raise "Info", which ModbusStandarClient forwards in turn.
        /// </summary>
        [Serializable]
        public class ModbusStandarClientCustomize : TopicObj
        {
            public ObservableCollection<ModbusStandarClientCustomizeDownUp> down = new ObservableCollection<ModbusStandarClientCustomizeDownUp>();
            public ObservableCollection<ModbusStandarClientCustomizeDownUp> up = new ObservableCollection<ModbusStandarClientCustomizeDownUp>();

            private string _dataType = "";


            /// <summary>
            /// down and up share one handler, so a change in either is reported the same way.
            /// </summary>
            public ModbusStandarClientCustomize()
            {
                this.down.CollectionChanged += Down_CollectionChanged;
                this.up.CollectionChanged += Down_CollectionChanged;
            }

            private void Down_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ModbusStandarClientCustomizeDownUp)
                        {
                            (item as ModbusStandarClientCustomizeDownUp).PropertyChanged += ModbusStandarClientCustomize_PropertyChanged;
                        }
                    }
                }
                this.NotifyPropertyChanged("Info");
            }

            private void ModbusStandarClientCustomize_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            public string dataType
            {
                get
                {
                    return _dataType;
                }

                set
                {
                    _dataType = value;
                    this.NotifyPropertyChanged("Info");
                }
            }


        }


        /// <summary>
        /// One customized entry with sid, spk and its attribute list. Attribute edits and list
        /// changes raise "Info", while sid and spk are auto-properties that do not.
        /// </summary>
        [Serializable]
        public class ModbusStandarClientCustomizeDownUp:TopicObj
        {
            public ObservableCollection<ModbusStandarClientCustomizeAttributes> attributes = new ObservableCollection<ModbusStandarClientCustomizeAttributes>(); 
            public string sid { get; set; }  
            public string spk { get; set; }

            public ModbusStandarClientCustomizeDownUp()
            {
                attributes.CollectionChanged += Attributes_CollectionChanged;
            }

            private void Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ModbusStandarClientCustomizeAttributes)
                        {
                            (item as ModbusStandarClientCustomizeAttributes).PropertyChanged += ModbusStandarClientCustomizeDownUp_PropertyChanged;
                        }
                    }
                }
                this.NotifyPropertyChanged("Info");
            }

            private void ModbusStandarClientCustomizeDownUp_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }
        }
        /// <summary>
        /// A key with a value and read, write and general content strings. Setting value,
        /// r_contents, w_contents or contents raises "Info"; key and wr raise nothing.
        /// </summary>
        [Serializable]
        public class ModbusStandarClientCustomizeAttributes :TopicObj
        {
            public string key { get; set; }
            private string _value;
            public string value
            {
                get
                {
                    return _value;
                }

                set
                {
                    _value = value;
                    this.NotifyPropertyChanged("Info");
                }
            }
            public string wr { get; set; }
            private string _r_contents;
            public string r_contents
            {
                get
                {
                    return _r_contents;
                }

                set
                {
                    _r_contents = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            private string _w_contents;
            public string w_contents
            {
                get
                {
                    return _w_contents;
                }

                set
                {
                    _w_contents = value;
                    this.NotifyPropertyChanged("Info");
                }
            }
            private string _contents;
            public string contents
            {
                get
                {
                    return _contents;
                }

                set
                {
                    _contents = value;
                    this.NotifyPropertyChanged("Info");
                }
            }
        }


        /// <summary>
        /// A Modbus driver template: base settings, template keys and device objects, plus catalog
        /// details such as brand, model, description, audit status and ids. It wires notifications
        /// like ModbusStandarClient but has no customize block. None of the catalog properties
        /// raise "Info".
        /// </summary>
        [Serializable]
        public class ModbusCommonDriver : TopicObj
        {
            public ModbusCommonDriverBasicInfo baseConfig = new ModbusCommonDriverBasicInfo();
            public ObservableCollection<TemplateKeyInfo> template = new ObservableCollection<TemplateKeyInfo>();
            public ObservableCollection<ModbusCommonObjectsInfo> objects = new ObservableCollection<ModbusCommonObjectsInfo>();

            public ModbusCommonDriver()
            {
                this.baseConfig.PropertyChanged += BaseConfig_PropertyChanged;
                this.template.CollectionChanged += Template_CollectionChanged;
                this.objects.CollectionChanged += Objects_CollectionChanged;
            }

            private void Objects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ModbusCommonObjectsInfo)
                        {
                            (item as ModbusCommonObjectsInfo).PropertyChanged += BaseConfig_PropertyChanged;
                        }
                    }

                }
                this.NotifyPropertyChanged("Info");
            }

            private void Template_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is TemplateKeyInfo)
                        {
                            (item as TemplateKeyInfo).PropertyChanged += BaseConfig_PropertyChanged;
                        }
                    }

                }
                this.NotifyPropertyChanged("Info");
            }

            private void BaseConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            public string driver_name { get; set; }
            public long userId { get; set; }
            public string acDriveTemplateName { get; set; }
            public string applicableBrand { get; set; }

            public string applicableModel { get; set; }
            public string acDriveTemplateDesc { get; set; }

            public int downloadCount { get; set; }
            public int auditStatus { get; set; }
            public string acDriveTemplateFileUrl { get; set; }
            public long acDriveTemplateId { get; set; }
            public Guid TemplateGuid { get; set; }
            public string auditDesc { get; set; }

            public bool isSaveInfo { get; set; }
            public bool isCloundExit { get; set; }

            /// <summary>
            /// Builds the copy through the parameterless constructor, so its handlers are in place.
            /// By default Json.NET fills the collections that constructor created, so copied items
            /// arrive by Add and are hooked again. Nested members marked JsonIgnore, such as
            /// TemplateKeyInfo.isExtend, come back at their defaults.
            /// </summary>
            public ModbusCommonDriver Clone()
            {
                string tmpDate = JsonConvert.SerializeObject(this);
                ModbusCommonDriver tmp = JsonConvert.DeserializeObject<ModbusCommonDriver>(tmpDate);  

                return tmp;
            }
        }

        /// <summary>
        /// A Modbus device object: sid, name, spk, device address and attribute list. name,
        /// deviceAddr and any attribute change raise "Info"; sid and spk do not.
        /// </summary>
        [Serializable]
        public class ModbusCommonObjectsInfo : INotifyPropertyChanged 
        {
            public ObservableCollection<ModbusCommonObjectsAttributes> attributes = new ObservableCollection<ModbusCommonObjectsAttributes>();

            private int _deviceAddr;
            private string _name = "";

            public ModbusCommonObjectsInfo()
            {
                this.attributes.CollectionChanged += Attributes_CollectionChanged;
            }

            private void Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ModbusCommonObjectsAttributes)
                        {
                            (item as ModbusCommonObjectsAttributes).PropertyChanged += ModbusCommonObjectsInfo_PropertyChanged;
                        }
                    }

                }
                this.NotifyPropertyChanged("Info");
            }

            private void ModbusCommonObjectsInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            public string sid { get; set; }
            public string name
            {
                get
                {
                    return _name;
                }

                set
                {
                    _name = value;
                    this.NotifyPropertyChanged("Info");
                }
            }
            public string spk { get; set; }

            public int deviceAddr
            {
                get
                {
                    return _deviceAddr;
                }

                set
                {
                    _deviceAddr = value;
                    this.NotifyPropertyChanged("Info");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            
            /// <summary>
            /// Searches the given gateway's SidLists.objects for the entry whose sid equals this
            /// one. It takes the first match when several share the sid and returns null when none
            /// does. Nothing is cached, so each call searches again, and a null gateway argument
            /// throws.
            /// </summary>
            public sidObject sidObjectTmp(GateWayCommon GateWayCommonTmp)
            {
                sidObject tmp = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == this.sid).FirstOrDefault();
                return tmp;
            }

            /// <summary>
            /// JSON round-trip copy with its own attributes list and no subscribers; it must be
            /// added to an owner's objects collection before its edits are forwarded.
            /// </summary>
            public ModbusCommonObjectsInfo Clone()
            {
                string tmpDate = JsonConvert.SerializeObject(this);
                ModbusCommonObjectsInfo tmp = JsonConvert.DeserializeObject<ModbusCommonObjectsInfo>(tmpDate);

                return tmp;
            }
        }
        /// <summary>
        /// One register mapping: a key with read and write addresses. Only readAddr and writeAddr
        /// raise "Info"; key does not.
        /// </summary>
        [Serializable]
        public class ModbusCommonObjectsAttributes : INotifyPropertyChanged 
        {
            public string key { get; set; }
            private int _readAddr;
            public int readAddr
            {
                get
                {
                    return _readAddr;
                }

                set
                {
                    _readAddr = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            private int _writeAddr;
            public int writeAddr
            {
                get
                {
                    return _writeAddr;
                }

                set
                {
                    _writeAddr = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// JSON round-trip copy of key, readAddr and writeAddr; the copy starts with no
            /// subscribers.
            /// </summary>
            public ModbusCommonObjectsAttributes Clone()
            {
                string tmpDate = JsonConvert.SerializeObject(this);
                ModbusCommonObjectsAttributes tmp = JsonConvert.DeserializeObject<ModbusCommonObjectsAttributes>(tmpDate);

                return tmp;
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// A template key with data type, spk, wr and a coe string, plus separate read and write
        /// configurations. coe and any change inside readConfig or writeConfig raise "Info"; the
        /// other strings do not.
        /// </summary>
        [Serializable]
        public class TemplateKeyInfo : INotifyPropertyChanged
        {
            private string _coe = "";
            public string key { get; set; }
            public string dataType { get; set; }
            public string spk { get; set; }
            public string wr { get; set; }
            public TemplateKeyReadAndWriteInfo readConfig = new TemplateKeyReadAndWriteInfo();
            public TemplateKeyReadAndWriteInfo writeConfig = new TemplateKeyReadAndWriteInfo();
            public string coe
            {
                get
                {
                    return _coe;
                }

                set
                {
                    _coe = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Kept out of JSON, so it is never saved, and a Clone always comes back with false.
            /// </summary>
            [JsonIgnore]
            public bool isExtend { get; set; }

            /// <summary>
            /// Both configurations share one handler. As with other public fields, replacing
            /// readConfig or writeConfig later leaves the new object unsubscribed.
            /// </summary>
            public TemplateKeyInfo()
            {
                this.readConfig.PropertyChanged += ReadConfig_PropertyChanged;
                this.writeConfig.PropertyChanged += ReadConfig_PropertyChanged;
            }

            private void ReadConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public TemplateKeyInfo Clone()
            {
                string tmpDate = JsonConvert.SerializeObject(this);
                TemplateKeyInfo tmp = JsonConvert.DeserializeObject<TemplateKeyInfo>(tmpDate);

                return tmp;
            }
        }

        /// <summary>
        /// Describes how one key is read or written: dataType, dataLen, endian, offset and a map
        /// table of value translations. Each of the four properties, every map-table collection
        /// change and every edit to an added row raise "Info".
        /// </summary>
        [Serializable]
        public class TemplateKeyReadAndWriteInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// _dataType starts as an empty string, _endian as null, and _dataLen and _offset at 0.
            /// </summary>
            private string _dataType = "";
            private int _dataLen;
            private string _endian;
            public ObservableCollection<TemplateKeymapTable> mapTable = new ObservableCollection<TemplateKeymapTable>();
            private int _offset;

            public TemplateKeyReadAndWriteInfo()
            {
                this.mapTable.CollectionChanged += MapTable_CollectionChanged;
            }

            private void MapTable_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is TemplateKeymapTable)
                        {
                            (item as TemplateKeymapTable).PropertyChanged += TemplateKeyReadAndWriteInfo_PropertyChanged;
                        }
                    }

                }
                this.NotifyPropertyChanged("Info");
            }

            private void TemplateKeyReadAndWriteInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            public string dataType
            {
                get
                {
                    return _dataType;
                }

                set
                {
                    _dataType = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            public int dataLen
            {
                get
                {
                    return _dataLen;
                }

                set
                {
                    _dataLen = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            public string endian
            {
                get
                {
                    return _endian;
                }

                set
                {
                    _endian = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            public int offset
            {
                get
                {
                    return _offset;
                }

                set
                {
                    _offset = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /// <summary>
        /// One mapping row pairing a Modbus value valueMb with valueLink and the description
        /// valueDes. Only valueMb raises "Info", so edits to valueLink or valueDes reach no
        /// listener.
        /// </summary>
        [Serializable]
        public class TemplateKeymapTable : INotifyPropertyChanged
        {
            public string valueLink { get; set; }   //映射的值
            private int _valueMb;
            public string valueDes { get; set; }    //描述

            public int valueMb
            {
                get
                {
                    return _valueMb;
                }

                set
                {
                    _valueMb = value;
                    this.NotifyPropertyChanged("Info");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (null != PropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }


    }
}
