/*
 * Holds one HVAC function's settings as bindable data and moves each settings section between this
 * object and a device. Nested types model the multi-field sections (temperature logic rows,
 * DS18B20 inputs, master/slave hosts, heat protection, complex modes), and each raises
 * PropertyChanged. SetEvent relays those events and every collection change through this object's
 * NotifyPropertyChanged, so one listener sees every edit. Read methods send a request through
 * HDLUDP.AddBufToSndList, decode fixed reply offsets, clear the section's isSave flag and pause
 * with CommonFunction.TimeBetwnNext. Save methods send the same fields when Page0 is chosen or the
 * flag is set.
 */
using Newtonsoft.Json;
using Shared;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// HVAC功能
    /// </summary>
    [Serializable]
    public class HVACFunction : ACCommon
    {
        /// <summary>
        /// Backing fields for the scalar settings. The public setters further down store the value
        /// and raise a change, several of them under a shared section name instead of their own.
        /// </summary>
        private byte _FanProtectDelay;
        private byte _FanOFFDelay;
        private byte _FanONDelay;
        private byte _CompressorOnDelayUnit;
        private int _CompressorOnDelay;
        private byte _CompressorOFFDelay;
        private int _CompressorProtectDelay;
        private int _CoolingONKeepTime;
        private int _CoolingOFFKeepTime;
        private int _SpecialFanProtectDelay;
        private byte _QueryInterval;
        private int _ThirdPartACAddress;
        private byte _ThirdPartACPort;
        /// <summary>
        /// The isSave flags record that a section was edited. Outside Page0, Save methods write
        /// only flagged sections, and a successful read or write clears the flag again. The flags
        /// themselves raise no change notifications.
        /// </summary>
        private bool _isSaveSpecialFanProtectDelay = false;
        private bool _isSaveCoolingKeepTime = false;
        private bool _isSaveHVACDelayConfig = false;
        private bool _isSaveRelayTestStatus = false;
        public bool isHaveSpecialCompressONOFFDelay = true;
        private bool _isSaveSpecialCompressONOFFDelay = false;
        private bool _isSaveHVACDS18B20Info = false;
        private bool _isSaveHVACHostInfo = false;
        private bool _isSaveSpecialSlaveEnableChoose = false;
        private bool _isSaveHVACOperationAndHeatingProtect = false;
        /// <summary>
        /// ReadHVACHeatProtection sets this from the reply length, and it is forced true when
        /// defaults are read. JsonProperty keeps it in serialized output along with the marker
        /// fields below.
        /// </summary>
        [JsonPropertyAttribute]
        public bool isHaveHVACOperationAndHeatingProtect = true;
        private bool _isSaveHVACOperationReadTemperatureInterval = false;
        private bool _isSaveFanVoltage = false;
        private bool _isSaveCoolingLogic = false;
        private bool _isSaveHeatingLogic = false;
        private bool _isSaveSpecialRelayDelay = false;
        private bool _isSaveHVACOperationLogicMode = false;
        private bool _isSaveHVACOperationRelayRestore = false;
        private string _CentreACHostIP = "0.0.0.0";
        private bool _CentreAirEnable = false;
        /// <summary>
        /// JsonProperty makes Newtonsoft write these private fields, which it would skip by
        /// default. Other code reads them only through the get-only HVACFunctionJsonMask and
        /// HVACJsonMark properties.
        /// </summary>
        [JsonPropertyAttribute]
        private string _HVACFunctionJsonMask = "HVACFunction";
        [JsonPropertyAttribute]
        private string _HVACJsonMark = "HVAC";
        /// <summary>
        /// 读取温度时间
        /// </summary>
        private byte _HVACOperationReadTemperatureInterval = 3;
        private byte _HotelHostACType;
        private byte _HotelHostACNum;
        /// <summary>
        /// SetEvent subscribes to every collection here, so an Add, Remove, Replace or Clear on any
        /// of them is re-raised on this function. Lists of plain bytes or ints report under their
        /// own name. Lists of objects also subscribe to each added item.
        /// </summary>
        public ObservableCollection<byte> FanVoltageList = new ObservableCollection<byte>();//HVAC风扇电压
        public ObservableCollection<byte> RelayTestStatus = new ObservableCollection<byte>();//HVAC继电器测试状态
        public ObservableCollection<int> SpecialCompressONOFFDelay = new ObservableCollection<int>();//压缩机开关延时
        public ObservableCollection<SpecialHVACTemperatureLogic> CoolingLogic = new ObservableCollection<SpecialHVACTemperatureLogic>();//HVAC制冷逻辑
        public ObservableCollection<SpecialHVACTemperatureLogic> HeatingLogic = new ObservableCollection<SpecialHVACTemperatureLogic>();//HVAC制热逻辑
        public ObservableCollection<int> SpecialRelayDelay = new ObservableCollection<int>();//HVAC继电器延时
        /// <summary>
        /// The child objects are subscribed once in SetEvent. These are public fields, so assigning
        /// a new instance later would leave the new object without that subscription, and its edits
        /// would not reach listeners of this function.
        /// </summary>
        public HVACDS18B20Info myHVACDS18B20Info = new HVACDS18B20Info();
        public HVACHostInfo myHVACHostInfo = new HVACHostInfo();
        public ObservableCollection<byte> SpecialSlaveEnableChoose = new ObservableCollection<byte>();
        public HVACOperationAndHeatingProtect myHVACOperationAndHeatingProtect = new HVACOperationAndHeatingProtect();
        public ObservableCollection<byte> HVACOperationLogicMode = new ObservableCollection<byte>();//HVAC运行通道逻辑模式
        public ObservableCollection<byte> HVACOperationRelayRestore = new ObservableCollection<byte>();//HVAC运行继电器重置设置
        /// <summary>
        /// ReadyHVACOperationComplexModeConfig fills this with up to five entries. Their IDs, 0 to
        /// 4, are also the slot numbers that SaveHVACOperationComplexModeConfig writes back.
        /// </summary>
        public ObservableCollection<HVACOperationComplexModeConfig> myHVACOperationComplexModeConfig = new ObservableCollection<HVACOperationComplexModeConfig>();
        /// <summary>
        /// 酒店主从机空调继电器分配通道
        /// </summary>
        public ObservableCollection<byte> HotelHostACChannelConfig = new ObservableCollection<byte>();
        /// <summary>
        /// Sensors added here are subscribed one by one. Their edits are re-raised with the field
        /// name behind a myHotelHostACPanelStatusSys_ prefix.
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myHotelHostACPanelStatusSys = new ObservableCollection<PanelAC.SensorInfo>();
        /// <summary>
        /// One row of a cooling or heating temperature logic table. Changes are reported both under
        /// the class name and, for some fields, under the field name.
        /// </summary>
        public class SpecialHVACTemperatureLogic : INotifyPropertyChanged
        {
            private byte _Enable;
            private byte _Temperature;
            private int _Time;
            private byte _Voltage;
            private byte _Switch1;
            private byte _Switch2;
            private byte _Switch3;
            public SpecialHVACTemperatureLogic(){}
            /// <summary>
            /// ID is a plain auto-property and raises no notification, unlike the setters below.
            /// </summary>
            public byte ID { get; set; }
            public byte Enable
            {
                get
                {
                    return _Enable;
                }
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged();
                    // Two notifications go out, one with the generic class name and one with the
                    // field name, so listeners of either kind update.
                    NotifyPropertyChanged("Enable");
                }
            }
            public byte Temperature
            {
                get
                {
                    return _Temperature;
                }
                set
                {
                    _Temperature = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("Temperature");
                }
            }
            /// <summary>
            /// Time and the three Switch setters raise only the class-name notification, so a
            /// listener waiting for the field name never hears about them. Enable, Temperature and
            /// Voltage raise both notifications.
            /// </summary>
            public int Time
            {
                get
                {
                    return _Time;
                }
                set
                {
                    _Time = value;
                    NotifyPropertyChanged();
                }
            }
            public byte Voltage
            {
                get
                {
                    return _Voltage;
                }
                set
                {
                    _Voltage = value;
                    NotifyPropertyChanged();
                    NotifyPropertyChanged("Voltage");
                }
            }
            public byte Switch1
            {
                get
                {
                    return _Switch1;
                }
                set
                {
                    _Switch1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte Switch2
            {
                get
                {
                    return _Switch2;
                }
                set
                {
                    _Switch2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte Switch3
            {
                get
                {
                    return _Switch3;
                }
                set
                {
                    _Switch3 = value;
                    NotifyPropertyChanged();
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    // Every change uses the class name as the property name instead of the field
                    // name.
                    PropertyChanged(this, new PropertyChangedEventArgs("SpecialHVACTemperatureLogic"));
                }
            }
            /// <summary>
            /// Raises the name exactly as given. The setters above pass their own field name.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string strName)
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(strName));
                }
            }
        }
        /// <summary>
        /// DS18B20温度探测
        /// </summary>
        public class HVACDS18B20Info : INotifyPropertyChanged
        {
            /// <summary>
            /// ProjectGuid is set by the second constructor or by its setter. It raises no change,
            /// so moving the object to another project is not reported.
            /// </summary>
            private System.Guid _ProjectGuid;
            private byte _OperationType;
            private byte _SourceEnable1;
            private byte _DS18B20ID1;
            private byte _TemperaturCompensation1;
            private byte _SubnetID1;
            private byte _DeviceID1;
            private byte _ChannelID1;
            private byte _SourceEnable2;
            private byte _DS18B20ID2;
            private byte _TemperaturCompensation2;
            private byte _SubnetID2;
            private byte _DeviceID2;
            private byte _ChannelID2;

            /// <summary>
            /// The parameterless constructor leaves ProjectGuid as Guid.Empty. The other
            /// constructor stores the project passed in.
            /// </summary>
            public HVACDS18B20Info()
            { }
            public HVACDS18B20Info(System.Guid project)
            {
                this.ProjectGuid = project;
            }
            public System.Guid ProjectGuid
            {
                get
                {
                    return _ProjectGuid;
                }
                set
                {
                    _ProjectGuid = value;
                }
            }
            public byte OperationType
            {
                get
                {
                    return _OperationType;
                }
                set
                {
                    _OperationType = value;
                    NotifyPropertyChanged();
                }
            }
            public byte SourceEnable1
            {
                get
                {
                    return _SourceEnable1;
                }
                set
                {
                    _SourceEnable1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DS18B20ID1
            {
                get
                {
                    return _DS18B20ID1;
                }
                set
                {
                    _DS18B20ID1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte TemperaturCompensation1
            {
                get
                {
                    return _TemperaturCompensation1;
                }
                set
                {
                    _TemperaturCompensation1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte SubnetID1
            {
                get
                {
                    return _SubnetID1;
                }
                set
                {
                    _SubnetID1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DeviceID1
            {
                get
                {
                    return _DeviceID1;
                }
                set
                {
                    _DeviceID1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ChannelID1
            {
                get
                {
                    return _ChannelID1;
                }
                set
                {
                    _ChannelID1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte SourceEnable2
            {
                get
                {
                    return _SourceEnable2;
                }
                set
                {
                    _SourceEnable2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DS18B20ID2
            {
                get
                {
                    return _DS18B20ID2;
                }
                set
                {
                    _DS18B20ID2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte TemperaturCompensation2
            {
                get
                {
                    return _TemperaturCompensation2;
                }
                set
                {
                    _TemperaturCompensation2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte SubnetID2
            {
                get
                {
                    return _SubnetID2;
                }
                set
                {
                    _SubnetID2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DeviceID2
            {
                get
                {
                    return _DeviceID2;
                }
                set
                {
                    _DeviceID2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ChannelID2
            {
                get
                {
                    return _ChannelID2;
                }
                set
                {
                    _ChannelID2 = value;
                    NotifyPropertyChanged();
                }
            }

            /// <summary>
            /// These readings and units are auto-properties without notifications, so filling them
            /// is not relayed to HVACFunction.
            /// </summary>
            public byte Temperature1 { get; set; }
            public byte Temperature2 { get; set; }
            public byte TemperatureUnit1 { get; set; }
            public byte TemperatureUnit2 { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Every setter reports under the class name only. HVACFunction re-raises that as
            /// myHVACDS18B20Info, so listeners cannot tell which field changed.
            /// </summary>
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("HVACDS18B20Info"));
                }
            }
        }
        /// <summary>
        /// Master/slave air-conditioner settings with up to eight slave sensors. Any slave change
        /// is re-raised as an HVACHostInfo change.
        /// </summary>
        public class HVACHostInfo : INotifyPropertyChanged
        {
            private System.Guid _ProjectGuid;
            private byte _Enable;
            private byte _HostChannel;
            private System.Guid _HostDeviceGuid = System.Guid.Empty;
            private byte _HostSubnetID;
            private byte _HostDeviceID;
            /// <summary>
            /// ReadHVACHostFunction rebuilds this with exactly eight sensors, IDs 1 to 8.
            /// SaveHVACHostFunction writes nothing unless at least eight are present.
            /// </summary>
            public ObservableCollection<PanelAC.SensorInfo> mySlaveList = new ObservableCollection<PanelAC.SensorInfo>();
            private byte _SlaveEnable;

            public HVACHostInfo()
            {
                // Items only gain a subscription when they are added. Items that are removed are
                // not unsubscribed here.
                mySlaveList.CollectionChanged += MySlaveList_CollectionChanged;
            }
            /// <summary>
            /// Runs for every action. Clear raises Reset, whose NewItems is null, which is why the
            /// item loop is guarded by the Add check. A sensor added twice gets two handlers and
            /// relays each of its edits twice.
            /// </summary>
            private void MySlaveList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null)
                        {
                            if (item is PanelAC.SensorInfo)
                            {
                                (item as PanelAC.SensorInfo).PropertyChanged += HVACHostInfo_PropertyChanged;
                            }
                        }
                    }
                }
                // An empty property name signals that every property of the object may have
                // changed.
                NotifyPropertyChanged(this, "");
            }
            /// <summary>
            /// The sensor's own property name is dropped here, and only the class-name notification
            /// goes upward.
            /// </summary>
            private void HVACHostInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged();
            }
            public System.Guid ProjectGuid
            {
                get
                {
                    return _ProjectGuid;
                }
                set
                {
                    _ProjectGuid = value;
                }
            }
            public byte Enable
            {
                get
                {
                    return _Enable;
                }
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged();
                }
            }

            public byte HostChannel
            {
                get
                {
                    return _HostChannel;
                }
                set
                {
                    _HostChannel = value;
                    NotifyPropertyChanged();
                }
            }

            public System.Guid HoseDeviceGuid
            {
                get
                {
                    return _HostDeviceGuid;
                }
                set
                {
                    _HostDeviceGuid = value;
                    NotifyPropertyChanged();
                }
            }

            public byte HostSubnetID
            {
                get
                {
                    return _HostSubnetID;
                }
                set
                {
                    _HostSubnetID = value;
                    NotifyPropertyChanged();
                }
            }

            public byte HostDeviceID
            {
                get
                {
                    return _HostDeviceID;
                }
                set
                {
                    _HostDeviceID = value;
                    NotifyPropertyChanged();
                }
            }
            public void SetSubnetIDAndDeviceIDManual(byte sub, byte dev)
            {
                // Clearing the Guid marks the address as typed by hand, so lookups fall back to
                // the subnet/device pair.
                HoseDeviceGuid = System.Guid.Empty;
                HostSubnetID = sub;
                HostDeviceID = dev;
            }
            public byte SlaveEnable
            {
                get
                {
                    return _SlaveEnable;
                }
                set
                {
                    _SlaveEnable = value;
                    NotifyPropertyChanged();
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("HVACHostInfo"));
                }
            }
            /// <summary>
            /// Unlike the parameterless overload, this one forwards the given sender and name. The
            /// collection handler passes this object with an empty name.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object obj, string strName)
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    PropertyChanged(obj, new PropertyChangedEventArgs(strName));
                }
            }
        }
        /// <summary>
        /// HVAC运行和制热保护 
        /// </summary>
        public class HVACOperationAndHeatingProtect : INotifyPropertyChanged
        {
            private System.Guid _ProjectGuid;
            private byte _OperationType;
            private byte _TemperatureSourceType;
            private byte _TemperatureCompensation;
            private byte _BusTemperatureEnable;
            /// <summary>
            /// ReadHVACHeatProtection rebuilds this with four sensors, each holding subnet, device
            /// and channel. SaveHVACHeatProtection reads entries 0 to 3 back in the same order.
            /// </summary>
            public ObservableCollection<PanelAC.SensorInfo> myBusSensorList = new ObservableCollection<PanelAC.SensorInfo>();
            private byte _DS18B20IDEnable;
            private byte _DS18B20ID1;
            private byte _DS18B20ID2;
            private byte _DS18B20ID3;
            private byte _DS18B20ID4;
            private byte _HeatProtectionEnable;
            private byte _HeatProtectionMode;
            private byte _HeatProtectionDS18B20ID;
            private byte _HeatProtectionSubnetID;
            private byte _HeatProtectionDeviceID;
            private byte _HeatProtectionChannelID;
            private byte _HeatProtectionRange1;
            private byte _HeatProtectionRange2;
            private byte _HeatProtectionCompensation;
            private byte _HeatProtectionProtectWay;
            /// <summary>
            /// Starts empty, so BindDevice first matches by subnet and device IDs until a Guid is
            /// assigned.
            /// </summary>
            private System.Guid _HeatProtectionDeviceGuid = System.Guid.Empty;

            public System.Guid ProjectGuid
            {
                get
                {
                    return _ProjectGuid;
                }
                set
                {
                    _ProjectGuid = value;
                }
            }
            public byte OperationType
            {
                get
                {
                    return _OperationType;
                }
                set
                {
                    _OperationType = value;
                    NotifyPropertyChanged();
                }
            }
            public byte TemperatureSourceType
            {
                get
                {
                    return _TemperatureSourceType;
                }
                set
                {
                    _TemperatureSourceType = value;
                    NotifyPropertyChanged();
                }
            }
            public byte TemperatureCompensation
            {
                get
                {
                    return _TemperatureCompensation;
                }
                set
                {
                    _TemperatureCompensation = value;
                    NotifyPropertyChanged();
                }
            }
            public byte BusTemperatureEnable
            {
                get
                {
                    return _BusTemperatureEnable;
                }
                set
                {
                    _BusTemperatureEnable = value;
                    NotifyPropertyChanged();
                }
            }

            /// <summary>
            /// TemperatureType and CurrentTemperature raise no change. ReadHVACHeatProtection fills
            /// CurrentTemperature from reply byte 59, or sets it to 10 when defaults are read.
            /// </summary>
            public byte TemperatureType { get; set; }
            public byte CurrentTemperature { get; set; }
            public byte DS18B20IDEnable
            {
                get
                {
                    return _DS18B20IDEnable;
                }
                set
                {
                    _DS18B20IDEnable = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DS18B20ID1
            {
                get
                {
                    return _DS18B20ID1;
                }
                set
                {
                    _DS18B20ID1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DS18B20ID2
            {
                get
                {
                    return _DS18B20ID2;
                }
                set
                {
                    _DS18B20ID2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DS18B20ID3
            {
                get
                {
                    return _DS18B20ID3;
                }
                set
                {
                    _DS18B20ID3 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte DS18B20ID4
            {
                get
                {
                    return _DS18B20ID4;
                }
                set
                {
                    _DS18B20ID4 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionEnable
            {
                get
                {
                    return _HeatProtectionEnable;
                }
                set
                {
                    _HeatProtectionEnable = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionMode
            {
                get
                {
                    return _HeatProtectionMode;
                }
                set
                {
                    _HeatProtectionMode = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionDS18B20ID
            {
                get
                {
                    return _HeatProtectionDS18B20ID;
                }
                set
                {
                    _HeatProtectionDS18B20ID = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// A Guid that is not in the project's device list makes BindDevice fall back to
            /// matching by IDs, just as an empty Guid does.
            /// </summary>
            public System.Guid HeatProtectionDeviceGuid
            {
                get
                {
                    return _HeatProtectionDeviceGuid;
                }
                set
                {
                    _HeatProtectionDeviceGuid = value;
                    NotifyPropertyChanged();
                }
            }
            /// <summary>
            /// Computed on every get by searching CsConst.myProjectList. JsonIgnore keeps it out of
            /// serialized output, and nothing is cached.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public DeviceBasic BindDevice
            {
                get
                {
                    DeviceBasic rv = null;
                    // An empty ProjectGuid always yields null, because there is no project list to
                    // search.
                    if (ProjectGuid != System.Guid.Empty)
                    {
                        // Each match runs its Where twice, once to count and once to fetch. If
                        // several projects share ProjectGuid, the first one found is the one
                        // searched.
                        if (CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).Count() > 0)
                        {
                            ProjectStruct project = CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).FirstOrDefault();
                            // Finds the heat-protection device within its project. A stored device
                            // Guid wins only if it still matches the subnet and device IDs.
                            // Otherwise a subnet/device pair is accepted only when exactly one
                            // real device has it. Virtual devices are checked last, also needing a
                            // single match. Ambiguous or missing matches return null.
                            if (HeatProtectionDeviceGuid != System.Guid.Empty && project.myDeviceList.Where(P => P.DeviceGuid == HeatProtectionDeviceGuid).Count() > 0)
                            {
                                // Virtual devices are searched only when the stored Guid is empty
                                // or absent from myDeviceList. Example: Guid G is stored with IDs
                                // 1/20, but device G now has 1/21. G is rejected and a single real
                                // device at 1/20 is returned. Two such devices give null, and a
                                // virtual device at 1/20 is never considered.
                                if (project.myDeviceList.Where(P => P.DeviceGuid == HeatProtectionDeviceGuid && P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).Count() > 0)
                                {
                                    rv = project.myDeviceList.Where(P => P.DeviceGuid == HeatProtectionDeviceGuid && P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).FirstOrDefault();
                                }
                                else if (project.myDeviceList.Where(P => P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).Count() == 1)
                                {
                                    rv = project.myDeviceList.Where(P => P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).FirstOrDefault();
                                }
                            }
                            else if (project.myDeviceList.Where(P => P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).Count() == 1)
                            {
                                rv = project.myDeviceList.Where(P => P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).FirstOrDefault();
                            }
                            else if (project.myVirtualDeviceBasicList.Where(P => P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).Count() == 1)
                            {
                                rv = project.myVirtualDeviceBasicList.Where(P => P.SubnetID == HeatProtectionSubnetID && P.DeviceID == HeatProtectionDeviceID).FirstOrDefault();
                            }
                        }
                    }
                    return rv;
                }
            }
            /// <summary>
            /// Changing the IDs through these setters keeps any stored Guid. BindDevice then
            /// returns the Guid's device only if that device has both new IDs.
            /// </summary>
            public byte HeatProtectionSubnetID
            {
                get
                {
                    return _HeatProtectionSubnetID;
                }
                set
                {
                    _HeatProtectionSubnetID = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionDeviceID
            {
                get
                {
                    return _HeatProtectionDeviceID;
                }
                set
                {
                    _HeatProtectionDeviceID = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionChannelID
            {
                get
                {
                    return _HeatProtectionChannelID;
                }
                set
                {
                    _HeatProtectionChannelID = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionRange1
            {
                get
                {
                    return _HeatProtectionRange1;
                }
                set
                {
                    _HeatProtectionRange1 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionRange2
            {
                get
                {
                    return _HeatProtectionRange2;
                }
                set
                {
                    _HeatProtectionRange2 = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionCompensation
            {
                get
                {
                    return _HeatProtectionCompensation;
                }
                set
                {
                    _HeatProtectionCompensation = value;
                    NotifyPropertyChanged();
                }
            }
            public byte HeatProtectionProtectWay
            {
                get
                {
                    return _HeatProtectionProtectWay;
                }
                set
                {
                    _HeatProtectionProtectWay = value;
                    NotifyPropertyChanged();
                }
            }

            /// <summary>
            /// These two raise no change. They are filled from reply bytes 58 and 60, and neither
            /// is part of the save payload.
            /// </summary>
            public byte HeatProtectionTemperaturType { get; set; }
            public byte HeatProtectionCurrentStatus { get; set; }

            public HVACOperationAndHeatingProtect()
            {
                // Subscribing in the constructor means sensors added later by
                // ReadHVACHeatProtection get their item handlers.
                myBusSensorList.CollectionChanged += MyBusSensorList_CollectionChanged;
            }
            /// <summary>
            /// Follows the same pattern as the host slave list. Only added sensors gain handlers,
            /// and Remove and Clear leave existing handlers attached. Every action raises an
            /// empty-name change with this object as sender.
            /// </summary>
            private void MyBusSensorList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null)
                        {
                            if (item is PanelAC.SensorInfo)
                            {
                                (item as PanelAC.SensorInfo).PropertyChanged += HVACOperationAndHeatingProtect_PropertyChanged;
                            }
                        }
                    }
                }
                NotifyPropertyChanged(this, "");
            }
            /// <summary>
            /// Drops the sensor's property name, so HVACFunction sees the edit as one
            /// myHVACOperationAndHeatingProtect change.
            /// </summary>
            private void HVACOperationAndHeatingProtect_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged();
            }
            /// <summary>
            /// Each manual setter clears the bound Guid first, so a stale Guid cannot override the
            /// typed address.
            /// </summary>
            public void SetSubnetIDManual(byte sub)
            {
                HeatProtectionDeviceGuid = System.Guid.Empty;
                HeatProtectionSubnetID = sub;
            }
            public void SetDeviceIDManual(byte dev)
            {
                HeatProtectionDeviceGuid = System.Guid.Empty;
                HeatProtectionDeviceID = dev;
            }
            public void SetSubnetIDAndDeviceIDManual(byte sub, byte dev)
            {
                HeatProtectionDeviceGuid = System.Guid.Empty;
                HeatProtectionSubnetID = sub;
                HeatProtectionDeviceID = dev;
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("HVACOperationAndHeatingProtect"));
                }
            }
            protected virtual void NotifyPropertyChanged(object obj, string strname)
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    // The change is always raised with this object as the sender, whatever obj is
                    // passed.
                    PropertyChanged(this, new PropertyChangedEventArgs(strname));
                }
            }
        }
        
        /// <summary>
        /// HVAC运行复杂模式配置
        /// </summary>
        public class HVACOperationComplexModeConfig : INotifyPropertyChanged
        {
            private byte _ModeISwitch;
            private byte _ModeIDelay;
            private byte _ModeIISwitch;
            private byte _ModeIIDelay;
            private byte _ModeIIISwitch;
            private byte _ModeIIIDelay;
            /// <summary>
            /// Per-entry save flag. Its setter raises no change, so marking an entry for saving is
            /// not itself reported.
            /// </summary>
            private bool _isSaveHVACOperationComplexModeConfig = false;

            /// <summary>
            /// ID is the slot index, 0 to 4, that ReadyHVACOperationComplexModeConfig assigns and
            /// SaveHVACOperationComplexModeConfig sends as the first byte.
            /// </summary>
            public byte ID { get; set; }
            public byte ModeISwitch
            {
                get
                {
                    return _ModeISwitch;
                }
                set
                {
                    _ModeISwitch = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ModeIDelay
            {
                get
                {
                    return _ModeIDelay;
                }
                set
                {
                    _ModeIDelay = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ModeIISwitch
            {
                get
                {
                    return _ModeIISwitch;
                }
                set
                {
                    _ModeIISwitch = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ModeIIDelay
            {
                get
                {
                    return _ModeIIDelay;
                }
                set
                {
                    _ModeIIDelay = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ModeIIISwitch
            {
                get
                {
                    return _ModeIIISwitch;
                }
                set
                {
                    _ModeIIISwitch = value;
                    NotifyPropertyChanged();
                }
            }
            public byte ModeIIIDelay
            {
                get
                {
                    return _ModeIIIDelay;
                }
                set
                {
                    _ModeIIIDelay = value;
                    NotifyPropertyChanged();
                }
            }
            public bool isSaveHVACOperationComplexModeConfig
            {
                get
                {
                    return _isSaveHVACOperationComplexModeConfig;
                }
                set
                {
                    _isSaveHVACOperationComplexModeConfig = value;
                }
            }
            
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null) //判断是否有事件处理函数
                {
                    // Every mode setter reports under the class name. HVACFunction re-raises it
                    // with a myHVACOperationComplexModeConfig_ prefix.
                    PropertyChanged(this, new PropertyChangedEventArgs("HVACOperationComplexModeConfig"));
                }
            }
        }
        /// <summary>
        /// Collection and child subscriptions are made in both constructors, so edits always reach
        /// bound screens.
        /// </summary>
        public HVACFunction()
        {
            // Type is not assigned here. Only the two-argument constructor sets it to HVAC.
            SetEvent();
        }
        /// <summary>
        /// Passes both Guids to ACCommon, marks the function as HVAC and then wires the relays.
        /// </summary>
        public HVACFunction(Guid temp, Guid project)
            : base(temp, project)
        {
            this.Type = CommonEnum.FunctionList.HVAC;
            SetEvent();
        }
        /// <summary>
        /// Get-only, so the marker can change only through the private field that JsonProperty
        /// exposes to Newtonsoft.
        /// </summary>
        public string HVACFunctionJsonMask
        {
            get
            {
                return _HVACFunctionJsonMask;
            }
        }
        /// <summary>
        /// Wires every collection and child object to re-raise changes on this function. Newly
        /// added items also get per-item subscriptions.
        /// </summary>
        private void SetEvent()
        {
            // ThirdPartConfig is not declared in this class and must already be non-null when
            // SetEvent runs. The other collections and child objects come from field initializers,
            // which run before either constructor body.
            HotelHostACChannelConfig.CollectionChanged += HotelHostACChannelConfig_CollectionChanged;
            FanVoltageList.CollectionChanged += FanVoltageList_CollectionChanged;
            RelayTestStatus.CollectionChanged += RelayTestStatus_CollectionChanged;
            SpecialCompressONOFFDelay.CollectionChanged += SpecialCompressONOFFDelay_CollectionChanged;
            CoolingLogic.CollectionChanged += CoolingLogic_CollectionChanged;
            HeatingLogic.CollectionChanged += HeatingLogic_CollectionChanged;
            SpecialRelayDelay.CollectionChanged += SpecialRelayDelay_CollectionChanged;
            myHVACDS18B20Info.PropertyChanged += MyHVACDS18B20Info_PropertyChanged;
            myHVACHostInfo.PropertyChanged += MyHVACHostInfo_PropertyChanged;
            SpecialSlaveEnableChoose.CollectionChanged += SpecialSlaveEnableChoose_CollectionChanged;
            myHVACOperationAndHeatingProtect.PropertyChanged += MyHVACOperationAndHeatingProtect_PropertyChanged;
            HVACOperationLogicMode.CollectionChanged += HVACOperationLogicMode_CollectionChanged;
            HVACOperationRelayRestore.CollectionChanged += HVACOperationRelayRestore_CollectionChanged;
            myHVACOperationComplexModeConfig.CollectionChanged += MyHVACOperationComplexModeConfig_CollectionChanged;
            myHotelHostACPanelStatusSys.CollectionChanged += MyHotelHostACPanelStatusSys_CollectionChanged;
            ThirdPartConfig.CollectionChanged += ThirdPartConfig_CollectionChanged;
        }

        /// <summary>
        /// Plain-value lists need no item subscriptions. They pass the collection itself as sender
        /// with a fixed name, so any change to the list is reported once.
        /// </summary>
        private void ThirdPartConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(ThirdPartConfig, "ThirdPartConfig");
        }

        /// <summary>
        /// Uses the same add-then-subscribe pattern as the logic lists. The list is empty when
        /// SetEvent subscribes, so every sensor it ever holds passes through this handler.
        /// </summary>
        private void MyHotelHostACPanelStatusSys_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is PanelAC.SensorInfo)
                        {
                            (item as PanelAC.SensorInfo).PropertyChanged += HotelHostACPanelStatusSys_PropertyChanged;
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        private void HotelHostACPanelStatusSys_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The prefix lets listeners tell which collection and which field raised the change.
            NotifyPropertyChanged(sender, "myHotelHostACPanelStatusSys_" + e.PropertyName);
        }

        private void HotelHostACChannelConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(HotelHostACChannelConfig, "HotelHostACChannelConfig");
        }

        private void MyHVACOperationComplexModeConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is HVACOperationComplexModeConfig)
                        {
                            (item as HVACOperationComplexModeConfig).PropertyChanged += HVACOperationComplexModeConfig_PropertyChanged;
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        private void HVACOperationComplexModeConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender is the changed config item, not this object.
            NotifyPropertyChanged(sender, "myHVACOperationComplexModeConfig_" + e.PropertyName);
        }

        private void HVACOperationRelayRestore_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(HVACOperationRelayRestore, "HVACOperationRelayRestore");
        }

        private void HVACOperationLogicMode_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(HVACOperationLogicMode, "HVACOperationLogicMode");
        }

        /// <summary>
        /// Heat-protection field edits and relayed sensor edits all arrive here. They leave under
        /// the single name myHVACOperationAndHeatingProtect, with the child object as sender.
        /// </summary>
        private void MyHVACOperationAndHeatingProtect_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myHVACOperationAndHeatingProtect, "myHVACOperationAndHeatingProtect");
        }

        private void SpecialSlaveEnableChoose_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(SpecialSlaveEnableChoose, "SpecialSlaveEnableChoose");
        }

        /// <summary>
        /// Slave edits reach here through HVACHostInfo_PropertyChanged and leave as one
        /// myHVACHostInfo change.
        /// </summary>
        private void MyHVACHostInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myHVACHostInfo, "myHVACHostInfo");
        }

        private void MyHVACDS18B20Info_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myHVACDS18B20Info, "myHVACDS18B20Info");
        }

        /// <summary>
        /// Passes the event's sender, which is the SpecialRelayDelay collection itself, so the
        /// result matches the other plain lists.
        /// </summary>
        private void SpecialRelayDelay_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "SpecialRelayDelay");
        }

        private void HeatingLogic_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only adds attach item listeners. Any action still raises a whole-object change.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is SpecialHVACTemperatureLogic)
                        {
                            (item as SpecialHVACTemperatureLogic).PropertyChanged += HeatingLogic_PropertyChanged1;
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Example: setting Temperature on a heating row raises
        /// HeatingLogic_SpecialHVACTemperatureLogic and then HeatingLogic_Temperature, with the row
        /// as sender. Setting Time raises only the first.
        /// </summary>
        private void HeatingLogic_PropertyChanged1(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "HeatingLogic_" + e.PropertyName);
        }
        /// <summary>
        /// Mirrors the heating handler with a CoolingLogic_ prefix. A row placed in both lists
        /// reports under both prefixes.
        /// </summary>
        private void CoolingLogic_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is SpecialHVACTemperatureLogic)
                        {
                            (item as SpecialHVACTemperatureLogic).PropertyChanged += CoolingLogic_PropertyChanged;
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void CoolingLogic_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "CoolingLogic_" + e.PropertyName);
        }

        private void SpecialCompressONOFFDelay_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // SpecialCompressONOFFDelay, RelayTestStatus and FanVoltageList each report under
            // their own name, with the collection as sender.
            NotifyPropertyChanged(SpecialCompressONOFFDelay, "SpecialCompressONOFFDelay");
        }

        private void RelayTestStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(RelayTestStatus, "RelayTestStatus");
        }

        private void FanVoltageList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(FanVoltageList, "FanVoltageList");
        }

        /// <summary>
        /// HVAC的JSON标志位
        /// </summary>
        public string HVACJsonMark
        {
            get
            {
                return _HVACJsonMark;
            }
        }
        /// <summary>
        /// 风机保护延时
        /// </summary>
        public byte FanProtectDelay
        {
            get
            {
                return _FanProtectDelay;
            }
            set
            {
                _FanProtectDelay = value;
                // Every fan and compressor delay reports under the shared name HVACDelayConfig, so
                // one listener covers the whole delay section. The value itself is passed as the
                // sender.
                NotifyPropertyChanged(_FanProtectDelay, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 风机延迟关闭
        /// </summary>
        public byte FanOFFDelay
        {
            get
            {
                return _FanOFFDelay;
            }
            set
            {
                _FanOFFDelay = value;
                NotifyPropertyChanged(_FanOFFDelay, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 风机开机延时
        /// </summary>
        public byte FanONDelay
        {
            get
            {
                return _FanONDelay;
            }
            set
            {
                _FanONDelay = value;
                // FanONDelay shares the HVACDelayConfig name, but ReadHVACCompressorDelay does not
                // fill it and SaveHVACCompressorDelay does not send it.
                NotifyPropertyChanged(_FanONDelay, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 压缩机开启延时单位
        /// </summary>
        public byte CompressorOnDelayUnit
        {
            get
            {
                return _CompressorOnDelayUnit;
            }
            set
            {
                _CompressorOnDelayUnit = value;
                NotifyPropertyChanged(_CompressorOnDelayUnit, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 压缩机启动延时
        /// </summary>
        public int CompressorOnDelay
        {
            get
            {
                return _CompressorOnDelay;
            }
            set
            {
                // A read fills this from a single reply byte, so values read from a device are 0
                // to 255.
                _CompressorOnDelay = value;
                NotifyPropertyChanged(_CompressorOnDelay, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 压缩机延时关闭
        /// </summary>
        public byte CompressorOFFDelay
        {
            get
            {
                return _CompressorOFFDelay;
            }
            set
            {
                _CompressorOFFDelay = value;
                NotifyPropertyChanged(_CompressorOFFDelay, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 压缩机保护延时
        /// </summary>
        public int CompressorProtectDelay
        {
            get
            {
                return _CompressorProtectDelay;
            }
            set
            {
                // Read from two reply bytes and split the same way on save, so its range is 0 to
                // 65535.
                _CompressorProtectDelay = value;
                NotifyPropertyChanged(_CompressorProtectDelay, "HVACDelayConfig");
            }
        }
        /// <summary>
        /// 制冷开机的维持时间
        /// </summary>
        public int CoolingONKeepTime
        {
            get
            {
                return _CoolingONKeepTime;
            }
            set
            {
                _CoolingONKeepTime = value;
                // Both keep-time values report under CoolingKeepTime.
                NotifyPropertyChanged(_CoolingONKeepTime, "CoolingKeepTime");
            }
        }
        /// <summary>
        /// 制冷关机的维持时间
        /// </summary>
        public int CoolingOFFKeepTime
        {
            get
            {
                return _CoolingOFFKeepTime;
            }
            set
            {
                _CoolingOFFKeepTime = value;
                NotifyPropertyChanged(_CoolingOFFKeepTime, "CoolingKeepTime");
            }
        }

        /// <summary>
        /// 特殊的风机保护延时
        /// </summary>
        public int SpecialFanProtectDelay
        {
            get
            {
                return _SpecialFanProtectDelay;
            }
            set
            {
                _SpecialFanProtectDelay = value;
                NotifyPropertyChanged(_SpecialFanProtectDelay, "SpecialFanProtectDelay");
            }
        }

        /// <summary>
        /// 读取温度时间
        /// </summary>
        public byte HVACOperationReadTemperatureInterval
        {
            get
            {
                return _HVACOperationReadTemperatureInterval;
            }
            set
            {
                _HVACOperationReadTemperatureInterval = value;
                NotifyPropertyChanged(_HVACOperationReadTemperatureInterval, "HVACOperationReadTemperatureInterval");
            }
        }
        /// <summary>
        /// 中央空调模块IP
        /// </summary>
        public string CentreACHostIP
        {
            get
            {
                return _CentreACHostIP;
            }
            set
            {
                _CentreACHostIP = value;
                // These address and type fields all report under the name "Name".
                NotifyPropertyChanged(_CentreACHostIP, "Name");
            }
        }
        /// <summary>
        /// 温度查询周期
        /// </summary>
        public byte QueryInterval
        {
            get
            {
                return _QueryInterval;
            }
            set
            {
                _QueryInterval = value;
                NotifyPropertyChanged(_QueryInterval, "Name");
            }
        }

        /// <summary>
        /// 协议AC第三方中央空调地址
        /// </summary>
        public int ThirdPartACAddress
        {
            get
            {
                return _ThirdPartACAddress;
            }
            set
            {
                _ThirdPartACAddress = value;
                NotifyPropertyChanged(_ThirdPartACAddress, "Name");
            }
        }
        /// <summary>
        /// 协议AC第三方中央空调端口
        /// </summary>
        public byte ThirdPartACPort
        {
            get
            {
                return _ThirdPartACPort;
            }
            set
            {
                _ThirdPartACPort = value;
                NotifyPropertyChanged(_ThirdPartACPort, "Name");
            }
        }

        /// <summary>
        /// 中央空调功能是否启用
        /// </summary>
        public bool CentreAirEnable
        {
            get
            {
                return _CentreAirEnable;
            }
            set
            {
                _CentreAirEnable = value;
                // CentreAirEnable reports under its own name, unlike the neighbouring address and
                // type fields, which report as Name.
                NotifyPropertyChanged(_CentreAirEnable, "CentreAirEnable");
            }
        }
        /// <summary>
        /// 主从机空调类型
        /// </summary>
        public byte HotelHostACType
        {
            get
            {
                return _HotelHostACType;
            }
            set
            {
                // Changing the type does not resize HotelHostACChannelConfig.
                // SysHotelHostTypeAndChannelConfig must be called afterwards to bring the channel
                // list to the matching length.
                _HotelHostACType = value;
                NotifyPropertyChanged(_HotelHostACType, "Name");
            }
        }
        /// <summary>
        /// 主从机空调外置主机数量
        /// </summary>
        public byte HotelHostACNum
        {
            get
            {
                return _HotelHostACNum;
            }
            set
            {
                _HotelHostACNum = value;
                // This name matches isSaveHotelHostExtendACNum rather than the property name.
                NotifyPropertyChanged(_HotelHostACNum, "HotelHostExtendACNum");
            }
        }
        /// <summary>
        /// 主从机空调外置主机数量是否修改过
        /// </summary>
        public bool isSaveHotelHostExtendACNum { get; set; }
        /// <summary>
        /// 特殊风机保护是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveSpecialFanProtectDelay
        {
            get
            {
                // The isSave properties are plain flags without notifications, so setting or
                // clearing one never reaches change listeners.
                return _isSaveSpecialFanProtectDelay;
            }
            set
            {
                _isSaveSpecialFanProtectDelay = value;
            }
        }

        /// <summary>
        /// 制冷时是否修改过维持时间
        /// </summary>
        public bool isSaveCoolingKeepTime
        {
            get
            {
                return _isSaveCoolingKeepTime;
            }
            set
            {
                _isSaveCoolingKeepTime = value;
            }
        }
        /// <summary>
        /// 风机/压缩机延时配置是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveHVACDelayConfig
        {
            get
            {
                return _isSaveHVACDelayConfig;
            }
            set
            {
                _isSaveHVACDelayConfig = value;
            }
        }
        /// <summary>
        /// 继电器测试状态是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveRelayTestStatus
        {
            get
            {
                return _isSaveRelayTestStatus;
            }
            set
            {
                _isSaveRelayTestStatus = value;
            }
        }
        /// <summary>
        /// 压缩机开关延时是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveSpecialCompressONOFFDelay
        {
            get
            {
                return _isSaveSpecialCompressONOFFDelay;
            }
            set
            {
                _isSaveSpecialCompressONOFFDelay = value;
            }
        }
        /// <summary>
        /// HVACDS18B20Info是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveHVACDS18B20Info
        {
            get
            {
                return _isSaveHVACDS18B20Info;
            }
            set
            {
                _isSaveHVACDS18B20Info = value;
            }
        }

        /// <summary>
        /// isSaveHVACHostInfo是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveHVACHostInfo
        {
            get
            {
                return _isSaveHVACHostInfo;
            }
            set
            {
                _isSaveHVACHostInfo = value;
            }
        }
        /// <summary>
        /// SpecialSlaveEnableChoose是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveSpecialSlaveEnableChoose
        {
            get
            {
                return _isSaveSpecialSlaveEnableChoose;
            }
            set
            {
                _isSaveSpecialSlaveEnableChoose = value;
            }
        }
        /// <summary>
        /// myHVACOperationAndHeatingProtect是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveHVACOperationAndHeatingProtect
        {
            get
            {
                return _isSaveHVACOperationAndHeatingProtect;
            }
            set
            {
                _isSaveHVACOperationAndHeatingProtect = value;
            }
        }
        /// <summary>
        /// 读取温度时间是否修改过；不是JSON配置
        /// </summary>
        public bool isSaveHVACOperationReadTemperatureInterval
        {
            get
            {
                return _isSaveHVACOperationReadTemperatureInterval;
            }
            set
            {
                _isSaveHVACOperationReadTemperatureInterval = value;
            }
        }


        /// <summary>
        /// 是否修改过FanVoltageList；不是JSON配置
        /// </summary>
        public bool isSaveFanVoltage
        {
            get
            {
                return _isSaveFanVoltage;
            }
            set
            {
                _isSaveFanVoltage = value;
            }
        }
        /// <summary>
        /// 是否修改过CoolingLogic；不是JSON配置
        /// </summary>
        public bool isSaveCoolingLogic
        {
            get
            {
                return _isSaveCoolingLogic;
            }
            set
            {
                _isSaveCoolingLogic = value;
            }
        }
        /// <summary>
        /// 是否修改过HeatingLogic；不是JSON配置
        /// </summary>
        public bool isSaveHeatingLogic
        {
            get
            {
                return _isSaveHeatingLogic;
            }
            set
            {
                _isSaveHeatingLogic = value;
            }
        }
        /// <summary>
        /// 是否修改过SpecialRelayDelay；不是JSON配置
        /// </summary>
        public bool isSaveSpecialRelayDelay
        {
            get
            {
                return _isSaveSpecialRelayDelay;
            }
            set
            {
                _isSaveSpecialRelayDelay = value;
            }
        }
        /// <summary>
        /// 是否保存HVACOperationLogicMode；不是JSON配置
        /// </summary>
        public bool isSaveHVACOperationLogicMode
        {
            get
            {
                return _isSaveHVACOperationLogicMode;
            }
            set
            {
                _isSaveHVACOperationLogicMode = value;
            }
        }
        /// <summary>
        /// 是否保存isSaveHVACOperationRelayRestore；不是JSON配置
        /// </summary>
        public bool isSaveHVACOperationRelayRestore
        {
            get
            {
                return _isSaveHVACOperationRelayRestore;
            }
            set
            {
                _isSaveHVACOperationRelayRestore = value;
            }
        }

        /// <summary>
        /// HVAC运行继电器设置
        /// </summary>
        /// <param name="device"></param>
        public bool ReadACDefaultSetting(DeviceBasic device)
        {
            // The request payload is replaced by the reply. In the reply, data bytes start at
            // offset 25.
            byte[] buf = { 7, 0x00, 0x01 };
            // The last address flag marks wireless device types.
            if (HDLUDP.AddBufToSndList(ref buf, 12044, device.SubnetID, device.DeviceID, false
                , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                , device.DeviceIP
                , device))
            {
                // ACDefaultSetting and isSaveACDefaultSetting come from ACCommon. The list is
                // cleared only after a successful reply, so a failed read keeps the previous
                // settings and returns false.
                ACDefaultSetting.Clear();
                for (int i = 0; i < 16; i++)
                {
                    // A short reply just yields fewer than 16 settings instead of throwing.
                    if (buf.Length > 25 + i)
                        ACDefaultSetting.Add(buf[25 + i]);
                }
                // Every read in this class pauses with 10 and every write with 20 before the next
                // request.
                CommonFunction.TimeBetwnNext(10, device);
                isSaveACDefaultSetting = false;
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC运行继电器设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveACDefaultSetting(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            // Page0 writes the section whether or not it was edited. Other pages write only
            // sections whose dirty flag is set.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveACDefaultSetting)
            {
                // The payload opens with the same three bytes as the read request, followed by a
                // flag byte at index 3.
                byte[] buf = new byte[16];
                buf[0] = 7;
                buf[1] = 0x00;
                buf[2] = 0x01;
                buf[3] = 1; //保存，否则会生效
                // TemperatureType and CurrentTemperature here are HVACFunction's own members, not
                // the like-named ones on myHVACOperationAndHeatingProtect.
                buf[4] = TemperatureType;
                // A current temperature of zero is sent as 25.
                buf[5] = CurrentTemperature == 0 ? (byte)25 : CurrentTemperature;
                // Bytes 6 to 15 are filled from the read settings only when all sixteen were
                // read. Otherwise they go out as zero.
                if (ACDefaultSetting.Count > 15)
                {
                    // Settings 6 to 9, 12, 13 and 15 return at their own indexes. The other bytes
                    // come from the header or the two temperatures, or are derived.
                    buf[6] = ACDefaultSetting[6];
                    buf[7] = ACDefaultSetting[7];
                    buf[8] = ACDefaultSetting[8];
                    buf[9] = ACDefaultSetting[9];
                    // Packs the high nibble of setting 12 with the low nibble of setting 13. For
                    // example, 0x23 and 0x45 give 0x20 + 0x05 = 0x25.
                    buf[10] = Convert.ToByte((ACDefaultSetting[12] & 0xf0) + (ACDefaultSetting[13] & 0x0f));
                    buf[11] = 1; //单位为分钟
                    // Example: setting 12 = 0x21 and setting 13 = 0x05 give byte 10 = 0x25 and
                    // byte 12 = 0x21. Because 0x21 is not 0 to 4, byte 14 stays 0.
                    buf[12] = ACDefaultSetting[12];
                    buf[13] = ACDefaultSetting[13];
                    // Byte 14 copies one of settings 6 to 9, chosen by the value of byte 12 (0 to
                    // 4). Any other value leaves it at zero.
                    if (buf[12] == 0)
                        buf[14] = ACDefaultSetting[6];
                    else if (buf[12] == 1)
                        buf[14] = ACDefaultSetting[7];
                    else if (buf[12] == 2)
                        buf[14] = ACDefaultSetting[8];
                    else if (buf[12] == 3)
                        buf[14] = ACDefaultSetting[8];
                    else if (buf[12] == 4)
                        buf[14] = ACDefaultSetting[9];
                    buf[15] = ACDefaultSetting[15];
                }
                // The wireless flag comes from CsConst.minAllWirelessDeviceType, as in the read.
                if (HDLUDP.AddBufToSndList(ref buf, 12046, device.SubnetID, device.DeviceID, false
                    , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP
                    , device))
                {
                    CommonFunction.TimeBetwnNext(20, device);
                    isSaveACDefaultSetting = false;
                }
                else
                    return false;
            }
            // Returns true both after a successful write and when the section was skipped. The
            // other Save methods follow the same rule, so true does not mean a packet was sent.
            return true;
        }

        /// <summary>
        /// HVAC压缩机延时
        /// </summary>
        /// <param name="device"></param>
        public bool ReadHVACCompressorDelay(DeviceBasic device)
        {
            // No payload is sent for this request. On success, buf holds the reply that the
            // offsets below index into.
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 58356, device.SubnetID, device.DeviceID, false
                , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                , device.DeviceIP
                , device))
            {
                // Bytes 25 to 30 fill fan protect, fan off, compressor on and compressor off in
                // order, then the two-byte protect delay. FanONDelay is not touched. Each setter
                // raises HVACDelayConfig, so one read raises five changes.
                FanProtectDelay = buf[25];
                FanOFFDelay = buf[26];
                CompressorOnDelay = buf[27];
                CompressorOFFDelay = buf[28];
                // The value is little-endian across bytes 29 and 30. For example, 0x2C and 0x01
                // give 1 * 256 + 44 = 300.
                CompressorProtectDelay = buf[30] * 256 + buf[29];
                isSaveHVACDelayConfig = false;
                // Defaults overwrite the values just read. The dirty flag is already cleared at
                // this point, so the defaults are not marked for saving.
                if (device.isReadDefaultConfig)
                {
                    // Each default setter raises HVACDelayConfig again, so a read with defaults
                    // raises ten changes in all.
                    FanOFFDelay = 1;
                    FanProtectDelay = 3;
                    CompressorOnDelay = 1;
                    CompressorOFFDelay = 1;
                    CompressorProtectDelay = 3;
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC压缩机延时
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveHVACCompressorDelay(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveHVACDelayConfig)
            {
                // CompressorProtectDelay is split low byte first, so 300 becomes 44, 1.
                // Convert.ToByte throws OverflowException above 65535 or below zero. The cast of
                // CompressorOnDelay keeps only its low byte.
                byte[] buf = new byte[] { FanProtectDelay, FanOFFDelay, (byte)CompressorOnDelay, CompressorOFFDelay, Convert.ToByte(CompressorProtectDelay % 256), Convert.ToByte(CompressorProtectDelay / 256) };
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType728.Contains(device.DeviceType))
                {
                    // For this device type the top bit of the first byte is set. Convert.ToByte
                    // throws when FanProtectDelay is 128 or more.
                    buf[0] = Convert.ToByte(FanProtectDelay + 128);
                }
                // Example: FanProtectDelay 3 on a special type goes out as 131. FanONDelay and
                // CompressorOnDelayUnit are not in the six-byte payload.
                if (HDLUDP.AddBufToSndList(ref buf, 58358, device.SubnetID, device.DeviceID, false
                    , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP
                    , device))
                {
                    isSaveHVACDelayConfig = false;
                    CommonFunction.TimeBetwnNext(20, device);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 主从机空调设置
        /// </summary>
        public bool ReadHVACHostFunction(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 7238, device.SubnetID, device.DeviceID, false
                , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                , device.DeviceIP
                , device))
            {
                // Enable and SlaveEnable start at byte 26, one past the usual data start, so the
                // slave pairs begin at 28.
                myHVACHostInfo.Enable = buf[26];
                myHVACHostInfo.SlaveEnable = buf[27];
                // The slave list is rebuilt from scratch. Each add raises a change notification,
                // and the host info subscribes to each new item.
                myHVACHostInfo.mySlaveList.Clear();
                for (byte i = 1; i <= 8; i++)
                {
                    // Each slave gets the device's ProjectGuid and an ID from 1 to 8. Its address
                    // is set before Add, while no HVACHostInfo handler is attached yet, so that
                    // step raises nothing through HVACHostInfo.
                    PanelAC.SensorInfo info = new PanelAC.SensorInfo(device.ProjectGuid);
                    info.ID = i;
                    // Slave i sits at bytes 28 + 2(i-1) and 29 + 2(i-1). Slave 1 is at 28/29, and
                    // slave 8 is at 42/43.
                    info.SetSubnetIDAndDeviceIDManual(buf[28 + (i - 1) * 2], buf[29 + (i - 1) * 2]);
                    // Each Add relays one empty-name change through HVACHostInfo and then a
                    // myHVACHostInfo change here. The Clear above does the same once.
                    myHVACHostInfo.mySlaveList.Add(info);
                }
                // The host address is taken only when the reply reaches byte 45. Setting it this
                // way also clears the stored host Guid.
                if (buf.Length > 45)
                    myHVACHostInfo.SetSubnetIDAndDeviceIDManual(buf[44], buf[45]);

                CommonFunction.TimeBetwnNext(10, device);
                isSaveHVACHostInfo = false;
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入主从机空调设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveHVACHostFunction(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveHVACHostInfo)
            { 
                // Fewer than eight slaves sends nothing and still returns true, leaving the dirty
                // flag set.
                if (myHVACHostInfo.mySlaveList.Count >= 8)
                {
                    // A zero byte leads the payload, followed by Enable, SlaveEnable and eight
                    // subnet/device pairs in slave order.
                    byte[] buf = new byte[] {0
                        ,myHVACHostInfo.Enable
                        ,myHVACHostInfo.SlaveEnable
                        ,myHVACHostInfo.mySlaveList[0].SubnetID
                        ,myHVACHostInfo.mySlaveList[0].DeviceID
                        ,myHVACHostInfo.mySlaveList[1].SubnetID
                        ,myHVACHostInfo.mySlaveList[1].DeviceID
                        ,myHVACHostInfo.mySlaveList[2].SubnetID
                        ,myHVACHostInfo.mySlaveList[2].DeviceID
                        ,myHVACHostInfo.mySlaveList[3].SubnetID
                        ,myHVACHostInfo.mySlaveList[3].DeviceID
                        ,myHVACHostInfo.mySlaveList[4].SubnetID
                        ,myHVACHostInfo.mySlaveList[4].DeviceID
                        ,myHVACHostInfo.mySlaveList[5].SubnetID
                        ,myHVACHostInfo.mySlaveList[5].DeviceID
                        ,myHVACHostInfo.mySlaveList[6].SubnetID
                        ,myHVACHostInfo.mySlaveList[6].DeviceID
                        ,myHVACHostInfo.mySlaveList[7].SubnetID
                        ,myHVACHostInfo.mySlaveList[7].DeviceID
                    };
                    // The payload is 19 bytes: the leading zero, the two enables and eight address
                    // pairs. Slaves beyond the eighth are not sent.
                    if (HDLUDP.AddBufToSndList(ref buf, 7236, device.SubnetID, device.DeviceID, false
                        , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                        , device.DeviceIP
                        , device))
                    {
                        isSaveHVACHostInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// HVAC运行/制热保护设置
        /// </summary>
        public bool ReadHVACHeatProtection(DeviceBasic device)
        {
            byte[] buf = null;
            // This read and the other heat-protection, interval and relay-test exchanges always
            // pass false for the wireless flag, unlike the other sections.
            if (HDLUDP.AddBufToSndList(ref buf, 7246, device.SubnetID, device.DeviceID, false
                , true, false
                , device.DeviceIP
                , device))
            {
                myHVACOperationAndHeatingProtect.OperationType = buf[25];
                myHVACOperationAndHeatingProtect.TemperatureSourceType = buf[26];
                myHVACOperationAndHeatingProtect.TemperatureCompensation = buf[27];
                myHVACOperationAndHeatingProtect.BusTemperatureEnable = buf[28];
                // Rebuilding raises one change for the Clear and one for each added sensor, and
                // each is relayed up to this function.
                myHVACOperationAndHeatingProtect.myBusSensorList.Clear();
                for (int i = 1; i <= 4; i++)
                {
                    PanelAC.SensorInfo info = new PanelAC.SensorInfo(device.ProjectGuid);
                    // Sensor i uses bytes 29 + 3(i-1) through 31 + 3(i-1). Sensor 4 is at 38 to
                    // 40.
                    info.SetSubnetIDAndDeviceIDManual(buf[29 + (i - 1) * 3], buf[30 + (i - 1) * 3]);
                    info.ChannelID = buf[31 + (i - 1) * 3];
                    myHVACOperationAndHeatingProtect.myBusSensorList.Add(info);
                }
                // The DS18B20 block starts at byte 43, two bytes after the last sensor, which ends
                // at byte 40.
                myHVACOperationAndHeatingProtect.DS18B20IDEnable = buf[43];
                myHVACOperationAndHeatingProtect.DS18B20ID1 = buf[44];
                myHVACOperationAndHeatingProtect.DS18B20ID2 = buf[45];
                myHVACOperationAndHeatingProtect.DS18B20ID3 = buf[46];
                myHVACOperationAndHeatingProtect.DS18B20ID4 = buf[47];
                // The heat-protection block exists only in replies longer than 60 bytes.
                // isHaveHVACOperationAndHeatingProtect records whether it was present.
                if (buf.Length > 60)
                {
                    isHaveHVACOperationAndHeatingProtect = true;
                    myHVACOperationAndHeatingProtect.HeatProtectionEnable = buf[48];
                    myHVACOperationAndHeatingProtect.HeatProtectionMode = buf[49];
                    myHVACOperationAndHeatingProtect.HeatProtectionDS18B20ID = buf[50];
                    // The manual setter clears HeatProtectionDeviceGuid, so after a read
                    // BindDevice matches by subnet and device IDs only.
                    myHVACOperationAndHeatingProtect.SetSubnetIDAndDeviceIDManual(buf[51], buf[52]);
                    myHVACOperationAndHeatingProtect.HeatProtectionChannelID = buf[53];
                    // Range1 comes from byte 55 and Range2 from byte 54. The write below keeps the
                    // same reversed order.
                    myHVACOperationAndHeatingProtect.HeatProtectionRange1 = buf[55];
                    myHVACOperationAndHeatingProtect.HeatProtectionRange2 = buf[54];
                    myHVACOperationAndHeatingProtect.HeatProtectionCompensation = buf[56];
                    myHVACOperationAndHeatingProtect.HeatProtectionProtectWay = buf[57];
                    myHVACOperationAndHeatingProtect.HeatProtectionTemperaturType = buf[58];
                    // Byte 59 goes to the heat-protection object's CurrentTemperature, not to
                    // HVACFunction's.
                    myHVACOperationAndHeatingProtect.CurrentTemperature = buf[59];
                    myHVACOperationAndHeatingProtect.HeatProtectionCurrentStatus = buf[60];
                }
                else
                    isHaveHVACOperationAndHeatingProtect = false;
                // Defaults replace some read values and force the heat-protection block to count
                // as present.
                if (device.isReadDefaultConfig)
                {
                    isHaveHVACOperationAndHeatingProtect = true;
                    myHVACOperationAndHeatingProtect.OperationType = 1;
                    myHVACOperationAndHeatingProtect.TemperatureCompensation = 10;
                    myHVACOperationAndHeatingProtect.HeatProtectionRange1 = 0;
                    myHVACOperationAndHeatingProtect.HeatProtectionRange2 = 80;
                    myHVACOperationAndHeatingProtect.HeatProtectionProtectWay = 2;
                    myHVACOperationAndHeatingProtect.CurrentTemperature = 10;
                }
                // Cleared after the defaults are applied, so those defaults are not marked for
                // saving.
                isSaveHVACOperationAndHeatingProtect = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC运行/制热保护设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveHVACHeatProtection(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveHVACOperationAndHeatingProtect)
            {
                // The bus sensor list must hold at least four entries. Otherwise indexing throws
                // ArgumentOutOfRangeException.
                byte[] buf = new byte[] {
                    myHVACOperationAndHeatingProtect.OperationType
                    ,myHVACOperationAndHeatingProtect.TemperatureSourceType
                    ,myHVACOperationAndHeatingProtect.TemperatureCompensation
                    ,myHVACOperationAndHeatingProtect.BusTemperatureEnable
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[0].SubnetID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[0].DeviceID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[0].ChannelID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[1].SubnetID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[1].DeviceID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[1].ChannelID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[2].SubnetID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[2].DeviceID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[2].ChannelID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[3].SubnetID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[3].DeviceID
                    ,myHVACOperationAndHeatingProtect.myBusSensorList[3].ChannelID
                    ,myHVACOperationAndHeatingProtect.DS18B20IDEnable
                    ,myHVACOperationAndHeatingProtect.DS18B20ID1
                    ,myHVACOperationAndHeatingProtect.DS18B20ID2
                    ,myHVACOperationAndHeatingProtect.DS18B20ID3
                    ,myHVACOperationAndHeatingProtect.DS18B20ID4
                        ,myHVACOperationAndHeatingProtect.HeatProtectionEnable
                   ,myHVACOperationAndHeatingProtect.HeatProtectionMode
                   ,myHVACOperationAndHeatingProtect.HeatProtectionDS18B20ID
                   ,myHVACOperationAndHeatingProtect.HeatProtectionSubnetID
                   ,myHVACOperationAndHeatingProtect.HeatProtectionDeviceID
                   ,myHVACOperationAndHeatingProtect.HeatProtectionChannelID
                   ,myHVACOperationAndHeatingProtect.HeatProtectionRange2
                   ,myHVACOperationAndHeatingProtect.HeatProtectionRange1
                   ,myHVACOperationAndHeatingProtect.HeatProtectionCompensation
                   ,myHVACOperationAndHeatingProtect.HeatProtectionProtectWay
                    };
                // For this device type, HeatProtectionEnable is always sent as 1, and
                // HeatProtectionMode is sent as the TemperatureSourceType value.
                if (HVACDeviceTypeList.HDLHVACModuleSpecialDeviceType3807.Contains(device.DeviceType))
                {
                    // In the 31-byte payload, index 1 is TemperatureSourceType, 21 is
                    // HeatProtectionEnable and 22 is HeatProtectionMode. The heat-protection block
                    // is sent whether or not the read found it.
                    buf[21] = 1;
                    buf[22] = buf[1];
                }
                // The fields read from bytes 58 to 60 are not part of this payload.
                if (HDLUDP.AddBufToSndList(ref buf, 7244, device.SubnetID, device.DeviceID, false
                    , true, false
                    , device.DeviceIP
                    , device))
                {
                    isSaveHVACOperationAndHeatingProtect = false;
                    CommonFunction.TimeBetwnNext(20, device);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// HVAC读取温度的时间间隔
        /// </summary>
        public bool ReadHVACProtectionInterval(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 7314, device.SubnetID, device.DeviceID, false
                , true, false
                , device.DeviceIP
                , device))
            {
                // Reply byte 25 is the whole value. Its setter raises
                // HVACOperationReadTemperatureInterval.
                HVACOperationReadTemperatureInterval = buf[25];
                isSaveHVACOperationReadTemperatureInterval = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC读取温度的时间间隔
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveHVACProtectionInterval(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveHVACOperationReadTemperatureInterval)
            {
                // A one-byte payload, so the interval is limited to 0 to 255 by its type.
                byte[] buf = new byte[] { HVACOperationReadTemperatureInterval };
                if (HDLUDP.AddBufToSndList(ref buf, 7312, device.SubnetID, device.DeviceID, false
                    , true, false
                    , device.DeviceIP
                    , device))
                {
                    isSaveHVACOperationReadTemperatureInterval = false;
                    CommonFunction.TimeBetwnNext(20, device);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// HVAC制冷/制热模式
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadHVACCoolMode(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 7322, device.SubnetID, device.DeviceID, false
                , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                , device.DeviceIP
                , device))
            {
                // Cleared only after a reply arrives, then refilled with exactly four entries
                // either way, so SaveHVACCoolMode can index 0 to 3.
                HVACOperationLogicMode.Clear();
                // When defaults are requested, the reply content is ignored and fixed modes are
                // used.
                if (device.isReadDefaultConfig)
                {
                    HVACOperationLogicMode.Add(1);
                    HVACOperationLogicMode.Add(1);
                    HVACOperationLogicMode.Add(1);
                    HVACOperationLogicMode.Add(3);
                }
                else
                {
                    // Reply bytes 25 to 28 fill the four modes in order.
                    for (byte i = 0; i < 4; i++)
                        HVACOperationLogicMode.Add(buf[25 + i]);
                }
                isSaveHVACOperationLogicMode = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC制冷/制热模式
        /// </summary>
        /// <returns></returns>
        public bool SaveHVACCoolMode(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveHVACOperationLogicMode)
            {
                // Four logic-mode entries are required, which a prior read always supplies.
                byte[] buf = new byte[] { 
                    HVACOperationLogicMode[0]
                    ,HVACOperationLogicMode[1]
                    ,HVACOperationLogicMode[2]
                    ,HVACOperationLogicMode[3]};
                if (HDLUDP.AddBufToSndList(ref buf, 7320, device.SubnetID, device.DeviceID, false
                    , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP
                    , device))
                {
                    isSaveHVACOperationLogicMode = false;
                    CommonFunction.TimeBetwnNext(20, device);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// HVAC制冷#时继电器恢复设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadHVACCoolModeRealyRestore(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 7326, device.SubnetID, device.DeviceID, false
                , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                , device.DeviceIP
                , device))
            {
                // Refilled with exactly six entries from bytes 25 to 30, which
                // SaveHVACCoolModeRealyRestore indexes.
                HVACOperationRelayRestore.Clear();
                // When defaults are requested, all six entries become 1 instead of the read
                // values.
                for (byte i = 0; i < 6; i++)
                {
                    if (device.isReadDefaultConfig)
                        HVACOperationRelayRestore.Add(1);
                    else
                        HVACOperationRelayRestore.Add(buf[25 + i]);
                }
                isSaveHVACOperationRelayRestore = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC制冷#时继电器恢复设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveHVACCoolModeRealyRestore(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || isSaveHVACOperationRelayRestore)
            {
                // Six restore entries are required, as produced by the read.
                byte[] buf = new byte[] {
                    HVACOperationRelayRestore[0]
                    ,HVACOperationRelayRestore[1]
                    ,HVACOperationRelayRestore[2]
                    ,HVACOperationRelayRestore[3]
                    ,HVACOperationRelayRestore[4]
                    ,HVACOperationRelayRestore[5]};
                if (HDLUDP.AddBufToSndList(ref buf, 7324, device.SubnetID, device.DeviceID, false
                    , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP
                    , device))
                {
                    isSaveHVACOperationRelayRestore = false;
                    CommonFunction.TimeBetwnNext(20, device);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// HVAC运行复杂模式配置
        /// </summary>
        public bool ReadyHVACOperationComplexModeConfig(DeviceBasic device)
        {
            // The list is cleared before querying. A failed query returns false, keeping only the
            // entries read so far.
            myHVACOperationComplexModeConfig.Clear();
            // Five requests run in turn, one for each slot from 0 to 4, and each success is
            // followed by the read pause.
            for (byte i = 0; i < 5; i++)
            {
                // Each of the five configs is requested by its index, which is also passed as the
                // expected reply key.
                byte[] buf = new byte[] { i };
                // Only this read passes the two trailing arguments. buf[0] is evaluated before the
                // call replaces buf, so the key is the index i.
                if (HDLUDP.AddBufToSndList(ref buf, 7330, device.SubnetID, device.DeviceID, false
                    , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                    , device.DeviceIP
                    , device, true, buf[0]))
                {
                    HVACOperationComplexModeConfig info = new HVACOperationComplexModeConfig();
                    info.ID = i;
                    // Reply bytes 26 to 31 hold the three switch and delay pairs in order.
                    info.ModeISwitch = buf[26];
                    info.ModeIDelay = buf[27];
                    info.ModeIISwitch = buf[28];
                    info.ModeIIDelay = buf[29];
                    info.ModeIIISwitch = buf[30];
                    info.ModeIIIDelay = buf[31];
                    info.isSaveHVACOperationComplexModeConfig = false;
                    // Adding subscribes the entry, so later edits are relayed with the
                    // myHVACOperationComplexModeConfig_ prefix. Example: a failure on index 2
                    // returns false with entries 0 and 1 kept.
                    myHVACOperationComplexModeConfig.Add(info);
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 写入HVAC运行复杂模式配置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveHVACOperationComplexModeConfig(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            // Each config carries its own dirty flag, so only edited ones are written unless Page0
            // is chosen.
            for (int i = 0; i < myHVACOperationComplexModeConfig.Count; i++)
            {
                // Each write is a seven-byte payload. A failed write returns false at once.
                // Earlier entries keep their cleared flags, and later entries keep theirs set.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.Page0 || myHVACOperationComplexModeConfig[i].isSaveHVACOperationComplexModeConfig)
                {
                    // The first byte is the config ID, which tells the device which of the five
                    // slots to update.
                    byte[] buf = new byte[] { 
                        myHVACOperationComplexModeConfig[i].ID
                        ,myHVACOperationComplexModeConfig[i].ModeISwitch
                        ,myHVACOperationComplexModeConfig[i].ModeIDelay
                        ,myHVACOperationComplexModeConfig[i].ModeIISwitch
                        ,myHVACOperationComplexModeConfig[i].ModeIIDelay
                        ,myHVACOperationComplexModeConfig[i].ModeIIISwitch
                        ,myHVACOperationComplexModeConfig[i].ModeIIIDelay};
                    if (HDLUDP.AddBufToSndList(ref buf, 7328, device.SubnetID, device.DeviceID, false
                        , true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType)
                        , device.DeviceIP
                        , device))
                    {
                        myHVACOperationComplexModeConfig[i].isSaveHVACOperationComplexModeConfig = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                        return false;
                }
            }
            // Also returns true for an empty list, since the loop then sends nothing.
            return true;
        }
        /// <summary>
        /// HVAC继电器测试
        /// </summary>
        public bool ReadHVACRelayStatus(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 7318, device.SubnetID, device.DeviceID, false
                , true, false
                , device.DeviceIP
                , device))
            {
                // Reply bytes 25 to 27 give the three entries.
                RelayTestStatus.Clear();
                for (int i = 0; i < 3; i++)
                    RelayTestStatus.Add(buf[25 + i]);
                isSaveRelayTestStatus = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写入HVAC继电器测试
        /// </summary>
        /// <returns></returns>
        public bool SaveHVACRelayStatus(DeviceBasic device)
        {
            // Takes no page argument and never checks isSaveRelayTestStatus, so every call sends.
            byte[] buf = new byte[3];
            // With fewer than three read entries, three zero bytes are sent.
            if (this.RelayTestStatus != null && this.RelayTestStatus.Count > 2)
                Array.Copy(this.RelayTestStatus.ToArray(), 0, buf, 0, 3);
            if (HDLUDP.AddBufToSndList(ref buf, 7316, device.SubnetID, device.DeviceID, false
                , true, false
                , device.DeviceIP
                , device))
            {
                isSaveRelayTestStatus = false;
                CommonFunction.TimeBetwnNext(20, device);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 系统酒店主从机继电器分配
        /// </summary>
        public void SysHotelHostTypeAndChannelConfig(int DeviceType)
        {
            // Other device types always get five channels. Generation-two types use ACType 1 for
            // four channels, 2 or 3 for five, 4 for seven, and anything else for none.
            byte num = 5;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                if (HotelHostACType == 1)
                {
                    num = 4;
                }
                else if (HotelHostACType == 2 || HotelHostACType == 3)
                {
                    num = 5;
                }
                else if (HotelHostACType == 4)
                {
                    num = 7;
                }
                else
                    num = 0;
            }

            // The list is padded with zeros up to num and then trimmed down to it. For example,
            // seven entries with ACType 1 end as the first four.
            for (int i = 0; i < num; i++)
            {
                // Example: a generation-two type with ACType 4 and an empty list gets seven zeros.
                // With five entries, it gets two zeros appended and keeps its first five values.
                if (HotelHostACChannelConfig.Count <= i)
                {
                    HotelHostACChannelConfig.Add(0);
                }
            }
            if (HotelHostACChannelConfig.Count > num)
            {
                // Removes from the end backward so that indexes stay valid. Each Add and RemoveAt
                // raises HotelHostACChannelConfig on this function. When num is 0 the list ends up
                // empty.
                for (int i = HotelHostACChannelConfig.Count - 1; i >= num; i--)
                    HotelHostACChannelConfig.RemoveAt(i);
            }
        }
    }
}
