/*
 * Queues a property-write buffer for this multifunction panel through HDLUDP.AddBufToSndList and,
 * once the buffer is accepted, clears the matching isSave flag for the property that was sent. The
 * flag is chosen in one of three ways. With a function object, its runtime type and the property
 * code pick it. With no function object, the large and small type codes pick a panel-wide setting.
 * In the extended mode, an index read from the buffer picks it. Each accepted buffer is followed
 * by CommonFunction.TimeBetwnNext(50, this), while a rejected buffer ends the method with false
 * before any flag is touched.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Shared;
using System;
using System.Linq;
using static DeviceCommon.CommonFunction;

namespace DeviceCommon
{
    public partial class TorrivioMultiFunction : PanelBasic
    {
        /// <summary>
        /// Returns false only when AddBufToSndList reports that the buffer was not queued. Every
        /// other path returns true after the wait, including property codes that match no branch.
        /// arayTmp needs at least four bytes, or five when isNeedCheckMore is set, because those
        /// leading bytes are read as call arguments. In the extended mode with large and small type
        /// 0 and property 43 or 51, byte 29 is read too, so the buffer must then hold at least 30
        /// bytes.
        /// </summary>
        public bool SaveInfo(FunctionBasic temp, byte[] arayTmp, byte bytLargeType, byte bytSmallType, byte bytPropertieType, bool isNeedCheckMore = false)
        {
            // The extended mode passes one more leading byte to the queue call and clears only
            // mood light step or page drag flags; it never looks at temp.
            if (isNeedCheckMore)
            {
                // Same arguments as the basic branch, except that arayTmp[4] is added as a fifth
                // trailing byte.
                if (true == HDLUDP.AddBufToSndList(ref arayTmp, 12036,
                    this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this, true,
                    arayTmp[0],
                    arayTmp[1],
                    arayTmp[2],
                    arayTmp[3],
                    arayTmp[4]))
                {
                    // With any other large and small type pair, or a property code other than 43
                    // or 51, the buffer is still queued and the wait still runs, but no flag is
                    // cleared.
                    if (bytLargeType == 0 && bytSmallType == 0)
                    {
                        if (bytPropertieType == 43)
                        {
                            // The step cleared is the first MoodLightStepTable entry whose
                            // bytIndex equals byte 29 of the buffer. If none matches nothing
                            // changes, and if several match only the first is cleared. Because
                            // arayTmp is passed by ref, the byte comes from whatever array the
                            // variable refers to after the queue call.
                            if (MoodLight.MoodLightStepTable.Where(p => p.bytIndex == arayTmp[29]).FirstOrDefault() != null)
                            {
                                // First cannot find an empty sequence here, since the
                                // FirstOrDefault test above already found a match for the same
                                // index.
                                MoodLight.MoodLightStepTable.Where(p => p.bytIndex == arayTmp[29]).First().isSaveCurrentStep = false;
                            }
                        }
                        else if (bytPropertieType == 51)
                        {
                            // Same lookup for the page drag list: with byte 29 equal to 3, only
                            // the first entry with PageID 3 has its drag info flag cleared, and a
                            // missing page is ignored.
                            if (myPageDragIconInfoList.Where(p => p.PageID == arayTmp[29]).FirstOrDefault() != null)
                            {
                                myPageDragIconInfoList.Where(p => p.PageID == arayTmp[29]).First().isSavePageDragInfo = false;
                            }
                        }
                    }
                 
                    // The pause runs only after a successful queue and after any flag has been
                    // cleared.
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                {
                    // A failed queue returns at once and leaves every flag as it was.
                    return false;
                }
            }
            else
            {
                // Basic mode passes only the first four buffer bytes as trailing arguments, so a
                // four-byte buffer is enough on this path.
                if (true == HDLUDP.AddBufToSndList(ref arayTmp, 12036,
                    this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this, true,
                    arayTmp[0],
                    arayTmp[1],
                    arayTmp[2],
                    arayTmp[3]))
                {
                    // A non-null temp selects a per-function flag by its runtime type, and a null
                    // temp selects a panel-wide flag by the large and small type codes. The two
                    // are exclusive, so a call with temp set never clears a panel-wide flag, even
                    // when both type codes are 0.
                    if (temp != null)
                    {
                        // Type tests run in this order and the first match wins, so an object
                        // matching an earlier test never reaches a later one. A temp of none of
                        // these types clears nothing, yet the method still waits and returns true.
                        if (temp is LightBasic)
                        {
                            var t = (LightBasic)temp;
                            // Property codes are read per type, so the same number can clear
                            // different flags: 8 clears the channel property flag on LightBasic
                            // but the metal panel icon flag on ButtonBasic.
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 8)
                            {
                                t.isSaveChannelPropertie = false;
                            }
                            else if (bytPropertieType == 10)
                            {
                                t.isSaveIconType = false;
                            }
                        }
                        else if (temp is CurtainChannelBasic)
                        {
                            var t = (CurtainChannelBasic)temp;
                            // Curtain channels handle only codes 0 and 4; unlike lights, code 8
                            // clears nothing here.
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 4)
                            {
                                t.isSaveChannelPropertie = false;
                            }
                        }
                        else if (temp is ButtonBasic)
                        {
                            var t = (ButtonBasic)temp;
                            // Each test is an exact match, so the order of codes in this chain
                            // does not matter; codes other than 0, 1, 8, 14 and 15 leave the
                            // button unchanged.
                            if (bytPropertieType == 1)
                            {
                                t.isSaveChannelPropertie = false;
                            }
                            else if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 8)
                            {
                                t.isSaveMetalPanleIconType = false;
                            }
                            else if (bytPropertieType == 15)
                            {
                                t.isSaveIconType = false;
                            }
                            else if (bytPropertieType == 14)
                            {
                                t.isSaveDalviTixPanelSetting = false;
                            }
                        }
                        else if (temp is PanelAC)
                        {
                            var t = (PanelAC)temp;
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 1)
                            {
                                t.isSaveMode = false;
                            }
                            else if (bytPropertieType == 2)
                            {
                                t.isSaveTemperatureType = false;
                            }
                            else if (bytPropertieType == 3)
                            {
                                t.isSaveTemperatureRange = false;
                            }
                            else if (bytPropertieType == 4)
                            {
                                // Code 4 clears both the panel's own sensor flag and the flag on
                                // the first sensor entry. With two entries in mySensorInfo, entry
                                // 0 is cleared and entry 1 keeps its flag, and the Count check
                                // skips an empty list.
                                t.isSaveSensorInfo = false;
                                if (t.mySensorInfo.Count > 0)
                                    t.mySensorInfo[0].isSaveSensorInfo = false;
                            }
                            else if (bytPropertieType == 5)
                            {
                                t.isSaveSpeedAndModeChoose = false;
                            }
                            else if (bytPropertieType == 6)
                            {
                                t.isSaveFan = false;
                            }
                            else if (bytPropertieType == 7)
                            {
                                t.isSavePowerAndSwing = false;
                            }
                            else if (bytPropertieType == 8)
                            {
                                t.isSaveOperationType = false;
                            }
                            else if (bytPropertieType == 9)
                            {
                                t.isSaveEnenergy = false;
                            }
                            else if (bytPropertieType == 18)//舒适控制器值保存
                            {
                                t.isSaveEnviroACSeting = false;
                            }
                            else if (bytPropertieType == 10)
                            {
                                // The chain is not in numeric order, so check every branch before
                                // adding a code; a second test for a code already handled earlier
                                // in the else-if chain would never be reached.
                                t.isSaveChannelPropertie = false;
                            }
                            else if (bytPropertieType == 11)
                            {
                                t.isSaveShowTemperatrueEnable = false;
                            }
                            else if (bytPropertieType == 16)
                            {
                                t.isSaveIconType = false;
                            }
                            else if (bytPropertieType == 20)
                            {
                                // The temperature display unit flag uses code 20 on AC panels and
                                // 22 on floor heating, while the panel-wide flag of the same name
                                // uses 33.
                                t.isSaveTemperatureDisplayUnitType = false;
                            }
                            else if (bytPropertieType == 15)
                            {
                                t.isSaveTemperatureCompensation = false;
                            }
                            else if (bytPropertieType == 19)
                            {
                                t.isSaveACDefaultSetting = false;
                            }
                        }
                        else if (temp is PanelFH)
                        {
                            var t = (PanelFH)temp;
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 1)
                            {
                                t.isSaveMode = false;
                            }
                            else if (bytPropertieType == 3)
                            {
                                t.isSaveLimit = false;
                            }
                            else if (bytPropertieType == 4)
                            {
                                t.isSaveTemperatureSource = false;
                            }
                            else if (bytPropertieType == 6)
                            {
                                t.isSavebytisWorkingMode = false;
                            }
                            else if (bytPropertieType == 7)
                            {
                                t.isSavebytCycle = false;
                            }
                            else if (bytPropertieType == 8)
                            {
                                t.issSavePMW = false;
                            }
                            else if (bytPropertieType == 9)
                            {
                                t.isSaveWorkSpeed = false;
                            }
                            else if (bytPropertieType == 10)
                            {
                                // Code 10 clears only the first entry of myFHChannelChoose; the
                                // Count check keeps an empty list from throwing, and further
                                // entries are never touched.
                                if (t.myFHChannelChoose.Count > 0)
                                {
                                    t.myFHChannelChoose[0].isSaveSensorInfo = false;
                                }
                            }
                            else if (bytPropertieType == 11)
                            {
                                t.isSaveHeatingType = false;
                            }
                            else if (bytPropertieType == 12)
                            {
                                t.isSaveRunningTime = false;
                            }
                            else if (bytPropertieType == 13)
                            {
                                t.isSaveRelayChoose = false;
                            }
                            else if (bytPropertieType == 14)
                            {
                                t.isSaveShowTemperatrueEnable = false;
                            }
                            else if (bytPropertieType == 15)
                            {
                                t.isSaveModeTemprature = false;
                            }
                            else if (bytPropertieType == 16)
                            {
                                t.isSaveUVEnable = false;
                            }
                            else if (bytPropertieType == 19)
                            {
                                t.isSaveIconType = false;
                            }
                            else if (bytPropertieType == 22)
                            {
                                t.isSaveTemperatureDisplayUnitType = false;
                            }
                            else if (bytPropertieType == 18)
                            {
                                t.isSaveTemperatureCompensation = false;
                            }
                            else if (bytPropertieType == 21)
                            {
                                // Codes 21 and 20 clear flags on this panel's own OTPSetting and
                                // FPSetting rather than on t, although they are reached only when
                                // temp is a PanelFH.
                                OTPSetting.isSaveInfo = false;
                            }
                            else if (bytPropertieType == 20)
                            {
                                FPSetting.isSaveInfo = false;
                            }
                        }
                        else if (temp is MusicPanel)
                        {
                            var t = (MusicPanel)temp;
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 2)
                            {
                                t.isSavePlaySourceChoose = false;
                            }
                            else if (bytPropertieType == 3)
                            {
                                // Code 3 clears the flag on the first music zone only, and the
                                // Count check skips an empty zone list.
                                if (t.myMusicZoneInfo.Count > 0)
                                {
                                    t.myMusicZoneInfo[0].isSaveSensorInfo = false;
                                }
                            }
                            else if (bytPropertieType == 4)
                            {
                                t.isSavePauseStop = false;
                            }
                            else if (bytPropertieType == 5)
                            {
                                t.isSaveChoosePlayer = false;
                            }
                        }
                        else if (temp is PanelFreshAir)
                        {
                            // Fresh air panels have no branch for codes 3, 5 and 6, so those codes
                            // fall through without clearing anything.
                            var t = (PanelFreshAir)temp;
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 1)
                            {
                                t.isSaveMode = false;
                            }
                            else if (bytPropertieType == 2)
                            {
                                t.isSaveFan = false;
                            }
                            else if (bytPropertieType == 4)
                            {
                                t.isSaveLimit = false;
                            }
                            else if (bytPropertieType == 7)
                            {
                                if (t.myFreshAirChannel.Count > 0)
                                {
                                    t.myFreshAirChannel[0].isSaveSensorInfo = false;
                                }
                            }
                            else if (bytPropertieType == 9)
                            {
                                // Code 9 clears the first air sensor entry whenever the list is
                                // not empty; later entries are considered only when this panel's
                                // DeviceType is in the knob-control wall-mounted list.
                                if (t.myAirSensor.Count > 0)
                                {
                                    t.myAirSensor[0].isSaveSensorInfo = false;
                                }
                                // For those device types, up to three entries are cleared, each
                                // behind its own Count check. With two entries, indexes 0 and 1
                                // are cleared and index 2 is skipped. Other device types clear
                                // index 0 alone, even when more entries exist.
                                if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                                {
                                    if (t.myAirSensor.Count > 1)
                                    {
                                        t.myAirSensor[1].isSaveSensorInfo = false;
                                    }
                                    if (t.myAirSensor.Count > 2)
                                    {
                                        t.myAirSensor[2].isSaveSensorInfo = false;
                                    }
                                }
                            }
                            else if (bytPropertieType == 44)
                            {
                                t.isSaveOxygenConcentrationEnable = false;
                            }
                            else if (bytPropertieType == 8)
                            {
                                t.isSaveDisplayType = false;
                            }
                            else if (bytPropertieType == 10)
                            {
                                t.isSaveQuerySetting = false;
                            }
                            else if (bytPropertieType == 11)
                            {
                                t.isSaveUVEnable = false;
                            }
                        }
                        else if (temp is OtherPageFunction)
                        {
                            // Other page functions use the same codes as LightBasic: 0 for name, 8
                            // for channel property and 10 for icon type.
                            var t = (OtherPageFunction)temp;
                            if (bytPropertieType == 0)
                            {
                                t.isSaveName = false;
                            }
                            else if (bytPropertieType == 8)
                            {
                                t.isSaveChannelPropertie = false;
                            }
                            else if (bytPropertieType == 10)
                            {
                                t.isSaveIconType = false;
                            }
                        }
                    }
                    else
                    {
                        // With no function object, only the pairs large 0 / small 0 and large 5 /
                        // small 1 clear anything; any other pair still queues, waits and returns
                        // true.
                        if (bytLargeType == 0 && bytSmallType == 0)
                        {
                            // Several codes share one flag here: 7 and 28 both clear the broadcast
                            // temperature flag, and 48 and 54 both clear the knob configuration
                            // flag.
                            if (bytPropertieType == 5)
                            {
                                // Codes are matched exactly, so a code with no branch here, such
                                // as 8, queues and waits but clears no panel-wide flag.
                                this.isSavePanelBrightness = false;
                            }
                            else if (bytPropertieType == 6)
                            {
                                this.isSaveTemperatureUnit = false;
                            }
                            else if (bytPropertieType == 36)
                            {
                                this.isSaveWakeUpControlEnable = false;
                            }
                            else if (bytPropertieType == 9)
                            {
                                this.isSaveDateTimeFormat = false;
                            }
                            else if (bytPropertieType == 33)
                            {
                                this.isSaveTemperatureDisplayUnitType = false;
                            }
                            else if (bytPropertieType == 49)
                            {
                                this.isSaveTemperatureControlType = false;
                            }
                            else if (bytPropertieType == 16)
                                this.isSaveMetalPanelStandbyDelayTime = false;
                            else if (bytPropertieType == 18)
                            {
                                this.isSaveUIStyle = false;
                            }
                            else if (bytPropertieType == 19)
                            {
                                this.isSaveFZLanguageChoose = false;
                            }
                            else if (bytPropertieType == 23)
                            {
                                this.isSaveAnalogInfoBroadcastsetting = false;
                            }
                            else if (bytPropertieType == 7 || bytPropertieType == 28)
                            {
                                this.isSaveBroadcastTemperature = false;
                            }
                            else if (bytPropertieType == 50)
                            {
                                this.isSaveBroadcastHumidity = false;
                            }
                            else if (bytPropertieType == 25)
                            {
                                this.isSaveHumidityCompensation = false;
                            }
                            else if (bytPropertieType == 20)
                            {
                                this.isSavePageEnableList = false;
                            }
                            else if (bytPropertieType == 22)
                            {
                                this.isSaveTimeAndDate = false;
                            }
                            else if (bytPropertieType == 14)
                            {
                                this.isSaveShortcutScene = false;
                            }
                            else if (bytPropertieType == 15)
                            {
                                this.isSaveShortcutPage = false;
                            }
                            else if (bytPropertieType == 21)
                            {
                                this.isSaveEnviromentDisplay = false;
                            }
                            else if (bytPropertieType == 26)
                            {
                                this.isSaveEnviromentTarget = false;
                            }
                            else if (bytPropertieType == 27)
                            {
                                // Code 27 clears the flag on every password entry whose
                                // PassworType is 1 and leaves other types alone; an empty list
                                // clears nothing.
                                foreach (var item in myPassWordInfoList)
                                {
                                    if (item.PassworType == 1)
                                        item.isSavePassWordInfo = false;
                                }
                            }
                            else if (bytPropertieType == 34)
                            {
                                // Code 34 clears two things: the screen orientation flag and the
                                // flag on each password entry with PassworType 2. Code 55 further
                                // down clears the orientation flag alone, leaving the type 2
                                // passwords as they were.
                                this.isSaveScreenHorizontalAndVertical = false;
                                foreach (var item in myPassWordInfoList)
                                {
                                    if (item.PassworType == 2)
                                        item.isSavePassWordInfo = false;
                                }
                            }
                            else if (bytPropertieType == 29)
                            {
                                this.isSaveStandbySetting = false;
                            }
                            else if (bytPropertieType == 39)
                            {
                                this.isSavePanelLock = false;
                            }
                            else if (bytPropertieType == 40)
                            {
                                this.isSaveFuncSelectedHighLight = false;
                            }
                            else if (bytPropertieType == 41)
                            {
                                this.isSaveScreenPollingTime = false;
                            }
                            else if (bytPropertieType == 31)
                            {
                                // Code 31 clears isSaveColor on each element of
                                // BackChannelLightColor by running ForEach over the list that
                                // ToList builds.
                                BackChannelLightColor.ToList().ForEach(t => t.isSaveColor = false);
                            }
                            else if (bytPropertieType == 42)
                            {
                                // Code 42 clears only the mood light's general flag; single steps
                                // are cleared by code 43 below, one step per call.
                                MoodLight.isSaveInfo = false;
                            }
                            else if (bytPropertieType == 43)
                            {
                                // Unlike the extended mode, which reads the step index from byte
                                // 29, this branch takes it from byte 4. The first step whose
                                // bytIndex matches is cleared, and a missing step is ignored.
                                if (MoodLight.MoodLightStepTable.Where(p => p.bytIndex == arayTmp[4]).FirstOrDefault() != null)
                                {
                                    MoodLight.MoodLightStepTable.Where(p => p.bytIndex == arayTmp[4]).First().isSaveCurrentStep = false;
                                }
                            }
                            else if (bytPropertieType == 47)
                            {
                                isSaveWakeUpEffect = false;
                            }
                            else if (bytPropertieType == 48 || bytPropertieType == 54)
                            {
                                isSaveKnobConfig = false;
                            }
                            else if (bytPropertieType == 55)
                            {
                                this.isSaveScreenHorizontalAndVertical = false;
                            }
                        }
                        else if (bytLargeType == 5 && bytSmallType == 1)
                        {
                            // Large type 5 / small type 1 holds the IR sensor settings. Here code
                            // 3 clears the same wake-up control flag that code 36 clears under
                            // large and small type 0, so either path marks it saved.
                            if (bytPropertieType == 1)
                            {
                                this.isSaveIRSensorSensitivityEnable = false;
                            }
                            else if (bytPropertieType == 2)
                            {
                                this.isSaveIRSensorSensitivity = false;
                            }
                            else if (bytPropertieType == 3)
                            {
                                this.isSaveWakeUpControlEnable = false;
                            }
                        }
                    }
                    // Runs after every successful queue in the basic branch, including one where
                    // the type or code cleared no flag.
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else
                {
                    // As in the extended branch, a failed queue clears no flag and skips the wait.
                    return false;
                }
            }
            // Reached only after a successful queue and the 50 wait, in either branch.
            return true;
        }
    }
}
