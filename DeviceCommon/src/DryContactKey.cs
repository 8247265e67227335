/*
 * Describes a button with a dry-contact output, adding byte settings for enabling the key and
 * control, the input/output type, a minimum and maximum level, dimming mode, dimming memory and
 * alarm reversal. Setters store the value and then call the inherited NotifyPropertyChanged with
 * the property's name. A private marker string is kept through JSON serialization so a serialized
 * object carries its own type tag.
 */
using System;

namespace DeviceCommon
{
    /// <summary>
    /// 带干结点输出的按键
    /// </summary>
    [Serializable]
    public class DryContactKey : ButtonBasic
    {
        /// <summary>
        /// None of these byte setters validate their input; the stored value is whatever the caller
        /// assigns.
        /// </summary>
        private byte _KeyEnable;
        private byte _ControlEnable;
        private byte _InputOutputType;
        private byte _MinOutputInputLevel;
        private byte _MaxOutputInputLevel;
        private byte _DryContactDimmingWays;
        private byte _DryContactDimmingMemoryEnable;
        private byte _AlarmReverse;
        //序列化、反序列化需要保留的字段
        [Newtonsoft.Json.JsonProperty]
        private string _DryContactKeyJsonMask = "DryContactKey";

        /// <summary>
        /// Sets nothing itself, so Type keeps whatever the base default constructor leaves.
        /// </summary>
        public DryContactKey()
        { }
        /// <summary>
        /// Passes both Guids to the base constructor first, then marks the function type as
        /// DryContact.
        /// </summary>
        public DryContactKey(Guid temp,Guid project):base(temp,project)
        {
            this.Type = CommonEnum.FunctionList.DryContact;
        }
        /// <summary>
        /// Read-only, so the marker can change only through JSON deserialization into the
        /// attributed private field.
        /// </summary>
        public string DryContactKeyJsonMask
        {
            get { return _DryContactKeyJsonMask; }
        }
        public byte KeyEnable
        {
            get { return _KeyEnable; }
            set
            {
                _KeyEnable = value;
                this.NotifyPropertyChanged(_KeyEnable, "KeyEnable");
            }
        }
        public byte ControlEnable
        {
            get { return _ControlEnable; }
            set
            {
                _ControlEnable = value;
                this.NotifyPropertyChanged(_ControlEnable, "ControlEnable");
            }
        }

        public byte InputOutputType
        {
            get { return _InputOutputType; }
            set
            {
                _InputOutputType = value;
                this.NotifyPropertyChanged(_InputOutputType, "InputOutputType");
            }
        }
        /// <summary>
        /// The minimum and maximum are set independently, and nothing stops the minimum from
        /// exceeding the maximum.
        /// </summary>
        public byte MinOutputInputLevel
        {
            get { return _MinOutputInputLevel; }
            set
            {
                _MinOutputInputLevel = value;
                this.NotifyPropertyChanged(_MinOutputInputLevel, "MinOutputInputLevel");
            }
        }
        public byte MaxOutputInputLevel
        {
            get { return _MaxOutputInputLevel; }
            set
            {
                _MaxOutputInputLevel = value;
                this.NotifyPropertyChanged(_MaxOutputInputLevel, "MaxOutputInputLevel");
            }
        }
        public byte DryContactDimmingWays
        {
            get { return _DryContactDimmingWays; }
            set
            {
                _DryContactDimmingWays = value;
                this.NotifyPropertyChanged(_DryContactDimmingWays, "DryContactDimmingWays");
            }
        }
        public byte DryContactDimmingMemoryEnable
        {
            get { return _DryContactDimmingMemoryEnable; }
            set
            {
                _DryContactDimmingMemoryEnable = value;
                this.NotifyPropertyChanged(_DryContactDimmingMemoryEnable, "DryContactDimmingMemoryEnable");
            }
        }
        public byte AlarmReverse
        {
            get { return _AlarmReverse; }
            set
            { 
                _AlarmReverse = value;
                this.NotifyPropertyChanged(_AlarmReverse, "AlarmReverse");
            }
        }
        /// <summary>
        /// Unlike the other properties, this auto-property raises no change notification when
        /// assigned.
        /// </summary>
        public bool isSaveType { get; set; }
    }
}
