/*
 * Holds the settings of an energy-meter function: the measured quantity, Modbus slave and register
 * addressing, four alarm thresholds, a turns ratio and a list of alarm control targets. Each
 * setter stores its value and raises NotifyPropertyChanged under a group name such as Name or
 * AlarmValue, so listeners refresh by group rather than by property. The alarm target list
 * subscribes to every added target and forwards its changes under myAlaramTarget.
 * EnergyFunctionBasic sits between FunctionBasic and EnergyMeter and adds only its own JSON mask
 * string.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Json;

namespace DeviceCommon
{
    [Serializable]
    public class EnergyMeter : EnergyFunctionBasic
    {
        /// <summary>
        /// These backing fields keep the last value set; no setter checks it against a range.
        /// </summary>
        private byte _ChannelChoose = 0;
        private byte _EnerygyType = 0;
        private byte _SlaveAddress = 0;
        private int _RegisterAddress = 0;

        private int _OvercurrentAlarmValue = 0;
        private int _OverloadAlarmValue = 0;
        private int _OvervoltageAlarmValue = 0;
        private int _LowvoltageAlarmValue = 0;
        private byte _TurnsRatio;

        /// <summary>
        /// Json.NET writes this private field because of the attribute; EnergyMeterJsonMask exposes
        /// it read-only.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _EnergyMeterJsonMask = "EnergyMeter";
        /// <summary>
        /// 电量表报警控制目标链表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ControlTargets> myAlaramTarget = new System.Collections.ObjectModel.ObservableCollection<ControlTargets>();
        /// <summary>
        /// The parameterless constructor leaves Type unset but still hooks the alarm target list.
        /// </summary>
        public EnergyMeter()
        {
            SetEvent();
        }
        public EnergyMeter(Guid device, Guid project):base(device,project)
        {
            Type = CommonEnum.FunctionList.EnergyMeter;
            SetEvent();
        }

        private void SetEvent()
        {
            myAlaramTarget.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyAlaramTarget_CollectionChanged);
        }

        /// <summary>
        /// On Add, each new target is subscribed and reported. Every action, including remove and
        /// reset, also reports a change on the whole meter.
        /// </summary>
        private void MyAlaramTarget_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object value in e.NewItems)
                {
                    if (value is ControlTargets)
                    {
                        (value as ControlTargets).PropertyChanged += new PropertyChangedEventHandler(AlaramTarget_PropertyChanged);
                        NotifyPropertyChanged(value, "myAlaramTarget");
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        
        private void AlaramTarget_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myAlaramTarget");
        }



        public string EnergyMeterJsonMask
        {
            get
            {
                return _EnergyMeterJsonMask;
            }
        }
        /// <summary>
        /// 0: 电量 1：电流
        /// </summary>
        public byte ChannelChoose
        {
            get
            {
                return _ChannelChoose;
            }
            set
            {
                _ChannelChoose = value;
                NotifyPropertyChanged(_EnerygyType, "Name");
            }
        }
        /// <summary>
        /// 获取电量参数的类型0=电压（mV)1=电流（uA）2=有功功率(mw) 3=无功功率(mW) 4=电能(wh)
        ///                             5=视在功率(mW) 6=功率因数7=频率（0.01HZ）8=有功能（mw*0.66Ms）
        ///             返回值：0代表当前线路无电表检测此功能
        /// </summary>
        public byte EnerygyType
        {
            get
            {
                return _EnerygyType;
            }
            set
            {
                _EnerygyType = value;
                NotifyPropertyChanged(_EnerygyType, "Name");
            }
        }
        /// <summary>
        /// Modbus通讯的Slave 地址(0x00-0xFF)，0代表广播包
        /// </summary>
        public byte SlaveAddress
        {
            get
            {
                return _SlaveAddress;
            }
            set
            {
                _SlaveAddress = value;
                NotifyPropertyChanged(_SlaveAddress, "Name");
            }
        }
        /// <summary>
        /// 单片机Modbus设备根据地址偏移来访问地址是相对于保持寄存器的地址
        /// </summary>
        public int RegisterAddress
        {
            get
            {
                return _RegisterAddress;
            }
            set
            {
                _RegisterAddress = value;
                NotifyPropertyChanged(_RegisterAddress, "Name");
            }
        }
        /// <summary>
        /// 过流报警阀值，单位：0.01A
        /// </summary>
        public int OvercurrentAlarmValue
        {
            get
            {
                return _OvercurrentAlarmValue;
            }
            set
            {
                _OvercurrentAlarmValue = value;
                // All four thresholds report under AlarmValue, so a single listener covers them.
                NotifyPropertyChanged(_OvercurrentAlarmValue, "AlarmValue");
            }
        }
        /// <summary>
        /// 过载报警阀值，单位：W
        /// </summary>
        public int OverloadAlarmValue
        {
            get
            {
                return _OverloadAlarmValue;
            }
            set
            {
                _OverloadAlarmValue = value;
                NotifyPropertyChanged(_OverloadAlarmValue, "AlarmValue");
            }
        }
        /// <summary>
        /// 过压报警阀值，单位：V
        /// </summary>
        public int OvervoltageAlarmValue
        {
            get
            {
                return _OvervoltageAlarmValue;
            }
            set
            {
                _OvervoltageAlarmValue = value;
                NotifyPropertyChanged(_OvervoltageAlarmValue, "AlarmValue");
            }
        }
        /// <summary>
        /// 欠压报警阀值，单位：V
        /// </summary>
        public int LowvoltageAlarmValue
        {
            get
            {
                return _LowvoltageAlarmValue;
            }
            set
            {
                _LowvoltageAlarmValue = value;
                NotifyPropertyChanged(_LowvoltageAlarmValue, "AlarmValue");
            }
        }

        /// <summary>
        /// 保存过流,过载,过压，欠压值
        /// </summary>
        public bool isSaveTriggleAlarmValue
        {
            // Plain flag that the threshold setters above do not set.
            get;
            set;
        }

        public byte TurnsRatio
        {
            get
            {
                return _TurnsRatio;
            }
            set
            {
                _TurnsRatio = value;
                NotifyPropertyChanged(_TurnsRatio, "TurnsRatio");
            }
        }
        /// <summary>
        /// 保存表达变比参数
        /// </summary>
        public bool isSaveTurnsRatio
        {
            // Plain flag, likewise not set by the TurnsRatio setter.
            get;
            set;
        }
    }


    /// <summary>
    /// Shared base for energy functions. It adds only a serialized mask string and passes both
    /// constructors on to FunctionBasic.
    /// </summary>
    [Serializable]
    public class EnergyFunctionBasic : FunctionBasic
    {
        [Newtonsoft.Json.JsonProperty]
        private string _EnergyFunctionBasicJsonMask = "EnergyFunctionBasic";
        public EnergyFunctionBasic()
        {

        }

        public EnergyFunctionBasic(Guid device, Guid project):base(device,project)
        {

        }

        public string EnergyFunctionBasicJsonMask
        {
            get
            {
                return _EnergyFunctionBasicJsonMask;
            }
        }
    }
}
