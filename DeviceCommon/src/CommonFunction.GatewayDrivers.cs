/*
 * Keeps two gateway-side collections in step with the project's functions.
 * SysFunctionRoomGuidToGatewaySidZone moves a function's sid into the home-binding entry of the
 * room named by the function's RoomGuid, first stripping it from every room so it ends up in at
 * most one. AddBusproDriversObejects finds or creates the driver entry for a sid and fills its
 * network, device and channel fields as hex strings. Those values come from the device, the bound
 * function or the fallback arguments. It then copies the sid's type, source, name and attribute
 * list, and for non-buspro sources derives a four-digit bus type code from the sid's type string.
 * Both methods edit the GateWayCommon object passed in and return nothing.
 */
using Shared;
using System;
using System.Linq;

namespace DeviceCommon
{
    public partial class CommonFunction
    {



        #region 同步基础房间号到网关

        /// <summary>
        /// Rebinds the sid to the function's room. If RoomGuid matches no building, the sid is only
        /// removed and is left bound to no room.
        /// </summary>
        public static void SysFunctionRoomGuidToGatewaySidZone(ProjectStruct KNXProjectStructTmp, FunctionBasic FunctionTmp, GateWayCommon GateWayCommonTmp, GateWayCommon.sidObject tmpSid)
        {
            // Removal runs over every room first, so a function that changed rooms leaves no stale
            // entry behind in its old room.
            foreach (GateWayCommon.HomeBind f in GateWayCommonTmp.myHomeBindList.objects)
            {
                // Walking backwards keeps RemoveAt from shifting an unvisited element into the
                // current index, so consecutive matching entries are all removed.
                for (int i = f.functions.Count - 1; i >= 0; i--)
                {
                    GateWayCommon.SidS h = f.functions[i];
                    if (h.sid == tmpSid.sid)
                    {
                        f.functions.RemoveAt(i);
                    }
                }
            }

            // Rooms are matched by BuildingGuid against the function's RoomGuid; if several
            // buildings share it, the first match is used.
            if (KNXProjectStructTmp.myBuildingList.Where(p=>p.BuildingGuid == FunctionTmp.RoomGuid).Count() > 0)
            {
                BuildingStruct room = KNXProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid == FunctionTmp.RoomGuid).
                    FirstOrDefault();

                GateWayCommon.HomeBind tmpHomeBind =null;
                // Home bindings are keyed by the room GUID's string form; a missing entry is
                // created and appended, so later calls for the same room reuse it.
                if (GateWayCommonTmp.myHomeBindList.objects.Where(p=>p.uid == room.BuildingGuid.ToString()).Count() <=0)
                {
                    tmpHomeBind = new GateWayCommon.HomeBind();
                    tmpHomeBind.uid = room.BuildingGuid.ToString();
                    GateWayCommonTmp.myHomeBindList.objects.Add(tmpHomeBind);
                }
                else
                {
                    tmpHomeBind = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.uid == room.BuildingGuid.ToString()).FirstOrDefault();
                }

                // Skips the add when an entry with this sid is already present; null entries in
                // the list are ignored by this check.
                if (tmpHomeBind.functions.Where(p=>p != null && p.sid == tmpSid.sid).Count() <= 0)
                {
                    GateWayCommon.SidS tmpSids = new GateWayCommon.SidS();
                    tmpSids.sid = tmpSid.sid;
                    tmpHomeBind.functions.Add(tmpSids);
                }
            }
        }
