/*
 * Holds one air-conditioner function of a device and moves its settings between this object and
 * the device through HDLUDP.AddBufToSndList. The settings are the fan-speed and mode choice lists,
 * the panel temperature range and fan limits, the power-save and swing switches, the temperature
 * type, the running status, and a list of ControlTargets bound to infrared keys. Read methods send
 * a request, decode the reply from index 25 onward into the fields, and some then overwrite values
 * with fixed defaults when device.isReadDefaultConfig is set; save methods pack the same fields
 * into a buffer. Device type lists pick the command number and byte layout, and both paths pause
 * through CommonFunction.TimeBetwnNext after a successful exchange. Property setters and
 * collection handlers raise NotifyPropertyChanged with group names such as "ACStatus" or
 * "TeamperatureRange", and each isSave flag is reset by the read and save methods that own it.
 */
#region using
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.Collections.ObjectModel;
using CommonUserControl;
#endregion

namespace DeviceCommon
{
    /// <summary>
    /// The class is marked serializable, and the private mask field below carries [JsonProperty],
    /// so Json.NET writes it even though it is private and has no public setter.
    /// </summary>
    [Serializable]
    public class ACCommon : FunctionBasic
    {
        #region Init/Construct
        /// <summary>
        /// Both constructors call SetEvent, so the collection handlers are attached however the
        /// object is built. The collections already exist at that point because field initializers
        /// run before any constructor body.
        /// </summary>
        public ACCommon()
        {
            SetEvent();
        }

        /// <summary>
        /// Passes the function and project GUIDs to FunctionBasic, then wires the same handlers as
        /// the parameterless constructor.
        /// </summary>
        public ACCommon(Guid guid, Guid project)
            : base(guid, project)
        {
            SetEvent();
        }

