/*
 * Defines the nested data shapes the gateway code passes around: driver parameter blocks, group
 * membership, accessory pairing settings, gateway cascading records, scene commands and zigbee
 * messages. The editable models raise PropertyChanged from their setters. Most setters report the
 * shared name "Info" rather than their own name. Each container subscribes to the child object it
 * creates in its constructor or initializer, so an edit deep inside a child resurfaces as an
 * "Info" change on the container. A group's member list reports adds, removes and resets as
 * "GroupMemberObjInfo", which the owning group entry relays as "Info". The remaining classes are
 * plain holders with no change reporting, and several only add an objects payload to TopicObj.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 网关公共类，包含网关LAN口透传所需数据结构，网关与设备公共用的数据结构
    /// </summary>
    public partial class GateWayCommon : DeviceBasic
    {/// <summary>
     /// 电热水器仿真通用色带控制组件数据结构体
     /// </summary>
        [Serializable]
        public class AlteVoWaterHeaterDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // With no subscriber attached this does nothing, so the setters still work on an
                // instance that nobody observes. When subscribers exist, they receive this row as
                // sender and the given name unchanged.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// 组件是否启用
            /// </summary>
            public bool enable
            {
                get { return _enable; }
                // Stores the value first and then raises "Info" rather than "enable". It raises
                // the event even when the new value equals the old one, so a listener learns only
                // that something in this row changed and must re-read all three properties.
                // Example: setting enable to false on a fresh instance, where it is already false,
                // still fires one "Info" event.
                set { _enable = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// Starts false, so a newly created row is disabled until enable is set. The
            /// initializer writes the field directly and raises no event.
            /// </summary>
            bool _enable = false;
            /// <summary>
            /// 组件中显示的行标签
            /// </summary>
            public string name
            {
                get { return _name; }
                // Null or empty names are stored as given, with no check or trimming, and the
                // "Info" notification still fires for them.
                set { _name = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// Has no initializer, so name reads null until first assigned, unlike the two bool
            /// fields, which start false.
            /// </summary>
            string _name;
            /// <summary>
            /// 是否启用循环模式
            /// </summary>
            public bool recycle
            {
                get { return _recycle; }
                // Like the other two setters, this reports under the shared name "Info". A
                // listener filtering on the name "recycle" would never see a match.
                set { _recycle = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// Together with _enable and _name, this is the whole state of the row; no other field
            /// exists to keep in step.
            /// </summary>
            bool _recycle = false;
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
        }
        /// <summary>
        /// 变频器仿真通用色带控制组件数据结构体
        /// </summary>
        [Serializable]
        public class JinMaoinverterDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // Same guard-then-raise pattern as the water-heater row: no subscribers means no
                // work, otherwise the event carries this instance and the name passed in.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// 组件是否启用
            /// </summary>
            public bool enable
            {
                get { return _enable; }
                // Same contract as the other row classes: store the value, then raise "Info"
                // whether or not the value differs from the old one.
                set { _enable = value; NotifyPropertyChanged("Info"); }
            }
            bool _enable = false;
            /// <summary>
            /// 组件中显示的行标签
            /// </summary>
            public string name
            {
                get { return _name; }
                set { _name = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// Null until assigned; nothing here replaces a null with an empty string before it is
            /// stored or read.
            /// </summary>
            string _name;
            /// <summary>
            /// 是否启用节能模式
            /// </summary>
            public bool energy_save
            {
                get { return _energy_save; }
                // This third flag is the only difference from the water-heater row. The
                // notification name is still "Info", so code handling both row types can treat
                // their events identically.
                set { _energy_save = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// False by default; together with _enable and _name, this is the full state of the
            /// inverter row.
            /// </summary>
            bool _energy_save = false;
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
        }
        /// <summary>
        /// 空调仿真通用色带控制组件数据结构体
        /// </summary>
        [Serializable]
        public class AlteVoACModeChooseDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // All six mode setters call this with the same name "Info". Listeners cannot tell
                // from the event which mode flag changed and must read all six.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// 制冷模式
            /// </summary>
            public bool cooling
            {
                get { return _cooling; }
                // The six mode flags are independent bools. Setting cooling to true does not clear
                // heating or any other flag, so several modes can be true at once unless the
                // caller clears the others.
                set { _cooling = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// 制热模式
            /// </summary>
            public bool heating
            {
                get { return _heating; }
                // Writing heating touches only _heating. Example: with cooling already true,
                // setting heating to true leaves both true and raises exactly one "Info".
                set { _heating = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// 通风模式
            /// </summary>

            public bool ventilation
            {
                get { return _ventilation; }
                set { _ventilation = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// 除湿模式
            /// </summary>
            public bool dehumidification
            {
                get { return _dehumidification; }
                set { _dehumidification = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// 地暖除湿模式
            /// </summary>

            public bool heat_dehumidify
            {
                get { return _heat_dehumidify; }
                // The getter and setter touch only their own backing field. heat_dehumidify and
                // dehumidification are separate flags with no link between them.
                set { _heat_dehumidify = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// 地暖加湿模式
            /// </summary>
            public bool humidification
            {
                get { return _humidification; }
                set { _humidification = value; NotifyPropertyChanged("Info"); }
            }
            /// <summary>
            /// The backing fields are declared after the properties and all start false, so a new
            /// instance has no mode selected until a setter runs. The initializers raise no events.
            /// </summary>
            bool _cooling = false;
            bool _heating = false;
            bool _ventilation = false;
            bool _dehumidification = false;
            bool _heat_dehumidify = false;
            bool _humidification = false;
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
        }
        /// <summary>
        /// 群组中驱动组件结构体
        /// </summary>
        [Serializable]
        public class DriverGroupInfoDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 驱动名
            /// </summary>
            public string channel { get; set; }
            /// <summary>
            /// 驱动组件值结构体对应一个设备，可能包含多个色带控制
            /// </summary>
            public GroupDriverValueDefine value = new GroupDriverValueDefine();
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 构造方法，默认
            /// </summary>
            public DriverGroupInfoDefine()
            {
                // Field initializers run before this body, so value is already non-null when the
                // handler is attached. Only the instance created here is wired. If another
                // GroupDriverValueDefine is later assigned to the public value field, its changes
                // do not reach this object's listeners.
                value.PropertyChanged += Value_PropertyChanged;
            }

            private void Value_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Relays every change from value as "Info" and discards the incoming name, so the
                // child's "Info" and its "GroupMemberObjInfo" both arrive here as the same "Info".
                // Example: adding one string to value.member raises GroupMemberObjInfo on value,
                // which runs this handler, which raises one Info on this group entry.
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // The sender is this group entry, not the value object that actually changed.
                // Listeners handling several entries can tell them apart, but not which child
                // field moved.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 主机下驱动组成的列表中驱动组件元素
        /// </summary>
        [Serializable]
        public class DriverChannelInfoDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 驱动channel名，驱动必有
            /// </summary>
            public string channel { get; set; }
            /// <summary>
            /// 驱动SID，驱动唯一标识，驱动必有
            /// </summary>
            public string sid { get; set; }
            /// <summary>
            /// 驱动名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 请求驱动参数的值，驱动必有
            /// </summary>
            public ChannelDriverValueDefine value = new ChannelDriverValueDefine();
            /// <summary>
            /// 构造方法
            /// </summary>
            public DriverChannelInfoDefine()
            {
                // Hooks the parameter object created by the field initializer. channel, sid and
                // name are plain auto-properties that raise nothing, so only edits inside value
                // reach PropertyChanged.
                value.PropertyChanged += Value_PropertyChanged;
            }
            private void Group_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged("Info");
            }

            private void Value_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Forwards any parameter change as "Info" with this channel entry as sender. The
                // original name from ChannelDriverValueDefine, which is itself always "Info", is
                // not passed on.
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // The guard makes notification a no-op on entries that have no subscribers;
                // otherwise each relayed change produces one event here.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 驱动组成的列表中驱动组件的基本参数部分驱动参数默认模版
        /// </summary>
        [Serializable]
        public class BasicDriverValueDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 群组数
            /// </summary>
            public string group_count
            {
                get
                {
                    return _group_count;
                }
                set
                {
                    // Counts and intervals here are kept as strings, so assignment does no
                    // parsing, range check or numeric conversion. A value such as "abc" for
                    // group_count is stored and announced as readily as "4".
                    _group_count = value;
                    NotifyPropertyChanged("Info");
                }
            }

            /// <summary>
            /// Null until assigned, like every string backing field in this class; only the two
            /// bool fields have explicit defaults.
            /// </summary>
            string _group_count;
            /// <summary>
            /// 群组心跳
            /// </summary>
            public string group_report
            {
                get
                {
                    return _group_report;
                }
                set
                {
                    _group_report = value;
                    // The heartbeat setting is stored as text and announced as "Info", like
                    // group_count; the two are independent and neither constrains the other.
                    NotifyPropertyChanged("Info");
                }
            }

            string _group_report;
            /// <summary>
            /// 电流限流值，电流控制类驱动
            /// </summary>
            public string current
            {
                get
                {
                    return _current;
                }
                set
                {
                    _current = value;
                    // This class and ChannelDriverValueDefine both have a current property with
                    // separate storage, so writing one does not update the other.
                    NotifyPropertyChanged("Info");
                }
            }

            string _current;
            /// <summary>
            /// 电量定时上报时间间隔，电表类设备
            /// </summary>
            public string interval
            {
                get
                {
                    return _interval;
                }
                set
                {
                    _interval = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _interval;
            /// <summary>
            /// 波特率常用485类驱动
            /// </summary>
            public string baudrate
            {
                get
                {
                    return _baudrate;
                }
                set
                {
                    _baudrate = value;
                    // baudrate, stopbit, paritybit and port are four independent strings. Setting
                    // them in sequence raises four separate "Info" events, so a listener reacting
                    // to each one may see a half-updated combination in between.
                    NotifyPropertyChanged("Info");
                }
            }

            string _baudrate;
            /// <summary>
            /// 停止位常用485类驱动
            /// </summary>
            public string stopbit
            {
                get
                {
                    return _stopbit;
                }
                set
                {
                    _stopbit = value;
                    // No validation ties the stop bit to the baud rate or parity; any combination
                    // of strings is accepted.
                    NotifyPropertyChanged("Info");
                }
            }

            string _stopbit;
            /// <summary>
            /// 奇偶检验位常用485类驱动
            /// </summary>
            public string paritybit
            {
                get
                {
                    return _paritybit;
                }
                set
                {
                    _paritybit = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _paritybit;
            /// <summary>
            /// 通讯串口常用485类驱动
            /// </summary>
            public string port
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

            string _port;
            /// <summary>
            /// 露点温度风冷热水机常用
            /// </summary>
            public string dew_point
            {
                get
                {
                    return _dew_point;
                }
                set
                {
                    _dew_point = value;
                    // dew_point and dew_point_value are stored separately; setting one never fills
                    // or clears the other.
                    NotifyPropertyChanged("Info");
                }
            }

            string _dew_point;
            /// <summary>
            /// 露点温度值风冷热水机常用
            /// </summary>
            public string dew_point_value
            {
                get
                {
                    return _dew_point_value;
                }
                set
                {
                    _dew_point_value = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _dew_point_value;
            /// <summary>
            /// 风冷热水机辅助系统制热
            /// </summary>
            public string aux_system_temp
            {
                get
                {
                    return _aux_system_temp;
                }
                set
                {
                    _aux_system_temp = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _aux_system_temp;
            /// <summary>
            /// 风冷热水机温度带宽
            /// </summary>
            public string temp_bandwidth
            {
                get
                {
                    return _temp_bandwidth;
                }
                set
                {
                    _temp_bandwidth = value;
                    // Kept as text like the other numeric-looking settings, so a bandwidth such as
                    // "2.5" stays exactly as written.
                    NotifyPropertyChanged("Info");
                }
            }

            string _temp_bandwidth;
            /// <summary>
            /// 风冷热水机功率倍数
            /// </summary>
            public string magnification
            {
                get
                {
                    return _magnification;
                }
                set
                {
                    _magnification = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _magnification;
            /// <summary>
            /// 场景体验区
            /// </summary>
            public string scene_num { get; set; }

            /// <summary>
            /// TCP通讯网关名
            /// </summary>
            public string server_addr
            {
                // Unlike scene_num just above, which is a plain auto-property and raises no
                // notification, server_addr reports its changes as "Info".
                get
                {
                    return _server_addr;
                }
                set
                {
                    _server_addr = value;
                    // Address and port are separate strings with no format check. A port held as
                    // text, such as "8080", is never parsed here.
                    NotifyPropertyChanged("Info");
                }
            }

            string _server_addr;
            /// <summary>
            /// TCP通讯网口
            /// </summary>
            public string server_port
            {
                get
                {
                    return _server_port;
                }
                set
                {
                    _server_port = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _server_port;
            /// <summary>
            /// TCP通讯设备ID
            /// </summary>
            public string DeviceID
            {
                get
                {
                    return _DeviceID;
                }
                set
                {
                    _DeviceID = value;
                    // DeviceID accepts any string, including null, and notifies like every other
                    // string member of this block.
                    NotifyPropertyChanged("Info");
                }
            }

            string _DeviceID;
            /// <summary>
            /// 驱动名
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
                    // This name belongs to the parameter block and is stored apart from
                    // DriverChannelInfoDefine.name. That property raises nothing when changed.
                    NotifyPropertyChanged("Info");
                }
            }

            string _name;
            /// <summary>
            /// 苹果一键连接配置功能hvac空调
            /// </summary>
            public string hvac
            {
                get
                {
                    return _hvac;
                }
                set
                {
                    _hvac = value;
                    // hvac here notifies as "Info", while the property of the same name in
                    // HomekitDriver and HomekitET notifies as "hvac".
                    NotifyPropertyChanged("Info");
                }
            }

            string _hvac;/// <summary>
                              /// 苹果一键连接配置功能environment_sensor环境传感器
                              /// </summary>
            public bool environment_sensor
            {
                get
                {
                    return _environment_sensor;
                }
                set
                {
                    _environment_sensor = value;
                    // One of two bool members in an otherwise string-based block. It starts false
                    // and, like the strings, notifies as "Info" even on an unchanged assignment.
                    NotifyPropertyChanged("Info");
                }
            }

            bool _environment_sensor = false;
            /// <summary>
            /// 苹果一键连接配置功能power_data功能
            /// </summary>
            public bool power_data
            {
                get
                {
                    return _power_data;
                }
                set
                {
                    _power_data = value;
                    // Its backing field _power_data is declared further down, after QR, and also
                    // starts false; the order of field declarations has no effect on behaviour
                    // here.
                    NotifyPropertyChanged("Info");
                }
            }
            /// <summary>
            /// 苹果一键连接Setup_code
            /// </summary>
            public string Setup_code
            {
                get
                {
                    return _Setup_code;
                }
                set
                {
                    _Setup_code = value;
                    // Setup_code notifies as "Info" here, whereas HomekitDriver and HomekitET
                    // raise their own property name for the member of the same name. Code moving
                    // values between these classes should not expect one naming scheme for events.
                    NotifyPropertyChanged("Info");
                }
            }
            /// <summary>
            /// _Setup_code and _QR start null in this class, while the fields of the same name in
            /// HomekitDriver and HomekitET start as empty strings. A null check is needed here
            /// where those classes return "".
            /// </summary>
            string _Setup_code;
            /// <summary>
            /// 苹果一键连接二维码
            /// </summary>
            public string QR
            {
                get
                {
                    return _QR;
                }
                set
                {
                    _QR = value;
                    NotifyPropertyChanged("Info");
                }
            }
            string _QR;
            bool _power_data = false;
            /// <summary>
            /// 空调模式结构体
            /// </summary>
            public AlteVoACModeChooseDefine mode { get; set; }
            /// <summary>
            /// 空调模式结构体部分使用之前需要初始化
            /// </summary>
            public void IniAlteVoACModeChoose()
            {
                // The null check makes this idempotent: a second call neither replaces mode nor
                // attaches the handler again, so each mode change raises exactly one "Info" here.
                // Call it before touching mode, because mode starts null and reading mode.cooling
                // first would throw a NullReferenceException.
                if (mode == null)
                {
                    // Only an instance created here gets the relay handler. If a mode object was
                    // assigned through the public setter beforehand, the null check skips this
                    // block, so that object is kept but not wired.
                    mode = new AlteVoACModeChooseDefine();
                    mode.PropertyChanged += Mode_PropertyChanged;
                }
            }

            private void Mode_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Turns any mode flag change into an "Info" change of this block. Example: after
                // IniAlteVoACModeChoose, setting mode.heating to true raises Info on the mode
                // object, then this handler raises Info here, so a listener on this block sees one
                // event.
                NotifyPropertyChanged("Info");
            }

            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // Every notifying setter in this block and the mode relay end here. With no
                // subscribers, the whole chain costs one null check.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 驱动组成的列表中驱动组件的具体驱动参数值
        /// </summary>
        [Serializable]
        public class ChannelDriverValueDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 电流限流值，电流控制类驱动
            /// </summary>
            public string current
            {
                get
                {
                    return _current;
                }
                set
                {
                    _current = value;
                    // Every member of this class is a string with a notifying setter, and none
                    // validates or converts its value. A calibration offset like "-1.5" is held
                    // verbatim as text.
                    NotifyPropertyChanged("Info");
                }
            }

            string _current;
            /// <summary>
            /// T3做报警开关
            /// </summary>
            public string ID1
            {
                get
                {
                    return _ID1;
                }
                set
                {
                    _ID1 = value;
                    // ID1 and the other ID fields are plain text. Nothing here checks that they
                    // name an existing device or differ from each other.
                    NotifyPropertyChanged("Info");
                }
            }

            string _ID1;
            /// <summary>
            /// 环境传感器设备的死区设置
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
                    NotifyPropertyChanged("Info");
                }
            }

            string _name;
            /// <summary>
            /// 4040的总线风扇类设备使用
            /// </summary>
            public string freq_id
            {
                get
                {
                    return _freq_id;
                }
                set
                {
                    _freq_id = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _freq_id;
            /// <summary>
            /// 类型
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
                    // Whatever string is assigned is kept; this class has no fixed set of accepted
                    // type values.
                    NotifyPropertyChanged("Info");
                }
            }

            string _type;
            /// <summary>
            /// 色带控温器的上限区域设置
            /// </summary>
            public string name1
            {
                get
                {
                    return _name1;
                }
                set
                {
                    _name1 = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _name1;/// <summary>
                               /// 色带控温器的进入区域设置
                               /// </summary>
            public string name2
            {
                get
                {
                    return _name2;
                }
                set
                {
                    _name2 = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _name2;
            /// <summary>
            /// 带自动点温器的风机盘管的T2设置
            /// </summary>
            public string ID2
            {
                get
                {
                    return _ID2;
                }
                set
                {
                    _ID2 = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _ID2;
            /// <summary>
            /// 带自动点温器的风机盘管的T1设置
            /// </summary>
            public string ID3
            {
                get
                {
                    return _ID3;
                }
                set
                {
                    _ID3 = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _ID3;
            /// <summary>
            /// 多联机冷气开关SID
            /// </summary>
            public string coolSid
            {
                get
                {
                    return _coolSid;
                }
                set
                {
                    _coolSid = value;
                    // coolSid and heatSid are unrelated fields. Setting both means two independent
                    // assignments and two "Info" events, and nothing here checks that the two
                    // values differ.
                    NotifyPropertyChanged("Info");
                }
            }

            string _coolSid;
            /// <summary>
            /// 多联机热气开关SID
            /// </summary>
            public string heatSid
            {
                get
                {
                    return _heatSid;
                }
                set
                {
                    _heatSid = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _heatSid;
            /// <summary>
            /// 地暖的室温校准值
            /// </summary>
            public string room_temp_reg
            {
                get
                {
                    return _room_temp_reg;
                }
                set
                {
                    _room_temp_reg = value;
                    // The *_reg members hold calibration values and the *_CC members hold the
                    // lower unit's readings for the same three quantities. The class keeps no link
                    // between them, so assigning a reading never adjusts a calibration, or the
                    // reverse.
                    NotifyPropertyChanged("Info");
                }
            }

            string _room_temp_reg;
            /// <summary>
            /// 地暖的湿度校准值
            /// </summary>
            public string room_humidity_reg
            {
                get
                {
                    return _room_humidity_reg;
                }
                set
                {
                    _room_humidity_reg = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _room_humidity_reg;
            /// <summary>
            /// 地暖的地温校准值
            /// </summary>
            public string surface_temp_reg
            {
                get
                {
                    return _surface_temp_reg;
                }
                set
                {
                    _surface_temp_reg = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _surface_temp_reg;
            /// <summary>
            /// 地暖下位机的室温
            /// </summary>
            public string room_temp_CC
            {
                get
                {
                    return _room_temp_CC;
                }
                set
                {
                    _room_temp_CC = value;
                    // A reading stored here is only held; it is not combined with room_temp_reg or
                    // any other field when read back.
                    NotifyPropertyChanged("Info");
                }
            }

            string _room_temp_CC;
            /// <summary>
            /// 地暖下位机的湿度
            /// </summary>
            public string room_humidity_CC
            {
                get
                {
                    return _room_humidity_CC;
                }
                set
                {
                    _room_humidity_CC = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _room_humidity_CC;
            /// <summary>
            /// 地暖下位机的地温
            /// </summary>
            public string surface_temp_CC
            {
                get
                {
                    return _surface_temp_CC;
                }
                set
                {
                    _surface_temp_CC = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _surface_temp_CC;
            /// <summary>
            /// 色带主机的LED设置
            /// </summary>
            public string led_set
            {
                get
                {
                    return _led_set;
                }
                set
                {
                    _led_set = value;
                    // led_set is free text, so the class neither limits it to particular values
                    // nor derives it from other members.
                    NotifyPropertyChanged("Info");
                }
            }

            string _led_set;
            /// <summary>
            /// 微年环境传感器T校准值
            /// </summary>
            public string temp_correct
            {
                get
                {
                    return _temp_correct;
                }
                set
                {
                    _temp_correct = value;
                    // The five *_correct members pair by prefix with the five *_name members
                    // (temp, humidity, pm25, co2, tvoc). The class only stores them, so keeping
                    // each pair consistent is left to the code that fills them.
                    NotifyPropertyChanged("Info");
                }
            }

            string _temp_correct;
            /// <summary>
            /// 微年环境传感器H校准值
            /// </summary>
            public string humidity_correct
            {
                get
                {
                    return _humidity_correct;
                }
                set
                {
                    _humidity_correct = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _humidity_correct;
            /// <summary>
            /// 微年环境传感器PM2.5校准值
            /// </summary>
            public string pm25_correct
            {
                get
                {
                    return _pm25_correct;
                }
                set
                {
                    _pm25_correct = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _pm25_correct;
            /// <summary>
            /// 微年环境传感器CO2校准值
            /// </summary>
            public string co2_correct
            {
                get
                {
                    return _co2_correct;
                }
                set
                {
                    _co2_correct = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _co2_correct;
            /// <summary>
            /// 微年环境传感器Tvoc校准值
            /// </summary>
            public string tvoc_correct
            {
                get
                {
                    return _tvoc_correct;
                }
                set
                {
                    _tvoc_correct = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _tvoc_correct;
            /// <summary>
            /// 微年环境传感器T自定义场景key
            /// </summary>
            public string temp_name
            {
                get
                {
                    return _temp_name;
                }
                set
                {
                    _temp_name = value;
                    // Each *_name value is an independent string; two sensors' names may be equal
                    // or empty without any check here.
                    NotifyPropertyChanged("Info");
                }
            }

            string _temp_name;
            /// <summary>
            /// 微年环境传感器H自定义场景key
            /// </summary>
            public string humidity_name
            {
                get
                {
                    return _humidity_name;
                }
                set
                {
                    _humidity_name = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _humidity_name;
            /// <summary>
            /// 微年环境传感器PM2.5自定义场景key
            /// </summary>
            public string pm25_name
            {
                get
                {
                    return _pm25_name;
                }
                set
                {
                    _pm25_name = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _pm25_name;
            /// <summary>
            /// 微年环境传感器CO2自定义场景key
            /// </summary>
            public string co2_name
            {
                get
                {
                    return _co2_name;
                }
                set
                {
                    _co2_name = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _co2_name;
            /// <summary>
            /// 微年环境传感器Tvoc自定义场景key
            /// </summary>
            public string tvoc_name
            {
                get
                {
                    return _tvoc_name;
                }
                set
                {
                    _tvoc_name = value;
                    NotifyPropertyChanged("Info");
                }
            }

            string _tvoc_name;
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // All 28 setters above pass "Info" here, with this parameter block as sender. A
                // DriverChannelInfoDefine re-raises these events for the instance it created, with
                // itself as sender.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 驱动组成的列表中记录群组参数值的数据结构体
        /// </summary>
        [Serializable]
        public class GroupDriverValueDefine : INotifyPropertyChanged
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            public GroupDriverValueDefine()
            {
                // member is created by a field initializer, so the collection exists before this
                // handler is attached. Replacing the public member field with another collection
                // leaves the new one unobserved.
                member.CollectionChanged += Member_CollectionChanged;
            }

            private void Member_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only Add, Remove and Reset count as membership changes; Replace and Move fall
                // through without an event. Example: member[0] = "x" raises Replace and produces
                // nothing here, while member.Add("x") or member.Clear() each produce one
                // GroupMemberObjInfo.
                if (e.Action == NotifyCollectionChangedAction.Add
                    || e.Action == NotifyCollectionChangedAction.Remove
                    || e.Action == NotifyCollectionChangedAction.Reset)
                {
                    // Uses a separate name so a direct listener can tell membership edits from
                    // name or enable edits. The owning DriverGroupInfoDefine, however, folds both
                    // into "Info".
                    NotifyPropertyChanged("GroupMemberObjInfo");
                }
            }
            /// <summary>
            /// 群组名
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
                    NotifyPropertyChanged("Info");
                }
            }

            string _name;
            /// <summary>
            /// 是否启用
            /// </summary>
            public string enable
            {
                get
                {
                    return _enable;
                }
                set
                {
                    _enable = value;
                    // enable is a string here, not the bool used by the row classes above, so
                    // "true", "1" or any other text is stored as is, with no conversion.
                    NotifyPropertyChanged("Info");
                }
            }

            string _enable;
            /// <summary>
            /// 群组中成员，例如色带控制的各个上位机
            /// </summary>
            public ObservableCollection<string> member = new ObservableCollection<string>();
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // The sender is this value object. The name is either "Info", from name or enable,
                // or "GroupMemberObjInfo", from the collection handler.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 上传软件资源中对应文件libs/uidefine.json数据结构
        /// 驱动组件数据结构体
        /// </summary>
        [Serializable]
        public class DriverUIDefine
        {
            /// <summary>
            /// 在编辑器softwareinfo.json中发布以此为标准
            /// </summary>
            public string isShowByCheckVersion { get; set; }
            /// <summary>
            /// 驱动品牌
            /// </summary>
            public string brand { get; set; }
            /// <summary>
            /// 驱动名称
            /// </summary>
            public string driver_name { get; set; }
            /// <summary>
            /// 驱动基本参数配置
            /// </summary>
            public List<DriverBasicUIInfo> basic { get; set; }
            /// <summary>
            /// 驱动自身参数配置
            /// </summary>
            public DriverChannelUIInfo channel { get; set; }
        }
        /// <summary>
        /// 上传软件资源中对应文件libs/uidefine.json数据结构
        /// 驱动组件数据结构体
        /// </summary>
        [Serializable]
        public class DriverChannelUIInfo
        {
            /// <summary>
            /// 参数布局
            /// </summary>
            public string ChannelLayOutType { get; set; }
            /// <summary>
            /// 驱动标题中文
            /// </summary>
            public string TitleCh { get; set; }
            /// <summary>
            /// 驱动标题英文
            /// </summary>
            public string TitleEh { get; set; }
            /// <summary>
            /// id对应驱动将要保存参数结构体对应的key
            /// </summary>
            public string UIConnectedId { get; set; }
            /// <summary>
            /// 每一项参数配置
            /// </summary>
            public List<DriverUIValueDefine> param { get; set; }
        }
        /// <summary>
        /// 上传软件资源中对应文件libs/uidefine.json数据结构
        /// 驱动基本参数配置组件数据结构体
        /// </summary>
        [Serializable]
        public class DriverBasicUIInfo
        {
            /// <summary>
            /// 参数行标题英文
            /// </summary>
            public string define { get; set; }
            /// <summary>
            /// id对应驱动将要保存参数结构体对应的key
            /// </summary>
            public string UIConnectedId { get; set; }
            /// <summary>
            /// 在同一行的标志，用于和后面一段同一行显示的判断
            /// 如果是star是否和后面一段共同占用一行
            /// 如果是end是否和崎岖一段共用一行,和前面一段同一行
            /// </summary>
            public string line { get; set; }
            /// <summary>
            /// 每一项参数配置
            /// </summary>
            public DriverUIValueDefine value { get; set; }
        }
        /// <summary>
        /// 上传软件资源中对应文件libs/uidefine.json数据结构
        /// 单项参数配置数据结构体
        /// </summary>
        [Serializable]
        public class DriverUIValueDefine
        {
            /// <summary>
            /// Key
            /// </summary>
            public string UIConnectedId { get; set; }
            /// <summary>
            /// 在同一行的标志，用于和后面一段同一行显示的判断
            /// 如果是star是否和后面一段共同占用一行
            /// 如果是end是否和崎岖一段共用一行,和前面一段同一行
            /// </summary>
            public string line { get; set; }
            /// <summary>
            /// 绑定的值 如Info用来确认驱动的配置结构体，share用来确认驱动共享数据
            /// </summary>
            public string bindValue { get; set; }
            /// <summary>
            /// 跨群组是否需要加载设备SID列表，目前没有用处
            /// </summary>
            public bool isLoadSidList { get; set; }
            /// <summary>
            /// 当前参数UI显示控件类型
            /// </summary>
            public string define { get; set; }
            /// <summary>
            /// 数字类型配置范围最小值
            /// </summary>
            public string min { get; set; }
            /// <summary>
            /// 数字类型配置范围最大值
            /// </summary>
            public string max { get; set; }
            /// <summary>
            /// 配置默认值
            /// </summary>
            public string defaultValue { get; set; }
            /// <summary>
            /// 配置步进控件的步长值
            /// </summary>
            public string stepvalue { get; set; }
            /// <summary>
            /// 数据类型
            /// </summary>
            public string data_type { get; set; }
            /// <summary>
            /// 参数激励单位，保留参数，暂时无用
            /// </summary>
            public string unit { get; set; }
            /// <summary>
            /// 参数英文名，暂无用处
            /// </summary>
            public string nameEn { get; set; }
            /// <summary>
            /// 参数标题中文
            /// </summary>
            public string nameCh { get; set; }
            /// <summary>
            /// 参数列表匹配值，用于和soft中data对应数据互译
            /// </summary>
            public List<string> itemsEn { get; set; }
            /// <summary>
            /// 参数列表匹配值，用于和soft中ch对应数字互译
            /// </summary>
            public List<string> itemsCh { get; set; }

        }
        /// <summary>
        /// 苹果配网使用的数据结构体，目前用不到此结构体
        /// </summary>
        [Serializable]
        public class DoorStationConfig : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            public DoorStationConfig()
            {
                // objects is created by its field initializer before this runs, so the
                // subscription always has a target. An objects instance assigned later is not
                // hooked.
                objects.PropertyChanged += DoorStationConfig_PropertyChanged;
            }

            private void DoorStationConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Passes the original sender on to the inherited two-argument
                // NotifyPropertyChanged and replaces the name with "Info".
                // DoorStationConfigObject's setters send the new property value as sender, so what
                // arrives here is a string or a boxed int. Example: setting objects.device_number
                // = 3 reaches this handler with sender 3.
                NotifyPropertyChanged(sender, "Info");
            }
            /// <summary>
            /// 是否保存在加载配置信息中
            /// </summary>
            public bool isSaveInfo { get; set; }
            /// <summary>
            /// 保存配置信息
            /// </summary>
            public DoorStationConfigObject objects = new DoorStationConfigObject();
        }
        /// <summary>
        /// 软网关里驱动配置空调结构体
        /// </summary>
        [Serializable]
        public class HomekitDriverConfig : UploadProjectInfoToClound.TopicObj
        {

            /// <summary>
            /// 苹果驱动名
            /// </summary>
            public string driver_name = "HomeKit";
            /// <summary>
            /// 版本号
            /// </summary>
            public string version = "1.0";
            /// <summary>
            /// 是否保存驱动信息
            /// </summary>
            public bool isSaveDriverInfo = true;
            /// <summary>
            /// 空调信息结构体
            /// </summary>
            public HomekitDriver basic = new HomekitDriver() { };
            /// <summary>
            /// 配置的空调数量和SID对应的对应关系
            /// </summary>
            public List<HomekitDriver.homekitSid> functions;
            /// <summary>
            /// 保留字段，传JSONnull
            /// </summary>
            public List<object> HomeKitStore;
            /// <summary>
            /// 保留字段，传JSONnull
            /// </summary>
            public List<object> objects;
        }
        /// <summary>
        /// 空气盒子用的空调结构体
        /// </summary>
        [Serializable]
        public class HomekitDriverConfigOld : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 驱动名字
            /// </summary>
            public string driver_name = "HomeKit";
            /// <summary>
            /// 是否已经加载过的驱动
            /// </summary>
            public bool isSaveDriverInfo = true;
            /// <summary>
            /// 配置数据结构体
            /// </summary>
            public List<HomekitDriverOld> basic = new List<HomekitDriverOld>();
        }
        /// <summary>
        /// 空气盒子用的空调结构体
        /// </summary>
        [Serializable]
        public class HomekitOldConfig
        {
            /// <summary>
            /// 配置数据结构体
            /// </summary>
            public HomekitDriverConfigOld objects
            {
                // objects has no initializer and is null on a new instance. By contrast, basic in
                // HomekitDriverConfigOld starts as an empty list.
                get; set;
            }
        }
        /// <summary>
        /// 清空苹果家庭配置结构体
        /// </summary>
        [Serializable]
        class unbindApple : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 指令值对CS_AIR_HOMEKIT_FACTORY_RESET
            /// </summary>
            public string cmd = "factory_reset";
        }
        /// <summary>
        /// 软网关里的空调结构体信息
        /// </summary>
        [Serializable]
        public class HomekitDriver
        {
            /// <summary>
            /// 是否缓存
            /// </summary>
            public string tag
            {
                // tag is a plain auto-property: it starts null, and changing it raises no event,
                // unlike Setup_code, QR and hvac.
                get; set;
            }
            /// <summary>
            /// 配置码字符串
            /// </summary>

            public string Setup_code
            {
                get
                {
                    return _Setup_code;
                }
                set
                {
                    _Setup_code = value;
                    // Raises the property's own name, "Setup_code", instead of the "Info" used by
                    // the driver value blocks, so a listener here can react per field.
                    NotifyPropertyChanged("Setup_code");
                }
            }
            /// <summary>
            /// 二维码字符串
            /// </summary>
            public string QR
            {
                get
                {
                    return _QR;
                }
                set
                {
                    _QR = value;
                    // Setup_code and QR are independent; assigning one leaves the other untouched,
                    // so a caller that replaces both issues two separate notifications.
                    NotifyPropertyChanged("QR");
                }
            }
            /// <summary>
            /// 不可序列化。版本号由当前软件提供
            /// </summary>
            [JsonIgnore]
            public string version = "1.0.0";
            /// <summary>
            /// 每一个空调结构体值
            /// </summary>
            public List<homekitSid> functions
            {
                // functions has no initializer and stays null until assigned, so adding to it on a
                // fresh HomekitDriver throws. HomekitDriverConfig.functions also starts null.
                get; set;
            }
            /// <summary>
            /// 制冷空调走yap，制热空调走海尔专用协议，此参数用于区分
            /// </summary>
            public string hvac
            {
                get
                {
                    return _hvac;
                }
                set
                {
                    _hvac = value;
                    // hvac starts as "" from the _hvac initializer, and the class does not
                    // restrict it to particular values.
                    NotifyPropertyChanged("hvac");
                }
            }
            /// <summary>
            /// 要配置的空调SID
            /// </summary>
            public class homekitSid
            {
                /// <summary>
                /// 要配置的空调SID2
                /// </summary>
                public string sid
                {
                    // The four homekitSid members are auto-properties with no notification; sid,
                    // name and spk start null.
                    get; set;
                }
                /// <summary>
                /// 空调名称
                /// </summary>
                public string name
                {
                    get; set;
                }
                /// <summary>
                /// 设备spk
                /// </summary>
                public string spk
                {
                    get; set;
                }
                /// <summary>
                /// 预留
                /// </summary>
                public byte toHomeKitspk
                {
                    // A byte, so it holds 0 to 255 and starts at 0 on a new entry.
                    get; set;
                }
            }
            /// <summary>
            /// 属性变化标志
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 属性变化通知
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // With no subscribers, nothing is allocated or raised. The class does not list
                // INotifyPropertyChanged among its interfaces, so this event is reachable only
                // through the HomekitDriver type itself.
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// The empty-string defaults mean Setup_code, QR and hvac read "" rather than null on a
            /// new instance. The initializers do not fire PropertyChanged.
            /// </summary>
            private string _Setup_code = "", _QR = "";
            private string _hvac = "";
        }
        /// <summary>
        /// 空气盒子用的空调结构体信息
        /// </summary>
        [Serializable]
        public class HomekitDriverOld
        {/// <summary>
         /// 空调驱动配置值
         /// </summary>
            public HomekitET value
            {
                // value has no initializer and is null on a new instance, while device starts as
                // an empty list. Code filling an entry must create a HomekitET before setting its
                // fields.
                get;
                set;
            }
            /// <summary>
            /// 健值
            /// </summary>
            public List<Object> device = new List<object>();
        }
        /// <summary>
        /// 苹果空调驱动配置专用协议结构体
        /// </summary>
        public class HomekitET
        {/// <summary>
         /// 配置码字符串
         /// </summary>

            public string Setup_code
            {
                get
                {
                    return _Setup_code;
                }
                set
                {
                    _Setup_code = value;
                    // Same per-name notification as HomekitDriver.Setup_code. The members after
                    // hvac are auto-properties and report nothing when changed.
                    NotifyPropertyChanged("Setup_code");
                }
            }
            /// <summary>
            /// 二维码字符串
            /// </summary>
            public string QR
            {
                get
                {
                    return _QR;
                }
                set
                {
                    _QR = value;
                    NotifyPropertyChanged("QR");
                }
            }
            /// <summary>
            /// 制冷空调走yap，制热空调走海尔专用协议，此参数用于区分
            /// </summary>
            public string hvac
            {
                get
                {
                    return _hvac;
                }
                set
                {
                    _hvac = value;
                    // hvac accepts any string. The notification carries "hvac", so a listener can
                    // pick it out from Setup_code and QR changes.
                    NotifyPropertyChanged("hvac");
                }
            }/// <summary>
             /// 温度带宽
             /// </summary>
            public string temp_bandwidth { get; set; }
            /// <summary>
            /// 服务器地址
            /// </summary>
            public string server_addr { get; set; }
            /// <summary>
            /// 服务器端口
            /// </summary>
            public string server_port { get; set; }
            /// <summary>
            /// 设备ID
            /// </summary>
            public string DeviceID { get; set; }
            /// <summary>
            /// 空调名称
            /// </summary>
            public string name{ get; set; }
            /// <summary>
            /// 属性变化标志
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 属性变化通知
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                // As in HomekitDriver, INotifyPropertyChanged is not among this class's
                // interfaces; subscribers attach to this event through the HomekitET type.
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// These defaults match HomekitDriver, so both shapes read "" for an unset code, QR or
            /// hvac.
            /// </summary>
            private string _Setup_code = "", _QR = "";
            private string _hvac = "";
        }
        /// <summary>
        /// 苹果一键配网组件，已废弃
        /// </summary>
        [Serializable]
        public class DoorStationConfigObject : INotifyPropertyChanged
        {
            /// <summary>
            /// _community_code starts null. Only the four members backed by private fields here
            /// notify; community_name, space_name and device_name are auto-properties that raise
            /// nothing.
            /// </summary>
            private string _community_code;
            /// <summary>
            /// 社区码
            /// </summary>
            public string community_code
            {
                get
                {
                    return _community_code;
                }

                set
                {
                    _community_code = value;
                    // The first argument becomes the event's sender, so listeners receive the new
                    // code string as sender with the fixed name "DoorStationConfigObject", not
                    // this object and not "community_code". Example: community_code = "A1" raises
                    // PropertyChanged with sender "A1" and name "DoorStationConfigObject".
                    NotifyPropertyChanged(_community_code, "DoorStationConfigObject");
                }
            }

            /// <summary>
            /// 社区名字
            /// </summary>
            public string community_name { get; set; }
            private string _space_code;
            /// <summary>
            /// 空间码
            /// </summary>
            public string space_code
            {
                get
                {
                    return _space_code;
                }

                set
                {
                    _space_code = value;
                    // Same pattern as community_code: the new space_code string is the sender, and
                    // the name gives no hint which field changed.
                    NotifyPropertyChanged(_space_code, "DoorStationConfigObject");
                }
            }

            /// <summary>
            /// 空间名字
            /// </summary>
            public string space_name { get; set; }
            /// <summary>
            /// 设备名字
            /// </summary>
            public string device_name { get; set; }
            /// <summary>
            /// _device_number starts at 0. Each int property here boxes its value when passing it
            /// as the event sender.
            /// </summary>
            private int _device_number;
            /// <summary>
            /// 设备号
            /// </summary>
            public int device_number
            {
                get
                {
                    return _device_number;
                }

                set
                {
                    _device_number = value;
                    // Boxing happens on every set, so a listener casting sender must expect an
                    // int. For example, (int)sender is 7 after device_number = 7.
                    NotifyPropertyChanged(_device_number, "DoorStationConfigObject");
                }
            }
            private int _device_type;
            /// <summary>
            /// 终端类型
            /// </summary>
            public int device_type
            {
                get
                {
                    return _device_type;
                }

                set
                {
                    _device_type = value;
                    // device_type and device_number share the same event name. A listener cannot
                    // tell them apart by name and must re-read both, because a sender of 2 could
                    // come from either.
                    NotifyPropertyChanged(_device_type, "DoorStationConfigObject");
                }
            }
            /// <summary>
            /// 属性发生变化
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// 数据发生变化时触发
            /// </summary>
            /// <param name="propertyName"></param>
            protected virtual void NotifyPropertyChanged(object property, string propertyName)
            {
                // Guarded the same way as the one-argument overload. Whatever object is passed as
                // property is delivered unchanged as the sender.
                if (PropertyChanged != null)
                    PropertyChanged(property, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 网关级联，已废弃
        /// </summary>
        [Serializable]
        public class SlaveGatewayAcess : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 网关级联协议信息
            /// </summary>
            public SlaveGatewayAcessObject objects = new SlaveGatewayAcessObject();

        }
        /// <summary>
        /// 网关级联信息
        /// </summary>
        [Serializable]
        public class SlaveGatewayDeleteStruc : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 网关级联
            /// </summary>
            public List<oidObject> objects = new List<oidObject>();
        }
        /// <summary>
        /// 网关级联下从设备级联信息
        /// </summary>
        [Serializable]
        public class SlaveGatewayAcessResponeObject
        {
            /// <summary>
            /// 主设备MAC地址
            /// </summary>
            public string device_mac { get; set; }
            /// <summary>
            /// 主设备OID
            /// </summary>
            public string oid { get; set; }
            /// <summary>
            /// 唯一性码，具有设备唯一性
            /// </summary>
            public string device_online { get; set; }
            /// <summary>
            /// 主设备IP
            /// </summary>
            public string ip { get; set; }
        }
        /// <summary>
        /// 网关级联下主设备级联信息
        /// </summary>
        [Serializable]
        public class MasterInfo
        {
            /// <summary>
            /// 主机的IP地址，具有主机唯一性
            /// </summary>
            public string ip { get; set; }
            /// <summary>
            /// 主机的网关ID，具有设备唯一性
            /// </summary>
            public string gwId { get; set; }
            /// <summary>
            /// 是否在线
            /// </summary>
            public string connected { get; set; }
            /// <summary>
            /// 主机OID
            /// </summary>
            public string oid { get; set; }
            /// <summary>
            /// 主机MAC地址
            /// </summary>
            public string mac { get; set; }
        }
        /// <summary>
        /// 网关级联信息
        /// </summary>
        [Serializable]
        public class SlaveGatewayAcessObject
        {
            /// <summary>
            /// 长期有效确认设备唯一性
            /// </summary>
            public string spk{ get; set; }
            /// <summary>
            /// 短期有效确认设备唯一性
            /// </summary>
            public string mac { get; set; }
            /// <summary>
            /// 短期有效确认设备唯一性
            /// </summary>
            public string time { get; set; }
        }
        /// <summary>
        /// 查询场景响应列表下场景控制列表
        /// </summary>
        [Serializable]
        public class GetSingleSceneTarget : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 场景控制列表id=101不控制开关
            /// </summary>
            public List<SidS> objects = new List<SidS>();
        }
        /// <summary>
        /// 场景SID控制格式包含SID状态列表
        /// </summary>
        [Serializable]
        public class ControlDeviceWithSid : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 控制SID对象列表
            /// </summary>
            public List<ControlDeviceWithSidObj> objects = new List<ControlDeviceWithSidObj>();
        }
        /// <summary>
        /// 场景SID控制格式包对象信息
        /// </summary>
        [Serializable]
        public class ControlDeviceWithSidObj
        {
            /// <summary>
            /// 控制的SID
            /// </summary>
            public string sid { get; set; }

            /// <summary>
            /// 控制的功能列表
            /// </summary>
            public List<ControlDeviceWithSidFunction> status = new List<ControlDeviceWithSidFunction>();
        }
        /// <summary>
        /// 场景SID控制格式包对象控制的功能
        /// </summary>
        [Serializable]
        public class ControlDeviceWithSidFunction
        {
            /// <summary>
            /// 控制KEY
            /// </summary>
            public string key { get; set; }

            /// <summary>
            /// 控制KEY值
            /// </summary>
            public string value { get; set; }
        }
        /// <summary>
        /// 创建场景指令结构体
        /// </summary>
        [Serializable]
        public class CreatSceneInfo : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 场景信息
            /// </summary>
            public List<sceneObjForUplpoad> objects = new List<sceneObjForUplpoad>();
        }
        /// <summary>
        /// 删除场景指令
        /// </summary>
        [Serializable]
        public class DeleteScene : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// 场景列表
            /// </summary>
            public List<DeletesceneObj> objects = new List<DeletesceneObj>();
        }
        /// <summary>
        /// 删除场景sid
        /// </summary>
        [Serializable]
        public class DeletesceneObj
        {
            /// <summary>
            /// 删除的场景列表
            /// </summary>
            public string sid { get; set; }
        }
        /// <summary>
        /// zigbee主指令结构
        /// </summary>
        [Serializable]
        public class ZigbeePrimordialBasic : UploadProjectInfoToClound.TopicObj
        {
            /// <summary>
            /// zigbee簇
            /// </summary>
            public int Cluster_ID { get; set; }
            /// <summary>
            /// 指令类型0Nomal无需应答，1设置指令网关等待设备回应，2获取指令网关等到返回值
            /// </summary>
            public int Command { get; set; }
        }
        /// <summary>
        /// zigbee入网指令 0x0001
        /// </summary>
        [Serializable]
        public class ZigbeeDeviceAccess : ZigbeePrimordialBasic
        {
            /// <summary>
            /// 入网指令值
            /// </summary>
            public ZigbeeDeviceAccessDtata Data = new ZigbeeDeviceAccessDtata();
        }
        /// <summary>
        /// zigbee入网指令结构 0x0001
        /// </summary>
        [Serializable]
        public class ZigbeeDeviceAccessDtata
        {
            /// <summary>
            /// 入网时间
            /// </summary>
            public int Time
            {
                // Defaults to 0 on a new access command. The class adds no range check, so any
                // int, including a negative one, is stored.
                get; set;
            }
        }
        /// <summary>
        /// zigbee搜索指令响应 0x0603
        /// </summary>
		[Serializable]
        public class ZigbeeSearchDeviceRespone
        {
            /// <summary>
            /// 设备物理地址
            /// </summary>
            public string DeviceAddr
            {
                // Held as a string, so the address format is not checked here. data is pre-created
                // and its fields can be set without a null check, while DeviceAddr stays null
                // until assigned.
                get; set;
            }
            /// <summary>
            /// 数据类型
            /// </summary>
            public int Data_ID
            {
                // Data_ID is a plain int with default 0 and no validation; its meaning is not
                // interpreted in this class.
                get;
                set;
            }
            /// <summary>
            /// 指令值
            /// </summary>
            public ZigbeeAccessData data = new ZigbeeAccessData();
        }
        /// <summary>
        /// zigbee搜索指令值结构体 0x0603
        /// </summary>
        [Serializable]
        public class ZigbeeAccessData
        {
            /// <summary>
            /// 是否有新设备
            /// </summary>
            public int IsNew
            {
                // IsNew is an int rather than a bool, so values other than 0 and 1 are stored as
                // given.
                get; set;
            }
            /// <summary>
            /// 设备短地址
            /// </summary>
            public string NwkAddr
            {
                get; set;
            }
            /// <summary>
            /// zigbee类型0终端，1路由
            /// </summary>
            public int ZigbeeType
            {
                // Any int is accepted; values other than the two listed in the existing comment
                // are kept unchanged.
                get; set;
            }
            /// <summary>
            /// 备用
            /// </summary>
            public string Remark
            {
                // Null until assigned, like NwkAddr; neither string is checked or trimmed.
                get; set;
            }
        }
        /// <summary>
        /// zigbee响应包头部
        /// 0x0603
        /// 0x0605
        /// 0x0606
        /// 0x0608
        /// </summary>
        [Serializable]
        public class ZigbeeResponDataHeader
        {/// <summary>
         /// 数据类型
         /// </summary>
            public int Device_ID { get; set; }
            /// <summary>
            /// 物理地址
            /// </summary>
            public string DeviceAddr { get; set; }
            /// <summary>
            /// 端点=0x11
            /// </summary>
            public byte Epoint { get; set; }
            /// <summary>
            /// 数据类型
            /// </summary>
            public int Data_ID { get; set; }
        }
    }
}
