/*
 * PanelBasic holds a panel's configuration as byte fields behind properties, plus observable child
 * collections for buttons, AC, floor heating, music, fresh air, colours, pages and related lists.
 * Each setter stores its value and then calls NotifyPropertyChanged with a shared group name such
 * as "PanelBrightness" or "BroadcastTemperature" rather than its own name, so one listener can
 * react to a whole settings group. The constructor wires a handler to most collections; on Add
 * those handlers subscribe to each new item and forward its changes under a prefixed name such as
 * "MyButtonList_" plus the property name. BroadcastTemperatueBindDevice resolves the broadcast
 * temperature source on every read by searching the project in CsConst.myProjectList that matches
 * ProjectGuid.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public partial class PanelBasic : LightDeviceBasic
    {
        private byte _BackBrightness;
        private byte _IndicatorBrightness;
        private byte _LockButton;
        private byte _ManualLockKey;
        private byte _AutoLockTime;
        private byte _JadeLightBrightness;
        private byte _LongPressTime;
        private byte _DoubleClickTime;
        private byte _DimmingChangeValue;
        private byte _MinDimmingValue;
        private byte _IRReceiveEnable;
        private byte _isDisPlayTemperatureInButtom;
        private byte _isDisPlayTimeInButtom;
        private byte _TemperatureSource;

        private byte _BroadcastEnable;
        private byte _BroadcastSubnetID;
        private byte _BroadcastDeviceID;
        private byte _BroadcastCompensation;
        private byte _BroadcastHumidityEnable;
        private byte _BroadcastHumiditySubnetID;
        private byte _BroadcastHumidityDeviceID;

        private byte _StandbyDelayTime;
        private byte _StandbyBackLightBrightness;
        private byte _StandbyDecorativeLightBrightness;
        private byte _StandbyScreenBrightness;
        private byte _StandbySwitchPage;
        private byte _StandbySwitchPageTime;

        private byte _SoundClick;
        private byte _StandbyStatusLightBrightness;

        private byte _StandbyStatusLightBrightnessForOLED;
        private byte _OLEDONorOFFStatus;
        private byte _OLEDWakeupSwitchPage;
        private byte _TriggerWhenWakeUp;
        private byte _TriggerKeyWhenIRWakeUp;
        private byte _IRSensorEnable;
        /// <summary>
        /// Public, unlike the private fields around it, so other code can read or write it directly
        /// without going through a property or raising any notification.
        /// </summary>
        public byte _IRSensorSensitivity;
        public byte _DefaultIRSensorSensitivity;
        private byte _VibrationSensor;
        private byte _WakeUpLightEffect;
        private byte _BacklightSleeporNormal;
        private byte _BacklightNormalBrightness;
        private byte _BacklightSleepDelay;

        private byte _WirelessBaseType;
        private byte _WirelessBaseProtectionTemp;
        private byte _WirelessBaseDimmingMemory;

        private byte _TemperatureDisplayUnitType;
        private byte _TemperatureControlType;
        private byte _FYPanleTempAndHumidityDisplayEnable;
        private byte _FYPanleTempAndHumidityDisplayType;

        /// <summary>
        /// Child collections exposed as public fields; the constructor attaches the handlers that
        /// turn their changes into notifications from this panel.
        /// </summary>
        public ObservableCollection<ButtonBasic> myButtonList = new ObservableCollection<ButtonBasic>();
        public ObservableCollection<PanelAC> myPanelACList = new ObservableCollection<PanelAC>();
        public ObservableCollection<PanelFH> myPanleFHList = new ObservableCollection<PanelFH>();
        public ObservableCollection<MusicPanel> myPanelMusic = new ObservableCollection<MusicPanel>();
        public ObservableCollection<PanelFreshAir> myPanelFreshAir = new ObservableCollection<PanelFreshAir>();
        public ObservableCollection<byte> SleepGroupList = new ObservableCollection<byte>();
        public ObservableCollection<byte> PageEnableList = new ObservableCollection<byte>();
        public ObservableCollection<string> PageRemarkList = new ObservableCollection<string>();
        public ObservableCollection<byte> ButtonCombination = new ObservableCollection<byte>();
        /// <summary>
        /// Only Add hooks ButtonColorInfo items to ButtonColorInfo_PropertyChanged, and that
        /// handler labels their changes with the "ButtonColorInfoList_" prefix.
        /// </summary>
        public ObservableCollection<ButtonColorInfo> ButtonColorInfoList = new ObservableCollection<ButtonColorInfo>();
        /// <summary>
        /// Shares ButtonColorInfoList's handler, so colour changes made here are reported under the
        /// "ButtonColorInfoList_" prefix as well and cannot be told apart by name alone.
        /// </summary>
        public ObservableCollection<ButtonColorInfo> BackChannelLightColor = new ObservableCollection<ButtonColorInfo>();
        public ObservableCollection<ButtonColorInfo> FyPanelLocalColor = new ObservableCollection<ButtonColorInfo>();
        public ObservableCollection<byte> ReadTargetPageList = new ObservableCollection<byte>();
        public ObservableCollection<byte> ShortcutLink = new ObservableCollection<byte>();
        public ObservableCollection<byte> SensitivityList = new ObservableCollection<byte>();
        /// <summary>
        /// No CollectionChanged handler is attached to this collection in the constructor, so
        /// adding or changing its entries raises no notification from this class.
        /// </summary>
        public ObservableCollection<BaseConnectInfo> myBaseConnectInfo = new ObservableCollection<BaseConnectInfo>();
        public ObservableCollection<PanelAC.SensorInfo> myBaseTemperatureInfo = new ObservableCollection<PanelAC.SensorInfo>();
        /// <summary>
        /// Excluded from Newtonsoft JSON serialization, unlike the other collections, so icon
        /// entries are not written to or restored from JSON.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<IconInfo> myIconInfo = new ObservableCollection<IconInfo>();

        public ObservableCollection<byte> DecorativeLightInfo = new ObservableCollection<byte>();

        /// <summary>
        /// Subscribes to the collections' events. The collections are created by field
        /// initializers, so they already exist here. Two handler shapes are in use: IconInfo,
        /// SensorInfo and ButtonColorInfo items raise the standard PropertyChanged with event args,
        /// while ButtonBasic, LightBasic, PanelAC, PanelFH, MusicPanel and PanelFreshAir items
        /// raise a three-argument event carrying sender, value and property name.
        /// </summary>
        public PanelBasic()
        {
            myButtonList.CollectionChanged += MyButtonList_CollectionChanged;
            myPanelACList.CollectionChanged += MyPanelACList_CollectionChanged;
            myPanleFHList.CollectionChanged += MyPanleFHList_CollectionChanged;
            myPanelMusic.CollectionChanged += MyPanelMusic_CollectionChanged;
            SleepGroupList.CollectionChanged += SleepGroupList_CollectionChanged;

            ButtonColorInfoList.CollectionChanged += ButtonColorInfoList_CollectionChanged;
            FyPanelLocalColor.CollectionChanged += FyPanelLocalColor_CollectionChanged;
            // Deliberately reuses the ButtonColorInfoList handler, so BackChannelLightColor needs
            // no handler of its own.
            BackChannelLightColor.CollectionChanged += ButtonColorInfoList_CollectionChanged;

            PageEnableList.CollectionChanged += PageEnableList_CollectionChanged;
            PageRemarkList.CollectionChanged += PageRemarkList_CollectionChanged;
            ReadTargetPageList.CollectionChanged += ReadTargetPageList_CollectionChanged;
            ShortcutLink.CollectionChanged += ShortcutLink_CollectionChanged;
            myPanelFreshAir.CollectionChanged += MyPanelFreshAir_CollectionChanged;
            SensitivityList.CollectionChanged += SensitivityList_CollectionChanged;
            ButtonCombination.CollectionChanged += ButtonCombination_CollectionChanged;
            // Items are matched as LightBasic; their three-argument event is forwarded with the
            // "myLightDimmerList_" prefix.
            myLightDimmerList.CollectionChanged += myLightDimmerList_CollectionChanged;
            myBaseTemperatureInfo.CollectionChanged += MyBaseTemperatureInfo_CollectionChanged;
            myIconInfo.CollectionChanged += MyIconInfo_CollectionChanged;
            DecorativeLightInfo.CollectionChanged += DecorativeLightInfo_CollectionChanged;
        }

        /// <summary>
        /// Passes the collection itself as the value, and does so for every action, including
        /// Remove and Reset.
        /// </summary>
        private void DecorativeLightInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(DecorativeLightInfo, "DecorativeLightInfo");
        }

        /// <summary>
        /// Only Add hooks items. No empty-name notification is raised here, unlike the other
        /// item-hooking handlers, so clearing or removing icons is silent.
        /// </summary>
        private void MyIconInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is IconInfo)
                    {
                        (item as IconInfo).PropertyChanged += PanelBasic_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards an IconInfo change with the sender as value. For example, a change to a
        /// property named "Index" arrives as "myIconInfo_Index".
        /// </summary>
        private void PanelBasic_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myIconInfo_" + e.PropertyName);
        }

        private void MyBaseTemperatureInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var dev in e.NewItems)
                {
                    if (dev is PanelAC.SensorInfo)
                    {
                        (dev as PanelAC.SensorInfo).PropertyChanged += myBaseTemperatureInfo_PropertyChanged;
                    }
                }
            }


            // Runs for every action, not only Add, so removing or clearing sensors still raises
            // one notification with an empty property name.
            this.NotifyPropertyChanged(this, "");
        }

        private void myBaseTemperatureInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myBaseTemperatureInfo_" + e.PropertyName);
        }

        private void myLightDimmerList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var dev in e.NewItems)
                {
                    if (dev is LightBasic)
                    {
                        (dev as LightBasic).PropertyChanged += myLightDimmerList_PropertyChanged;
                    }
                }
            }

            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// The value argument supplied by LightBasic is dropped; the sender is passed in its place,
        /// unlike the fresh-air, music, floor-heating, AC and button forwarders, which pass the
        /// value through.
        /// </summary>
        private void myLightDimmerList_PropertyChanged(object sender, object property, string propertyname)
        {
            NotifyPropertyChanged(sender, "myLightDimmerList_" + propertyname);
        }

        private void FyPanelLocalColor_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is ButtonColorInfo)
                    {
                        (item as ButtonColorInfo).PropertyChanged += FyPanelLocalColor_PropertyChanged;
                    }
                }
            }

            // Raised for every action after any hooking, so listeners are told about the
            // collection change even when no item was subscribed.
            NotifyPropertyChanged(this, "");
        }

        private void FyPanelLocalColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "FyPanelLocalColor_" + e.PropertyName);
        }

        /// <summary>
        /// Notifies for every action, including Remove and Reset, passing the list itself as the
        /// value.
        /// </summary>
        private void PageRemarkList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(PageRemarkList, "PageRemarkList");
        }

        /// <summary>
        /// Only Add and Replace notify. For example, ButtonCombination[2] = 5 raises a Replace and
        /// is reported, while Clear() raises a Reset and is not, and neither is RemoveAt.
        /// </summary>
        private void ButtonCombination_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    NotifyPropertyChanged(ButtonCombination, "ButtonCombination");
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    NotifyPropertyChanged(ButtonCombination, "ButtonCombination");
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
            }
        }

        /// <summary>
        /// Add reports "Read Device Config" rather than "SensitivityList", so each value appended
        /// one by one while filling the list fires that name once per element. Replace and Reset
        /// report "SensitivityList" with no value.
        /// </summary>
        private void SensitivityList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Reset:
                    NotifyPropertyChanged(null, "SensitivityList");
                    break;
                case NotifyCollectionChangedAction.Replace:
                    NotifyPropertyChanged(null, "SensitivityList");
                    break;
                case NotifyCollectionChangedAction.Add:
                    NotifyPropertyChanged(null, "Read Device Config");
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
            }
        }

        /// <summary>
        /// Fresh-air items are hooked only on Add; afterwards one empty-name notification is raised
        /// whatever the action.
        /// </summary>
        private void MyPanelFreshAir_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelFreshAir)
                    {
                        (item as PanelFreshAir).PropertyChanged += PanelFreshAir_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Keeps the item's own value and adds the "myPanelFreshAir_" prefix, so listeners get the
        /// changed value directly.
        /// </summary>
        private void PanelFreshAir_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myPanelFreshAir_" + propertyname);
        }

        /// <summary>
        /// Only replacing an element, such as ShortcutLink[i] = x, is reported; filling, removing
        /// and clearing the list raise nothing.
        /// </summary>
        private void ShortcutLink_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    NotifyPropertyChanged(null, "ShortcutLink");
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
            }
        }

        /// <summary>
        /// Same pattern as the fresh-air handler: hook each MusicPanel on Add, then one empty-name
        /// notification for any action.
        /// </summary>
        private void MyPanelMusic_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is MusicPanel)
                    {
                        (item as MusicPanel).PropertyChanged += MusicPanel_PropertyChanged1;
                    }
                }
            }

            this.NotifyPropertyChanged(this, "");
        }

        private void MusicPanel_PropertyChanged1(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myPanelMusic_" + propertyname);
        }

        /// <summary>
        /// The forwarded prefix is "myPanleFHList_", spelled exactly like the field, so listeners
        /// matching on the name must use that spelling.
        /// </summary>
        private void MyPanleFHList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelFH)
                    {
                        (item as PanelFH).PropertyChanged += PanelFH_PropertyChanged1;
                    }
                }
            }

            this.NotifyPropertyChanged(this, "");
        }

        private void PanelFH_PropertyChanged1(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myPanleFHList_" + propertyname);
        }

        private void MyPanelACList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelAC)
                    {
                        (item as PanelAC).PropertyChanged += PanelAC_PropertyChanged1;
                    }
                }
            }

            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// The prefix starts with a capital M ("MyPanelACList_") even though the field is
        /// myPanelACList; string comparisons in listeners depend on this exact casing.
        /// </summary>
        private void PanelAC_PropertyChanged1(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "MyPanelACList_" + propertyname);
        }

        /// <summary>
        /// Only Add notifies, and under "Read Device Config" with no value, the same name
        /// SensitivityList uses on Add.
        /// </summary>
        private void ReadTargetPageList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                NotifyPropertyChanged(null, "Read Device Config");
            }
        }

        /// <summary>
        /// Add and Replace notify with the list as value; Move, Remove and Reset are silent, so
        /// Clear() followed by Adds is reported only through the Adds.
        /// </summary>
        private void PageEnableList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    NotifyPropertyChanged(PageEnableList, "PageEnableList");
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    NotifyPropertyChanged(PageEnableList, "PageEnableList");
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    break;
            }
        }

        public bool isHasDimmingChangeValue = false;

        /// <summary>
        /// Serves both ButtonColorInfoList and BackChannelLightColor. New items are hooked on Add,
        /// then an empty-name notification is raised for every action.
        /// </summary>
        private void ButtonColorInfoList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is ButtonColorInfo)
                    {
                        (item as ButtonColorInfo).PropertyChanged += ButtonColorInfo_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void ButtonColorInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "ButtonColorInfoList_" + e.PropertyName);
        }

        /// <summary>
        /// The sender test gates only the hooking of new buttons; the empty-name notification at
        /// the end runs even if the sender were something else.
        /// </summary>
        private void MyButtonList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender is ObservableCollection<ButtonBasic>)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item is ButtonBasic)
                        {
                            (item as ButtonBasic).PropertyChanged += MyButtonList_PropertyChanged;
                        }
                    }
                }
            }

            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// The button's own value is kept and the "MyButtonList_" prefix, with a capital M, is
        /// added to its property name.
        /// </summary>
        private void MyButtonList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "MyButtonList_" + propertyname);
        }

        /// <summary>
        /// Add and Replace report the list under "SleepGroupList"; removals, moves and resets stay
        /// silent.
        /// </summary>
        private void SleepGroupList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    NotifyPropertyChanged(SleepGroupList, "SleepGroupList");
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    NotifyPropertyChanged(SleepGroupList, "SleepGroupList");
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
            }
        }

        /// <summary>
        /// Public flags with fixed defaults that other code can set. Changing them raises no
        /// notification.
        /// </summary>
        public bool isHasTimeFontSize = false;
        private byte _TimeFontSize = 0;
        public bool isHasTemperatureSource = false;

        /// <summary>
        /// Starts true, unlike most of the isHas flags, and carries an explicit JSON property
        /// attribute.
        /// </summary>
        [JsonPropertyAttribute]
        public bool isHasBroadcastTemperature = true;

        /// <summary>
        /// Guid.Empty means no device identity is recorded, and the bind-device lookup then falls
        /// back to subnet and device ID alone.
        /// </summary>
        private Guid _BroadcastTemperatueDeviceGuid = Guid.Empty;
        private bool _isSaveBroadcastHumidity = false;
        private Guid _BroadcastHumidityDeviceGuid = Guid.Empty;
        [JsonPropertyAttribute]
        public bool isHasBroadcastTemperatureCompensation = true;
        public bool isHasIRSensorEnable = false;
        public bool isHasIRSensorSensitivity = false;
        public bool isHasVibrationSensor = false;
        /// <summary>
        /// Unlike the byte settings below, these auto-properties raise no change notification when
        /// set.
        /// </summary>
        public bool isHaveWhiteBalance { get; set; }

        public Byte bytBaseChannelCount { get; set; }

        public int iBigTypeSmallType { get; set; }

        private byte _TimeFormat = 0;
        private byte _DateFormat = 0;
        private byte _TemperatureUnit = 0;
        private byte _FZLanguageChoose = 0;
        /// <summary>
        /// Initialised to 255 rather than 0.
        /// </summary>
        private byte _CurrentSeletedPageIndex = 255;
        private bool _isSaveFZLanguageChoose = false;
        private bool _isReadedButtonList = false;

        /// <summary>
        /// Private per-setting flags that all start false.
        /// </summary>
        private bool _isSaveSleepGroup = false;
        private bool _isSaveButtonMode = false;
        private bool _isSaveButtonLEDStatus = false;
        private bool _isSaveButtonDimmingEnableAndMemory = false;
        private bool _isSaveButtonMutex = false;
        private bool _isSaveButtonLink = false;
        private bool _isSavePanelBrightness = false;
        private bool _isSavePanelPressTime = false;
        private bool _isSaveBroadcastTemperature = false;
        private bool _isSaveStandbySetting = false;
        private bool _isSaveStandbySettingForOLED = false;
        private bool _isSaveTemperatureUnit = false;
        private bool _isSavePageEnableList = false;
        private bool _isSaveTimeAndDate = false;
        private bool _isSaveShortcutLink = false;
        private bool _isSaveSensitivity = false;
        private bool _isSaveBackChannellightDelayInfo = false;
        private bool _isSaveButtonCombination = false;
        public bool isHasBaseTemperatue = true;

        /// <summary>
        /// Setters never compare old and new values, so assigning the same byte again still
        /// notifies. For example, BackBrightness = 80 stores 80 and calls NotifyPropertyChanged(80,
        /// "PanelBrightness"), the same group name used by IndicatorBrightness, LockButton,
        /// ManualLockKey, AutoLockTime and JadeLightBrightness.
        /// </summary>
        public byte BackBrightness
        {
            get { return _BackBrightness; }
            set
            {
                _BackBrightness = value;
                this.NotifyPropertyChanged(_BackBrightness, "PanelBrightness");
            }
        }

        public byte IndicatorBrightness
        {
            get { return _IndicatorBrightness; }
            set
            {
                _IndicatorBrightness = value;
                this.NotifyPropertyChanged(_IndicatorBrightness, "PanelBrightness");
            }
        }

        public byte LockButton
        {
            get { return _LockButton; }
            set
            {
                _LockButton = value;
                this.NotifyPropertyChanged(_LockButton, "PanelBrightness");
            }
        }

        public byte ManualLockKey
        {
            get { return _ManualLockKey; }
            set
            {
                _ManualLockKey = value;
                this.NotifyPropertyChanged(_ManualLockKey, "PanelBrightness");
            }
        }

        public byte AutoLockTime
        {
            get { return _AutoLockTime; }
            set
            {
                _AutoLockTime = value;
                this.NotifyPropertyChanged(_AutoLockTime, "PanelBrightness");
            }
        }

        public byte JadeLightBrightness
        {
            get { return _JadeLightBrightness; }
            set
            {
                _JadeLightBrightness = value;
                this.NotifyPropertyChanged(_JadeLightBrightness, "PanelBrightness");
            }
        }

        /// <summary>
        /// Opens the "PanelPressTime" group. LongPressTime, DoubleClickTime, DimmingChangeValue,
        /// MinDimmingValue, IRReceiveEnable, both isDisPlay properties, TimeFontSize and
        /// TemperatureSource all report under this one name.
        /// </summary>
        public byte LongPressTime
        {
            get { return _LongPressTime; }
            set
            {
                _LongPressTime = value;
                this.NotifyPropertyChanged(_LongPressTime, "PanelPressTime");
            }
        }

        public byte DoubleClickTime
        {
            get { return _DoubleClickTime; }
            set
            {
                _DoubleClickTime = value;
                this.NotifyPropertyChanged(_DoubleClickTime, "PanelPressTime");
            }
        }

        public byte DimmingChangeValue
        {
            get { return _DimmingChangeValue; }
            set
            {
                _DimmingChangeValue = value;
                this.NotifyPropertyChanged(_DimmingChangeValue, "PanelPressTime");
            }
        }

        public byte MinDimmingValue
        {
            get { return _MinDimmingValue; }
            set
            {
                _MinDimmingValue = value;
                this.NotifyPropertyChanged(_MinDimmingValue, "PanelPressTime");
            }
        }

        public byte IRReceiveEnable
        {
            get { return _IRReceiveEnable; }
            set
            {
                _IRReceiveEnable = value;
                this.NotifyPropertyChanged(_IRReceiveEnable, "PanelPressTime");
            }
        }

        public byte isDisPlayTemperatureInButtom
        {
            get { return _isDisPlayTemperatureInButtom; }
            set
            {
                _isDisPlayTemperatureInButtom = value;
                this.NotifyPropertyChanged(_isDisPlayTemperatureInButtom, "PanelPressTime");
            }
        }

        public byte isDisPlayTimeInButtom
        {
            get { return _isDisPlayTimeInButtom; }
            set
            {
                _isDisPlayTimeInButtom = value;
                this.NotifyPropertyChanged(_isDisPlayTimeInButtom, "PanelPressTime");
            }
        }

        public byte TimeFontSize
        {
            get { return _TimeFontSize; }
            set
            {
                _TimeFontSize = value;
                this.NotifyPropertyChanged(_TimeFontSize, "PanelPressTime");
            }
        }

        public byte TemperatureSource
        {
            get { return _TemperatureSource; }
            set
            {
                _TemperatureSource = value;
                this.NotifyPropertyChanged(_TemperatureSource, "PanelPressTime");
            }
        }

        /// <summary>
        /// Opens the "BroadcastTemperature" group, shared by the enable flag, the subnet and device
        /// IDs, the device Guid and the compensation.
        /// </summary>
        public byte BroadcastEnable
        {
            get { return _BroadcastEnable; }
            set
            {
                _BroadcastEnable = value;
                this.NotifyPropertyChanged(_BroadcastEnable, "BroadcastTemperature");
            }
        }

        public byte BroadcastSubnetID
        {
            get { return _BroadcastSubnetID; }
            set
            {
                _BroadcastSubnetID = value;
                this.NotifyPropertyChanged(_BroadcastSubnetID, "BroadcastTemperature");
            }
        }

        public byte BroadcastDeviceID
        {
            get { return _BroadcastDeviceID; }
            set
            {
                _BroadcastDeviceID = value;
                this.NotifyPropertyChanged(_BroadcastDeviceID, "BroadcastTemperature");
            }
        }

        public Guid BroadcastTemperatueDeviceGuid
        {
            get
            {
                return _BroadcastTemperatueDeviceGuid;
            }
            set
            {
                _BroadcastTemperatueDeviceGuid = value;
                this.NotifyPropertyChanged(_BroadcastTemperatueDeviceGuid, "BroadcastTemperature");
            }
        }

        /// <summary>
        /// Computed on every read and excluded from JSON, so it always reflects the current project
        /// lists and is never stored.
        /// </summary>
        [JsonIgnore]
        public DeviceBasic BroadcastTemperatueBindDevice
        {
            // Returns null when ProjectGuid is empty or no project matches. When the stored Guid
            // is set and found in myDeviceList, it prefers the device matching Guid, subnet and
            // device ID, else a device that is the only one with that subnet and device ID.
            // Otherwise it takes the only physical device with that address, then the only virtual
            // one. For example, with the Guid empty and two physical devices at 1/20 but one
            // virtual device at 1/20, the virtual one is returned. Ambiguous matches give null.
            get
            {
                DeviceBasic bindDev = null;
                if (this.ProjectGuid != Guid.Empty)
                {
                    // Checks that a project exists before taking the first one; if several
                    // projects share the Guid, only the first is searched.
                    if (CsConst.myProjectList.Where(P => P.ProjectGuid == this.ProjectGuid).Count() > 0)
                    {
                        ProjectStruct pro = CsConst.myProjectList.Where(P => P.ProjectGuid == this.ProjectGuid).FirstOrDefault();
                        if (BroadcastTemperatueDeviceGuid != Guid.Empty && pro.myDeviceList.Where(P => P.DeviceGuid == BroadcastTemperatueDeviceGuid).Count() > 0)
                        {
                            if (pro.myDeviceList.Where(P => P.DeviceGuid == BroadcastTemperatueDeviceGuid && P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() > 0)
                            {
                                bindDev = pro.myDeviceList.Where(P => P.DeviceGuid == BroadcastTemperatueDeviceGuid && P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
                            }
                            else if (pro.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() == 1)
                            {
                                bindDev = pro.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
                            }
                        }
                        else
                          if (pro.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() == 1)
                        {
                            bindDev = pro.myDeviceList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
                        }
                        else if (pro.myVirtualDeviceBasicList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).Count() == 1)
                        {
                            bindDev = pro.myVirtualDeviceBasicList.Where(P => P.SubnetID == BroadcastSubnetID && P.DeviceID == BroadcastDeviceID).FirstOrDefault();
                        }
                    }
                }
                return bindDev;
            }
        }

        public byte BroadcastCompensation
        {
            get { return _BroadcastCompensation; }
            set
            {
                _BroadcastCompensation = value;
                this.NotifyPropertyChanged(_BroadcastCompensation, "BroadcastTemperature");
            }
        }

      

        /// <summary>
        /// Readable by anyone but settable only inside this class hierarchy, and it raises no
        /// notification.
        /// </summary>
        public byte CurrentBroadcastTemperature { get; protected set; }
        public string strCurrentBroadcastTempatureHighPrecision { get; set; }

        /// <summary>
        /// Notifies with a null value and an empty name rather than the "BroadcastHumidity" group
        /// name used by the humidity setters.
        /// </summary>
        public bool isSaveBroadcastHumidity
        {
            get
            {
                return _isSaveBroadcastHumidity;
            }
            set
            {
                _isSaveBroadcastHumidity = value;
                this.NotifyPropertyChanged(null, "");
            }
        }

        /// <summary>
        /// Opens the "BroadcastHumidity" group, shared by the humidity enable flag, the subnet and
        /// device IDs and the device Guid.
        /// </summary>
        public byte BroadcastHumidityEnable
        {
            get { return _BroadcastHumidityEnable; }
            set
            {
                _BroadcastHumidityEnable = value;
                this.NotifyPropertyChanged(_BroadcastHumidityEnable, "BroadcastHumidity");
            }
        }

        public byte BroadcastHumiditySubnetID
        {
            get { return _BroadcastHumiditySubnetID; }
            set
            {
                _BroadcastHumiditySubnetID = value;
                this.NotifyPropertyChanged(_BroadcastHumiditySubnetID, "BroadcastHumidity");
            }
        }

        public byte BroadcastHumidityDeviceID
        {
            get { return _BroadcastHumidityDeviceID; }
            set
            {
                _BroadcastHumidityDeviceID = value;
                this.NotifyPropertyChanged(_BroadcastHumidityDeviceID, "BroadcastHumidity");
            }
        }

        public Guid BroadcastHumidityDeviceGuid
        {
            get
            {
                return _BroadcastHumidityDeviceGuid;
            }
            set
            {
                _BroadcastHumidityDeviceGuid = value;
                this.NotifyPropertyChanged(_BroadcastHumidityDeviceGuid, "BroadcastHumidity");
            }
        }

        /// <summary>
        /// Clears the stored Guid before writing the address, so listeners of the three
        /// "BroadcastTemperature" notifications see no Guid, and later reads of
        /// BroadcastTemperatueBindDevice match by subnet and device ID alone. For example, (1, 20)
        /// resolves only if exactly one physical device, or failing that one virtual device, sits
        /// at 1/20.
        /// </summary>
        public void SetAllDeviceBroadcastTemperature(Byte bytSub, Byte bytDev)
        {
            BroadcastTemperatueDeviceGuid = Guid.Empty;
            BroadcastSubnetID = bytSub;
            BroadcastDeviceID = bytDev;
        }
    }
}
