/*
 * Reads and writes a panel's display, standby, brightness and temperature settings over HDLUDP,
 * with one read and save method for each setting. Each read passes a request buffer by ref to
 * AddBufToSndList; on success that buffer holds the reply, and the method copies fixed reply
 * bytes, starting at index 25, into fields and clears the matching isSave flag. Each save packs
 * those fields back into a payload in the same order and sends it with the paired opcode, usually
 * the read opcode plus 2 (0xE120 then 0xE122); the two FY save methods use the read opcode minus
 * 2. When isReadDefaultConfig is set, reads replace some device values with fixed defaults. After
 * a successful exchange, each method calls CommonFunction.TimeBetwnNext with 10 after a read or 50
 * after a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
        /// <summary>
        /// 保存分体面板的语言
        /// </summary>
        /// <returns></returns>
        public bool SaveFZPanelLanguage()
        {
            // Only types in these two lists are written; for any other type nothing is sent and
            // the method still returns true.
            if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType) || HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(DeviceType))
            {
                // The payload is the single byte FZLanguageChoose, sent with opcode 0xE478.
                byte[] relayStatus = new byte[] { FZLanguageChoose };
                if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE478, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveFZLanguageChoose = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 读取情景控制的短按延时
        /// </summary>
        /// <returns></returns>
        public bool ReadShortcutLink()
        {
            // The list is cleared before the type check, so a type that does not qualify ends with
            // an empty ShortcutLink and a true result.
            ShortcutLink.Clear();
            if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(DeviceType)&&!DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(DeviceType))
            {
                // The request carries one zero byte.
                byte[] relayStatus = new byte[1];
                if (HDLUDP.AddBufToSndList(ref relayStatus, 0x198C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Reply bytes 26 to 33 give up to 8 entries, and byte 25 is skipped. Each
                    // entry is added only if the reply reaches that index, so a short reply yields
                    // fewer than 8 entries.
                    for (int i = 0; i < 8; i++)
                    {
                        if (relayStatus.Length > 26 + i) ShortcutLink.Add(relayStatus[26 + i]);
                    }
                    isSaveShortcutLink = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 保存情景控制的短按延时
        /// </summary>
        /// <returns></returns>
        public bool SaveShortcutLink()
        {
            if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(DeviceType) && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(DeviceType))
            {
                // The frame is 9 bytes, with byte 0 left at 0 and ShortcutLink at bytes 1 to 8.
                // This is the same offset the read uses (reply byte 26 is payload byte 1). A list
                // shorter than 8 leaves trailing zeros, and one longer than 8 makes List.CopyTo
                // throw.
                byte[] relayStatus = new byte[9];
                ShortcutLink.CopyTo(relayStatus, 1);
                if (HDLUDP.AddBufToSndList(ref relayStatus, 0x198E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveShortcutLink = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 读取面板启用的页面
        /// </summary>
        /// <returns></returns>
        public bool ReadPageEnableList()
        {
            // A null buffer sends an empty request; on success the ref argument holds the reply.
            byte[] relayStatus = null;
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE12C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // The list is cleared only after a successful reply, so a failed read keeps the
                // previous pages.
                PageEnableList.Clear();
                if (isReadDefaultConfig)
                {
                    // With default config exactly 20 entries are taken from bytes 25 to 44 and
                    // then all are set to 1 (enabled). The reply therefore needs at least 45
                    // bytes.
                    for (byte i = 0; i < 20; i++)
                    {
                        PageEnableList.Add(relayStatus[25 + i]);
                    }
                    //默认都是开启的
                    for (int i = 0; i < PageEnableList.Count; i++)
                    {
                        PageEnableList[i] = 1;
                    }
                }
                else
                {
                    // The entry count is byte 16 minus 11, read from byte 25 onward. For example,
                    // byte 16 = 31 gives 20 entries (bytes 25 to 44). A byte 16 of 11 or less
                    // gives a count of zero or below, and the list stays empty.
                    for (byte i = 0; i < relayStatus[16]-11; i++)
                    {
                        PageEnableList.Add(relayStatus[25 + i]);
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            // The dirty flag is cleared only when the read succeeded.
            isSavePageEnableList = false;
            return true;
        }
        /// <summary>
        /// 保存面板启用的页面
        /// </summary>
        /// <returns></returns>
        public bool SavePageEnableList()
        {
            // The whole list is sent unchanged, so the frame length equals whatever count the last
            // read or edit left in PageEnableList.
            byte[] relayStatus = new byte[PageEnableList.Count];
            PageEnableList.CopyTo(relayStatus, 0);
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE12E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(50, this); 
            }
            else return false;
            isSavePageEnableList = false;
            return true;
        }
        /// <summary>
        /// 读取温度单位
        /// </summary>
        /// <returns></returns>
        public bool ReadTemperatureUnit()
        {
            byte[] relayStatus = null;
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE120, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Byte 25 is the unit, but types in this enviro list are always forced to 0
                // regardless of the reply.
                TemperatureUnit = relayStatus[25];
                if (EnviroPanelDeviceTypeList.EnviroNewPanleDallaNorHotelNewDeviceTypeList.Contains(DeviceType))
                {
                    TemperatureUnit = 0;
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            isSaveTemperatureUnit = false;
            return true;
        }
        /// <summary>
        /// 保存温度单位
        /// </summary>
        /// <returns></returns>
        public bool SaveTemperatureUnit()
        {
            // The one-byte payload mirrors reply byte 25 of the unit read.
            byte[] relayStatus = new byte[] {TemperatureUnit};
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE122, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            isSaveTemperatureUnit = false;
            return true;
        }

        /// <summary>
        /// 读取当前温度
        /// </summary>
        /// <returns></returns>
        public bool ReadCurrentTemperature()
        {
            byte[] relayStatus = null;
            // This uses the same opcode as ReadBroadcastTemperature but keeps only byte 29.
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE0F8, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Only the current temperature is stored; no dirty flag is touched, because there
                // is no matching save.
                CurrentBroadcastTemperature = relayStatus[29];
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// 读取广播温度
        /// </summary>
        /// <returns></returns>
        public bool ReadBroadcastTemperature()
        {
            byte[] relayStatus = null;
            // Unlike the other reads, this method returns true even when the exchange fails. A
            // failure is reported only through isHasBroadcastTemperature being set to false.
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE0F8, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // A payload of 1 to 3 bytes (byte 16 between 12 and 14) marks the device as
                // lacking compensation. This method never sets that flag back to true.
                if (relayStatus!=null&&relayStatus.Length > 16 && relayStatus[16] > 11 && (relayStatus[16] - 11) <= 3)
                {
                    isHasBroadcastTemperatureCompensation = false;
                }
                isHasBroadcastTemperature = true;
                // The reply is laid out as byte 25 enable, bytes 26 and 27 passed to
                // SetAllDeviceBroadcastTemperature, byte 28 compensation and byte 29 current
                // temperature.
                BroadcastEnable = relayStatus[25];
                SetAllDeviceBroadcastTemperature(relayStatus[26], relayStatus[27]);
                BroadcastCompensation = relayStatus[28];
                // The default compensation depends on the family: 100 for Torrivio multi-function
                // types and 10 for all others.
                if (isReadDefaultConfig)
                {
                    if (TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList.Contains(DeviceType))
                    {
                        BroadcastCompensation = 100;
                    }
                    else
                    {
                        BroadcastCompensation = 10;
                    }
                }
                CurrentBroadcastTemperature = relayStatus[29];
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
            {
                // A failed read only records that the feature is absent; the other broadcast
                // fields keep their previous values.
                isHasBroadcastTemperature = false;
            }
            return true;
        }

        /// <summary>
        /// 保存广播温度
        /// </summary>
        /// <returns></returns>
        public bool SaveBroadcastTemperature()
        {
            // The payload order mirrors reply bytes 25 to 28: enable, broadcast subnet, broadcast
            // device, then compensation.
            byte[] relayStatus = new byte[] {BroadcastEnable, BroadcastSubnetID, BroadcastDeviceID, BroadcastCompensation };
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE0FA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveBroadcastTemperature = false;
                CommonFunction.TimeBetwnNext(50, this); 
            }
            else return false;
            return true;
        }
        /// <summary>
        /// 读取待机延时，背光，轮询，切换时间，声音
        /// </summary>
        /// <returns></returns>
        public bool ReadStandbySetting()
        {
            byte[] relayStatus = null;
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE138, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Bytes 25 to 30 are always present in the order delay, backlight, switch page,
                // switch time, click sound and wake trigger. SaveStandbySetting writes them back
                // as payload bytes 0 to 5.
                StandbyDelayTime = relayStatus[25];
                StandbyBackLightBrightness = relayStatus[26];
                StandbySwitchPage = relayStatus[27];
                StandbySwitchPageTime = relayStatus[28];
                SoundClick = relayStatus[29];
                TriggerWhenWakeUp = relayStatus[30];
                // Default config overrides the sound, the delay and the page time. It sets
                // backlight to 100 only for enviro panels with the new mode, and to 10 for all
                // others.
                if (isReadDefaultConfig)
                {
                    SoundClick = 1;
                    StandbyDelayTime = 10;
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelWithNewModeDeviceTypeList.Contains(DeviceType))
                        StandbyBackLightBrightness = 100;
                    else
                        StandbyBackLightBrightness = 10;
                    StandbySwitchPageTime = 20;
                }
                // Bytes 31 and 32 are optional and read only when the reply is long enough;
                // otherwise the fields keep their old values.
                if (relayStatus.Length > 31) StandbyStatusLightBrightness = relayStatus[31];
                if (relayStatus.Length > 32) TriggerKeyWhenIRWakeUp = relayStatus[32];
                if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.WithButtonSensor.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    // For these types, byte 16 gates each later byte, using payload length = byte
                    // 16 minus 11. For example, byte 16 = 20 gives 9 payload bytes (25 to 33), so
                    // byte 33 exists. The thresholds 21 and 22 unlock bytes 34 and 35 in the same
                    // way.
                    if (relayStatus[16] >= 20)
                    {
                        isHasIRSensorEnable = true;
                        IRSensorEnable = relayStatus[33];
                    }
                    if (relayStatus[16] >= 21)
                    {
                        // Sensitivity is always read when present. It is flagged as available only
                        // for types not in WithNearSensorButNotSensitivity.
                        if(!NormalPanelDeviceTypeList.WithNearSensorButNotSensitivity.Contains(DeviceType)) isHasIRSensorSensitivity = true;
                        IRSensorSensitivity = relayStatus[34];
                    }
                    if (relayStatus[16] >= 22)
                    {
                        isHasVibrationSensor = true;
                        VibrationSensor = relayStatus[35];
                    }
                    if (NormalPanelDeviceTypeList.PanelFangYue21VersionDeviceTypeList.Contains(DeviceType))
                    {
                        if (relayStatus[16] >= 23) WakeUpLightEffect = relayStatus[36];
                        // Any value above 1 is reset to 0. This also applies when byte 36 was not
                        // present and the field kept an older value.
                        if (WakeUpLightEffect > 1) WakeUpLightEffect = 0;
                        if (relayStatus[16] >= 24) DefaultIRSensorSensitivity = relayStatus[37];
                    }
                    // Default config enables the IR sensor and vibration sensor, and sets
                    // sensitivity to 100. The same type rule decides whether sensitivity is
                    // flagged as available.
                    if (isReadDefaultConfig)
                    {
                        isHasIRSensorEnable = true;
                        IRSensorEnable = 1;
                        if (!NormalPanelDeviceTypeList.WithNearSensorButNotSensitivity.Contains(DeviceType)) 
                            isHasIRSensorSensitivity = true;
                        IRSensorSensitivity = 100;
                        isHasVibrationSensor = true;
                        VibrationSensor = 1;
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            isSaveStandbySetting = false;
            return true;
        }
        /// <summary>
        /// 保存待机延时，背光，轮询，切换时间，声音
        /// </summary>
        /// <returns></returns>
        public bool SaveStandbySetting()
        {
            byte[] relayStatus = new byte[11];//方悦21版本面板现在只保存0-12位
            // FangYue 21 panels get a 13-byte frame. Byte 11 carries the wake light effect and
            // byte 12 carries a sensitivity value.
            if (NormalPanelDeviceTypeList.PanelFangYue21VersionDeviceTypeList.Contains(DeviceType))
            {
                relayStatus = new byte[13];
                relayStatus[11] = WakeUpLightEffect;
                // Yan, XSD and Fan series send back the DefaultIRSensorSensitivity read from reply
                // byte 37.
                if (NormalPanelDeviceTypeList.PanelYanSerialDeviceTypeList.Contains(DeviceType) ||
                    NormalPanelDeviceTypeList.PanelXSDSerialDeviceTypeList.Contains(DeviceType) ||
                    NormalPanelDeviceTypeList.PanelFanSerialDeviceTypeList.Contains(DeviceType))
                {
                    relayStatus[12] = DefaultIRSensorSensitivity;
                }
                else
                {
                    //由于面板类型不同，高灵敏度所用的值不一样
                    //计算根据高灵敏度的标志，存储
                    relayStatus[12] = 15;
                    // Other FangYue types take byte 12 from a table keyed by key count and
                    // plastics style. The pairs are 2 → 25 or 16, 3 → 21 or 12, 4 → 23 or 14, 5 →
                    // 21 or 15, and 9 → 20 or 13; any other count keeps 15. For example, a 3-key
                    // panel that is not plastics style sends 12.
                    if (MaxKey == 2)
                    {
                        if(NormalPanelDeviceTypeList.PanelFY21PlasticsStyleDeviceTypeList.Contains(DeviceType))
                        {
                            relayStatus[12] = 25;
                        }
                        else
                        {
                            relayStatus[12] = 16;
                        }
                    }
                    else if (MaxKey == 3)
                    {
                        if (NormalPanelDeviceTypeList.PanelFY21PlasticsStyleDeviceTypeList.Contains(DeviceType))
                        {
                            relayStatus[12] = 21;
                        }
                        else
                        {
                            relayStatus[12] = 12;
                        }
                        
                    }
                    else if (MaxKey == 4)
                    {
                        if (NormalPanelDeviceTypeList.PanelFY21PlasticsStyleDeviceTypeList.Contains(DeviceType))
                        {
                            relayStatus[12] = 23;
                        }
                        else
                        {
                            relayStatus[12] = 14;
                        }
                    }
                    else if (MaxKey == 5)
                    {
                        if (NormalPanelDeviceTypeList.PanelFY21PlasticsStyleDeviceTypeList.Contains(DeviceType))
                        {
                            relayStatus[12] = 21;
                        }
                        else
                        {
                            relayStatus[12] = 15;
                        }
                    }
                    else if (MaxKey == 9)
                    {
                        if (NormalPanelDeviceTypeList.PanelFY21PlasticsStyleDeviceTypeList.Contains(DeviceType))
                        {
                            relayStatus[12] = 20;
                        }
                        else
                        {
                            relayStatus[12] = 13;
                        }
                    }
                }
            }
            // Bytes 0 to 10 mirror reply bytes 25 to 35 of ReadStandbySetting. They are written
            // for every type after the frame size has been chosen.
            relayStatus[0] = StandbyDelayTime;
            relayStatus[1] = StandbyBackLightBrightness;
            relayStatus[2] = StandbySwitchPage;
            relayStatus[3] = StandbySwitchPageTime;
            relayStatus[4] = SoundClick;
            relayStatus[5] = TriggerWhenWakeUp;
            relayStatus[6] = StandbyStatusLightBrightness;
            relayStatus[7] = TriggerKeyWhenIRWakeUp;
            relayStatus[8] = IRSensorEnable;
            relayStatus[9] = IRSensorSensitivity;
            relayStatus[10] = VibrationSensor;
            if (!HDLUDP.AddBufToSndList(ref relayStatus, 0xE13A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            else
            {
                CommonFunction.TimeBetwnNext(50, this);
                isSaveStandbySetting = false;
                return true;
            }
        }
        /// <summary>
        /// 读取待机延时，背光，轮询，切换时间，声音（oled）
        /// </summary>
        /// <returns></returns>
        public bool ReadStandbySettingForOLED()
        {
            byte[] relayStatus = null;
            // OLED standby settings use their own opcode pair, 0x1E50 and 0x1E52.
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x1E50, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                StandbyStatusLightBrightnessForOLED = relayStatus[25];
                OLEDONorOFFStatus = relayStatus[26];
                // Byte 16 ≥ 14 means at least 3 payload bytes (25 to 27), so the wake switch page
                // exists. A shorter reply leaves OLEDWakeupSwitchPage unchanged, and the save
                // still sends it.
                if (relayStatus[16] >= 14)
                {
                    OLEDWakeupSwitchPage = relayStatus[27];
                }
                if (isReadDefaultConfig)
                {
                    // The default brightness is 10 for LED sleep mode panels and 100 for all
                    // others.
                    if (NormalPanelDeviceTypeList.minHasLEDSleepModePanleDeviceType.Contains(DeviceType)) StandbyStatusLightBrightnessForOLED = 10;
                    else StandbyStatusLightBrightnessForOLED = 100;
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            isSaveStandbySettingForOLED = false;
            return true;
        }
        /// <summary>
        /// 保存待机延时，背光，轮询，切换时间，声音（oled）
        /// </summary>
        /// <returns></returns>
        public bool SaveStandbySettingForOLED()
        {
            // The three bytes mirror reply bytes 25 to 27 in the same order.
            byte[] relayStatus = new byte[] { StandbyStatusLightBrightnessForOLED, OLEDONorOFFStatus, OLEDWakeupSwitchPage };
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x1E52, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            isSaveStandbySettingForOLED = false;
            return true;
        }
        /// <summary>
        /// 读取温度读数格式
        /// </summary>
        /// <returns></returns>
        public bool ReadTemperatureDisplayType(DeviceBasic device)
        {
            byte[] relayStatus = new byte[2];
            // This method addresses the passed device rather than this panel, using its subnet,
            // id, IP and wireless type, but stores the result on this panel.
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x19E9, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // Only two exact patterns in bytes 27 to 29 are recognised: 0,1,0 gives type 0 and
                // 1,0,5 gives type 1. Any other pattern leaves TemperatureDisplayUnitType
                // unchanged, but the dirty flag is still cleared.
                if (relayStatus[27] == 0 && relayStatus[28] == 1 && relayStatus[29] == 0) TemperatureDisplayUnitType = 0;
                else if (relayStatus[27] == 1 && relayStatus[28] == 0 && relayStatus[29] == 5) TemperatureDisplayUnitType = 1;
                isSaveTemperatureDisplayUnitType = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// 保存温度读数格式
        /// </summary>
        /// <returns></returns>
        public bool SaveTemperatureDisplayType(DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            // The write happens only for a full-page save or when the value is dirty; otherwise
            // nothing is sent and the method returns true.
            if (PageIndex == DeviceReadPageDefine.PageAll || isSaveTemperatureDisplayUnitType)
            {
                // Frame bytes 2 to 4 correspond to reply bytes 27 to 29, so type 0 sends 0,1,0 and
                // type 1 sends 1,0,5. Any other type sends five zero bytes.
                byte[] relayStatus = new byte[5];
                if (TemperatureDisplayUnitType == 0)
                {
                    relayStatus[3] = 1;
                }
                else if (TemperatureDisplayUnitType == 1)
                {
                    relayStatus[2] = 1;
                    relayStatus[4] = 5;
                }
                if (HDLUDP.AddBufToSndList(ref relayStatus, 0x19EB, device.SubnetID, device.DeviceID, false,true,CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),device.DeviceIP, device))
                {
                    CommonFunction.TimeBetwnNext(50, device);
                    isSaveTemperatureDisplayUnitType = false;
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// 读取面板亮度
        /// </summary>
        /// <returns></returns>
        public bool ReadPanelBrightness()
        {
            byte[] relayStatus = null;
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE010, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // By default byte 25 is the backlight and byte 26 the indicator. The two type
                // lists below change this mapping.
                BackBrightness = relayStatus[25];
                IndicatorBrightness = relayStatus[26];
                // These types read the backlight from byte 26 and the indicator from byte 27. Byte
                // 27 is also read as LockButton just below.
                if (NormalPanelDeviceTypeList.minPanelBacklightinParam2DeviceType.Contains(DeviceType))
                {
                    //亮度顺序对应不同
                    BackBrightness = relayStatus[26];
                    IndicatorBrightness = relayStatus[27];
                }
                else if (NormalPanelDeviceTypeList.minPanelwithoutBacklightDeviceType.Contains(DeviceType))
                {
                    //亮度顺序对应不同
                    IndicatorBrightness = relayStatus[25];
                    BackBrightness = relayStatus[26];
                }
                // Byte 27 is always read as the lock, byte 28 only for manual-lock types, byte 29
                // only for the Fan series, and byte 30 only for FangYue 21 panels with a long
                // enough reply.
                LockButton = relayStatus[27];
                if (NormalPanelDeviceTypeList.PanelWithManualLockDeviceTypeList.Contains(DeviceType))
                {
                    ManualLockKey = relayStatus[28];
                }
                if (NormalPanelDeviceTypeList.PanelFanSerialDeviceTypeList.Contains(DeviceType))
                {
                    JadeLightBrightness = relayStatus[29];
                }
                if (NormalPanelDeviceTypeList.PanelFangYue21VersionDeviceTypeList.Contains(DeviceType))
                {
                    if (relayStatus.Length > 30) AutoLockTime = relayStatus[30];
                }
                // Validation starts from a clean flag. Any out-of-range value is reset to 0 and
                // the flag is set again, so the next save writes the corrected value back. For
                // example, a backlight of 150 becomes 0 and marks the setting for saving.
                isSavePanelBrightness = false;
                if (BackBrightness > 100) //0~100
                {
                    BackBrightness = 0;
                    isSavePanelBrightness = true;
                }
                if (IndicatorBrightness > 100)
                {
                    IndicatorBrightness = 0;
                    isSavePanelBrightness = true;
                }
                // Most panels treat the lock and manual lock as 0 or 1. Welvetro21 doorbells
                // instead re-read bytes 27 to 29 as values from 0 to 100, including
                // JadeLightBrightness.
                if (!DoorbellDeviceTypeList.minDoorBellWelvetro21DeviceTypeList.Contains(DeviceType))
                {
                    if (LockButton > 1)//布防 0,1
                    {
                        LockButton = 0;
                        isSavePanelBrightness = true;
                    }
                    if (ManualLockKey > 1)
                    {
                        ManualLockKey = 0;
                        isSavePanelBrightness = true;
                    }
                }
                else
                {
                    LockButton = relayStatus[27];
                    if (LockButton > 100)
                    {
                        LockButton = 0;
                        isSavePanelBrightness = true;
                    }
                    ManualLockKey = relayStatus[28];
                    if (ManualLockKey > 100)
                    {
                        ManualLockKey = 0;
                        isSavePanelBrightness = true;
                    }
                    JadeLightBrightness = relayStatus[29];
                    if (JadeLightBrightness > 100)
                    {
                        JadeLightBrightness = 0;
                        isSavePanelBrightness = true;
                    }
                }
                // The default brightness override runs after validation, so it also replaces any
                // value that was just reset.
                if (isReadDefaultConfig)
                {
                    BackBrightness = 100;
                    IndicatorBrightness = 100;
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            relayStatus = null;
            return true;
        }
        /// <summary>
        /// 保存面板亮度
        /// </summary>
        /// <returns></returns>
        public bool SavePanelBrightness()
        {
            // The frame size grows by type: 3 bytes by default, 4 with a manual lock, 6 for
            // FangYue 21 and 5 for Welvetro21 doorbells. Each later match allocates a new array,
            // so the last matching rule wins and earlier extra bytes are discarded.
            byte[] relayStatus = new byte[3];
            if (NormalPanelDeviceTypeList.PanelWithManualLockDeviceTypeList.Contains(DeviceType))
            {
                relayStatus = new byte[4];
                relayStatus[3] = ManualLockKey;
            }
            if (NormalPanelDeviceTypeList.PanelFangYue21VersionDeviceTypeList.Contains(DeviceType))
            {
                relayStatus = new byte[6];
                relayStatus[3] = ManualLockKey;
                if (NormalPanelDeviceTypeList.PanelFanSerialDeviceTypeList.Contains(DeviceType))
                {
                    relayStatus[4] = JadeLightBrightness;
                }
                // Byte 5 mirrors AutoLockTime from reply byte 30. Byte 4 stays 0 unless the panel
                // is also in the Fan series.
                relayStatus[5] = AutoLockTime;
            }
            if (DoorbellDeviceTypeList.minDoorBellWelvetro21DeviceTypeList.Contains(DeviceType))
            {
                relayStatus = new byte[5];
                relayStatus[3] = ManualLockKey;
                relayStatus[4] = JadeLightBrightness;
            }
            relayStatus[0] = BackBrightness;
            relayStatus[1] = IndicatorBrightness;
            // Both the Param2 types and the types without a backlight send the indicator first and
            // the backlight second.
            if (NormalPanelDeviceTypeList.minPanelBacklightinParam2DeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.minPanelwithoutBacklightDeviceType.Contains(DeviceType))
            {
                //更改亮度对应顺序
                relayStatus[0] = IndicatorBrightness;
                relayStatus[1] = BackBrightness;
            }
            relayStatus[2] = LockButton;
            // RENVETO DLP panels always send a fixed 11-byte frame. The lock is clamped to 1
            // before the frame is built.
            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
            {
                // This clamp writes back into the LockButton field itself, so the panel's value
                // stays at 1 after the save.
                if (LockButton > 1) LockButton = 1;//布防1/0 
                relayStatus = new byte[] { BackBrightness, IndicatorBrightness, LockButton, 0, 1, 0, 0, 0, 0, 0, 0 };
            }
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0xE012, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSavePanelBrightness = true;
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            relayStatus = null;
            return true;
        }
        /// <summary>
        /// 读取面板温湿度显示开启设置
        /// </summary>
        /// <returns></returns>
        public bool ReadFYPanelTempAndHumidityDisplayEnable()
        {
            byte[] relayStatus = null;
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x898F, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // Reply byte 25 is the only value read, and the save sends it back as its single
                // payload byte.
                FYPanleTempAndHumidityDisplayEnable = relayStatus[25];
                isSaveFYPanleTempAndHumidityDisplayEnable = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// 保存面板温湿度显示开启设置
        /// </summary>
        /// <returns></returns>
        public bool SaveFYPanelTempAndHumidityDisplayEnable()
        {
            byte[] relayStatus = new byte[] {FYPanleTempAndHumidityDisplayEnable};
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x898D, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveFYPanleTempAndHumidityDisplayEnable = false;
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// 读取面板温湿度显示类型设置
        /// </summary>
        /// <returns></returns>
        public bool ReadFYPanelTempAndHumidityDisplayType()
        {
            byte[] relayStatus = null;
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x898B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                FYPanleTempAndHumidityDisplayType = relayStatus[25];
                // Values outside 1 to 3 are replaced by 1 and leave the dirty flag as it was. Only
                // a valid reply clears the flag. For example, a reply of 0 becomes 1 and is not
                // marked as saved.
                if (FYPanleTempAndHumidityDisplayType > 3 || FYPanleTempAndHumidityDisplayType < 1) FYPanleTempAndHumidityDisplayType = 1;
                else isSaveFYPanleTempAndHumidityDisplayType = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// 保存面板温湿度显示类型设置
        /// </summary>
        /// <returns></returns>
        public bool SaveFYPanelTempAndHumidityDisplayType()
        {
            // The payload is the single display type byte, sent with the read opcode minus 2.
            byte[] relayStatus = new byte[] { FYPanleTempAndHumidityDisplayType };
            if (HDLUDP.AddBufToSndList(ref relayStatus, 0x8989, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveFYPanleTempAndHumidityDisplayType = false;
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            return true;
        }
    }
}
