/*
 * Chooses the string key stored in tmpSid.spk for one gateway function or sensor, and for some
 * air-sensor devices also fills tmpSid.attrKeyConfigs with level data. With a function given, its
 * class is tested in a fixed order, then its Type, channel type, logic type or IR device ID;
 * isNewSPK switches AC, floor heat, music and fresh-air keys between two naming styles. With no
 * function, the numeric sensor type picks the key, and that key then decides whether levels are
 * built from the device's AirkitSensor list. Nothing is returned: tmpSid is changed, and level
 * Range1 and Range2 may be rewritten.
 */
using System;
using System.Linq;

using CommonUserControl;
using System.Windows.Forms;
using Newtonsoft.Json;
using Shared;
using MQTTnet;
using System.Collections.Concurrent;
using LogServiceSdk;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        #region gateway
        /// <summary>
        /// 根据功能或传感器类型配置spk，同时配置空气传感器的等级扩展信息
        /// </summary>
        public static void SetSidSpk(DeviceBasic device, FunctionBasic FunctionBasicTmp, int iSensorType, sidObject tmpSid, bool isNewSPK = true)
        {
            // A non-null function is mapped by its class and Type. The numeric sensor type is used
            // only when no function is given, and only that path builds air-sensor level configs.
            if (FunctionBasicTmp != null)
            {
                // Each branch tests a class and then its Type. When nothing matches inside a
                // branch, spk keeps whatever value tmpSid already held; no branch resets it.
                if (FunctionBasicTmp is LightBasic)
                {
                    // A LogicLight is reached below only if its Type matches none of the switch,
                    // dimming, CCT/DALI, RGB or XY tests first.
                    if (FunctionBasicTmp.Type == CommonEnum.FunctionList.LightSwitch)
                    {
                        // The channel type decides whether a switch channel is reported as a
                        // socket, a plain switch, a water switch or an electric switch. Any other
                        // value falls back to a light switch.
                        if ((FunctionBasicTmp as LightBasic).bytChannelType == 1)
                        {
                            // A LightSwitch channel with bytChannelType 1 ends here, so one
                            // function Type can carry a socket key rather than a light key,
                            // depending only on its channel type.
                            tmpSid.spk = "panel.socket";
                        }
                        else if ((FunctionBasicTmp as LightBasic).bytChannelType == 2)
                        {
                            // Channel types 2, 3 and 4 all give keys under the "other." prefix
                            // with an ".altevo" suffix, rather than the "light." prefix that the
                            // remaining switch channels get.
                            tmpSid.spk = "other.switch.altevo";
                        }
                        else if ((FunctionBasicTmp as LightBasic).bytChannelType == 3)
                        {
                            tmpSid.spk = "other.switch_water.altevo";
                        }
                        else if ((FunctionBasicTmp as LightBasic).bytChannelType == 4)
                        {
                            tmpSid.spk = "other.switch_electric.altevo";
                        }
                        else
                        {
                            // Any channel type other than 1 to 4, including 0, lands here. A
                            // LightSwitch function therefore always leaves this branch with some
                            // key set.
                            tmpSid.spk = "light.switch";
                        }
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.LightDimming)
                    {
                        // Dimming, CCT and DALI are matched by exact enum equality. The RGB and XY
                        // tests below instead look for text inside the enum's name, so they can
                        // match several Types at once.
                        tmpSid.spk = "light.dimming";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.LightCCT || FunctionBasicTmp.Type == CommonEnum.FunctionList.LightDALI)
                    {
                        // CCT and DALI channels get the same key, so the key alone does not tell
                        // them apart.
                        tmpSid.spk = "light.cct";
                    }
                    else if (FunctionBasicTmp.Type.ToString().Contains("RGB"))
                    {
                        // Plain RGB is the default. The more specific names below override it.
                        tmpSid.spk = "light.rgb";
                        // RGBWAF must be tested before RGBW, because a name containing "RGBWAF"
                        // also contains "RGBW" and would otherwise be reported as RGBW.
                        if (FunctionBasicTmp.Type.ToString().Contains("RGBWAF"))
                        {
                            // For a name containing "RGBWAF", this key replaces the plain RGB key
                            // set just above, and the RGBW and RGBCW tests are skipped.
                            tmpSid.spk = "light.rgbwaf";
                        }
                        else if (FunctionBasicTmp.Type.ToString().Contains("RGBW"))
                        {
                            tmpSid.spk = "light.rgbw";
                        }
                        else if (FunctionBasicTmp.Type.ToString().Contains("RGBCW"))
                        {
                            // A name containing "RGBCW" but not "RGBW" ends here. If a name held
                            // both strings, the RGBW test above would be the one applied. A name
                            // with only "RGB" in it keeps the plain "light.rgb" key.
                            tmpSid.spk = "light.rgbcw";
                        }
                    }
                    else if (FunctionBasicTmp.Type.ToString().Contains("XY"))
                    {
                        // The XY test runs only after the RGB test fails, so a Type whose name
                        // contains both "RGB" and "XY" gets an RGB key, not this one.
                        tmpSid.spk = "light.xy";
                    }
                    else if (FunctionBasicTmp is LogicLight)
                    {
                        // Only logic types 1 to 4 set a key. Any other value leaves spk unchanged.
                        if ((FunctionBasicTmp as LogicLight).LogicType == 1)
                        {
                            // Logic types 1 to 4 reuse the same keys as the dimming, CCT, RGB and
                            // RGBW channels above. A logic light therefore carries the same key as
                            // the matching physical channel type.
                            tmpSid.spk = "light.dimming";
                        }
                        else if ((FunctionBasicTmp as LogicLight).LogicType == 2)
                        {
                            tmpSid.spk = "light.cct";
                        }
                        else if ((FunctionBasicTmp as LogicLight).LogicType == 3)
                        {
                            tmpSid.spk = "light.rgb";
                        }
                        else if ((FunctionBasicTmp as LogicLight).LogicType == 4)
                        {
                            tmpSid.spk = "light.rgbw";
                        }
                    }
                }
                else if (FunctionBasicTmp is CurtainChannelBasic)
                {
                    if (FunctionBasicTmp.Type == CommonEnum.FunctionList.CurtainModule)
                    {
                        // Curtain Types are compared by exact enum value. A curtain channel whose
                        // Type is not one of the six listed here keeps the spk it already had.
                        tmpSid.spk = "curtain.switch";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.CurtainTrietex)
                    {
                        tmpSid.spk = "curtain.trietex";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.CurtainRoller)
                    {
                        tmpSid.spk = "curtain.roller";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.CurtainShutters)
                    {
                        // CurtainShutters takes the "shades" key, and ShangriLaCurtain below uses
                        // that same key with an extra ".xgll" suffix.
                        tmpSid.spk = "curtain.shades";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DreamCurtain)
                    {
                        tmpSid.spk = "curtain.dream";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.ShangriLaCurtain)
                    {
                        tmpSid.spk = "curtain.shades.xgll";
                    }
                }
                else if (FunctionBasicTmp is ACCommon)
                {
                    // The panel AC check must come before the isNewSPK choice. A panel AC always
                    // gets the panel key, whatever the flag.
                    if (FunctionBasicTmp is PanelAC)
                    {
                        // The panel key has no older ".standard" form. A PanelAC passed with
                        // isNewSPK false still gets this "hvac." key.
                        tmpSid.spk = "hvac.ac_panel";
                    }
                    else
                    {
                        // isNewSPK selects between the newer "hvac."/"av." style keys and the
                        // older ".standard" keys. It defaults to the newer form.
                        if (isNewSPK)
                            tmpSid.spk = "hvac.ac";
                        else
                            tmpSid.spk = "ac.standard";
                    }
                }
                else if (FunctionBasicTmp is HumidityFunction)
                {
                    // HumidityFunction is tested before SensorFunctionBasic. A humidity function
                    // gets its key here even if it also derives from SensorFunctionBasic.
                    tmpSid.spk = "sensor.humidity";
                }
                else if (FunctionBasicTmp is SensorFunctionBasic)
                {
                    // Only the six Types below set a key. Any other SensorFunctionBasic keeps its
                    // previous spk, and does not fall through to the generic Type list near the
                    // end.
                    if (FunctionBasicTmp.Type == CommonEnum.FunctionList.WaterTemperature)
                    {
                        tmpSid.spk = "sensor.water_temperature";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.PHSensor)
                    {
                        tmpSid.spk = "sensor.ph";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.OxygenSaturationSensor)
                    {
                        tmpSid.spk = "sensor.oxygen_saturation";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.OxygenConcentrationSensor)
                    {
                        // The key for OxygenConcentrationSensor is "sensor.oxygen_potency". Key
                        // text cannot be derived from the enum name, so look it up in this method.
                        tmpSid.spk = "sensor.oxygen_potency";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.AmmoniaNitrogenSensor)
                    {
                        tmpSid.spk = "sensor.nh_n";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.NitriteSensor)
                    {
                        tmpSid.spk = "sensor.nitrite";
                    }
                }
                else if (FunctionBasicTmp is FHFunctionBasic)
                {
                    // As with AC, a panel floor heat always gets the panel key, whatever isNewSPK
                    // says.
                    if (FunctionBasicTmp is PanelFH)
                    {
                        tmpSid.spk = "hvac.floorHeat_panel";
                    }
                    else
                    {
                        if (isNewSPK)
                            tmpSid.spk = "hvac.floorHeat";
                        else
                            tmpSid.spk = "floorHeat.standard";
                    }
                }
                else if (FunctionBasicTmp is MusicBasicFunction)
                {
                    // Music has no panel variant. Every MusicBasicFunction gets one of these two
                    // keys, chosen only by isNewSPK.
                    if (isNewSPK)
                        tmpSid.spk = "av.music";
                    else
                        tmpSid.spk = "music.standard";
                }
                else if (FunctionBasicTmp is FreshAirBasic)
                {
                    // Fresh-air units on RS232 device types listed as behaving like 1136 get their
                    // own key family, in both the new and old naming.
                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1136.Contains(device.DeviceType))
                    {
                        if (isNewSPK)
                            tmpSid.spk = "hvac.airFresh.altevo";
                        else
                            tmpSid.spk = "airFresh.altevo";
                    }
                    else
                    {
                        // Fresh-air functions on any other device type use the standard pair of
                        // keys, still chosen by isNewSPK.
                        if (isNewSPK)
                            tmpSid.spk = "hvac.airFresh";
                        else
                            tmpSid.spk = "airFresh.standard";
                    }
                }
                else if (FunctionBasicTmp is DryContactKey)
                {
                    // Dry-contact inputs map by Type. Unlisted types fall through to the generic
                    // dry-contact key rather than keeping the old value.
                    if (FunctionBasicTmp.Type == CommonEnum.FunctionList.SmokerSensor)
                    {
                        // A DryContactKey is mapped here and never reaches the generic Type list
                        // at the end. Types listed only there, such as oil gas, coal gas, binary
                        // PIR or three proofs, end up with "sensor.dryContact" when they arrive as
                        // a DryContactKey.
                        tmpSid.spk = "sensor.smoke";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DryContactSensor)
                    {
                        tmpSid.spk = "sensor.dryContact";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.EmergencyHelpSensor)
                    {
                        tmpSid.spk = "sensor.help";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.WaterSensor)
                    {
                        tmpSid.spk = "sensor.water";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.GasSensor)
                    {
                        tmpSid.spk = "sensor.gas";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DoorWindSensor)
                    {
                        tmpSid.spk = "sensor.doorwindow";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.MovtionSensor)
                    {
                        tmpSid.spk = "sensor.pir";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DuisheSensor)
                    {
                        tmpSid.spk = "sensor.duishe";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.ShanlanSensor)
                    {
                        tmpSid.spk = "sensor.shanlan";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.AlteVoScreenKey)
                    {
                        // AlteVoScreenKey becomes the panel key on a dry contact, the same key the
                        // generic list below gives it.
                        tmpSid.spk = "panel.key";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.TemperatureSensor)
                    {
                        //温度传感器
                        tmpSid.spk = "sensor.temperature";
                    }
                    else
                    {
                        tmpSid.spk = "sensor.dryContact";
                    }
                }
                else if (FunctionBasicTmp is EnergyMeter)
                {
                    // Every EnergyMeter gets the electric energy key, with no check of its Type or
                    // of isNewSPK.
                    tmpSid.spk = "energy.electric";
                }
                else if (FunctionBasicTmp is FanFunctionBasic)
                {
                    tmpSid.spk = "hvac.fan";
                    // The fan key is set first and then replaced for the listed hotel host device
                    // types, so those devices always report the hotel fan key.
                    if (HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(device.DeviceType))
                    {
                        // Neither fan key depends on isNewSPK. Only the device type chooses
                        // between them.
                        tmpSid.spk = "hotel.efan";
                    }
                }
                else if (FunctionBasicTmp is UniversalFunction || FunctionBasicTmp is IRCode)
                {
                    // IR codes with device ID 4 are reported as a TV. All other IR codes and
                    // universal functions share the generic key.
                    if (FunctionBasicTmp is IRCode)
                    {
                        // The is test above guarantees the as cast gives an IRCode here, so
                        // IRDeviceID is read from a real IRCode object.
                        if ((FunctionBasicTmp as IRCode).IRDeviceID == 4)
                        {
                            // For example, an IRCode with IRDeviceID 4 gives "ir.tv", and one with
                            // IRDeviceID 5 gives "other.common".
                            tmpSid.spk = "ir.tv";
                        }
                        else
                        {
                            tmpSid.spk = "other.common";
                        }
                    }
                    else
                    {
                        tmpSid.spk = "other.common";
                    }
                }
                else if (FunctionBasicTmp is LightSequenceClass)
                {
                    // Light sequences get one fixed key, with no Type check.
                    tmpSid.spk = "other.series";
                }
                else if (FunctionBasicTmp != null)
                {
                    // This branch takes any function whose class matched none of the branches
                    // above and maps it by Type alone. Both listed door-lock Types share one
                    // security key.
                    if (FunctionBasicTmp.Type == CommonEnum.FunctionList.ZigbeeDoorLock ||
                        FunctionBasicTmp.Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                    {
                        tmpSid.spk = "security.door";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.SmokerSensor)
                    {
                        // Several sensor Types here repeat the dry-contact list. These copies
                        // apply only to functions that are not a DryContactKey.
                        tmpSid.spk = "sensor.smoke";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DryContactSensor)
                    {
                        tmpSid.spk = "sensor.dryContact";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.EmergencyHelpSensor)
                    {
                        tmpSid.spk = "sensor.help";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.WaterSensor)
                    {
                        tmpSid.spk = "sensor.water";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.GasSensor ||
                        FunctionBasicTmp.Type == CommonEnum.FunctionList.OilGasSensor ||
                        FunctionBasicTmp.Type == CommonEnum.FunctionList.CoalGasSensor)
                    {
                        // Three gas Types map to one key here. The dry-contact branch above lists
                        // only GasSensor.
                        tmpSid.spk = "sensor.gas";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DoorWindSensor)
                    {
                        tmpSid.spk = "sensor.doorwindow";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.BinaryPIRSensor ||
                        FunctionBasicTmp.Type == CommonEnum.FunctionList.ThreeProofsSensor || FunctionBasicTmp.Type == CommonEnum.FunctionList.MovtionSensor)
                    {
                        // Binary PIR, three-proofs and motion Types all become "sensor.pir".
                        tmpSid.spk = "sensor.pir";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.DuisheSensor)
                    {
                        tmpSid.spk = "sensor.duishe";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.ShanlanSensor)
                    {
                        tmpSid.spk = "sensor.shanlan";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.TemperatureSensor)
                    {
                        tmpSid.spk = "sensor.temperature";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.HumiditySensor)
                    {
                        tmpSid.spk = "sensor.humidity";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.LuxSensor)
                    {
                        // LuxSensor maps to "sensor.light", the same key the raw code path gives
                        // for sensor type 279.
                        tmpSid.spk = "sensor.light";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.TVOCSensor)
                    {
                        tmpSid.spk = "sensor.tvoc";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.HCHOSensor)
                    {
                        tmpSid.spk = "sensor.hcho";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.PM25Sensor)
                    {
                        // Keys such as PM2.5, CO2, temperature or humidity set on this function
                        // path never lead to level configs. Those configs are built only in the
                        // branch where FunctionBasicTmp is null.
                        tmpSid.spk = "sensor.pm25";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.CO2Sensor)
                    {
                        tmpSid.spk = "sensor.co2";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.AlteVoScreenKey)
                    {
                        tmpSid.spk = "panel.key";
                    }
                    else if (FunctionBasicTmp.Type == CommonEnum.FunctionList.FoolHeat)
                    {
                        // FoolHeat is matched by Type for functions that are not FHFunctionBasic.
                        // It follows the same isNewSPK choice as the floor-heat branch above, so
                        // both paths give the same key for the same flag.
                        if (isNewSPK)
                            tmpSid.spk = "hvac.floorHeat";
                        else
                            tmpSid.spk = "floorHeat.standard";
                    }
                }
            }
            else
            {
                // Raw sensor type codes are used when no function object exists. An unlisted code
                // leaves spk unchanged, and the level config below is then skipped unless spk
                // already held one of the air-sensor keys.
                if (iSensorType == 291)
                {
                    // Each code appears once in this chain, so the order of the tests does not
                    // change the result. iSensorType is read only on this path. When a function is
                    // given, it is ignored.
                    tmpSid.spk = "sensor.pir";
                }
                else if (iSensorType == 296)
                {
                    tmpSid.spk = "sensor.pir_hold";                    
                }
                else if (iSensorType == 277)
                {
                    // The temperature, humidity, TVOC, CO2, PM2.5 and PM10 keys set on this path
                    // are the ones the level-config block below checks spk against.
                    tmpSid.spk = "sensor.temperature";
                }
                else if (iSensorType == 292)
                {
                    tmpSid.spk = "sensor.doorwindow";
                }
                else if (iSensorType == 294)
                {
                    tmpSid.spk = "sensor.duishe";
                }
                else if (iSensorType == 289)
                {
                    tmpSid.spk = "sensor.gas";
                }
                else if (iSensorType == 293)
                {
                    tmpSid.spk = "sensor.shanlan";
                }
                else if (iSensorType == 290)
                {
                    tmpSid.spk = "sensor.ultrasonic";
                }
                else if (iSensorType == 288)
                {
                    tmpSid.spk = "sensor.water";
                }
                else if (iSensorType == 278)
                {
                    tmpSid.spk = "sensor.humidity";
                }
                else if (iSensorType == 279)
                {
                    tmpSid.spk = "sensor.light";
                }
                else if (iSensorType == 280)
                {
                    tmpSid.spk = "sensor.tvoc";
                }
                else if (iSensorType == 297)
                {
                    tmpSid.spk = "sensor.hcho";
                }
                else if (iSensorType == 282)
                {
                    tmpSid.spk = "sensor.co2";
                }
                else if (iSensorType == 281)
                {
                    tmpSid.spk = "sensor.pm25";
                }
                else if (iSensorType == 295)
                {
                    tmpSid.spk = "sensor.pm10";
                }
                else if (iSensorType == 283)
                {
                    tmpSid.spk = "sensor.megahealth";
                }
                else if (iSensorType == 284)
                {
                    tmpSid.spk = "sensor.smoke";
                }
                else if (iSensorType == 285)
                {
                    tmpSid.spk = "sensor.dryContact";
                }
                else if (iSensorType == 259)
                {
                    // On this path, code 259 gives a light key and code 274 gives the generic key.
                    // The codes from 1001 up give hotel keys. None of these leads to level
                    // configs.
                    tmpSid.spk = "light.switch";
                }
                else if (iSensorType == 274)
                {
                    tmpSid.spk = "other.common";
                }
                else if (iSensorType == 1001)
                {
                    tmpSid.spk = "hotel.doorbell";
                }
                else if (iSensorType == 1002)
                {
                    tmpSid.spk = "hotel.rs";
                }
                else if (iSensorType == 1003)
                {
                    tmpSid.spk = "hotel.alarm";
                }

                // Level configs are built only for the listed air-sensor device types, and only
                // when the device really is an AirkitSensor. The cast below relies on that check.
                if (device != null && AirkitSensorDeviceTypeList.RENVETOWelnoviaBrirorenSensorDeviceTypeList.Contains(device.DeviceType) && device is AirkitSensor)
                {
                    // Only these six keys carry level data. PM10 is matched here but has no sensor
                    // enum case below, so it gets no config.
                    if (tmpSid.spk == "sensor.co2" || tmpSid.spk == "sensor.pm25" || 
                        tmpSid.spk == "sensor.pm10" || tmpSid.spk == "sensor.humidity"
                        || tmpSid.spk == "sensor.temperature" || tmpSid.spk == "sensor.tvoc")
                    {
                        // This runs before attrKeyConfigs.Count is read below.
                        tmpSid.SetattrKeyConfigsIniWhenEmpty();

                        // Only the sensor entry whose enum matches the current spk is processed.
                        // Since spk holds a single key, at most one sensor kind contributes levels
                        // per call.
                        foreach (AirkitSensor.AirkitSensorList tmpList in ((AirkitSensor)device).myAirkitSensorList)
                        {
                            // Because && binds tighter than ||, each line of this condition is one
                            // enum-and-key pair, and any single pair matching is enough. PM2.5 is
                            // matched even though its level type stays 0.
                            if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_CO2 && tmpSid.spk == "sensor.co2" ||
                                tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_PM25 && tmpSid.spk == "sensor.pm25" ||
                                tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Humidity && tmpSid.spk == "sensor.humidity" ||
                                tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Temperature && tmpSid.spk == "sensor.temperature" ||
                                tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_TVOC && tmpSid.spk == "sensor.tvoc")
                            {
                                // The key/unit header entry is created only once. Every level
                                // below is appended to attrKeyConfigs[0], so that first entry must
                                // be the header for this sensor.
                                if (tmpSid.attrKeyConfigs.Count <= 0)
                                {
                                    // The header takes its key and unit from whichever matching
                                    // sensor entry is met first in myAirkitSensorList. Its configs
                                    // list is then appended to by the level loop.
                                    SidObjAdditionalConfigs tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();

                                    // Only the five enums let through by the test above reach this
                                    // point. Exactly one of these branches sets the key and unit.
                                    if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_CO2)
                                    {
                                        tmpSidObjAdditionalConfigs.key = "co2";
                                        tmpSidObjAdditionalConfigs.unit = "ppm";
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_PM25)
                                    {
                                        tmpSidObjAdditionalConfigs.key = "pm25";
                                        tmpSidObjAdditionalConfigs.unit = "ug/m^3";
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Humidity)
                                    {
                                        tmpSidObjAdditionalConfigs.key = "humidity";
                                        tmpSidObjAdditionalConfigs.unit = "%";
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Temperature)
                                    {
                                        tmpSidObjAdditionalConfigs.key = "temperature";
                                        // Temperature takes its unit from a shared constant, while
                                        // the other four sensors use literal unit strings.
                                        tmpSidObjAdditionalConfigs.unit = CsConst.TemperatureUnitC;
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_TVOC)
                                    {
                                        tmpSidObjAdditionalConfigs.key = "tvoc";
                                        tmpSidObjAdditionalConfigs.unit = "mg/m^3";
                                    }

                                    // All air-sensor configs are interval type: each level is a
                                    // start/end range.
                                    tmpSidObjAdditionalConfigs.type = "interval";
                                    // After this Add the header count is 1. A second matching
                                    // sensor entry in the same call skips header creation and adds
                                    // its levels under this same header.
                                    tmpSid.attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);
                                }

                                // Every level of the matching sensor entry is visited. Only those
                                // that pass the slot-length check below produce a level config.
                                foreach (AirkitSensor.SensorLevelInfo tmpLevel in tmpList.myLevelInfo)
                                {
                                    // PM2.5 keeps type 0, so its level index is just the level ID.
                                    byte tmpType = 0;
                                    // The type number chooses the block of slots used in the
                                    // length check: PM2.5 uses block 0, CO2 block 1, TVOC block 2,
                                    // temperature block 3 and humidity block 4.
                                    if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_CO2)
                                    {
                                        tmpType = 1;
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Humidity)
                                    {
                                        tmpType = 4;
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Temperature)
                                    {
                                        tmpType = 3;
                                    }
                                    else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_TVOC)
                                    {
                                        tmpType = 2;
                                    }

                                    // Each sensor type owns a block of 8 level-enable slots. For
                                    // example, humidity (type 4) level 2 uses slot 4 * 8 + 2 = 34.
                                    // A level is emitted only if the list is long enough to hold
                                    // that slot.
                                    if (((AirkitSensor)device).araySensorsLevelLogicEnable.Count > (tmpType * 8 + tmpLevel.SensorLevelID))
                                    {
                                        // The slot test compares the index only against the list's
                                        // Count. The value stored in that slot is not read here,
                                        // so whether a level is emitted depends on the list length
                                        // alone.
                                        SidObjAdditionalLevelConfigs tmpAddL = new SidObjAdditionalLevelConfigs();

                                        // The remark is copied to a local, so the fallback text
                                        // changes only the output. The level's own strRemark is
                                        // left as it was.
                                        string strRemark = tmpLevel.strRemark;
                                        // An empty or blank remark is replaced with a fixed text
                                        // from the language list, so the cloud label is never
                                        // blank.
                                        if (strRemark == null || strRemark.Trim() == "")
                                            strRemark = ControlCommonCscont.myLanguageList[1953].CurrentDisplay;

                                        tmpAddL.desc = strRemark;
                                        // Opaque black is the fallback colour for any level ID
                                        // that has no colour listed below.
                                        tmpAddL.color = "0xFF000000";

                                        if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_PM25 ||
                                            tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_CO2)
                                        {
                                            // PM2.5 and CO2 ranges are sent as whole numbers.
                                            tmpAddL.start = tmpLevel.Range1.ToString();
                                            // For example, Range1 400 and Range2 1000 give start
                                            // "400" and end "1000".
                                            tmpAddL.end = tmpLevel.Range2.ToString();
                                        }
                                        else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_TVOC)
                                        {
                                            // TVOC ranges are stored in hundredths and shown with
                                            // two decimals. For example, 125 gives "1.25" and 7
                                            // gives "0.07".
                                            tmpAddL.start = (tmpLevel.Range1 / 100).ToString() + "." +
                                                Math.Abs(tmpLevel.Range1 % 100).ToString("D2");
                                            // End uses the same format as start. Math.Abs on the
                                            // remainder keeps the minus sign in the integer part
                                            // only, so -125 gives "-1.25".
                                            tmpAddL.end = (tmpLevel.Range2 / 100).ToString() + "." +
                                                Math.Abs(tmpLevel.Range2 % 100).ToString("D2");
                                        }
                                        else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Temperature ||
                                            tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Humidity)
                                        {
                                            // Raw values above 32768 are turned into negatives,
                                            // for example 32770 becomes -2. The level object
                                            // itself is changed, so later readers of this level
                                            // see the converted value and a repeat call skips this
                                            // step.
                                            if (tmpLevel.Range1 > 32768)
                                            {
                                                // A value of exactly 32768 is left as is, because
                                                // the test is strictly greater than. The same rule
                                                // holds for Range2 below.
                                                tmpLevel.Range1 = 32768 - tmpLevel.Range1;
                                            }

                                            if (tmpLevel.Range2 > 32768)
                                            {
                                                tmpLevel.Range2 = 32768 - tmpLevel.Range2;
                                            }

                                            // Integer part and remainder use BackupMaxSendByteOnce
                                            // as the divisor. The remainder is not zero-padded,
                                            // unlike the TVOC format.
                                            tmpAddL.start = (tmpLevel.Range1 / BackupMaxSendByteOnce).ToString() + "." +
                                                Math.Abs(tmpLevel.Range1 % BackupMaxSendByteOnce).ToString();
                                            // The end value is built the same way as the start.
                                            // With a divisor of 10, for example, 253 would give
                                            // "25.3".
                                            tmpAddL.end = (tmpLevel.Range2 / BackupMaxSendByteOnce).ToString() + "." +
                                                Math.Abs(tmpLevel.Range2 % BackupMaxSendByteOnce).ToString();
                                        }

                                        // PM2.5, CO2 and TVOC share one four-step scale from good
                                        // to very poor. IDs above 3 keep the default black.
                                        if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_PM25 ||
                                            tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_CO2 ||
                                            tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_TVOC)
                                        {
                                            // The colour depends only on SensorLevelID, not on the
                                            // level's range values. Two levels with the same ID
                                            // get the same colour.
                                            if (tmpLevel.SensorLevelID == 0)
                                            {
                                                //良
                                                tmpAddL.color = "0xFFADE764";
                                            }
                                            else if (tmpLevel.SensorLevelID == 1)
                                            {
                                                //中
                                                tmpAddL.color = "0xFFFFD154";
                                            }
                                            else if (tmpLevel.SensorLevelID == 2)
                                            {
                                                //差
                                                tmpAddL.color = "0xFFFF9D54";
                                            }
                                            else if (tmpLevel.SensorLevelID == 3)
                                            {
                                                //极差
                                                tmpAddL.color = "0xFFFF3D3D";
                                            }
                                        }
                                        else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Temperature)
                                        {
                                            // Temperature uses seven steps from very cold to very
                                            // hot. IDs above 6 keep the default black.
                                            if (tmpLevel.SensorLevelID == 0)
                                            {
                                                //非常冷
                                                tmpAddL.color = "0xFF2172FF";
                                            }
                                            else if (tmpLevel.SensorLevelID == 1)
                                            {
                                                //冷
                                                tmpAddL.color = "0xCC4484F4";
                                            }
                                            else if (tmpLevel.SensorLevelID == 2)
                                            {
                                                //凉
                                                tmpAddL.color = "0x7F4484F4";
                                            }
                                            else if (tmpLevel.SensorLevelID == 3)
                                            {
                                                //舒适
                                                tmpAddL.color = "0xFFADE764";
                                            }
                                            else if (tmpLevel.SensorLevelID == 4)
                                            {
                                                //热
                                                tmpAddL.color = "0xFFFFD154";
                                            }
                                            else if (tmpLevel.SensorLevelID == 5)
                                            {
                                                //大热
                                                tmpAddL.color = "0xFFFF9D54";
                                            }
                                            else if (tmpLevel.SensorLevelID == 6)
                                            {
                                                //非常热
                                                tmpAddL.color = "0xFFFF3D3D";
                                            }
                                        }
                                        else if (tmpList.SensorEnum == AirkitSensor.AdvanceGatewaySensorEnum.Sensor_Humidity)
                                        {
                                            // Humidity uses three steps: dry, comfortable, humid.
                                            if (tmpLevel.SensorLevelID == 0)
                                            {
                                                //干燥
                                                tmpAddL.color = "0xFF2172FF";
                                            }
                                            else if (tmpLevel.SensorLevelID == 1)
                                            {
                                                //舒适
                                                tmpAddL.color = "0xFFADE764";
                                            }
                                            else if (tmpLevel.SensorLevelID == 2)
                                            {
                                                //潮湿
                                                tmpAddL.color = "0xFFFF3D3D";
                                            }
                                        }

                                        // Levels are appended in the order of myLevelInfo. Calling
                                        // again with an existing header entry appends the levels
                                        // again rather than replacing them.
                                        tmpSid.attrKeyConfigs[0].configs.Add(tmpAddL);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
