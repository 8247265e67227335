/*
 * Turns one gateway scene entry into a BindFunctionInTargetTemplate, and reports how many
 * panel-control slots a function object takes. GetGatewaySceneOjectParamToTargetControl picks one
 * branch by the device's spk string. It looks up keyed entries in the scene's status list and
 * writes either the single Param1/Param2 values or, for air-conditioner, floor-heating and music
 * devices, per-slot values in ChooseBitParam1/ChooseBitParam2, with each filled slot passed
 * through SetBit on TargetChooseBitEnable. The slot layout comes from the CsConst
 * control-target-type arrays, and GetbytTargetTemplatePanelConrtolCount returns the lengths of
 * those same arrays. When a status key is missing, most single-value branches fall back to the
 * TargetValueEnum passed in.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Web;
using System.IO.Compression;
using static DeviceCommon.ControlTargets;
using static DeviceCommon.CommonEnum;
using CommonUserControl;
using static DeviceCommon.GateWayCommon;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        #region 产生场景的模板输出和输出模式的函数
        /// <summary>
        /// Only the first branch whose spk list contains sidObject.spk runs; an spk that matches no
        /// branch returns the freshly constructed template with nothing written. Every status
        /// lookup uses Where(...).FirstOrDefault(), so if a key appears twice only the first entry
        /// counts, and a null status list makes Where throw ArgumentNullException.
        /// </summary>
        private static BindFunctionInTargetTemplate GetGatewaySceneOjectParamToTargetControl(sidObject sidObject, SceneFuncObj SceneFuncObjTmp, TargetValueEnum TargetValueEnumTmp)
        {
            BindFunctionInTargetTemplate BindFunctionInTargetTemplateTmp = new BindFunctionInTargetTemplate();

            #region 灯
            // On/off style devices share one encoding: Param1 is 100 for on and 0 for off.
            // Example: a status on_off "off" gives 0, and no on_off entry with TargetValueEnum.ON
            // gives 100.
            if (sidObject.spk == "light.switch" || sidObject.spk == "panel.socket" || sidObject.spk == "electrical.breaker" || sidObject.spk == "electrical.breakerP3" || sidObject.spk == "electrical.socket" || sidObject.spk == "other.switch.altevo" || sidObject.spk == "other.switch_water.altevo" || sidObject.spk == "other.switch_electric.altevo")
            {
                statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "on_off").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    // The comparison is exact and case-sensitive, so only "on" counts as on; "ON",
                    // "true" or an empty string all give 0.
                    if (statusObjTmp.value == "on")
                        BindFunctionInTargetTemplateTmp.Param1 = 100;
                    else
                        BindFunctionInTargetTemplateTmp.Param1 = 0;
                }
                else
                {
                    // This fallback is used only when the scene carries no on_off entry; any
                    // TargetValueEnum other than OFF gives the full 100.
                    if (TargetValueEnumTmp == TargetValueEnum.OFF)
                        BindFunctionInTargetTemplateTmp.Param1 = 0;
                    else
                        BindFunctionInTargetTemplateTmp.Param1 = 100;
                }
            }
            else if (sidObject.spk == "light.dimming" || sidObject.spk == "light.cct")
            {
                statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "brightness").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    // The brightness string goes through IsNumStringMode with bounds 0 and 100,
                    // and the result is stored in Param1 as a byte.
                    BindFunctionInTargetTemplateTmp.Param1 = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 100));
                }
                else
                {
                    if (TargetValueEnumTmp == TargetValueEnum.OFF)
                        BindFunctionInTargetTemplateTmp.Param1 = 0;
                    else
                        BindFunctionInTargetTemplateTmp.Param1 = 100;
                }
                // The cct lookup does not depend on the brightness lookup. A cct value is parsed
                // with bounds 0 and 10000 into Param2 as an int; a missing cct gives 2000 whatever
                // TargetValueEnum is. Example: brightness "60" with no cct gives Param1 60 and
                // Param2 2000.
                statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "cct").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    BindFunctionInTargetTemplateTmp.Param2 = Convert.ToInt32(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 10000));
                }
                else
                {
                    BindFunctionInTargetTemplateTmp.Param2 = 2000;
                }
            }
            else if (sidObject.spk == "light.rgb" || sidObject.spk == "light.rgbw" || sidObject.spk == "light.rgbcw" || sidObject.spk == "light.rgbwaf" || sidObject.spk == "light.xy")
            {
                // Colour lights read no status entries at all: only TargetValueEnum decides 0 or
                // 100, and no colour values are carried into the template.
                if (TargetValueEnumTmp == TargetValueEnum.OFF)
                    BindFunctionInTargetTemplateTmp.Param1 = 0;
                else
                    BindFunctionInTargetTemplateTmp.Param1 = 100;
            }
            #endregion

            #region 窗帘
            else if (sidObject.spk == "curtain.switch" || sidObject.spk == "curtain.shades" || sidObject.spk == "curtain.dream" || sidObject.spk == "curtain.trietex" || sidObject.spk == "curtain.roller" || sidObject.spk == "curtain.shades.xgll")
            {
                // curtain.switch uses its own codes, 1 for on and 2 for off, instead of the 100/0
                // used by the lights.
                if (sidObject.spk == "curtain.switch")
                {
                    statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "on_off").FirstOrDefault();
                    if (statusObjTmp != null)
                    {
                        if (statusObjTmp.value == "on")
                            BindFunctionInTargetTemplateTmp.Param1 = 1;
                        else
                            BindFunctionInTargetTemplateTmp.Param1 = 2;
                    }
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF)
                            BindFunctionInTargetTemplateTmp.Param1 = 2;
                        else
                            BindFunctionInTargetTemplateTmp.Param1 = 1;
                    }
                }
                else if (sidObject.spk == "curtain.trietex" || sidObject.spk == "curtain.roller" || sidObject.spk == "curtain.shades" || sidObject.spk == "curtain.dream" || sidObject.spk == "curtain.shades.xgll")
                {
                    // Position curtains read percent (bounds 0 to 100) into Param1, with a 0/100
                    // fallback. The inner spk list holds every outer name except curtain.switch,
                    // so every curtain that reaches this region sets Param1.
                    statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "percent").FirstOrDefault();
                    if (statusObjTmp != null)
                    {
                        BindFunctionInTargetTemplateTmp.Param1 = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 100));
                    }
                    else
                    {
                        if (TargetValueEnumTmp == TargetValueEnum.OFF)
                            BindFunctionInTargetTemplateTmp.Param1 = 0;
                        else
                            BindFunctionInTargetTemplateTmp.Param1 = 100;
                    }
                }
            }
            #endregion

            #region 面板类空调
            else if (sidObject.spk == "hvac.ac" || sidObject.spk == "ac.standard" || sidObject.spk == "acst.ac" || sidObject.spk == "hvac.ac_panel" || sidObject.spk == "acst.parent" || sidObject.spk == "hvac.cac" || sidObject.spk == "acst.ac.altevo")
            {
                // Air-conditioner panels treat index i as a slot whose meaning is
                // CsConst.ArayACPanelControlTargetType[i]. A slot is filled only when its status
                // key exists, and for temperature and step slots only when the value also matches
                // the slot's type. A slot whose type code matches no branch stays 0 and is not
                // passed to SetBit.
                for (int i = 0; i < CsConst.ArayACPanelControlTargetType.Length; i++)
                {
                    // Pads ChooseBitParam1 so that index i exists before any branch writes
                    // ChooseBitParam1[i]; without it a shorter list would throw
                    // ArgumentOutOfRangeException. After the loop the list holds at least as many
                    // entries as the array.
                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam1.Count <= i)
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1.Add(0);                    
                    if (CsConst.ArayACPanelControlTargetType[i] == 3)//打开  关闭
                    {
                        // A type 3 slot reads on_off and passes index i to SetBit whenever the key
                        // is present, whatever its value.
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "on_off").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                            if (statusObjTmp.value == "on")
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[0] = 100;
                            else
                                BindFunctionInTargetTemplateTmp.Param1 = 0;
                        }
                    }
                    else if (CsConst.ArayACPanelControlTargetType[i] == 6)//模式
                    {
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "mode").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                            // The slot is reset to 0 first, so a mode not listed below, such as
                            // "cool", leaves 0 while the slot is still passed to SetBit. The
                            // mapping is heat 1, fan 2, auto 3, dry 4.
                            BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 0;
                            if (statusObjTmp.value == "heat")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 1;
                            }
                            else if (statusObjTmp.value == "auto")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 3;
                            }
                            else if (statusObjTmp.value == "dry")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 4;
                            }
                            else if (statusObjTmp.value == "fan")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 2;
                            }
                        }
                    }
                    else if (CsConst.ArayACPanelControlTargetType[i] == 5)//风速
                    {
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "fan").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                            // The fan speed mapping is high 1, medium 2, low 3; any other value
                            // leaves 0 with the slot still passed to SetBit.
                            BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 0;
                            if (statusObjTmp.value == "high")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 1;
                            }
                            else if (statusObjTmp.value == "medium")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 2;
                            }
                            else if (statusObjTmp.value == "low")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 3;
                            }
                        }
                    }
                    else if (CsConst.ArayACPanelControlTargetType[i] == 4 || CsConst.ArayACPanelControlTargetType[i] == 7 || CsConst.ArayACPanelControlTargetType[i] == 8 || CsConst.ArayACPanelControlTargetType[i] == 19)//温度 制冷 制热 自动 除湿
                    {
                        // Types 4, 7, 8 and 19 are temperature slots tied to the modes cool, heat,
                        // auto and dry, and only the slot whose mode equals the scene's mode is
                        // filled. Example: mode "heat" with set_temp "22" puts 22 in the type-7
                        // slot, while the slots of types 4, 8 and 19 stay 0.
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "mode").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            if ((statusObjTmp.value == "cool" && CsConst.ArayACPanelControlTargetType[i] == 4)
                                || (statusObjTmp.value == "heat" && CsConst.ArayACPanelControlTargetType[i] == 7)
                                || (statusObjTmp.value == "auto" && CsConst.ArayACPanelControlTargetType[i] == 8)
                                || (statusObjTmp.value == "dry" && CsConst.ArayACPanelControlTargetType[i] == 19)
                                )
                            {
                                BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                                // statusObjTmp is reused for set_temp, which is parsed with bounds
                                // 0 and 0xff so it fits the byte conversion; a missing set_temp
                                // gives 25.
                                statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "set_temp").FirstOrDefault();
                                if (statusObjTmp != null)
                                {
                                    BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 0xff));
                                }
                                else
                                {
                                    BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 25;
                                }
                            }
                        }
                    }
                    else if (CsConst.ArayACPanelControlTargetType[i] == 9 || CsConst.ArayACPanelControlTargetType[i] == 10)//温度上升  温度下降
                    {
                        // In the step slots, type 9 responds only to "up" and type 10 only to
                        // "down", and the matching slot gets 1. Any other set_temp_step value
                        // leaves both slots untouched.
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "set_temp_step").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            if ((statusObjTmp.value == "up" && CsConst.ArayACPanelControlTargetType[i] == 9)
                                || (statusObjTmp.value == "down" && CsConst.ArayACPanelControlTargetType[i] == 10)
                                )
                            {
                                BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 1;
                            }
                        }
                    }                    
                }
            }
            #endregion

            #region 面板类地暖
            else if (sidObject.spk == "hvac.floorHeat" || sidObject.spk == "floorHeat.standard" || sidObject.spk == "hvac.floorHeat_panel")
            {
                // Floor heating follows the same slot-by-type pattern as the air conditioner, with
                // ArayFHPanelControlTargetType and type codes 20 to 28.
                for (int i = 0; i < CsConst.ArayFHPanelControlTargetType.Length; i++)
                {
                    // Pads ChooseBitParam1 before indexing, for the same reason as in the
                    // air-conditioner loop.
                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam1.Count <= i)
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1.Add(0);
                    if (CsConst.ArayFHPanelControlTargetType[i] == 20)//打开  关闭
                    {
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "on_off").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                            if (statusObjTmp.value == "on")
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[0] = 100;
                            else
                                BindFunctionInTargetTemplateTmp.Param1 = 0;
                        }
                    }
                    else if (CsConst.ArayFHPanelControlTargetType[i] == 21)//模式
                    {
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "mode").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                            // The slot starts at 1 rather than 0, so any mode value not listed,
                            // including "normal", maps to 1; day gives 2, night 3, away 4 and
                            // timer 5.
                            BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 1;
                            if (statusObjTmp.value == "day")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 2;
                            }
                            else if (statusObjTmp.value == "night")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 3;
                            }
                            else if (statusObjTmp.value == "away")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 4;
                            }
                            else if (statusObjTmp.value == "timer")
                            {
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 5;
                            }
                        }
                    }                    
                    else if (CsConst.ArayFHPanelControlTargetType[i] == 25 || CsConst.ArayFHPanelControlTargetType[i] == 26 || CsConst.ArayFHPanelControlTargetType[i] == 27 || CsConst.ArayFHPanelControlTargetType[i] == 28)//常规恒温 日常恒温 夜间恒温 在家恒温 切换为恒温模式
                    {
                        // Types 25 to 28 are tied to the modes normal, day, night and away.
                        // Example: mode "away" with no set_temp entry fills the type-28 slot with
                        // the default 25.
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "mode").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            if ((statusObjTmp.value == "normal" && CsConst.ArayFHPanelControlTargetType[i] == 25)
                                || (statusObjTmp.value == "day" && CsConst.ArayFHPanelControlTargetType[i] == 26)
                                || (statusObjTmp.value == "night" && CsConst.ArayFHPanelControlTargetType[i] == 27)
                                || (statusObjTmp.value == "away" && CsConst.ArayFHPanelControlTargetType[i] == 28)
                                )
                            {
                                BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                                statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "set_temp").FirstOrDefault();
                                if (statusObjTmp != null)
                                {
                                    BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 0xff));
                                }
                                else
                                {
                                    BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 25;
                                }
                            }
                        }
                    }
                    else if (CsConst.ArayFHPanelControlTargetType[i] == 22 || CsConst.ArayFHPanelControlTargetType[i] == 23)//温度上升  温度下降
                    {
                        // Type 22 responds to "up" and type 23 to "down"; the matching slot gets
                        // 1.
                        statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "set_temp_step").FirstOrDefault();
                        if (statusObjTmp != null)
                        {
                            if ((statusObjTmp.value == "up" && CsConst.ArayFHPanelControlTargetType[i] == 22)
                                || (statusObjTmp.value == "down" && CsConst.ArayFHPanelControlTargetType[i] == 23)
                                )
                            {
                                BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, i);
                                BindFunctionInTargetTemplateTmp.ChooseBitParam1[i] = 1;
                            }
                        }
                    }
                }
            }
            #endregion

            #region 面板类音乐
            else if (sidObject.spk == "av.music" || sidObject.spk == "music.standard")
            {
                // Both lists are padded to the music array length. The writes below then use the
                // fixed indices 1, 3 and 4 and do not look up slots by type, so the array needs at
                // least five entries or those writes throw ArgumentOutOfRangeException.
                for (int i = 0; i < CsConst.ArayMusicControlTargetType.Length; i++)
                {
                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam1.Count <= i)
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1.Add(0);
                    if (BindFunctionInTargetTemplateTmp.ChooseBitParam2.Count <= i)
                        BindFunctionInTargetTemplateTmp.ChooseBitParam2.Add(0);
                }

                #region 开关
                // Slot 3 holds power: "on" gives 3 and any other on_off value gives 4.
                statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "on_off").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, 3);
                    if (statusObjTmp.value == "on")
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[3] = 3;
                    else
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[3] = 4;
                }
                #endregion                

                #region 模式
                // Slot 1 holds the play mode: single 1, single_cycle 2, order 3, list_cycle 4. Any
                // other value keeps the padded 0, but the slot is still passed to SetBit.
                statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "mode").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, 1);
                    if (statusObjTmp.value == "single")
                    {
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[1] = 1;
                    }
                    else if (statusObjTmp.value == "single_cycle")
                    {
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[1] = 2;
                    }
                    else if (statusObjTmp.value == "order")
                    {
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[1] = 3;
                    }
                    else if (statusObjTmp.value == "list_cycle")
                    {
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[1] = 4;
                    }
                }
                #endregion
                
                #region 音量
                // Slot 4 is passed to SetBit whenever a volume key exists, but its values are
                // written only for a non-null value. Example: volume "35" gives ChooseBitParam1[4]
                // = 1 and ChooseBitParam2[4] = 35.
                statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "volume").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    BindFunctionInTargetTemplateTmp.TargetChooseBitEnable = SetBit(BindFunctionInTargetTemplateTmp.TargetChooseBitEnable, 4);
                    if (statusObjTmp.value != null)
                    {
                        BindFunctionInTargetTemplateTmp.ChooseBitParam1[4] = 1;
                        BindFunctionInTargetTemplateTmp.ChooseBitParam2[4] = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 100));
                    }
                }
                #endregion
            }
            #endregion

            #region 开关
            else if (sidObject.spk == "other.common")
            {
                // Generic on/off devices use the same 100/0 encoding and TargetValueEnum fallback
                // as the switch-type lights.
                statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "on_off").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    if (statusObjTmp.value == "on")
                        BindFunctionInTargetTemplateTmp.Param1 = 100;
                    else
                        BindFunctionInTargetTemplateTmp.Param1 = 0;
                }
                else
                {
                    if (TargetValueEnumTmp == TargetValueEnum.OFF)
                        BindFunctionInTargetTemplateTmp.Param1 = 0;
                    else
                        BindFunctionInTargetTemplateTmp.Param1 = 100;
                }
            }
            #endregion

            #region 风扇
            else if (sidObject.spk == "hvac.fan")
            {
                // Fans read the brightness key as their level, with bounds 0 to 100. The fallback
                // for any TargetValueEnum other than OFF is 1, not 100.
                statusObj statusObjTmp = SceneFuncObjTmp.status.Where(p => p.key == "brightness").FirstOrDefault();
                if (statusObjTmp != null)
                {
                    BindFunctionInTargetTemplateTmp.Param1 = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(statusObjTmp.value, 0, 100));
                }
                else
                {
                    if (TargetValueEnumTmp == TargetValueEnum.OFF)
                        BindFunctionInTargetTemplateTmp.Param1 = 0;
                    else
                        BindFunctionInTargetTemplateTmp.Param1 = 1;
                }
            }
            #endregion
            // Each call builds and returns a new template, so callers do not share state through
            // it.
            return BindFunctionInTargetTemplateTmp;
        }
        /// <summary>
        /// Returns how many slots a function's target template uses: 1 by default, which also
        /// covers a null FunctionItem and any type not tested here.
        /// </summary>
        private static byte GetbytTargetTemplatePanelConrtolCount(FunctionBasic FunctionItem)
        {
            byte byttmp = 1;
            if (FunctionItem != null)
            {
                // For AC, floor-heating and music functions the count is the length of the same
                // CsConst array that the scene mapping loops over. Convert.ToByte throws
                // OverflowException if a length exceeds 255.
                if (FunctionItem is ACCommon || FunctionItem is FHFunctionBasic || FunctionItem is MusicBasicFunction)
                {
                    #region 空调
                    if (FunctionItem is ACCommon)
                    {
                        byttmp = Convert.ToByte(CsConst.ArayACPanelControlTargetType.Length);                        
                    }
                    #endregion
                    #region 地暖
                    else if (FunctionItem is FHFunctionBasic)
                    {
                        byttmp = Convert.ToByte(CsConst.ArayFHPanelControlTargetType.Length);
                    }
                    #endregion
                    #region 音乐
                    else if (FunctionItem is MusicBasicFunction)
                    {
                        byttmp = Convert.ToByte(CsConst.ArayMusicControlTargetType.Length);
                    }
                    #endregion                    
                }
                else if (FunctionItem is LightBasic)
                {
                    // A LightBasic whose Type is LightDALI or LightCCT uses 2 slots; any other
                    // LightBasic keeps the default 1.
                    if (((FunctionItem as LightBasic).Type == FunctionList.LightDALI || (FunctionItem as LightBasic).Type == FunctionList.LightCCT))
                    {
                        #region 灯
                        byttmp = 2;
                        #endregion                        
                    }
                }                               
            }
            return byttmp;
        }
        #endregion
    }
}
