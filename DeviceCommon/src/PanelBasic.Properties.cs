/*
 * Holds the panel-specific settings for a wall panel device, along with helpers that read and
 * write the panel's button-combination data over UDP. Most setting properties are paired with a
 * backing field and raise a change notification under a shared group name, so related values can
 * be tracked together. Matching isSave… flags record which groups still need writing.
 * Type-dependent getters derive key counts, page layout and image size from DeviceType lists.
 * BroadcastHumidityBindDevice resolves the stored humidity-source binding against the project in
 * CsConst.myProjectList, first by Guid and then by subnet/device address.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
        /// <summary>
        /// Resolves the device whose humidity this panel broadcasts, and returns null if no project
        /// matches ProjectGuid. With a known BroadcastHumidityDeviceGuid, a device matching Guid,
        /// subnet and ID wins; failing that, an address-only match counts only if it is unique.
        /// With no usable Guid, a unique address match in myDeviceList is tried, then one in
        /// myVirtualDeviceBasicList. An address shared by two or more devices therefore yields null
        /// rather than an arbitrary pick.
        /// </summary>
        [JsonIgnore]
        public DeviceBasic BroadcastHumidityBindDevice
        {
            get
            {
                DeviceBasic myDevice = null;
                if (ProjectGuid != Guid.Empty)
                {
                    if (CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).Count() > 0)
                    {
                        ProjectStruct myProject = CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).FirstOrDefault();
                        // The virtual device list is only consulted in the else branches, so it is
                        // skipped whenever the stored Guid is found among real devices.
                        if (BroadcastHumidityDeviceGuid != Guid.Empty && myProject.myDeviceList.Where(P => P.DeviceGuid == BroadcastHumidityDeviceGuid).Count() > 0)
                        {
                            if (myProject.myDeviceList.Where(P => P.DeviceGuid == BroadcastHumidityDeviceGuid && P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).Count() > 0)
                            {
                                myDevice = myProject.myDeviceList.Where(P => P.DeviceGuid == BroadcastHumidityDeviceGuid && P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).FirstOrDefault();
                            }
                            else if (myProject.myDeviceList.Where(P => P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).Count() == 1)
                            {
                                myDevice = myProject.myDeviceList.Where(P => P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).FirstOrDefault();
                            }
                        }
                        else if (myProject.myDeviceList.Where(P => P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).Count() == 1)
                        {
                            myDevice = myProject.myDeviceList.Where(P => P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).FirstOrDefault();
                        }
                        else if (myProject.myVirtualDeviceBasicList.Where(P => P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).Count() == 1)
                        {
                            myDevice = myProject.myVirtualDeviceBasicList.Where(P => P.SubnetID == BroadcastHumiditySubnetID && P.DeviceID == BroadcastHumidityDeviceID).FirstOrDefault();
                        }
                    }
                }
                return myDevice;
            }
        }
        /// <summary>
        /// Clears the Guid so the getter above falls back to matching by subnet and device ID
        /// alone.
        /// </summary>
        public void SetAllDeviceBroadcastHumidity(byte bytSub, byte bytDev)
        {
            BroadcastHumidityDeviceGuid = Guid.Empty;
            BroadcastHumiditySubnetID = bytSub;
            BroadcastHumidityDeviceID = bytDev;
        }
        /// <summary>
        /// The standby properties below all raise the same "StandbySetting" name, so a listener
        /// keyed on that name sees a change to any of them as one settings group.
        /// </summary>
        public byte StandbyDelayTime
        {
            get
            {
                return _StandbyDelayTime;
            }
            set
            {
                _StandbyDelayTime = value;
                NotifyPropertyChanged(_StandbyDelayTime, "StandbySetting");
            }
        }
        public byte StandbyBackLightBrightness
        {
            get
            {
                return _StandbyBackLightBrightness;
            }
            set
            {
                _StandbyBackLightBrightness = value;
                NotifyPropertyChanged(_StandbyBackLightBrightness, "StandbySetting");
            }
        }
        public byte StandbyDecorativeLightBrightness
        {
            get
            {
                return _StandbyDecorativeLightBrightness;
            }
            set
            {
                _StandbyDecorativeLightBrightness = value;
                NotifyPropertyChanged(_StandbyDecorativeLightBrightness, "StandbySetting");
            }
        }
        public byte StandbyScreenBrightness
        {
            get
            {
                return _StandbyScreenBrightness;
            }
            set
            {
                _StandbyScreenBrightness = value;
                NotifyPropertyChanged(_StandbyScreenBrightness, "StandbySetting");
            }
        }
        /// <summary>
        /// Plain flag without notification; set elsewhere to mark that the device supports the
        /// extra brightness settings.
        /// </summary>
        public bool isHaveOtherBrightnessSetting { get; set; }
        public byte StandbySwitchPage
        {
            get
            {
                return _StandbySwitchPage;
            }
            set
            {
                _StandbySwitchPage = value;
                NotifyPropertyChanged(_StandbySwitchPage, "StandbySetting");
            }
        }
        public byte StandbySwitchPageTime
        {
            get
            {
                return _StandbySwitchPageTime;
            }
            set
            {
                _StandbySwitchPageTime = value;
                NotifyPropertyChanged(_StandbySwitchPageTime, "StandbySetting");
            }
        }
        public byte SoundClick
        {
            get
            {
                return _SoundClick;
            }
            set
            {
                _SoundClick = value;
                NotifyPropertyChanged(_StandbySwitchPageTime, "StandbySetting");
            }
        }
        public byte StandbyStatusLightBrightness
        {
            get
            {
                return _StandbyStatusLightBrightness;
            }
            set
            {
                _StandbyStatusLightBrightness = value;
                NotifyPropertyChanged(_StandbyStatusLightBrightness, "StandbySetting");
            }
        }
        /// <summary>
        /// This property and the next two use the separate "OLEDStandbySetting" group rather than
        /// "StandbySetting".
        /// </summary>
        public byte StandbyStatusLightBrightnessForOLED
        {
            get
            {
                return _StandbyStatusLightBrightnessForOLED;
            }
            set
            {
                _StandbyStatusLightBrightnessForOLED = value;
                NotifyPropertyChanged(_StandbyStatusLightBrightnessForOLED, "OLEDStandbySetting");
            }
        }
        public byte OLEDONorOFFStatus
        {
            get
            {
                return _OLEDONorOFFStatus;
            }
            set
            {
                _OLEDONorOFFStatus = value;
                NotifyPropertyChanged(_OLEDONorOFFStatus, "OLEDStandbySetting");
            }
        }
        public byte OLEDWakeupSwitchPage
        {
            get
            {
                return _OLEDWakeupSwitchPage;
            }
            set
            {
                _OLEDWakeupSwitchPage = value;
                NotifyPropertyChanged(_OLEDWakeupSwitchPage, "OLEDStandbySetting");
            }
        }
        public byte TriggerWhenWakeUp
        {
            get
            {
                return _TriggerWhenWakeUp;
            }
            set
            {
                _TriggerWhenWakeUp = value;
                NotifyPropertyChanged(_TriggerWhenWakeUp, "StandbySetting");
            }
        }
        public byte TriggerKeyWhenIRWakeUp
        {
            get
            {
                return _TriggerKeyWhenIRWakeUp;
            }
            set
            {
                _TriggerKeyWhenIRWakeUp = value;
                NotifyPropertyChanged(_TriggerKeyWhenIRWakeUp, "StandbySetting");
            }
        }
        /// <summary>
        /// Raises two names: the standby group, plus "IRSensorSensitivityEnable" for anything whose
        /// enabled state depends on the sensor being on.
        /// </summary>
        public byte IRSensorEnable
        {
            get
            {
                return _IRSensorEnable;
            }
            set
            {
                _IRSensorEnable = value;
                NotifyPropertyChanged(_IRSensorEnable, "StandbySetting");
                NotifyPropertyChanged(_IRSensorEnable, "IRSensorSensitivityEnable");
            }
        }
        public byte IRSensorSensitivity
        {
            get
            {
                return _IRSensorSensitivity;
            }
            set
            {
                _IRSensorSensitivity = value;
                NotifyPropertyChanged(_IRSensorSensitivity, "StandbySetting");
                NotifyPropertyChanged(_IRSensorSensitivity, "IRSensorSensitivity");
            }
        }
        /// <summary>
        /// Has no notification, unlike the other sensor values, so changing it does not mark the
        /// standby group as changed.
        /// </summary>
        public byte DefaultIRSensorSensitivity
        {
            get
            {
                return _DefaultIRSensorSensitivity;
            }
            set
            {
                _DefaultIRSensorSensitivity = value;
            }
        }
        public byte VibrationSensor
        {
            get
            {
                return _VibrationSensor;
            }
            set
            {
                _VibrationSensor = value;
                NotifyPropertyChanged(_VibrationSensor, "StandbySetting");
            }
        }
        public byte WakeUpLightEffect
        {
            get
            {
                return _WakeUpLightEffect;
            }
            set
            {
                _WakeUpLightEffect = value;
                NotifyPropertyChanged(_WakeUpLightEffect, "StandbySetting");
            }
        }

        /// <summary>
        /// TimeFormat and DateFormat share the "TimeAndDateFormat" group name.
        /// </summary>
        public byte TimeFormat
        {
            get
            {
                return _TimeFormat;
            }
            set
            {
                _TimeFormat = value;
                NotifyPropertyChanged(_TimeFormat, "TimeAndDateFormat");
            }
        }
        public byte DateFormat
        {
            get
            {
                return _DateFormat;
            }
            set
            {
                _DateFormat = value;
                NotifyPropertyChanged(_DateFormat, "TimeAndDateFormat");
            }
        }
        public byte TemperatureUnit
        {
            get
            {
                return _TemperatureUnit;
            }
            set
            {
                _TemperatureUnit = value;
                NotifyPropertyChanged(_TemperatureUnit, "TemperatureUnit");
            }
        }
        public byte FZLanguageChoose
        {
            get
            {
                return _FZLanguageChoose;
            }
            set
            {
                _FZLanguageChoose = value;
                NotifyPropertyChanged(_FZLanguageChoose, "FZLanguageChoose");
            }
        }
        /// <summary>
        /// The three backlight values share the "BackChannellightDelayInfo" group name, which
        /// matches the isSaveBackChannellightDelayInfo flag below.
        /// </summary>
        public byte BacklightSleeporNormal
        {
            get { return _BacklightSleeporNormal; }
            set { _BacklightSleeporNormal = value; NotifyPropertyChanged(_BacklightSleeporNormal, "BackChannellightDelayInfo"); }
        }
        public byte BacklightNormalBrightness
        {
            get { return _BacklightNormalBrightness; }
            set { _BacklightNormalBrightness = value; NotifyPropertyChanged(_BacklightNormalBrightness, "BackChannellightDelayInfo"); }
        }
        public byte BacklightSleepDelay
        {
            get { return _BacklightSleepDelay; }
            set { _BacklightSleepDelay = value; NotifyPropertyChanged(_BacklightSleepDelay, "BackChannellightDelayInfo"); }
        }
        public byte WirelessBaseType
        {
            get { return _WirelessBaseType; }
            set { _WirelessBaseType = value; NotifyPropertyChanged(_WirelessBaseType, "WirelessBaseType"); }
        }
        /// <summary>
        /// Protection temperature and dimming memory share the "WirelessBaseProtection" group name.
        /// </summary>
        public byte WirelessBaseProtectionTemp
        {
            get { return _WirelessBaseProtectionTemp; }
            set { _WirelessBaseProtectionTemp = value; NotifyPropertyChanged(_WirelessBaseProtectionTemp, "WirelessBaseProtection"); }
        }
        public byte WirelessBaseDimmingMemory
        {
            get { return _WirelessBaseDimmingMemory; }
            set { _WirelessBaseDimmingMemory = value; NotifyPropertyChanged(_WirelessBaseDimmingMemory, "WirelessBaseProtection"); }
        }
        public byte TemperatureDisplayUnitType
        {
            get { return _TemperatureDisplayUnitType; }
            set { _TemperatureDisplayUnitType = value; NotifyPropertyChanged(_TemperatureDisplayUnitType, "TemperatureDisplayUnitType"); }
        }
        public byte TemperatureControlType
        {
            get { return _TemperatureControlType; }
            set { _TemperatureControlType = value; NotifyPropertyChanged(_TemperatureControlType, "TemperatureControlType"); }
        }
        public bool isSaveTemperatureControlType { get; set; }
        public byte FYPanleTempAndHumidityDisplayEnable
        {
            get { return _FYPanleTempAndHumidityDisplayEnable; }
            set { _FYPanleTempAndHumidityDisplayEnable = value; NotifyPropertyChanged(_FYPanleTempAndHumidityDisplayEnable, "FYPanleTempAndHumidityDisplayEnable"); }
        }
        public byte FYPanleTempAndHumidityDisplayType
        {
            get { return _FYPanleTempAndHumidityDisplayType; }
            set { _FYPanleTempAndHumidityDisplayType = value; NotifyPropertyChanged(_FYPanleTempAndHumidityDisplayType, "FYPanleTempAndHumidityDisplayType"); }
        }
        public string UIVersion { get; set; }
        public bool isSaveFYPanleTempAndHumidityDisplayType { get; set; }
        public bool isSaveFYPanleTempAndHumidityDisplayEnable { get; set; }
        public bool isSaveTemperatureDisplayUnitType { get; set; }
        /// <summary>
        /// DefaultValue(true) with JsonProperty means a missing or default value in the JSON is
        /// treated as true, depending on the serializer's default-value handling settings.
        /// </summary>
        [DefaultValue(true)]
        [JsonProperty]
        public bool isHaveWirelessBaseProtection { get; set; }
        [DefaultValue(true)]
        [JsonProperty]
        public bool isHaveWirelessBaseDimmingMemory { get; set; }
        public bool isSaveWirelessBaseProtection { get; set; }
        [DefaultValue(true)]
        [JsonProperty]
        public bool isHaveWirelessBaseTempBroadcast { get; set; }
        /// <summary>
        /// Builds a comma-separated list of 1-based sleep group numbers for display. It falls back
        /// to the localized text at myLanguageList[161] when SleepGroupList is empty, its first
        /// byte is not 1, or no bit is set. When the first byte is 1, the list must hold at least
        /// five entries.
        /// </summary>
        [JsonIgnore]
        public string strSleepGroupList
        {
            get
            {
                string strDisplay = "-";
                strDisplay = CommonUserControl.ControlCommonCscont.myLanguageList[161].CurrentDisplay;
                if (SleepGroupList.Count > 0 && SleepGroupList[0] == 1)
                {
                    string strList = "";
                    // Bytes 1 to 4 form a little-endian 32-bit mask. For example, bytes 0x05,0,0,0
                    // give mask 5, so bits 0 and 2 are set and the result is "1,3".
                    long totalGroup = SleepGroupList[1] + ((long)SleepGroupList[2] << 8) + ((long)SleepGroupList[3] << 16) + ((long)SleepGroupList[4] << 24);
                    for (int i = 0; i < 32; i++)
                    {
                        if ((totalGroup & (1 << i)) > 0)
                        {
                            strList += (i + 1).ToString() + ",";
                        }
                    }
                    // Drops the trailing comma left by the loop.
                    if (strList.Trim() != "") strDisplay = strList.Substring(0, strList.Length - 1);
                }
                return strDisplay;
            }
        }

        /// <summary>
        /// 获取面板是否是带显示屏的类型
        /// </summary>
        [JsonIgnore]
        public bool isTouchPanel
        {
            get
            {
                return (NormalPanelDeviceTypeList.NormalTouchButtonPanelDeviceType.Contains(DeviceType));
            }
        }

        [JsonIgnore]
        public bool RoundButtonPanel
        {
            get
            {
                return (NormalPanelDeviceTypeList.NormalRoundButtonPanelDeviceType.Contains(DeviceType));
            }
        }
        /// <summary>
        /// Number of keys the panel exposes, starting from intMaxValue. DLP panels multiply it by
        /// their page count (4, or 6 for the FZ DLP types), so an intMaxValue of 4 gives 16 or 24.
        /// The cast to byte wraps any product above 255. Enviro panels use a fixed 36 or 60, RCU
        /// and hotel host types use 1, and wireless gateways with buttons use 48.
        /// </summary>
        public byte MaxKey
        {
            get
            {
                byte bytCount = (byte)intMaxValue;
                byte bytTimes = 1;
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
                {
                    bytTimes = 4;
                    if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType)) bytTimes = 6;
                    bytCount = (byte)(bytCount * bytTimes);
                }
                else if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    bytCount = 36;
                    if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType)) bytCount = 60;
                }
                else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                {
                    bytCount = 1;
                }
                else if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType)) bytCount = 48;
                return bytCount;
            }
        }
        /// <summary>
        /// Pages on a DLP panel: 6 for FZ DLP types and 4 otherwise, matching the multiplier used
        /// in MaxKey.
        /// </summary>
        [JsonIgnore]
        public byte FunctionPageCount
        {
            get
            {
                byte bytValue = 4;
                if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType)) bytValue = 6;
                return bytValue;
            }
        }
        /// <summary>
        /// Buttons per DLP page: 6 for FZ types and 8 otherwise. Pages times buttons gives 36 or 32
        /// buttons in total.
        /// </summary>
        [JsonIgnore]
        public byte PageButtonCount
        {
            get
            {
                byte bytValue = 8;
                if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType)) bytValue = 6;
                return bytValue;
            }
        }
        [JsonIgnore]
        public byte CurrentSeletedPageIndex
        {
            get
            {
                return _CurrentSeletedPageIndex;
            }
            set
            {
                _CurrentSeletedPageIndex = value;
            }
        }
        /// <summary>
        /// Returns 5 for 60-button Enviro panels and 4 for all others.
        /// </summary>
        [JsonIgnore]
        public byte LihgtType
        {
            get
            {
                byte bytValue = 4;
                if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType)) bytValue = 5;
                return bytValue;
            }
        }
        /// <summary>
        /// Total button count for Enviro panels, kept consistent with the values that MaxKey
        /// assigns to Enviro types.
        /// </summary>
        [JsonIgnore]
        public byte ButtonSum
        {
            get
            {
                byte bytValue = 36;
                if (EnviroPanelDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType)) bytValue = 60;
                return bytValue;
            }
        }
        /// <summary>
        /// Each of these static lists returns a new array on every call, so a caller that modifies
        /// its copy does not affect other callers.
        /// </summary>
        [JsonIgnore]
        public static byte[] SimpleModeList
        {
            //简单显示
            get
            {
                return new byte[] { 0x01, 0x02, 0x03, 0x06, 0x08, 0x0F, 0x14 };
            }
        }
        [JsonIgnore]
        public static byte[] MultiStatusModeList
        {
            //多个灯
            get
            {
                return new byte[] { 0x09, 0x0A, 0x0B, 0x0E, 0x10, 0x11, 0x12, 0x13, 0x15 };
            }
        }
        //指示灯模式列表
        [JsonIgnore]
        public static byte[] WirelessRemoteValidMode
        {
            get
            {
                return new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x07 };
            }
        }
        /// <summary>
        /// Fixed width of 40 for DLP images; the height below changes with the panel type.
        /// </summary>
        [JsonIgnore]
        public int DLPImageWidth
        {
            get
            {
                int intValue = 40;
                return intValue;
            }
        }
        /// <summary>
        /// 14-button DLP types use a height of 48, and all others use 32.
        /// </summary>
        [JsonIgnore]
        public int DLPImageHeight
        {
            get
            {
                int intValue = 32;
                if (DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType)) intValue = 48;
                return intValue;
            }
        }
        public bool isSaveFZLanguageChoose
        {
            get
            {
                return _isSaveFZLanguageChoose;
            }
            set
            {
                _isSaveFZLanguageChoose = value;
                // The save flags pass an empty property name, so a listener sees only that
                // something changed, not which flag.
                NotifyPropertyChanged(_isSaveFZLanguageChoose, "");
            }
        }
        public bool isReadedButtonList
        {
            get { return _isReadedButtonList; }
            // Only this class can set it, so outside code can read whether the button list has
            // been loaded but cannot fake it.
            private set { _isReadedButtonList = value; NotifyPropertyChanged(_isReadedButtonList, ""); }
        }
        public bool isSaveSleepGroup
        {
            get { return _isSaveSleepGroup; }
            set { _isSaveSleepGroup = value; NotifyPropertyChanged(_isSaveSleepGroup, ""); }
        }
        public bool isSaveButtonMode
        {
            get { return _isSaveButtonMode; }
            set { _isSaveButtonMode = value; NotifyPropertyChanged(_isSaveButtonMode, ""); }
        }
        public bool isSaveButtonMode1 { get; set; }
        public bool isSaveButtonMode2 { get; set; }
        public bool isSaveButtonMode3 { get; set; }
        public bool isSaveButtonMode4 { get; set; }
        public bool isSaveButtonLEDStatus
        {
            get { return _isSaveButtonLEDStatus; }
            set { _isSaveButtonLEDStatus = value; NotifyPropertyChanged(_isSaveButtonLEDStatus, ""); }
        }
        public bool isSaveButtonDimmingEnableAndMemory
        {
            get { return _isSaveButtonDimmingEnableAndMemory; }
            set { _isSaveButtonDimmingEnableAndMemory = value; NotifyPropertyChanged(_isSaveButtonDimmingEnableAndMemory, ""); }
        }
        public bool isSaveButtonDimmingEnableAndMemory1 { get; set; }
        public bool isSaveButtonDimmingEnableAndMemory2 { get; set; }
        public bool isSaveButtonDimmingEnableAndMemory3 { get; set; }
        public bool isSaveButtonDimmingEnableAndMemory4 { get; set; }
        public bool isSaveButtonMutex
        {
            get { return _isSaveButtonMutex; }
            set { _isSaveButtonMutex = value; NotifyPropertyChanged(_isSaveButtonMutex, ""); }
        }
        public bool isSaveButtonLink
        {
            get { return _isSaveButtonLink; }
            set { _isSaveButtonLink = value; NotifyPropertyChanged(_isSaveButtonLink, ""); }
        }
        public bool isSavePanelBrightness
        {
            get { return _isSavePanelBrightness; }
            set { _isSavePanelBrightness = value; NotifyPropertyChanged(_isSavePanelBrightness, ""); }
        }
        public bool isSavePanelPressTime
        {
            get { return _isSavePanelPressTime; }
            set { _isSavePanelPressTime = value; NotifyPropertyChanged(_isSavePanelPressTime, ""); }
        }
        public bool isSaveBroadcastTemperature
        {
            get { return _isSaveBroadcastTemperature; }
            // These setters pass null as the value rather than the new flag; the property name is
            // empty as with the others.
            set { _isSaveBroadcastTemperature = value; NotifyPropertyChanged(null, ""); }
        }
        public bool isSaveStandbySetting
        {
            get { return _isSaveStandbySetting; }
            set { _isSaveStandbySetting = value; NotifyPropertyChanged(null, ""); }
        }
        public bool isSaveStandbySettingForOLED
        {
            get { return _isSaveStandbySettingForOLED; }
            set { _isSaveStandbySettingForOLED = value; NotifyPropertyChanged(null, ""); }
        }
        public bool isSaveTemperatureUnit
        {
            get { return _isSaveTemperatureUnit; }
            set { _isSaveTemperatureUnit = value; NotifyPropertyChanged(null, ""); }
        }
        public bool isSavePageEnableList
        {
            get { return _isSavePageEnableList; }
            set { _isSavePageEnableList = value; NotifyPropertyChanged(null, ""); }
        }
        public bool isSaveTimeAndDate
        {
            get { return _isSaveTimeAndDate; }
            set { _isSaveTimeAndDate = value; NotifyPropertyChanged(null, ""); }
        }
        public bool isSaveShortcutLink
        {
            get { return _isSaveShortcutLink; }
            set { _isSaveShortcutLink = value; NotifyPropertyChanged(_isSaveShortcutLink, ""); }
        }
        public bool isSaveSensitivity
        {
            get { return _isSaveSensitivity; }
            set { _isSaveSensitivity = value; NotifyPropertyChanged(_isSaveSensitivity, ""); }
        }
        public bool isSaveBackChannellightDelayInfo
        {
            get { return _isSaveBackChannellightDelayInfo; }
            set { _isSaveBackChannellightDelayInfo = value; NotifyPropertyChanged(_isSaveBackChannellightDelayInfo, ""); }
        }
        public bool isSaveButtonCombination
        {
            get { return _isSaveButtonCombination; }
            set { _isSaveButtonCombination = value; NotifyPropertyChanged(_isSaveButtonCombination, ""); }
        }
        public bool isHasReadBaseInfo { get; set; }
        public bool isSaveMechaniSwitchOFFDelay { get; set; }
        /// <summary>
        /// Reads the button groups with command 0x354F and fills ButtonCombination from the reply,
        /// starting at byte offset 25. It returns false only when the send or reply fails. If an
        /// exception is thrown after a successful send, it is caught and the method still returns
        /// true.
        /// </summary>
        public bool ReadFangYueButtonGroup()
        {
            try
            {
                byte[] bytDpara = null;
                if (HDLUDP.AddBufToSndList(ref bytDpara, 0x354F, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // The group count defaults to 4 and is narrowed to 1, 2 or 3 by the panel's
                    // type list. This determines how many reply bytes are read.
                    byte bytCount = 4;
                    if (NormalPanelDeviceTypeList.minWithButtonGroupPanelDeviceTypeWith1.Contains(DeviceType)) bytCount = 1;
                    else if (NormalPanelDeviceTypeList.minWithButtonGroupPanelDeviceTypeWith2.Contains(DeviceType)) bytCount = 2;
                    else if (NormalPanelDeviceTypeList.minWithButtonGroupPanelDeviceTypeWith3.Contains(DeviceType)) bytCount = 3;
                    else if (NormalPanelDeviceTypeList.minWithButtonGroupPanelDeviceTypeWith4.Contains(DeviceType)) bytCount = 4;
                    // Cleared only after a successful reply, so a failed read leaves the previous
                    // groups in place.
                    ButtonCombination.Clear();
                    for (int i = 0; i < bytCount; i++)
                    {
                        ButtonCombination.Add(bytDpara[25 + i]);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                }
                else
                    return false;
            }
            catch
            { }
            return true;
        }
        /// <summary>
        /// Writes ButtonCombination with command 0x354D. It sends on a Normal page read, or when
        /// isSaveButtonCombination is set. Otherwise it returns true without sending anything.
        /// </summary>
        public bool SaveFangYueButtonGroup(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.Normal || isSaveButtonCombination)
            {
                byte[] bytDpara = ButtonCombination.ToArray();
                if (HDLUDP.AddBufToSndList(ref bytDpara, 0x354D, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // Pause after the write before the caller sends its next command to the
                    // device.
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Reads button combinations for 8- and 14-button DLP panels and the FangZhi button series.
        /// Other device types return true without touching ButtonCombination.
        /// </summary>
        public bool ReadButtonCombinationInfo()
        {
            if ((DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType))
                || NormalPanelDeviceTypeList.NormalButtonPanelFangZhiSeries.Contains(DeviceType))
            {
                // Cleared before sending, so if the request fails and the method returns false,
                // the list is left empty.
                ButtonCombination.Clear();
                byte[] bytDpara = null;
                if (HDLUDP.AddBufToSndList(ref bytDpara, 0x196A, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // One byte for every two keys is read from offset 25, so a MaxKey of 32 reads
                    // 16 bytes.
                    for (int i = 0; i < MaxKey / 2; i++)
                    {
                        ButtonCombination.Add(bytDpara[25 + i]);
                    }
                    CommonFunction.TimeBetwnNext(50, this);
                    // A fresh read matches the device, so no pending save remains.
                    isSaveButtonCombination = false;
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the button combinations with command 0x196C for the same device types that
        /// ReadButtonCombinationInfo handles. It always sends a fixed-length buffer: 16 bytes, or
        /// 18 for FZ DLP types.
        /// </summary>
        public bool SaveButtonCombinationInfo()
        {
            if ((DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType))
                || NormalPanelDeviceTypeList.NormalButtonPanelFangZhiSeries.Contains(DeviceType))
            {
                byte[] bytDpara = new byte[16];
                // Entries beyond the buffer length are dropped, and missing ones stay zero. For
                // example, 7 entries fill bytes 0 to 6 and leave the other 9 bytes as zero.
                for (int i = 0; i < ButtonCombination.Count; i++)
                {
                    if (i < bytDpara.Length) bytDpara[i] = ButtonCombination[i];
                }
                if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
                {
                    // FZ DLP panels need the longer 18-byte buffer, so it is rebuilt from the list
                    // instead of extending the 16-byte one.
                    bytDpara = new byte[18];
                    for (int i = 0; i < ButtonCombination.Count; i++)
                    {
                        if (i < bytDpara.Length) bytDpara[i] = ButtonCombination[i];
                    }
                }
                if (HDLUDP.AddBufToSndList(ref bytDpara, 0x196C, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(50, this);
                    // Clearing the flag after a successful write stops a later save from resending
                    // the same data.
                    isSaveButtonCombination = false;
                }
                else
                    return false;
            }
            return true;
        }
    }
}
