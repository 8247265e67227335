/*
 * Adds relay channel settings on top of LightBasic: an accumulated load duration, a raw warning
 * bit field, a current reading, and load and current alarm flags with their limits. Three text
 * properties each test one bit of bytCurWarn and return one of two language-list entries, so the
 * display follows whichever warning byte was last stored. Limits are shown through
 * CommonFunction.GetStringFromTime, and current is shown in tenths of an amp. The project-bound
 * constructor marks the function as LightSwitch.
 */
using CommonUserControl;
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace DeviceCommon
{
    /// <summary>
    /// Controles Relay[0xF2]
    /// </summary>
    [Serializable]
    public class LightRelay : LightBasic
    {
        /// <summary>
        /// Private but serialized because of JsonProperty. It is readable through
        /// LightRelayJsonMask.
        /// </summary>
        [JsonProperty]
        private string _LightRelayJsonMask = "LightRelay";
        private byte _ExceedCurrentLimit1;	//0.1A unit,超过此电流阈值触发report，4BYTE：P1，4BYTE：P1
        private byte _ExceedCurrentLimit2;

        public LightRelay()
        {
        }

        public LightRelay(Guid temp, Guid project)
            : base(temp, project)
        {
            Type = CommonEnum.FunctionList.LightSwitch;
        }

        public string LightRelayJsonMask
        {
            get { return _LightRelayJsonMask; }
        }

        private long _CurrentLoadDuration = 0;
        public long CurrentLoadDuration
        {
            get { return _CurrentLoadDuration; }
            set
            {
                _CurrentLoadDuration = value;
                NotifyPropertyChanged(_CurrentLoadDuration, "CurrentLoadDuration");
            }
        }
        public bool isSaveCurrentLoadDuration { get; set; }

        /// <summary>
        /// Reads bit 0 of bytCurWarn: a set bit shows language entry 192, and a clear bit shows
        /// entry 193. Exceedload reads bit 1 and ExceedCurrent reads bit 2 the same way. For
        /// example, bytCurWarn 0x05 sets bits 0 and 2, so Loadshort and ExceedCurrent show entry
        /// 192 and Exceedload shows entry 193.
        /// </summary>
        [JsonIgnore]
        public string Loadshort
        {
            get
            {
                string strRet = ControlCommonCscont.myLanguageList[192].CurrentDisplay;
                int i = bytCurWarn & 0x01;
                if (i == 0)
                {
                    strRet = ControlCommonCscont.myLanguageList[193].CurrentDisplay;
                }
                return strRet;
            }
        }
        [JsonIgnore]
        public string Exceedload
        {
            get
            {
                string strRet = ControlCommonCscont.myLanguageList[192].CurrentDisplay;
                int i = bytCurWarn & 0x02;
                if (i == 0)
                {
                    strRet = ControlCommonCscont.myLanguageList[193].CurrentDisplay;
                }
                return strRet;
            }
        }
        /// <summary>
        /// This property has no JsonIgnore, so Newtonsoft writes its computed text along with the
        /// object.
        /// </summary>
        public string ExceedCurrent
        {
            get
            {
                string strRet = ControlCommonCscont.myLanguageList[192].CurrentDisplay;
                int i = bytCurWarn & 0x04;
                if (i == 0)
                {
                    strRet = ControlCommonCscont.myLanguageList[193].CurrentDisplay;
                }
                return strRet;
            }
        }
        public byte bytCurWarn { get; set; }
        public byte Current { get; set; }
        /// <summary>
        /// Current holds tenths of an amp, split by integer division and remainder. For example, 37
        /// gives "3.7A" and 5 gives "0.5A".
        /// </summary>
        [JsonIgnore]
        public string strCurrent
        {
            get { return (Current/10).ToString() + "." + (Current%10).ToString() + "A"; }
        }
        /// <summary>
        /// The alarm setters notify under the name of the matching text property (Loadshort,
        /// Exceedload, ExceedCurrent) instead of their own names. ExceedloadLimit and both
        /// ExceedCurrentLimit setters reuse those same names.
        /// </summary>
        private bool _LoadshortAlarm = false;
        public bool LoadshortAlarm
        {
            get { return _LoadshortAlarm; }
            set
            {
                _LoadshortAlarm = value;
                NotifyPropertyChanged(_LoadshortAlarm, "Loadshort");
            }
        }

        private bool _ExceedloadAlarm = false;
        public bool ExceedloadAlarm
        {
            get { return _ExceedloadAlarm; }
            set
            {
                _ExceedloadAlarm = value;
                NotifyPropertyChanged(_ExceedloadAlarm, "Exceedload");
            }
        }

        private byte _ExceedloadLimit = 0;
        public byte ExceedloadLimit
        {
            get { return _ExceedloadLimit; }
            set
            {
                _ExceedloadLimit = value;
                NotifyPropertyChanged(_ExceedloadLimit, "Exceedload");
            }
        }
        /// <summary>
        /// Formatted through GetStringFromTime with '.', the same way as the delay texts in
        /// LightBasic. Both current-limit texts below do the same.
        /// </summary>
        [JsonIgnore]
        public string strExceedloadLimit
        {
            get { return CommonFunction.GetStringFromTime(_ExceedloadLimit, '.'); }
        }

        private bool _ExceedCurrentAlarm = false;
        public bool ExceedCurrentAlarm
        {
            get { return _ExceedCurrentAlarm; }
            set
            {
                _ExceedCurrentAlarm = value;
                NotifyPropertyChanged(_ExceedCurrentAlarm, "ExceedCurrent");
            }
        }
        public byte ExceedCurrentLimit1
        {
            get { return _ExceedCurrentLimit1; }
            set
            {
                _ExceedCurrentLimit1 = value;
                NotifyPropertyChanged(_ExceedCurrentLimit1, "ExceedCurrent");
            }
        }
        [JsonIgnore]
        public string strExceedCurrentLimit1
        {
            get { return CommonFunction.GetStringFromTime(_ExceedCurrentLimit1, '.'); }
        }
        public byte ExceedCurrentLimit2
        {
            get { return _ExceedCurrentLimit2; }
            set
            {
                _ExceedCurrentLimit2 = value;
                NotifyPropertyChanged(_ExceedCurrentLimit2, "ExceedCurrent");
            }
        }
        [JsonIgnore]
        public string strExceedCurrentLimit2
        {
            get { return CommonFunction.GetStringFromTime(_ExceedCurrentLimit2, '.'); }
        }
    }
}
