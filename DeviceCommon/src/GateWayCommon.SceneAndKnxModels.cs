/*
 * Nested data models of GateWayCommon: scenes and their upload form, spaces, device time, location
 * and restart settings, driver licenses, gateway info, and KNX devices with their line filters.
 * Most classes implement INotifyPropertyChanged and pass changes upward. A container subscribes to
 * each item added to its ObservableCollection or to its child object, then raises its own
 * notification under a fixed name. For example, a change to a KNXLineGroupRange start reaches
 * KNXFilterStruct as "Info". Classes deriving from UploadProjectInfoToClound.TopicObj raise
 * through an inherited NotifyPropertyChanged. The Clone methods copy an object through a JSON
 * round trip.
 */
using CommonUserControl;
using LogServiceSdk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        public partial class sceneObj : FunctionBasic
        {
            /// <summary>
            /// Packs the bus address of the device whose sid matches this scene's sid into one
            /// number: net id in bits 24 and up, device id in bits 16–23, channel high byte in bits
            /// 8–15 and channel low byte in bits 0–7. Every part is parsed as hexadecimal. For
            /// example, net_id "01", dev_id "0A" and channel "0203" give 1*16777216 + 10*65536 +
            /// 2*256 + 3 = 17433091.
            /// </summary>
            public Int64 BusproInfo(GateWayCommon GateWayCommonTmp)
            {
                // Stays 0 when no device entry has this sid, so 0 doubles as the "no address"
                // result.
                Int64 busproInfo = 0;
                // Scans the list once to test for a match and again to fetch the first one; with
                // duplicate sids only the first entry is used.
                if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.sid == sid).Count() > 0)
                {
                    // Parts not found below stay 0, so a missing net id, device id or channel
                    // contributes nothing to the packed value.
                    int netIdInt = 0;
                    int devIdInt = 0;
                    int channelHInt = 0;
                    int channelLInt = 0;
                    AddDeviceDBBUSObjects info = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.sid == sid).FirstOrDefault();
                    if (info != null)
                    {
                        //netid
                        if (info.attrs.net_id != null && info.attrs.net_id != "")
                        {
                            // The value inside attrs wins; the entry's own net_id is read only
                            // when the attrs value is null or empty. Convert.ToInt32 with base 16
                            // throws FormatException on a string that is not hexadecimal.
                            netIdInt = Convert.ToInt32(info.attrs.net_id, 16);
                        }
                        else if (info.net_id != null && info.net_id != "")
                        {
                            netIdInt = Convert.ToInt32(info.net_id, 16);
                        }

                        //devid
                        if (info.attrs.dev_id != null && info.attrs.dev_id != "")
                        {
                            // Same precedence as the net id: attrs.dev_id first, then the entry's
                            // own dev_id.
                            devIdInt = Convert.ToInt32(info.attrs.dev_id, 16);
                        }
                        else if (info.dev_id != null && info.dev_id != "")
                        {
                            devIdInt = Convert.ToInt32(info.dev_id, 16);
                        }


                        //channel
                        if (info.attrs.channel != null && info.attrs.channel != "" && info.attrs.channel.Length == 4)
                        {
                            // The first two digits are the high byte and the last two the low
                            // byte, so "0203" gives 2 and 3.
                            channelHInt = Convert.ToInt32(info.attrs.channel.Substring(0, 2), 16);
                            channelLInt = Convert.ToInt32(info.attrs.channel.Substring(2, 2), 16);
                        }
                        else if (info.channel != null && info.channel != "" && info.channel.Length == 4)
                        {
                            channelHInt = Convert.ToInt32(info.channel.Substring(0, 2), 16);
                            channelLInt = Convert.ToInt32(info.channel.Substring(2, 2), 16);
                        }


                        // The cast on netIdInt makes the net id term 64-bit arithmetic; a net id
                        // of 255 alone gives 4278190080, which is beyond the int range.
                        busproInfo = (Int64)netIdInt * 256 * 256 * 256 + devIdInt * 256 * 256 + channelHInt * 256 + channelLInt;
                    }

                }
                return busproInfo;
            }

            public bool isSaveInfo { get; set; }
            public bool isDelete { get; set; }
            public bool isAndNewScene { get; set; }

            /// <summary>
            /// Its setter raises the inherited notification with the new value and an empty
            /// property name.
            /// </summary>
            public bool isAllowUploadWhenLocalScene
            {
                get
                {
                    return _isAllowUploadWhenLocalScene;
                }
                set
                {
                    _isAllowUploadWhenLocalScene = value;
                    NotifyPropertyChanged(_isAllowUploadWhenLocalScene, "");
                }
            }
            /// <summary>
            /// Deep copy made by serializing to JSON and reading it back, so the copy shares no
            /// collections with this object. Members Json.NET does not write come back at their
            /// defaults, and event handlers are not copied.
            /// </summary>
            public GateWayCommon.sceneObj Clone()
            {
                var serializeTmp = JsonConvert.SerializeObject(this);
                var c = JsonConvert.DeserializeObject<GateWayCommon.sceneObj>(serializeTmp);
                return c;
            }
        }
        /// <summary>
        /// Upload topic that carries scenes in the flat shape of sceneObjForUplpoad.
        /// </summary>
        [Serializable()]
        public class sceneListsForUpload : UploadProjectInfoToClound.TopicObj
        {
            public ObservableCollection<sceneObjForUplpoad> objects = new ObservableCollection<sceneObjForUplpoad>();
        }
        [Serializable()]
        public class sceneObjForUplpoad
        {
            public string sid { get; set; }
            public string group { get; set; }
            public string delay { get; set; }
            public string name { get; set; }
            public string local { get; set; }
            public string from { get; set; }
            public string src { get; set; }
            public List<string> uids = new List<string>();
            public ObservableCollection<SceneFuncObj> functions = new ObservableCollection<SceneFuncObj>();
        }
        /// <summary>
        /// One function step of a scene. Setting delay or changing any status entry raises
        /// PropertyChanged named "SceneFuncObj", so a listener on this object sees every edit of
        /// the step.
        /// </summary>
        [Serializable()]
        public class SceneFuncObj : INotifyPropertyChanged
        {
            private string _delay = "";
            public ObservableCollection<statusObj> status = new ObservableCollection<statusObj>();

            public SceneFuncObj()
            {
                // Subscribing here means items added to status later get their own change handler
                // through Status_CollectionChanged.
                status.CollectionChanged += Status_CollectionChanged;
            }

            private void Status_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Only Add attaches handlers to the new statusObj items; Remove and Reset just
                // raise the notification, and Replace or Move raise nothing.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is statusObj)
                        {
                            (item as statusObj).PropertyChanged += statusObj_PropertyChanged;
                        }
                    }
                    this.NotifyPropertyChanged("SceneFuncObj");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {

                    this.NotifyPropertyChanged("SceneFuncObj");
                }
            }
            private void statusObj_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("SceneFuncObj");
            }
            /// <summary>
            /// Returns a display name for the zone of the scene with this step's sid. It starts
            /// from language entry 155 as the default. It looks the scene up in SceneLists,
            /// compares that scene's first uid with each building GUID in string form, and returns
            /// BuildingStruct.GetZoneAllName only when a building matches. A missing scene, an
            /// empty uids list or no matching building all leave the default.
            /// </summary>
            public string StrZone(GateWayCommon GateWayCommonTmp, ProjectStruct ProjectStructTmp)
            {
                string StrZoneTmp = ControlCommonCscont.myLanguageList[155].CurrentDisplay;
                sceneObj scene = GateWayCommonTmp.SceneLists.objects.Where(p => p.sid == this.sid).FirstOrDefault();
                if (scene != null)
                {
                    if (scene.uids.Count > 0)
                    {
                        BuildingStruct building = ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == scene.uids[0]).FirstOrDefault();
                        if (building != null)
                            StrZoneTmp = BuildingStruct.GetZoneAllName(building, ProjectStructTmp);
                    }
                }
                return StrZoneTmp;
            }
            public string sid { get; set; }
            public string delay
            {
                get 
                {
                    return _delay;
                }
                set
                {
                    _delay = value;
                    this.NotifyPropertyChanged("SceneFuncObj");
                }
            }
            public string type { get; set; }
            public string identifier { get; set; }
            /// <summary>
            /// JsonIgnore keeps this UI drag flag out of serialized JSON, so Clone copies and
            /// uploads always carry false for it.
            /// </summary>
            [JsonIgnore]
            public bool isDragOver { get; set; }

            /// <summary>
            /// Returns the spk of the first SidLists entry whose sid matches this step, or an empty
            /// string when none matches.
            /// </summary>
            public string GetFunctionSpk(GateWayCommon GateWayCommonTmp)
            {
                string spkTmp = "";
                if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == this.sid).Count() > 0)
                {
                    spkTmp = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == this.sid).FirstOrDefault().spk;
                }
                return spkTmp;
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /// <summary>
        /// Key/value pair of a function step's status. Both setters raise "statusObj", which the
        /// owning SceneFuncObj turns into its own "SceneFuncObj" notification.
        /// </summary>
        [Serializable()]
        public class statusObj : INotifyPropertyChanged
        {
            string _key;
            string _value;
            public string key
            {
                get
                {
                    return _key;
                }
                set
                {
                    _key = value;
                    NotifyPropertyChanged("statusObj");
                }
            }
            public string value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                    NotifyPropertyChanged("statusObj");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        #region //uploadProjectInfo.get_spaces_info
        [Serializable()]
        public class Spaces : INotifyPropertyChanged
        {
            public string uid { get; set; }

            private string _name = "";
            private string _parentId = "";
            private string _roomType = "";
            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    NotifyPropertyChanged("Spaces");
                }
            }
            public string parentId
            {
                get
                {
                    return _parentId;
                }
                set
                {
                    _parentId = value;
                    NotifyPropertyChanged("Spaces");
                }
            }
            public string roomType
            {
                get
                {
                    return _roomType;
                }
                set
                {
                    _roomType = value;
                    NotifyPropertyChanged("Spaces");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        [Serializable()]
        public class SpacesInfo : UploadProjectInfoToClound.TopicObj
        {
            public bool isSaveSpacesInfo { get; set; }
            public ObservableCollection<Spaces> objects = new ObservableCollection<Spaces>();
            public SpacesInfo()
            {
                objects.CollectionChanged += Objects_CollectionChanged;
            }
            private void Objects_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Handlers are attached only on Add; Remove and Reset just notify.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is Spaces)
                        {
                            (item as Spaces).PropertyChanged += SpacesInfo_PropertyChanged;
                        }
                    }
                    this.NotifyPropertyChanged("SpacesInfo");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {

                    this.NotifyPropertyChanged("SpacesInfo");
                }
            }

            private void SpacesInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("SpacesInfo");
            }
        }
        #endregion

        [Serializable()]
        public class DeviceTimeInfo : INotifyPropertyChanged
        {
            public DstInfo dst = new DstInfo();
            public DeviceTimeInfo()
            {
                // dst is created by its field initializer before this constructor body runs, so
                // the subscription is made for the default instance.
                if (dst != null)
                    dst.PropertyChanged += Dst_PropertyChanged;
            }

            private void Dst_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Forwards dst changes through the overload that keeps the sender, so listeners
                // get the DstInfo as sender rather than this object.
                NotifyPropertyChanged(sender, "DeviceTimeInfo");
            }
            string _date = "";
            public string date
            {
                get
                {
                    return _date;
                }
                set
                {
                    _date = value;
                    NotifyPropertyChanged("DeviceTimeInfo");
                }
            }
            string _timezone;
            public string timezone
            {
                get
                {
                    return _timezone;
                }
                set
                {
                    _timezone = value;
                    NotifyPropertyChanged("DeviceTimeInfo");
                }
            }
            /// <summary>
            /// Private auto-property used as the backing store of time.
            /// </summary>
            string _time { get; set; }
            public string time
            {
                get
                {
                    return _time;
                }
                set
                {
                    _time = value;
                    NotifyPropertyChanged("DeviceTimeInfo");
                }
            }
            string _broadcast_time;
            public string broadcast_time
            {
                get
                {
                    return _broadcast_time;
                }
                set
                {
                    _broadcast_time = value;
                    // Anything ControlCommonFunction.IsNumeric rejects is stored as "0" before
                    // listeners are told. For example, setting "abc" leaves broadcast_time at "0".
                    if (!ControlCommonFunction.IsNumeric(_broadcast_time))
                    {
                        _broadcast_time = "0";
                    }
                    NotifyPropertyChanged("DeviceTimeInfo");
                }
            }
            public string lunar { get; set; }

            /// <summary>
            /// Replaces dst with a new default DstInfo and subscribes to it. dst is a public field,
            /// so an instance assigned any other way does not get the forwarding handler.
            /// </summary>
            public void SetDstIni()
            {
                dst = new DstInfo();
                dst.PropertyChanged += Dst_PropertyChanged;
            }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Overload that lets the caller choose the event sender; Dst_PropertyChanged uses it
            /// to pass the DstInfo through.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        [Serializable()]
        public class RestartStruct : UploadProjectInfoToClound.TopicObj
        {
            public bool isSaveRestartInfo { get; set; } = false;
            public bool isShowTimerReStart { get; set; } = false;

            public RestartInfoStruct objects = new RestartInfoStruct();
            public RestartStruct()
            {
                objects.PropertyChanged += Objects_PropertyChanged;
            }

            private void Objects_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("RestartInfoStruct");
            }
        }

        [Serializable()]
        public class RestartInfoStruct : UploadProjectInfoToClound.TopicObj
        {
            string _rebootTimer = "enable";
            string _period = "week";
            string _timepoint = "03:30";
            public ObservableCollection<string> parameters = new ObservableCollection<string>();
            public RestartInfoStruct()
            {
                parameters.CollectionChanged += Parameters_CollectionChanged;
            }

            private void Parameters_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("parameters");
            }
            public string rebootTimer
            {
                get
                {
                    return _rebootTimer;
                }
                set
                {
                    _rebootTimer = value;
                    NotifyPropertyChanged("rebootTimer");
                }
            }
            public string period
            {
                get
                {
                    return _period;
                }
                set
                {
                    _period = value;
                    NotifyPropertyChanged("period");
                }
            }
            public string timepoint
            {
                get
                {
                    return _timepoint;
                }
                set
                {
                    _timepoint = value;
                    NotifyPropertyChanged("timepoint");
                }
            }
        }

        [Serializable()]
        public class DeviceTime : UploadProjectInfoToClound.TopicObj
        {
            public bool isSaveDeviceTime { get; set; } = false;
            public DeviceTimeInfo objects = new DeviceTimeInfo();
            public DeviceTime()
            {
                objects.PropertyChanged += Objects_PropertyChanged;
            }

            private void Objects_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("objects_" + e.PropertyName);
            }
        }

        [Serializable()]
        public class DeviceLocation : UploadProjectInfoToClound.TopicObj
        {
            public bool isSaveDeviceLocation { get; set; } = false;
            public DeviceLocationInfo objects = new DeviceLocationInfo();
            public DeviceLocation()
            {
                objects.PropertyChanged += Objects_PropertyChanged;
            }

            private void Objects_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("objects_" + e.PropertyName);
            }
        }

        [Serializable()]
        public class DeviceLocationInfo : INotifyPropertyChanged
        {
            string _longitude = "";
            string _latitude = "";

            public string longitude
            {
                get
                {
                    return _longitude;
                }
                set
                {
                    _longitude = value;
                    NotifyPropertyChanged("DeviceLocationInfo");
                }
            }
            public string latitude
            {
                get
                {
                    return _latitude;
                }
                set
                {
                    _latitude = value;
                    NotifyPropertyChanged("DeviceLocationInfo");
                }
            }
            #region //INotifyPropertyChanged
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
        }

        [Serializable()]
        public class DriverNameAndCode
        {
            public string DriverName { set; get; }
            public string DriverVersion { set; get; }
            public string DriverCode { set; get; }
            public byte DriverState { set; get; }
            public bool DriverEnable { set; get; }
        }

        [Serializable()]
        public class DriverLicense : UploadProjectInfoToClound.TopicObj
        {
            public List<DriverLicenseObj> objects = new List<DriverLicenseObj>();
        }
        [Serializable()]
        public class DriverLicenseObj
        {
            public string driver_code { get; set; }
            public string license { get; set; }
        }
        [Serializable()]
        public class GetGatewayInfo : UploadProjectInfoToClound.TopicObj
        {
            public DeviceMacObj objects { get; set; }
        }
        [Serializable()]
        public class DeviceMacObj
        {
            public string device_mac { get; set; }
        }

        [Serializable()]
        public class GatewayForUpload : UploadProjectInfoToClound.TopicObj
        {
            public gateWayOidForUpload objects = new gateWayOidForUpload();
        }

        [Serializable()]
        public class gateWayOidForUpload
        {
            public string device_model { get; set; }
            public string device_name { get; set; }
            public string dhcp { get; set; }
            public string remote { get; set; }
            public string ip_address { get; set; }
            public string ip_gateway { get; set; }
            public string netmask { get; set; }
            public string dns1 { get; set; }
            public string dns2 { get; set; }
            public string group_name { get; set; }
            public string project_name { get; set; }
            public string user_account { get; set; }
            public string master { get; set; }
            public string homeId { get; set; }
            public string server_addr { get; set; }
            public string gatewayType { get; set; }
            public string connected { get; set; }
            public string localSecret { get; set; }
        }

        #region //knx
        [Serializable()]
        public class AddDeviceDBKNX : UploadProjectInfoToClound.TopicObj
        {
            public bool isSaveAddDeviceDBKNXInfo { get; set; } = false;
            public string driver_name { get; set; }
            public ObservableCollection<AddDeviceDBKNXObjects> objects = new ObservableCollection<AddDeviceDBKNXObjects>();
            public AddDeviceDBKNX()
            {
                objects.CollectionChanged += Devices_CollectionChanged;
            }
            private void Devices_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Only Add attaches handlers; Remove and Reset only notify, and Replace or Move
                // raise nothing.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is AddDeviceDBKNXObjects)
                        {
                            (item as AddDeviceDBKNXObjects).PropertyChanged += AddDeviceDBKNX_PropertyChanged;
                        }
                    }
                    this.NotifyPropertyChanged("Info");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {

                    this.NotifyPropertyChanged("Info");
                }
            }

            private void AddDeviceDBKNX_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }
        }

        [Serializable()]
        public class AddDeviceDBKNXObjects : INotifyPropertyChanged
        {
            public AddDeviceDBKNXObjects()
            {
                // attrs is declared further down, but field initializers run before the
                // constructor body, so the collection already exists here.
                attrs.CollectionChanged += Attrs_CollectionChanged;
            }
            private void Attrs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        // Each Addr_listNew added is subscribed, so edits inside an address entry
                        // also reach the device's listeners as "Info".
                        if (item != null && item is Addr_listNew)
                        {
                            (item as Addr_listNew).PropertyChanged += AddDeviceDBKNXObjects_PropertyChanged;
                        }
                    }
                    this.NotifyPropertyChanged("Info");
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {

                    this.NotifyPropertyChanged("Info");
                }
            }

            private void AddDeviceDBKNXObjects_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged("Info");
            }

            private string _spk = "";
            private string _sid = "";
            private string _name = "";
            public string src { get; set; }
            public string spk
            {
                get
                {
                    return _spk;
                }
                set
                {
                    _spk = value;
                    NotifyPropertyChanged("Info");
                }
            }
            public string sid
            {
                get
                {
                    return _sid;
                }
                set
                {
                    _sid = value;
                    NotifyPropertyChanged("Info");
                }
            }
            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    NotifyPropertyChanged("Info");
                }
            }
            public string type { get; set; }

            public ObservableCollection<Addr_listNew> attrs = new ObservableCollection<Addr_listNew>();

            #region //INotifyPropertyChanged
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
            /// <summary>
            /// JSON round-trip deep copy. The copy gets a fresh attrs collection and handlers from
            /// its own constructor, not the original's subscribers.
            /// </summary>
            public GateWayCommon.AddDeviceDBKNXObjects Clone()
            {
                var serializeTmp = JsonConvert.SerializeObject(this);
                var c = JsonConvert.DeserializeObject<GateWayCommon.AddDeviceDBKNXObjects>(serializeTmp);
                return c;
            }
        }


        [Serializable()]
        public class KNXFilterStruct : UploadProjectInfoToClound.TopicObj
        {
            private string _multicast;
            public ObservableCollection<KNXLineFilterStruct> telegram_routing = new ObservableCollection<KNXLineFilterStruct>();

            public KNXFilterStruct()
            {
                telegram_routing.CollectionChanged += Telegram_routing_CollectionChanged;
            }

            private void Telegram_routing_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Handlers are attached only on Add, but the notification below runs for every
                // action, unlike the scene and space containers.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is KNXLineFilterStruct)
                        {
                            (item as KNXLineFilterStruct).PropertyChanged += KNXFilterStruct_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("Info");
            }

            private void KNXFilterStruct_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            public string multicast
            {
                get
                {
                    return _multicast;
                }
                set
                {
                    _multicast = value;
                    NotifyPropertyChanged("Info");
                }
            }
        }

        [Serializable()]
        public class KNXLineFilterStruct : INotifyPropertyChanged
        {
            private string _all;
            public string direction { get; set; }
            public ObservableCollection<KNXLineFilterGroup> detail = new ObservableCollection<KNXLineFilterGroup>();
            public string all
            {
                get
                {
                    return _all;
                }
                set
                {
                    _all = value;
                    NotifyPropertyChanged("all");
                }
            }
            public KNXLineFilterStruct()
            {
                detail.CollectionChanged += Detail_CollectionChanged;
            }

            private void Detail_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is KNXLineFilterGroup)
                        {
                            (item as KNXLineFilterGroup).PropertyChanged += Detail_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("detail");
            }

            private void Detail_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("detail");
            }

            /// <summary>
            /// Deep copy through JSON. The copy rebuilds its detail collection, so edits to it do
            /// not reach this object's listeners.
            /// </summary>
            public GateWayCommon.KNXLineFilterStruct Clone()
            {
                var serializeTmp = JsonConvert.SerializeObject(this);
                var c = JsonConvert.DeserializeObject<GateWayCommon.KNXLineFilterStruct>(serializeTmp);
                return c;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }


        [Serializable()]
        public class KNXLineFilterGroup : INotifyPropertyChanged
        {
            public KNXLineFilterGroup()
            {
                // range is a public field subscribed only here, so a range object assigned later
                // is not watched.
                range.PropertyChanged += Range_PropertyChanged;
            }
            private void Range_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("range");
            }
            public string main_group { get; set; }
            public KNXLineGroupRange range = new KNXLineGroupRange();
            private string _type;
            public string type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                    NotifyPropertyChanged("type");
                }
            }
            private string _config;
            public string config
            {
                get
                {
                    return _config;
                }
                set
                {
                    _config = value;
                    NotifyPropertyChanged("config");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        [Serializable()]
        public class KNXLineGroupRange : INotifyPropertyChanged
        {
            private string _start;
            private string _end;
            public string start
            {
                get
                {
                    return _start;
                }
                set
                {
                    _start = value;
                    NotifyPropertyChanged("start");
                }
            }
            public string end
            {
                get
                {
                    return _end;
                }
                set
                {
                    _end = value;
                    NotifyPropertyChanged("end");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        #endregion


    }
}
