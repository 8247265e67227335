/*
 * Holds the model of a multi-function panel: button and icon counts, byte-sized display and knob
 * settings, the protection and mood-light objects, list data in observable collections, capability
 * flags and a set of isSave* flags. Every setting property writes its private backing field first
 * and only then calls NotifyPropertyChanged with the new value and its own name, so a handler that
 * reads the property back already sees the new value. No setter compares the old and new values,
 * so assigning the same value still makes the call. The capability flags are plain auto-properties
 * with no notification, while the isSave* flags pass an empty name string instead of their own.
 */
using System;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 多功能面板的按键/图标数量、面板级设置及其保存标志、功能列表；
    /// 读写见 TorrivioMultiFunction(.ChannelRead/.ChannelSave/.PropertyRead/.PropertySave/.ReadConfig/.SaveConfig)的按属性号读取(ReadInfo)和保存(SaveInfo)
    /// </summary>
    public partial class TorrivioMultiFunction : PanelBasic
    {
        /// <summary>
        /// Each collection is created at declaration, so it is non-null from construction. The
        /// fields are public and not readonly, so assigning a new collection swaps the instance
        /// without any notification, and anything that kept the old instance goes on seeing the old
        /// contents.
        /// </summary>
        public ObservableCollection<LightBasic> myCommonLight = new ObservableCollection<LightBasic>();
        public ObservableCollection<CurtainChannelBasic> myCommonCurtain = new ObservableCollection<CurtainChannelBasic>();
        public ObservableCollection<OtherPageFunction> myCommonOther = new ObservableCollection<OtherPageFunction>();
        /// <summary>
        /// Adds, removes and replacements raise CollectionChanged, but edits made inside an item
        /// notify only if the item type itself does.
        /// </summary>
        public ObservableCollection<DragInfo> myPageDragIconInfoList = new ObservableCollection<DragInfo>();
        public ObservableCollection<PassWordInfo> myPassWordInfoList = new ObservableCollection<PassWordInfo>();
        public ObservableCollection<PanelAC.SensorInfo> EnviromentTarget = new ObservableCollection<PanelAC.SensorInfo>();
        /// <summary>
        /// EnviromentDisplay, ShortCutPage, ShortcutScene and KeyIndicatorLightInfo hold one raw
        /// byte per entry, each 0–255. Position in the collection is the only key, so inserting or
        /// removing an entry shifts the index of every later entry.
        /// </summary>
        public ObservableCollection<byte> EnviromentDisplay = new ObservableCollection<byte>();
        public ObservableCollection<byte> ShortCutPage = new ObservableCollection<byte>();
        public ObservableCollection<byte> ShortcutScene = new ObservableCollection<byte>();
        public ObservableCollection<byte> KeyIndicatorLightInfo = new ObservableCollection<byte>();
        /// <summary>
        /// 每页备注是否要保存(按页序号)
        /// </summary>
        public ObservableCollection<bool> SavePageRemarkFlag = new ObservableCollection<bool>();

        /// <summary>
        /// 防冻保护、超温保护
        /// </summary>
        public TempPortectObj FPSetting = new TempPortectObj();
        /// <summary>
        /// This is a separate instance from FPSetting, so the two protection settings share no
        /// state unless one field is reassigned to the other's object.
        /// </summary>
        public TempPortectObj OTPSetting = new TempPortectObj();
        /// <summary>
        /// 氛围灯
        /// </summary>
        public MoodLightObj MoodLight = new MoodLightObj();

        /// <summary>
        /// The backing fields and properties below follow one pattern: the getter returns the
        /// field, and the setter writes it before notifying. A byte holds 0–255, so a caller
        /// narrowing a larger int with an unchecked cast stores only the low 8 bits; for example,
        /// 300 becomes 44.
        /// </summary>
        private byte _LightButtonCount;
        /// <summary>
        /// 灯光按键数
        /// </summary>
        public byte LightButtonCount
        {
            get { return _LightButtonCount; }
            // The field is written first so that NotifyPropertyChanged receives the new count. The
            // name string has to be kept equal to the property name whenever the property is
            // renamed.
            set { _LightButtonCount = value; NotifyPropertyChanged(_LightButtonCount, "LightButtonCount"); }
        }
        /// <summary>
        /// CurtainButtonCount is not tied to myCommonCurtain.Count, and LightButtonCount is not
        /// tied to myCommonLight.Count; whoever fills them keeps them consistent.
        /// </summary>
        private byte _CurtainButtonCount;
        /// <summary>
        /// 窗帘按键数
        /// </summary>
        public byte CurtainButtonCount
        {
            get { return _CurtainButtonCount; }
            set { _CurtainButtonCount = value; NotifyPropertyChanged(_CurtainButtonCount, "CurtainButtonCount"); }
        }
        /// <summary>
        /// ButtonCount is stored on its own and is not computed from LightButtonCount,
        /// CurtainButtonCount or OtherButtonCount; nothing here keeps it equal to their sum.
        /// </summary>
        private byte _ButtonCount;
        /// <summary>
        /// 按键数
        /// </summary>
        public byte ButtonCount
        {
            get { return _ButtonCount; }
            set { _ButtonCount = value; NotifyPropertyChanged(_ButtonCount, "ButtonCount"); }
        }
        /// <summary>
        /// ACHVACCount, FHPanleCount, MusicThirdCount and FreshAirSysCount are independent counters
        /// with the same 0–255 range and no cross-checks between them.
        /// </summary>
        private byte _ACHVACCount;
        /// <summary>
        /// 空调数
        /// </summary>
        public byte ACHVACCount
        {
            get { return _ACHVACCount; }
            set { _ACHVACCount = value; NotifyPropertyChanged(_ACHVACCount, "ACHVACCount"); }
        }
        private byte _FHPanleCount;
        /// <summary>
        /// 地热数
        /// </summary>
        public byte FHPanleCount
        {
            get { return _FHPanleCount; }
            set { _FHPanleCount = value; NotifyPropertyChanged(_FHPanleCount, "FHPanleCount"); }
        }
        private byte _MusicThirdCount;
        /// <summary>
        /// 音乐数
        /// </summary>
        public byte MusicThirdCount
        {
            get { return _MusicThirdCount; }
            set { _MusicThirdCount = value; NotifyPropertyChanged(_MusicThirdCount, "MusicThirdCount"); }
        }
        private byte _FreshAirSysCount;
        /// <summary>
        /// 新风数
        /// </summary>
        public byte FreshAirSysCount
        {
            get { return _FreshAirSysCount; }
            set { _FreshAirSysCount = value; NotifyPropertyChanged(_FreshAirSysCount, "FreshAirSysCount"); }
        }
        /// <summary>
        /// OtherButtonCount is separate from myCommonOther.Count; nothing here keeps the two equal.
        /// </summary>
        private byte _OtherButtonCount;
        /// <summary>
        /// 其他页按键数
        /// </summary>
        public byte OtherButtonCount
        {
            get { return _OtherButtonCount; }
            set { _OtherButtonCount = value; NotifyPropertyChanged(_OtherButtonCount, "OtherButtonCount"); }
        }
        /// <summary>
        /// The brightness is stored as a raw byte; no scale and no limit below 255 is applied here.
        /// </summary>
        private byte _BingChuanBackBrightness;
        /// <summary>
        /// 冰川旗舰款背光亮度
        /// </summary>
        public byte BingChuanBackBrightness
        {
            get { return _BingChuanBackBrightness; }
            set { _BingChuanBackBrightness = value; NotifyPropertyChanged(_BingChuanBackBrightness, "BingChuanBackBrightness"); }
        }
        /// <summary>
        /// The byte is only stored and notified; what each value selects is not decided in this
        /// class.
        /// </summary>
        private byte _DateAndTime;
        /// <summary>
        /// 日期时间格式
        /// </summary>
        public byte DateAndTime
        {
            get { return _DateAndTime; }
            set { _DateAndTime = value; NotifyPropertyChanged(_DateAndTime, "DateAndTime"); }
        }
        /// <summary>
        /// HumidityCompensation is an unsigned byte, 0–255, and the setter does not clamp it.
        /// </summary>
        private byte _HumidityCompensation;
        /// <summary>
        /// 湿度补偿
        /// </summary>
        public byte HumidityCompensation
        {
            get { return _HumidityCompensation; }
            set { _HumidityCompensation = value; NotifyPropertyChanged(_HumidityCompensation, "HumidityCompensation"); }
        }
        /// <summary>
        /// The knob enable values are bytes rather than bools, so any non-zero value is stored as
        /// given instead of being reduced to true or false.
        /// </summary>
        private byte _KnobBuzzerEnable;
        /// <summary>
        /// 旋钮蜂鸣器使能
        /// </summary>
        public byte KnobBuzzerEnable
        {
            get { return _KnobBuzzerEnable; }
            set { _KnobBuzzerEnable = value; NotifyPropertyChanged(_KnobBuzzerEnable, "KnobBuzzerEnable"); }
        }
        /// <summary>
        /// KnobLightRingEnable and KnobLightRingBrightness are set separately: zeroing the
        /// brightness does not clear the enable byte, and clearing the enable byte does not zero
        /// the brightness.
        /// </summary>
        private byte _KnobLightRingEnable;
        /// <summary>
        /// 旋钮光圈使能
        /// </summary>
        public byte KnobLightRingEnable
        {
            get { return _KnobLightRingEnable; }
            set { _KnobLightRingEnable = value; NotifyPropertyChanged(_KnobLightRingEnable, "KnobLightRingEnable"); }
        }
        private byte _KnobLightRingBrightness;
        /// <summary>
        /// 旋钮光圈亮度
        /// </summary>
        public byte KnobLightRingBrightness
        {
            get { return _KnobLightRingBrightness; }
            set { _KnobLightRingBrightness = value; NotifyPropertyChanged(_KnobLightRingBrightness, "KnobLightRingBrightness"); }
        }
        private byte _ScreenHorizontalAndVertical;
        /// <summary>
        /// 屏幕横竖
        /// </summary>
        public byte ScreenHorizontalAndVertical
        {
            get { return _ScreenHorizontalAndVertical; }
            set { _ScreenHorizontalAndVertical = value; NotifyPropertyChanged(_ScreenHorizontalAndVertical, "ScreenHorizontalAndVertical"); }
        }
        /// <summary>
        /// ShortcutSceneEnable is a separate byte from the ShortcutScene collection, so setting one
        /// does not change the other.
        /// </summary>
        private byte _ShortcutSceneEnable;
        /// <summary>
        /// 快捷场景使能
        /// </summary>
        public byte ShortcutSceneEnable
        {
            get { return _ShortcutSceneEnable; }
            set { _ShortcutSceneEnable = value; NotifyPropertyChanged(_ShortcutSceneEnable, "ShortcutSceneEnable"); }
        }
        private byte _UIStyle;
        /// <summary>
        /// 界面样式
        /// </summary>
        public byte UIStyle
        {
            get { return _UIStyle; }
            set { _UIStyle = value; NotifyPropertyChanged(_UIStyle, "UIStyle"); }
        }
        /// <summary>
        /// VcomValue is kept as the raw byte, with no conversion in either direction.
        /// </summary>
        private byte _VcomValue;
        /// <summary>
        /// Vcom 值
        /// </summary>
        public byte VcomValue
        {
            get { return _VcomValue; }
            set { _VcomValue = value; NotifyPropertyChanged(_VcomValue, "VcomValue"); }
        }
        private byte _WakeUpEffectType;
        /// <summary>
        /// 唤醒效果
        /// </summary>
        public byte WakeUpEffectType
        {
            get { return _WakeUpEffectType; }
            set { _WakeUpEffectType = value; NotifyPropertyChanged(_WakeUpEffectType, "WakeUpEffectType"); }
        }
        /// <summary>
        /// The enable, brightness and sleep brightness values are three independent bytes, and no
        /// ordering between them is enforced.
        /// </summary>
        private byte _bytFuncSelectedHighLightEnable;
        /// <summary>
        /// 选中功能高亮使能
        /// </summary>
        public byte bytFuncSelectedHighLightEnable
        {
            get { return _bytFuncSelectedHighLightEnable; }
            set { _bytFuncSelectedHighLightEnable = value; NotifyPropertyChanged(_bytFuncSelectedHighLightEnable, "bytFuncSelectedHighLightEnable"); }
        }
        private byte _bytFuncSelectedHighLightBrightness;
        /// <summary>
        /// 选中功能高亮亮度
        /// </summary>
        public byte bytFuncSelectedHighLightBrightness
        {
            get { return _bytFuncSelectedHighLightBrightness; }
            set { _bytFuncSelectedHighLightBrightness = value; NotifyPropertyChanged(_bytFuncSelectedHighLightBrightness, "bytFuncSelectedHighLightBrightness"); }
        }
        private byte _bytFuncSelectedHighLightSleepBrightness;
        /// <summary>
        /// 选中功能高亮睡眠亮度
        /// </summary>
        public byte bytFuncSelectedHighLightSleepBrightness
        {
            get { return _bytFuncSelectedHighLightSleepBrightness; }
            set { _bytFuncSelectedHighLightSleepBrightness = value; NotifyPropertyChanged(_bytFuncSelectedHighLightSleepBrightness, "bytFuncSelectedHighLightSleepBrightness"); }
        }
        private byte _bytPanelLock;
        /// <summary>
        /// 面板锁
        /// </summary>
        public byte bytPanelLock
        {
            get { return _bytPanelLock; }
            set { _bytPanelLock = value; NotifyPropertyChanged(_bytPanelLock, "bytPanelLock"); }
        }
        /// <summary>
        /// bytScreePollingTime is a raw byte, so its largest value is 255.
        /// </summary>
        private byte _bytScreePollingTime;
        /// <summary>
        /// 屏幕轮询时间
        /// </summary>
        public byte bytScreePollingTime
        {
            get { return _bytScreePollingTime; }
            set { _bytScreePollingTime = value; NotifyPropertyChanged(_bytScreePollingTime, "bytScreePollingTime"); }
        }
        /// <summary>
        /// This int is wider than the two bytes it is carried in. A high byte of 1 and a low byte
        /// of 44 give 1×256+44 = 300, and the largest two-byte value is 65535, so anything above
        /// that or below 0 cannot be carried in that layout; the setter does not clamp.
        /// </summary>
        private int _MetalPanelStandbyDelayTime;
        /// <summary>
        /// 金属面板待机延时(两个字节，高位在前)
        /// </summary>
        public int MetalPanelStandbyDelayTime
        {
            get { return _MetalPanelStandbyDelayTime; }
            set { _MetalPanelStandbyDelayTime = value; NotifyPropertyChanged(_MetalPanelStandbyDelayTime, "MetalPanelStandbyDelayTime"); }
        }
        /// <summary>
        /// The field starts non-null, so reading the property before the first update never yields
        /// null; the setter itself accepts null.
        /// </summary>
        private string _CurrentHumidity = "";
        /// <summary>
        /// 当前湿度(显示用)
        /// </summary>
        public string CurrentHumidity
        {
            get { return _CurrentHumidity; }
            set { _CurrentHumidity = value; NotifyPropertyChanged(_CurrentHumidity, "CurrentHumidity"); }
        }

        /// <summary>
        /// 面板读回的功能能力(TorrivioMultiFunction.ReadConfig 读取时设置)
        /// </summary>
        public bool isHaveDecorativeLight { get; set; }
        /// <summary>
        /// Like the flag above, these capability flags are auto-properties: they start false, and
        /// changing them raises no notification, so a view of them has to be refreshed by other
        /// means.
        /// </summary>
        public bool isHaveFreshAirQueryEnable { get; set; }
        public bool isHaveKeyIndicatorLight { get; set; }
        public bool isHaveLightIcon { get; set; }
        public bool isHavePanelLock { get; set; }
        public bool isHavePassWordInfo { get; set; }
        public bool isHaveUIVersion { get; set; }
        public bool isHaveWakeUpControl { get; set; }
        public bool isShowUIStyle { get; set; }

        /// <summary>
        /// Every isSave* flag starts false and calls NotifyPropertyChanged with an empty name
        /// string rather than its own name, so a handler cannot tell from the name which flag
        /// changed.
        /// </summary>
        private bool _isSaveBingChuanScreenBrightness = false;
        public bool isSaveBingChuanScreenBrightness
        {
            get { return _isSaveBingChuanScreenBrightness; }
            set { _isSaveBingChuanScreenBrightness = value; NotifyPropertyChanged(_isSaveBingChuanScreenBrightness, ""); }
        }
        private bool _isSaveDateTimeFormat = false;
        public bool isSaveDateTimeFormat
        {
            get { return _isSaveDateTimeFormat; }
            set { _isSaveDateTimeFormat = value; NotifyPropertyChanged(_isSaveDateTimeFormat, ""); }
        }
        private bool _isSaveDecorativeLightInfo = false;
        public bool isSaveDecorativeLightInfo
        {
            get { return _isSaveDecorativeLightInfo; }
            set { _isSaveDecorativeLightInfo = value; NotifyPropertyChanged(_isSaveDecorativeLightInfo, ""); }
        }
        private bool _isSaveEnviromentDisplay = false;
        public bool isSaveEnviromentDisplay
        {
            get { return _isSaveEnviromentDisplay; }
            set { _isSaveEnviromentDisplay = value; NotifyPropertyChanged(_isSaveEnviromentDisplay, ""); }
        }
        private bool _isSaveEnviromentTarget = false;
        public bool isSaveEnviromentTarget
        {
            get { return _isSaveEnviromentTarget; }
            set { _isSaveEnviromentTarget = value; NotifyPropertyChanged(_isSaveEnviromentTarget, ""); }
        }
        private bool _isSaveFuncSelectedHighLight = false;
        public bool isSaveFuncSelectedHighLight
        {
            get { return _isSaveFuncSelectedHighLight; }
            set { _isSaveFuncSelectedHighLight = value; NotifyPropertyChanged(_isSaveFuncSelectedHighLight, ""); }
        }
        private bool _isSaveHumidityCompensation = false;
        public bool isSaveHumidityCompensation
        {
            get { return _isSaveHumidityCompensation; }
            set { _isSaveHumidityCompensation = value; NotifyPropertyChanged(_isSaveHumidityCompensation, ""); }
        }
        private bool _isSaveIRSensorSensitivity = false;
        public bool isSaveIRSensorSensitivity
        {
            get { return _isSaveIRSensorSensitivity; }
            set { _isSaveIRSensorSensitivity = value; NotifyPropertyChanged(_isSaveIRSensorSensitivity, ""); }
        }
        private bool _isSaveIRSensorSensitivityEnable = false;
        public bool isSaveIRSensorSensitivityEnable
        {
            get { return _isSaveIRSensorSensitivityEnable; }
            set { _isSaveIRSensorSensitivityEnable = value; NotifyPropertyChanged(_isSaveIRSensorSensitivityEnable, ""); }
        }
        private bool _isSaveKeyIndicatorLight = false;
        public bool isSaveKeyIndicatorLight
        {
            get { return _isSaveKeyIndicatorLight; }
            set { _isSaveKeyIndicatorLight = value; NotifyPropertyChanged(_isSaveKeyIndicatorLight, ""); }
        }
        private bool _isSaveKnobConfig = false;
        public bool isSaveKnobConfig
        {
            get { return _isSaveKnobConfig; }
            set { _isSaveKnobConfig = value; NotifyPropertyChanged(_isSaveKnobConfig, ""); }
        }
        private bool _isSaveMetalPanelStandbyDelayTime = false;
        public bool isSaveMetalPanelStandbyDelayTime
        {
            get { return _isSaveMetalPanelStandbyDelayTime; }
            set { _isSaveMetalPanelStandbyDelayTime = value; NotifyPropertyChanged(_isSaveMetalPanelStandbyDelayTime, ""); }
        }
        private bool _isSavePanelLock = false;
        public bool isSavePanelLock
        {
            get { return _isSavePanelLock; }
            set { _isSavePanelLock = value; NotifyPropertyChanged(_isSavePanelLock, ""); }
        }
        private bool _isSaveScreenHorizontalAndVertical = false;
        public bool isSaveScreenHorizontalAndVertical
        {
            get { return _isSaveScreenHorizontalAndVertical; }
            set { _isSaveScreenHorizontalAndVertical = value; NotifyPropertyChanged(_isSaveScreenHorizontalAndVertical, ""); }
        }
        private bool _isSaveScreenPollingTime = false;
        public bool isSaveScreenPollingTime
        {
            get { return _isSaveScreenPollingTime; }
            set { _isSaveScreenPollingTime = value; NotifyPropertyChanged(_isSaveScreenPollingTime, ""); }
        }
        private bool _isSaveShortcutPage = false;
        public bool isSaveShortcutPage
        {
            get { return _isSaveShortcutPage; }
            set { _isSaveShortcutPage = value; NotifyPropertyChanged(_isSaveShortcutPage, ""); }
        }
        private bool _isSaveShortcutScene = false;
        public bool isSaveShortcutScene
        {
            get { return _isSaveShortcutScene; }
            set { _isSaveShortcutScene = value; NotifyPropertyChanged(_isSaveShortcutScene, ""); }
        }
        private bool _isSaveUIStyle = false;
        public bool isSaveUIStyle
        {
            get { return _isSaveUIStyle; }
            set { _isSaveUIStyle = value; NotifyPropertyChanged(_isSaveUIStyle, ""); }
        }
        private bool _isSaveVcomValue = false;
        public bool isSaveVcomValue
        {
            get { return _isSaveVcomValue; }
            set { _isSaveVcomValue = value; NotifyPropertyChanged(_isSaveVcomValue, ""); }
        }
        /// <summary>
        /// isSaveWakeUpControlEnable and isSaveWakeUpEffect are separate flags, so marking one
        /// leaves the other false.
        /// </summary>
        private bool _isSaveWakeUpControlEnable = false;
        public bool isSaveWakeUpControlEnable
        {
            get { return _isSaveWakeUpControlEnable; }
            set { _isSaveWakeUpControlEnable = value; NotifyPropertyChanged(_isSaveWakeUpControlEnable, ""); }
        }
        /// <summary>
        /// Like the other flags, this one is reset by nothing in this class; once set to true it
        /// stays true until a caller assigns false.
        /// </summary>
        private bool _isSaveWakeUpEffect = false;
        public bool isSaveWakeUpEffect
        {
            get { return _isSaveWakeUpEffect; }
            set { _isSaveWakeUpEffect = value; NotifyPropertyChanged(_isSaveWakeUpEffect, ""); }
        }
    }
}
