/*
 * Holds one heating channel's settings and live readings as raw bytes. Most setters store the byte
 * and then call the base class's NotifyPropertyChanged with the new value and a group tag:
 * OperationAndSensorSetting, WorkingControl, FHConfig, SysEnable or TimerFlushSetting. Several
 * boolean properties read single bits of those bytes and write back through the byte property, so
 * flipping one flag raises the same notification as setting the whole byte. Both constructors call
 * SetEvent, which subscribes to the sensor, target and third-party collections and re-raises
 * changes of added items on the channel. TestChannel and ReadChannelRemark talk to the device
 * through HDLUDP: the first switches the channel and sends its working-control bytes, the second
 * reads the channel name into Name.
 */
using System;
using System.Collections.ObjectModel;
using CommonUserControl;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DeviceCommon
{
    /// <summary>
    /// The text properties (strTimeMark, strCurrentTemperature, strProtectionCurrentTemperature)
    /// and the boolean bit views store nothing of their own. They are computed from the byte fields
    /// on every read.
    /// </summary>
    [Serializable]
    public class FHModuleChannel : FHFunctionBasic
    {
        /// <summary>
        /// Both sensor collections share one CollectionChanged handler. A property change on an
        /// item in either collection is reported with mySensorInfo as the value under
        /// OperationAndSensorSetting.
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myProtectionSensor = new  ObservableCollection<PanelAC.SensorInfo>();//传感器组
        public ObservableCollection<PanelAC.SensorInfo> mySensorInfo = new ObservableCollection<PanelAC.SensorInfo>();//温度组1

  
        /// <summary>
        /// JsonProperty makes Newtonsoft include this private field in JSON even though it is
        /// private. It is initialised to a fixed text, and the public property below has no setter,
        /// so code can only read it.
        /// </summary>
        [JsonProperty]
        private string _FHModuleChannelJsonMask = "FHModuleChannel";
        public string FHModuleChannelJsonMask { get { return _FHModuleChannelJsonMask; } }


        /// <summary>
        /// 控制方式
        /// </summary>
        private Byte _OperationMode = 0x00;
        /// <summary>
        /// Every setter in the OperationAndSensorSetting group writes the field before notifying.
        /// Listeners therefore see the new value when they read the property back.
        /// </summary>
        public Byte OperationMode
        {
            get
            {
                return _OperationMode;
            }
            set
            {
                _OperationMode = value;
                NotifyPropertyChanged(_OperationMode, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 温度来源
        /// </summary>
        private byte _TemperatureSourceType = 0x00;
        public byte TemperatureSourceType
        {
            get
            {
                return _TemperatureSourceType;
            }
            set
            {
                _TemperatureSourceType = value;
                NotifyPropertyChanged(_TemperatureSourceType, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 内置温度传感器ID-1
        /// </summary>
        private byte _InternalSourceSensorID1;
        public byte InternalSourceSensorID1
        {
            get
            {
                return _InternalSourceSensorID1;
            }
            set
            {
                _InternalSourceSensorID1 = value;
                NotifyPropertyChanged(_InternalSourceSensorID1, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 内置温度传感器ID-2
        /// </summary>
        private byte _InternalSourceSensorID2;
        public byte InternalSourceSensorID2
        {
            get
            {
                return _InternalSourceSensorID2;
            }
            set
            {
                _InternalSourceSensorID2 = value;
                NotifyPropertyChanged(_InternalSourceSensorID2, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 内置温度传感器ID-3
        /// </summary>
        private byte _InternalSourceSensorID3;
        public byte InternalSourceSensorID3
        {
            get
            {
                return _InternalSourceSensorID3;
            }
            set
            {
                _InternalSourceSensorID3 = value;
                NotifyPropertyChanged(_InternalSourceSensorID3, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 内置温度传感器ID-4
        /// </summary>
        private byte _InternalSourceSensorID4;
        public byte InternalSourceSensorID4
        {
            get
            {
                return _InternalSourceSensorID4;
            }
            set
            {
                _InternalSourceSensorID4 = value;
                NotifyPropertyChanged(_InternalSourceSensorID4, "OperationAndSensorSetting");
            }
        }


        /// <summary>
        /// 内置温度传感器使能
        /// </summary>
        private Byte _InternalSourceEnable = 0x00;
        /// <summary>
        /// A bit mask that the four InternalSourceNEnable properties read and write. For example,
        /// 0x05 makes InternalSource1Enable and InternalSource3Enable read true and the other two
        /// false.
        /// </summary>
        public byte InternalSourceEnable
        {
            get
            {
                return _InternalSourceEnable;
            }
            set
            {
                _InternalSourceEnable = value;
                NotifyPropertyChanged(_InternalSourceEnable, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// Reads bit 0 through GetBit. The setter builds the new byte and assigns it through
        /// InternalSourceEnable, so each toggle gives one OperationAndSensorSetting notification.
        /// </summary>
        public bool InternalSource1Enable
        {
            get
            {
                return CommonFunction.GetBit(InternalSourceEnable, 0) == 1;
            }
            set
            {
                if (value) InternalSourceEnable = CommonFunction.SetBit(InternalSourceEnable, 0);
                else InternalSourceEnable = CommonFunction.ClearBit(InternalSourceEnable, 0);
            }
        }

        public bool InternalSource2Enable
        {
            get
            {
                return CommonFunction.GetBit(InternalSourceEnable, 1) == 1;
            }
            set
            {
                if (value) InternalSourceEnable = CommonFunction.SetBit(InternalSourceEnable, 1);
                else InternalSourceEnable = CommonFunction.ClearBit(InternalSourceEnable, 1);
            }
        }
        public bool InternalSource3Enable
        {
            get
            {
                return CommonFunction.GetBit(InternalSourceEnable, 2) == 1;
            }
            set
            {
                if (value) InternalSourceEnable = CommonFunction.SetBit(InternalSourceEnable, 2);
                else InternalSourceEnable = CommonFunction.ClearBit(InternalSourceEnable, 2);
            }
        }

        /// <summary>
        /// Bit 3 is the last bit with a boolean view. Bits 4 to 7 of InternalSourceEnable can only
        /// be reached through the byte property itself.
        /// </summary>
        public bool InternalSource4Enable
        {
            get
            {
                return CommonFunction.GetBit(InternalSourceEnable, 3) == 1;
            }
            set
            {
                if (value) InternalSourceEnable = CommonFunction.SetBit(InternalSourceEnable, 3);
                else InternalSourceEnable = CommonFunction.ClearBit(InternalSourceEnable, 3);
            }
        }

        /// <summary>
        /// 使能外置温度传感器
        /// </summary>
        private Byte _ExternalSourceEnable = 0x00;
        public byte ExternalSourceEnable
        {
            get
            {
                return _ExternalSourceEnable;
            }
            set
            {
                _ExternalSourceEnable = value;
                NotifyPropertyChanged(_ExternalSourceEnable, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 启用防霜冻保护/温度类型
        /// </summary>
        private byte _ProtectionTemperatureEnableAndProtectionTemperatureType;
        /// <summary>
        /// Kept as one raw byte. This class never splits it into its enable and type parts, so
        /// callers must pack and unpack it themselves.
        /// </summary>
        public byte ProtectionTemperatureEnableAndProtectionTemperatureType
        {
            get
            {
                return _ProtectionTemperatureEnableAndProtectionTemperatureType;
            }
            set
            {
                _ProtectionTemperatureEnableAndProtectionTemperatureType = value;
                NotifyPropertyChanged(_ProtectionTemperatureEnableAndProtectionTemperatureType, "OperationAndSensorSetting");
            }
        }

        /// <summary>
        /// 广播防霜冻传感器ID
        /// </summary>
        private byte _ProtectionInternalSensorID;
        public byte ProtectionInternalSensorID
        {
            get
            {
                return _ProtectionInternalSensorID;
            }
            set
            {
                _ProtectionInternalSensorID = value;
                NotifyPropertyChanged(_ProtectionInternalSensorID, "OperationAndSensorSetting");
            }
        }


       /// <summary>
       /// 广播温度使能与最高温度
       /// </summary>
        private byte _BrocastTemperatureEnableAndMaxTemperature;
        /// <summary>
        /// Also stored as a single unsplit byte. Any packing of the enable flag and the maximum
        /// temperature is up to the caller.
        /// </summary>
        public byte BrocastTemperatureEnableAndMaxTemperature
        {
            get
            {
                return _BrocastTemperatureEnableAndMaxTemperature;
            }
            set
            {
                _BrocastTemperatureEnableAndMaxTemperature = value;
                NotifyPropertyChanged(_BrocastTemperatureEnableAndMaxTemperature, "OperationAndSensorSetting");
            }
        }


        /// <summary>
        /// 温度补偿
        /// </summary>
        private byte _TemperatureCompensation;
        public byte TemperatureCompensation
        {
            get
            {
                return _TemperatureCompensation;
            }
            set
            {
                _TemperatureCompensation = value;
                // Like the other sensor settings, this one reports under
                // "OperationAndSensorSetting".
                NotifyPropertyChanged(_TemperatureCompensation, "OperationAndSensorSetting");
            }
        }
        /// <summary>
        /// Each target collection has its own handler. Changes are therefore tagged MyTargets1 or
        /// MyTargets2, with the changed item as the value.
        /// </summary>
        public ObservableCollection<ControlTargets> myTargets1 = new ObservableCollection<ControlTargets>();
        public ObservableCollection<ControlTargets> myTargets2 = new ObservableCollection<ControlTargets>();

        //
        // 摘要:
        //     工作控制模式
        private byte _WorkingControlMode;
        /// <summary>
        /// TestChannel copies the WorkingControl bytes into its payload in this order after the
        /// loop ID: ChannelEnableAndType, TemperatureType, WorkingControlMode, then the normal,
        /// day, night and away temperatures.
        /// </summary>
        public byte WorkingControlMode { get {
                return _WorkingControlMode;
            } set {
                _WorkingControlMode = value; NotifyPropertyChanged(_ChannelEnableAndType, "WorkingControl");
            } }
        //
        // 摘要:
        //     通道使能与通道类型
        private byte _ChannelEnableAndType;
        /// <summary>
        /// TestChannel switches bit 0 of this byte. Switching off masks with 0xF0, which clears the
        /// whole low nibble: 0x23 becomes 0x20, not 0x22.
        /// </summary>
        public byte ChannelEnableAndType { get {
                return _ChannelEnableAndType;
            } set {
                _ChannelEnableAndType = value; NotifyPropertyChanged(_ChannelEnableAndType, "WorkingControl");
            } }
        //
        // 摘要:
        //     温度种类
        private byte _TemperatureType;
        public byte TemperatureType { get {
                return _TemperatureType;
            } set {
                _TemperatureType = value; NotifyPropertyChanged(_TemperatureType, "WorkingControl");
            } }
        //
        // 摘要:
        //     正常温度
        private byte _NormalTemperature;
        public byte NormalTemperature { get {
                return _NormalTemperature;
            } set {
                _NormalTemperature = value; NotifyPropertyChanged(_NormalTemperature, "WorkingControl");
            } }
        //
        // 摘要:
        //     白天温度
        private byte _DayTemperature;
        public byte DayTemperature { get {
            return _DayTemperature;
            } set {
                _DayTemperature = value; NotifyPropertyChanged(_DayTemperature, "WorkingControl");
            } }
        //
        // 摘要:
        //     夜间温度
        private byte _NightTemperature;
        public byte NightTemperature { get {
                return _NightTemperature;
            } set {
                _NightTemperature = value; NotifyPropertyChanged(_NightTemperature, "WorkingControl");
            } }
        //
        // 摘要:
        //     离家温度
        private byte _AwayTemperature;
        public byte AwayTemperature { get {
            return _AwayTemperature;
            } set {
                _AwayTemperature = value; NotifyPropertyChanged(_AwayTemperature, "WorkingControl");
            } }

        //
        // 摘要:
        //     正常温度小数
        private byte _NormalTemperatureDecimal;
        /// <summary>
        /// The decimal bytes are stored apart from the whole-degree bytes. They are not part of the
        /// TestChannel payload.
        /// </summary>
        public byte NormalTemperatureDecimal { get {
                return _NormalTemperatureDecimal;
            } set {
                _NormalTemperatureDecimal = value; NotifyPropertyChanged(_NormalTemperatureDecimal, "WorkingControl");
            } }
        //
        // 摘要:
        //     白天温度小数
        private byte _DayTemperatureDecimal;
        public byte DayTemperatureDecimal { get {
            return _DayTemperatureDecimal;
            } set {
                _DayTemperatureDecimal = value; NotifyPropertyChanged(_DayTemperatureDecimal, "WorkingControl");
            } }
        //
        // 摘要:
        //     夜间温度小数
        private byte _NightTemperatureDecimal;
        public byte NightTemperatureDecimal { get {
                return _NightTemperatureDecimal;
            } set {
                _NightTemperatureDecimal = value; NotifyPropertyChanged(_NightTemperatureDecimal, "WorkingControl");
            } }
        //
        // 摘要:
        //     离家温度小数
        private byte _AwayTemperatureDecimal;
        public byte AwayTemperatureDecimal { get {
            return _AwayTemperatureDecimal;
            } set {
                _AwayTemperatureDecimal = value; NotifyPropertyChanged(_AwayTemperatureDecimal, "WorkingControl");
            } }
        /// <summary>
        /// Ignored by JSON and recomputed on each read. A TimeMask of 0 picks entry 1 of
        /// ControlCommonCscont.myLanguageList; any other value picks entry 2.
        /// </summary>
        [JsonIgnore]
        public string strTimeMark
        {
            get
            {
                string strResult = "";
                if (TimeMask == 0)
                    strResult = ControlCommonCscont.myLanguageList[1].CurrentDisplay;
                else
                    strResult = ControlCommonCscont.myLanguageList[2].CurrentDisplay;
                return strResult;
            }
        }

        /// <summary>
        /// Plain auto-property with no notification. strTimeMark only reflects a new value when it
        /// is read again.
        /// </summary>
        public byte TimeMask { get; set; }

        /// <summary>
        /// Decodes a sign-and-magnitude byte: bit 7 is the sign and the low seven bits are the
        /// size. For example, 0x85 gives "-5", 0x05 gives "5", and 0x80 gives "-0".
        /// </summary>
        public string strProtectionCurrentTemperature
        {
            get
            {
                string strResult = "";
                if ((ProtectionCurrentTemperature & 0x80) > 0) strResult = "-" + (ProtectionCurrentTemperature & 0x7F).ToString();
                else strResult = (ProtectionCurrentTemperature & 0x7F).ToString();
                return strResult;
            }
        }
        /// <summary>
        /// Same decoding as the protection reading, applied to CurrentTemperature. For example,
        /// 0x96 gives "-22".
        /// </summary>
        public string strCurrentTemperature
        {
            get
            {
                string strResult = "";
                if ((CurrentTemperature & 0x80) > 0) strResult = "-" + (CurrentTemperature & 0x7F).ToString();
                else strResult = (CurrentTemperature & 0x7F).ToString();
                return strResult;
            }
        }
        

        //
        // 摘要:
        //     当前温度小数
        public byte CurrentTempertureDecimal { get; set; }
      
        /// <summary>
        /// The live readings from here on are auto-properties with no change notification.
        /// CurrentTempertureDecimal is not folded into strCurrentTemperature, which shows whole
        /// degrees only.
        /// </summary>
        public byte CurrentTemperature { get; set; }

        public byte ProtectionCurrentTemperature { get; set; }

        public byte PWDStatus { get; set; }
        public byte PWDPercent { get; set; }

        public byte WateringFlag { get; set; }
        public byte WateringTime { get; set; }

        /// <summary>
        /// 输出取反
        /// </summary>
        private Byte _OutputInversion = 0x00;
        /// <summary>
        /// OutputInversion, Inversion_0T10V and TemperatureDisplayUnitType all notify under the
        /// FHConfig tag.
        /// </summary>
        public byte OutputInversion
        {
            get
            {
                return _OutputInversion;
            }
            set
            {
                _OutputInversion = value;
                NotifyPropertyChanged(_OutputInversion, "FHConfig");
            }
        }


        //
        // 摘要:
        //     0-10V输出取反
        private Byte _Inversion_0T10V = 0x00;
        public byte Inversion_0T10V
        {
            get
            {
                return _Inversion_0T10V;
            }
            set
            {
                _Inversion_0T10V = value;
                NotifyPropertyChanged(_Inversion_0T10V, "FHConfig");
            }
        }

        //温度单位设置  0：摄氏度 1：华氏度
        private Byte _TemperatureDisplayUnitType;
        public byte TemperatureDisplayUnitType
        {
            get
            {
                return _TemperatureDisplayUnitType;
            }
            set
            {
                _TemperatureDisplayUnitType = value;
                NotifyPropertyChanged(_TemperatureDisplayUnitType, "FHConfig");
            }
        }


        /// <summary>
        /// 温度、控制模式
        /// </summary>
        private Byte _SysEnable = 0x00;
        /// <summary>
        /// Notifies under its own SysEnable tag. Bits 0, 1 and 2 are exposed as isSysSwitch,
        /// isSysMode and isSysTemperature.
        /// </summary>
        public byte SysEnable
        {
            get
            {
                return _SysEnable;
            }
            set
            {
                _SysEnable = value;
                NotifyPropertyChanged(_SysEnable,"SysEnable");
            }
        }
        /// <summary>
        /// Setting ORs in 0x4 and clearing calls ClearBit on index 2, so both touch the same bit.
        /// ORing a byte with 0x4 stays within 255, so Convert.ToByte cannot overflow. For example,
        /// SysEnable 0x03 set to true becomes 0x07.
        /// </summary>
        public bool isSysTemperature
        {
            get
            {
                return (SysEnable & 0x4) > 0;
            }
            set
            {
                if (value) SysEnable = Convert.ToByte(SysEnable | 0x4);
                else SysEnable = CommonFunction.ClearBit(SysEnable, 2);
            }
        }
        /// <summary>
        /// Bit 1 (0x2), set by OR and cleared by ClearBit index 1. For example, 0x07 with false
        /// becomes 0x05.
        /// </summary>
        public bool isSysMode
        {
            get
            {
                return (SysEnable & 0x2) > 0;
            }
            set
            {
                if (value) SysEnable = Convert.ToByte(SysEnable | 0x2);
                else SysEnable = CommonFunction.ClearBit(SysEnable, 1);
            }
        }
        /// <summary>
        /// Bit 0 (0x1). For example, 0x04 set to true becomes 0x05.
        /// </summary>
        public bool isSysSwitch
        {
            get
            {
                return (SysEnable & 0x1) > 0;
            }
            set
            {
                if (value) SysEnable = Convert.ToByte(SysEnable | 0x1);
                else SysEnable = CommonFunction.ClearBit(SysEnable, 0);
            }
        }


        /// <summary>
        /// 定时冲水使能
        /// </summary>
        private Byte _TimerFlushEnable = 0x00;
        /// <summary>
        /// The flush enable byte, the per-flush mask and the three start/interval triples all
        /// notify under TimerFlushSetting.
        /// </summary>
        public byte TimerFlushEnable
        {
            get
            {
                return _TimerFlushEnable;
            }
            set
            {
                _TimerFlushEnable = value;
                NotifyPropertyChanged(_TimerFlushEnable, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 定时冲水各次使能
        /// </summary>
        private Byte _TimerFlushItemEnable = 0x00;
        /// <summary>
        /// Bits 0 to 2 back isEnableFlush1 to isEnableFlush3. For example, 0x06 enables flush 2 and
        /// flush 3 but not flush 1.
        /// </summary>
        public byte TimerFlushItemEnable
        {
            get
            {
                return _TimerFlushItemEnable;
            }
            set
            {
                _TimerFlushItemEnable = value;
                NotifyPropertyChanged(_TimerFlushItemEnable, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// Compares GetBit's result with 1. The setter writes through TimerFlushItemEnable so that
        /// the TimerFlushSetting notification fires.
        /// </summary>
        public bool isEnableFlush1
        {
            get
            {
                return CommonFunction.GetBit(TimerFlushItemEnable, 0) == 0X01;
            }
            set
            {
                if (value)
                {
                    TimerFlushItemEnable = CommonFunction.SetBit(TimerFlushItemEnable, 0);
                }
                else
                {
                    TimerFlushItemEnable = CommonFunction.ClearBit(TimerFlushItemEnable, 0);
                }
            }
        }
        public bool isEnableFlush2
        {
            get
            {
                return CommonFunction.GetBit(TimerFlushItemEnable, 1) == 0X01;
            }
            set
            {
                if (value)
                {
                    TimerFlushItemEnable = CommonFunction.SetBit(TimerFlushItemEnable, 1);
                }
                else
                {
                    TimerFlushItemEnable = CommonFunction.ClearBit(TimerFlushItemEnable, 1);
                }
            }
        }
        public bool isEnableFlush3
        {
            get
            {
                return CommonFunction.GetBit(TimerFlushItemEnable, 2) == 0X01;
            }
            set
            {
                if (value)
                {
                    TimerFlushItemEnable = CommonFunction.SetBit(TimerFlushItemEnable, 2);
                }
                else
                {
                    TimerFlushItemEnable = CommonFunction.ClearBit(TimerFlushItemEnable, 2);
                }
            }
        }

        /// <summary>
        /// 第一次起始时
        /// </summary>
        private Byte _Flush1StartTimeHour = 0x00;
        /// <summary>
        /// Each of the three flushes has a start hour, a start minute and an interval byte. They
        /// are stored as given, with no range check.
        /// </summary>
        public byte Flush1StartTimeHour
        {
            get
            {
                return _Flush1StartTimeHour;
            }
            set
            {
                _Flush1StartTimeHour = value;
                NotifyPropertyChanged(_Flush1StartTimeHour, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第一次起始分
        /// </summary>
        private Byte _Flush1StartTimeMinute = 0x00;
        public byte Flush1StartTimeMinute
        {
            get
            {
                return _Flush1StartTimeMinute;
            }
            set
            {
                _Flush1StartTimeMinute = value;
                NotifyPropertyChanged(_Flush1StartTimeMinute, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第一次间隔
        /// </summary>
        private Byte _Flush1Interval = 0x00;
        public byte Flush1Interval
        {
            get
            {
                return _Flush1Interval;
            }
            set
            {
                _Flush1Interval = value;
                NotifyPropertyChanged(_Flush1Interval, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第二次起始时
        /// </summary>
        private Byte _Flush2StartTimeHour = 0x00;
        public byte Flush2StartTimeHour
        {
            get
            {
                return _Flush2StartTimeHour;
            }
            set
            {
                _Flush2StartTimeHour = value;
                NotifyPropertyChanged(_Flush2StartTimeHour, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第二次起始分
        /// </summary>
        private Byte _Flush2StartTimeMinute = 0x00;
        public byte Flush2StartTimeMinute
        {
            get
            {
                return _Flush2StartTimeMinute;
            }
            set
            {
                _Flush2StartTimeMinute = value;
                NotifyPropertyChanged(_Flush2StartTimeMinute, "TimerFlushSetting");
            }
        }

        /// <summary>
        /// 第二次间隔
        /// </summary>
        private Byte _Flush2Interval = 0x00;
        public byte Flush2Interval
        {
            get
            {
                return _Flush2Interval;
            }
            set
            {
                _Flush2Interval = value;
                NotifyPropertyChanged(_Flush2Interval, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第三次起始时
        /// </summary>
        private Byte _Flush3StartTimeHour = 0x00;
        public byte Flush3StartTimeHour
        {
            get
            {
                return _Flush3StartTimeHour;
            }
            set
            {
                _Flush3StartTimeHour = value;
                NotifyPropertyChanged(_Flush3StartTimeHour, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第三次起始分
        /// </summary>
        private Byte _Flush3StartTimeMinute = 0x00;
        public byte Flush3StartTimeMinute
        {
            get
            {
                return _Flush3StartTimeMinute;
            }
            set
            {
                _Flush3StartTimeMinute = value;
                NotifyPropertyChanged(_Flush3StartTimeMinute, "TimerFlushSetting");
            }
        }
        /// <summary>
        /// 第三次间隔
        /// </summary>
        private Byte _Flush3Interval = 0x00;
        public byte Flush3Interval
        {
            get
            {
                return _Flush3Interval;
            }
            set
            {
                _Flush3Interval = value;
                NotifyPropertyChanged(_Flush3Interval, "TimerFlushSetting");
            }
        }

        /// <summary>
        /// The save flags hold no device data. This one and the next two are plain flags with no
        /// notification, while isSaveOperationAndSensorSetting and isSaveFlushSetting notify with
        /// an empty group tag.
        /// </summary>
        private bool _isSaveWorkingControl=false;


        /// <summary>
        /// 保存 工作控制
        /// </summary>
        public bool isSaveWorkingControl
        {
            get { return _isSaveWorkingControl; }
            set { _isSaveWorkingControl = value; }
        }

        private bool _isSaveWorkingSetting = false;
        public bool isSaveWorkingSetting
        {
            get { return _isSaveWorkingSetting; }
            set { _isSaveWorkingSetting = value; }
        }
        private bool _isSaveSysEnable = false;
        public bool isSaveSysEnable
        {
            get { return _isSaveSysEnable; }
            set { _isSaveSysEnable = value; }
        }

        private bool _isSaveOperationAndSensorSetting = false;
        /// <summary>
        /// 保存测量及传感器设置
        /// </summary>
        public bool isSaveOperationAndSensorSetting
        {
            get { return _isSaveOperationAndSensorSetting; }
            set { _isSaveOperationAndSensorSetting = value; NotifyPropertyChanged(_isSaveOperationAndSensorSetting, ""); }
        }

        private bool _isSaveFlushSetting = false;
        public bool isSaveFlushSetting
        {
            get { return _isSaveFlushSetting; }
            set { _isSaveFlushSetting = value; NotifyPropertyChanged(_isSaveFlushSetting, ""); }
        }

      




        //测试功能回路单击事件
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            // The cell's Tag holds the state this method last set. Null or 0 counts as off, so the
            // click turns the channel on; any other value turns it off. A Tag that Convert.ToByte
            // cannot convert throws here.
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
            {
                // Sets bit 0 and leaves the upper bits as they are. For example, 0x20 becomes
                // 0x21.
                ChannelEnableAndType = Convert.ToByte((ChannelEnableAndType | 0x01));
                cell.Tag = (byte)1;
                cell.Value = Resources.ON;
            }
            else
            {
                // Keeps only the high nibble, so bits 1 to 3 are cleared along with bit 0. For
                // example, 0x23 becomes 0x20.
                ChannelEnableAndType = Convert.ToByte((ChannelEnableAndType & 0xF0));
                cell.Tag = (byte)0;
                cell.Value = Resources.OFF;
            }

            // An eight-byte payload starting with the loop ID, followed by the freshly switched
            // ChannelEnableAndType and the working-control bytes.
            byte[]  TempValue = { (byte)LoopID, ChannelEnableAndType ,
                TemperatureType ,WorkingControlMode ,NormalTemperature ,DayTemperature ,NightTemperature ,AwayTemperature };

            // Index 3 is WorkingControlMode. When it is 0, only the sent copy is changed, to mode
            // 1 with normal temperature 0x1E (30). The properties themselves keep their values.
            if (TempValue[3] == 0)
            {
                TempValue[3] = 1;
                TempValue[4] = 0x1E;
            }


            // Queues the packet twice with command 0x1C5C to the device's subnet, ID and IP.
            // TempValue is passed by ref, so whatever the first call leaves in the array is what
            // the second call sends.
            for (int cbex = 1; cbex <= 2; cbex++)
                HDLUDP.AddBufToSndList(ref TempValue, 0x1C5C, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
        }

    

        //读取回路名
        public bool ReadChannelRemark(byte SubnetID, byte DeviceID, int DeviceType, string DeviceIP, DeviceBasic device)
        {
            // Asks for this channel's name by sending LoopID with command 0x1D02. The wireless
            // flag is whether DeviceType appears in CsConst.minAllWirelessDeviceType, and LoopID
            // is passed again as the last argument. Returns false only if AddBufToSndList fails.
            byte[] TempValue = { (byte)LoopID };

            if (HDLUDP.AddBufToSndList(ref TempValue,  0x1D02, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, device,true, TempValue[0]))
            {
                byte[] buf = new byte[20];
                // Reads 20 bytes from offset 26 of the array the call left in TempValue. That
                // array must hold at least 46 bytes, or Array.Copy throws.
                Array.Copy(TempValue, 26, buf, 0, buf.Length);
                // A block of all 0xFF bytes counts as no name, so Name becomes empty.
                if (CommonFunction.isArrayAll255(buf))
                {
                    Name = "";
                }
                else
                {
                    // Otherwise the bytes are converted with Byte22String and NUL padding is
                    // trimmed from both ends.
                    Name = CommonFunction.Byte22String(buf, true).TrimEnd('\0').TrimStart('\0');
                }
                // Name was just read from the device, so isSaveName is cleared.
                isSaveName = false;
                // The TimeBetwnNext(20, device) call is reached only after a successful read, just
                // before true is returned.
                CommonFunction.TimeBetwnNext(20, device);
            }
            else
                return false;
            TempValue = null;
            return true;
        }

      

        #region 通讯
        /// <summary>
        /// Leaves Type unset, unlike the Guid constructor. Both constructors must call SetEvent, or
        /// items added later would not be hooked.
        /// </summary>
        public FHModuleChannel()
        {
            SetEvent();
        }
        /// <summary>
        /// Sets Type to FoolHeat after the base constructor has taken the two Guids.
        /// </summary>
        public FHModuleChannel(Guid guid, Guid project) : base(guid, project)
        {
            this.Type = CommonEnum.FunctionList.FoolHeat;
            SetEvent();
        }

        /// <summary>
        /// Call only once per instance, because each += adds another handler and a second call
        /// would raise every notification twice. The collections are public fields: assigning a new
        /// collection instead of changing the contents leaves the handlers on the old one.
        /// </summary>
        private void SetEvent()
        {
            ThirdPartConfig.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ThirdPartConfig_CollectionChanged);
            ThirdPartBindDevice.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ThirdPartBindDevice_CollectionChanged);
            mySensorInfo.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MySensorInfo_CollectionChanged); 
            myProtectionSensor.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MySensorInfo_CollectionChanged);
            myTargets1.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyTargets1_CollectionChanged);
            myTargets2.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyTargets2_CollectionChanged);
        }

        /// <summary>
        /// Only Add actions hook new items, and only those that are PanelAC.SensorInfo. Every
        /// action, including Remove and Reset, then raises a notification with this channel and an
        /// empty tag.
        /// </summary>
        private void ThirdPartBindDevice_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is PanelAC.SensorInfo)
                    {
                        (item as PanelAC.SensorInfo).PropertyChanged += ThirdPartBindDevice_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Edits to a bound item are reported under the ThirdPartConfig tag, not a tag of their
        /// own.
        /// </summary>
        private void ThirdPartBindDevice_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "ThirdPartConfig");
        }

        /// <summary>
        /// Any change to ThirdPartConfig, whatever the action, is reported under ThirdPartConfig.
        /// Its items are not hooked, so edits inside them are not forwarded.
        /// </summary>
        private void ThirdPartConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "ThirdPartConfig");
        }

        /// <summary>
        /// Each added ControlTargets is hooked and also reported at once under MyTargets1, with the
        /// item as the value. The empty-tag notification for the whole channel follows after the
        /// loop.
        /// </summary>
        private void MyTargets1_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is ControlTargets)
                    {
                        (item as ControlTargets).PropertyChanged += FMyTargets1_PropertyChanged;
                        NotifyPropertyChanged(item, "MyTargets1");
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Mirrors MyTargets1_CollectionChanged, using the MyTargets2 tag and handler.
        /// </summary>
        private void MyTargets2_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is ControlTargets)
                    {
                        (item as ControlTargets).PropertyChanged += FMyTargets2_PropertyChanged;
                        NotifyPropertyChanged(item, "MyTargets2");
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }


        /// <summary>
        /// Forwards the changed target itself as the value, so listeners can tell which item
        /// changed.
        /// </summary>
        private void FMyTargets1_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "MyTargets1");
        } 
        private void FMyTargets2_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "MyTargets2");
        }
       

        /// <summary>
        /// Shared by mySensorInfo and myProtectionSensor. New SensorInfo items are hooked, then an
        /// empty-tag notification for the channel follows for every action.
        /// </summary>
        private void MySensorInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is PanelAC.SensorInfo)
                    {
                        (item as PanelAC.SensorInfo).PropertyChanged += MySensorInfo_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Reports mySensorInfo as the value whichever collection the sender belongs to, so a
        /// protection-sensor edit looks the same as a temperature-sensor edit.
        /// </summary>
        private void MySensorInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(mySensorInfo, "OperationAndSensorSetting");
        }

        #endregion
    }
}
