/*
 * Fills in the string value of one status key for one scene target. It picks a device family from
 * the spk string of the sidObject, then matches the key inside that family. The single method
 * writes into statusObj.value and returns nothing, so callers read the result back from the object
 * they passed in. A family or key that nothing matches leaves the value as it was. With isSetParam
 * true the value is decoded from bytParam, bytParam2 or the ChooseBitParam1 bytes; otherwise it
 * comes from ONOFFType or a fixed default. Air conditioner and floor heating keys find their byte
 * and bit positions by looking up a target code in the CsConst target-type arrays.
 */
using CommonUserControl;
using static DeviceCommon.ControlTargets;
using static DeviceCommon.GateWayCommon;
using System;
using System.Linq;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// The family tests run top to bottom and the first match wins, so a new spk must not be
        /// caught by an earlier StartsWith prefix. bytParam2 is read only for light.cct.
        /// TargetChooseBitEnable is read only by the set_temp and set_temp_step keys.
        /// ChooseBitParam1 is read only in the air conditioner and floor heating families.
        /// </summary>
        public static void SetSceneFunctionValue(sidObject sidObjectTmp, string key,statusObj statusObj, TargetValueEnum ONOFFType, bool isSetParam
            , int bytParam, int bytParam2, int TargetChooseBitEnable = 0, byte[] ChooseBitParam1 = null)
        {
            // Every spk beginning with "light" lands here, so all light subtypes share these keys.
            // Only on_off and brightness treat light.switch or light.cct differently.
            if (sidObjectTmp.spk.StartsWith("light"))//灯光
            {
                // In this family, a key not matched by any test below leaves statusObj.value
                // untouched.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        // On a light.switch only a bytParam of exactly 100 counts as on. Values
                        // such as 50 or 99 give "off", unlike the nonzero test used for other
                        // lights further down.
                        if (sidObjectTmp.spk == "light.switch")//多控
                        {
                            if (bytParam == 100)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else if (sidObjectTmp.spk == "light.cct")
                        {
                            // A light.cct takes its on state from bytParam2, the same byte its
                            // brightness uses below. The cct key reads bytParam for the colour
                            // temperature instead.
                            if (bytParam2 == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                        else
                        {
                            // For other lights any nonzero bytParam, for example 1 or 255, counts
                            // as on, and only 0 gives "off".
                            if (bytParam == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                    }
                    else
                    {
                        // Without a parameter the state follows ONOFFType alone: OFF gives "off"
                        // and every other enum value gives "on". Most families below repeat this
                        // rule.
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "brightness")
                {
                    if (isSetParam)
                    {
                        // As in on_off, light.cct takes its level from bytParam2 and every other
                        // light from bytParam.
                        if (sidObjectTmp.spk == "light.cct")//双色温
                        {
                            // The level is turned into a string, passed to IsNumStringMode with
                            // the bounds 0 and 100, and the result is stored.
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(bytParam2.ToString(), 0, 100);
                        }
                        else
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(bytParam.ToString(), 0, 100);
                        }
                    }
                    else
                    {
                        // Unparameterised brightness is one end of the range: "0" when ONOFFType
                        // is OFF, "100" otherwise.
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "100";
                    }
                }
                else if (key == "cct")
                {
                    if (isSetParam)
                    {
                        // The colour temperature is bytParam as text, with no bounds applied here,
                        // so 4000 is stored as "4000".
                        statusObj.value = (bytParam).ToString();
                    }
                    else
                    {
                        // The default colour temperature is "3000" whatever ONOFFType is.
                        statusObj.value = "3000";
                    }
                }
                else if (key == "rgb")
                {
                    if (isSetParam)
                    {
                        // bytParam holds one colour per byte. The low byte goes to bB, the second
                        // byte to bG after the shift and the third to bR; the top byte is not
                        // read.
                        int bB = 0x000000FF & bytParam;
                        int bG = 0x0000FF00 & bytParam;
                        bG >>= 8;
                        int bR = 0x00FF0000 & bytParam;
                        bR >>= 16;
                        // The parts are joined as bB, bG, bR. For bytParam 0x00102030 the masks
                        // give 48, 32 and 16, so the value is "48,32,16".
                        statusObj.value = bB.ToString() + "," + bG.ToString() + "," + bR.ToString();
                    }
                    else
                    {
                        // The default is full level on all three parts.
                        statusObj.value = "255,255,255";
                    }
                }
                else if (key == "rgbw")
                {
                    // This unpacks the same three bytes as "rgb" and the white part from the top
                    // byte, so the value has four parts as the default below has.
                    if (isSetParam)
                    {
                        int bB = 0x000000FF & bytParam;
                        int bG = 0x0000FF00 & bytParam;
                        bG >>= 8;
                        int bR = 0x00FF0000 & bytParam;
                        bR >>= 16;
                        // Shifting right by 24 keeps the sign of a negative int, so the mask is
                        // what keeps bW within 0 to 255. A bytParam whose top byte is 0xFF gives
                        // bW 255, not -1.
                        int bW = (bytParam >> 24) & 0x000000FF;
                        statusObj.value = bB.ToString() + "," + bG.ToString() + "," + bR.ToString() + "," + bW.ToString();
                    }
                    else
                    {
                        // The default adds a fourth full part for white.
                        statusObj.value = "255,255,255,255";
                    }
                }
                else if (key == "rgbcw")
                {
                    // rgbcw has no decode path. It is always five full parts, even when isSetParam
                    // is true.
                    statusObj.value = "255,255,255,255,255";
                }
                else if (key == "fade_time")
                {
                    // fade_time is always "0".
                    statusObj.value = "0";
                }
                else if (key == "R" || key == "G" || key == "B" || key == "W" || key == "A" || key == "F")
                {
                    // Each single channel key gets "0" whatever the parameters are.
                    statusObj.value = "0";
                }
                else if (key == "xy")
                {
                    // xy always starts as the pair "0,0".
                    statusObj.value = "0,0";
                }
            }
            else if (sidObjectTmp.spk == "panel.socket" || sidObjectTmp.spk == "other.series"
                || sidObjectTmp.spk == "electrical.socket" || sidObjectTmp.spk == "electrical.breaker" || sidObjectTmp.spk == "electrical.breakerP3"
                 || sidObjectTmp.spk == "other.common" || sidObjectTmp.spk == "other.switch.altevo"|| sidObjectTmp.spk == "other.switch_water.altevo" || sidObjectTmp.spk == "other.switch_electric.altevo")
            {
                // The socket, breaker and generic switch types in the test above share this block.
                // on_off follows the nonzero rule of plain lights, and delay is the only other key
                // handled.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "delay")
                {
                    // delay is always "0", whatever the parameters are.
                    statusObj.value = "0";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("curtain"))//窗帘
            {
                // Every spk beginning with "curtain" is handled here. Only on_off treats
                // curtain.switch differently.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        // A curtain.switch is on only when bytParam is exactly 1, while other
                        // curtains treat any nonzero value as on. So bytParam 2 gives "off" for
                        // curtain.switch but "on" for the rest.
                        if (sidObjectTmp.spk == "curtain.switch")
                        {
                            if (bytParam == 1)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else
                        {
                            if (bytParam == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "percent")
                {
                    if (isSetParam)
                    {
                        // The position percent goes through IsNumStringMode with bounds 0 and 100,
                        // like light brightness.
                        statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(bytParam.ToString(), 0, 100);
                    }
                    else
                    {
                        // Unparameterised, OFF gives a closed "0" and anything else "100".
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "100";
                    }
                }
                else if (key == "angle")
                {
                    // angle is always "0", and angle_direction below is always "up".
                    statusObj.value = "0";
                }
                else if (key == "angle_direction")
                {
                    statusObj.value = "up";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("ac") || sidObjectTmp.spk == "hvac.ac" || sidObjectTmp.spk == "acst.ac" || sidObjectTmp.spk == "hvac.ac_panel" ||
                sidObjectTmp.spk == "hvac.cac" || sidObjectTmp.spk == "acst.parent" || sidObjectTmp.spk == "acst.ac.altevo")
            {
                // Any spk starting with "ac" reaches this branch, and that includes the acst names
                // listed. Air conditioner keys read ChooseBitParam1 rather than bytParam. Each key
                // finds the position of its target code in CsConst.ArayACPanelControlTargetType
                // and reads the byte at that position.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        // If ChooseBitParam1 is null or too short to reach the PowerOn position,
                        // the result is "off" and does not follow ONOFFType. Only a byte of
                        // exactly 1 gives "on".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.PowerOn))
                        {
                            if (ChooseBitParam1[CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.PowerOn)] == 1)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "mode")
                {
                    if (isSetParam)
                    {
                        // K1 is the position of the OperationMode target. Bytes 1 to 4 give heat,
                        // fan, auto and dry. A 0 or any other byte gives "cool", which is also the
                        // result when the array is null or short.
                        int K1 = CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.OperationMode);
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K1)
                        {
                            if (ChooseBitParam1[K1] == 1)
                                statusObj.value = "heat";
                            else if (ChooseBitParam1[K1] == 2)
                                statusObj.value = "fan";
                            else if (ChooseBitParam1[K1] == 3)
                                statusObj.value = "auto";
                            else if (ChooseBitParam1[K1] == 4)
                                statusObj.value = "dry";
                            else
                                statusObj.value = "cool";
                        } 
                        else
                            statusObj.value = "cool";
                    }
                    else
                    {
                        statusObj.value = "cool";
                    }
                }
                else if (key == "fan")
                {
                    if (isSetParam)
                    {
                        // The fan speed is read at the position of the WorkMode target. Bytes 1, 2
                        // and 3 give high, medium and low. Every other byte, including 0, gives
                        // "auto", as does a null or short array.
                        int K1 = CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.WorkMode);
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K1)
                        {
                            if (ChooseBitParam1[K1] == 1)
                                statusObj.value = "high";
                            else if (ChooseBitParam1[K1] == 2)
                                statusObj.value = "medium";
                            else if (ChooseBitParam1[K1] == 3)
                                statusObj.value = "low";
                            else
                                statusObj.value = "auto";
                        }
                        else
                            statusObj.value = "auto";
                    }
                    else
                    {
                        statusObj.value = "auto";
                    }
                }
                else if (key == "scene")
                {
                    // scene is always "at_home", whatever the parameters are.
                    statusObj.value = "at_home";
                }
                else if (key == "set_temp")
                {
                    // K2 to K5 are the positions of the set temperature, indoor, outdoor and main
                    // board temperature targets. This key ignores isSetParam: the enable bits
                    // alone choose which byte is used.
                    int K2 = CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.SetTemp);
                    int K3 = CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.INDOORTEMP);
                    int K4 = CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.OUTDOORTEMPERATURE);
                    int K5 = CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.MainBoardRegulationSetTemperature);
                    // The checks run in order K2, K3, K4, K5 and the first enabled bit wins. If
                    // GetBit reports both K3 and K4 as 1, the K3 byte is used and K4 is never
                    // read.
                    if (GetBit(TargetChooseBitEnable, K2) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K2)
                        {
                            // The chosen byte, 0 to 255, is passed to IsNumStringMode with bounds
                            // 0 and 255, and the result is converted to a string.
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K2].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            // Each enabled branch falls back to "25" when ChooseBitParam1 is null
                            // or too short, just as the final else does when no bit is enabled.
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, K3) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K3)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K3].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, K4) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K4)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K4].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, K5) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K5)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K5].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else
                        statusObj.value = "25";
                }
                else if (key == "set_temp_step")
                {
                    // UP is tested before DOWN, so with both bits set the step is "up". With
                    // neither set it is "up" as well, so only DOWN alone gives "down".
                    if (GetBit(TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.UP)) == 1)
                    {
                        statusObj.value = "up";
                    }
                    else if (GetBit(TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf((byte)ControlTargetShort.DOWN)) == 1)
                    {
                        statusObj.value = "down";
                    }
                    else
                        statusObj.value = "up";
                }
                else if (key == "swing")
                {
                    // swing is always "up_down" and lock below is always "unlock".
                    statusObj.value = "up_down";
                }
                else if (key == "lock")
                {
                    statusObj.value = "unlock";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("floorHeat") || sidObjectTmp.spk == "hvac.floorHeat" || sidObjectTmp.spk == "hvac.floorHeat_panel")
            {
                // Floor heating uses the same scheme as the air conditioner branch. Its positions
                // come from CsConst.ArayFHPanelControlTargetType and the ControlFHTargetNewShort
                // codes, so they need not match the AC positions.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        // As for the air conditioner, a null or short ChooseBitParam1 gives "off",
                        // and only a byte of 1 at the PowerOn position gives "on".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.PowerOn))
                        {
                            if (ChooseBitParam1[CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.PowerOn)] == 1)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "mode")
                {
                    if (isSetParam)
                    {
                        // Mode bytes 2 to 5 give day, night, away and timer. A byte of 1, 0 or
                        // anything else gives "normal", and so does a null or short array.
                        int K1 = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.Mode);
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K1)
                        {
                            if (ChooseBitParam1[K1] == 2)
                                statusObj.value = "day";
                            else if (ChooseBitParam1[K1] == 3)
                                statusObj.value = "night";
                            else if (ChooseBitParam1[K1] == 4)
                                statusObj.value = "away";
                            else if (ChooseBitParam1[K1] == 5)
                                statusObj.value = "timer";
                            else
                                statusObj.value = "normal";
                        }
                        else
                            statusObj.value = "normal";
                    }
                    else
                        statusObj.value = "normal";
                }
                else if (key == "mode_work")
                {
                    // mode_work is always "heat".
                    statusObj.value = "heat";
                }
                else if (key == "set_temp")
                {
                    // Same priority as the air conditioner set_temp: set temperature, then indoor,
                    // outdoor and board temperature. Each falls back to "25", and isSetParam is
                    // not consulted.
                    int K2 = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.SetTemp);
                    int K3 = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.INDOORTEMP);
                    int K4 = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.OutdoorTemp);
                    int K5 = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.BoardRegulationSetTemperature);
                    if (GetBit(TargetChooseBitEnable, K2) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K2)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K2].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, K3) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K3)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K3].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, K4) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K4)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K4].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, K5) == 1)
                    {
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > K5)
                        {
                            statusObj.value = CommonUserControl.ControlCommonFunction.IsNumStringMode(ChooseBitParam1[K5].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else
                        statusObj.value = "25";
                }
                else if (key == "set_temp_step")
                {
                    // Up wins over Down when both bits are set, and "up" is also the result when
                    // neither is.
                    if (GetBit(TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.Up)) == 1)
                    {
                        statusObj.value = "up";
                    }
                    else if (GetBit(TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf((byte)ControlFHTargetNewShort.Down)) == 1)
                    {
                        statusObj.value = "down";
                    }
                    else
                        statusObj.value = "up";
                }
                else if (key == "lock")
                {
                    // lock is always "unlock".
                    statusObj.value = "unlock";
                }
            }
            else if(sidObjectTmp.spk.StartsWith("music") || sidObjectTmp.spk == "av.music")
            {
                // Every spk starting with "music", plus av.music, is handled here.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        // Music is on only when bytParam is exactly 3, so 0, 1, 2 or any other
                        // value give "off".
                        if (bytParam == 3)
                            statusObj.value = "on";
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "volume")
                {
                    if (isSetParam)
                    {
                            // Volume is bytParam as text with no bounds passed, unlike light
                            // brightness.
                            statusObj.value = (bytParam).ToString();
                    }
                    else
                    {
                        // The unparameterised volume is "60", whatever ONOFFType is.
                        statusObj.value = "60";
                    }
                }
                else if (key == "volume_step" || key == "volume_level_step")
                {
                    if (isSetParam)
                    {
                        // Both step keys share this rule: 1 is "up" and any other value, including
                        // 0, is "down".
                        if (bytParam == 1)
                        {
                            statusObj.value = "up";
                        }
                        else
                        {
                            statusObj.value = "down";
                        }
                    }
                    else
                    {
                        statusObj.value = "up";
                    }
                }
                else if (key == "mode")
                {
                    if (isSetParam)
                    {
                        // Bytes 1 to 4 give single, single_cycle, order and list_cycle. A 0 or any
                        // other value gives "random", which is also the unparameterised default.
                        if (bytParam == 1)
                            statusObj.value = "single";
                        else if (bytParam == 2)
                            statusObj.value = "single_cycle";
                        else if (bytParam == 3)
                            statusObj.value = "order";
                        else if (bytParam == 4)
                            statusObj.value = "list_cycle";
                        else
                            statusObj.value = "random";
                    }
                    else
                    {
                        statusObj.value = "random";
                    }
                }
                else if (key == "source")
                {
                    if (isSetParam)
                    {
                        // Bytes 1 to 4 give sdcard, audio_in, ftp and radio, and any other value
                        // gives "bluetooth". The unparameterised default is "sdcard", so a 0
                        // parameter and no parameter differ.
                        if (bytParam == 1)
                            statusObj.value = "sdcard";
                        else if (bytParam == 2)
                            statusObj.value = "audio_in";
                        else if (bytParam == 3)
                            statusObj.value = "ftp";
                        else if (bytParam == 4)
                            statusObj.value = "radio";
                        else
                            statusObj.value = "bluetooth";
                    }
                    else
                    {
                        statusObj.value = "sdcard";
                    }
                }
                else if (key == "song_step")
                {
                    if (isSetParam)
                    {
                        // As with volume steps, 1 is "up" and anything else "down"; the default is
                        // "up".
                        if (bytParam == 1)
                            statusObj.value = "up";
                        else
                            statusObj.value = "down";
                    }
                    else
                        statusObj.value = "up";
                }
                else if (key == "playlist_name" || key == "song_name" || key == "url")
                {
                    // The three text keys are set to an empty string.
                    statusObj.value = "";
                }
            }
            else if(sidObjectTmp.spk == "energy.electric")
            {
                // Every key of an energy.electric target gets "0", whatever the parameters are.
                statusObj.value = "0";
            }
            else if (sidObjectTmp.spk == "energy.electric_rst")
            {
                // Both branches write "0", so run_status keys and all other keys get the same
                // value.
                if(key.Contains("run_status"))
                {
                    statusObj.value = "0";
                }
                else
                {
                    statusObj.value = "0";
                }
            }
            else if (sidObjectTmp.spk == "panel.key")
            {
                // A panel.key matches music: on only for bytParam 3, otherwise "off".
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        if (bytParam == 3)
                            statusObj.value = "on";
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "key_event")
                {
                    // key_event is always "click".
                    statusObj.value = "click";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("airFresh") || sidObjectTmp.spk == "hvac.airFresh" || sidObjectTmp.spk == "hvac.airFresh.altevo")
            {
                // Air fresh targets ignore isSetParam and bytParam, and on_off follows ONOFFType
                // alone.
                if (key == "on_off")
                {
                    if (ONOFFType == TargetValueEnum.OFF)
                        statusObj.value = "off";
                    else
                        statusObj.value = "on";
                }
                else if (key == "mode")
                {
                    // mode and fan below are both always "auto".
                    statusObj.value = "auto";
                }
                else if (key == "fan")
                {
                    statusObj.value = "auto";
                }
                // This is a separate if statement, not an else-if, so it also runs after the keys
                // above. It only adds the "energy" and "humidity" keys for these two types. Note
                // that "airFresh.altevo" reaches this branch through the StartsWith test.
                if (sidObjectTmp.spk == "airFresh.altevo" || sidObjectTmp.spk == "hvac.airFresh.altevo")
                {
                    if (key == "energy")
                    {
                        // energy uses "true" and "false" rather than "on" and "off".
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (key == "humidity")
                    {
                        // humidity is always "60".
                        statusObj.value = "60";
                    }
                }
            }
            else if (sidObjectTmp.spk.StartsWith("sensor"))
            {
                // Every spk starting with "sensor" lands in this branch. Only
                // sensor.renveto_mmw_pose gets the wider key set.
                if (sidObjectTmp.spk == "sensor.renveto_mmw_pose")
                {
                    // All its keys depend only on ONOFFType. enable, pcer_enable and
                    // direction_offset give "true" or "false", while lab_model and pet_model give
                    // "on" or "off".
                    if (key == "enable")
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (key == "sensitivity")
                    {
                        // sensitivity is always "middle".
                        statusObj.value = "middle";
                    }
                    else if (key == "pcer_enable")
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (key == "lab_model")
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else if (key == "pet_model")
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else if (key == "direction_offset")
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                }
                else
                {
                    // Other sensors handle just enable and over_turn, both as "true" or "false"
                    // from ONOFFType.
                    if (key == "enable" || key == "over_turn")
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                }
            }
            else if (sidObjectTmp.spk == "hvac.fan")
            {
                // An hvac.fan follows the nonzero rule for on_off and adds a speed key.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "fan_speed_percent")
                {
                    // The speed goes through IsNumStringMode with the bounds 1 and 8.
                    if (isSetParam)
                    {
                        //范围为1-8
                        statusObj.value = (CommonUserControl.ControlCommonFunction.IsNumStringMode(bytParam.ToString(),1,8)).ToString();
                    }
                    else
                    {
                        // Unparameterised, OFF gives "0", below the 1 to 8 range used with a
                        // parameter. Any other ONOFFType gives the lowest speed, "1".
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "1";
                    }
                }
            }
            else if (sidObjectTmp.spk == "energy.inverter")
            {
                // The inverter uses the nonzero rule for on_off, plus a work mode key.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
                else if (key == "work_mode")
                {
                    if (isSetParam)
                    {
                        // Bytes 0, 1 and 2 give self_use, peak_load_shifting and battery_priority.
                        // Any other value falls back to self_use, which is also the
                        // unparameterised default.
                        if (bytParam == 0)
                            statusObj.value = "self_use";
                        else if (bytParam == 1)
                            statusObj.value = "peak_load_shifting";
                        else if (bytParam == 2)
                            statusObj.value = "battery_priority";
                        else
                            statusObj.value = "self_use";
                    }
                    else
                    {
                        statusObj.value = "self_use";
                    }
                }
            }
            else if (sidObjectTmp.spk == "ir.tv")
            {
                // An ir.tv handles only on_off, using the nonzero rule.
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                }
            }
            else if (sidObjectTmp.spk == "electrical.tv.hisense")
            {
                // For this TV, on_off is always "off" and wol below is always "on", whatever
                // ONOFFType and isSetParam are.
                if (key == "on_off")
                {
                    statusObj.value = "off";
                }
                else if (key == "wol")
                {
                    statusObj.value = "on";
                }
                else if (key == "set_volume")
                {
                    // With a parameter the volume goes through IsNumStringMode with bounds 0 and
                    // 100. Without one, OFF gives "0" and anything else "100".
                    if (isSetParam)
                    {
                        statusObj.value = (CommonUserControl.ControlCommonFunction.IsNumStringMode(bytParam.ToString(),0,100)).ToString();
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "100";
                    }
                }
                else if (key == "signal")
                {
                    // signal reads bytParam even when isSetParam is false, passing it through
                    // IsNumStringMode with the bounds 1 and 11.
                    statusObj.value = (CommonUserControl.ControlCommonFunction.IsNumStringMode(bytParam.ToString(),1,11)).ToString();
                }
            }
            else  if (sidObjectTmp.spk == "av.zk.aiks")
            {
                // This target reports "play" or "stop" instead of "on" or "off".
                if (key == "on_off")
                {
                    if (isSetParam)
                    {
                        // As with music, only a bytParam of 3 means "play", and every other value
                        // means "stop".
                        if (bytParam == 3)
                            statusObj.value = "play";
                        else
                            statusObj.value = "stop";
                    }
                    else
                    {
                        if (ONOFFType == TargetValueEnum.OFF)
                            statusObj.value = "stop";
                        else
                            statusObj.value = "play";
                    }
                }
            }
            else if(sidObjectTmp.spk == "electrical.water_heater.altevo")
            {
                // The water heater ignores isSetParam and bytParam. on_off follows ONOFFType,
                // set_temp is always "43" and mode always "quick_heat".
                if (key == "on_off")
                {
                    if (ONOFFType == TargetValueEnum.OFF)
                        statusObj.value = "off";
                    else
                        statusObj.value = "on";
                }
                else if(key == "set_temp")
                {
                    statusObj.value = "43";
                }
                else if(key == "mode")
                {
                    statusObj.value = "quick_heat";
                }
            }
        }
    }
}
