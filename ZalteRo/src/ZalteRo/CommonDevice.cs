/*
 * Serializable data holders for panel, serial gateway and thermostat settings, plus static tables
 * of device type codes that decide which range checks and features apply. Most setting groups pair
 * a show flag with a save flag. Clamping setters and bit properties raise that save flag when they
 * correct a value or write a bit, and no code in these classes lowers it again. The UIStyle,
 * Language and bytBacklight setters look up the inherited DeviceType in
 * FourCunTouchPanleDeviceType at the moment of assignment, so DeviceType must be set first, and a
 * later change to it does not re-check stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    #region 公共基本信息

    /// <summary>
    /// Holds each panel setting with an isShow flag and an isSave flag. The clamping setters raise
    /// the save flag themselves when they change the value they were given, so a corrected value
    /// gets written back to the device.
    /// </summary>
    [Serializable]
    public class CommonBasicInfo : CommonPropetie
    {
        /// <summary>
        /// This flag is declared well above bytBacklight, the property it belongs to. That setter
        /// is the only code in the class that raises it, and it does so only when it replaces a
        /// value above 100.
        /// </summary>
        public bool isSaveBacklight = false;
        public bool isShowBacklight = false;
        /// <summary>
        /// The field starts at 0 and keeps that value until bytBacklight is assigned. Field
        /// initialisation does not go through the setter, so the range check first applies on
        /// assignment.
        /// </summary>
        private byte _bytBacklight;

        /// <summary>
        /// A bare field with no setter, so any byte from 0 to 255 is stored as given. Writing it
        /// does not touch isSaveHumidity or isShowHumidity.
        /// </summary>
        public byte bytHumidity;
        public bool isSaveTemperatureBroadcast = false;
        public bool isShowTemperatureBroadcast = false;

        public bool isSaveHumidity = false;
        public bool isShowHumidity = false;

        public bool isShowShortCut = false;
        public bool isSaveShortCut = false;

        public bool isShowLinkPage = false;
        public bool isSaveLinkPage = false;
        /// <summary>
        /// StandbyTime and ScreenTime wrap these ints with no range check. Negative or very large
        /// values are kept, and no save flag is raised for them, so the caller must set
        /// isSaveStandbyTime or isSaveScreenTime itself.
        /// </summary>
        private int _StandbyTime;

        public bool isSaveStandbyTime = false;
        public bool isShowStandbyTime = false;
        private int _ScreenTime;

        public bool isSaveScreenTime = false;
        public bool isShowScreenTime = false;
        /// <summary>
        /// _UIStyle and _Language start at 0, which lies inside every range their setters allow.
        /// </summary>
        private byte _UIStyle;

        public bool isSaveUIStyle = false;
        public bool isShowUIStyle = false;
        private byte _Language;

        public bool isSaveLanguage = false;
        public bool isShowLanguage = false;

        #region 页面可用

        public bool isShowPageEnable = false;
        public bool isSavePageEnable = false;

        #endregion

        #region 日期时间基本信息

        public bool isShowDateAndTime = false;
        public bool isSaveDateAndTime = false;

        #endregion

        #region 环境基本信息

        public bool isShowEnviroment = false;
        public bool isSaveEnviroment = false;

        #endregion

        #region 屏幕方向

        public bool isShowScreenDirection = false;
        public bool isSaveScreenDirection = false;

        #endregion

        #region 模拟广播基本信息

        public bool isSaveAnalogBroadcastInfo = false;
        public bool isShowAnalogBroadcastInfo = false;

        #endregion

        #region 节能模式基本信息

        public bool isSaveSleepMode = false;
        public bool isShowSleepMode = false;

        #endregion

        #region 环境感应汇报对象基本信息

        public bool isShowEnviromentTargetDevice = false;
        public bool isSaveEnviromentTargetDevice = false;

        #endregion

        #region 管理密码

        /// <summary>
        /// These password switches are plain fields that no property here reads or writes. The
        /// password bytes live in arayPassword and araySystemPagePassword, which stay null until
        /// assigned.
        /// </summary>
        public bool isUniversalPasswordEnable = false;
        public bool isPasswordEnable = false;

        /// <summary>
        /// No setter in this class raises isSavePassword or isSaveSystemPagePassword, so whoever
        /// edits a password must set these flags.
        /// </summary>
        public bool isSavePassword = false;
        public bool isShowPassword = false;

        public bool isSystemPageUniversalPasswordEnable = false;
        public bool isSystemPagePasswordEnable = false;
        public bool isSaveSystemPagePassword = false;
        public bool isShowSystemPagePassword = false;

        #endregion

        #region 彩色面板基本信息

        /// <summary>
        /// Auto-properties without initialisers, so all four arrays start null. The bitPage getters
        /// cope with a null arayPageEnable, but the setters do not.
        /// </summary>
        public byte[] arayTemperatureBroadcast { get; set; }
        public byte[] arayShortCut { get; set; }
        public byte[] arayLinkPage { get; set; }
        public byte[] arayPageEnable { get; set; }

        public int StandbyTime
        {
            // A plain pass-through with no validation, unlike UIStyle and Language below.
            get { return _StandbyTime; }
            set { _StandbyTime = value; }
        }

        public int ScreenTime
        {
            get { return _ScreenTime; }
            set { _ScreenTime = value; }
        }

        public byte UIStyle
        {
            get { return _UIStyle; }
            set
            {
                // The value is stored before it is checked, so for checked device types the getter
                // never returns a style above 1.
                _UIStyle = value;
                // Only panels listed in intFourCunTouchPanleDeviceType are range-checked; on
                // those, any style above 1 becomes 0 and isSaveUIStyle is set so the corrected
                // value is written back. Other device types keep whatever byte was assigned.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    // Example: with DeviceType 0x0872, assigning 2 stores 0 and raises the flag,
                    // while 1 is kept unflagged. 0x0433 appears in
                    // intTheWholeCommonProtocolDeviceType but not in
                    // intFourCunTouchPanleDeviceType, so that type keeps any style byte.
                    if (_UIStyle > 1)
                    {
                        _UIStyle = 0;
                        isSaveUIStyle = true;
                    }
                }
            }
        }

        public byte Language
        {
            get { return _Language; }
            set
            {
                _Language = value;
                // The language limit depends on which lists DeviceType is in: 0..15 for
                // intPanelNeedMoreLanguageWithNewVersion, 0..11 for the rest of
                // intPanelNeedMoreLanguage, and 0..3 for other panels. An out-of-range value
                // resets to 0 and sets isSaveLanguage. Devices outside
                // intFourCunTouchPanleDeviceType are never checked.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    // The nesting order matters: intPanelNeedMoreLanguageWithNewVersion is checked
                    // only inside intPanelNeedMoreLanguage, so a type listed only in the first
                    // would fall through to the 0..3 limit. 0x08D8 and 0x08F1 are in both, so they
                    // get the 0..15 range.
                    if (FourCunTouchPanleDeviceType.intPanelNeedMoreLanguage.Contains(DeviceType))
                    {
                        if (FourCunTouchPanleDeviceType.intPanelNeedMoreLanguageWithNewVersion.Contains(DeviceType))
                        {
                            // Example: with DeviceType 0x08D8, 15 is kept and 16 becomes 0 with
                            // isSaveLanguage raised.
                            if (_Language > 15)
                            {
                                _Language = 0;
                                isSaveLanguage = true;
                            }
                        }
                        else
                        {
                            // Example: 0x08D7 takes this branch, so 12 becomes 0. It is also
                            // listed in intPanelWithMoreLanguageSettingDeviceTypeList, but this
                            // setter never consults that list.
                            if (_Language > 11)
                            {
                                _Language = 0;
                                isSaveLanguage = true;
                            }
                        }
                    }
                    else if (_Language > 3)
                    {
                        // Example: 0x0872 is in intFourCunTouchPanleDeviceType but not in
                        // intPanelNeedMoreLanguage, so 4 lands here and becomes 0, while 3 is
                        // kept.
                        _Language = 0;
                        isSaveLanguage = true;
                    }
                }
            }
        }

        /// <summary>
        /// Raw bytes with no accessor logic. Writing this property does not raise
        /// isSaveEnviromentTargetDevice.
        /// </summary>
        public byte[] arayEnviromentTargetDevice { get; set; }

        #endregion

        #region 通用密码基本信息

        /// <summary>
        /// Holds the password bytes as given. Nothing here checks their length or content.
        /// </summary>
        public byte[] arayPassword { get; set; }

        #endregion

        #region 系统页面单独密码

        public byte[] araySystemPagePassword { get; set; }

        #endregion

        /// <summary>
        /// The field starts at 0, which is within range. Only assignments through bytSleeplight are
        /// clamped.
        /// </summary>
        private byte _bytSleeplight;

        /// <summary>
        /// This switch is independent of bytSleeplight, so setting a brightness does not enable
        /// sleep light, and the reverse is also true.
        /// </summary>
        public bool isEnableSleepLight = false;

        /// <summary>
        /// The limit itself is kept: assigning exactly 20 stores 20 and leaves this flag untouched.
        /// </summary>
        public bool isSaveSleeplight = false;

        public bool isShowSleeplight = false;

        public byte bytSleeplight
        {
            get { return _bytSleeplight; }
            set
            {
                _bytSleeplight = value;
                // Unlike the other setters, sleep light is clamped to the top of its range: 25
                // becomes 20, not 0. isSaveSleeplight is set only when clamping happens.
                if (_bytSleeplight > 20)
                {
                    _bytSleeplight = 20;
                    isSaveSleeplight = true;
                }
            }
        }

        public bool isSaveTemperatureBroadcastHighPrecision = false;

        public bool isShowTemperatureBroadcastHighPrecision = false;

        /// <summary>
        /// Starts null. It is separate from arayTemperatureBroadcast, and nothing here copies
        /// values between the two.
        /// </summary>
        public byte[] arayTemperatureBroadcastHighPrecision { get; set; }
        /// <summary>
        /// Has no initialiser, so it is null until a list is assigned. Each entry carries its own
        /// bytChannelID, and nothing here checks entries for duplicate IDs or for order.
        /// </summary>
        public List<BackLightRGBInfo> myBacklightChannelInfo;

        public bool isSaveBacklightRGB = false;

        public bool isShowBacklightRGB = false;

        /// <summary>
        /// A plain field rather than a property, so it is null until assigned. No code in this
        /// class raises isSaveWhiteBalance when it changes.
        /// </summary>
        public byte[] arayButtonBalance;

        public bool isSaveWhiteBalance = false;

        public bool isShowWhiteBalance = false;

        public byte bytBacklight
        {
            get { return _bytBacklight; }
            set
            {
                _bytBacklight = value;
                // Types in intIxrarenPanelDeviceTypeList skip the 0..100 check and keep any
                // backlight byte. On all other types, a value such as 150 becomes 0 rather than
                // 100, and isSaveBacklight is set.
                if (!FourCunTouchPanleDeviceType.intIxrarenPanelDeviceTypeList.Contains(DeviceType))
                {
                    // Exactly 100 is kept. Unlike UIStyle, this check also applies to 0x0433 and
                    // to types in no list at all, because only membership in
                    // intIxrarenPanelDeviceTypeList exempts a device.
                    if (_bytBacklight > 100)
                    {
                        _bytBacklight = 0;
                        isSaveBacklight = true;
                    }
                }
            }
        }

        private byte _bytTimeDisplayMode;

        /// <summary>
        /// Shared by bytTimeDisplayMode and bytDateDisplayMode. Either setter can raise it, and
        /// neither can clear it.
        /// </summary>
        public bool isSaveTimeAndDateDisplayMode = false;

        private byte _bytDateDisplayMode;

        public bool isShowTimeAndDateDisplayMode = false;

        public byte bytTimeDisplayMode
        {
            get { return _bytTimeDisplayMode; }
            set
            {
                // Example: 1 is kept unflagged, while 2 becomes 0 and raises the shared flag.
                _bytTimeDisplayMode = value;
                // Only 0 and 1 are kept; 2..255 reset to 0 and set the shared time and date save
                // flag.
                if (_bytTimeDisplayMode > 1)
                {
                    _bytTimeDisplayMode = 0;
                    isSaveTimeAndDateDisplayMode = true;
                }
            }
        }

        public byte bytDateDisplayMode
        {
            get { return _bytDateDisplayMode; }
            set
            {
                // Example: 24 is kept unflagged, while 25 becomes 0 and raises the shared flag.
                _bytDateDisplayMode = value;
                // Date display mode accepts 0..24. Anything larger resets to 0 and sets the save
                // flag it shares with bytTimeDisplayMode, so either field going out of range marks
                // both for saving.
                if (_bytDateDisplayMode > 24)
                {
                    _bytDateDisplayMode = 0;
                    isSaveTimeAndDateDisplayMode = true;
                }
            }
        }

        private byte _bytTemperatureAccuracy;

        public bool isShowTemperatureAccuracy = false;

        public bool isSaveTemperatureAccuracy = false;

        public byte bytTemperatureAccuracy
        {
            get { return _bytTemperatureAccuracy; }
            set
            {
                // Example: 1 is kept, while 2 becomes 0 and raises isSaveTemperatureAccuracy.
                _bytTemperatureAccuracy = value;
                // Accuracy is a 0/1 choice. Larger values reset to 0 and set
                // isSaveTemperatureAccuracy.
                if (_bytTemperatureAccuracy > 1)
                {
                    _bytTemperatureAccuracy = 0;
                    isSaveTemperatureAccuracy = true;
                }
            }
        }

        #region 彩色面板页面可用

        /// <summary>
        /// Bits 0..7 of arayPageEnable[0] back bitPage1..bitPage8; for example, pages 1 and 3
        /// enabled give 0x05. The getter returns false when the array is null or empty, but the
        /// setter indexes it directly, so the array must hold at least one byte before it is
        /// assigned. Every assignment sets isSavePageEnable, even when the bit does not change.
        /// </summary>
        public bool bitPage1
        {
            get
            {
                // A null or empty array reports false, the same as a cleared bit, so the getter
                // cannot tell "no data" from "disabled".
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Example: with arayPageEnable[0] = 0x05, bitPage1 and bitPage3 read true and
                    // bitPage2 reads false.
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 0) == 1;
                }
                return result;
            }
            set
            {
                // A read-modify-write on element 0 only, so the other seven bits and any later
                // elements are preserved. Example: 0x05 with bitPage2 set to true becomes 0x07.
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 0);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 0);

                // The flag is raised even when the bit already held the requested value, such as
                // setting bitPage1 true on 0x05.
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 1, so 0x02 alone means only page 2 is enabled.
        /// </summary>
        public bool bitPage2
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 1) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 1);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 1);

                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 2. Clearing it on 0x07 leaves 0x03.
        /// </summary>
        public bool bitPage3
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 2) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 2);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 2);

                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 3, whose mask is 0x08.
        /// </summary>
        public bool bitPage4
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 3) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 3);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 3);

                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 4, whose mask is 0x10.
        /// </summary>
        public bool bitPage5
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 4) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 4);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 4);

                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 5, whose mask is 0x20.
        /// </summary>
        public bool bitPage6
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 5) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 5);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 5);

                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 6, whose mask is 0x40.
        /// </summary>
        public bool bitPage7
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 6) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 6);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 6);

                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// Maps to bit 7, the top bit of element 0, whose mask is 0x80. No property here reads
        /// arayPageEnable[1] or any later element.
        /// </summary>
        public bool bitPage8
        {
            get
            {
                bool result = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayPageEnable[0], 7) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 7);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 7);

                isSavePageEnable = true;
            }
        }

        #endregion

        #region 4寸触摸屏日期和时间显示

        #region 日期时间基本信息

        /// <summary>
        /// Starts null. Bits 3 to 7 of element 0 have no property here, and the three setters leave
        /// them as they are.
        /// </summary>
        public byte[] arayDateAndTime { get; set; }

        /// <summary>
        /// arayDateAndTime[0] packs week (bit 0), time (bit 1) and date (bit 2); week and date
        /// shown without time gives 0x05. The setter needs a non-empty array, and every write sets
        /// isSaveDateAndTime.
        /// </summary>
        public bool bitWeek
        {
            get
            {
                bool result = false;
                if (arayDateAndTime != null && arayDateAndTime.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayDateAndTime[0], 0) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayDateAndTime[0] = RENVETOSysPF.SetBit(arayDateAndTime[0], 0);
                else
                    arayDateAndTime[0] = RENVETOSysPF.ClearBit(arayDateAndTime[0], 0);

                isSaveDateAndTime = true;
            }
        }

        /// <summary>
        /// Example: turning time on over 0x05 gives 0x07, and turning it off again gives 0x05.
        /// </summary>
        public bool bitTime
        {
            get
            {
                bool result = false;
                if (arayDateAndTime != null && arayDateAndTime.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayDateAndTime[0], 1) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayDateAndTime[0] = RENVETOSysPF.SetBit(arayDateAndTime[0], 1);
                else
                    arayDateAndTime[0] = RENVETOSysPF.ClearBit(arayDateAndTime[0], 1);

                isSaveDateAndTime = true;
            }
        }

        /// <summary>
        /// Clearing the date bit on 0x07 leaves 0x03, with week and time still shown.
        /// </summary>
        public bool bitDate
        {
            get
            {
                bool result = false;
                if (arayDateAndTime != null && arayDateAndTime.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayDateAndTime[0], 2) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayDateAndTime[0] = RENVETOSysPF.SetBit(arayDateAndTime[0], 2);
                else
                    arayDateAndTime[0] = RENVETOSysPF.ClearBit(arayDateAndTime[0], 2);

                isSaveDateAndTime = true;
            }
        }

        #endregion

        #endregion

        #region 4寸触摸屏环境传感器显示选项

        /// <summary>
        /// Starts null. Only bits 0 to 5 of element 0 are exposed, and bits 6 and 7 pass through
        /// the setters unchanged.
        /// </summary>
        public byte[] arayEnviroment { get; set; }

        /// <summary>
        /// Bits 0..5 of arayEnviroment[0] back bitEnviro1..bitEnviro6. The getter tolerates a null
        /// or empty array and the setter does not. Any write sets isSaveEnviroment.
        /// </summary>
        public bool bitEnviro1
        {
            get
            {
                bool result = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayEnviroment[0], 0) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 0);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 0);

                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// Maps to bit 1. Example: setting it on 0x01 gives 0x03.
        /// </summary>
        public bool bitEnviro2
        {
            get
            {
                bool result = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayEnviroment[0], 1) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 1);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 1);

                isSaveEnviroment = true;
            }
        }

        public bool bitEnviro3
        {
            get
            {
                bool result = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayEnviroment[0], 2) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 2);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 2);

                isSaveEnviroment = true;
            }
        }

        public bool bitEnviro4
        {
            get
            {
                bool result = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayEnviroment[0], 3) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 3);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 3);

                isSaveEnviroment = true;
            }
        }

        public bool bitEnviro5
        {
            get
            {
                bool result = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayEnviroment[0], 4) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 4);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 4);

                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// Maps to bit 5 (mask 0x20), the highest bit any bitEnviro property uses.
        /// </summary>
        public bool bitEnviro6
        {
            get
            {
                bool result = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayEnviroment[0], 5) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 5);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 5);

                isSaveEnviroment = true;
            }
        }

        #endregion

        #region 4寸触摸屏屏幕方向

        /// <summary>
        /// Has no range check and raises no flag, so isSaveScreenDirection must be set by the
        /// caller.
        /// </summary>
        public byte bytScreenDirection { get; set; }

        #endregion

        #region 模拟广播

        /// <summary>
        /// Raw bytes with no accessor logic. Writing this property does not raise
        /// isSaveAnalogBroadcastInfo.
        /// </summary>
        public byte[] arayAnalogBroadcastInfo { get; set; }

        #endregion

        #region 节能模式

        /// <summary>
        /// Starts null. SleepModeEnable indexes element 0 with no null check, so this array must be
        /// assigned before that property is read or written.
        /// </summary>
        public byte[] araySleepMode { get; set; }

        /// <summary>
        /// 节能模式使能
        /// </summary>
        public bool SleepModeEnable
        {
            // Only exactly 0x01 counts as enabled, so any other byte reads as disabled. Both
            // accessors index araySleepMode directly, so it must be non-null and non-empty first.
            // This setter does not raise isSaveSleepMode.
            get { return araySleepMode[0] == 0x01; }
            // The setter writes only 0x00 or 0x01 and overwrites any other byte in element 0.
            // Example: 0x02 reads as false, and assigning false then stores 0x00.
            set
            {
                if (value)
                    araySleepMode[0] = 0x01;
                else
                    araySleepMode[0] = 0x00;
            }
        }

        #endregion

        #region 液晶色温

        public bool isSaveVcomValue = false;
        /// <summary>
        /// An auto-property with no range check, and writing it does not raise isSaveVcomValue.
        /// </summary>
        public byte VcomValue { get; set; }
        public bool isShowVersion = false;

        public string sVersion = "";
        #endregion
    }

    /// <summary>
    /// RGB colour for one backlight channel, identified by bytChannelID.
    /// </summary>
    [Serializable]
    public class BackLightRGBInfo
    {
        /// <summary>
        /// Each colour component is a full byte from 0 to 255, and nothing here clamps it.
        /// </summary>
        public byte bytChannelID;
        public byte bytR;
        public byte bytG;
        public byte bytB;
    }

    #endregion

    #region 通用设备信道属性

    /// <summary>
    /// 蜂鸣器继电器信道属性
    /// </summary>
    [Serializable]
    public class FHRelayChannelPropertie
    {
        /// <summary>
        /// ID starts null and Enable starts false. None of these properties validates its value.
        /// </summary>
        public string ID { get; set; }

        public bool Enable { get; set; }

        public byte SubnetID { get; set; }

        public byte DeviceID { get; set; }

        public byte Channel { get; set; }

        /// <summary>
        /// A separate bool. No property here combines it with Channel or Enable.
        /// </summary>
        public bool Inversion { get; set; }
    }

    /// <summary>
    /// 公共基本通道属性
    /// </summary>
    [Serializable]
    public class CommonChannelPropetie
    {
        /// <summary>
        /// Enable is a raw byte here, unlike the bool in FHRelayChannelPropertie.
        /// </summary>
        public byte Enable { get; set; }

        /// <summary>
        /// All values are unchecked bytes that default to 0.
        /// </summary>
        public byte SubnetID { get; set; }

        public byte DeviceID { get; set; }


        public byte LargeType { get; set; }

        public byte SmallType { get; set; }


        public byte Channel { get; set; }
    }

    #endregion

    #region 通用RS232基本设备信息

    /// <summary>
    /// Serial gateway settings. Each group pairs a show flag with a save flag around its data
    /// object; the data objects are created here, so they start non-null.
    /// </summary>
    [Serializable]
    public class CommonRS232 : CommonPropetie
    {
        /// <summary>
        /// Has no initialiser, but a bool field defaults to false, the same as the explicit "=
        /// false" used on the other flags.
        /// </summary>
        public bool isSaveChannelPropetie;

        #region 通讯格式

        public bool ShowRs232mode = false;
        /// <summary>
        /// Created with every field at its default, so Baudrate reads 0 until it is filled in.
        /// </summary>
        public RS232Mode Rs232mode = new RS232Mode();

        public bool isSaveRs232mode = false;

        #endregion

        #region 设备通道属性

        public bool ShowTargetChannelPropetie = false;
        /// <summary>
        /// Allocated here, so reads of its bytes return 0 rather than throwing. No save flag in
        /// this region is tied to it.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();

        #endregion

        #region 第三方地址

        public bool showTheThirdPartAddress = false;
        /// <summary>
        /// The object exists from the start, but its TheThirdPartAddress array is still null and
        /// its Type is 0.
        /// </summary>
        public RS232TheThirdPartAddress theThirdPartAddress = new RS232TheThirdPartAddress();

        public bool isSavedTheThirdPartAddress = false;

        #endregion

        #region 4路电平输出

        /// <summary>
        /// LevelCount and the length of LevelOutput are separate values, and nothing here keeps
        /// them in step.
        /// </summary>
        public byte LevelCount { get; set; }
        /// <summary>
        /// Starts null while LevelCount starts at 0. A caller that reads LevelCount entries must
        /// allocate LevelOutput first.
        /// </summary>
        public byte[] LevelOutput { get; set; }

        public bool showLevelOutput = false;

        public bool isSaveLevelOutput = false;

        #endregion
    }

    /// <summary>
    /// PASS调试三方地址
    /// </summary>
    [Serializable]
    public class RS232TheThirdPartAddress
    {
        /// <summary>
        /// The initialiser sets the field directly, bypassing the clamp, and 0 is a value the
        /// setter would keep anyway.
        /// </summary>
        private byte _Type = 0;

        public byte Type
        {
            get { return _Type; }
            set
            {
                // Example: 0 stays 0, 1 stays 1 and 200 becomes 1. This clamps to the top of the
                // range, unlike most setters in CommonBasicInfo, which reset to 0.
                _Type = value;
                // Type is held to 0 or 1; any value of 1 or more is stored as 1. No save flag is
                // raised here.
                if (_Type >= 1)
                {
                    _Type = 1;
                }
            }
        }

        /// <summary>
        /// Length is independent of TheThirdPartAddress.Length, and nothing here keeps the two
        /// equal.
        /// </summary>
        public byte Length { get; set; }

        /// <summary>
        /// 设备编写的PASS指令
        /// </summary>
        public string[] TheThirdPartAddress { get; set; }
    }

    /// <summary>
    /// RS232通讯模块
    /// </summary>
    [Serializable]
    public class RS232Mode
    {
        /// <summary>
        /// 波特率
        /// </summary>
        public int Baudrate { get; set; }

        /// <summary>
        /// 奇偶校验位
        /// </summary>
        public byte Paritybit { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public byte Databit { get; set; }

        /// <summary>
        /// 停止位
        /// </summary>
        public byte Stopbit { get; set; }
    }

    #endregion

    #region 通用温湿度传感器设备信息

    /// <summary>
    /// Holds thermostat sensor settings with show and save flags. Its only range checks are the two
    /// compensation setters, which test no device type. Display options are bits in
    /// arayDisplayEnable, and the source arrays are raw bytes.
    /// </summary>
    [Serializable]
    public class CommonThermostat : CommonPropetie
    {
        #region 显示选项（新）

        public bool isShowDisplayEnable = false;
        public bool isSaveDisplayEnable = false;
        /// <summary>
        /// Both compensation fields start at 0, which lies outside 92 to 108. Until a setter runs,
        /// the getters return that 0 without raising a flag.
        /// </summary>
        private byte _bytCompensateT;
        private byte _bytCompensateH;

        /// <summary>
        /// Bit 0 of arayDisplayEnable[0] shows temperature and bit 1 shows humidity, so both on
        /// gives 0x03. The setter needs a non-empty array and always sets isSaveDisplayEnable.
        /// </summary>
        public bool bitTemperature
        {
            get
            {
                bool result = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayDisplayEnable[0], 0) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 0);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 0);

                isSaveDisplayEnable = true;
            }
        }

        public bool bitHumidity
        {
            get
            {
                bool result = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    result = RENVETOSysPF.GetBit(arayDisplayEnable[0], 1) == 1;
                }
                return result;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 1);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 1);

                isSaveDisplayEnable = true;
            }
        }

        /// <summary>
        /// Declared after the bit properties that use it, which C# allows. It starts null, and bits
        /// 2 to 7 of element 0 are not exposed.
        /// </summary>
        public byte[] arayDisplayEnable { get; set; }

        #endregion

        #region 温度红色线，蓝色线阀值

        public bool isShowLimit = false;
        public bool isSaveLimit = false;
        /// <summary>
        /// Raw threshold bytes with no accessor logic. Writing them does not raise isSaveLimit.
        /// </summary>
        public byte[] araLimit { get; set; }

        #endregion

        #region 温度比例调整和湿度比例调整

        #region 温度补偿

        public byte bytCompensateT
        {
            get { return _bytCompensateT; }
            set
            {
                // Both ends of the window are kept: 92 and 108 stay, while 91 and 109 become 100.
                _bytCompensateT = value;
                // Compensation is a percentage around 100. Values in 92..108 are kept as given;
                // anything outside, for example 90 or 120, resets to the neutral 100 and sets
                // isSaveCompensateT.
                if (_bytCompensateT <= 108 && _bytCompensateT >= 92)
                    return;

                _bytCompensateT = 100;
                isSaveCompensateT = true;
            }
        }

        public bool isSaveCompensateT = false;
        public bool isShowCompensateT = false;

        #endregion

        #region 湿度补偿

        public byte bytCompensateH
        {
            get { return _bytCompensateH; }
            set
            {
                // Example: 93 is kept, while 0 (the field's starting value) becomes 100 with
                // isSaveCompensateH raised.
                _bytCompensateH = value;
                // Same 92..108 window as temperature. Out-of-range values reset to 100 and set
                // isSaveCompensateH.
                if (_bytCompensateH <= 108 && _bytCompensateH >= 92)
                    return;

                _bytCompensateH = 100;
                isSaveCompensateH = true;
            }
        }

        public bool isSaveCompensateH = false;
        public bool isShowCompensateH = false;

        #endregion

        #endregion

        #region 温度、湿度发送对象

        /// <summary>
        /// Starts null and is separate from arayHumiditySource. Neither array raises its save flag
        /// when written.
        /// </summary>
        public byte[] arayTemperatureSource { get; set; }

        public bool isShowTemperatureSource = false;
        public bool isSaveTemperatureSource = false;

        public byte[] arayHumiditySource { get; set; }

        public bool isShowHumiditySource = false;
        public bool isSaveHumiditySource = false;

        #endregion

        #region 蜂鸣器信道属性

        /// <summary>
        /// These flags are spelled with a lowercase "propetie" in the save flag, so match the exact
        /// name when using them.
        /// </summary>
        public bool isShowPropetie = false;
        public bool isSavepropetie = false;
        /// <summary>
        /// Created here, so this object is never null when first read.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();

        #endregion
    }

    #endregion

    #region 设备类型

    /// <summary>
    /// Lists of device type codes, one per feature. Setters and callers test membership with
    /// Contains, so a new model gets a feature only when its code is added to each relevant list.
    /// Several lists have the same contents but are checked on their own, so keep them apart.
    /// </summary>
    public static class FourCunTouchPanleDeviceType
    {
        //全部CCI版本都支持的设备类型
        public static readonly int[] intTheWholeCommonProtocolDeviceType = new int[]
        {
            0x0433, 0x0872, 0x0879, 0x087A, 0x087F, 0x08D9, 0x0886, 0x088E, 0x08DA, 0x0890, 0x08D7, 0x08D8, 0x08F1, 0x089A, 0x089B, 0x08FE, 0x089C, 0x08BF, 0x08C0, 0x08AE, 0x08F0, 0x08AF, 0x08B0, 0x08A2, 0x08A3, 0x08B9, 0x08BA, 0x08BB, 0x08BC, 0x08BD, 0x08E9, 0x08C6, 0x08CA, 0x091E, 0x091F
        };

        //新全部支持的设备类型
        public static readonly int[] intFourCunTouchPanleDeviceType = new int[]
        {
            0x0872, 0x0879, 0x087A, 0x087F, 0x08D9, 0x0886, 0x088E, 0x08DA, 0x0890, 0x08D7, 0x08D8, 0x08F1, 0x089B, 0x08FE, 0x089A, 0x089C, 0x08BF, 0x08C0, 0x08AE, 0x08F0, 0x08AF, 0x08B0, 0x08A2, 0x08A3, 0x08B9, 0x08BA, 0x08BB, 0x08BC, 0x08BD, 0x08E9, 0x08C6, 0x08CA, 0x091E, 0x091F
        };

        //支持三方设备的设备类型（RS232调试那边）（1个）
        public static readonly int[] intThirdPartyRS232DeviceType = new int[]
        {
            0x433
        };

        //共用协议而且带湿度显示的
        public static readonly int[] intCommonProtocolDeviceTypeWithWet = new int[]
        {
            0x0879, 0x087A, 0x087F, 0x08D9, 0x0886, 0x088E, 0x08DA, 0x0890, 0x08D7, 0x08D8, 0x08F1, 0x089B, 0x08FE, 0x089A, 0x089C, 0x08BF, 0x08C0, 0x08AE, 0x08F0, 0x08AF, 0x08B0, 0x08A2, 0x08A3, 0x08B9, 0x08BA, 0x08BB, 0x08BC, 0x08BD, 0x08E9, 0x08C6, 0x08CA, 0x091E, 0x091F
        };

        //恒温器时间设备类型
        public static readonly int[] intThermostatDeviceType = new int[]
        {
            0x087A
        };

        /// <summary>
        /// Contains every code in intDraleLorDeviceType, intHoneyWellPanelDeviceTypeList and
        /// intIxrarenPanelDeviceTypeList, but only part of intFourCunTouchPanleDeviceType.
        /// </summary>
        public static readonly int[] intWelveTroDeviceType = new int[]
        {
            0x087F, 0x08D9, 0x088E, 0x08DA, 0x089A, 0x089B, 0x08FE, 0x089C, 0x08BF, 0x08C0, 0x08AE, 0x08F0, 0x08AF, 0x08B0, 0x08B9, 0x08BA, 0x08BB, 0x08BC, 0x08C6
        };

        //包含窗帘带百叶关画面的设备类型（11个）
        public static readonly int[] intPanelCurtainWithShutter = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x08CA, 0x091E, 0x091F
        };

        //需要更多语言的设备
        public static readonly int[] intPanelNeedMoreLanguage = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x08CA, 0x091E, 0x091F
        };

        //方悦系列面板(温湿度、灵敏度按 10 倍显示)；只知道界面代码里点名的这几种
        public static readonly int[] intFangYueDeviceType = new int[]
        {
            2192, 2237, 2281, 2334, 2335
        };

        //二路灯光带CCT的设备类性
        public static readonly int[] intPanelLightWithCCT = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x08CA, 0x091E, 0x091F
        };

        //含17场景图案的面板
        public static readonly int[] intPanelSceneIconWith17 = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x08CA, 0x091E, 0x091F
        };

        //1Level有密码画面的设备（合并4寸面板和FC）
        public static readonly int[] intPanelWithPassword = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x091E, 0x091F
        };

        //有1-12灯光图标画面的面板（合并FC和4寸面板）
        public static readonly int[] intPanelWithLightIconCountIs12 = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x08CA, 0x091E, 0x091F
        };

        /// <summary>
        /// All ten codes here also appear in intFourCunTouchPanleDeviceType and
        /// intWelveTroDeviceType.
        /// </summary>
        public static readonly int[] intDraleLorDeviceType = new int[]
        {
            0x089B, 0x08FE, 0x089A, 0x089C, 0x08BF, 0x08C0, 0x08AE, 0x08F0, 0x08AF, 0x08B0
        };

        /// <summary>
        /// A subset of intDraleLorDeviceType that shares no code with intDraleLorDimmerDeviceType.
        /// </summary>
        public static readonly int[] intDraleLorMusicDeviceType = new int[]
        {
            0x089A, 0x08AE, 0x08F0
        };

        /// <summary>
        /// A subset of intDraleLorDeviceType. Neither of its codes is in the music list.
        /// </summary>
        public static readonly int[] intDraleLorDimmerDeviceType = new int[]
        {
            0x089C, 0x08B0
        };

        //方泽系列面板(面板图片编辑窗体的图标栏按它们分调光、音乐、温控)：就是上面的 DraleLor 系列(图标栏各行与图标读写的类型、通道、图号一一对应)
        public static readonly int[] intFangZeDeviceType = intDraleLorDeviceType;
        /// <summary>
        /// These aliases point to the same array objects as the DraleLor lists; readonly protects
        /// only the field, so changing an element through either name changes both. Static
        /// initialisers run in textual order, so moving these lines above their sources would make
        /// them null.
        /// </summary>
        public static readonly int[] intFangZeDimmerDeviceType = intDraleLorDimmerDeviceType;
        /// <summary>
        /// Shares its array with intDraleLorMusicDeviceType, so membership tests on either name
        /// always agree.
        /// </summary>
        public static readonly int[] intFangZeMusicDeviceType = intDraleLorMusicDeviceType;

        #region 新风面板不包含室外和室内温度

        //新风面板不包含室外和室内温度红外，温湿度的
        public static readonly int[] intPanelFreshAirWithoutOutDoorInDoorTemperature = new int[]
        {
            0x0890, 0x08D7, 0x08D8, 0x08F1, 0x08A2, 0x08A3, 0x08BD, 0x08E9, 0x08CA, 0x091E, 0x091F
        };

        #endregion

        //环境面板设备类型
        public static readonly int[] intHoneyWellPanelDeviceTypeList = new int[]
        {
            0x08B9, 0x08BC
        };

        /// <summary>
        /// Members of this list skip the 0..100 backlight check in CommonBasicInfo.bytBacklight.
        /// </summary>
        public static readonly int[] intIxrarenPanelDeviceTypeList = new int[]
        {
            0x08BA, 0x08BB, 0x08C6
        };

        //节能模式仅3个级别的设备Sleeptime3Level
        public static readonly int[] intSleepTimeOnlyWith3LevelsDeviceTypeList = new int[]
        {
            0x08A2, 0x08A3, 0x08CA
        };

        //1Level地暖面板设备类型
        public static readonly int[] intPanelWithFloorHeatingInversionDeviceTypeList = new int[]
        {
            0x08BD, 0x08E9, 0x08DA
        };

        //面板scene enable是64位的设备类型
        public static readonly int[] intHoneyWellScene64TargetDeviceTypeList = new int[]
        {
            0x08BF, 0x08C0
        };

        //面板sensor used的描述使用其他
        public static readonly int[] intBelriRoPanelSensorUsedOtherDescribeDeviceTypeList = new int[]
        {
            0x08C6
        };

        //面板带屏幕方向的设备类型
        public static readonly int[] intPanelWithScreenDirectionSettingDeviceTypeList = new int[]
        {
            0x08CA
        };

        //多语言画面
        public static readonly int[] intPanelWithMoreLanguageSettingDeviceTypeList = new int[]
        {
            0x08D7,
            0x08D8,
            0x08F1
        };

        #region 多功能面板

        //音乐带音频输入设置
        public static readonly int[] TorrivioMutiFunctionDeviceMusicWithAudioInSetting = new int[]
        {
            0x08D7,
            0x08D8,
            0x08F1
        };

        //面板Music增加了功能
        public static readonly int[] TorrivioMutiFunctionDeviceAddMoreFunction = new int[]
        {
            0x08D8, 0x08F1
        };

        //面板增加交流摇摆控制
        public static readonly int[] TorrivioMutiFunctionDeviceWithACSwing = new int[]
        {
            0x08D8, 0x08F1
        };

        //面板增加密码功能
        public static readonly int[] TorrivioMutiFunctionDeviceWithPassWord = new int[]
        {
            0x08D7, 0x08D8, 0x08F1
        };

        //面板增加系统页面密码功能
        public static readonly int[] TorrivioMutiFunctionDeviceWithSystemPassWord = new int[]
        {
            0x08D8, 0x08F1
        };

        //灯光带图标和风扇
        public static readonly int[] TorrivioMutiFuncitonDeviceWithLightIconFan = new int[]
        {
            0x08D8, 0x08F1
        };

        //多功能面板含有更多语言
        public static readonly int[] intPanelNeedMoreLanguageWithNewVersion = new int[]
        {
            0x08D8,
            0x08F1
        };

        //面板含有总线温度
        public static readonly int[] intPanelEnviroSourceWithBusTemp = new int[]
        {
            0x08D8,
            0x08F1
        };

        //面板带液晶色温
        public static readonly int[] TorrivioMutiFunctionDeviceWithVcom = new int[]
        {
            0x08D9
        };

        //面板带红外模式和不带红外模式
        public static readonly int[] TorrivioMutiFunctionDeviceWithIRACSetting = new int[]
        {
            0x08E9
        };

        #endregion

        /// <summary>
        /// Its single code, 0x08F0, is also in intDraleLorDeviceType and
        /// intDraleLorMusicDeviceType.
        /// </summary>
        public static readonly int[] TorrivioMutiFunctionWithFontTypeVersionDeviceTypeList = new int[]
        {
            0x08F0
        };

        // Lists the basic-settings editor (UserBasicControl) tests; their codes are in no file, so they are empty.
        public static readonly int[] intFangZhiPanelSensorUsedOtherDescribeDeviceTypeList = new int[] { };
        /// <summary>
        /// Contains on an empty array is always false, so every DeviceType takes the non-member
        /// path wherever this list or the one above is tested.
        /// </summary>
        public static readonly int[] intJiesitePanelDeviceTypeList = new int[] { };
    }

    #endregion
}
