/*
 * Adds dimmer settings on top of LightBasic: the dimming curve, the 0-10V output type, the output
 * current, overcurrent, short-circuit and open-circuit alarm values with their enable bytes, and a
 * fire intensity level. Setters notify through FunctionBasic. The [JsonIgnore] str* properties
 * turn codes into display text, some of it taken from the language list. Each is* boolean is true
 * only when its enable byte equals exactly 1. The project-bound constructor marks the function as
 * LightDimming.
 */
using CommonUserControl;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// Controles Dimminge[0xff,0xFD]
    /// </summary>
    [Serializable]
    public class LightDimmer : LightBasic
    {
        private byte _DimmingProfile;
        
        private byte _OutPutTypeFor0To10V;
        /// <summary>
        /// Private but serialized because of JsonProperty, so dimmer records carry this marker. It
        /// is readable through LightDimmerJsonMask.
        /// </summary>
        [JsonProperty]
        private string _LightDimmerJsonMask = "LightDimmer";

        public LightDimmer()
        {
        }

        public LightDimmer(Guid temp, Guid project)
            : base(temp, project)
        {
            Type = CommonEnum.FunctionList.LightDimming;
        }

        public string LightDimmerJsonMask
        {
            get
            {
                return _LightDimmerJsonMask;
            }
        }

        public byte DimmingProfile
        {
            get { return _DimmingProfile; }
            set
            {
                _DimmingProfile = value;
                NotifyPropertyChanged(_DimmingProfile, "DimmingModeAndCurve");
            }
        }

        /// <summary>
        /// Maps the profile byte to a label. 0 gives language entry 197 plus " 1.0"; 1, 2 and 3
        /// give " 1.5", " 2.0" and " 3.0"; 4 and 5 give entry 196 with "-1" and "-2". Any value
        /// above 5 keeps the default " 1.0" label, so 9 reads the same as 0.
        /// </summary>
        [JsonIgnore]
        public string strDimmingProfile
        {
            get
            {
                string ret = "";
                ret = ControlCommonCscont.myLanguageList[197].CurrentDisplay + " 1.0";
                if (_DimmingProfile <= 5)
                {
                    if (_DimmingProfile == 1)
                    {
                        ret = ControlCommonCscont.myLanguageList[197].CurrentDisplay + " 1.5";
                    }
                    else if (_DimmingProfile == 2)
                    {
                        ret = ControlCommonCscont.myLanguageList[197].CurrentDisplay + " 2.0";
                    }
                    else if (_DimmingProfile == 3)
                    {
                        ret = ControlCommonCscont.myLanguageList[197].CurrentDisplay + " 3.0";
                    }
                    else if (_DimmingProfile == 4)
                    {
                        ret = ControlCommonCscont.myLanguageList[196].CurrentDisplay + "-1";
                    }
                    else if (_DimmingProfile == 5)
                    {
                        ret = ControlCommonCscont.myLanguageList[196].CurrentDisplay + "-2";
                    }
                }
                return ret;
            }
        }

        public byte OutPutTypeFor0To10V
        {
            get { return _OutPutTypeFor0To10V; }
            set
            {
                _OutPutTypeFor0To10V = value;
                NotifyPropertyChanged(_OutPutTypeFor0To10V, "OutPutTypeFor0To10V");
            }
        }

        /// <summary>
        /// Only the value 1 shows "1-10V". 0 and every other byte show "0-10V".
        /// </summary>
        [JsonIgnore]
        public string strOutPutTypeFor0To10V
        {
            get
            {
                string ret = "0-10V";
                if (_OutPutTypeFor0To10V == 1)
                    ret = "1-10V";
                return ret;
            }
        }

        //enable-------------0xff:save OutPut for 0-10V
        public bool isSave0To10VOutputTypeAndCurve { get; set; }

        //当前输出电流,Unit in mA 业务逻辑写入电流
        public int Current { get; set; }
        /// <summary>
        /// The overcurrent value is an int, and it notifies under its own name like the alarm
        /// setters below.
        /// </summary>
        private int _Overcurrent;
        public int Overcurrent
        {
            get { return _Overcurrent; }
            set
            {
                _Overcurrent = value;
                NotifyPropertyChanged(_Overcurrent, "Overcurrent");
            }
        }
        private byte _OvercurrentProtactAlarm;
        public byte OvercurrentProtactAlarm
        {
            get { return _OvercurrentProtactAlarm; }
            set
            {
                _OvercurrentProtactAlarm = value;
                NotifyPropertyChanged(_OvercurrentProtactAlarm, "OvercurrentProtactAlarm");
            }
        }
        /// <summary>
        /// Stored raw. isOvercurrentProtect is true only for exactly 1, so 0xFF or 2 read as
        /// disabled.
        /// </summary>
        public byte OvercurrentProtectEnable { get; set; }
        [JsonIgnore]
        public bool isOvercurrentProtect
        {
            get
            {
                return OvercurrentProtectEnable == 1;
            }
        }
        private byte _OvercurrentAlram;
        public byte OvercurrentAlram
        {
            get { return _OvercurrentAlram; }
            set
            {
                _OvercurrentAlram = value;
                NotifyPropertyChanged(_OvercurrentAlram, "OvercurrentAlram");
            }
        }
        /// <summary>
        /// Follows the same exactly-1 rule as OvercurrentProtectEnable. The short-circuit and
        /// open-circuit enable bytes below work the same way.
        /// </summary>
        public byte OverCurrentEnable { get; set; }
        [JsonIgnore]
        public bool isOverCurrent
        {
            get
            {
                return OverCurrentEnable == 1;
            }
        }
        private byte _ShortCircuitAlarm;
        public byte ShortCircuitAlarm
        {
            get { return _ShortCircuitAlarm; }
            set
            {
                _ShortCircuitAlarm = value;
                NotifyPropertyChanged(_ShortCircuitAlarm, "ShortCircuitAlarm");
            }
        }
        public byte ShortCircuitEnable { get; set; }
        [JsonIgnore]
        public bool isShortCircuit
        {
            get
            {
                return ShortCircuitEnable == 1;
            }
        }
        private byte _OpencircuitaAlarm;
        public byte OpencircuitaAlarm
        {
            get { return _OpencircuitaAlarm; }
            set
            {
                _OpencircuitaAlarm = value;
                NotifyPropertyChanged(_OpencircuitaAlarm, "OpencircuitaAlarm");
            }
        }
        public byte OpenCircuitaEnable { get; set; }
        [JsonIgnore]
        public bool isOpenCircuitaEnable
        {
            get
            {
                return OpenCircuitaEnable == 1;
            }
        }
        private byte _FireIntensity;
        public byte FireIntensity
        {
            get { return _FireIntensity; }
            set
            {
                _FireIntensity = value;
                NotifyPropertyChanged(_FireIntensity, "FireIntensity");
            }
        }
        /// <summary>
        /// Decimal text of FireIntensity, with no scaling.
        /// </summary>
        [JsonIgnore]
        public string strFireIntensity
        {
            get { return FireIntensity.ToString(); }
        }
    }
}
