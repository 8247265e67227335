/*
 * Defines the serializable configuration models that GateWayCommon nests for its gateway drivers:
 * Modbus port and mode settings, a Modbus server with custom write functions, Modbus pass-through
 * objects with register attributes, scene panel mappings, serial pass-through settings,
 * added-device records and curtain motor driver data. Most models implement change notification. A
 * property setter, or an item added to one of their ObservableCollection members, raises an event
 * on the owner. Each parent hooks its children, so a change deep in the tree surfaces as an "Info"
 * event on the top-level object. Child items are hooked only when a collection reports an Add.
 * Wrappers built on UploadProjectInfoToClound.TopicObj raise their events through that base's
 * NotifyPropertyChanged overloads.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    public partial class GateWayCommon:DeviceBasic
    {
        /**
        * 9月协议定义-Modbus报文透传服务
        */
        [Serializable]
        public class ModbusCommonDriverBasicPortInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Holds serial line settings (baud rate, start, data and stop bits, and verify text),
            /// a port number, a TCP address and port, a slave address and a customize byte. The
            /// class stores them without checking ranges or whether the serial or the TCP fields
            /// are the ones in use.
            /// </summary>
            private int _baudrate;
            private float _startBit;
            private int _dataBit;
            private float _stopBit;
            private int _port;
            private string _tcpIpAddr;
            private int _tcpPort;
            private int _slaveAddr;
            /// <summary>
            /// Starts as "none", while every other field starts at its type default (0, 0f or
            /// null). A new object therefore has verify set but no baud rate, port or address.
            /// </summary>
            private string _verify = "none";
            private byte _customize_type;
            /// <summary>
            /// Every setter in this class stores the value without validation and raises "Info"
            /// rather than its own name. Listeners learn only that something in the object changed,
            /// not which field. Assigning the same value again still raises the event.
            /// </summary>
            public int baudrate
            {
                get
                {
                    return _baudrate;
                }

                set
                {
                    _baudrate = value;
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Start and stop bits are floats, so fractional settings such as 1.5 stop bits can be
            /// held. Nothing limits them to values a serial port accepts.
            /// </summary>
            public float startBit
            {
                get
                {
                    return _startBit;
                }

                set
                {
                    _startBit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public int dataBit
            {
                get
                {
                    return _dataBit;
                }

                set
                {
                    _dataBit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public float stopBit
            {
                get
                {
                    return _stopBit;
                }

                set
                {
                    _stopBit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public string verify
            {
                get
                {
                    return _verify;
                }

                set
                {
                    _verify = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public int port
            {
                get
                {
                    return _port;
                }

                set
                {
                    _port = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public string tcpIpAddr
            {
                get
                {
                    return _tcpIpAddr;
                }

                set
                {
                    _tcpIpAddr = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public int tcpPort
            {
                get
                {
                    return _tcpPort;
                }

                set
                {
                    _tcpPort = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public int slaveAddr
            {
                get
                {
                    return _slaveAddr;
                }

                set
                {
                    _slaveAddr = value;
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// A byte, so values run from 0 to 255. A wider int must be cast explicitly, and in an
            /// unchecked context that cast keeps only the low eight bits.
            /// </summary>
            public byte customize_type
            {
                get
                {
                    return _customize_type;
                }

                set
                {
                    _customize_type = value;
                    NotifyPropertyChanged("Info");
                }
            }
            /// <summary>
            /// Raised with this object as sender. ModbusCommonDriverBasicInfo subscribes to it for
            /// its config, and ModbusStandarServer for its baseconfig.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Does nothing when no handler is attached, so setter calls made before an owner
            /// subscribes go unnoticed.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /**
        * 9月协议定义-驱动运行模式
        */
        [Serializable]
        public class ModbusCommonDriverBasicInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Mode starts as an empty string rather than null, so a fresh object can be compared
            /// without a null check.
            /// </summary>
            private string _mode = "";
            private int _pollInterval;
            /// <summary>
            /// Created together with this object and hooked in the constructor. If the public field
            /// is later assigned a different instance, nothing here hooks that instance.
            /// </summary>
            public ModbusCommonDriverBasicPortInfo config = new ModbusCommonDriverBasicPortInfo();
            public ModbusCommonDriverBasicInfo()
            {
                config.PropertyChanged += Config_PropertyChanged;
            }

            /// <summary>
            /// Collapses any change inside config into this object's own "Info" event, whatever
            /// property name the child reported.
            /// </summary>
            private void Config_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            public string mode
            {
                get
                {
                    return _mode;
                }

                set
                {
                    _mode = value;
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Stored as given, with no unit or range check; 0 and negative values are accepted.
            /// </summary>
            public int pollInterval
            {
                get
                {
                    return _pollInterval;
                }

                set
                {
                    _pollInterval = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /**
       * 9月协议定义-场景面板子设备实例
       */
        [Serializable]
        public class AlteVoSceneDriverObjects : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// src and dest are created eagerly and both feed the same handler. A change on either
            /// side therefore raises "Info" on this object through the TopicObj notifier.
            /// </summary>
            public AlteVoSceneDriversrc src = new AlteVoSceneDriversrc();
            public AlteVoSceneDriverdest dest = new AlteVoSceneDriverdest();
            public AlteVoSceneDriverObjects()
            {
                this.src.PropertyChanged += Src_PropertyChanged;
                this.dest.PropertyChanged += Src_PropertyChanged;
            }

            /// <summary>
            /// Calls the two-argument TopicObj overload with this object as the first argument,
            /// unlike most wrappers here, which use the one-argument form.
            /// </summary>
            private void Src_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(this, "Info");
            }

            /// <summary>
            /// Replaces a null src or dest with a new empty instance and hooks it, leaving non-null
            /// ones untouched. Calling it before reading src or dest guards against the public
            /// fields holding null.
            /// </summary>
            public void CheckSrcEmptyOrDesEmpty()
            {
                if (src == null)
                {
                    src = new AlteVoSceneDriversrc();
                    src.PropertyChanged += Src_PropertyChanged;
                }
                if (dest == null)
                {
                    dest = new AlteVoSceneDriverdest();
                    dest.PropertyChanged += Src_PropertyChanged;
                }

            }
        }
        /**
       * 9月协议定义-场景面板子设备实例-源端
       */
        [Serializable]
        public class AlteVoSceneDriversrc : UploadProjectInfoToClound.TopicObj
        {
            //面板源地址定义
            private string _panel_sid;
            /// <summary>
            /// Plain auto-property: changing sid raises no event, so owners are not told about it.
            /// panel_sid below does notify.
            /// </summary>
            public string sid { get; set; }
            //子设备设备ID
            public string panel_sid
            {
                get
                {
                    return _panel_sid;
                }

                set
                {
                    _panel_sid = value;
                    // Raises "panel_sid" rather than "Info". AlteVoSceneDriverObjects still turns
                    // it into "Info", because its handler ignores the reported name.
                    NotifyPropertyChanged("panel_sid");
                }
            }
        }
        /**
       * 9月协议定义-场景面板子设备实例-目标端
       */
        [Serializable]
        public class AlteVoSceneDriverdest : UploadProjectInfoToClound.TopicObj
        {
            //场景ID
            private string _scene_id;
            /// <summary>
            /// Both scene fields raise "Info", which the owning AlteVoSceneDriverObjects relays
            /// upward.
            /// </summary>
            public string scene_id
            {
                get
                {
                    return _scene_id;
                }

                set
                {
                    _scene_id = value;
                    NotifyPropertyChanged("Info");
                }
            }
            //场景名称
            private string _scene_name;
            public string scene_name
            {
                get
                {
                    return _scene_name;
                }

                set
                {
                    _scene_name = value;
                    NotifyPropertyChanged("Info");
                }
            }
        }
        /// <summary>
        /// 9月协议定义-西门子的modbus服务器协议
        /// 只适用本项目
        /// </summary>
        [Serializable]
        public class ModbusStandarServer : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// Server-level mode, defaulting to an empty string. Setting it raises "Info" directly
            /// on this TopicObj.
            /// </summary>
            private string _mode = "";
            public string mode
            {
                get
                {
                    return _mode;
                }

                set
                {
                    _mode = value;
                    NotifyPropertyChanged("Info");
                }
            }
            /// <summary>
            /// Port settings for the whole server. The constructor hooks them, so any setter on
            /// them re-raises here as "Info".
            /// </summary>
            public ModbusCommonDriverBasicPortInfo baseconfig = new ModbusCommonDriverBasicPortInfo();
            public string driver_name { get; set; }
            /// <summary>
            /// objects holds the same SimensModbusDriverObject type that SiemensModbusTrancefer
            /// uses. customize holds write definitions, each with its own functions list, and each
            /// function has its own down status list.
            /// </summary>
            public ObservableCollection<SimensModbusDriverObject> objects = new ObservableCollection<SimensModbusDriverObject>();
            public ObservableCollection<ModbusStandarServerCustomize> customize = new ObservableCollection<ModbusStandarServerCustomize>();
            /// <summary>
            /// Hooks both collections and baseconfig while the collections are still new and empty,
            /// so every item added afterwards through Add or Insert is seen.
            /// </summary>
            public ModbusStandarServer()
            {
                objects.CollectionChanged += Objects_CollectionChanged;
                customize.CollectionChanged += Customize_CollectionChanged;
                baseconfig.PropertyChanged += Config_PropertyChanged;
            }

            /// <summary>
            /// On an Add, each new ModbusStandarServerCustomize is subscribed, so its later edits
            /// bubble up. For any action, including Remove, Replace, Move and Reset, the method
            /// still raises "Info" once per event. Items that arrive through Replace are not
            /// subscribed, since only Add is checked.
            /// </summary>
            private void Customize_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is ModbusStandarServerCustomize)
                        {
                            (newitem as ModbusStandarServerCustomize).PropertyChanged += SiemensModbusTrancefer_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }
            private void Config_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Follows the same pattern as Customize_CollectionChanged: it hooks
            /// SimensModbusDriverObject items on Add and raises "Info" for every collection event.
            /// A driver object reports attribute edits as "attributes", and the shared handler
            /// below converts that to "Info".
            /// </summary>
            private void Objects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is SimensModbusDriverObject)
                        {
                            (newitem as SimensModbusDriverObject).PropertyChanged += SiemensModbusTrancefer_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Shared by the items of objects and of customize. The sender and property name are
            /// dropped and a single "Info" is raised.
            /// </summary>
            private void SiemensModbusTrancefer_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }
            /// <summary>
            /// 是否从文件中录入数据不需要序列化
            /// </summary>
            public bool isSaveInfo { get; set; }
        }
        /// <summary>
        /// 9月协议定义-西门子的modbus服务器协议
        /// 只适用本项目
        /// </summary>
        [Serializable]
        public class ModbusStandarServerCustomize : UploadProjectInfoToClound.TopicObj
        {
            private string _write;

            public string write
            {
                get
                {
                    return _write;
                }

                set
                {
                    _write = value;
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Each function added here is hooked on Add. Edits to a function, or to a status in
            /// its down list, reach this object and then the owning server as "Info".
            /// </summary>
            public ObservableCollection<ModbusStandarServerCustomizeFunction> functions = new ObservableCollection<ModbusStandarServerCustomizeFunction>();

            public ModbusStandarServerCustomize()
            {
                functions.CollectionChanged += Down_CollectionChanged;
            }

            /// <summary>
            /// Handles the functions collection: it hooks ModbusStandarServerCustomizeFunction
            /// items on Add and raises "Info" for every action.
            /// </summary>
            private void Down_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is ModbusStandarServerCustomizeFunction)
                        {
                            (newitem as ModbusStandarServerCustomizeFunction).PropertyChanged += ModbusStandarServerCustomize_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }


            /// <summary>
            /// Relays any change from a function as "Info", whichever property changed.
            /// </summary>
            private void ModbusStandarServerCustomize_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                
                NotifyPropertyChanged("Info");

            }

        }
        /// <summary>
        /// 9月协议定义-西门子的modbus服务器协议
        /// 只适用本项目
        /// </summary>
        [Serializable]
        public class ModbusStandarServerCustomizeFunction : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// sid and type are plain auto-properties, so changing them raises nothing. Only
            /// changes to down and edits inside its statusObj items notify.
            /// </summary>
            public string sid { get; set; }
            public byte type { get; set; }
            public ObservableCollection<statusObj> down = new ObservableCollection<statusObj>();
            public ModbusStandarServerCustomizeFunction()
            {
                down.CollectionChanged += Down_CollectionChanged;
            }

            /// <summary>
            /// Hooks each statusObj added to down and raises "Info" for every collection event. A
            /// status edit then travels from statusObj to this function, to its
            /// ModbusStandarServerCustomize, and to the ModbusStandarServer.
            /// </summary>
            private void Down_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is statusObj)
                        {
                            (newitem as statusObj).PropertyChanged += ModbusStandarServerCustomize_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }


            /// <summary>
            /// Relays a statusObj change as "Info" on this function.
            /// </summary>
            private void ModbusStandarServerCustomize_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {

                NotifyPropertyChanged("Info");

            }

        }
        /// <summary>
        /// 9月协议定义-西门子的modbus透传协议
        /// </summary>
        [Serializable]
        public class SiemensModbusTrancefer : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// driver_name raises no event when set; only changes in objects reach listeners.
            /// </summary>
            public string driver_name { get; set; }
            public ObservableCollection<SimensModbusDriverObject> objects = new ObservableCollection<SimensModbusDriverObject>();

            /// <summary>
            /// Hooks objects while it is still empty, so every driver object added later through
            /// Add or Insert is tracked.
            /// </summary>
            public SiemensModbusTrancefer()
            {
                objects.CollectionChanged += Objects_CollectionChanged;
            }

            /// <summary>
            /// Subscribes new SimensModbusDriverObject items and raises "Info" for every collection
            /// event. A removal or reset therefore also marks the whole transfer as changed.
            /// </summary>
            private void Objects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is SimensModbusDriverObject)
                        {
                            (newitem as SimensModbusDriverObject).PropertyChanged += SiemensModbusTrancefer_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Converts a driver object's "attributes" or "Info" notification into this object's
            /// "Info".
            /// </summary>
            private void SiemensModbusTrancefer_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }
            /// <summary>
            /// 是否从文件中录入数据不需要序列化
            /// </summary>
            public bool isSaveInfo { get; set; }
        }
        /// <summary>
        /// 9月协议定义-西门子的modbus透传协议-子设备实例
        /// </summary>
        [Serializable]
        public class SimensModbusDriverObject : INotifyPropertyChanged
        {
            /// <summary>
            /// sid and spk do not notify. sid also drives SceneNo and the lookup in sidObjectTmp.
            /// </summary>
            public string sid { get; set; }
            public string spk { get; set; }
            /// <summary>
            /// Attributes are hooked on Add. This object reports an attribute's register_addr
            /// change as "attributes", and changes to the collection itself as "Info".
            /// </summary>
            public ObservableCollection<SimensModbusObjectAttribute> attributes = new ObservableCollection<SimensModbusObjectAttribute>();
            public SimensModbusDriverObject()
            {
                attributes.CollectionChanged += Attributes_CollectionChanged;
            }

            private void Attributes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is SimensModbusObjectAttribute)
                        {
                            (newitem as SimensModbusObjectAttribute).PropertyChanged += SimensModbusDriverObject_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Renames any attribute notification to "attributes" before passing it on. The owners
            /// in this file ignore the name and raise "Info".
            /// </summary>
            private void SimensModbusDriverObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("attributes");
            }
            /// <summary>
            /// Excluded from Json.NET output. Reads four characters of sid, starting at index 20,
            /// as a hexadecimal number. For example, a sid whose characters 20 to 23 are "1A2B"
            /// gives 0x1A2B = 6699. A null sid or one shorter than 24 characters gives 0, so 0 also
            /// appears when sid is absent.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public int SceneNo
            {
                get
                {
                    int ret = 0;
                    if (sid != null && sid.Length >= 24)
                    {
                        // Convert.ToInt32 with base 16 throws FormatException if these four
                        // characters are not hex digits. A long enough but malformed sid therefore
                        // makes the getter throw instead of returning 0.
                        ret = Convert.ToInt32(sid.Substring(20, 4), 16);
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Looks up this object's sid in the gateway's SidLists.objects and returns the first
            /// entry with an equal sid, or null when none matches. A null sid matches entries whose
            /// sid is also null. A null argument, or a null SidLists or list, makes the call throw.
            /// </summary>
            public sidObject sidObjectTmp(GateWayCommon GateWayCommonTmp)
            {
                sidObject sidObjectTmp = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == sid).FirstOrDefault();
                return sidObjectTmp;
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /// <summary>
        /// 9月协议定义-西门子的modbus透传协议
        /// 设备属性定义属性定义
        /// 后期需要
        /// </summary>
        [Serializable]
        public class SimensModbusObjectAttribute : INotifyPropertyChanged
        {
            /// <summary>
            /// key does not notify. Only register_addr raises an event, under its own name.
            /// </summary>
            public string key { get; set; }
            /// <summary>
            /// Starts at 0 and accepts any int, including negative values, without checks.
            /// </summary>
            private int _register_addr = 0;
            public int register_addr
            {
                get
                {
                    return _register_addr;
                }

                set
                {
                    _register_addr = value;
                    NotifyPropertyChanged("register_addr");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /**
        * 9月协议定义-场景面板子网关定义
        */
        [Serializable]
        public class AlteVoSceneDriverStruct : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// A scene panel driver: a name plus a list of AlteVoSceneDriverObjects whose src and
            /// dest edits reach this object as "Info".
            /// </summary>
            public string driver_name { get; set; }
            public ObservableCollection<AlteVoSceneDriverObjects> objects = new ObservableCollection<AlteVoSceneDriverObjects>();
            public AlteVoSceneDriverStruct()
            {
                this.objects.CollectionChanged += Objects_CollectionChanged;
            }

            /// <summary>
            /// Hooks each new AlteVoSceneDriverObjects on Add and raises "Info" for every
            /// collection event, calling the TopicObj base notifier explicitly.
            /// </summary>
            private void Objects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is AlteVoSceneDriverObjects)
                        {
                            (newitem as AlteVoSceneDriverObjects).PropertyChanged += AlteVoSceneDriverStruct_PropertyChanged;
                        }
                    }
                }
                base.NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// Runs when an item relays a src or dest change, and turns that item's TopicObj event
            /// into "Info" on this struct.
            /// </summary>
            private void AlteVoSceneDriverStruct_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                base.NotifyPropertyChanged("Info");
            }
        }

        [Serializable]
        public class AddDeviceDBAIPlus : UploadProjectInfoToClound.TopicObj
        {

            public string driver_name { get; set; }

            /// <summary>
            ///  不检查，新生成的项目不复杂
            /// </summary>
            public bool isSaveAddDeviceDBAIPlusInfo { get; set; }
            /// <summary>
            /// A single AddDeviceDBAIPlusObj rather than a collection, created with the wrapper and
            /// hooked in its constructor.
            /// </summary>
            public AddDeviceDBAIPlusObj objects = new AddDeviceDBAIPlusObj();
            public AddDeviceDBAIPlus()
            {
                objects.PropertyChanged += Objects_PropertyChanged;
            }

            /// <summary>
            /// AddDeviceDBAIPlusObj reports "projectId" or "roomuuid"; this wrapper replaces either
            /// name with "Info".
            /// </summary>
            private void Objects_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }
        }
        /// <summary>
        ///  新生成的设备
        /// </summary>
        [Serializable]
        public class AddDeviceDBAIPlusObj : INotifyPropertyChanged
        {
            /// <summary>
            /// projectId and roomuuid start as empty strings and notify under their own names,
            /// unlike most models here, which use "Info".
            /// </summary>
            private string _projectId = "";
            public string projectId
            {
                get
                {
                    return _projectId;
                }

                set
                {
                    _projectId = value;
                    NotifyPropertyChanged("projectId");
                }
            }

            //所属房间ID
            private string _roomuuid = "";
            public string roomuuid
            {
                get
                {
                    return _roomuuid;
                }

                set
                {
                    _roomuuid = value;
                    NotifyPropertyChanged("roomuuid");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }




        //发送modbus透传协议过程中需要调用发送API
        [Serializable]
        public class SerialPassThroughObj : UploadProjectInfoToClound.TopicObj
        {
            public string driver_name { get; set; }

            /// <summary>
            ///  是否从文件中录入数据，不需要序列化
            /// </summary>
            public bool isSaveInfo { get; set; }
            /// <summary>
            /// Port settings for pass-through. The constructor hooks them, so any setter change
            /// raises "Info" on this TopicObj.
            /// </summary>
            public SerialPassThroughDriverBasicPortInfo baseconfig = new SerialPassThroughDriverBasicPortInfo();
            public SerialPassThroughObj()
            {
                baseconfig.PropertyChanged += Config_PropertyChanged;
            }

            private void Config_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }
        }
        /// <summary>
        /// 通用消息版
        /// </summary>
        [Serializable]
        public class SerialPassThroughDriverBasicPortInfo : INotifyPropertyChanged
        {
            /// <summary>
            /// Carries the same serial fields and defaults as ModbusCommonDriverBasicPortInfo,
            /// without the TCP, slave or customize fields, plus protocol and toDriver. Every setter
            /// raises "Info".
            /// </summary>
            private int _baudrate;
            private float _startBit;
            private int _dataBit;
            private float _stopBit;
            private int _port;
            private string _verify = "none";
            /// <summary>
            /// Stored as an int that starts at 0; this class gives no meaning to particular values.
            /// </summary>
            private int _protocol;
            //redis实时发送方向 协议不包含，仅缓存中的配置有
            private string _toDriver;
            public int baudrate
            {
                get
                {
                    return _baudrate;
                }

                set
                {
                    _baudrate = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public float startBit
            {
                get
                {
                    return _startBit;
                }

                set
                {
                    _startBit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public int dataBit
            {
                get
                {
                    return _dataBit;
                }

                set
                {
                    _dataBit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public float stopBit
            {
                get
                {
                    return _stopBit;
                }

                set
                {
                    _stopBit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public string verify
            {
                get
                {
                    return _verify;
                }

                set
                {
                    _verify = value;
                    NotifyPropertyChanged("Info");
                }
            }

            public int port
            {
                get
                {
                    return _port;
                }

                set
                {
                    _port = value;
                    NotifyPropertyChanged("Info");
                }
            }
            public int protocol
            {
                get
                {
                    return _protocol;
                }

                set
                {
                    _protocol = value;
                    NotifyPropertyChanged("Info");
                }
            }
            public string toDriver
            {
                get
                {
                    return _toDriver;
                }

                set
                {
                    _toDriver = value;
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// SerialPassThroughObj subscribes to it for its baseconfig; it is raised with this
            /// object as sender.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [Serializable]
        public class AddDeviceDBBUS : UploadProjectInfoToClound.TopicObj
        {
            public string driver_name { get; set; }
            /// <summary>
            ///  不检查，新生成的项目不复杂
            /// </summary>
            public bool isSaveAddDeviceDBBUSInfo { get; set; }
            /// <summary>
            /// Hooked in the constructor while empty, so items added later are tracked. The handler
            /// below treats Move and Replace differently from the other wrappers.
            /// </summary>
            public ObservableCollection<AddDeviceDBBUSObjects> objects = new ObservableCollection<AddDeviceDBBUSObjects>();
            public AddDeviceDBBUS()
            {
                objects.CollectionChanged += Devices_CollectionChanged;
            }

            /// <summary>
            /// On Add, hooks each AddDeviceDBBUSObjects and immediately raises "Info" with that
            /// item as the first argument, once per item rather than once per event. Remove and
            /// Reset raise one "Info" without an item. Move and Replace raise nothing, and items
            /// brought in by Replace are not hooked.
            /// </summary>
            private void Devices_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is AddDeviceDBBUSObjects)
                        {
                            (newitem as AddDeviceDBBUSObjects).PropertyChanged += AddDeviceDBKNX_PropertyChanged;
                            NotifyPropertyChanged(newitem, "Info");//编辑方法默认序列有问题，必须在这load一下
                        }
                    }

                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Passes the changed item on as sender, so listeners of the two-argument TopicObj
            /// overload can tell which device changed. The property name it reported is dropped.
            /// </summary>
            private void AddDeviceDBKNX_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Info");
            }
        }
        /// <summary>
        ///  新生成的设备
        /// </summary>

        [Serializable]
        public class AddDeviceDBBUSForUpload : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// The upload form of AddDeviceDBBUS. It adds a to_driver list of strings and uses
            /// AddDeviceDBBUSObjectsForUpload items. None of its collections are hooked, so editing
            /// it raises no events.
            /// </summary>
            public string driver_name { get; set; }
            public bool isSaveAddDeviceDBBUSInfo { get; set; }
            public ObservableCollection<string> to_driver = new ObservableCollection<string>();//面板组件
            public ObservableCollection<AddDeviceDBBUSObjectsForUpload> objects = new ObservableCollection<AddDeviceDBBUSObjectsForUpload>();

        }


        /// <summary>
        /// A plain container with no change notification: a list of device entries, each with an
        /// id, a type string and a list of statusObj values.
        /// </summary>
        public class CommonicationWithDriver : UploadProjectInfoToClound.TopicObj
        {
            public ObservableCollection<CommonicationWithDriverObj> objects = new ObservableCollection<CommonicationWithDriverObj>();
        }
        public class CommonicationWithDriverObj
        {
            public string device_id { get; set; }
            public string type { get; set; }

            /// <summary>
            /// These statusObj items are not hooked, unlike the down list of
            /// ModbusStandarServerCustomizeFunction.
            /// </summary>
            public ObservableCollection<statusObj> status = new ObservableCollection<statusObj>();
        }

        //对特殊设备的定义
        //艾科单路窗帘电机
        [Serializable]
        public class AKCurtainMotor : UploadProjectInfoToClound.TopicObj
        {
            public string driver_name { get; set; }
            //是否从文件中读出，并不序列化
            public bool isSaveDriverInfo { get; set; }
            //是否被1500点击了配置的按钮
            [Newtonsoft.Json.JsonIgnore]
            public bool isDriverConfig { get; set; }
            /// <summary>
            /// Created with the wrapper and hooked in its constructor. isDriverConfig is excluded
            /// from Json.NET output, while isSaveDriverInfo is not.
            /// </summary>
            public AKCurtainMotorObject objects = new AKCurtainMotorObject();
            public AKCurtainMotor()
            {
                objects.PropertyChanged += Objects_PropertyChanged;
            }

            /// <summary>
            /// Forwards the child's property name unchanged instead of replacing it with "Info".
            /// AKCurtainMotorObject only raises "Info", so listeners see "Info" either way.
            /// </summary>
            private void Objects_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(e.PropertyName);
            }
        }

        [Serializable]
        public class AKCurtainMotorObject : INotifyPropertyChanged
        {
            /// <summary>
            /// Three lists of driver definitions, each hooked in the constructor. New items are
            /// subscribed on Add, so their later edits raise "Info" here.
            /// </summary>
            public ObservableCollection<DriverGroupInfoDefine> group = new ObservableCollection<DriverGroupInfoDefine>();//组操作
            public ObservableCollection<DriverBasicInfoDefine> basic = new ObservableCollection<DriverBasicInfoDefine>();//实例开关操作
            public ObservableCollection<DriverChannelInfoDefine> device = new ObservableCollection<DriverChannelInfoDefine>();//内部驱动器实例操作 
            /// <summary>
            /// Hooks basic, device and group while they are empty, so items added afterwards are
            /// subscribed.
            /// </summary>
            public AKCurtainMotorObject()
            {
                 basic.CollectionChanged += Basic_CollectionChanged;
                device.CollectionChanged += Device_CollectionChanged;
                group.CollectionChanged += Group_CollectionChanged;
            }

            /// <summary>
            ///  借助1500解析后异构驱动的的需求
            /// </summary>
            public void SetGroupNotify()
            {
                // Adds another subscription of Group_CollectionChanged to group. On an object
                // whose constructor has already subscribed, the handler then runs twice for each
                // group change.
                group.CollectionChanged += Group_CollectionChanged;
            }

            /// <summary>
            /// On Add, subscribes each new DriverGroupInfoDefine and raises one "Info" for the
            /// event. Remove and Reset raise "Info"; Move and Replace raise nothing.
            /// Device_CollectionChanged and Basic_CollectionChanged below follow the same rules for
            /// their own item types.
            /// </summary>
            private void Group_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is DriverGroupInfoDefine)
                        {
                            (newitem as DriverGroupInfoDefine).PropertyChanged += AKCurtainMotorObject_PropertyChanged;
                        }
                    }
                    NotifyPropertyChanged("Info");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Applies the group rules to DriverChannelInfoDefine items in device.
            /// </summary>
            private void Device_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is DriverChannelInfoDefine)
                        {
                            (newitem as DriverChannelInfoDefine).PropertyChanged += AKCurtainMotorObject_PropertyChanged;
                        }
                    }
                    NotifyPropertyChanged("Info");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Applies the group rules to DriverBasicInfoDefine items in basic. Each such item also
            /// relays changes from its value, water_heater and inverter.
            /// </summary>
            private void Basic_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var newitem in e.NewItems)
                    {
                        if (newitem != null && newitem is DriverBasicInfoDefine)
                        {
                            (newitem as DriverBasicInfoDefine).PropertyChanged += AKCurtainMotorObject_PropertyChanged;
                        }
                    }
                    NotifyPropertyChanged("Info");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Shared by the items of all three lists; it drops the sender and name and raises
            /// "Info".
            /// </summary>
            private void AKCurtainMotorObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// AKCurtainMotor subscribes to this event and forwards the property name it carries.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [Serializable]
        public class DriverBasicInfoDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// Hooked in the constructor. Replacing the public field with another instance leaves
            /// the new instance unhooked.
            /// </summary>
            public BasicDriverValueDefine value = new BasicDriverValueDefine();
            public DriverBasicInfoDefine()
            {
                // value is created here, but water_heater and inverter start null until
                // IniAlteVoHeaterAndInverter runs.
                value.PropertyChanged += Value_PropertyChanged; ;
            }

            /// <summary>
            /// Shared by value, water_heater and inverter. Any change in them becomes "Info" here,
            /// which AKCurtainMotorObject then relays.
            /// </summary>
            private void Value_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// 感应器所用机构
            /// </summary>
            public AlteVoWaterHeaterDefine water_heater { get; set; }
            /// <summary>
            /// 感应器所用机构
            /// </summary>
            public JinMaoinverterDefine inverter { get; set; }

            /// <summary>
            /// Creates water_heater and inverter only where they are null, so calling it twice, or
            /// on an object that already has them, changes nothing. Defaults are set before the
            /// handler is attached, so these assignments raise no event here. A heater or inverter
            /// assigned through its property, rather than created here, is not hooked by this
            /// method.
            /// </summary>
            public void IniAlteVoHeaterAndInverter()
            {
                if (water_heater == null)
                {
                    water_heater = new AlteVoWaterHeaterDefine();
                    water_heater.enable = false;
                    water_heater.name = "";
                    water_heater.recycle = false;
                    water_heater.PropertyChanged += Value_PropertyChanged; ;
                }
                if (inverter == null)
                {
                    inverter = new JinMaoinverterDefine();
                    inverter.enable = false;
                    inverter.name = "";
                    inverter.energy_save = false;
                    inverter.PropertyChanged += Value_PropertyChanged;
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises only when a handler is attached, with this object as sender.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
