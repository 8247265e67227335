/*
 * Holds the identity, read/write state and per-command receive queues shared by every bus device,
 * and reports changes to subscribers through two events. Setting DeviceType, SubnetID, DeviceID or
 * Remark stores the value and then raises PropertyChanged through the two-argument
 * NotifyPropertyChanged, which forwards to the three-argument overload with the device itself as
 * sender. The four-argument overload lets a parent device re-raise a child device's change with
 * the child as sender. Progress reports go through OnProcess, which updates Process before raising
 * ProcessChanged. Dispose detaches all subscribers and empties the four queues, reaching them
 * through getters that recreate any queue left null after binary deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// 所有总线设备的基类：地址、类型、备注、读写进度、属性改变通知，
    /// 以及按页读取/保存设备配置的入口(子类重写 ReadDeviceConfig/SaveDeviceConfig)。
    /// 总线上的公共读写(备注、固件版本)见 DeviceBasic.Bus.cs。
    /// </summary>
    [Serializable]
    public partial class DeviceBasic : IDisposable
    {
        /// <summary>
        /// 读取/保存的页面定义。AllInfo(0)表示全部页面；ALL、All、AllPage、Page_All、
        /// ALL_PAGE、PageAll、ReadAll、DeviceReadAll、AllDeviceReadPage、Page0 是各文件对“全部页面”的叫法，取同一个值。
        /// </summary>
        public enum DeviceReadPageDefine
        {
            /// <summary>
            /// Every alias below is assigned AllInfo, so all eleven names share the value 0 and
            /// compare equal. Converting 0 back to text may yield any one of these names, so code
            /// should compare the numeric value rather than the name.
            /// </summary>
            AllInfo = 0,
            ALL = AllInfo,
            All = AllInfo,
            AllPage = AllInfo,
            Page_All = AllInfo,
            ALL_PAGE = AllInfo,
            PageAll = AllInfo,
            ReadAll = AllInfo,
            DeviceReadAll = AllInfo,
            AllDeviceReadPage = AllInfo,
            Page0 = AllInfo,
            /// <summary>
            /// Null is pinned to 1 and each later member takes the previous value plus one, so
            /// Default is 2, Normal is 3 and onload is 4. Inserting or reordering a member shifts
            /// every page after it, which changes what the integers kept in ReadedPages refer to.
            /// </summary>
            Null = 1,
            Default,
            Normal,
            onload,
            StartRead,
            ReadAllDataState,
            DeviceReadAfterSaveParamatersSuccessPage,
            Function,
            Scene,
            Driver,
            ACPower,
            CurtainBasic,
            DMXChannel,
            DMXLogicLight,
            DRPD_1_10,
            DimmerChannle,
            DryContactCurrentDetection,
            DryContactPage,
            DryContactPanelPage,
            DryContactSecurity,
            DryContactSleepGroup,
            DryContactTemperatureSensor,
            FHAdvance,
            FHBasic,
            FHOperation,
            FourChannelEnergyModuleBasicInfo,
            FourChannelEnergyModuleHistryInfo,
            FourChannelEnergyModuleLocalChannel,
            FourChannelEnergyModuleModbusChannel,
            FourChannelEnergyModulePulseChannel,
            GatewayBasic,
            GatewayFilter,
            GatewayRemoteControl,
            GloadScene,
            GloadSequence,
            HVACBasic,
            HVACIRACCBasic,
            HVACOperation,
            HVACTempAndVoltage,
            HotelAdvance,
            HotelHostChannelOverview,
            HotelHostScene,
            IOUChannel,
            IOUDoorbellPage,
            IRSenderCurrent,
            IRSenderLearnerCodes,
            IRSenderLibraryCodes,
            IRSenderSequence,
            IRSenderUV,
            LinkGatewayArea,
            LinkGatewayBasic,
            LinkGatewayDriver,
            LinkGatewayFunction,
            LinkGatewayGroupControl,
            LinkGatewayLogic,
            LinkGatewaySecen,
            LinkGatewaySecurity,
            LogicBasic,
            LogicReadOnBlock,
            LogicTable,
            LogicUV,
            MusicBasic,
            MusicKNX,
            PanelAC,
            PanelBase,
            PanelBasic,
            PanelButton,
            PanelFH,
            PanelFreshAir,
            PanelMetalAC,
            PanelMetalCurtain,
            PanelMetalLight,
            PanelMetalOther,
            PanelMusic,
            PanelPageOverview,
            PanelSleepGroup,
            RCULogicPage,
            RCUNetworkInfo,
            RCURS485Page,
            READ_DEVPAGESYSTIME,
            RS232Basic,
            RS232BusToRS,
            RS232ButtonTargetPage,
            RS232FHPage,
            RS232Filter,
            RS232FreshAirPage,
            RS232MBR06BasicInfo,
            RS232MBR06FilterInfo,
            RS232OtherRelaySettingPage,
            RS232RSToBus,
            RS232SH5106BGPort1Convert,
            RS232SH5106BGPort2Convert,
            RS232SH5106BGPort3Convert,
            RS232SH5106BGPort4Convert,
            RS232SH5106BGPort5Convert,
            RS232ThermostatBasicInfo,
            RS232ThermostatFunctionInfo,
            RS232ThermostatPanelInfo,
            RS232ThirPartPage,
            RelayChannel,
            RelayCurrent,
            RelayCurtain,
            RelayHVAC,
            SecurityAdvance,
            SecurityArmingAndDisarming,
            SecurityBasic,
            SecurityBasicAlarm,
            SecurityBypass,
            SensorBasic,
            SensorIR,
            SensorLogic,
            SensorOtherSetting,
            SensorSecurity,
            WirelessCurtainChannel,
            WirelessDimmerChannel,
            WirelessRelayChannel,
            ZigbeeToBusproConvertsBasic,
            ZigbeeToBusproConvertsDoorLockAlarm,
            ZigbeeToBusproConvertsDoorLockHistory,
            ZigbeeToBusproConvertsDoorLockUser,
            ZigbeeToBusproConvertsFloorHeatSet,
        }

        /// <summary>
        /// 属性改变：设备本身、改变的功能(或值)、属性值、属性名
        /// </summary>
        public delegate void PropertyChangeDelegate(DeviceBasic sender, object function, object PropertyValue, string propertyName);
        /// <summary>
        /// The field target keeps the compiler-generated delegate field out of binary
        /// serialization, so a copied or deserialized device starts with no PropertyChanged
        /// subscribers. The same applies to ProcessChanged.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangeDelegate PropertyChanged;

        /// <summary>
        /// 读写进度(0-100)
        /// </summary>
        public delegate void ProcessChangeDelegate(DeviceBasic sender, int process);
        [field: NonSerialized]
        public event ProcessChangeDelegate ProcessChanged;

        /// <summary>
        /// These are the backing fields for the properties that raise PropertyChanged. The remark
        /// starts as an empty string rather than null.
        /// </summary>
        private string _Remark = "";
        private byte _SubnetID;
        private byte _DeviceID;
        private int _DeviceType;

        /// <summary>
        /// Nothing is set here, so both Guids start as Guid.Empty, and the address bytes and type
        /// start at 0 until they are assigned.
        /// </summary>
        public DeviceBasic()
        {
        }

        #region 设备标识
        public Guid DeviceGuid { get; set; }
        public Guid ProjectGuid { get; set; }

        /// <summary>
        /// Each of these setters raises PropertyChanged on every assignment, even when the new
        /// value equals the old one. The value travels in the function argument and the property
        /// value is null; for example, SubnetID = 5 raises (this, 5, null, "SubnetID").
        /// </summary>
        public int DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; NotifyPropertyChanged(_DeviceType, "DeviceType"); }
        }
        public byte SubnetID
        {
            get { return _SubnetID; }
            set { _SubnetID = value; NotifyPropertyChanged(_SubnetID, "SubnetID"); }
        }
        public byte DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; NotifyPropertyChanged(_DeviceID, "DeviceID"); }
        }
        /// <summary>
        /// 修改地址前的子网ID/设备ID，地址修改过程中用来识别设备的回复
        /// </summary>
        public byte OldSubnetID { get; set; }
        /// <summary>
        /// Like OldSubnetID, this is a plain auto-property, so assigning it raises no change
        /// notification.
        /// </summary>
        public byte OldDeviceID { get; set; }
        /// <summary>
        /// 设备所在的IP(经哪个网关转发)，空时发往默认目标
        /// </summary>
        public string DeviceIP { get; set; } = "";
        public string MAC { get; set; } = "";
        /// <summary>
        /// 设备备注(总线上20字节)
        /// </summary>
        public string Remark
        {
            // Setting Remark to null stores null and notifies with a null function argument. After
            // that, the getter returns null instead of the initial empty string.
            get { return _Remark; }
            set { _Remark = value; NotifyPropertyChanged(_Remark, "Remark"); }
        }
        public bool isSaveRemark { get; set; }
        /// <summary>
        /// 型号、类别、最大回路数取自设备类型目录(defDeviceType)
        /// </summary>
        [JsonIgnore]
        public string strModel { get { return DeviceTypeList.GetDeviceModel(DeviceType); } }
        /// <summary>
        /// Like strModel, these are computed on every read from the device type catalog using the
        /// current DeviceType and are not stored. Changing DeviceType therefore changes them at
        /// once, and JsonIgnore keeps them out of saved JSON.
        /// </summary>
        [JsonIgnore]
        public string DeviceCategory { get { return DeviceTypeList.GetDeviceCatalogType(DeviceType); } }
        [JsonIgnore]
        public int intMaxValue { get { return DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType); } }
        /// <summary>
        /// FirmwareVersion starts as an empty string. It has no JsonIgnore, so it is written to
        /// JSON with the device, as are the identity fields above.
        /// </summary>
        public string FirmwareVersion { get; set; } = "";
        /// <summary>
        /// New devices default to OnlineSearch unless the creator assigns another add type.
        /// </summary>
        public CommonEnum.DeviceAddType DeviceAddType { get; set; } = CommonEnum.DeviceAddType.OnlineSearch;
        #endregion

        #region 读写状态
        /// <summary>
        /// 读取缺省配置：发送时不访问设备，直接得到全零数据
        /// </summary>
        [JsonIgnore]
        public bool isReadDefaultConfig { get; set; }
        /// <summary>
        /// 设备信息被修改过，保存成功后清除
        /// </summary>
        public bool isDeviceInfoChanged { get; set; }
        /// <summary>
        /// 已经读取过的页面
        /// </summary>
        public List<int> ReadedPages { get; set; } = new List<int>();
        /// <summary>
        /// Values marked JsonIgnore describe the current session only and are not written to JSON.
        /// ReadedPages and isDeviceInfoChanged above, which lack the attribute, are saved.
        /// </summary>
        [JsonIgnore]
        public bool Downloading { get; set; }
        [JsonIgnore]
        public bool isRefresh { get; set; }
        /// <summary>
        /// 正在设置设备信息，此时读回的状态不改变界面
        /// </summary>
        [JsonIgnore]
        public bool isSettingDeviceInfoAndNoChangeStatus { get; set; }
        /// <summary>
        /// 使用酒店方式发送(子网网段为8)
        /// </summary>
        [JsonIgnore]
        public bool isHotelSend { get; set; }
        [JsonIgnore]
        public bool isSelected { get; set; }
        [JsonIgnore]
        public bool DeviceOnlineStatus { get; set; }
        /// <summary>
        /// 当前读写进度
        /// </summary>
        [JsonIgnore]
        public int Process { get; private set; }
        #endregion

        #region 目标同步
        /// <summary>
        /// The first three of these flags are session-only. isUnHaveTargetEnable has no JsonIgnore
        /// and is saved with the device.
        /// </summary>
        [JsonIgnore]
        public bool isStopSysDeviceTarget { get; set; }
        [JsonIgnore]
        public bool isSysingDeviceTarget { get; set; }
        [JsonIgnore]
        public bool isStarNewSysDeviceTarget { get; set; }
        public bool isUnHaveTargetEnable { get; set; }
        #endregion

        #region 收发会话
        /// <summary>
        /// 最近一次发给本设备的命令
        /// </summary>
        [JsonIgnore]
        public int CurrentCMD { get; set; }
        /// <summary>
        /// 诊断：已发送未回复的次数，收到回复时清零
        /// </summary>
        [JsonIgnore]
        public int SendCount { get; set; }
        /// <summary>
        /// ReceivedTime holds DateTime.MinValue until something assigns it.
        /// </summary>
        [JsonIgnore]
        public DateTime ReceivedTime { get; set; }
        /// <summary>
        /// 诊断：设备回报的电压
        /// </summary>
        [JsonIgnore]
        public int intVotage { get; set; }
        [JsonIgnore]
        public bool isBatchUpgrading { get; set; }
        /// <summary>
        /// These NonSerialized initializers run only when an object is constructed. Binary
        /// deserialization leaves the fields null, which is why each public getter below recreates
        /// its collection on first access.
        /// </summary>
        [NonSerialized]
        private List<AppSession> _UpgradeQueue = new List<AppSession>();
        [NonSerialized]
        private Queue<AppSession> _CMD_FE04Queue = new Queue<AppSession>();
        [NonSerialized]
        private Queue<AppSession> _CMD_FE06Queue = new Queue<AppSession>();
        [NonSerialized]
        private Queue<AppSession> _CMD_E5F8Queue = new Queue<AppSession>();
        /// <summary>
        /// 升级过程中收到的本设备数据
        /// </summary>
        [JsonIgnore]
        public List<AppSession> UpgradeQueue { get { return _UpgradeQueue ?? (_UpgradeQueue = new List<AppSession>()); } }
        /// <summary>
        /// 远程控制器控制数据 FE04
        /// </summary>
        [JsonIgnore]
        public Queue<AppSession> CMD_FE04Queue { get { return _CMD_FE04Queue ?? (_CMD_FE04Queue = new Queue<AppSession>()); } }
        /// <summary>
        /// 远程控制器状态数据 FE06
        /// </summary>
        [JsonIgnore]
        public Queue<AppSession> CMD_FE06Queue { get { return _CMD_FE06Queue ?? (_CMD_FE06Queue = new Queue<AppSession>()); } }
        /// <summary>
        /// 网关钥匙码设置 E5F8
        /// </summary>
        [JsonIgnore]
        public Queue<AppSession> CMD_E5F8Queue { get { return _CMD_E5F8Queue ?? (_CMD_E5F8Queue = new Queue<AppSession>()); } }
        #endregion

        /// <summary>
        /// 报告读写进度
        /// </summary>
        public void OnProcess(int process)
        {
            // Process is stored before the event fires so that handlers reading sender.Process see
            // the new value. Nothing here limits it to 0-100, so keeping it in range is up to the
            // caller.
            Process = process;
            // With no subscribers, the call only records the value.
            if (ProcessChanged != null)
            {
                ProcessChanged(this, process);
            }
        }

        /// <summary>
        /// 设备本身的属性改变：值放在功能位置，属性值为空
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, [CallerMemberName] string propertyName = "")
        {
            // This passes the value as the function argument and null as the property value. If a
            // caller omits the name, CallerMemberName supplies the calling member's name, such as
            // the property name when called from a setter.
            NotifyPropertyChanged(property, null, propertyName);
        }

        /// <summary>
        /// 转发下级设备(如RCU内的串口、逻辑、空调模块)的属性改变，发送者为下级设备
        /// </summary>
        protected virtual void NotifyPropertyChanged(DeviceBasic sender, object function, object propervalue, string propertyName)
        {
            // Unlike the other overloads, the sender is whichever device is passed in. A
            // subscriber on a parent therefore receives the child as sender, even though the event
            // belongs to the parent.
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, function, propervalue, propertyName);
            }
        }

        /// <summary>
        /// 设备下的功能(通道等)的属性改变
        /// </summary>
        protected virtual void NotifyPropertyChanged(object function, object propervalue, string propertyName)
        {
            // This raises the event with this device as sender and does nothing when no handler is
            // attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, function, propervalue, propertyName);
            }
        }

        /// <summary>
        /// 从项目中移除时调用：断开所有订阅，清空收发队列
        /// </summary>
        public void Dispose()
        {
            // Assigning null to the events inside the class removes every subscriber at once.
            PropertyChanged = null;
            ProcessChanged = null;
            // The queues are cleared through their getters, so Dispose works even on a
            // deserialized device whose backing fields were null. ReadedPages and the identity
            // values are left unchanged.
            UpgradeQueue.Clear();
            CMD_FE04Queue.Clear();
            CMD_FE06Queue.Clear();
            CMD_E5F8Queue.Clear();
        }
    }
}
