/*
 * Holds the configuration of a sensor device in memory and raises a change notification whenever a
 * setting changes, so any listener sees every edit. Most members are byte settings that mirror
 * device fields one to one. Each setter stores the value and then notifies. The constructor hooks
 * the logic-block and universal-switch-remark collections so that changes inside them also surface
 * on the device. ReadLogicUVRemark sends a read command for one universal switch, takes the reply
 * from the same buffer, and updates or creates the matching UVRemark entry. The nested SensorLogic
 * class turns its LogicConditionEnable bit mask into per-condition flags, and some bit positions
 * depend on the device type passed in by the caller.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 传感器类设备(迷你传感器、7合1、12合1、室外、超声波……)的基类：传感器使能、模拟测试、
    /// 补偿/灵敏度、指示灯、恒照度参数，逻辑块列表和通用开关备注
    /// </summary>
    [Serializable]
    public class SensorBasic : DeviceBasic
    {
        /// <summary>
        /// 读写设备后等待的时间(毫秒)：读取10，设置20
        /// </summary>
        public enum WhatProcess
        {
            ReadDevice = 10,
            SetDevice = 20,
        }

        public SensorBasic()
        {
            // The handlers attach to the collection instances made by the field initializers,
            // which run before this body. If a new collection is later assigned to
            // mySensorLogicList or myUVRemark, no handler watches it. mySensorSecuritySetting and
            // IRCodes are never hooked.
            mySensorLogicList.CollectionChanged += (sender, e) =>
            {
                // NewItems is null for removals, clears and moves, so only added or replaced-in
                // items get a PropertyChanged handler. The device-level notification below still
                // runs for every kind of change.
                if (e.NewItems != null)
                    foreach (var item in e.NewItems)
                        if (item is SensorLogic)
                            (item as SensorLogic).PropertyChanged += (obj, value, name) => NotifyPropertyChanged(obj, value, "mySensorLogicList_" + name);
                // Raised after the hookup on every collection change, with the device itself as
                // the object, so adding, removing or clearing blocks is reported even though no
                // block property changed.
                NotifyPropertyChanged(this, "");
            };
            // Any change to the remark list, including the updates ReadLogicUVRemark makes when it
            // adds an entry, is reported once under the name "myUVRemark". Edits to an existing
            // UVRemark's properties raise nothing, because UVRemark has no change event.
            myUVRemark.CollectionChanged += (sender, e) => NotifyPropertyChanged(myUVRemark, "myUVRemark");
        }

        /// <summary>
        /// 温度传感器使能
        /// </summary>
        private byte _TemperatureSensorEnable;
        /// <summary>
        /// Every byte setting in this class follows this pattern: store the value, then notify with
        /// the new value and the property name. The setter notifies even when the value is the same
        /// as before.
        /// </summary>
        public byte TemperatureSensorEnable
        {
            get { return _TemperatureSensorEnable; }
            set { _TemperatureSensorEnable = value; NotifyPropertyChanged(_TemperatureSensorEnable, "TemperatureSensorEnable"); }
        }
        /// <summary>
        /// 照度传感器使能
        /// </summary>
        private byte _LuxSensorEnable;
        public byte LuxSensorEnable
        {
            get { return _LuxSensorEnable; }
            set { _LuxSensorEnable = value; NotifyPropertyChanged(_LuxSensorEnable, "LuxSensorEnable"); }
        }
        /// <summary>
        /// 湿度传感器使能
        /// </summary>
        private byte _HumiditySensorEnable;
        public byte HumiditySensorEnable
        {
            get { return _HumiditySensorEnable; }
            set { _HumiditySensorEnable = value; NotifyPropertyChanged(_HumiditySensorEnable, "HumiditySensorEnable"); }
        }
        /// <summary>
        /// 微波传感器使能
        /// </summary>
        private byte _WaveSensorEnable;
        public byte WaveSensorEnable
        {
            get { return _WaveSensorEnable; }
            set { _WaveSensorEnable = value; NotifyPropertyChanged(_WaveSensorEnable, "WaveSensorEnable"); }
        }
        /// <summary>
        /// 空气质量传感器使能
        /// </summary>
        private byte _AirQualitySensorEnable;
        public byte AirQualitySensorEnable
        {
            get { return _AirQualitySensorEnable; }
            set { _AirQualitySensorEnable = value; NotifyPropertyChanged(_AirQualitySensorEnable, "AirQualitySensorEnable"); }
        }
        /// <summary>
        /// 红外(人体)传感器使能
        /// </summary>
        private byte _IRSensorEnable;
        public byte IRSensorEnable
        {
            get { return _IRSensorEnable; }
            set { _IRSensorEnable = value; NotifyPropertyChanged(_IRSensorEnable, "IRSensorEnable"); }
        }
        /// <summary>
        /// 超声波传感器使能
        /// </summary>
        private byte _ULSensorEnable;
        public byte ULSensorEnable
        {
            get { return _ULSensorEnable; }
            set { _ULSensorEnable = value; NotifyPropertyChanged(_ULSensorEnable, "ULSensorEnable"); }
        }
        /// <summary>
        /// 按键使能
        /// </summary>
        private byte _ButtonSensorEnable;
        public byte ButtonSensorEnable
        {
            get { return _ButtonSensorEnable; }
            set { _ButtonSensorEnable = value; NotifyPropertyChanged(_ButtonSensorEnable, "ButtonSensorEnable"); }
        }
        /// <summary>
        /// 干接点1使能
        /// </summary>
        private byte _DryContact1SensorEnable;
        public byte DryContact1SensorEnable
        {
            get { return _DryContact1SensorEnable; }
            set { _DryContact1SensorEnable = value; NotifyPropertyChanged(_DryContact1SensorEnable, "DryContact1SensorEnable"); }
        }
        /// <summary>
        /// 干接点2使能
        /// </summary>
        private byte _DryContact2SensorEnable;
        public byte DryContact2SensorEnable
        {
            get { return _DryContact2SensorEnable; }
            set { _DryContact2SensorEnable = value; NotifyPropertyChanged(_DryContact2SensorEnable, "DryContact2SensorEnable"); }
        }
        /// <summary>
        /// 通用开关1使能
        /// </summary>
        private byte _UV1SensorEnable;
        public byte UV1SensorEnable
        {
            get { return _UV1SensorEnable; }
            set { _UV1SensorEnable = value; NotifyPropertyChanged(_UV1SensorEnable, "UV1SensorEnable"); }
        }
        /// <summary>
        /// 通用开关2使能
        /// </summary>
        private byte _UV2SensorEnable;
        public byte UV2SensorEnable
        {
            get { return _UV2SensorEnable; }
            set { _UV2SensorEnable = value; NotifyPropertyChanged(_UV2SensorEnable, "UV2SensorEnable"); }
        }
        /// <summary>
        /// 逻辑使能
        /// </summary>
        private byte _LogicSensorEnable;
        public byte LogicSensorEnable
        {
            get { return _LogicSensorEnable; }
            set { _LogicSensorEnable = value; NotifyPropertyChanged(_LogicSensorEnable, "LogicSensorEnable"); }
        }
        /// <summary>
        /// 模拟测试状态
        /// </summary>
        private byte _SimulateStatus;
        /// <summary>
        /// A single status byte kept apart from the per-sensor simulate enable/value pairs that
        /// follow.
        /// </summary>
        public byte SimulateStatus
        {
            get { return _SimulateStatus; }
            set { _SimulateStatus = value; NotifyPropertyChanged(_SimulateStatus, "SimulateStatus"); }
        }
        /// <summary>
        /// The simulate settings come in enable/value pairs, one pair for each sensor. Each field
        /// notifies under its own name, so a paired edit raises two notifications.
        /// </summary>
        private byte _TemperatureSimulateEnable;
        public byte TemperatureSimulateEnable
        {
            get { return _TemperatureSimulateEnable; }
            set { _TemperatureSimulateEnable = value; NotifyPropertyChanged(_TemperatureSimulateEnable, "TemperatureSimulateEnable"); }
        }
        private byte _TemperatureSimulateValue;
        public byte TemperatureSimulateValue
        {
            get { return _TemperatureSimulateValue; }
            set { _TemperatureSimulateValue = value; NotifyPropertyChanged(_TemperatureSimulateValue, "TemperatureSimulateValue"); }
        }
        private byte _LuxSimulateEnable;
        public byte LuxSimulateEnable
        {
            get { return _LuxSimulateEnable; }
            set { _LuxSimulateEnable = value; NotifyPropertyChanged(_LuxSimulateEnable, "LuxSimulateEnable"); }
        }
        /// <summary>
        /// Unlike its sibling simulate values this is an int, so it is not limited to 0-255.
        /// ConstantLuxValue and the logic blocks' lux limits are also ints.
        /// </summary>
        private int _LuxSimulateValue;
        public int LuxSimulateValue
        {
            get { return _LuxSimulateValue; }
            set { _LuxSimulateValue = value; NotifyPropertyChanged(_LuxSimulateValue, "LuxSimulateValue"); }
        }
        private byte _HumiditySimulateEnable;
        public byte HumiditySimulateEnable
        {
            get { return _HumiditySimulateEnable; }
            set { _HumiditySimulateEnable = value; NotifyPropertyChanged(_HumiditySimulateEnable, "HumiditySimulateEnable"); }
        }
        private byte _HumiditySimulateValue;
        public byte HumiditySimulateValue
        {
            get { return _HumiditySimulateValue; }
            set { _HumiditySimulateValue = value; NotifyPropertyChanged(_HumiditySimulateValue, "HumiditySimulateValue"); }
        }
        private byte _WaveSimulateEnable;
        public byte WaveSimulateEnable
        {
            get { return _WaveSimulateEnable; }
            set { _WaveSimulateEnable = value; NotifyPropertyChanged(_WaveSimulateEnable, "WaveSimulateEnable"); }
        }
        private byte _WaveSimulateValue;
        public byte WaveSimulateValue
        {
            get { return _WaveSimulateValue; }
            set { _WaveSimulateValue = value; NotifyPropertyChanged(_WaveSimulateValue, "WaveSimulateValue"); }
        }
        private byte _AirQualitySimulateEnable;
        public byte AirQualitySimulateEnable
        {
            get { return _AirQualitySimulateEnable; }
            set { _AirQualitySimulateEnable = value; NotifyPropertyChanged(_AirQualitySimulateEnable, "AirQualitySimulateEnable"); }
        }
        private byte _AirQualitySimulateValue;
        public byte AirQualitySimulateValue
        {
            get { return _AirQualitySimulateValue; }
            set { _AirQualitySimulateValue = value; NotifyPropertyChanged(_AirQualitySimulateValue, "AirQualitySimulateValue"); }
        }
        private byte _IRSimulateEnable;
        public byte IRSimulateEnable
        {
            get { return _IRSimulateEnable; }
            set { _IRSimulateEnable = value; NotifyPropertyChanged(_IRSimulateEnable, "IRSimulateEnable"); }
        }
        private byte _IRSimulateValue;
        public byte IRSimulateValue
        {
            get { return _IRSimulateValue; }
            set { _IRSimulateValue = value; NotifyPropertyChanged(_IRSimulateValue, "IRSimulateValue"); }
        }
        private byte _ULSimulateEnable;
        public byte ULSimulateEnable
        {
            get { return _ULSimulateEnable; }
            set { _ULSimulateEnable = value; NotifyPropertyChanged(_ULSimulateEnable, "ULSimulateEnable"); }
        }
        private byte _ULSimulateValue;
        public byte ULSimulateValue
        {
            get { return _ULSimulateValue; }
            set { _ULSimulateValue = value; NotifyPropertyChanged(_ULSimulateValue, "ULSimulateValue"); }
        }
        /// <summary>
        /// 温度补偿
        /// </summary>
        private byte _TemperatureCompensation;
        /// <summary>
        /// The compensation values are stored as raw bytes. This class applies no offset or scaling
        /// to them.
        /// </summary>
        public byte TemperatureCompensation
        {
            get { return _TemperatureCompensation; }
            set { _TemperatureCompensation = value; NotifyPropertyChanged(_TemperatureCompensation, "TemperatureCompensation"); }
        }
        /// <summary>
        /// 照度补偿
        /// </summary>
        private byte _LuxCompensation;
        public byte LuxCompensation
        {
            get { return _LuxCompensation; }
            set { _LuxCompensation = value; NotifyPropertyChanged(_LuxCompensation, "LuxCompensation"); }
        }
        /// <summary>
        /// 湿度补偿
        /// </summary>
        private byte _HumidityCompensation;
        public byte HumidityCompensation
        {
            get { return _HumidityCompensation; }
            set { _HumidityCompensation = value; NotifyPropertyChanged(_HumidityCompensation, "HumidityCompensation"); }
        }
        /// <summary>
        /// 红外灵敏度
        /// </summary>
        private byte _IRSensitivity;
        /// <summary>
        /// The sensitivity settings are plain bytes, and no range check is applied when one is set.
        /// </summary>
        public byte IRSensitivity
        {
            get { return _IRSensitivity; }
            set { _IRSensitivity = value; NotifyPropertyChanged(_IRSensitivity, "IRSensitivity"); }
        }
        /// <summary>
        /// 超声波灵敏度
        /// </summary>
        private byte _ULSensitivity;
        public byte ULSensitivity
        {
            get { return _ULSensitivity; }
            set { _ULSensitivity = value; NotifyPropertyChanged(_ULSensitivity, "ULSensitivity"); }
        }
        /// <summary>
        /// 微波灵敏度
        /// </summary>
        private byte _WaveSensitivity;
        public byte WaveSensitivity
        {
            get { return _WaveSensitivity; }
            set { _WaveSensitivity = value; NotifyPropertyChanged(_WaveSensitivity, "WaveSensitivity"); }
        }
        /// <summary>
        /// 工作指示灯
        /// </summary>
        private byte _WorkingIndicatorEnable;
        /// <summary>
        /// The indicator settings below follow the same byte-and-notify pattern as the sensor
        /// enables.
        /// </summary>
        public byte WorkingIndicatorEnable
        {
            get { return _WorkingIndicatorEnable; }
            set { _WorkingIndicatorEnable = value; NotifyPropertyChanged(_WorkingIndicatorEnable, "WorkingIndicatorEnable"); }
        }
        /// <summary>
        /// 红外指示灯
        /// </summary>
        private byte _IRSensorIndicatorEnable;
        public byte IRSensorIndicatorEnable
        {
            get { return _IRSensorIndicatorEnable; }
            set { _IRSensorIndicatorEnable = value; NotifyPropertyChanged(_IRSensorIndicatorEnable, "IRSensorIndicatorEnable"); }
        }
        /// <summary>
        /// 超声波指示灯
        /// </summary>
        private byte _ULSensorIndicatorEnable;
        public byte ULSensorIndicatorEnable
        {
            get { return _ULSensorIndicatorEnable; }
            set { _ULSensorIndicatorEnable = value; NotifyPropertyChanged(_ULSensorIndicatorEnable, "ULSensorIndicatorEnable"); }
        }
        /// <summary>
        /// 微波指示灯
        /// </summary>
        private byte _WaveIndicatorEnable;
        public byte WaveIndicatorEnable
        {
            get { return _WaveIndicatorEnable; }
            set { _WaveIndicatorEnable = value; NotifyPropertyChanged(_WaveIndicatorEnable, "WaveIndicatorEnable"); }
        }
        /// <summary>
        /// 恒照度使能
        /// </summary>
        private byte _ConstantLuxEnable;
        /// <summary>
        /// The constant-lux settings are the enable flag, the target value, the KP and KI
        /// coefficients, the cycle and the low limit. Target, KP and KI are ints. Cycle and low
        /// limit are bytes.
        /// </summary>
        public byte ConstantLuxEnable
        {
            get { return _ConstantLuxEnable; }
            set { _ConstantLuxEnable = value; NotifyPropertyChanged(_ConstantLuxEnable, "ConstantLuxEnable"); }
        }
        /// <summary>
        /// 恒照度目标值
        /// </summary>
        private int _ConstantLuxValue;
        public int ConstantLuxValue
        {
            get { return _ConstantLuxValue; }
            set { _ConstantLuxValue = value; NotifyPropertyChanged(_ConstantLuxValue, "ConstantLuxValue"); }
        }
        /// <summary>
        /// 恒照度比例系数
        /// </summary>
        private int _ConstantLuxKP;
        /// <summary>
        /// Stored as an int without scaling. Any fixed-point meaning belongs to the code that
        /// encodes it.
        /// </summary>
        public int ConstantLuxKP
        {
            get { return _ConstantLuxKP; }
            set { _ConstantLuxKP = value; NotifyPropertyChanged(_ConstantLuxKP, "ConstantLuxKP"); }
        }
        /// <summary>
        /// 恒照度积分系数
        /// </summary>
        private int _ConstantLuxKI;
        public int ConstantLuxKI
        {
            get { return _ConstantLuxKI; }
            set { _ConstantLuxKI = value; NotifyPropertyChanged(_ConstantLuxKI, "ConstantLuxKI"); }
        }
        /// <summary>
        /// 恒照度调节周期
        /// </summary>
        private byte _ConstantLuxCycle;
        public byte ConstantLuxCycle
        {
            get { return _ConstantLuxCycle; }
            set { _ConstantLuxCycle = value; NotifyPropertyChanged(_ConstantLuxCycle, "ConstantLuxCycle"); }
        }
        /// <summary>
        /// 恒照度下限
        /// </summary>
        private byte _ConstantLuxLowLimit;
        public byte ConstantLuxLowLimit
        {
            get { return _ConstantLuxLowLimit; }
            set { _ConstantLuxLowLimit = value; NotifyPropertyChanged(_ConstantLuxLowLimit, "ConstantLuxLowLimit"); }
        }
        /// <summary>
        /// 组状态使能
        /// </summary>
        private byte _GroupStatusEnable;
        public byte GroupStatusEnable
        {
            get { return _GroupStatusEnable; }
            set { _GroupStatusEnable = value; NotifyPropertyChanged(_GroupStatusEnable, "GroupStatusEnable"); }
        }
        /// <summary>
        /// 上电延时
        /// </summary>
        private byte _SensorPowerOnDelay;
        public byte SensorPowerOnDelay
        {
            get { return _SensorPowerOnDelay; }
            set { _SensorPowerOnDelay = value; NotifyPropertyChanged(_SensorPowerOnDelay, "SensorPowerOnDelay"); }
        }
        /// <summary>
        /// 传感器数据广播
        /// </summary>
        private byte _SensorBroadcastSetting;
        public byte SensorBroadcastSetting
        {
            get { return _SensorBroadcastSetting; }
            set { _SensorBroadcastSetting = value; NotifyPropertyChanged(_SensorBroadcastSetting, "SensorBroadcastSetting"); }
        }
        /// <summary>
        /// These save flags are plain auto-properties. Setting them raises no change notification,
        /// unlike the byte settings above.
        /// </summary>
        public bool isSaveSensorEnable { get; set; }
        public bool isSaveSimulate { get; set; }
        public bool isSaveSensorCompensationOrSensitivity { get; set; }
        public bool isSaveLogicEnable { get; set; }
        public bool isSaveLogicPowerOnRecovery { get; set; }
        public bool isSensorIndicator { get; set; }
        public bool isSaveConstantLux { get; set; }
        /// <summary>
        /// 红外码剩余空间比例
        /// </summary>
        public double CurrentUseSpace { get; set; }

        /// <summary>
        /// 逻辑块数量：紧凑型12个，其他24个
        /// </summary>
        public int MaxLogicCount
        {
            get
            {
                // The count is 12 when DeviceType is in either compact list. For example, a device
                // type in SensorWith12LogicDeviceTypeList gives 12. A type in neither list gives
                // 24.
                if (Sensor_MiniDeviceTypeList.SensorWith12LogicDeviceTypeList.Contains(DeviceType)
                    || Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeWith12Logic.Contains(DeviceType))
                    return 12;
                return 24;
            }
        }
        /// <summary>
        /// 每个逻辑块成立/不成立时的目标数量
        /// </summary>
        public int MaxTargetCount
        {
            // Fixed at 20 for every device type, for the true targets and for the false targets
            // alike.
            get { return 20; }
        }

        /// <summary>
        /// Blocks added here get the constructor's forwarding handler, so their property edits show
        /// up on the device with the "mySensorLogicList_" prefix.
        /// </summary>
        public ObservableCollection<SensorLogic> mySensorLogicList = new ObservableCollection<SensorLogic>();
        /// <summary>
        /// 逻辑块用到的通用开关的备注和自动关闭时间
        /// </summary>
        public ObservableCollection<UVRemark> myUVRemark = new ObservableCollection<UVRemark>();
        /// <summary>
        /// 安防设置中的传感器
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> mySensorSecuritySetting = new ObservableCollection<PanelAC.SensorInfo>();
        /// <summary>
        /// 学习到的红外码
        /// </summary>
        public ObservableCollection<IRCode> IRCodes = new ObservableCollection<IRCode>();

        /// <summary>
        /// 读取一个通用开关的备注(0x160A)：回复第26字节起20字节备注，第46字节自动关闭使能，第47-48字节自动关闭时间
        /// </summary>
        public bool ReadLogicUVRemark(int UVID)
        {
            // The cast keeps only the low 8 bits, so UVID should be 0-255. For example, 257 would
            // be sent as 1, while the lookup below still uses 257.
            byte[] buf = new byte[] { (byte)UVID };
            // buf is passed by ref and the code below reads reply bytes 26-48 from it, so a
            // successful call must leave the reply in buf. The trailing buf[0] is evaluated before
            // the call and so still carries the UVID. The wireless flag depends on whether
            // DeviceType is in CsConst.minAllWirelessDeviceType. On failure the method returns
            // false and leaves myUVRemark untouched.
            if (!HDLUDP.AddBufToSndList(ref buf, 0x160A, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0]))
                return false;
            // At most one entry per UVID is created here. If the list already holds duplicates,
            // only the first one is updated.
            UVRemark remark = myUVRemark.Where(p => p.UVID == UVID).FirstOrDefault();
            // When no entry exists for this switch yet, a new one is created and added. Adding it
            // raises the collection's "myUVRemark" notification before its fields are filled in.
            if (remark == null)
            {
                remark = new UVRemark() { UVID = UVID };
                myUVRemark.Add(remark);
            }
            byte[] arayRemark = new byte[20];
            // The reply must be at least 49 bytes long, since bytes up to index 48 are read.
            // Anything shorter makes these reads throw.
            Array.Copy(buf, 26, arayRemark, 0, arayRemark.Length);
            remark.Remark = CommonFunction.Byte2String(arayRemark);
            // The time counts only when the enable byte is exactly 1. For example, bytes 46-48 of
            // 1, 0x01 and 0x2C give 1*256+44 = 300. Any other enable value gives 0, whatever bytes
            // 47-48 hold.
            remark.AutoOFFTime = buf[46] == 1 ? buf[47] * 256 + buf[48] : 0;
            // Cleared on every successful read, including for an entry that already existed.
            remark.isSaveUVInfo = false;
            // The wait of 10 equals WhatProcess.ReadDevice and runs only after a successful read.
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }

        /// <summary>
        /// 通用开关备注
        /// </summary>
        [Serializable]
        public class UVRemark
        {
            public int UVID { get; set; }
            /// <summary>
            /// Starts as an empty string rather than null, so an entry that has not been read still
            /// has a usable Remark.
            /// </summary>
            public string Remark { get; set; } = "";
            /// <summary>
            /// 自动关闭时间(秒)，0为不自动关闭
            /// </summary>
            public int AutoOFFTime { get; set; }
            /// <summary>
            /// A plain auto-property. Changing it raises no notification on the device.
            /// </summary>
            public bool isSaveUVInfo { get; set; }
        }

        /// <summary>
        /// 传感器的一个逻辑块：条件(传感器、上下限、其他逻辑)、延时、成立/不成立目标
        /// </summary>
        [Serializable]
        public class SensorLogic : FunctionBasic
        {
            /// <summary>
            /// With this constructor the two universal-switch conditions keep their initializer
            /// instances, which do not have the Type that the guid constructor sets.
            /// </summary>
            public SensorLogic()
            {
            }
            /// <summary>
            /// The base constructor runs first, then the two universal-switch conditions are
            /// replaced by instances that share this block's guid and project and have Type set to
            /// UV.
            /// </summary>
            public SensorLogic(Guid guid, Guid project) : base(guid, project)
            {
                myLogicUVInfo1 = new LogicUVInfo(guid, project);
                myLogicUVInfo2 = new LogicUVInfo(guid, project);
            }

            /// <summary>
            /// 条件关系：0 与，1 或
            /// </summary>
            private byte _LogicRelation;
            public byte LogicRelation
            {
                get { return _LogicRelation; }
                set { _LogicRelation = value; NotifyPropertyChanged(_LogicRelation, "LogicRelation"); }
            }
            /// <summary>
            /// 参与逻辑的条件，每个条件一位(位的位置随设备类型)
            /// </summary>
            private int _LogicConditionEnable;
            /// <summary>
            /// The per-condition properties below read and write single bits of this value. For
            /// example, 0x0005 means temperature and humidity take part.
            /// </summary>
            public int LogicConditionEnable
            {
                get { return _LogicConditionEnable; }
                set { _LogicConditionEnable = value; NotifyPropertyChanged(_LogicConditionEnable, "LogicConditionEnable"); }
            }
            /// <summary>
            /// 条件成立延时
            /// </summary>
            private int _TureDelayTime;
            /// <summary>
            /// The name is spelled as the code uses it. It pairs with FalseDelayTime, and both are
            /// ints without range checks here.
            /// </summary>
            public int TureDelayTime
            {
                get { return _TureDelayTime; }
                set { _TureDelayTime = value; NotifyPropertyChanged(_TureDelayTime, "TureDelayTime"); }
            }
            /// <summary>
            /// 条件不成立延时
            /// </summary>
            private int _FalseDelayTime;
            public int FalseDelayTime
            {
                get { return _FalseDelayTime; }
                set { _FalseDelayTime = value; NotifyPropertyChanged(_FalseDelayTime, "FalseDelayTime"); }
            }
            private byte _TemperatureLowLimit;
            public byte TemperatureLowLimit
            {
                get { return _TemperatureLowLimit; }
                set { _TemperatureLowLimit = value; NotifyPropertyChanged(_TemperatureLowLimit, "TemperatureLowLimit"); }
            }
            private byte _TemperatureHighLimit;
            public byte TemperatureHighLimit
            {
                get { return _TemperatureHighLimit; }
                set { _TemperatureHighLimit = value; NotifyPropertyChanged(_TemperatureHighLimit, "TemperatureHighLimit"); }
            }
            /// <summary>
            /// The lux limits are ints, while the temperature, humidity and air-quality limits are
            /// bytes.
            /// </summary>
            private int _LuxLowLimit;
            public int LuxLowLimit
            {
                get { return _LuxLowLimit; }
                set { _LuxLowLimit = value; NotifyPropertyChanged(_LuxLowLimit, "LuxLowLimit"); }
            }
            private int _LuxHighLimit;
            public int LuxHighLimit
            {
                get { return _LuxHighLimit; }
                set { _LuxHighLimit = value; NotifyPropertyChanged(_LuxHighLimit, "LuxHighLimit"); }
            }
            private byte _HumidityLowLimit;
            public byte HumidityLowLimit
            {
                get { return _HumidityLowLimit; }
                set { _HumidityLowLimit = value; NotifyPropertyChanged(_HumidityLowLimit, "HumidityLowLimit"); }
            }
            private byte _HumidityHighLimit;
            public byte HumidityHighLimit
            {
                get { return _HumidityHighLimit; }
                set { _HumidityHighLimit = value; NotifyPropertyChanged(_HumidityHighLimit, "HumidityHighLimit"); }
            }
            private byte _AirQualityLowLimit;
            public byte AirQualityLowLimit
            {
                get { return _AirQualityLowLimit; }
                set { _AirQualityLowLimit = value; NotifyPropertyChanged(_AirQualityLowLimit, "AirQualityLowLimit"); }
            }
            private byte _AirQualityHighLimit;
            public byte AirQualityHighLimit
            {
                get { return _AirQualityHighLimit; }
                set { _AirQualityHighLimit = value; NotifyPropertyChanged(_AirQualityHighLimit, "AirQualityHighLimit"); }
            }
            /// <summary>
            /// The per-sensor condition bytes keep the "Sesnro" spelling in their property names,
            /// and any rename must also change the notification name string inside the setter.
            /// </summary>
            private byte _IRSesnroCondition;
            public byte IRSesnroCondition
            {
                get { return _IRSesnroCondition; }
                set { _IRSesnroCondition = value; NotifyPropertyChanged(_IRSesnroCondition, "IRSesnroCondition"); }
            }
            private byte _ULSesnroCondition;
            public byte ULSesnroCondition
            {
                get { return _ULSesnroCondition; }
                set { _ULSesnroCondition = value; NotifyPropertyChanged(_ULSesnroCondition, "ULSesnroCondition"); }
            }
            private byte _WaveSesnroCondition;
            public byte WaveSesnroCondition
            {
                get { return _WaveSesnroCondition; }
                set { _WaveSesnroCondition = value; NotifyPropertyChanged(_WaveSesnroCondition, "WaveSesnroCondition"); }
            }
            private byte _ButtonSesnroCondition;
            public byte ButtonSesnroCondition
            {
                get { return _ButtonSesnroCondition; }
                set { _ButtonSesnroCondition = value; NotifyPropertyChanged(_ButtonSesnroCondition, "ButtonSesnroCondition"); }
            }
            private byte _DryContact1SesnroCondition;
            public byte DryContact1SesnroCondition
            {
                get { return _DryContact1SesnroCondition; }
                set { _DryContact1SesnroCondition = value; NotifyPropertyChanged(_DryContact1SesnroCondition, "DryContact1SesnroCondition"); }
            }
            private byte _DryContact2SesnroCondition;
            public byte DryContact2SesnroCondition
            {
                get { return _DryContact2SesnroCondition; }
                set { _DryContact2SesnroCondition = value; NotifyPropertyChanged(_DryContact2SesnroCondition, "DryContact2SesnroCondition"); }
            }
            /// <summary>
            /// 作为条件的其他逻辑号
            /// </summary>
            private byte _LogicConditionNumber;
            /// <summary>
            /// The number of another logic block used as a condition. Whether this condition counts
            /// is decided by LogicConditionSensorEnable, and its bit depends on the device type.
            /// </summary>
            public byte LogicConditionNumber
            {
                get { return _LogicConditionNumber; }
                set { _LogicConditionNumber = value; NotifyPropertyChanged(_LogicConditionNumber, "LogicConditionNumber"); }
            }
            /// <summary>
            /// 作为条件的其他逻辑状态
            /// </summary>
            private byte _LogicConditionStatus;
            public byte LogicConditionStatus
            {
                get { return _LogicConditionStatus; }
                set { _LogicConditionStatus = value; NotifyPropertyChanged(_LogicConditionStatus, "LogicConditionStatus"); }
            }
            /// <summary>
            /// 上电恢复
            /// </summary>
            private byte _PowerONRecovery;
            public byte PowerONRecovery
            {
                get { return _PowerONRecovery; }
                set { _PowerONRecovery = value; NotifyPropertyChanged(_PowerONRecovery, "PowerONRecovery"); }
            }
            /// <summary>
            /// 人体感应保持时间(秒)
            /// </summary>
            private int _HumanSensorHoldTime;
            /// <summary>
            /// An int, so hold times above 255 seconds can be stored.
            /// </summary>
            public int HumanSensorHoldTime
            {
                get { return _HumanSensorHoldTime; }
                set { _HumanSensorHoldTime = value; NotifyPropertyChanged(_HumanSensorHoldTime, "HumanSensorHoldTime"); }
            }
            /// <summary>
            /// The group fields pair with GroupStatusSensorEnable (bit 0x1000) in
            /// LogicConditionEnable.
            /// </summary>
            private byte _GroupnNumber;
            public byte GroupnNumber
            {
                get { return _GroupnNumber; }
                set { _GroupnNumber = value; NotifyPropertyChanged(_GroupnNumber, "GroupnNumber"); }
            }
            private byte _GroupnStatus;
            public byte GroupnStatus
            {
                get { return _GroupnStatus; }
                set { _GroupnStatus = value; NotifyPropertyChanged(_GroupnStatus, "GroupnStatus"); }
            }
            private int _GroupHoldTime;
            public int GroupHoldTime
            {
                get { return _GroupHoldTime; }
                set { _GroupHoldTime = value; NotifyPropertyChanged(_GroupHoldTime, "GroupHoldTime"); }
            }
            /// <summary>
            /// A plain auto-property with no change notification.
            /// </summary>
            public bool isSaveLogicLogicConfig { get; set; }
            /// <summary>
            /// 作为条件的两个通用开关
            /// </summary>
            public LogicUVInfo myLogicUVInfo1 { get; set; } = new LogicUVInfo();
            /// <summary>
            /// Both universal-switch conditions are always non-null. Replacing one through its
            /// setter raises no notification, and the flags saying whether each one takes part live
            /// in LogicConditionEnable.
            /// </summary>
            public LogicUVInfo myLogicUVInfo2 { get; set; } = new LogicUVInfo();
            /// <summary>
            /// The true and false targets are not hooked to any change handler. MaxTargetCount on
            /// the device gives 20 as the count for each list.
            /// </summary>
            public ObservableCollection<ControlTargets> TrueTarget = new ObservableCollection<ControlTargets>();
            public ObservableCollection<ControlTargets> FalseTarget = new ObservableCollection<ControlTargets>();

            /// <summary>
            /// 微波迷你传感器和室外传感器的条件位更紧凑：干接点1/2、通用开关1/2、逻辑条件依次为 0x10、0x20、0x40、0x80、0x100；
            /// 其他传感器依次为 0x40、0x80、0x100、0x200、0x400，红外 0x20，超声波 0x800
            /// </summary>
            private static bool IsCompactLayout(int DeviceType)
            {
                // A type that is in either list uses the compact bit positions.
                return Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType)
                    || Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(DeviceType);
            }

            /// <summary>
            /// Temperature, lux and humidity use bits 0x0001, 0x0002 and 0x0004 on every device
            /// type, so these properties need no device type.
            /// </summary>
            public bool TemperatureSensorEnable
            {
                get { return (LogicConditionEnable & 0x0001) != 0; }
                // Setting goes through the LogicConditionEnable property, so it notifies. For
                // example, 0x0005 with LuxSensorEnable set to true becomes 0x0007, and setting it
                // back to false clears it with & ~0x0002.
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x0001) : (LogicConditionEnable & ~0x0001); }
            }
            public bool LuxSensorEnable
            {
                get { return (LogicConditionEnable & 0x0002) != 0; }
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x0002) : (LogicConditionEnable & ~0x0002); }
            }
            public bool HumiditySensorEnable
            {
                get { return (LogicConditionEnable & 0x0004) != 0; }
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x0004) : (LogicConditionEnable & ~0x0004); }
            }
            public bool WaveSensorEnable
            {
                get { return (LogicConditionEnable & 0x0008) != 0; }
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x0008) : (LogicConditionEnable & ~0x0008); }
            }
            /// <summary>
            /// Uses the same bit 0x0008 as WaveSensorEnable, so setting either one also changes
            /// what the other reads.
            /// </summary>
            public bool AirSensorEnable
            {
                get { return (LogicConditionEnable & 0x0008) != 0; }
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x0008) : (LogicConditionEnable & ~0x0008); }
            }
            /// <summary>
            /// Fixed at bit 0x0040 on every type. On non-compact types DryContact1SensorEnable
            /// tests the same bit, and on compact types UV1SensorEnable does.
            /// </summary>
            public bool ButtonSensorEnable
            {
                get { return (LogicConditionEnable & 0x0040) != 0; }
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x0040) : (LogicConditionEnable & ~0x0040); }
            }
            /// <summary>
            /// Bit 0x1000 is the same on every device type.
            /// </summary>
            public bool GroupStatusSensorEnable
            {
                get { return (LogicConditionEnable & 0x1000) != 0; }
                set { LogicConditionEnable = value ? (LogicConditionEnable | 0x1000) : (LogicConditionEnable & ~0x1000); }
            }
            /// <summary>
            /// SensorLogic holds no device type, so the caller passes it. These device-dependent
            /// conditions are read-only, and changing them means writing LogicConditionEnable
            /// directly.
            /// </summary>
            public bool DryContact1SensorEnable(int DeviceType)
            {
                // For example, a LogicConditionEnable of 0x0010 reads true here on a compact type
                // and false on others, because others test 0x0040.
                return (LogicConditionEnable & (IsCompactLayout(DeviceType) ? 0x0010 : 0x0040)) != 0;
            }
            public bool DryContact2SensorEnable(int DeviceType)
            {
                return (LogicConditionEnable & (IsCompactLayout(DeviceType) ? 0x0020 : 0x0080)) != 0;
            }
            public bool UV1SensorEnable(int DeviceType)
            {
                return (LogicConditionEnable & (IsCompactLayout(DeviceType) ? 0x0040 : 0x0100)) != 0;
            }
            public bool UV2SensorEnable(int DeviceType)
            {
                return (LogicConditionEnable & (IsCompactLayout(DeviceType) ? 0x0080 : 0x0200)) != 0;
            }
            public bool LogicConditionSensorEnable(int DeviceType)
            {
                return (LogicConditionEnable & (IsCompactLayout(DeviceType) ? 0x0100 : 0x0400)) != 0;
            }
            /// <summary>
            /// Always false on compact types, because there bit 0x0020 belongs to DryContact2. For
            /// example, 0x0020 gives IR true and DryContact2 false on a non-compact type, and the
            /// reverse on a compact one.
            /// </summary>
            public bool IRSensorEnable(int DeviceType)
            {
                return !IsCompactLayout(DeviceType) && (LogicConditionEnable & 0x0020) != 0;
            }
            /// <summary>
            /// Always false on compact types. On others the result follows bit 0x0800.
            /// </summary>
            public bool ULSensorEnable(int DeviceType)
            {
                return !IsCompactLayout(DeviceType) && (LogicConditionEnable & 0x0800) != 0;
            }

            /// <summary>
            /// 逻辑条件中的通用开关：号(201-248)和条件
            /// </summary>
            [Serializable]
            public class LogicUVInfo : FunctionBasic
            {
                /// <summary>
                /// This constructor leaves Type unset. SensorLogic's parameterless constructor
                /// keeps instances made this way.
                /// </summary>
                public LogicUVInfo()
                {
                }
                /// <summary>
                /// The base constructor assigns the guid and project, and then Type is set to UV.
                /// </summary>
                public LogicUVInfo(Guid guid, Guid project) : base(guid, project)
                {
                    Type = CommonEnum.FunctionList.UV;
                }
                public byte ID { get; set; }
                public byte Condition { get; set; }
            }
        }
    }
}
