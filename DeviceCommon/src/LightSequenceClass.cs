/*
 * Models two lighting functions. The first is a step sequence for a zone. The second is a logic
 * light, whose type code picks a function kind and which carries parameter libraries. Both wrapper
 * classes subscribe to their ObservableCollection fields in every constructor and attach a handler
 * to each item as it is added, so edits to nested steps or libraries surface through the owner's
 * NotifyPropertyChanged with a prefixed property name. TestChannel toggles a grid cell between on
 * and off and queues a matching two-byte buffer to the device through HDLUDP.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUserControl;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// The step list and the colour-temperature list are created by field initializers, which run
    /// before any constructor body, so SetEnvet can hook them before any caller or deserializer
    /// adds items.
    /// </summary>
    [Serializable]
    public class LightSequenceClass : FunctionBasic
    {

        /// <summary>
        /// JsonProperty makes Newtonsoft write and read this private field, so the type name string
        /// travels with the serialized object; the getter below only exposes it.
        /// </summary>
        [JsonProperty]
        string _LightSequenceClassJsonMask = "LightSequenceClass";
        public string LightSequenceClassJsonMask
        {
            get
            {
                return _LightSequenceClassJsonMask;
            }
        }
        #region Variables

        byte _SequenMode = 0;
        byte _StepDeley = 0;
        byte _RunTimes = 0;
        byte _TotalStepCount;
        bool _isSaveSequenConfig = false;
        bool _isSaveSequenStepInfo = false;
        byte _ExitSequenceValid;

        #endregion

        #region function

        public LightSequenceClass()
        {
            SetEnvet();
        }

        /// <summary>
        /// Must run from each constructor; without it, step edits and colour-temperature changes
        /// raise no notification on this object.
        /// </summary>
        private void SetEnvet()
        {
            this.mySequenStepSetting.CollectionChanged += mySequenStepSetting_CollectionChanged;
            ColorTemperature.CollectionChanged += ColorTemperature_CollectionChanged;
        }

        public LightSequenceClass(Guid guid, Guid project)
            : base(guid, project)
        {
            SetEnvet();
        }

        void ColorTemperature_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this, "ColorTemperature");
        }

        /// <summary>
        /// Handlers are attached only to items arriving with an Add action, taken from e.NewItems.
        /// Whatever the action, the owner then raises a notification with an empty property name.
        /// </summary>
        void mySequenStepSetting_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SequenStepSetting)
                    {
                        (item as SequenStepSetting).PropertyChanged += mySequenStepSetting_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards a step's change with the step itself as sender and the name prefixed, e.g. a
        /// StepSenceID change arrives as "StepSetting" and is raised as
        /// "mySequenStepSetting_StepSetting".
        /// </summary>
        void mySequenStepSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySequenStepSetting_" + e.PropertyName);
        }

        /// <summary>
        /// One step of a sequence. StepSenceID and intRunTime both report the shared name
        /// "StepSetting", so a listener cannot tell from the name alone which of them changed.
        /// </summary>
        [Serializable]
        public class SequenStepSetting
        {
            int _intRunTime;
            int _StepSenceID = 0;
            bool _isSaveSequenStepSetting = false;
            public SequenStepSetting() { }
            public byte SequenStepID { get; set; }

            public int StepSenceID
            {
                get { return _StepSenceID; }
                set
                {
                    _StepSenceID = value;
                    NotifyPropertyChanged(StepSenceID, "StepSetting");
                }
            }

            public int intRunTime
            {
                get
                {
                    return _intRunTime;
                }
                set
                {
                    _intRunTime = value;
                    NotifyPropertyChanged(intRunTime, "StepSetting");
                }
            }
            public bool isSaveSequenStepSetting
            {
                get { return _isSaveSequenStepSetting; }
                set
                {
                    _isSaveSequenStepSetting = value;
                    NotifyPropertyChanged(_isSaveSequenStepSetting);
                }
            }

            /// <summary>
            /// Derived from intRunTime through CommonFunction and excluded from JSON, so it is
            /// never stored and always reflects the current run time.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public string strRunTime
            {
                get
                {
                    return CommonFunction.GetStringFrmTimeMs(this.intRunTime);
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The first argument is ignored; the event always carries this step as sender and
            /// propertyName as given, which defaults to empty.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object porperty, string propertyName = "")
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

                }
            }
        }

        public ObservableCollection<int> ColorTemperature = new ObservableCollection<int>();

        public ObservableCollection<SequenStepSetting> mySequenStepSetting = new ObservableCollection<SequenStepSetting>();

        public byte ZoneID { get; set; }
        /// <summary>
        /// SequenMode, StepDeley, RunTimes and TotalStepCount all raise the same name
        /// "SequenConfig", grouping them as one configuration block for listeners.
        /// </summary>
        public byte SequenMode
        {
            get { return _SequenMode; }
            set
            {
                _SequenMode = value;
                NotifyPropertyChanged(_SequenMode, "SequenConfig");
            }
        }

        public byte StepDeley
        {
            get { return _StepDeley; }
            set
            {
                _StepDeley = value;
                NotifyPropertyChanged(_StepDeley, "SequenConfig");
            }
        }

        public byte RunTimes
        {
            get { return _RunTimes; }
            set
            {
                _RunTimes = value;
                NotifyPropertyChanged(_RunTimes, "SequenConfig");
            }
        }
        /// <summary>
        /// Total Step Count
        /// </summary>
        public byte TotalStepCount
        {
            get { return _TotalStepCount; }
            set
            {
                _TotalStepCount = value;
                NotifyPropertyChanged(_TotalStepCount, "SequenConfig");
            }
        }

        /// <summary>
        /// The two save flags raise a notification with an empty name, which PropertyChanged
        /// listeners conventionally read as every property having changed.
        /// </summary>
        public bool isSaveSequenConfig
        {
            get { return _isSaveSequenConfig; }
            set
            {
                _isSaveSequenConfig = value;
                NotifyPropertyChanged(_isSaveSequenConfig, "");
            }
        }

        public bool isSaveSequenStepInfo
        {
            get { return _isSaveSequenStepInfo; }
            set
            {
                _isSaveSequenStepInfo = value;
                NotifyPropertyChanged(_isSaveSequenStepInfo, "");
            }
        }

        public byte ExitSequenceValid
        {
            get { return _ExitSequenceValid; }
            set
            {
                _ExitSequenceValid = value;
                NotifyPropertyChanged(_TotalStepCount, "ExitSequenceValid");
            }
        }

        public bool isSaveColorTemperature { get; set; }

        /// <summary>
        /// Toggles the cell. A null or zero Tag means off, so the cell switches to on and LoopID is
        /// sent as the id; otherwise it switches to off and zero is sent. Example: ZoneID 2, LoopID
        /// 3 and Tag null give buffer {2, 3} and Tag 1; the next call gives {2, 0} and Tag 0.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            byte id = 0;
            byte zoneid = ZoneID;
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
            {
                id = (byte)LoopID;
                cell.Value = Properties.Resources.ON;
                cell.Tag = (byte)1;
            }
            else
            {
                cell.Value = Properties.Resources.OFF;
                cell.Tag = (byte)0;
            }
            // The buffer is zone then id; the loop queues it twice, with identical arguments, to
            // the device's subnet, device ID and IP.
            byte[] bufOnOff = { zoneid, id };
            for (int i = 1; i <= 2; i++)
                HDLUDP.AddBufToSndList(ref bufOnOff, 26, temp.SubnetID, temp.DeviceID, false, false, false, temp.DeviceIP, temp);
        }

        #endregion
    }

    /// <summary>
    /// A light function whose LogicType selects both its function kind and its display text; its
    /// parameter libraries report changes through this owner.
    /// </summary>
    [Serializable]
    public class LogicLight : LightBasic
    {
        #region Json mask
        [JsonProperty]

        string _LogicLightJsonMask = "LogicLight";
        public string LogicLightJsonMask
        {
            get
            {
                return _LogicLightJsonMask;
            }
        }
        #endregion
        /// <summary>
        /// The parameterless constructor hooks the collection but adds no libraries, so the
        /// collection stays empty until items are added.
        /// </summary>
        public LogicLight() { SetEvent(); }
        /// <summary>
        /// SetEvent runs before the four libraries with IDs 1 to 4 are added, so each one gets its
        /// PropertyChanged handler as it arrives.
        /// </summary>
        public LogicLight(Guid device, Guid project, byte logicType)
            : base(device, project)
        {
            SetEvent();
            this.LogicType = logicType;
            for (byte i = 1; i <= 4; i++)
            {
                LogicLightLibrary temp = new LogicLightLibrary();
                temp.ID = i;
                myLogicLightLibrary.Add(temp);
            }
        }
        public void SetEvent()
        {
            myLogicLightLibrary.CollectionChanged += myLogicLightLibrary_CollectionChanged;
        }

        void myLogicLightLibrary_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is LogicLightLibrary)
                    {
                        (item as LogicLightLibrary).PropertyChanged += LogicLight_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }


        /// <summary>
        /// The sender here is the changed value, not the library, because LogicLightLibrary passes
        /// the value as sender. Example: Param1 on library 2 arrives as "Param1_2" and is raised as
        /// "myLogicLightLibraryParam1_2".
        /// </summary>
        void LogicLight_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myLogicLightLibrary" + e.PropertyName);
        }

        byte _LogicType = 0;

        /// <summary>
        /// Values 1 to 5 each set Type to a matching function kind; any other value is stored but
        /// leaves Type unchanged.
        /// </summary>
        public byte LogicType
        {
            get { return _LogicType; }
            set
            {
                _LogicType = value;
                #region
                if (_LogicType == 1)
                {//调光
                    this.Type = CommonEnum.FunctionList.LightDimming;
                }
                if (_LogicType == 2)
                {//双色温
                    this.Type = CommonEnum.FunctionList.LightCCT;
                }
                if (_LogicType == 3)
                {//RGB
                    this.Type = CommonEnum.FunctionList.LightRGB;
                }
                if (_LogicType == 4)
                {//RGBW
                    this.Type = CommonEnum.FunctionList.LightRGBW;
                }
                if (_LogicType == 5)
                {//RGBWY
                    this.Type = CommonEnum.FunctionList.LightRGBWY;
                }
                #endregion
                NotifyPropertyChanged(_LogicType, "LogicType");
            }
        }

        /// <summary>
        /// For types 1 to 5 this looks up display text by index in the shared language list, and
        /// for any other type it returns an empty string. It is excluded from JSON since it is
        /// derived.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string strLogicType
        {
            get
            {
                string strResult = "";
                #region
                if (LogicType == 1)
                {//调光
                    strResult = ControlCommonCscont.myLanguageList[542].CurrentDisplay;
                }
                if (LogicType == 2)
                {//双色温
                    strResult = ControlCommonCscont.myLanguageList[543].CurrentDisplay;
                }
                if (LogicType == 3)
                {//RGB
                    strResult = ControlCommonCscont.myLanguageList[544].CurrentDisplay;
                }
                if (LogicType == 4)
                {//RGBW
                    strResult = ControlCommonCscont.myLanguageList[545].CurrentDisplay;
                }
                if (LogicType == 5)
                {//RGBWY
                    strResult = ControlCommonCscont.myLanguageList[546].CurrentDisplay;
                }
                #endregion
                return strResult;
            }
        }

        public ObservableCollection<LogicLightLibrary> myLogicLightLibrary = new ObservableCollection<LogicLightLibrary>();

        byte _StarPhysicalAddress = 1;
        public byte StarPhysicalAddress
        {
            get { return _StarPhysicalAddress; }
            set
            {
                _StarPhysicalAddress = value;
                NotifyPropertyChanged(_StarPhysicalAddress, "StarPhysicalAddress");
            }
        }

    }
    /// <summary>
    /// One parameter set of a logic light, identified by ID; the five Param values start at zero.
    /// </summary>
    [Serializable]
    public class LogicLightLibrary
    {
        public LogicLightLibrary() { }
        public byte ID { get; set; }

        byte _Param1 = 0;
        public byte Param1
        {
            get { return _Param1; }
            set { _Param1 = value; NotifyPropertyChanged(_Param1, "Param1"); }
        }

        byte _Param2 = 0;
        public byte Param2
        {
            get { return _Param2; }
            set { _Param2 = value; NotifyPropertyChanged(_Param2, "Param2"); }
        }

        byte _Param3 = 0;
        public byte Param3
        {
            get { return _Param3; }
            set { _Param3 = value; NotifyPropertyChanged(_Param3, "Param3"); }
        }

        byte _Param4 = 0;
        public byte Param4
        {
            get { return _Param4; }
            set { _Param4 = value; NotifyPropertyChanged(_Param4, "Param4"); }
        }

        byte _Param5 = 0;
        public byte Param5
        {
            get { return _Param5; }
            set { _Param5 = value; NotifyPropertyChanged(_Param5, "Param5"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Unlike the step class, the sender is the passed value and the name gets "_" plus ID
        /// appended, so listeners tell libraries apart by the suffix, e.g. Param3 on ID 4 becomes
        /// "Param3_4".
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {

                this.PropertyChanged(property, new PropertyChangedEventArgs(propertyName + "_" + ID.ToString()));
            }
        }
    }
}