#endregion




        #region 添加用于文档中的SPK到GW
        /// <summary>
        /// 添加用于文档中的SPK到GW，用于同步网关数据库生成设备列表
        /// </summary>
        public static void AddBusproDriversObejects(GateWayCommon GateWayCommonTmp, DeviceBasic tmpDevice, FunctionBasic FunctionTmp, GateWayCommon.sidObject tmpSid,int DryContactID = 1,byte SubnetID = 1,byte DeviceID = 1)
        {
            // Everything below runs inside one try block. Any exception is written to debug output
            // and swallowed, so the entry can be left half-updated, for example with its address
            // set but its channel unchanged.
            try
            {
                // Only negative IDs fall back to 1; zero is kept and is later written as channel
                // "0000" or as a low byte of "00".
                if (DryContactID < 0)
                    DryContactID = 1;
                GateWayCommon.AddDeviceDBBUSObjects tmpaddDeviceDBToGWDriverBus = null;
                // Driver entries are keyed by sid: a new one is appended on first sight, otherwise
                // the existing entry is updated in place. Fields not rewritten below, such as
                // busType when no rule matches, keep their earlier values.
                if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(P => P.sid == tmpSid.sid).Count() <= 0)
                {
                    tmpaddDeviceDBToGWDriverBus = new GateWayCommon.AddDeviceDBBUSObjects();
                    tmpaddDeviceDBToGWDriverBus.sid = tmpSid.sid;
                    GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Add(tmpaddDeviceDBToGWDriverBus);
                }
                else
                {
                    tmpaddDeviceDBToGWDriverBus = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(P => P.sid == tmpSid.sid).FirstOrDefault();
                    // An existing entry may carry no attrs object; one is created here because
                    // attrs is written just below.
                    if (tmpaddDeviceDBToGWDriverBus.attrs == null)
                        tmpaddDeviceDBToGWDriverBus.attrs = new GateWayCommon.BusDriverObjectattrs();
                }

                // Network and device IDs come from one of three sources and are mirrored on the
                // entry and on attrs, each as two uppercase hex digits, so subnet 10 becomes "0A".
                if (tmpDevice != null)
                {
                    // For an EIBConverter the bound function's subnet and device IDs are used
                    // instead of the converter's own address, provided a function was given.
                    if (tmpDevice is EIBConverter && FunctionTmp != null)
                    {
                        tmpaddDeviceDBToGWDriverBus.net_id = FunctionTmp.BindFunctionSubnetID.ToString("X2");
                        tmpaddDeviceDBToGWDriverBus.dev_id = FunctionTmp.BindFunctionDeviceID.ToString("X2");

                        tmpaddDeviceDBToGWDriverBus.attrs.net_id = FunctionTmp.BindFunctionSubnetID.ToString("X2");
                        tmpaddDeviceDBToGWDriverBus.attrs.dev_id = FunctionTmp.BindFunctionDeviceID.ToString("X2");
                    }
                    else
                    {
                        tmpaddDeviceDBToGWDriverBus.net_id = tmpDevice.SubnetID.ToString("X2");
                        tmpaddDeviceDBToGWDriverBus.dev_id= tmpDevice.DeviceID.ToString("X2");

                        tmpaddDeviceDBToGWDriverBus.attrs.net_id = tmpDevice.SubnetID.ToString("X2");
                        tmpaddDeviceDBToGWDriverBus.attrs.dev_id = tmpDevice.DeviceID.ToString("X2");
                    }
                }
                else
                {
                    // With no device, the SubnetID and DeviceID arguments are used; both default
                    // to 1, which gives "01".
                    tmpaddDeviceDBToGWDriverBus.net_id = SubnetID.ToString("X2");
                    tmpaddDeviceDBToGWDriverBus.dev_id = DeviceID.ToString("X2");

                    tmpaddDeviceDBToGWDriverBus.attrs.net_id = SubnetID.ToString("X2");
                    tmpaddDeviceDBToGWDriverBus.attrs.dev_id = DeviceID.ToString("X2");
                }
              

                // A given function supplies the loop ID. Without one, a sensor device uses
                // DryContactID, any other device uses the sid's Channel, and with no device the
                // sid's spk decides.
                if (FunctionTmp != null)
                {
                    int LoopID = GetFunctionLoopID(FunctionTmp, tmpDevice);

                    // For an IRCode with IRDeviceID 4 on a device type in the new IR module list
                    // but not in the 729 list, the loop ID goes into the high byte and 1 into the
                    // low byte: LoopID 3 gives 3*256+1 = 769, written "0301". Every other case
                    // writes the loop ID alone, so 3 becomes "0003".
                    if (FunctionTmp is IRCode && (FunctionTmp as IRCode).IRDeviceID== 4 && HDLIRSenderDeviceType.HDNewIrModuleDeviceTypeLists.Contains(tmpDevice.DeviceType)
                        && !HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(tmpDevice.DeviceType) )
                        tmpaddDeviceDBToGWDriverBus.channel = (LoopID * 256 + 1).ToString("X4");
                    else
                        tmpaddDeviceDBToGWDriverBus.channel = LoopID.ToString("X4");
                }
                   
                else
                {
                    if (tmpDevice != null)
                    {
                        // SensorBasic devices are addressed by dry-contact number instead of the
                        // sid's Channel.
                        if (tmpDevice is SensorBasic)
                        {
                            tmpaddDeviceDBToGWDriverBus.channel = DryContactID.ToString("X4");
                        }
                        else
                        {
                            tmpaddDeviceDBToGWDriverBus.channel = tmpSid.Channel.ToString("X4");
                        }
                    }
                    else
                    {
                        // For "ir.tv" with no device, the existing four-character channel is
                        // reused. Its high byte is kept, or, when that is "00", replaced by the
                        // old low byte, and the low byte becomes DryContactID. So "0005" with
                        // DryContactID 2 becomes "0502", and "0305" becomes "0302". A null or
                        // differently sized channel is left as it was.
                        if(tmpSid.spk == "ir.tv")
                        {
                            if (tmpaddDeviceDBToGWDriverBus.channel != null && tmpaddDeviceDBToGWDriverBus.channel.Length == 4)
                            {
                                string tmpStr = tmpaddDeviceDBToGWDriverBus.channel;
                                string tmpLeftStr = tmpStr.Substring(0, 2);
                                string tmprightStr = tmpStr.Substring(2, 2);

                                if (tmpLeftStr == "00")
                                    tmpLeftStr = tmprightStr;

                                tmprightStr = DryContactID.ToString("X2");
                                tmpaddDeviceDBToGWDriverBus.channel = tmpLeftStr + tmprightStr;
                            }
                        }
                        else
                        {
                            // Any other spk with no device and no function writes DryContactID as
                            // four hex digits, so 1 becomes "0001".
                            tmpaddDeviceDBToGWDriverBus.channel = DryContactID.ToString("X4");
                        }
                    }

                }
                   
             
                // Copied after all branches so attrs.channel matches the channel chosen above,
                // including the ir.tv case where it was left unchanged.
                tmpaddDeviceDBToGWDriverBus.attrs.channel = tmpaddDeviceDBToGWDriverBus.channel;

                // spk is copied here, after the channel logic that reads tmpSid.spk directly and
                // before the bus type mapping that reads this copied value.
                tmpaddDeviceDBToGWDriverBus.spk = tmpSid.spk;//功能的类型
                tmpaddDeviceDBToGWDriverBus.src = tmpSid.src;
                tmpaddDeviceDBToGWDriverBus.name = tmpSid.name;//软件的名称，界面的名称
                // The function list is rebuilt from scratch, so attributes removed from the sid
                // since an earlier call also disappear from the entry. Each attribute's key
                // becomes the function name, and its data_type is carried over.
                tmpaddDeviceDBToGWDriverBus.function.Clear();
                for (int i = 0; i < tmpSid.attributes.Count; i++)
                {
                    GateWayCommon.BusDriverFunction tmpFunction = new GateWayCommon.BusDriverFunction();
                    tmpFunction.data_type = tmpSid.attributes[i].data_type;
                    tmpFunction.name = tmpSid.attributes[i].key;
                    tmpaddDeviceDBToGWDriverBus.function.Add(tmpFunction);
                }
                // Set on every call that gets this far, even if nothing changed. Because it is set
                // before the bus type mapping, an exception in that mapping still leaves the flag
                // set.
                GateWayCommonTmp.myAddDeviceDBToGWDriverBus.isSaveAddDeviceDBBUSInfo = true;

                // A bus type code is derived only when src is present and is not "buspro"; buspro
                // entries keep their busType untouched. Each code is a FunctionList enum value
                // formatted as four hex digits and passed through AddLeftZero with width 4, so a
                // value of 26 would give "001A".
                if (tmpaddDeviceDBToGWDriverBus.src != null && tmpaddDeviceDBToGWDriverBus.src != "buspro")
                {
                    if (tmpaddDeviceDBToGWDriverBus.spk == "light.switch")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightSwitch).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "light.dimming")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightDimming).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "light.rgb")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightRGB).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "light.rgbw")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightRGBW).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "light.rgbcw")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightRGBCW).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "light.xy")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightXY).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "light.cct")
                    {
                        // light.cct shares the LightDALI code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightDALI).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "curtain.switch")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.CurtainModule).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "curtain.trietex")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.CurtainTrietex).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "curtain.roller")//卷帘设置
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.CurtainRoller).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "curtain.shades")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.CurtainShutters).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "curtain.shades.xgll")
                    {
                        // curtain.shades.xgll is an exact match separate from curtain.shades and
                        // takes the LightCurrentDetaction code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightCurrentDetaction).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "curtain.dream")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.DreamCurtain).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk.StartsWith("ac") || tmpaddDeviceDBToGWDriverBus.spk == "hvac.ac" || tmpaddDeviceDBToGWDriverBus.spk == "hvac.ac_panel" || tmpaddDeviceDBToGWDriverBus.spk == "acst.ac" ||
                        tmpaddDeviceDBToGWDriverBus.spk == "acst.parent" || tmpaddDeviceDBToGWDriverBus.spk == "hvac.cac" || tmpaddDeviceDBToGWDriverBus.spk == "acst.ac.altevo")
                    {
                        // The StartsWith("ac") test already covers acst.ac, acst.parent and
                        // acst.ac.altevo. The hvac.* names need their own checks since they do not
                        // start with "ac".
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.HVAC).ToString("X4"), 4);

                        // "acst.ac.altevo" first gets HVAC like the others and then has it
                        // overwritten with JMACST, so this check must stay after the HVAC
                        // assignment.
                        if (tmpaddDeviceDBToGWDriverBus.spk == "acst.ac.altevo")
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.JMACST).ToString("X4"), 4);

                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk.StartsWith("floorHeat") || tmpaddDeviceDBToGWDriverBus.spk == "hvac.floorHeat" || tmpaddDeviceDBToGWDriverBus.spk == "hvac.floorHeat_panel")
                    {
                        // Any spk starting with floorHeat, plus the two hvac.floorHeat names, gets
                        // the FoolHeat code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.FoolHeat).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk.StartsWith("music") || tmpaddDeviceDBToGWDriverBus.spk == "av.music")
                    {
                        // Any spk starting with music, as well as av.music, gets the MusicModel
                        // code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.MusicModel).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk.StartsWith("airFresh") || tmpaddDeviceDBToGWDriverBus.spk == "hvac.airFresh" || tmpaddDeviceDBToGWDriverBus.spk == "hvac.airFresh.altevo")
                    {
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.FreshAir).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk.StartsWith("sensor") )
                    {
                        // Inside the sensor branch, the two megahealth types, sensor.pir and
                        // sensor.ultrasonic all share the MovtionSensor code. A sensor type not
                        // listed here keeps whatever busType the entry already had.
                        if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.megahealth.zg"
                    || tmpaddDeviceDBToGWDriverBus.spk == "sensor.megahealth")//Sensor数据接收
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.MovtionSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.pir")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.MovtionSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.ultrasonic")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.MovtionSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.duishe")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.DuisheSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.shanlan")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.ShanlanSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.temperature")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.TemperatureSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.water_temperature")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.WaterTemperature).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.ph")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.PHSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.oxygen_saturation")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.OxygenSaturationSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.oxygen_potency")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.OxygenConcentrationSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.nh_n")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.AmmoniaNitrogenSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.nitrite")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.NitriteSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.humidity")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.HumiditySensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.light")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LuxSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.tvoc")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.TVOCSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.hcho")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.HCHOSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.pm25")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.PM25Sensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.pm10")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.PM10Sensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.co2")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.CO2Sensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.smoke")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.SmokerSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.dryContact")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.DryContactSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.help")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.EmergencyHelpSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.water")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.WaterSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.gas")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.GasSensor).ToString("X4"), 4);
                        }
                        else if (tmpaddDeviceDBToGWDriverBus.spk == "sensor.doorwindow")
                        {
                            tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.DoorWindSensor).ToString("X4"), 4);
                        }
                      
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "panel.socket" || tmpaddDeviceDBToGWDriverBus.spk == "electrical.socket")
                    {
                        // Both socket types reuse the LightSwitch code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.LightSwitch).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "hvac.fan" || tmpaddDeviceDBToGWDriverBus.spk == "hotel.efan")
                    {
                        // hvac.fan and hotel.efan share the FanControl code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.FanControl).ToString("X4"), 4);
                    }
                    else if (tmpaddDeviceDBToGWDriverBus.spk == "security.door")
                    {
                        // security.door takes the ZigbeeDoorLock code.
                        tmpaddDeviceDBToGWDriverBus.busType = AddLeftZero(Convert.ToInt32(CommonEnum.FunctionList.ZigbeeDoorLock).ToString("X4"), 4);
                    }


                }
            }
            catch (Exception ex)
            {
                // The failure is recorded only in debug output. The caller gets no signal, and the
                // gateway collections keep whatever changes were made before the exception.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
          

        }





        #endregion
    }

}
