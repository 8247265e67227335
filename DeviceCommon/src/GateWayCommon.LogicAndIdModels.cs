/*
 * Holds the editable models that gateway settings are read into and written back from: logic rules
 * with their cycle, inputs and outputs, security zones built on the same rule shape, device id
 * lists, gateway network settings and summer-time settings. It also holds flat shapes that carry
 * only what is sent for upload, enable changes, bypass changes and deletions. Edits travel upward
 * as change notifications. An InputFunction setter reaches its LogicInput or LogicOutput, which
 * reaches the owning LogicObject as LogicInfo, which a logicResponse or securityLists re-raises
 * with an objects_ prefix. Collections attach handlers to items only when they are added, and
 * Clone methods copy through a JSON round-trip.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using static Shared.Common;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        public partial class LogicObject : FunctionBasic
        { //对于网关的一个逻辑对象
            /// <summary>
            /// _enable starts as an empty string while the other text fields start null, so a new
            /// rule serializes enable as "" and the rest as null until they are set.
            /// </summary>
            private string _enable = "";
            private string _sid;
            private string _name;
            private string _relation;
            private string _delay;
            private string _output_delay;
            private bool _isUnAllowUploadToOnpro;
            /// <summary>
            /// cycle, input and output are public fields, and Json.NET still reads and writes them.
            /// The constructor wires their events once, so assigning a new instance to any of these
            /// fields leaves the new one unwatched.
            /// </summary>
            public CycleObj cycle = new CycleObj();
            public ObservableCollection<LogicInput> input = new ObservableCollection<LogicInput>();
            public ObservableCollection<LogicOutput> output = new ObservableCollection<LogicOutput>();

            public LogicObject()
            {
                // Edits of the cycle, an input or an output are reported as a change of this
                // logic, the same way LogicInput reports its conditions.
                cycle.PropertyChanged += Logic_PropertyChanged;
                // Both collections start empty here, so every item they ever hold arrives through
                // an Add and is hooked by Logic_CollectionChanged.
                input.CollectionChanged += Logic_CollectionChanged;
                output.CollectionChanged += Logic_CollectionChanged;
            }
            /// <summary>
            /// On Add, each new item that implements INotifyPropertyChanged is hooked, so its later
            /// edits count as a LogicInfo change. Remove, Replace, Move and Reset only raise
            /// LogicInfo, and the new item of a Replace is not hooked.
            /// </summary>
            private void Logic_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item is INotifyPropertyChanged)
                            (item as INotifyPropertyChanged).PropertyChanged += Logic_PropertyChanged;
                    }
                }
                // This is raised for every action, so adding, removing or clearing an input counts
                // as an edit of the rule just like changing one.
                NotifyPropertyChanged(this, "LogicInfo");
            }
            /// <summary>
            /// The name of the changed property is ignored: a cycle type, an input's bypass or a
            /// condition's data_type all collapse into the one LogicInfo notification.
            /// </summary>
            private void Logic_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(this, "LogicInfo");
            }
            /// <summary>
            /// Raises LogicInfo_Enable rather than LogicInfo, so a listener can tell an enable
            /// toggle apart from other rule edits by the name alone.
            /// </summary>
            public string enable//可用
            {
                get { return _enable; }
                set { _enable = value; NotifyPropertyChanged(this, "LogicInfo_Enable"); }
            }
            /// <summary>
            /// sid, name, relation, delay and output_delay each store the text exactly as given,
            /// with no format or null check, and raise LogicInfo on every assignment, even when the
            /// value is unchanged.
            /// </summary>
            public string sid
            {
                get { return _sid; }
                set { _sid = value; NotifyPropertyChanged(this, "LogicInfo"); }
            }
            public string name
            {
                get { return _name; }
                set { _name = value; NotifyPropertyChanged(this, "LogicInfo"); }
            }
            public string relation//广播触发给其他网关执行使用
            {
                get { return _relation; }
                set { _relation = value; NotifyPropertyChanged(this, "LogicInfo"); }
            }
            public string delay
            {
                get { return _delay; }
                set { _delay = value; NotifyPropertyChanged(this, "LogicInfo"); }
            }
            public string output_delay
            {
                get { return _output_delay; }
                set { _output_delay = value; NotifyPropertyChanged(this, "LogicInfo"); }
            }
            /// <summary>Edited since the last save to the gateway.</summary>
            public bool isSaveInfo { get; set; }
            /// <summary>Added here and not yet on the gateway.</summary>
            public bool isAndNewLogic { get; set; }
            /// <summary>Enable changed since the last save.</summary>
            public bool isSaveLogicEnable { get; set; }
            /// <summary>To be deleted from the gateway at the next save.</summary>
            public bool isDeleteLogic { get; set; }
            /// <summary>
            /// Unlike the other setters in this class, this one passes the new bool rather than the
            /// rule as the first argument, together with an empty property name.
            /// </summary>
            public bool isUnAllowUploadToOnpro
            {
                get
                {
                    return _isUnAllowUploadToOnpro;
                }
                set
                {
                    _isUnAllowUploadToOnpro = value;
                    NotifyPropertyChanged(_isUnAllowUploadToOnpro, "");
                }
            }

            /// <summary>
            /// Deep copy made by serializing to JSON and reading it back. Public fields and
            /// properties are copied, including the isSave and isDelete flags, while handlers
            /// attached to the original are not. The constructor runs first, and Json.NET fills the
            /// existing input and output collections, so each item read back is added and hooked as
            /// usual. It always builds a LogicObject, which is why SecurityObject overrides it.
            /// </summary>
            public virtual LogicObject Clone()
            {
                var serialized = JsonConvert.SerializeObject(this);

                var copy = JsonConvert.DeserializeObject<LogicObject>(serialized);
                return copy;
            }

        }
        /// <summary>
        /// Same envelope as logicResponse, but its plain LogicObjectForUpload items have no change
        /// notifications and none of the isSave, isDelete or upload flags, so a serialized upload
        /// holds only the rule data.
        /// </summary>
        [Serializable()]
        private class logicResponseForUpload : UploadProjectInfoToClound.TopicObj//打包用于发送到反控的上传结构
        {//一个逻辑组结构(包含多个对象)
            public ObservableCollection<LogicObjectForUpload> objects = new ObservableCollection<LogicObjectForUpload>();
        }

        /// <summary>
        /// Mirror of LogicObject's rule fields as plain auto properties. cycle, input and output
        /// reuse the notifying types, but nothing here subscribes to them, so edits inside stay
        /// within those items.
        /// </summary>
        [Serializable()]
        private class LogicObjectForUpload
        { //对于网关的一个逻辑对象
            public string enable { get; set; }//可用
            public string sid { get; set; }
            public string name { get; set; }
            public string relation { get; set; }//广播触发给其他网关执行使用
            public string delay { get; set; }
            public string output_delay { get; set; }
            public CycleObj cycle = new CycleObj();
            public ObservableCollection<LogicInput> input = new ObservableCollection<LogicInput>();
            public ObservableCollection<LogicOutput> output = new ObservableCollection<LogicOutput>();
        }

        /// <summary>
        /// Its items hold nothing but sid and enable, so a payload built from it leaves out each
        /// rule's cycle, inputs and outputs.
        /// </summary>
        [Serializable()]
        public class LogicEnableObject : UploadProjectInfoToClound.TopicObj//用于设置逻辑对象的使能的上传结构
        {//一个逻辑组结构(包含多个对象)
            public ObservableCollection<LogicEnableObjectForUpload> objects = new ObservableCollection<LogicEnableObjectForUpload>();
        }

        /// <summary>
        /// Counterpart for security zones: its items pair a sid with status instead of enable,
        /// matching SecurityObject's status field.
        /// </summary>
        [Serializable()]
        public class SecurityEnableObject : UploadProjectInfoToClound.TopicObj//用于设置逻辑对象的使能的上传结构
        {//一个逻辑组结构(包含多个对象)
            public ObservableCollection<SecurityEnableObjectForUpload> objects = new ObservableCollection<SecurityEnableObjectForUpload>();
        }

        [Serializable()]
        public class LogicEnableObjectForUpload//用于设置逻辑对象的使能的上传结构
        {
            public string enable { get; set; }//可用
            public string sid { get; set; }
        }

        [Serializable()]
        public class SecurityEnableObjectForUpload//用于设置Security对象的使能的上传结构
        {
            public string status { get; set; }//可用
            public string sid { get; set; }
        }

        /// <summary>
        /// Every change to the schedule is reported under the one name CycleObjInfo, which
        /// LogicObject then turns into LogicInfo.
        /// </summary>
        [Serializable()]
        public class CycleObj : INotifyPropertyChanged
        {
            private string _type = "";
            private string _lunar;
            /// <summary>
            /// value is a public field that the constructor wires once; a collection assigned to it
            /// later is not watched.
            /// </summary>
            public ObservableCollection<string> value = new ObservableCollection<string>();

            public CycleObj()
            {
                value.CollectionChanged += Value_CollectionChanged;
            }
            /// <summary>
            /// Only Add, Remove and Reset are reported. Assigning value[0] = "2" is a Replace and
            /// Move only reorders items, so neither raises CycleObjInfo.
            /// </summary>
            private void Value_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged("CycleObjInfo");
                }
            }
            /// <summary>
            /// type and lunar raise CycleObjInfo on every assignment, even when the new text equals
            /// the old.
            /// </summary>
            public string type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                    NotifyPropertyChanged("CycleObjInfo");
                }
            }
            public string lunar
            {
                get
                {
                    return _lunar;
                }
                set
                {
                    _lunar = value;
                    NotifyPropertyChanged("CycleObjInfo");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event with this cycle as the sender.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// Same as the overload above, but sends the given property object as the sender
            /// instead of this.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// One condition source of a rule. Its condition list holds InputFunction entries, and
        /// every edit is raised as LogicInput except bypass, which raises Bypass.
        /// </summary>
        [Serializable()]
        public class LogicInput : INotifyPropertyChanged
        {
            private string _condition_type = "";
            private string _bypass;
            private string _hold_time;
            private string _detect_type;
            public ObservableCollection<InputFunction> condition = new ObservableCollection<InputFunction>();

            public LogicInput()
            {
                condition.CollectionChanged += Condition_CollectionChanged;
            }
            /// <summary>
            /// On Add, each new InputFunction is hooked, so editing a condition raises LogicInput.
            /// Remove and Reset raise it too, but Replace and Move raise nothing, and the item
            /// placed by a Replace is not hooked.
            /// </summary>
            private void Condition_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        // Null entries are skipped, so adding null still raises LogicInput but
                        // leaves nothing to hook.
                        if ((item != null) && (item is InputFunction))
                        {
                            (item as InputFunction).PropertyChanged += LogicInput_PropertyChanged;
                        }
                    }
                    NotifyPropertyChanged("LogicInput");
                }
                else if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Reset))
                {
                    NotifyPropertyChanged("LogicInput");
                }
            }
            /// <summary>
            /// Forwards any condition edit under the single name LogicInput, whichever property of
            /// the InputFunction changed.
            /// </summary>
            private void LogicInput_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("LogicInput");
            }
            /// <summary>
            /// Raises Bypass, not LogicInput. LogicObject's handler ignores the name, so a bypass
            /// change still marks the owning rule as edited.
            /// </summary>
            public string bypass//安防的bypass key
            {
                get
                {
                    return _bypass;
                }
                set
                {
                    _bypass = value;
                    NotifyPropertyChanged("Bypass");
                }
            }
            /// <summary>
            /// sid and identifier are plain auto properties: changing them raises nothing, so such
            /// an edit never reaches the owning rule's LogicInfo.
            /// </summary>
            public string sid { get; set; }
            /// <summary>
            /// condition_type, hold_time and detect_type store the text exactly as given and raise
            /// LogicInput on every assignment.
            /// </summary>
            public string condition_type
            {
                get
                {
                    return _condition_type;
                }
                set
                {
                    _condition_type = value;
                    NotifyPropertyChanged("LogicInput");
                }
            }//条件触发类型
            public string identifier { get; set; }//逻辑组件的id
            public string hold_time//老化时间
            {
                get
                {
                    return _hold_time;
                }
                set
                {
                    _hold_time = value;
                    NotifyPropertyChanged("LogicInput");
                }
            }
            public string detect_type//检测节点最后状态类型
            {
                get
                {
                    return _detect_type;
                }
                set
                {
                    _detect_type = value;
                    NotifyPropertyChanged("LogicInput");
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

            /// <summary>
            /// JSON round-trip copy. The new instance's constructor hooks each condition as
            /// Json.NET adds it, but the copy itself has no subscribers until it is added to a
            /// collection that hooks it.
            /// </summary>
            public LogicInput Clone()
            {
                var serialized = JsonConvert.SerializeObject(this);

                var copy = JsonConvert.DeserializeObject<LogicInput>(serialized);
                return copy;
            }
        }

        /// <summary>
        /// Target part of a rule. Its status list of InputFunction entries is watched the same way
        /// as LogicInput's conditions, but changes are reported under the name LogicOutput.
        /// </summary>
        [Serializable()]
        public class LogicOutput : INotifyPropertyChanged
        {
            private string _delay = "";
            private string _target_type = "";
            public ObservableCollection<InputFunction> status = new ObservableCollection<InputFunction>();

            public LogicOutput()
            {
                status.CollectionChanged += Status_CollectionChanged;
            }
            /// <summary>
            /// Same rule as in LogicInput: Add hooks new items and raises, Remove and Reset raise,
            /// and Replace and Move raise nothing.
            /// </summary>
            private void Status_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if ((item != null) && (item is InputFunction))
                        {
                            (item as InputFunction).PropertyChanged += LogicOutput_PropertyChanged;
                        }
                    }
                    NotifyPropertyChanged("LogicOutput");
                }
                else if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Reset))
                {
                    NotifyPropertyChanged("LogicOutput");
                }
            }
            private void LogicOutput_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("LogicOutput");
            }
            public string delay
            {
                get
                {
                    return _delay;
                }
                set
                {
                    _delay = value;
                    NotifyPropertyChanged("LogicOutput");
                }
            }
            public string sid { get; set; }
            public string target_type
            {
                get
                {
                    return _target_type;
                }
                set
                {
                    _target_type = value;
                    NotifyPropertyChanged("LogicOutput");
                }
            }//目标类型，narm：报警
            /// <summary>
            /// JsonIgnore keeps this flag out of every payload and out of Clone, so a copy always
            /// starts with false.
            /// </summary>
            [JsonIgnore]
            public bool isDragOver { get; set; }

            /// <summary>
            /// Round-trip copy: the status entries are rebuilt and hooked by the new instance's
            /// constructor, and isDragOver is reset.
            /// </summary>
            public LogicOutput Clone()
            {
                var serialized = JsonConvert.SerializeObject(this);

                var copy = JsonConvert.DeserializeObject<LogicOutput>(serialized);
                return copy;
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
        /// A single key, comparator, value and data_type entry. The first three raise InputFunction
        /// and data_type raises data_type, but LogicInput and LogicOutput forward both kinds alike.
        /// </summary>
        [Serializable()]
        public class InputFunction : INotifyPropertyChanged
        {
            /// <summary>
            /// All four backing fields start as empty strings, so a new entry serializes them as ""
            /// rather than null.
            /// </summary>
            private string _key = "";

            public string key
            {
                get
                {
                    return _key;
                }
                set
                {
                    _key = value;
                    NotifyPropertyChanged("InputFunction");
                }
            }
            private string _comparator = "";

            public string comparator
            {
                get
                {
                    return _comparator;
                }
                set
                {
                    _comparator = value;
                    NotifyPropertyChanged("InputFunction");
                }
            }
            private string _value = "";

            public string value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                    NotifyPropertyChanged("InputFunction");
                }
            }
            private string _data_type = "";

            public string data_type
            {
                get
                {
                    return _data_type;
                }
                set
                {
                    _data_type = value;
                    NotifyPropertyChanged("data_type");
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

            /// <summary>
            /// The copy has the same four strings and no subscribers, so its edits are reported
            /// only after it is added to a condition or status list.
            /// </summary>
            public InputFunction Clone()
            {
                var serialized = JsonConvert.SerializeObject(this);

                var copy = JsonConvert.DeserializeObject<InputFunction>(serialized);
                return copy;
            }
        }
        /// <summary>
        /// Full rule list read from or written to a gateway. Each rule's change is re-raised with
        /// objects_ put before the name received, so a LogicInfo change goes out as
        /// objects_LogicInfo.
        /// </summary>
        [Serializable()]
        public class logicResponse : UploadProjectInfoToClound.TopicObj//用于读取或设置逻辑的集合
        {//一个逻辑组结构(包含多个对象)
            public ObservableCollection<LogicObject> objects = new ObservableCollection<LogicObject>();
            public logicResponse()
            {
                objects.CollectionChanged += LogicResponse_CollectionChanged;
            }
            /// <summary>
            /// Add hooks each new rule. Every action, including Remove and Reset, then raises with
            /// an empty name, which keeps list changes apart from objects_ item edits.
            /// </summary>
            private void LogicResponse_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if ((item != null) && (item is LogicObject))
                        {
                            (item as LogicObject).PropertyChanged += LogicResponse_PropertyChanged1;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }

            /// <summary>
            /// Passes propervalue on unchanged and only rewrites the name, for example
            /// LogicInfo_Enable becomes objects_LogicInfo_Enable.
            /// </summary>
            private void LogicResponse_PropertyChanged1(object obj, object propervalue, string propertyname)
            {
                NotifyPropertyChanged(propervalue, "objects_" + propertyname);
            }
        }

        /// <summary>
        /// Same forwarding as logicResponse, for security zones. Because SecurityObject is a
        /// LogicObject, zone edits arrive here as objects_LogicInfo, objects_SecurityInfo or
        /// objects_SecurityInfo_Status.
        /// </summary>
        [Serializable()]
        public class securityLists : UploadProjectInfoToClound.TopicObj//用于读取或设置安防组件的集合
        {//集合
            public ObservableCollection<SecurityObject> objects = new ObservableCollection<SecurityObject>();
            public securityLists()
            {
                objects.CollectionChanged += SecurityLists_CollectionChanged;
            }
            private void SecurityLists_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if ((item != null) && (item is SecurityObject))
                        {
                            (item as SecurityObject).PropertyChanged += SecurityLists_PropertyChanged1;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }

            private void SecurityLists_PropertyChanged1(object obj, object propervalue, string propertyname)
            {
                NotifyPropertyChanged(propervalue, "objects_" + propertyname);
            }
        }


        /// <summary>
        /// Security zone built on the logic rule shape. It keeps the inherited inputs, outputs and
        /// other fields, and adds status, which defaults to the text enable, and type.
        /// </summary>
        [Serializable()]
        public class SecurityObject : LogicObject
        {
            private string _status = "enable";
            private string _type = "";
            /// <summary>Bypass inputs changed since the last save.</summary>
            public bool isSaveSecurityBypass { get; set; }
            /// <summary>
            /// Number of the security zone: the channel field of its sid (characters 20-23 as hex,
            /// as sidObject.Channel reads it); 0 for a sid too short to carry one.
            /// </summary>
            [JsonIgnore]
            public int LogicNo
            {
                get
                {
                    // Example: a sid whose characters 20-23 are 00FF gives 255. Convert.ToInt32
                    // with base 16 throws FormatException if those four characters are not hex
                    // digits.
                    if (sid != null && sid.Length >= 24)
                        return Convert.ToInt32(sid.Substring(20, 4), 16);
                    return 0;
                }
            }

            /// <summary>
            /// Raises SecurityInfo_Status, separate from the inherited LogicInfo_Enable. Note that
            /// status starts as enable while the inherited enable starts empty.
            /// </summary>
            public string status
            {
                get
                {
                    return _status;
                }
                set
                {
                    _status = value;
                    NotifyPropertyChanged(this, "SecurityInfo_Status");
                }
            }
            /// <summary>
            /// Raises SecurityInfo on every assignment; the text is stored unchecked.
            /// </summary>
            public string type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                    NotifyPropertyChanged(this, "SecurityInfo");
                }
            }
            /// <summary>
            /// Deserializes as SecurityObject, so status, type and isSaveSecurityBypass survive the
            /// copy. LogicNo is JsonIgnore and read-only, and is derived again from the copied sid.
            /// Callers get it typed as LogicObject and must cast.
            /// </summary>
            public override LogicObject Clone()
            {
                var serialized = JsonConvert.SerializeObject(this);

                var copy = JsonConvert.DeserializeObject<SecurityObject>(serialized);
                return copy;
            }
        }
        /// <summary>
        /// Upload shape built on plain Lists and SecuritObjectForUpload items, so nothing in it
        /// raises notifications.
        /// </summary>
        [Serializable()]
        public class securityListsForUpload : UploadProjectInfoToClound.TopicObj//用于读取或设置安防组件的集合
        {//集合
            public System.Collections.Generic.List<SecuritObjectForUpload> objects = new System.Collections.Generic.List<SecuritObjectForUpload>();
        }

        /// <summary>
        /// Carries status and type in place of enable, and has no relation or cycle, so those rule
        /// fields are left out of a security upload.
        /// </summary>
        [Serializable()]
        public class SecuritObjectForUpload
        {
            public string status { get; set; }//启用/不启用
            public string type { get; set; }//报警模式
            public string delay { get; set; }//trigger后多久开始报警
            public string sid { get; set; }
            public string name { get; set; }
            public string output_delay { get; set; }

            public System.Collections.Generic.List<LogicInput> input = new System.Collections.Generic.List<LogicInput>();
            public System.Collections.Generic.List<LogicOutput> output = new System.Collections.Generic.List<LogicOutput>();
        }

        [Serializable()]
        public class SecurityBypassReadStruct : UploadProjectInfoToClound.TopicObj
        {
            public System.Collections.Generic.List<SidS> objects = new System.Collections.Generic.List<SidS>();
        }

        /// <summary>
        /// Each item pairs a zone sid with its full input list, so the bypass keys travel inside
        /// each LogicInput's bypass field.
        /// </summary>
        [Serializable()]
        public class SecurityBypassUploadStruct : UploadProjectInfoToClound.TopicObj
        {
            public System.Collections.Generic.List<SecurityBypassUploadObject> objects = new System.Collections.Generic.List<SecurityBypassUploadObject>();
        }

        public class SecurityBypassUploadObject
        {
            public string sid { get; set; }
            public System.Collections.Generic.List<LogicInput> input = new System.Collections.Generic.List<LogicInput>();
        }

        /// <summary>
        /// Device entry in a gateway's id list. Only device_name raises a change; every other field
        /// changes silently.
        /// </summary>
        [Serializable()]
        public class oidObject : INotifyPropertyChanged
        {
            public string oid { get; set; }
            public string parentOid { get; set; }
            public string src { get; set; }
            private string _device_name = "";
            public string device_name
            {
                get
                {
                    return _device_name;
                }
                set
                {
                    _device_name = value;
                    NotifyPropertyChanged("device_name");
                }
            }
            public string device_model { get; set; }
            public string device_mac { get; set; }
            public string hw_version { get; set; }
            public string fw_version { get; set; }
            public string addresses { get; set; }
            public string driver_code { get; set; }

            /// <summary>
            /// Plain flags that no setter here updates. Clone copies them because they are public
            /// properties.
            /// </summary>
            public bool isSaveOidInfo { get; set; }

            public bool isDeletOidInfo { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Round-trip copy of all public fields and flags, with no subscribers attached.
            /// </summary>
            public oidObject Clone()
            {
                var serialized = JsonConvert.SerializeObject(this);

                var copy = JsonConvert.DeserializeObject<oidObject>(serialized);
                return copy;
            }
        }


        /// <summary>
        /// Unlike logicResponse, its items use the standard PropertyChanged, so the forwarded
        /// sender is the oidObject itself.
        /// </summary>
        [Serializable()]
        public class oidLists : UploadProjectInfoToClound.TopicObj//用于读取或设置子网关的oid(dual)
        {//集合
            public ObservableCollection<oidObject> objects = new ObservableCollection<oidObject>();
            public oidLists()
            {
                objects.CollectionChanged += Objects_CollectionChanged;
            }

            /// <summary>
            /// Add hooks each new device entry, and every action then raises with an empty name.
            /// </summary>
            private void Objects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if ((item != null) && (item is oidObject))
                        {
                            (item as oidObject).PropertyChanged += OidLists_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }

            /// <summary>
            /// Example: a device_name edit is re-raised as objects_device_name, with the edited
            /// entry as the sender.
            /// </summary>
            private void OidLists_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "objects_" + e.PropertyName);
            }
        }

        /// <summary>
        /// Gateway identity and network settings. Most settable network fields raise a change named
        /// after themselves and have an isSave flag beside them, which the setters never touch.
        /// Several setters normalize or filter their input.
        /// </summary>
        [Serializable()]
        public class gateWayOid : INotifyPropertyChanged
        {
            private string _device_model = "";
            public string device_model
            {
                // When the CsConst flag tested here is set, the getter returns a fixed model
                // string whatever was stored, and serialization writes that string too. The setter
                // always stores the value and never raises.
                get
                {
                    if (CsConst.isHoneyWell)
                        return "HKLS-IP-RS485-02";
                    else
                        return _device_model;
                    
                }
                set
                {
                    _device_model = value;
                }
            }
            private string _device_mac = "";
            public string device_mac
            {
                get
                {
                    return _device_mac;
                }
                set
                {
                    // Null, empty or whitespace-only input is dropped: "  " leaves the old MAC in
                    // place and raises nothing. Any other text is stored untrimmed.
                    if ((value != null) && (value.Trim() != ""))
                    {
                        _device_mac = value;
                        NotifyPropertyChanged("device_mac");
                    }
                }
            }
            public bool isSavedevice_mac { get; set; }

            private string _device_name = "";
            public string device_name
            {
                get
                {
                    return _device_name;
                }
                // One fixed word in the name is swapped for another according to two flags, in
                // order. If both flags are set, the first swap has already removed the word, so
                // the second changes nothing. A null value is stored and raised as is.
                set
                {
                    _device_name = value;
                    if (CsConst.isHoneyWell && _device_name != null)
                        _device_name = _device_name.Replace("RENVETO", "Honeywell");
                    if (CommonUserControl.ControlCommonCscont.isJALRITRO && _device_name != null)
                        _device_name = _device_name.Replace("RENVETO", "ST");
                    NotifyPropertyChanged("device_name");

                }
            }
            public string gatewayId { get; set; }
            public string hw_version { get; set; }
            public string fw_version { get; set; }
            /// <summary>
            /// dhcp and remote hold the text false or true, not bools; both start as false.
            /// </summary>
            private string _dhcp = "false";
            public string dhcp
            {
                get
                {
                    return _dhcp;
                }
                set
                {
                    _dhcp = value;
                    NotifyPropertyChanged("dhcp");
                }
            }
            public bool isSavedhcp { get; set; }
            private string _remote = "false";
            public string remote
            {
                get
                {
                    return _remote;
                }
                // Anything other than the exact text true, including null, True or 1, is stored as
                // false, so remote only ever holds true or false.
                set
                {
                    _remote = value;
                    if ((_remote == null) || (_remote != "true"))
                        _remote = "false";
                    NotifyPropertyChanged("remote");
                }
            }
            public bool isSaveremote { get; set; }
            private string _master = "no_config";
            public string master
            {
                get
                {
                    return _master;
                }
                // Null becomes no_config, the default; any other text is stored unchanged.
                set
                {
                    _master = value;
                    if (_master == null)
                        _master = "no_config";
                    NotifyPropertyChanged("master");
                }
            }
            public bool isSavemaster { get; set; }
            public string ip_mac { get; set; }
            private string _ip_address = "";
            public string ip_address
            {
                get
                {
                    return _ip_address;
                }
                set
                {
                    _ip_address = value;
                    NotifyPropertyChanged("ip_address");
                }
            }
            public bool isSaveip_address { get; set; }
            private string _ip_gateway = "";
            public string ip_gateway
            {
                get
                {
                    return _ip_gateway;
                }
                set
                {
                    _ip_gateway = value;
                    NotifyPropertyChanged("ip_gateway");
                }
            }
            public bool isSaveip_gateway { get; set; }

            private string _netmask = "";
            public string netmask
            {
                get
                {
                    return _netmask;
                }
                set
                {
                    _netmask = value;
                    NotifyPropertyChanged("netmask");
                }
            }

            public bool isSavenetmask { get; set; }

            private string _dns1 = "";
            public string dns1
            {
                get
                {
                    return _dns1;
                }
                set
                {
                    _dns1 = value;
                    NotifyPropertyChanged("dns1");
                }
            }
            public bool isSavedns1 { get; set; }

            private string _dns2 = "";
            public string dns2
            {
                get
                {
                    return _dns2;
                }
                set
                {
                    _dns2 = value;
                    NotifyPropertyChanged("dns2");
                }
            }
            public bool isSavedns2 { get; set; }

            private string _group_name = "";
            public string group_name
            {
                get
                {
                    return _group_name;
                }
                set
                {
                    _group_name = value;
                    NotifyPropertyChanged("group_name");
                }
            }
            public bool isSavegroup_name { get; set; }

            private string _project_name = "";
            public string project_name
            {
                get
                {
                    return _project_name;
                }
                set
                {
                    _project_name = value;
                    NotifyPropertyChanged("project_name");
                }
            }
            public bool isSaveproject_name { get; set; }

            private string _user_account = "";
            public string user_account
            {
                get
                {
                    return _user_account;
                }
                set
                {
                    _user_account = value;
                    NotifyPropertyChanged("user_account");
                }
            }
            public bool isSaveuser_account { get; set; }
            public string oid { get; set; }
            public string homeId { get; set; }//作废
            private string _server_addr = "";
            public string server_addr
            {
                get
                {
                    return _server_addr;
                }
                set
                {
                    _server_addr = value;
                    NotifyPropertyChanged("server_addr");
                }
            }
            public bool isSaveserver_addr { get; set; }
            /// <summary>
            /// These status fields are plain auto properties that raise nothing. slaver_list and
            /// master_info stay null unless they are filled.
            /// </summary>
            public string IsSetSecret { get; set; }
            public string gatewayType { get; set; }
            public string connected { get; set; }
            public string isLocalEncrypt { get; set; }
            public string spkType { get; set; }
            public string logic_version { get; set; }
            public string supplier { get; set; }
            public string tls_enable { get; set; }
            public string sign_enable { get; set; }
            public string MacEncode { get; set; }
            public System.Collections.Generic.List<SlaveGatewayAcessResponeObject> slaver_list { get; set; }
            public MasterInfo master_info { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The setters in this class all use the single-argument overload below, which sends
            /// this gateway as the sender.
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
        /// <summary>
        /// enable, start and stop all raise the one name Info, while status is a plain property and
        /// changes silently.
        /// </summary>
        public class DstInfo : UploadProjectInfoToClound.TopicObj//用于读取或设置SPK的Summary Time配置
        {
            private string _enable;
            public string enable
            {
                get
                {
                    return _enable;
                }
                set
                {
                    _enable = value;
                    NotifyPropertyChanged("Info");
                }
            }
            public string status { get; set; }
            private string _start;
            public string start
            {
                get
                {
                    return _start;
                }
                set
                {
                    _start = value;
                    NotifyPropertyChanged("Info");
                }
            }
            private string _stop;
            public string stop
            {
                get
                {
                    return _stop;
                }
                set
                {
                    _stop = value;
                    NotifyPropertyChanged("Info");
                }
            }
        }
        /// <summary>
        /// Each item carries only a sid, so a delete request names nothing but the entries to
        /// remove.
        /// </summary>
        [Serializable()]
        public class DeletesidStruct : UploadProjectInfoToClound.TopicObj//用于删除SID数据库内SID或SID的集合上传结构
        {
            public System.Collections.Generic.List<DeletesidObject> objects = new System.Collections.Generic.List<DeletesidObject>();
        }

        /// <summary>
        /// Same shape as DeletesidStruct, but each item holds an oid.
        /// </summary>
        [Serializable()]
        public class DeleteoidStruct : UploadProjectInfoToClound.TopicObj//用于删除OID数据库内SID或SID的集合上传结构
        {
            public System.Collections.Generic.List<DeleteoidObject> objects = new System.Collections.Generic.List<DeleteoidObject>();
        }

        [Serializable()]
        public class DeleteoidObject
        {
            public string oid { get; set; }
        }

        [Serializable()]
        public class DeletesidObject
        {
            public string sid { get; set; }
        }

        [Serializable()]
        public partial class sidObject : UploadProjectInfoToClound.TopicObj
        {
            private string _name = "";
            private string _spk = "";
            public ObservableCollection<UploadProjectInfoToClound.Function> attributes = new ObservableCollection<UploadProjectInfoToClound.Function>();
            public ObservableCollection<string> uids = new ObservableCollection<string>();
            public ObservableCollection<SidObjAdditionalConfigs> attrKeyConfigs = new ObservableCollection<SidObjAdditionalConfigs>();
            /// <summary>
            /// Wires attributes and uids, then attrKeyConfigs through
            /// SetattrKeyConfigsIniWhenEmpty, so all three report changes from the start.
            /// </summary>
            public sidObject() 
            {
                attributes.CollectionChanged += Attributes_CollectionChanged;
                uids.CollectionChanged += Uids_CollectionChanged;
                SetattrKeyConfigsIniWhenEmpty();
            }
            /// <summary>
            /// Creates attrKeyConfigs when it is null, then attaches the change handler. Each call
            /// attaches the handler once more, so call it only for a collection that is null or
            /// newly assigned; otherwise each change raises more than once.
            /// </summary>
            public void SetattrKeyConfigsIniWhenEmpty()
            {
                if (attrKeyConfigs == null)
                    attrKeyConfigs = new ObservableCollection<SidObjAdditionalConfigs>();
                   
                attrKeyConfigs.CollectionChanged += AttrKeyConfigs_CollectionChanged;
            }

            /// <summary>
            /// Add hooks each new config entry, every action raises with an empty name, and later
            /// edits of an entry raise attrKeyConfigs.
            /// </summary>
            private void AttrKeyConfigs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if ((item != null) && (item is SidObjAdditionalConfigs))
                        {
                            (item as SidObjAdditionalConfigs).PropertyChanged += SidObjAdditionalConfigs_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }

            private void SidObjAdditionalConfigs_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("attrKeyConfigs");
            }

            /// <summary>
            /// Raises sidObject for every action on uids, including Replace and Move.
            /// </summary>
            private void Uids_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("sidObject");
            }

            /// <summary>
            /// Add hooks each new attribute function, so both list changes and attribute edits are
            /// raised as sidObject.
            /// </summary>
            private void Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if ((item != null) && (item is UploadProjectInfoToClound.Function))
                        {
                            (item as UploadProjectInfoToClound.Function).PropertyChanged += Attributes_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("sidObject");
            }

            private void Attributes_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("sidObject");
            }

            private bool _isUnUploadZigbeeFunction = false;
           

            /// <summary>
            /// Computed on every read by CommonFunction.GetFunctionType and kept out of JSON by
            /// JsonIgnore.
            /// </summary>
            [JsonIgnore]
            public string FunctionType
            {
                get
                {
                    return CommonFunction.GetFunctionType(this);
                }
            }

            /// <summary>
            /// Reads characters 20-23 of sid as hex, the same way as SecurityObject.LogicNo; for
            /// example, 0010 there gives 16. A null or shorter sid gives 0, and non-hex characters
            /// make Convert.ToInt32 throw.
            /// </summary>
            [JsonIgnore]
            public Int32 Channel//判断此sid是否为Zigbee的sid，如果是则返回节点及通道数
            {
                get
                {
                    Int32 tmpChannel = 0;
                    if (sid != null)
                    {
                        if (sid.Length >= 24)
                        {
                            tmpChannel = Convert.ToInt32(sid.Substring(20, 4), 16);
                        }
                    }

                    return tmpChannel;
                }
            }

            /// <summary>
            /// Starts from the unbound text in the language list. It then takes the first bind
            /// entry whose functions include this sid, and the first building whose BuildingGuid as
            /// text equals that entry's uid. The text is replaced by the zone's full name only when
            /// both are found.
            /// </summary>
            public string StrZone(GateWayCommon GateWayCommonTmp, ProjectStruct ProjectStructTmp)
            {
                var tmpStr = CommonUserControl.ControlCommonCscont.myLanguageList[1447].CurrentDisplay;//未绑定
                // Null entries in functions are skipped before their sid is read, and only the
                // first matching bind is used.
                var Bind = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null).Select(f => f.sid).Contains(sid)).FirstOrDefault();
                if (Bind != null)
                {
                    // Guid.ToString() gives the lowercase hyphenated form, so uid must be stored
                    // in exactly that form to match; an upper-case or braced uid finds no
                    // building.
                    var tmpZ = ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == Bind.uid).FirstOrDefault();
                    if (tmpZ != null)
                        tmpStr = BuildingStruct.GetZoneAllName(tmpZ, ProjectStructTmp);
                }

                return tmpStr;
            }
        }
    }
}