        /// <summary>
        /// Subscribes once to each of the five observable collections. Calling it a second time
        /// would attach every handler twice and double each notice. The handlers are bound to the
        /// collection objects that exist now, so assigning a new collection to one of these public
        /// fields leaves that new collection without them.
        /// </summary>
        void SetEvent()
        {
            FanSpeedChoose.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FanSpeedChoose_CollectionChanged);
            ModeChoose.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ModeChoose_CollectionChanged);
            TeamperatureRange.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(TeamperatureRange_CollectionChanged);
            myIRAClist.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyIRAClist_CollectionChanged);
            ACDefaultSetting.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ACDefaultSetting_CollectionChanged);
        }

        /// <summary>
        /// Any change to ACDefaultSetting (add, remove, clear) raises a single notice with a null
        /// sender.
        /// </summary>
        void ACDefaultSetting_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(null, "ACDefaultSetting");
        }

        /// <summary>
        /// Only Add actions get per-item handling. Every other action (Remove, Replace, Reset from
        /// Clear) falls through to the general notice at the end.
        /// </summary>
        void MyIRAClist_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // Subscribing to each new ControlTargets means that later edits inside an item
                // also surface as "myIRAClist" notices, through MyIRAClist_PropertyChanged.
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is ControlTargets)
                    {
                        (item as ControlTargets).PropertyChanged += new PropertyChangedEventHandler(MyIRAClist_PropertyChanged);
                        // Each added item raises its own notice, with the item as sender, before
                        // the general notice below.
                        NotifyPropertyChanged(item, "myIRAClist");
                    }
                }
            }
            // Raised for every collection action, with this object as sender and an empty property
            // name.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards a property change of one list item under the group name "myIRAClist". The item
        /// is the sender, and the inner property name is not passed on.
        /// </summary>
        void MyIRAClist_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myIRAClist");
        }

        /// <summary>
        /// A range change also affects the "EnviroACSeting" group, so listeners of both groups are
        /// told.
        /// </summary>
        void TeamperatureRange_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(TeamperatureRange, "TeamperatureRange");
            NotifyPropertyChanged(TeamperatureRange, "EnviroACSeting");
        }

        /// <summary>
        /// Mode and fan-speed changes share the "ModeAndFanSpeedChoose" and "EnviroACSeting"
        /// groups. Each list also has its own metal-panel group name.
        /// </summary>
        void ModeChoose_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(ModeChoose, "ModeAndFanSpeedChoose");
            NotifyPropertyChanged(ModeChoose, "EnviroACSeting");
            NotifyPropertyChanged(ModeChoose, "MetalPanelModeChoose");
        }

        /// <summary>
        /// Mirrors the mode handler, with the fan-speed specific group "MetalPanelFanSpeedChoose"
        /// as the third notice.
        /// </summary>
        void FanSpeedChoose_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(FanSpeedChoose, "ModeAndFanSpeedChoose");
            NotifyPropertyChanged(FanSpeedChoose, "EnviroACSeting");
            NotifyPropertyChanged(FanSpeedChoose, "MetalPanelFanSpeedChoose");
        }
        #endregion

        #region 参数

        #region 属性
        /// <summary>
        /// The fixed value "ACCommon" is written into the JSON and read back through the get-only
        /// ACCommonJsonMask. Nothing in this class changes it after initialization.
        /// </summary>
        [JsonProperty]
        private string _ACCommonJsonMask = "ACCommon";
        /// <summary>
        /// 空调风机调高下限 
        /// </summary>
        private byte _FhLowLimit = 5;
        /// <summary>
        /// 空调风机调高上限 
        /// </summary>
        private byte _FhHighLimit = 35;

        /// <summary>
        /// 制冷温度值
        /// </summary>
        private byte _CoolTemperature = 0;
        /// <summary>
        /// 制热温度值
        /// </summary>
        private byte _HeatTemperature = 0;
        /// <summary>
        /// 自动温度值
        /// </summary>
        private byte _AutoTemperature = 0;
        /// <summary>
        /// 除湿温度值
        /// </summary>
        private byte _ChuShiTemperature = 0;
        /// <summary>
        /// 制冷温度小数值
        /// </summary>
        private byte _DecimalCoolTemperature = 0;
        /// <summary>
        /// 制热温度小数值
        /// </summary>
        private byte _DecimalHeatTemperature = 0;
        /// <summary>
        /// 自动温度小数值
        /// </summary>
        private byte _DecimalAutoTemperature = 0;
        /// <summary>
        /// 除湿温度小数值
        /// </summary>
        private byte _DecimalChuShiTemperature = 0;
        /// <summary>
        /// 电源开关控制
        /// </summary>
        private byte _Power = 0;
        /// <summary>
        /// 模式风速调节控制
        /// </summary>
        private byte _ModeAndSpeed = 0;
        /// <summary>
        /// 空调锁开关
        /// </summary>
        private byte _ACLock = 0;
        /// <summary>
        /// 少风模式开关
        /// </summary>
        private byte _ShaoFanMode = 0;
        /// <summary>
        /// 室内温度类型
        /// </summary>
        private byte _TemperatureType = 0;
        /// <summary>
        /// 节能开关
        /// </summary>
        private byte _PowerSaveEnable = 0;
        /// <summary>
        /// 中央空调开关
        /// </summary>
        private byte _CentralACEnable = 0;
        /// <summary>
        /// 扫风开关
        /// </summary>
        private byte _SwingEnable = 0;
        /// <summary>
        /// 黑白卡环境空调模式开关
        /// </summary>
        private byte _EnviroACMode = 0;
        /// <summary>
        /// 黑白卡环境空调风速开关
        /// </summary>
        private byte _EnviroACFanSpeed = 0;

        /// <summary>
        /// These five flags pair with the read and save methods below, which set them back to false
        /// after a successful exchange. Nothing in this class sets them to true.
        /// </summary>
        private bool _isSaveSpeedAndModeChoose = false;

        private bool _isSavePowerAndSwing = false;

        private bool _isSaveTemperatureRange = false;

        private bool _isSaveTemperatureType = false;

        private bool _isSaveACStatus = false;

        /// <summary>
        /// 风速表列
        /// </summary>
        public ObservableCollection<byte> FanSpeedChoose = new ObservableCollection<byte>();

        /// <summary>
        /// 模式表列
        /// </summary>
        public ObservableCollection<byte> ModeChoose = new ObservableCollection<byte>();

        /// <summary>
        /// 温度范围表列
        /// </summary>
        public ObservableCollection<byte> TeamperatureRange = new ObservableCollection<byte>();

        /// <summary>
        /// 本控制指令列表
        /// </summary>
        public ObservableCollection<ControlTargets> myIRAClist = new ObservableCollection<ControlTargets>();


        /// <summary>
        ///   CTC1控制面板用，与6800不相同，特以此属性单独保存!
        /// </summary>
        public ObservableCollection<byte> ACDefaultSetting = new ObservableCollection<byte>();
        #endregion

        #region 属性Property
        /// <summary>
        /// Get-only; the value comes only from the field initializer.
        /// </summary>
        public string ACCommonJsonMask
        {
            get
            {
                return _ACCommonJsonMask;
            }
        }

        /// <summary>
        /// 空调风机调高下限 初始5 
        /// </summary>
        public byte FhLowLimit
        {
            get
            {
                return _FhLowLimit;
            }
            // The fan limits notify under "TeamperatureRange" rather than their own names, so
            // listeners of the range list also see limit changes. ReadPanelTemperatureRange and
            // SavePanelTemperatureRange carry the limits together with the range bytes.
            set
            {
                this._FhLowLimit = value;
                NotifyPropertyChanged(this._FhLowLimit, "TeamperatureRange");
            }
        }

        /// <summary>
        /// 空调风机调高上限 初始35
        /// </summary>
        public byte FhHighLimit
        {
            get
            {
                return _FhHighLimit;
            }
            set
            {
                this._FhHighLimit = value;
                NotifyPropertyChanged(this._FhHighLimit, "TeamperatureRange");
            }
        }


        /// <summary>
        /// Property for private variable <see cref="_CoolTemperature"/>
        /// <para>作用：</para>
        /// </summary>
        public byte CoolTemperature
        {
            get
            {
                return _CoolTemperature;
            }
            // Like the other status setters, this stores the value and raises "ACStatus" with the
            // new byte as sender, even when the value is unchanged. ReadCurrentStatus therefore
            // raises one "ACStatus" notice per field it assigns.
            set
            {
                this._CoolTemperature = value;
                NotifyPropertyChanged(this._CoolTemperature, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_HeatTemperature"/>
        /// <para>作用：</para>
        /// </summary>
        public byte HeatTemperature
        {
            get
            {
                return _HeatTemperature;
            }
            set
            {
                this._HeatTemperature = value;
                NotifyPropertyChanged(this._HeatTemperature, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_AutoTemperature"/>
        /// <para>作用：</para>
        /// </summary>
        public byte AutoTemperature
        {
            get
            {
                return _AutoTemperature;
            }
            set
            {
                this._AutoTemperature = value;
                NotifyPropertyChanged(this._AutoTemperature, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_ChuShiTemperature"/>
        /// <para>作用：</para>
        /// </summary>
        public byte ChuShiTemperature
        {
            get
            {
                return _ChuShiTemperature;
            }
            set
            {
                this._ChuShiTemperature = value;
                NotifyPropertyChanged(this._ChuShiTemperature, "ACStatus");
            }
        }


        /// <summary>
        /// Property for private variable <see cref="_DecimalCoolTemperature"/>
        /// <para>作用：制冷温度小数值</para>
        /// </summary>
        public byte DecimalCoolTemperature
        {
            get
            {
                return _DecimalCoolTemperature;
            }
            set
            {
                this._DecimalCoolTemperature = value;
                NotifyPropertyChanged(this._DecimalCoolTemperature, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_DecimalHeatTemperature"/>
        /// <para>作用：制热温度小数值</para>
        /// </summary>
        public byte DecimalHeatTemperature
        {
            get
            {
                return _DecimalHeatTemperature;
            }
            set
            {
                this._DecimalHeatTemperature = value;
                NotifyPropertyChanged(this._DecimalHeatTemperature, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_DecimalAutoTemperature"/>
        /// <para>作用：自动温度小数值</para>
        /// </summary>
        public byte DecimalAutoTemperature
        {
            get
            {
                return _DecimalAutoTemperature;
            }
            set
            {
                this._DecimalAutoTemperature = value;
                NotifyPropertyChanged(this._DecimalAutoTemperature, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_DecimalChuShiTemperature"/>
        /// <para>作用：除湿温度小数值</para>
        /// </summary>
        public byte DecimalChuShiTemperature
        {
            get
            {
                return _DecimalChuShiTemperature;
            }
            set
            {
                this._DecimalChuShiTemperature = value;
                NotifyPropertyChanged(this._DecimalChuShiTemperature, "ACStatus");
            }
        }


        /// <summary>
        /// Property for private variable <see cref="_Power"/>
        /// <para>作用：</para>
        /// </summary>
        public byte Power
        {
            get
            {
                return _Power;
            }
            set
            {
                this._Power = value;
                NotifyPropertyChanged(this._Power, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_ModeAndSpeed"/>
        /// <para>作用：</para>
        /// </summary>
        public byte ModeAndSpeed
        {
            get
            {
                return _ModeAndSpeed;
            }
            set
            {
                this._ModeAndSpeed = value;
                NotifyPropertyChanged(this._ModeAndSpeed, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_ACLock"/>
        /// <para>作用：</para>
        /// </summary>
        public byte ACLock
        {
            get
            {
                return _ACLock;
            }
            set
            {
                this._ACLock = value;
                NotifyPropertyChanged(this._ACLock, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_ShaoFanMode"/>
        /// <para>作用：</para>
        /// </summary>
        public byte ShaoFanMode
        {
            get
            {
                return _ShaoFanMode;
            }
            set
            {
                this._ShaoFanMode = value;
                NotifyPropertyChanged(this._ShaoFanMode, "ACStatus");
            }
        }




        /// <summary>
        /// Property for private variable <see cref="_TemperatureType"/>
        /// <para>室内温度类型</para>
        /// </summary>
        public byte TemperatureType
        {
            get
            {
                return _TemperatureType;
            }
            // The temperature type uses its own name as the group, unlike the status fields, even
            // though ReadCurrentStatus also fills it for some device families.
            set
            {
                this._TemperatureType = value;
                NotifyPropertyChanged(this._TemperatureType, "TemperatureType");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_PowerSaveEnable"/>
        /// <para>作用：节能开关</para>
        /// </summary>
        public byte PowerSaveEnable
        {
            get
            {
                return _PowerSaveEnable;
            }
            // Power save feeds two groups: the power/swing page and the environment settings.
            set
            {
                this._PowerSaveEnable = value;
                NotifyPropertyChanged(this._PowerSaveEnable, "SavePowerAndSwing");
                NotifyPropertyChanged(this._PowerSaveEnable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_CentralACEnable"/>
        /// <para>作用：中央空调必须支持节能</para>
        /// </summary>
        public byte CentralACEnable
        {
            get
            {
                return _CentralACEnable;
            }
            // Notifies only "SavePowerAndSwing". The buffer sent by SaveACSavePowerAndSwing holds
            // just PowerSaveEnable and SwingEnable, and no read in this class assigns this field.
            set
            {
                this._CentralACEnable = value;
                NotifyPropertyChanged(this._CentralACEnable, "SavePowerAndSwing");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_SwingEnable"/>
        /// <para>作用：扫风开关</para>
        /// </summary>
        public byte SwingEnable
        {
            get
            {
                return _SwingEnable;
            }
            set
            {
                this._SwingEnable = value;
                // Both notices run on one line: the power/swing group first, then the environment
                // group.
                NotifyPropertyChanged(this._SwingEnable, "SavePowerAndSwing"); NotifyPropertyChanged(this._SwingEnable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_EnviroACMode"/>
        /// <para>黑白卡环境空调模式开关</para>
        /// </summary>
        public byte EnviroACMode
        {
            get
            {
                return _EnviroACMode;
            }
            // Unlike power save and swing, the environment mode and fan speed report under
            // "ACStatus", because ReadCurrentStatus and SaveCurrentStatus carry them for enviro
            // and high-precision panels.
            set
            {
                this._EnviroACMode = value;
                NotifyPropertyChanged(this._EnviroACMode, "ACStatus");
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_EnviroACFanSpeed"/>
        /// <para>黑白卡环境空调风速开关</para>
        /// </summary>
        public byte EnviroACFanSpeed
        {
            get
            {
                return _EnviroACFanSpeed;
            }
            set
            {
                this._EnviroACFanSpeed = value;
                NotifyPropertyChanged(this._EnviroACFanSpeed, "ACStatus");
            }
        }

        /// <summary>
        /// These three auto-properties raise no notice. In this class only the
        /// enviro/high-precision branch of ReadCurrentStatus assigns them, from reply bytes 35 to
        /// 37, and SaveCurrentStatus never sends them.
        /// </summary>
        public byte EnviroWorkingMode { get; set; }

        public byte EnviroWorkingWind { get; set; }

        public byte EnviroWorkingFan { get; set; }

        /// <summary>
        /// 面板型空调当前运行状态
        /// 0：关闭 1：自动调节温度  
        /// 2：自动调节风速，3：自动调节模式
        /// </summary>
        public byte CurrentRunningStatus { get; set; }

        /// <summary>
        /// 空调室内温度
        /// </summary>
        public byte CurrentTemperature { get; set; }

        /// <summary>
        /// 当前温度小数部分
        /// </summary>
        public byte DecimalCurrentTemperature { get; set; }

        /// <summary>
        /// Property for private variable <see cref="_isSaveSpeedAndModeChoose"/>
        /// </summary>
        public bool isSaveSpeedAndModeChoose
        {
            get
            {
                return _isSaveSpeedAndModeChoose;
            }
            set
            {
                this._isSaveSpeedAndModeChoose = value;
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_isSavePowerAndSwing"/>
        /// </summary>
        public bool isSavePowerAndSwing
        {
            get
            {
                return _isSavePowerAndSwing;
            }
            set
            {
                this._isSavePowerAndSwing = value;
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_isSaveTemperatureRange"/>
        /// </summary>
        public bool isSaveTemperatureRange
        {
            get
            {
                return _isSaveTemperatureRange;
            }
            set
            {
                this._isSaveTemperatureRange = value;
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_isSaveTemperatureType"/>
        /// </summary>
        public bool isSaveTemperatureType
        {
            get
            {
                return _isSaveTemperatureType;
            }
            set
            {
                this._isSaveTemperatureType = value;
            }
        }

        /// <summary>
        /// Property for private variable <see cref="_isSaveACStatus"/>
        /// </summary>
        public bool isSaveACStatus
        {
            get
            {
                return _isSaveACStatus;
            }
            set
            {
                this._isSaveACStatus = value;
            }

        }

        /// <summary>
        /// <para>CTC1控制面板用，与6800不相同，特以此属性单独保存!</para>
        /// </summary>
        public bool isSaveACDefaultSetting
        {
            get;
            set;
        }

        #endregion
        #endregion

        #region 函数

        #region 空调温度/节能 读写函数
        /// <summary>
        /// Sends ReadACTemperatureType with a null buffer, so no payload goes out. The wireless
        /// argument is true when the device type is in CsConst.minAllWirelessDeviceType, and the
        /// same argument pattern is used by every read and save below.
        /// </summary>
        public bool ReadTemperatureType(DeviceBasic device)
        {
            byte[] temp = null;
            // On success the call replaces temp with the reply. Its payload starts at index 25,
            // which is why the type is read there.
            if (HDLUDP.AddBufToSndList(ref temp, (Int32)CommonCMD.ReadACTemperatureType, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                TemperatureType = temp[25];
                // A read waits 10 before the next exchange, while the save methods wait 50 (100
                // for each infrared key), using the units TimeBetwnNext takes.
                CommonFunction.TimeBetwnNext(10, device);
                isSaveTemperatureType = false;
            }
            else
                return false;
            return true;
        }

        public bool SaveTemperatureType(DeviceBasic device)
        {
            // The request payload is the single temperature-type byte. On failure the flag stays
            // as it was and false is returned.
            byte[] temp = new byte[] { TemperatureType };
            if (HDLUDP.AddBufToSndList(ref temp, (Int32)CommonCMD.SaveACTemperatureType, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
                isSaveTemperatureType = false;
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Decodes reply bytes 25 to 29 into five fan-speed entries and bytes 30 to 35 into six
        /// mode entries. Each Clear and Add raises CollectionChanged, so listeners receive a notice
        /// per element.
        /// </summary>
        public bool ReadACSpeedAndModeChoose(DeviceBasic device)
        {
            byte[] temp = null;
            if (HDLUDP.AddBufToSndList(ref temp, (Int32)CommonCMD.ReadACSpeedModeChoose, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                FanSpeedChoose.Clear();
                for (byte i = 0; i < 5; i++)
                {
                    FanSpeedChoose.Add(temp[25 + i]);
                }

                ModeChoose.Clear();
                for (byte i = 0; i < 6; i++)
                {
                    ModeChoose.Add(temp[30 + i]);
                }
                // The default configuration replaces the device values with FanSpeedChoose = [4,
                // 0, 1, 2, 3] and ModeChoose = [5, 0, 1, 2, 3, 4]. In both lists the first byte
                // equals the number of entries that follow it.
                if (device.isReadDefaultConfig)
                {
                    FanSpeedChoose.Clear();
                    FanSpeedChoose.Add(4);
                    for (byte i = 0; i < 4; i++)
                        FanSpeedChoose.Add(i);
                    ModeChoose.Clear();
                    ModeChoose.Add(5);
                    for (byte i = 0; i < 5; i++)
                        ModeChoose.Add(i);
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            // This line is reached only after a successful read, because the failure branch
            // returns false first.
            isSaveSpeedAndModeChoose = false;

            return true;
        }
        public bool SaveACSpeedAndModeChoose(DeviceBasic device)
        {
            // Layout: bytes 0 to 4 are the fan-speed list and bytes 5 to 10 the mode list,
            // matching the reply offsets 25 to 35 of the read. Shorter lists leave zero bytes.
            byte[] temp = new byte[11];
            // A fan list longer than five entries gets its extra bytes overwritten by the mode
            // copy that starts at index 5. A mode list longer than six makes CopyTo throw, because
            // the array ends at index 10.
            FanSpeedChoose.CopyTo(temp, 0);
            ModeChoose.CopyTo(temp, 5);

            if (HDLUDP.AddBufToSndList(ref temp, (Int32)CommonCMD.SaveACSpeedModeChoose, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
                return false;
            isSaveSpeedAndModeChoose = false;

            return true;
        }

        #endregion

        #region 面板空调读写函数
        /// <summary>
        /// The reply maps to the save layout as save index k equals reply index 25 + k. Bytes 25 to
        /// 30 fill range entries 0 to 5, byte 31 (the unit slot in the save buffer) is skipped,
        /// bytes 32 and 33 fill entries 6 and 7, and bytes 34 and 35 are the fan limits.
        /// </summary>
        public bool ReadPanelTemperatureRange(DeviceBasic device)
        {

            byte[] temp = null;
            if (HDLUDP.AddBufToSndList(ref temp, (int)CommonCMD.ReadPanelFHHighTempConfig, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // Clearing and refilling raises one CollectionChanged per element, and each of
                // those raises both the "TeamperatureRange" and the "EnviroACSeting" notices.
                TeamperatureRange.Clear();
                for (byte i = 0; i < 6; i++)
                {
                    TeamperatureRange.Add(temp[25 + i]);
                }
                // After these two adds the list holds eight entries, which is the count
                // SavePanelTemperatureRange indexes up to.
                TeamperatureRange.Add(temp[32]);
                TeamperatureRange.Add(temp[33]);
                this.FhLowLimit = temp[34];
                this.FhHighLimit = temp[35];
                // Defaults give eight entries in the order 0, 30, 0, 30, 0, 30, 0, 30, and set the
                // limits to 5 and 35, the same as the field initializers.
                if (device.isReadDefaultConfig)
                {
                    TeamperatureRange.Clear();
                    for (var i = 0; i < 4; i++)
                    {
                        TeamperatureRange.Add(0);
                        TeamperatureRange.Add(30);
                    }

                    this.FhLowLimit = 5;
                    this.FhHighLimit = 35;
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;
            isSaveTemperatureRange = false;

            return true;
        }

        /// <summary>
        /// TeamperatureRange must hold at least eight entries, or the indexer throws
        /// ArgumentOutOfRangeException, which is not caught here. Worked layout: range[0..5] go to
        /// bytes 0 to 5, the unit goes to byte 6, range[6] and range[7] go to bytes 7 and 8, and
        /// the low and high fan limits go to bytes 9 and 10.
        /// </summary>
        public bool SavePanelTemperatureRange(byte TemperatureUnit, DeviceBasic device)
        {
            byte[] temp = new byte[11];            //温度范围 保存，其中[6]为温度单位026为摄氏温度 028为华氏温度
            temp[6] = TemperatureUnit;
            for (byte i = 0; i < 6; i++)
                temp[i + 0] = TeamperatureRange[i];
            temp[7] = TeamperatureRange[6];
            temp[8] = TeamperatureRange[7];
            temp[9] = this.FhLowLimit;
            temp[10] = this.FhHighLimit;

            //保存 空调风机调高下限 和 空调风机调高上限
            if (HDLUDP.AddBufToSndList(ref temp, (int)CommonCMD.SavePanelFHHighTempConfig, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
                return false;
            isSaveTemperatureRange = false;

            return true;
        }

        /// <summary>
        /// Reply byte 25 is the power-save switch and byte 26 the swing switch. The default
        /// configuration forces only power save on (1) and keeps the swing value from the device.
        /// </summary>
        public bool ReadACSavePowerAndSwing(DeviceBasic device)
        {
            byte[] temp = null;
            if (HDLUDP.AddBufToSndList(ref temp, (Int32)CommonCMD.ReadACSaveModeChoose, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                PowerSaveEnable = temp[25];
                SwingEnable = temp[26];
                if (device.isReadDefaultConfig)
                    PowerSaveEnable = 0x01;
                isSavePowerAndSwing = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
                return false;



            return true;

        }
        public bool SaveACSavePowerAndSwing(DeviceBasic device)
        {
            // Two-byte payload in the same order the read decodes. CentralACEnable is not
            // included.
            byte[] temp = new byte[] { PowerSaveEnable, SwingEnable };
            if (HDLUDP.AddBufToSndList(ref temp, (Int32)CommonCMD.SaveACSaveModeChoose, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                isSavePowerAndSwing = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
                return false;
            return true;

        }

        /// <summary>
        /// 读取 读取空调当前温度
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadCurrentStatus(DeviceBasic device)
        {
            try
            {
                // The request payload is one channel byte taken from LoopID. Two device cases
                // below replace it: infrared AC controllers with a third-party configuration, and
                // high-precision DLP panels, which send 0.
                byte[] temp = new byte[] { (byte)LoopID };
                //20180224 三方协议空调系统逻辑更改
                if (IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType))
                {
                    // With an empty ThirdPartConfig the LoopID byte is kept.
                    if (ThirdPartConfig.Count > 0)
                        temp = new byte[] { ThirdPartConfig[0] };
                }
                // Command choice, in order: enviro or high-precision DLP panels use 0x19AE; HVAC
                // modules, infrared AC controllers and second-step DLP panels use
                // ReadACCurrentStatus2; all other types use ReadACCurrentStatus. The decoding
                // branches below test the same lists in the same order, so each reply is read with
                // the layout of the command that was sent.
                var cmd = (int)CommonCMD.ReadACCurrentStatus;
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPwithAcControlHighPrecision.Contains(device.DeviceType))
                    cmd = 0x19AE;
                else if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPWithContSeconeStep.Contains(device.DeviceType))
                    cmd = (int)CommonCMD.ReadACCurrentStatus2;
                if (DLPPanelDeviceTypeList.mintDLPwithAcControlHighPrecision.Contains(device.DeviceType))
                {
                    temp[0] = 0X00;
                }
                if (HDLUDP.AddBufToSndList(ref temp, cmd, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    // Enviro and high-precision layout: power is at byte 26, the four setpoints at
                    // 27 to 30, the environment mode, fan speed and low-air mode at 31 to 33, the
                    // working values at 35 to 37, and the room temperature at 38.
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPwithAcControlHighPrecision.Contains(device.DeviceType))
                    {
                        Power = temp[26];   //01h  开    00h  关
                        CoolTemperature = temp[27];   //制冷温度设置值
                        HeatTemperature = temp[28];   //制热温度设置值
                        AutoTemperature = temp[29];   //自动模式设置值
                        ChuShiTemperature = temp[30];   //除湿模式设置值
                        EnviroACMode = temp[31];   //黑白卡环境温度模式
                        EnviroACFanSpeed = temp[32]; //环境温度风速
                        ShaoFanMode = temp[33]; //少量送风 00h 关少量风；01h 开少量风（必须开节能才支持） 
                        EnviroWorkingMode = temp[35]; //黑白卡环境温度模式
                        EnviroWorkingWind = temp[36]; //环境温度风速
                        EnviroWorkingFan = temp[37]; //少量送风 00h 关少量风；01h 开少量风（必须开节能才支持） 
                        CurrentTemperature = temp[38];
                        // The decimals are cleared before the optional reads, so a shorter reply
                        // does not leave stale fractions. For example, a reply of length 42 sets
                        // the current, cool and heat decimals from bytes 39 to 41, while the auto
                        // and dehumidify decimals stay 0.
                        DecimalCurrentTemperature = 0;  //室内小数
                        DecimalCoolTemperature = 0;  //制冷模式小数（6）
                        DecimalHeatTemperature = 0; //制热模式小数（7）
                        DecimalAutoTemperature = 0;  //自动模式小数（8）
                        DecimalChuShiTemperature = 0;//除湿模式小数（9）

                        //存在小数时候再做从命令里面获取
                        if (temp.Length > 39) DecimalCurrentTemperature = temp[39];
                        if (temp.Length > 40) DecimalCoolTemperature = temp[40];
                        if (temp.Length > 41) DecimalHeatTemperature = temp[41];
                        if (temp.Length > 42) DecimalAutoTemperature = temp[42];
                        if (temp.Length > 43) DecimalChuShiTemperature = temp[43];
                    }
                    else if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPWithContSeconeStep.Contains(device.DeviceType))
                    {
                        // Second-step layout: the temperature type and room temperature come
                        // first, then the four setpoints at 28 to 31, the running status at 32 and
                        // power at 33. This differs from the order of the other two branches.
                        TemperatureType = temp[26];
                        CurrentTemperature = temp[27];
                        CoolTemperature = temp[28];   //制冷温度设置值
                        HeatTemperature = temp[29];   //制热温度设置值
                        AutoTemperature = temp[30];   //自动模式设置值
                        ChuShiTemperature = temp[31];   //除湿模式设置值

                        Power = temp[33];   //01h  开    00h  关
                        CurrentRunningStatus = temp[32];   //0-4对应关闭、制冷、制热、进风、除湿
                        DecimalCurrentTemperature = 0;  //室内小数
                        DecimalCoolTemperature = 0;  //制冷模式小数（6）
                        DecimalHeatTemperature = 0; //制热模式小数（7）
                        DecimalAutoTemperature = 0;  //自动模式小数（8）
                        DecimalChuShiTemperature = 0;//除湿模式小数（9）


                        // Builds one byte from two reply bytes: the low nibble of byte 34 becomes
                        // the high nibble, and the low nibble of byte 35 stays low. Example: bytes
                        // 0x01 and 0x02 give 0x12 (18). SaveCurrentStatus splits it back into
                        // bytes 9 and 10. The sum never exceeds 0xFF, so Convert.ToByte cannot
                        // overflow.
                        ModeAndSpeed = Convert.ToByte((temp[34] << 4 & 0xF0) + (temp[35] & 0x0F));   //风速 和 模式
                        // Only the low nibble of byte 37 is kept for the low-air mode. Bytes 38 to
                        // 42 are the decimals, each read only when the reply is long enough to
                        // contain it.
                        if (temp.Length > 37) ShaoFanMode = Convert.ToByte(temp[37] & 0x0F);   //低位1关  0开  高位1关  0开
                        if (temp.Length > 38) DecimalCurrentTemperature = temp[38];  //室内小数
                        if (temp.Length > 39) DecimalCoolTemperature = temp[39];  //制冷模式小数（6）
                        if (temp.Length > 40) DecimalHeatTemperature = temp[40]; //制热模式小数（7）
                        if (temp.Length > 41) DecimalAutoTemperature = temp[41];  //自动模式小数（8）
                        if (temp.Length > 42) DecimalChuShiTemperature = temp[42];  //除湿模式小数（9）

                    }
                    else
                    {
                        // Legacy layout, starting at byte 25. These families leave the decimal
                        // fields and the temperature type untouched.
                        Power = temp[25];   //01h  开    00h  关
                        CoolTemperature = temp[26];   //制冷温度设置值
                        ModeAndSpeed = temp[27];   //风速 和 模式
                        ACLock = temp[28];   //机子空调锁状态
                        CurrentTemperature = temp[29];   //温度传感器测得的室内温度
                        HeatTemperature = temp[30];   //制热温度设置值
                        CurrentRunningStatus = temp[31];   //0-4对应关闭、制冷、制热、进风、除湿
                        AutoTemperature = temp[32];   //自动模式设置值	
                        ChuShiTemperature = temp[33];   //除湿模式设置值
                        ShaoFanMode = temp[34];   //低位1关  0开  高位1关  0开
                    }
                    // Applied after any branch: all four setpoints become 20, while power, mode
                    // and the other decoded values keep the device values.
                    if (device.isReadDefaultConfig)
                    {
                        CoolTemperature = 20;
                        HeatTemperature = 20;
                        AutoTemperature = 20;
                        ChuShiTemperature = 20;
                    }

                    // Reached only on a successful send; a failed send returns false before this
                    // point.
                    isSaveACStatus = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return true;

        }
        #endregion

        #region 红外读写函数

        /// <summary>
        /// Toggles an on/off test for this channel and mirrors the state in the grid cell. A null
        /// or zero Tag switches the cell to on (Tag 1, ON image); any other Tag switches it to off.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            byte[] arayTmp = new byte[5];
            arayTmp[0] = 3;
            Byte OpenOrClose = 0x01;
            // cell.Tag is stored as a byte by this method, so Convert.ToByte reads back 0 or 1.
            if (cell.Tag == null || ((cell.Tag != null) && Convert.ToByte(cell.Tag) == 0))
            {
                OpenOrClose = 1;

                cell.Tag = (byte)1;
                cell.Value = Properties.Resources.ON;
            }
            else
            {
                OpenOrClose = 0;
                cell.Tag = (byte)0;
                cell.Value = Properties.Resources.OFF;

            }

            // Payload of five bytes: byte 0 is 3, byte 1 is the on/off value, byte 2 is the
            // channel, and bytes 3 and 4 stay 0.
            arayTmp[1] = OpenOrClose;
            arayTmp[2] = (byte)LoopID;  //频道索引 
            // The same buffer is queued twice with ControlACIRCode, and neither return value is
            // checked, so the cell changes state even if the send fails.
            for (int i = 1; i <= 2; i++)
            {
                HDLUDP.AddBufToSndList(ref arayTmp, (Int32)CommonCMD.ControlACIRCode, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
            }
        }
        /// <summary>
        /// 读取红外按键开始操作
        /// </summary>
        /// <param name="device">空调锁设备</param>
        /// <param name="temperatrueUnit">当前选择的温度单位</param>
        /// <param name="isReadOneFunction">是否读取单个功能</param>
        /// <param name="FunctionID">默认0；按键ID</param>
        /// <param name="CustomTaskTmp">进度条模块</param>
        /// <returns>红外读取是否成功</returns>
        public bool ReadInfrared(DeviceBasic device, byte temperatrueUnit, bool isReadOneFunction = false, byte FunctionID = 0x00, CustomTask CustomTaskTmp = null)
        {

            try
            {

                // 42 function slots is the default. The three device families tested below read
                // 23, 18 or 35 slots instead, in that order of precedence.
                var INAddress = 42;           //表示要读取的按键数
                //判断读取的按键个数,不同的面板读取的按键个数不同，CT节按键数为23，CTC1按键数为42，CT12按键数为18
                if (NormalPanelDeviceTypeList.mintHotelACDeviceTypeInfraredWithOld.Contains(device.DeviceType))
                {
                    INAddress = 23;
                }
                else if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(device.DeviceType))
                {
                    INAddress = 18;
                }
                else if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType))
                {
                    INAddress = 35;
                }

                // Each function index i maps to an inclusive range of key addresses, and every
                // address in that range is read with one request. The abort flag is checked here
                // and again in the inner loop; the inner break only leaves that loop, and this
                // check then ends the outer one. An abort still returns true.
                for (byte i = 0; i < INAddress; i++)
                {
                    if (CustomTaskTmp != null && CustomTaskTmp.IsAborting)
                    {
                        break;
                    }
                    // With isReadOneFunction only the slot equal to FunctionID is read. A
                    // FunctionID at or above the slot count reads nothing and returns true.
                    if (isReadOneFunction) if (i != FunctionID) continue;
                    int CONSTINAddressTemp = 0;
                    int CONSTINAddress = 0;
                    // Newer families lay functions out in blocks of 55 addresses.
                    // Temperature-driven functions read a whole block in Fahrenheit (unit 1) but
                    // only its first 31 addresses in Celsius (unit 0), while switch-like functions
                    // use a single address.
                    if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(device.DeviceType) || HotelACPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(device.DeviceType) || NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(device.DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType) || TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(device.DeviceType) || Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType))
                    {
                        if (i == 0x00)
                        {
                            CONSTINAddressTemp = 0;
                            CONSTINAddress = 0;
                        }  //开关功能起始数据
                        else if (1 <= i && i <= 8)
                        {
                            if (temperatrueUnit == 0X00)
                            {
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(device.DeviceType))
                                {
                                    // These devices use narrower Celsius blocks. Example: i = 1
                                    // gives 0x11 to 0x1F, that is 17 to 31, which is 15 addresses;
                                    // each later i adds 55.
                                    CONSTINAddressTemp = 0x0011 + (i - 1) * 55;   //0X011起始数据
                                    CONSTINAddress = 0x001F + (i - 1) * 55;       //0X01F终止数据
                                }
                                else
                                {
                                    // Example: i = 3 in Celsius gives 1 + 2*55 = 111 to 31 + 110 =
                                    // 141, which is 31 addresses.
                                    CONSTINAddressTemp = 1 + (i - 1) * 55;             //上限  高温模式    开启的起始数据
                                    CONSTINAddress = 31 + (i - 1) * 55;             //下限       结束数据
                                }
                            }
                            else if (temperatrueUnit == 0X01)
                            {
                                // Same start as Celsius but a full block. Example: i = 3 gives 111
                                // to 165, which is 55 addresses. For i = 8 the block ends at 440,
                                // just before the single addresses of functions 9 to 12.
                                CONSTINAddressTemp = 1 + (i - 1) * 55;             //上限  高温模式    开启的起始数据
                                CONSTINAddress = 55 + (i - 1) * 55;             //下限       结束数据
                            }
                        }
                        else if (9 <= i && i <= 12)
                        {
                            // Functions 9 to 12 read the single addresses 441 to 444. Function 13
                            // then starts its block at 445.
                            CONSTINAddressTemp = 441 + i - 9;             //上限  其他模式    终止的起始数据
                            CONSTINAddress = 441 + i - 9;               //下限       结束数据
                        }
                        else if (13 <= i && i <= 25)
                        {
                            if (temperatrueUnit == 0X00)
                            {
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(device.DeviceType))
                                {
                                    CONSTINAddressTemp = 0x01CD + (i - 13) * 55;  //上限  自动模式    设置的起始数据
                                    CONSTINAddress = 0x01DB + (i - 13) * 55;      //下限       结束数据
                                }
                                else
                                {
                                    // Example: i = 25 in Celsius gives 445 + 12*55 = 1105 to 1135.
                                    // In Fahrenheit the block ends at 1159, so functions 26 to 29
                                    // take 1160 to 1163.
                                    CONSTINAddressTemp = 445 + (i - 13) * 55;          //上限  自动模式    设置的起始数据
                                    CONSTINAddress = 475 + (i - 13) * 55;          //下限       结束数据
                                }
                            }
                            else if (temperatrueUnit == 0X01)
                            {
                                CONSTINAddressTemp = 445 + (i - 13) * 55;          //上限  自动模式    设置的起始数据
                                CONSTINAddress = 499 + (i - 13) * 55;          //下限       结束数据
                            }
                        }
                        else if (26 <= i && i <= 29)
                        {
                            // Single addresses 1160 to 1163, directly after the last Fahrenheit
                            // block of functions 13 to 25.
                            CONSTINAddressTemp = 1160 + i - 26;           //上限  其他模式    终止的起始数据
                            CONSTINAddress = 1160 + i - 26;            //下限       结束数据
                        }
                        else if (30 <= i && i <= 34)
                        {
                            if (temperatrueUnit == 0X00)
                            {
                                // Example: i = 34 gives 1164 + 4*55 = 1384 to 1414 in Celsius. The
                                // Fahrenheit end is 1438, and function 35 starts at 1439.
                                CONSTINAddressTemp = 1164 + (i - 30) * 55;         //上限  除湿模式    设置的起始数据
                                CONSTINAddress = 1194 + (i - 30) * 55;         //下限       结束数据
                            }
                            else if (temperatrueUnit == 0X01)
                            {
                                CONSTINAddressTemp = 1164 + (i - 30) * 55;         //上限  除湿模式    设置的起始数据
                                CONSTINAddress = 1218 + (i - 30) * 55;         //下限       结束数据
                            }
                        }
                        else
                        {
                            // Slots 35 and above read one address each, from 1439 upward. Example:
                            // i = 41 reads 1445.
                            CONSTINAddressTemp = 1439 + i - 35;           //上限   富态功能中的按键搜索的起始数据
                            CONSTINAddress = 1439 + i - 35;            //下限   结束数据
                        }
                    }
                    else if (NormalPanelDeviceTypeList.mintHotelACDeviceTypeInfraredWithOld.Contains(device.DeviceType))
                    {
                        // Older families follow the same pattern with fewer blocks: function 0
                        // reads address 0, functions 1 to 8 read 55-address blocks, 9 to 12 read
                        // 441 to 444, 13 to 16 read blocks from 445, and the rest read single
                        // addresses.
                        if (i == 0x00)
                        {
                            CONSTINAddressTemp = 0;
                            CONSTINAddress = 0;
                        }  //开关功能起始数据
                        else if (1 <= i && i <= 8)
                        {
                            if (temperatrueUnit == 0X00)
                            {
                                CONSTINAddressTemp = 1 + (i - 1) * 55;             //上限  高温模式    开启的起始数据
                                CONSTINAddress = 31 + (i - 1) * 55;             //下限       结束数据
                            }
                            else if (temperatrueUnit == 0X01)
                            {
                                CONSTINAddressTemp = 1 + (i - 1) * 55;             //上限  高温模式    开启的起始数据
                                CONSTINAddress = 55 + (i - 1) * 55;             //下限       结束数据
                            }
                        }
                        else if (9 <= i && i <= 12)
                        {
                            // 432 + i gives 441 to 444 for i = 9 to 12, the same addresses as the
                            // newer families.
                            CONSTINAddressTemp = 432 + i;             //上限  其他模式    终止的起始数据
                            CONSTINAddress = 432 + i;               //下限       结束数据
                        }
                        else if (13 <= i && i <= 16)
                        {
                            if (temperatrueUnit == 0X00)
                            {
                                CONSTINAddressTemp = 445 + (i - 13) * 55;          //上限  自动模式    设置的起始数据
                                CONSTINAddress = 475 + (i - 13) * 55;          //下限       结束数据
                            }
                            else if (temperatrueUnit == 0X01)
                            {
                                CONSTINAddressTemp = 445 + (i - 13) * 55;          //上限  自动模式    设置的起始数据
                                CONSTINAddress = 499 + (i - 13) * 55;          //下限       结束数据
                            }
                        }
                        else
                        {
                            // For the remaining slots 17 to 22 this gives addresses 665 to 670.
                            // 665 directly follows the last Fahrenheit block, which ends at 499 +
                            // 3*55 = 664.
                            CONSTINAddressTemp = 648 + i;           //上限   富态功能中的按键搜索的起始数据
                            CONSTINAddress = 648 + i;            //下限   结束数据
                        }

                    }
                    //这个循环是面板功能循环，至今无法理解调试
                    for (int j = CONSTINAddressTemp; j <= CONSTINAddress; j++)   //   j 表示最终获得的有效按键数
                    {
                        if (CustomTaskTmp != null && CustomTaskTmp.IsAborting)
                        {
                            break;
                        }
                        // The default request is two bytes, the address high byte then low byte.
                        // Example: j = 1160 gives 4 and 136.
                        byte[] arayTmp = new byte[2];
                        arayTmp[0] = Convert.ToByte(j / 256);
                        arayTmp[1] = Convert.ToByte(j % 256);

                        // New OLED and enviro panels append the channel byte. This test comes
                        // first, so it wins over the RS232 and multifunction cases below.
                        if (NormalPanelDeviceTypeList.minNewOLEDDeviceType.Contains(device.DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                        {
                            arayTmp = new byte[3];
                            arayTmp[0] = Convert.ToByte(j / 256);
                            arayTmp[1] = Convert.ToByte(j % 256);
                            arayTmp[2] = (byte)LoopID;    //增加空调 频道 参数
                        }
                        else if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType))
                        {
                            // RS232 devices put the channel first and the address after it.
                            arayTmp = new byte[3];
                            arayTmp[0] = (byte)LoopID;
                            arayTmp[1] = Convert.ToByte(j / 256);
                            arayTmp[2] = Convert.ToByte(j % 256);
                        }
                        else if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(device.DeviceType))
                        {
                            // Multifunction devices append LoopID minus one as the channel.
                            // SaveInfrared uses the same offset.
                            arayTmp = new byte[3];
                            arayTmp[0] = Convert.ToByte(j / 256);
                            arayTmp[1] = Convert.ToByte(j % 256);
                            arayTmp[2] = (byte)(LoopID - 1);    //增加空调 频道 参数
                        }

                        //直接增加指令
                        if (device.DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd)
                        {
                            // Offline-added devices get no traffic. A placeholder target is
                            // created for each address not yet in the list, matched by key high
                            // byte, low byte, channel and function, so a repeated read adds no
                            // duplicates.
                            var existItem = myIRAClist.Where(p => p.KeyID == j / 256 && p.ID == j % 256 && p.ACIRID == this.LoopID && p.FunctionID == i).FirstOrDefault();
                            if (existItem == null)
                            {
                                existItem = new ControlTargets(device.ProjectGuid, FunctionGuid);
                                existItem.FunctionID = i;
                                existItem.ACIRID = (byte)this.LoopID;
                                existItem.KeyID = Convert.ToByte(j / 256);
                                existItem.ID = Convert.ToByte(j % 256);
                                // Marked for saving, so the next SaveInfrared sends these
                                // placeholders even when the page is not AllInfo. Adding the item
                                // raises CollectionChanged, which subscribes to it and notifies.
                                existItem.isSaveTargets = true;
                                myIRAClist.Add(existItem);
                            }
                        }
                        else
                        {
                            // The last two extra arguments repeat bytes 0 and 1 of the request as
                            // built above; for the RS232 layout these are the channel and the
                            // address high byte. On success arayTmp holds the reply.
                            if (HDLUDP.AddBufToSndList(ref arayTmp, (Int32)CommonCMD.ReadIRCode, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                            {


                                // The lookup uses the key bytes the device returned at 26 and 27,
                                // not the requested address, so a reply for another key updates
                                // that key's entry.
                                var existItem = myIRAClist.Where(p => p.KeyID == arayTmp[26] && p.ID == arayTmp[27] && p.ACIRID == this.LoopID && p.FunctionID == i).FirstOrDefault();
                                bool isNew = false;
                                if (existItem == null)
                                {
                                    isNew = true;
                                    existItem = new ControlTargets(device.ProjectGuid, FunctionGuid);

                                }


                                // Reply bytes 28 to 34 hold the target type, subnet and device
                                // IDs, and four parameters. An existing item is overwritten in
                                // place, and only a new one is appended to the list.
                                existItem.FunctionID = i;
                                existItem.ACIRID = (byte)LoopID;
                                existItem.KeyID = arayTmp[26];
                                existItem.ID = arayTmp[27];
                                existItem.Type = arayTmp[28];
                                existItem.SetSubnetIDAndDeviceID(arayTmp[29], arayTmp[30]);
                                existItem.Param1 = arayTmp[31];
                                existItem.Param2 = arayTmp[32];
                                existItem.Param3 = arayTmp[33];
                                existItem.Param4 = arayTmp[34];
                                // The item now matches the device, so it is not pending a save. A
                                // failed read returns false at once, and items read earlier in the
                                // loop keep their new values.
                                existItem.isSaveTargets = false;
                                if (isNew)
                                    myIRAClist.Add(existItem);
                            }
                            else
                                return false;
                        }



                    }

                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// 保存红外按键操作
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveInfrared(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {


            try
            {
                // An empty list sends nothing and returns true.
                if (myIRAClist != null && myIRAClist.Count > 0)
                {
                    {
                        for (int i = 0; i < myIRAClist.Count; i++)
                        {
                            // An item is sent when it is flagged for saving, or unconditionally
                            // when the whole device is being written (AllInfo).
                            if (myIRAClist[i].isSaveTargets || PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)
                            {

                                // On the ACPower page, items that report themselves as not valid
                                // targets are skipped, whatever their save flag.
                                if (PageIndex == DeviceBasic.DeviceReadPageDefine.ACPower && !myIRAClist[i].isValidTarget)
                                    continue;
                                // The default payload is nine bytes in the order ReadInfrared
                                // decodes from reply byte 26: key, ID, type, subnet, device, then
                                // four parameters.
                                byte[] arayTmp = new byte[] { myIRAClist[i].KeyID, (byte)myIRAClist[i].ID, myIRAClist[i].Type, myIRAClist[i].SubnetID, myIRAClist[i].DeviceID, myIRAClist[i].Param1, myIRAClist[i].Param2, myIRAClist[i].Param3, myIRAClist[i].Param4 };


                                // The channel placement mirrors the read request for each family:
                                // appended as LoopID for OLED and enviro panels, prepended for
                                // RS232, appended as LoopID minus one for multifunction devices.
                                if (NormalPanelDeviceTypeList.minNewOLEDDeviceType.Contains(device.DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                                {
                                    arayTmp = new byte[] { myIRAClist[i].KeyID, (byte)myIRAClist[i].ID, myIRAClist[i].Type, myIRAClist[i].SubnetID, myIRAClist[i].DeviceID, myIRAClist[i].Param1, myIRAClist[i].Param2, myIRAClist[i].Param3, myIRAClist[i].Param4, (byte)LoopID };
                                }
                                else if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType))
                                {
                                    arayTmp = new byte[] { (byte)LoopID, myIRAClist[i].KeyID, (byte)myIRAClist[i].ID, myIRAClist[i].Type, myIRAClist[i].SubnetID, myIRAClist[i].DeviceID, myIRAClist[i].Param1, myIRAClist[i].Param2, myIRAClist[i].Param3, myIRAClist[i].Param4 };
                                }
                                else if ( TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithACIRCodes.Contains(device.DeviceType))
                                {
                                    arayTmp = new byte[] { myIRAClist[i].KeyID, (byte)myIRAClist[i].ID, myIRAClist[i].Type, myIRAClist[i].SubnetID, myIRAClist[i].DeviceID, myIRAClist[i].Param1, myIRAClist[i].Param2, myIRAClist[i].Param3, myIRAClist[i].Param4, (byte)(LoopID - 1) };
                                }

                                if (HDLUDP.AddBufToSndList(ref arayTmp, (Int32)CommonCMD.SaveIRCode, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                                {
                                    // The flag is cleared per item after its own successful send.
                                    // A failure returns false, and the items not yet sent keep
                                    // their flags for the next attempt.
                                    myIRAClist[i].isSaveTargets = false;
                                    CommonFunction.TimeBetwnNext(100, device);
                                }
                                else
                                    return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

            return true;

        }


        /// <summary>
        /// 保存当前温度
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveCurrentStatus(DeviceBasic device)
        {
            // The command follows the same three-way choice as ReadCurrentStatus: 0x19B0,
            // SaveACCurrentStatus2, or SaveACCurrentStatus for all other types.
            var cmd = (int)CommonCMD.SaveACCurrentStatus;

            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPwithAcControlHighPrecision.Contains(device.DeviceType))
                cmd = 0x19B0;
            else if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPWithContSeconeStep.Contains(device.DeviceType))
                cmd = (int)CommonCMD.SaveACCurrentStatus2;
            // Default eight-byte layout, used by the legacy families and by enviro or
            // high-precision devices that are not a PanelBasic.
            byte[] temp = new byte[] { Power, CoolTemperature, ModeAndSpeed, ACLock, HeatTemperature, AutoTemperature, ChuShiTemperature, ShaoFanMode };

            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPwithAcControlHighPrecision.Contains(device.DeviceType))
            {
                if (device is PanelBasic)
                {
                    // Ten bytes: the channel, power, the four setpoints, environment mode and fan
                    // speed, low-air mode, and the panel's temperature unit.
                    temp = new byte[] { (byte)LoopID, Power, CoolTemperature, HeatTemperature, AutoTemperature, ChuShiTemperature, EnviroACMode, EnviroACFanSpeed, ShaoFanMode, (device as PanelBasic).TemperatureUnit };
                    // High-precision DLP panels take channel 0, as in ReadCurrentStatus.
                    if (DLPPanelDeviceTypeList.mintDLPwithAcControlHighPrecision.Contains(device.DeviceType))
                        temp[0] = 0X00;
                }
            }
            else if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType) || DLPPanelDeviceTypeList.mintDLPWithContSeconeStep.Contains(device.DeviceType))
            {

                // Nineteen bytes for HVAC modules, infrared AC controllers and second-step DLP
                // panels. Bytes 11 and 18 carry the setpoint and decimal of the active mode.
                temp = new byte[19];

                //00    频道
                //01	温度类型
                temp[0] = (byte)LoopID;
                temp[1] = TemperatureType;
                // Only the low seven bits of the room temperature are sent. Example: 0x9A (154)
                // becomes 0x1A (26).
                temp[2] = Convert.ToByte(CurrentTemperature & 0x7F);
                temp[3] = CoolTemperature;  //6
                temp[4] = HeatTemperature;  //7
                temp[5] = AutoTemperature;  //8
                temp[6] = ChuShiTemperature;  //9
                temp[7] = ModeAndSpeed;
                temp[8] = Power;
                // Splits the combined byte back into its nibbles, the reverse of the packing in
                // ReadCurrentStatus. Example: 0x12 gives byte 9 = 1 and byte 10 = 2.
                temp[9] = Convert.ToByte((ModeAndSpeed & 0XF0) >> 4);
                temp[10] = Convert.ToByte(ModeAndSpeed & 0X0F);
                //Mode 高位模式 0制冷 1制热 2进风 3自动  4除湿  对应风扇风速温度状态
                //根据模式赋值对应的设定温度
                if (temp[9] == (byte)ACModePublic.Cool) temp[11] = CoolTemperature;
                else if (temp[9] == (byte)ACModePublic.Heat) temp[11] = HeatTemperature;
                else if (temp[9] == (byte)ACModePublic.Auto) temp[11] = AutoTemperature;
                else if (temp[9] == (byte)ACModePublic.ChuShi) temp[11] = ChuShiTemperature;

                // If byte 9 matches none of the four modes tested above, bytes 11 and 18 stay 0.
                temp[12] = ShaoFanMode;
                //小数位
                temp[13] = DecimalCurrentTemperature;  //现在  
                temp[14] = DecimalCoolTemperature;  //6
                temp[15] = DecimalHeatTemperature;  //7  
                temp[16] = DecimalAutoTemperature;  //8    
                temp[17] = DecimalChuShiTemperature;  //9  

                //根据模式赋值对应的小数位置
                if (temp[9] == (byte)ACModePublic.Cool) temp[18] = DecimalCoolTemperature;
                else if (temp[9] == (byte)ACModePublic.Heat) temp[18] = DecimalHeatTemperature;
                else if (temp[9] == (byte)ACModePublic.Auto) temp[18] = DecimalAutoTemperature;
                else if (temp[9] == (byte)ACModePublic.ChuShi) temp[18] = DecimalChuShiTemperature;  //9  

            }

            //20180224 三方协议空调系统下发
            //根据控制面板的协议设使用同一个命令字修改设备类型，空调及红外控制

            //红外空调控制器
            if (IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType))
            {
                // For infrared AC controllers the first third-party configuration byte replaces
                // the channel at index 0, the same substitution the read request makes. An empty
                // ThirdPartConfig keeps LoopID.
                if (ThirdPartConfig.Count > 0)
                    temp[0] = ThirdPartConfig[0];
            }

            // The method returns false when the send fails; the saved flag and the pause follow
            // only a successful send.
            if (HDLUDP.AddBufToSndList(ref temp, cmd, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // The status flag is cleared only after a successful send.
                isSaveACStatus = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
                return false;
            return true;
        }

        #endregion

        #endregion
    }
}
