/*
 * Works out the value and data type that an automation condition starts with, for one function of
 * one device, and writes both onto the InputFunction passed in. One long if/else chain picks a
 * device family from sidObjectTmp.spk, and a nested chain inside it picks the function from
 * tmp.key. A value comes from one of three places: the integers bytParam and bytParam2, bytes of
 * ChooseBitParam1 gated by bits of TargetChooseBitEnable for AC and floor-heating panels, or a
 * fixed default or ONOFFType when no parameter is set or the family ignores parameters. For each
 * AC or floor-heating byte, the position is the index of a control-target type in
 * CsConst.ArayACPanelControlTargetType or CsConst.ArayFHPanelControlTargetType, so those lists and
 * the byte layout of ChooseBitParam1 have to stay in step. The method returns nothing, and the
 * caller reads the result back from statusObj.
 */
using DeviceCommon;
using static DeviceCommon.GateWayCommon;
using CommonUserControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// Fills statusObj.value and statusObj.data_type for one function (tmp.key) of one device
        /// (sidObjectTmp.spk) used in an automation condition. When isSetParam is true the value is
        /// derived from bytParam, bytParam2 or ChooseBitParam1. Otherwise a fixed default is used,
        /// or ONOFFType picks between an off-like and an on-like value. A device type or key that
        /// no branch matches leaves statusObj exactly as the caller passed it.
        /// </summary>
        public static void SetInputFunctionDefaulValue(bool isNewSpk,ControlTargets.TargetValueEnum ONOFFType, InputFunction statusObj,sidObject sidObjectTmp,UploadProjectInfoToClound.Function tmp,bool isSetParam,int bytParam,int bytParam2,int TargetChooseBitEnable=0,Byte[]ChooseBitParam1=null)
        {
            // Device families are tested in this order with StartsWith or exact matches, and the
            // first match wins. A new spk whose prefix also matches an earlier test lands in that
            // earlier branch.
            if (sidObjectTmp.spk.StartsWith("light"))
            {
                // Keys are compared with exact, case-sensitive string equality. A key that differs
                // only in case or spacing matches none of the light branches and falls through
                // every else-if.
                if (tmp.key == "on_off")
                {
                    // isSetParam decides between decoding the raw parameters and picking a
                    // default. When it is false, this key never reads bytParam or bytParam2.
                    if (isSetParam)
                    {
                        // Light on/off is decoded differently per light type. light.switch counts
                        // as on only at exactly 100, light.cct reads bytParam2, and every other
                        // light is on for any nonzero bytParam.
                        if (sidObjectTmp.spk == "light.switch")
                        {
                            // Only the exact value 100 gives "on" here, so 1..99 counts as "off"
                            // for a switch-type light.
                            if (bytParam == 100)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else if (sidObjectTmp.spk == "light.cct")
                        {
                            // light.cct carries its level in bytParam2 rather than bytParam,
                            // matching the brightness branch below.
                            if (bytParam2 == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                        else
                        {
                            // This is the rule for every light spk other than light.switch and
                            // light.cct. Example: bytParam 1 gives "on", 0 gives "off", and a
                            // negative value also gives "on" because only zero is tested.
                            if (bytParam == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                    }
                    else
                    {
                        // Without a set parameter, only TargetValueEnum.OFF gives "off". Every
                        // other enum value falls through to "on".
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // data_type is set after the inner if/else, so the decoded path and the
                    // default path report the same type. An on_off value is always one of the
                    // words on or off, typed string.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "cct")
                {
                    // Like the other colour keys, cct reads only bytParam. bytParam2 is not
                    // consulted here, even for light.cct, unlike on_off and brightness.
                    if (isSetParam)
                    {
                        // The colour temperature is written through unchanged, with no range
                        // check. The default when no parameter is set is 3000.
                        statusObj.value = bytParam.ToString();
                    }
                    else
                    {
                        // The default is fixed text and does not depend on ONOFFType, unlike
                        // on_off and brightness.
                        statusObj.value = "3000";
                    }

                    // The value is plain decimal digits, so it is typed integer. Example: bytParam
                    // 4000 gives "4000".
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "rgb")
                {
                    // rgb and rgbw decode bytParam with the same byte positions, so whatever
                    // builds bytParam must put red in the lowest byte for both keys.
                    if (isSetParam)
                    {
                        // bytParam holds a packed colour with red in the low byte, green in the
                        // next and blue in the third. The top byte is ignored. Example: 0x00102030
                        // gives r=0x30=48, g=0x20=32, b=0x10=16, so the value is "48,32,16".
                        int r, g, b;
                        // Red needs no shift because its mask already covers bits 0..7. Example:
                        // bytParam 0x00FF8040 gives r = 0x40 = 64.
                        r = 0x000000ff & bytParam;
                        // Mask first and then shift, so each component ends up in 0..255.
                        g = 0x0000ff00 & bytParam;
                        // The shift by 8 moves bits 8..15 down. Continuing 0x00FF8040, g is 0x8000
                        // before the shift and 128 after it.
                        g >>= 8;
                        // The mask keeps only bits 16..23, so nothing in the top byte can leak
                        // into blue.
                        b = 0x00ff0000 & bytParam;
                        // Continuing 0x00FF8040, b is 0xFF0000 before the shift and 255 after it.
                        b >>= 16;
                        // The components are joined with commas and no spaces, in r,g,b order. The
                        // example gives "64,128,255".
                        statusObj.value = r.ToString() + "," + g.ToString() + "," + b.ToString();
                    }
                    else
                    {
                        // The default is full white in the same comma-separated three-part format,
                        // and ONOFFType plays no part.
                        statusObj.value = "255,255,255";
                    }

                    // Typed string because the value is a comma list rather than a single number.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "rgbw")
                {
                    // As with rgb, ONOFFType has no effect on this key. Only isSetParam decides
                    // between decoding bytParam and the fixed default.
                    if (isSetParam)
                    {
                        // Uses the same packed layout as the rgb key: red in the low byte, green
                        // in the next, blue in the third, and white in the top byte.
                        int r, g, b, w;
                        // Example: bytParam 0x7F102030 gives r = 0x30 = 48.
                        r = 0x000000ff & bytParam;
                        // The mask leaves 0x2000 for the example value, and the shift on the next
                        // line reduces it.
                        g = 0x0000ff00 & bytParam;
                        // g becomes 0x20 = 32 for the example value.
                        g >>= 8;
                        b = 0x00ff0000 & bytParam;
                        // b becomes 0x10 = 16 for the example value.
                        b >>= 16;
                        // Here the shift comes before the mask. For a negative bytParam the
                        // arithmetic right shift fills with sign bits, and the mask then cuts the
                        // result back to 0..255. Example: 0x7F102030 gives w = 0x7F = 127, and -1
                        // gives 255.
                        w = (bytParam >> 24) & 0x000000ff;
                        // The example gives "48,32,16,127", with white as the fourth component.
                        statusObj.value = r.ToString() + "," + g.ToString() + "," + b.ToString() + "," + w.ToString();
                    }
                    else
                    {
                        // The default carries four components, while the rgb default above carries
                        // three.
                        statusObj.value = "255,255,255,255";
                    }

                    // Typed string like rgb, because the value is a list of four numbers.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "brightness")
                {
                    // The spk test is an exact match, so only light.cct reads bytParam2. Any other
                    // light type, cct-like or not, reads bytParam.
                    if (isSetParam)
                    {
                        // light.cct takes its brightness from bytParam2, as it does for on/off.
                        // All other lights use bytParam.
                        if (sidObjectTmp.spk == "light.cct")
                        {
                            // IsNumStringMode is given the range 0..100, so brightness is handled
                            // as a percentage.
                            statusObj.value = ControlCommonFunction.IsNumStringMode(bytParam2.ToString(), 0, 100, null, false, false);
                        }
                        else
                        {
                            // Both branches pass IsNumStringMode the same range and the same
                            // options, so only the source field differs between light.cct and the
                            // other lights.
                            statusObj.value = ControlCommonFunction.IsNumStringMode(bytParam.ToString(), 0, 100, null, false, false);
                        }
                    }
                    else
                    {
                        // Without a parameter, brightness follows ONOFFType: 0 for OFF and full
                        // 100 otherwise.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "100";
                    }

                    // Brightness is numeric text and is typed integer in both the decoded path and
                    // the default path.
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "fade_time")
                {
                    // fade_time, current and delay are never derived from parameters and always
                    // get a fixed zero.
                    statusObj.value = "0";
                    // fade_time is typed integer, the same as delay, while current below is typed
                    // float.
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "current")
                {
                    // current is typed float even though its default text "0" has no decimal
                    // point. fade_time and delay use the same text but are typed integer.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "delay")
                {
                    // delay ignores isSetParam and ONOFFType, so every light condition on this key
                    // starts at zero.
                    statusObj.value = "0";
                    statusObj.data_type = "integer";
                }
            }
            else if (sidObjectTmp.spk == "panel.socket"|| sidObjectTmp.spk == "other.series" || 
                sidObjectTmp.spk=="electrical.socket" || sidObjectTmp.spk == "other.common" || 
                sidObjectTmp.spk == "other.switch.altevo" || sidObjectTmp.spk == "other.switch_water.altevo"||
                sidObjectTmp.spk == "other.switch_electric.altevo")
            {
                // This group covers sockets and generic switches. Any nonzero bytParam counts as
                // on, and only 0 counts as off.
                if (tmp.key == "on_off")
                {
                    // No spk in this group gets a special threshold, so one rule serves sockets
                    // and all the listed switches, unlike the per-type rules for lights.
                    if (isSetParam)
                    {
                        // Example: bytParam 1 and bytParam 100 both give "on". Only exactly 0
                        // gives "off".
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else
                    {
                        // Without parameters, every device in this group follows ONOFFType alone.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string, as on_off is in every family of this method.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "delay")
                {
                    // on_off and delay are the only keys handled for this group. Any other key
                    // leaves statusObj as it came in.
                    statusObj.value = "0";
                    // delay is typed integer here, the same as for lights.
                    statusObj.data_type = "integer";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("curtain"))
            {
                // Every spk that begins with curtain lands in this branch, including
                // curtain.switch, which gets its own on_off threshold below.
                if (tmp.key == "on_off")
                {
                    // With a parameter, only bytParam is read. The curtain branch never uses
                    // bytParam2 or ChooseBitParam1.
                    if (isSetParam)
                    {
                        // curtain.switch counts as on only at exactly 1. Other curtain types count
                        // any nonzero value as on.
                        if (sidObjectTmp.spk == "curtain.switch")
                        {
                            // A value of 2 or more reads as "off" for curtain.switch, unlike the
                            // other curtain types.
                            if (bytParam == 1)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else
                        {
                            // Example: for a curtain type other than curtain.switch, bytParam 2
                            // gives "on" and 0 gives "off".
                            if (bytParam == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                    }
                    else
                    {
                        // With no parameter, all curtain types share the same rule: OFF gives
                        // "off" and anything else gives "on".
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string for both the decoded path and the default path.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "percent")
                {
                    // percent reads only bytParam, with the same 0..100 range check used for light
                    // brightness.
                    if (isSetParam)
                    {
                        // The curtain position is passed through IsNumStringMode with range
                        // 0..100, as a percentage.
                        statusObj.value = ControlCommonFunction.IsNumStringMode(bytParam.ToString(), 0, 100, null, false, false);
                    }
                    else
                    {
                        // Without a parameter, the position follows ONOFFType: OFF means 0,
                        // anything else means 100.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "100";
                    }

                    // The position is numeric text, typed integer in both paths.
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "angle")
                {
                    // angle is fixed at 0 and ignores isSetParam and ONOFFType.
                    statusObj.value = "0";
                    // Typed integer, like percent.
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "angle_direction")
                {
                    // The angle direction always starts as "up". It is never parameter-derived.
                    statusObj.value = "up";
                    // The direction is a word, so it is typed string.
                    statusObj.data_type = "string";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("sensor"))
            {
                // The pose sensor is handled before the generic sensor keys and never sets
                // data_type. Its data_type stays whatever the caller already had in statusObj.
                if (sidObjectTmp.spk == "sensor.renveto_mmw_pose")
                {
                    // In the pose-sensor branch every value is either fixed or taken from
                    // ONOFFType. isSetParam, bytParam and ChooseBitParam1 are never read here.
                    if (tmp.key == "enable")
                    {
                        // enable, people_status, pcer_enable and direction_offset all use the same
                        // mapping: OFF gives "false" and any other ONOFFType gives "true".
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (tmp.key == "people_status")
                    {
                        // Same OFF-to-false mapping as enable. The generic sensor branch below
                        // gives people_status a different, fixed value instead.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (tmp.key == "people_duration")
                    {
                        // This is the only place in the method that sets comparator. Every other
                        // key keeps the comparator the caller supplied.
                        statusObj.comparator = "=";
                        // The zero duration is written together with the "=" comparator, so this
                        // key replaces both fields the caller passed in.
                        statusObj.value = "0";
                    }
                    else if (tmp.key == "sensitivity")
                    {
                        // The sensitivity default is the string "middle", not a number.
                        statusObj.value = "middle";
                    }
                    else if (tmp.key == "pcer_enable")
                    {
                        // Same false/true mapping as enable.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (tmp.key == "lux")
                    {
                        // lux is fixed at 100 and does not follow ONOFFType.
                        statusObj.value = "100";
                    }
                    else if (tmp.key == "lux_level")
                    {
                        // lux_level is fixed at 3 and does not follow ONOFFType.
                        statusObj.value = "3";
                    }
                    else if (tmp.key == "lab_model")
                    {
                        // lab_model and pet_model use the words on and off, unlike the true/false
                        // words of the enable-style keys in this branch.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else if (tmp.key == "pet_model")
                    {
                        // Same on/off mapping as lab_model.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else if (tmp.key == "direction_offset")
                    {
                        // direction_offset uses true/false words, like enable.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                    }
                    else if (tmp.key == "direction")
                    {
                        // direction defaults to the text "30". As with every key in this branch,
                        // data_type is not set.
                        statusObj.value = "30";
                    }
                }
                else
                {
                    // Generic sensors ignore isSetParam and bytParam entirely. Every value is
                    // either fixed or taken from ONOFFType.
                    if (tmp.key == "enable")
                    {
                        // OFF gives "false", and any other ONOFFType gives "true".
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";

                        // The same enable value is typed "boolean" for the new function-key scheme
                        // and "string" for the old one. The value text is "true" or "false" either
                        // way.
                        if (isNewSpk) statusObj.data_type = "boolean";
                        else statusObj.data_type = "string";
                    }
                    else if (tmp.key == "action_state"|| tmp.key == "megahealth_state")
                    {
                        // action_state and megahealth_state share the word "uninhabited" as their
                        // default.
                        statusObj.value = "uninhabited";
                        // The state is a word, so it is typed string.
                        statusObj.data_type = "string";
                    }
                    else if (tmp.key == "count")
                    {
                        // count keeps a numeric-looking value but is typed "string".
                        statusObj.value = "0";
                        statusObj.data_type = "string";
                    }
                    else if (tmp.key == "roll")
                    {
                        // roll and over_turn both default to true, typed boolean.
                        statusObj.value = "true";
                        statusObj.data_type = "boolean";
                    }
                    else if (tmp.key == "people_num")
                    {
                        // people_num, target_status and people_id each default to zero, typed
                        // integer.
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "target_status")
                    {
                        // Same zero integer default as people_num.
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "people_id")
                    {
                        // Same zero integer default as people_num.
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "people_status")
                    {
                        // Any spk containing "megahealth" reports people_status as an integer.
                        // Other sensors report it as a boolean.
                        if (sidObjectTmp.spk.Contains("megahealth"))
                        {
                            // Contains is a substring test, so any spk with megahealth anywhere in
                            // it takes this integer form, not only spk values that end with it.
                            statusObj.value = "0";
                            // The integer typing here is what separates megahealth sensors from
                            // the boolean default on the other path.
                            statusObj.data_type = "integer";
                        }
                        else
                        {
                            // Every other sensor gets the boolean text true, the same default that
                            // roll and over_turn use.
                            statusObj.value = "true";
                            statusObj.data_type = "boolean";
                        } 
                    }
                    else if (tmp.key == "door_status")
                    {
                        // door_status defaults to "open", the same word that sensor.doorwindow
                        // uses for its status key below.
                        statusObj.value = "open";
                        statusObj.data_type = "string";
                    }
                    else if (tmp.key == "over_turn")
                    {
                        // Same boolean default as roll.
                        statusObj.value = "true";
                        statusObj.data_type = "boolean";
                    }
                    else if (tmp.key == "x_coordinate")
                    {
                        // The x, y and z coordinates each default to zero typed float rather than
                        // integer.
                        statusObj.value = "0";
                        statusObj.data_type = "float";
                    }
                    else if (tmp.key == "y_coordinate")
                    {
                        statusObj.value = "0";
                        statusObj.data_type = "float";
                    }
                    else if (tmp.key == "z_coordinate")
                    {
                        statusObj.value = "0";
                        statusObj.data_type = "float";
                    }
                    else if (tmp.key == "co2")
                    {
                        // co2, pm25, pm10, humidity, temperature and tvoc get fixed sample
                        // readings as defaults. Only temperature is typed "float".
                        statusObj.value = "497";
                        // The co2 sample reading is 497, as integer text.
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "pm25")
                    {
                        // pm25 defaults to 19, typed integer.
                        statusObj.value = "19";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "pm10")
                    {
                        // pm10 defaults to 10, typed integer.
                        statusObj.value = "10";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "humidity")
                    {
                        // humidity defaults to 60, typed integer, while temperature below is typed
                        // float.
                        statusObj.value = "60";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "temperature")
                    {
                        // temperature gets the text "25" typed float. Example: a generic sensor
                        // condition on temperature starts as value "25" with data_type float.
                        statusObj.value = "25";
                        statusObj.data_type = "float";
                    }
                    else if (tmp.key == "tvoc")
                    {
                        // tvoc shares the default 60 with humidity.
                        statusObj.value = "60";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "status")
                    {
                        // For status, four alarm-type sensors default to "alarm", the door/window
                        // sensor to "open", and every other sensor to the string "true".
                        if (sidObjectTmp.spk == "sensor.smoke"|| sidObjectTmp.spk == "sensor.help" || 
                            sidObjectTmp.spk == "sensor.water"|| sidObjectTmp.spk == "sensor.gas")
                        {
                            // smoke, help, water and gas are matched by exact spk. Any other
                            // alarm-like sensor falls to the final else and gets "true".
                            statusObj.value = "alarm";
                            statusObj.data_type = "string";
                        }
                        else if (sidObjectTmp.spk == "sensor.doorwindow")
                        {
                            // sensor.doorwindow reports its status as "open", matching the
                            // door_status default.
                            statusObj.value = "open";
                            statusObj.data_type = "string";
                        }
                        else if (sidObjectTmp.spk == "sensor.dryContact")
                        {
                            // sensor.dryContact is the only status case that reads ONOFFType: OFF
                            // gives "off" and anything else gives "on".
                            if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";

                            statusObj.data_type = "string";
                        }
                        else
                        {
                            // The fallback status is the text true but typed string, unlike the
                            // boolean-typed true of roll and over_turn.
                            statusObj.value = "true";
                            statusObj.data_type = "string";
                        }
                    }
                    else if (tmp.key == "value")
                    {
                        // value defaults to 60, typed integer.
                        statusObj.value = "60";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "contact_status")
                    {
                        // contact_status shares the "open" default with door_status.
                        statusObj.value = "open";
                        statusObj.data_type = "string";
                    }
                    else if (tmp.key == "alarm_status")
                    {
                        // alarm_status shares the "alarm" word with the alarm-type status sensors
                        // above.
                        statusObj.value = "alarm";
                        statusObj.data_type = "string";
                    }
                    else if (tmp.key == "illuminance")
                    {
                        // illuminance shares the default 60 with humidity, tvoc and value.
                        statusObj.value = "60";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "type" || tmp.key == "temperature_type")
                    {
                        // type and temperature_type share the unit default "C".
                        statusObj.value = "C";
                        // Both unit keys are typed string because the value is a letter.
                        statusObj.data_type = "string";
                    }
                }
            }
            else if (sidObjectTmp.spk.StartsWith("ac")||sidObjectTmp.spk == "hvac.ac"||sidObjectTmp.spk == "hvac.ac_panel"|| sidObjectTmp.spk == "acst.ac"
                  || sidObjectTmp.spk == "hvac.cac" || sidObjectTmp.spk == "acst.parent" || sidObjectTmp.spk == "acst.ac.altevo")//体验空调
            {
                // Any spk that begins with ac lands here, and that prefix already takes in the
                // listed acst values. hvac.ac, hvac.ac_panel and hvac.cac are the entries the
                // prefix test does not reach.
                if (tmp.key == "on_off")
                {
                    // With a parameter, the AC panel ignores bytParam. Its state comes from the
                    // ChooseBitParam1 byte at the OnOff position.
                    if (isSetParam)
                    {
                        // The Length check keeps the read inside the array. A null or too-short
                        // array gives "off".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.OnOff))
                        {
                            // A byte of exactly 1 means on. Any other byte means off.
                            if (ChooseBitParam1[CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.OnOff)] == 1)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        // Without parameters, the AC on/off default follows ONOFFType like the
                        // other families.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in every path, including the short-array fallback.
                    statusObj.data_type= "string";
                }
                else if (tmp.key == "mode")
                {
                    // Looking the index up once into r_ means the length check and every
                    // comparison below use the same position.
                    if (isSetParam)
                    {
                        // r_ is the position of the mode byte inside ChooseBitParam1.
                        int r_=CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.RefrigerationMode);
                        // The length test requires r_ to be a valid index. Example: with r_ = 2
                        // the array needs at least three bytes, and a two-byte array gives "cool".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > r_)
                        {
                            // Mode codes: 1 heat, 2 fan, 3 auto, 4 dry. 0 and any other code read
                            // as "cool", which is also the default when no parameter is set.
                            if (ChooseBitParam1[r_] == 1)
                                statusObj.value = "heat";
                            else if (ChooseBitParam1[r_] == 2)
                                statusObj.value = "fan";
                            else if (ChooseBitParam1[r_] == 3)
                                statusObj.value = "auto";
                            else if (ChooseBitParam1[r_] == 4)
                                statusObj.value = "dry";
                            else
                                statusObj.value = "cool";
                        }
                        else
                            statusObj.value = "cool";
                    }
                    else
                    {
                        // The no-parameter default ignores ONOFFType, so an OFF target still gets
                        // "cool".
                        statusObj.value = "cool";
                    }

                    // The mode is a word, typed string.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "fan")
                {
                    // The AC fan key reads ChooseBitParam1 only. bytParam is not used.
                    if (isSetParam)
                    {
                        // fan is the position of the fan-speed byte inside ChooseBitParam1, not a
                        // speed.
                        int fan = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.FanSpeed);
                        // Example: if fan is 3 and ChooseBitParam1[3] is 2, the value is "medium".
                        // An array of length 3 fails the check and gives "auto".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > fan)
                        {
                            // Fan codes: 1 high, 2 medium, 3 low. Anything else reads as "auto".
                            if (ChooseBitParam1[fan] == 1)
                                statusObj.value = "high";
                            else if (ChooseBitParam1[fan] == 2)
                                statusObj.value = "medium";
                            else if (ChooseBitParam1[fan] == 3)
                                statusObj.value = "low";
                            else
                                statusObj.value = "auto";
                        }
                        else
                            statusObj.value = "auto";
                    }
                    else
                    {
                        // "auto" is also the default without parameters, so the resulting value
                        // cannot tell an unset fan from codes 0 or 4 and above.
                        statusObj.value = "auto";
                    }

                    // Typed string in every path.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "scene")
                {
                    // scene is fixed at "at_home", whatever the parameters are.
                    statusObj.value = "at_home";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "room_temp")
                {
                    // Four candidate sources feed room_temp. The first one whose bit is set in
                    // TargetChooseBitEnable wins, checked in this order: air outlet, water outlet,
                    // fan-coil water outlet, temperature.
                    int AIRTemp = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.AirOutletTemp);
                    // Each index is the position of its control-target type in the AC panel list.
                    // The same position picks the enable bit and the byte in ChooseBitParam1.
                    int WATERTemp= CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.WaterOutletTemp);
                    int FANTemp = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.FanCoilWaterOutletTemp);
                    // fresh_air_value is the position of the plain Temperature entry, the last
                    // source tried.
                    int fresh_air_value = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.Temperature);

                    // The same position serves as the enable bit in TargetChooseBitEnable and as
                    // the byte index in ChooseBitParam1. Example: bit 3 set and ChooseBitParam1[3]
                    // = 26 gives "26".
                    if (GetBit(TargetChooseBitEnable,AIRTemp)==1)
                    {
                        // An enabled bit with a null or short array stops at 25 here and does not
                        // go on to try the next source.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > AIRTemp)
                        {
                            // The raw byte is a whole number from 0 to 255, range-checked by
                            // IsNumStringMode, even though the data type is "float".
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[AIRTemp].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            // This default matches the final else, so missing data and no enabled
                            // source give the same "25".
                            statusObj.value = "25";
                        }

                    }
                    else if (GetBit(TargetChooseBitEnable, WATERTemp) == 1)
                    {
                        // Reached only when the air-outlet bit is clear.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > WATERTemp)
                        {
                            // Example: WATERTemp = 5 with that bit set, the air-outlet bit clear,
                            // and ChooseBitParam1[5] = 45 gives "45".
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[WATERTemp].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            // The water-outlet bit is set but its byte is missing, so the value
                            // falls back to 25.
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, FANTemp) == 1)
                    {
                        // Reached only when neither outlet bit is set.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > FANTemp)
                        {
                            // The byte is read the same way as for the outlet sources, with the
                            // same 0..255 range.
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[FANTemp].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            // The fan-coil bit is set but its byte is missing, so the value falls
                            // back to 25.
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, fresh_air_value) == 1)
                    {
                        // The last candidate, reached only when all three earlier bits are clear.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > fresh_air_value)
                        {
                            // Reads the Temperature byte with the same 0..255 range as the other
                            // sources.
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[fresh_air_value].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            // Same missing-data fallback as the sources above.
                            statusObj.value = "25";
                        }
                    }
                    else
                        statusObj.value = "25";
                    // Every path ends here, so room_temp is always typed float, even for a
                    // whole-number byte.
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "set_temp_step")
                {
                    // UpFanDown is checked before DownFanDown. If both bits are set, the result is
                    // "up".
                    if (GetBit(TargetChooseBitEnable,CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.UpFanDown))==1)
                    {
                        // Reached whenever the UpFanDown bit is set, whatever the DownFanDown bit
                        // holds.
                        statusObj.value = "up";
                    }
                    else if (GetBit(TargetChooseBitEnable, CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.DownFanDown)) == 1)
                    {
                        // "down" is chosen only when UpFanDown is clear and DownFanDown is set.
                        statusObj.value = "down";
                    }
                    else
                        statusObj.value = "up";
                    // Typed string in all three paths.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "swing")
                {
                    // swing is fixed at "up_down".
                    statusObj.value = "up_down";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "set_temp"|| tmp.key =="dew_point_temp")
                {
                    // set_temp and dew_point_temp use the same four-source priority and byte
                    // lookup as room_temp above.
                    int Temp_set_air = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.AirOutletTemp);
                    // The four indices are looked up from the same entries as in room_temp, so one
                    // byte array and one enable mask give the same value for room_temp, set_temp
                    // and dew_point_temp.
                    int Temp_set_water = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.WaterOutletTemp);
                    int Temp_set_fan = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.FanCoilWaterOutletTemp);
                    int value_set_dew = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(spkControlTargetType.Temperature);

                    // Air outlet is tried first, exactly as in room_temp.
                    if (GetBit(TargetChooseBitEnable, Temp_set_air) == 1)
                    {
                        // An enabled bit with missing data ends at 25 and does not go on to the
                        // water source.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > Temp_set_air)
                        {
                            // Example: Temp_set_air = 1, bit 1 set and ChooseBitParam1[1] = 24
                            // gives "24".
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[Temp_set_air].ToString(), 0,255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable,Temp_set_water) == 1)
                    {
                        // Checked only when the air-outlet bit is clear.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > Temp_set_water)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[Temp_set_water].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, Temp_set_fan) == 1)
                    {
                        // Checked only when both outlet bits are clear.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > Temp_set_fan)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[Temp_set_fan].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, value_set_dew) == 1)
                    {
                        // Temperature is the last candidate before the fixed default.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > value_set_dew)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[value_set_dew].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else
                        statusObj.value = "25";
                    // Typed float on every path, the same as room_temp.
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "surface_temp" || tmp.key == "room_humidity")
                {
                    // surface_temp and room_humidity share a fixed float default.
                    statusObj.value = "80.0";

                    // "80.0" is the only default in this method written with a decimal point. It
                    // is shared by surface_temp and room_humidity.
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "alarm")
                {
                    // alarm defaults to 1 and ignores ONOFFType.
                    statusObj.value = "1";

                    statusObj.data_type = "int";
                }
                else if (tmp.key == "energy_saving")
                {
                    // energy_saving, cac_valve and fh_valve ignore isSetParam and follow ONOFFType
                    // only.
                    if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                        statusObj.value = "false";
                    else
                        statusObj.value = "true";
                    // The value uses true/false words but is typed string, not boolean.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "cac_valve")
                {
                    // cac_valve and fh_valve use the words on and off rather than true and false.
                    if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                        statusObj.value = "off";
                    else
                        statusObj.value = "on";
                    // Typed string, like the other AC switch-style keys.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "fh_valve")
                {
                    if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                        statusObj.value = "off";
                    else
                        statusObj.value = "on";
                    // Typed string, like cac_valve.
                    statusObj.data_type = "string";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("floorHeat") || sidObjectTmp.spk == "hvac.floorHeat"|| sidObjectTmp.spk == "hvac.floorHeat_panel")//体验地暖
            {
                // Any spk starting with floorHeat, plus the two hvac floor-heating names, lands
                // here. Positions are looked up in the floor-heating list, not the AC list, so
                // byte offsets differ between the two families.
                if (tmp.key == "on_off")
                {
                    // With a parameter, floor heating reads ChooseBitParam1 only. bytParam is not
                    // used.
                    if (isSetParam)
                    {
                        // The on/off byte sits at the position of entry 20 in the floor-heating
                        // list. Null or too-short data reads as "off".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(20))
                        {
                            // The read repeats the same IndexOf lookup as the length check, so the
                            // two expressions must stay identical for the check to cover the read.
                            if (ChooseBitParam1[CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(20)] == 1)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides, as for the AC panel.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in every path.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "mode")
                {
                    // mode reads the OperationMode byte from ChooseBitParam1. bytParam is ignored.
                    if (isSetParam)
                    {
                        // mode_work here is the position of the operation-mode byte in
                        // ChooseBitParam1.
                        int mode_work = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.OperationMode);
                        // Example: if mode_work is 1 and ChooseBitParam1[1] is 3, the value is
                        // "night". A one-byte array gives "normal".
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > mode_work)
                        {
                            // Codes: 2 day, 3 night, 4 away, 5 timer. 1 and any other code read as
                            // "normal".
                            if (ChooseBitParam1[mode_work] == 2)
                                statusObj.value = "day";
                            else if (ChooseBitParam1[mode_work] == 3)
                                statusObj.value = "night";
                            else if (ChooseBitParam1[mode_work] == 4)
                                statusObj.value = "away";
                            else if (ChooseBitParam1[mode_work] == 5)
                                statusObj.value = "timer";
                            else
                                statusObj.value = "normal";
                        }
                        else
                            statusObj.value = "normal";
                    }
                    else
                        statusObj.value = "normal";
                    // Every path, including the no-parameter default "normal", is typed string.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "mode_work")
                {
                    // This key is a separate, always fixed "heat" value, unrelated to the mode
                    // parsed above.
                    statusObj.value = "heat";

                    // Typed string, like mode.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "room_temp" || tmp.key == "set_temp")
                {
                    // room_temp and set_temp share one lookup. The first enabled source wins,
                    // checked in this order: ambient value, ambient level, heat-back value,
                    // heat-back level. The selected byte is written as 0..255. Nothing enabled, or
                    // data missing, gives 25.
                    int current_temp = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.AmbientTempValue);
                    // Like current_temp, each of these is a position in the floor-heating list,
                    // used both as the enable bit number and as the byte index.
                    int heat_setting = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.AmbientTempLevel);
                    int low_temp = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.HeatBackTempValue);
                    int super_eco_temp = CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.HeatBackTempLevel);

                    // Example: with only the heat_setting bit set and
                    // ChooseBitParam1[heat_setting] = 22, both room_temp and set_temp get "22".
                    if (GetBit(TargetChooseBitEnable, current_temp) == 1)
                    {
                        // An enabled source with missing data stops at 25 and does not try the
                        // next source.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > current_temp)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[current_temp].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, heat_setting) == 1)
                    {
                        // Checked only when the ambient value bit is clear.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > heat_setting)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[heat_setting].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, low_temp) == 1)
                    {
                        // Checked only when both ambient bits are clear.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > low_temp)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[low_temp].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else if (GetBit(TargetChooseBitEnable, super_eco_temp) == 1)
                    {
                        // The last candidate before the fixed default.
                        if (ChooseBitParam1 != null && ChooseBitParam1.Length > super_eco_temp)
                        {
                            statusObj.value = ControlCommonFunction.IsNumStringMode(ChooseBitParam1[super_eco_temp].ToString(), 0, 255).ToString();
                        }
                        else
                        {
                            statusObj.value = "25";
                        }
                    }
                    else
                        statusObj.value = "25";
                    // Typed float on every path, matching the AC temperature keys.
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "set_temp_step")
                {
                    // UpValueSetting wins over DownValueSetting when both bits are set.
                    if (GetBit(TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.UpValueSetting)) == 1)
                    {
                        // Chosen whenever the UpValueSetting bit is set.
                        statusObj.value = "up";
                    }
                    else if (GetBit(TargetChooseBitEnable, CsConst.ArayFHPanelControlTargetType.ToList().IndexOf(spkControlTargetType.DownValueSetting)) == 1)
                    {
                        // Chosen only when UpValueSetting is clear and DownValueSetting is set.
                        statusObj.value = "down";
                    }
                    else
                        statusObj.value = "up";
                    // Typed string in all three paths.
                    statusObj.data_type = "string";
                }
            }
            else if(sidObjectTmp.spk.StartsWith("music")|| sidObjectTmp.spk == "av.music")
            {
                // Any spk starting with music, plus av.music, takes these rules.
                if (tmp.key == "on_off")
                {
                    // Example: bytParam 1 or 2 gives "off". Only 3 gives "on".
                    if (isSetParam)
                    {
                        // Music counts as on only when bytParam is exactly 3. Every other value is
                        // "off".
                        if (bytParam == 3)
                            statusObj.value = "on";
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides, as elsewhere.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    statusObj.data_type = "string";
                }
                else if (tmp.key == "volume")
                {
                    // Example: bytParam 35 gives "35". The default without a parameter is 60.
                    if (isSetParam)
                    {
                        // Volume is written as given, with no range check.
                        statusObj.value = bytParam.ToString();
                    }
                    else
                    {
                        statusObj.value = "60";
                    }
                    // Typed integer in both paths.
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "mode")
                {
                    // Example: bytParam 2 gives "single_cycle", and 7 gives "random".
                    if (isSetParam)
                    {
                        // Play-mode codes: 1 single, 2 single_cycle, 3 order, 4 list_cycle. 0 and
                        // anything else read as "random", which is also the default.
                        if (bytParam == 1)
                            statusObj.value = "single";
                        else if (bytParam==2)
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
                        // The no-parameter default is the same "random" that unknown codes give.
                        statusObj.value = "random";
                    }
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "volume_step"|| tmp.key== "volume_level_step")
                {
                    // volume_step and volume_level_step share one mapping and one default.
                    if (isSetParam)
                    {
                        // Only 1 means up. Every other value means down.
                        if (bytParam==1)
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
                        // Without a parameter the step is "up", unlike song_step below.
                        statusObj.value = "up";
                    }
                    // Typed string in every path.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "source")
                {
                    // Example: bytParam 0 gives "bluetooth", while leaving the parameter unset
                    // gives "sdcard", so code 0 and no parameter lead to different sources.
                    if (isSetParam)
                    {
                        // Source codes: 1 sdcard, 2 audio_in, 3 ftp, 4 radio. 0 and anything else
                        // read as "bluetooth", while the default with no parameter is "sdcard".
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
                        // The no-parameter default matches code 1.
                        statusObj.value = "sdcard";
                    }
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "song_name" || tmp.key=="playlist_name" || tmp.key== "url")
                {
                    // Name and url keys default to an empty string.
                    statusObj.value = "";
                    // All three name keys get an empty value typed string.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "song_step")
                {
                    // song_step uses the same 1-means-up rule as volume_step.
                    if (isSetParam)
                    {
                        // For song_step, 1 means up and anything else means down. Unlike
                        // volume_step, the default with no parameter is "down".
                        if (bytParam==1)
                            statusObj.value = "up";
                        else
                            statusObj.value = "down";
                    }
                    else
                        statusObj.value = "down";
                    // Typed string in both paths.
                    statusObj.data_type = "string";
                }
            }
            else if (sidObjectTmp.spk.StartsWith("airFresh") || sidObjectTmp.spk == "hvac.airFresh"|| sidObjectTmp.spk == "hvac.airFresh.altevo")//新风
            {
                // The airFresh on_off ignores isSetParam and bytParam and follows ONOFFType only.
                if (tmp.key == "on_off")
                {
                    if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                        statusObj.value = "off";
                    else
                        statusObj.value = "on";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "mode")
                {
                    // mode and fan are both fixed at "auto" for air-fresh units.
                    statusObj.value = "auto";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "fan")
                {
                    statusObj.value = "auto";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "humidity")
                {
                    // humidity defaults to 20 here, not the 60 used by generic sensors, since
                    // air-fresh spk values never reach the sensor branch.
                    statusObj.value = "20";
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "indoor_temp")
                {
                    // indoor_temp defaults to 25, typed float.
                    statusObj.value = "25";
                    statusObj.data_type = "float";
                }

                //标准新风
                if (sidObjectTmp.spk == "airFresh.standard"|| sidObjectTmp.spk == "hvac.airFresh")
                {
                    // This second check runs after the shared keys above, not as an else. A
                    // standard unit can get both sets, and since the shared and model-specific key
                    // names don't overlap, each key is written only once.
                    if (tmp.key == "pm25")
                    {
                        // pm25, co2 and tvoc default to zero for air-fresh units, unlike the
                        // sample readings given to sensors.
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "co2")
                    {
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "tvoc")
                    {
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "outdoor_temp")
                    {
                        // outdoor_temp matches indoor_temp: "25", typed float.
                        statusObj.value = "25";
                        statusObj.data_type = "float";
                    }
                }
                else if (sidObjectTmp.spk == "airFresh.altevo" || sidObjectTmp.spk == "hvac.airFresh.altevo")
                {
                    // energy is written as the text "true"/"false" but typed "string".
                    if (tmp.key == "energy")
                    {
                        // OFF gives "false", and any other ONOFFType gives "true".
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "false";
                        else
                            statusObj.value = "true";
                        statusObj.data_type = "string";
                    }
                    else if (tmp.key == "indoor_humidity")
                    {
                        // indoor_humidity is typed float, while the shared humidity key is
                        // integer, though both default to 20.
                        statusObj.value = "20";
                        statusObj.data_type = "float";
                    }
                    else if (tmp.key == "filter_remain")
                    {
                        // filter_remain defaults to zero, typed integer.
                        statusObj.value = "0";
                        statusObj.data_type = "integer";
                    }
                    else if (tmp.key == "filter_timeout")
                    {
                        // filter_timeout is the text true, typed string rather than boolean.
                        statusObj.value = "true";
                        statusObj.data_type = "string";
                    }
                }
            }
            else if(sidObjectTmp.spk == "energy.electric")
            {
                // Every key of this meter gets the same zero float default.
                statusObj.value = "0";
                // The key is never examined, so even an unrecognised key gets a value here, unlike
                // most families.
                statusObj.data_type = "float";
            }
            else if (sidObjectTmp.spk == "energy.electric_rst")
            {
                // Both branches produce the same result, so run_status keys get the same zero
                // float as every other key.
                if (tmp.key.Contains("run_status"))
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }

                else
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
            }
            else if (sidObjectTmp.spk == "electrical.breaker"|| sidObjectTmp.spk == "electrical.breakerP3")
            {
                // For the breaker types, any nonzero bytParam counts as on.
                if (tmp.key == "on_off")
                {
                    // isSetParam decides between reading bytParam and following ONOFFType for both
                    // breaker types.
                    if (isSetParam)
                    {
                        if (sidObjectTmp.spk == "light.switch")
                        {
                            if (bytParam == 100)
                                statusObj.value = "on";
                            else
                                statusObj.value = "off";
                        }
                        else if (sidObjectTmp.spk == "light.cct")
                        {
                            if (bytParam2 == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                        else
                        {
                            // Example: bytParam 1 gives "on" and 0 gives "off", for both
                            // electrical.breaker and electrical.breakerP3.
                            if (bytParam == 0)
                                statusObj.value = "off";
                            else
                                statusObj.value = "on";
                        }
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in every path.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "run_status" || tmp.key == "run_status_a" || tmp.key == "run_status_b" || tmp.key == "run_status_c")
                {
                    // All run_status keys, whether single-phase or per phase a/b/c, default to
                    // "RUN".
                    statusObj.value = "RUN";
                    // All four status keys share one text default.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "err_code")
                {
                    // err_code is zero text typed string, not integer.
                    statusObj.value = "0";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "current")
                {
                    // For breakers, current is typed integer, while light current is typed float.
                    statusObj.value = "0";
                    statusObj.data_type = "integer";
                }
                else
                {
                    // Any other breaker key falls back to a zero float.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
            }
            else if (sidObjectTmp.spk == "panel.key")
            {
                // panel.key is matched exactly, so other panel types other than panel.socket leave
                // statusObj unchanged.
                if (tmp.key == "on_off")
                {
                    if (isSetParam)
                    {
                        // A key panel counts as on only at exactly 3, the same code the music
                        // branch uses.
                        if (bytParam == 3)
                            statusObj.value = "on";
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in both paths.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "key_event")
                {
                    // key_event defaults to a single click.
                    statusObj.value = "click";
                    // The event name is a word, typed string.
                    statusObj.data_type = "string";
                }
            }
            else if (sidObjectTmp.spk == "hvac.fan"|| sidObjectTmp.spk== "hotel.efan")//风机
            {
                // hvac.fan and hotel.efan share this branch by exact spk.
                if (tmp.key == "on_off")
                {
                    // With a parameter, only bytParam is read.
                    if (isSetParam)
                    {
                        // Any nonzero bytParam means the fan is on.
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";                     
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in both paths.
                    statusObj.data_type = "string";

                }
                else if (tmp.key == "fan_speed_percent")
                {

                    if (isSetParam)
                    {
                        // Fan speed is range-checked to 1..8 rather than 0..100, despite the
                        // percent in the key name.
                        statusObj.value = ControlCommonFunction.IsNumStringMode(bytParam.ToString(), 1, 8, null, false, false);
                    }
                    else
                    {
                        // Without a parameter, OFF gives speed 0 and anything else gives speed 1.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "0";
                        else
                            statusObj.value = "1";
                    }
                    // Both the range-checked value and the 0 or 1 default are typed integer.
                    statusObj.data_type = "integer";
                }
            }
            else if (sidObjectTmp.spk == "energy.inverter")//逆变器
            {
                // Only the exact spk energy.inverter reaches this branch. energy.inverter.altevo
                // has its own branch further down.
                if (tmp.key == "on_off")
                {
                    // Example: bytParam 5 gives "on", and 0 gives "off".
                    if (isSetParam)
                    {
                        // Any nonzero bytParam means the inverter is on.
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";

                    }
                    else
                    {
                        // Without parameters, ONOFFType decides.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    statusObj.data_type = "string";
                }
                else if (tmp.key == "work_mode")
                {
                    // Example: bytParam 1 gives "peak_load_shifting". bytParam 3 falls to
                    // "self_use".
                    if (isSetParam)
                    {
                        // Work-mode codes: 0 self_use, 1 peak_load_shifting, 2 battery_priority.
                        // Any other code falls back to self_use.
                        if (bytParam == 0)
                        {
                            statusObj.value = "self_use";
                        }
                        else if (bytParam == 1)
                        {
                            statusObj.value = "peak_load_shifting";
                        }
                        else if (bytParam == 2)
                        {
                            statusObj.value = "battery_priority";
                        }
                        else
                        {
                            statusObj.value = "self_use";
                        }

                    }
                    else
                    {
                        // The no-parameter default is the same as code 0.
                        statusObj.value = "self_use";
                    }

                    // Typed string in every path.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "system_status")
                {
                    // System status defaults to "init" and inv to "standby". All numeric inverter
                    // readings default to zero float, except battery_rated_capacity, which is an
                    // integer.
                    statusObj.value = "init";
                    // The status is a word, typed string.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "total_electricity")
                {
                    // total_electricity and the keys that follow are zero readings typed float.
                    // Unknown keys get nothing, because no final else exists in this branch.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "power_load")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "total_electricity_buy")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "total_electricity_sale")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "voltage_r")
                {
                    // The per-phase r readings follow the same zero-float default.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "current_r")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "power_r")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "inv")
                {
                    statusObj.value = "standby";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "voltage_pv1")
                {
                    // Both pv strings, 1 and 2, use zero-float defaults for voltage, current and
                    // power.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "current_pv1")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "power_pv1")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "voltage_pv2")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "current_pv2")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "power_pv2")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "total_electricity_pv")
                {
                    // The pv energy total is also a zero float.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "battery_charge_discharge_power")
                {

                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "battery_charge_total_electricity")
                {
                    // Battery energy totals are zero floats, the same as the grid totals.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "battery_discharge_total_electricity")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "battery_soc")
                {

                    // battery_soc is typed float here, while the energy.inverter.altevo branch
                    // types it integer.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "battery_rated_capacity")
                {

                    statusObj.value = "0";
                    statusObj.data_type = "integer";
                }

            }
            else if (sidObjectTmp.spk == "ir.tv")
            {
                // ir.tv handles only on_off.
                if (tmp.key == "on_off")
                {
                    // Example: bytParam 1 gives "on". bytParam 3, which means on for music and key
                    // panels, gives "off" here.
                    if (isSetParam)
                    {
                        // An IR TV counts as on only at exactly 1.
                        if (bytParam == 1)
                            statusObj.value = "on";
                        else
                            statusObj.value = "off";
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in both paths.
                    statusObj.data_type = "string";
                }
            }
            else if (sidObjectTmp.spk == "electrical.tv.hisense")
            {
                if (tmp.key == "on_off")
                {
                    // This TV's on_off is always "off", regardless of isSetParam or ONOFFType.
                    statusObj.value = "off";

                    // Typed string like every on_off key.
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "wol")
                {
                    // wol is fixed at "on" and ignores ONOFFType.
                    statusObj.value = "on";

                    statusObj.data_type = "string";
                }
                else if (tmp.key == "set_volume")
                {
                    // Volume is written as given, with a default of 50.
                    if (isSetParam)
                    {
                        // Example: bytParam 30 gives "30".
                        statusObj.value = bytParam.ToString();
                    }
                    else
                    {
                        statusObj.value = "50";
                    }
                    // Typed integer in both paths.
                    statusObj.data_type = "integer";
                }
                else if (tmp.key == "signal")
                {
                    // signal defaults to zero, typed integer.
                    statusObj.value = "0";
                    statusObj.data_type = "integer";
                }
            }
            else if (sidObjectTmp.spk == "av.zk.aiks")
            {
                if (tmp.key == "on_off")
                {
                    // Example: bytParam 1 gives "stop". Only 3 gives "play".
                    if (isSetParam)
                    {
                        // This player uses play/stop instead of on/off. Only code 3 gives "play".
                        if (bytParam == 3)
                            statusObj.value = "play";
                        else
                            statusObj.value = "stop";
                    }
                    else
                    {
                        // OFF maps to "stop", and any other ONOFFType maps to "play".
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "stop";
                        else
                            statusObj.value = "play";
                    }

                    // play and stop are typed string, like the on/off words of other families.
                    statusObj.data_type = "string";
                }
            }
            else if (sidObjectTmp.spk == "energy.inverter.altevo")
            {
                // Status keys default to an empty string, battery_soc to integer 0, and every
                // other key to float 0.
                if (tmp.key == "system_status" || tmp.key == "ess_status")
                {
                    // Reached only by the exact spk energy.inverter.altevo. The exact
                    // energy.inverter test earlier does not take it.
                    statusObj.value = "";
                    statusObj.data_type = "string";
                }
                else if (tmp.key == "battery_soc")
                {
                    statusObj.value = "0";
                    statusObj.data_type = "integer";
                }
                else
                {
                    // Any other key, known or not, gets a zero float, so this branch never leaves
                    // statusObj untouched.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
            }
            else if(sidObjectTmp.spk== "electrical.water_heater.altevo")//热水器
            {
                // The water heater is matched by exact spk.
                if (tmp.key == "on_off")
                {
                    // Example: bytParam 1 gives "on", and 0 gives "off".
                    if (isSetParam)
                    {
                        // Any nonzero bytParam means the heater is on.
                        if (bytParam == 0)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }
                    else
                    {
                        // Without parameters, ONOFFType decides.
                        if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                            statusObj.value = "off";
                        else
                            statusObj.value = "on";
                    }

                    // Typed string in both paths.
                    statusObj.data_type = "string";
                }
                else if (tmp.key== "mode")
                {
                    // mode is fixed at "quick_heat" and ignores ONOFFType.
                    statusObj.value = "quick_heat";
                    statusObj.data_type = "string";

                }
                else if (tmp.key == "set_temp")
                {
                    // The water-heater target temperature defaults to a fixed 43.
                    statusObj.value = "43";
                    statusObj.data_type = "float";
                }
                else if (tmp.key == "mode_free")
                {
                    // mode_free uses the text "true"/"false", typed as "boolean".
                    if (ONOFFType == ControlTargets.TargetValueEnum.OFF)
                        statusObj.value = "false";
                    else
                        statusObj.value = "true";

                    // The only boolean-typed key in this branch.
                    statusObj.data_type = "boolean";
                }
                else
                {
                    // Any other water-heater key falls back to a zero float.
                    statusObj.value = "0";
                    statusObj.data_type = "float";
                }
            }
        }
    }
}
