/*
 * Fills a device-add record with default address entries and their params, choosing one set by the
 * record's spk string through a single if/else-if chain, so each call handles at most one device
 * family. Each AddDefaultAddr call returns an address item. The AddDefaultParam and ReSet* calls
 * that follow attach to whichever item the shared local variable holds at that moment, so an
 * address has to be created before its params. The same strDefaultGroupAddress is passed unchanged
 * to every call. The gateway argument is read only in the AC branch, to look up optional fan
 * speeds by sid, and the spk parameter is read only in the sensor branch.
 */
namespace DeviceCommon
{
    using System.Linq;

    public partial class CommonFunction
    {
        /// <summary>
        /// 添加設備默認類型地址
        /// </summary>
        /// <param name="GateWayCommonTmp">網關通用可操作類實例</param>
        /// <param name="AddDeviceDBKNXObjectsTmp">添加設備通用存儲實例</param>
        /// <param name="strDefaultGroupAddress">默認地址</param>
        /// <param name="spk">特殊類型</param>
        public static void AddDefalutAddress(GateWayCommon GateWayCommonTmp, GateWayCommon.AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp, string strDefaultGroupAddress, string spk = "")
        {
            // Branches are tested top to bottom and at most one runs, so a name matching two
            // prefixes goes to the first. Any spk that matches no branch adds nothing and raises
            // no error. AddDeviceDBKNXObjectsTmp.spk must not be null, or StartsWith throws
            // NullReferenceException here.
            if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("light"))
            {
                // The result of AddDefaultAddr is the address entry that later AddDefaultParam
                // calls attach to. After each new AddDefaultAddr it is overwritten, so params
                // always go to the most recently added address.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // light.rgb gets its on/off params from ReSetRGBOn_OffParam instead of the four
                // default on/off entries that the other light types get.
                if (AddDeviceDBKNXObjectsTmp.spk == "light.rgb")
                {
                    // ReSetRGBOn_OffParam must run while tmp_Addr_ListItemObj still holds the
                    // on_off item. If it were moved below the brightness call, its params would
                    // attach to brightness instead. It is the only on/off handling light.rgb gets
                    // in this method, so light.rgb receives none of the four default on/off pairs.
                    ReSetRGBOn_OffParam(AddDeviceDBKNXObjectsTmp, tmp_Addr_ListItemObj, strDefaultGroupAddress);
                }
                else
                {
                    // The false and true pairs are added in the same on-then-off order. Every
                    // light type except light.rgb follows this pattern.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                    // The pattern is four calls on one item: on and off with false, then on and
                    // off with true. The same block appears in the socket, AC, floor-heating and
                    // fresh-air branches, so a change to this pattern has to be repeated in each
                    // of them.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                }
                // Every colour and cct type also gets a brightness address. Plain on/off lights do
                // not match this test.
                if (AddDeviceDBKNXObjectsTmp.spk == "light.dimming" ||
                     AddDeviceDBKNXObjectsTmp.spk == "light.rgb" ||
                     AddDeviceDBKNXObjectsTmp.spk == "light.rgbw" ||
                     AddDeviceDBKNXObjectsTmp.spk == "light.rgbcw" ||
                     AddDeviceDBKNXObjectsTmp.spk == "light.cct" ||
                     AddDeviceDBKNXObjectsTmp.spk == "light.rgbwaf" ||
                     AddDeviceDBKNXObjectsTmp.spk == "light.xy")
                    tmp_Addr_ListItemObj = AddDefaultAddr("brightness", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // light.cct is the only light type that gets a cct address.
                if (AddDeviceDBKNXObjectsTmp.spk == "light.cct")
                    tmp_Addr_ListItemObj = AddDefaultAddr("cct", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // The colour address is chosen by exact type. Only light.rgb gets extra params,
                // from ReSetRGBParam. A light type not listed here gets no colour address.
                if (AddDeviceDBKNXObjectsTmp.spk == "light.rgb")
                {
                    // By this point light.rgb already has brightness, so this method gives it
                    // three addresses in the order on_off, brightness, rgb. ReSetRGBParam gets the
                    // rgb item returned just above, not the brightness item.
                    tmp_Addr_ListItemObj = AddDefaultAddr("rgb", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    ReSetRGBParam(AddDeviceDBKNXObjectsTmp, tmp_Addr_ListItemObj, strDefaultGroupAddress);
                }
                else if (AddDeviceDBKNXObjectsTmp.spk == "light.rgbw")
                {
                    // Traced for light.rgbw: on_off with the four default params, then brightness,
                    // then rgbw. Neither of the last two gets params, so this method adds three
                    // addresses and four params.
                    tmp_Addr_ListItemObj = AddDefaultAddr("rgbw", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (AddDeviceDBKNXObjectsTmp.spk == "light.rgbcw")
                {
                    // light.rgbcw follows the same path as light.rgbw and also gets three
                    // addresses, the last being rgbcw.
                    tmp_Addr_ListItemObj = AddDefaultAddr("rgbcw", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (AddDeviceDBKNXObjectsTmp.spk == "light.rgbwaf")
                {
                    // light.rgbwaf likewise gets on_off, brightness and rgbwaf, with params only
                    // on on_off.
                    tmp_Addr_ListItemObj = AddDefaultAddr("rgbwaf", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (AddDeviceDBKNXObjectsTmp.spk == "light.xy")
                {
                    // light.xy is the last colour case. light.dimming and light.cct pass through
                    // this chain without a match, so light.dimming gets on_off and brightness, and
                    // light.cct gets on_off, brightness and cct. Any other string starting with
                    // "light", such as a bare "light", gets on_off alone.
                    tmp_Addr_ListItemObj = AddDefaultAddr("xy", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
            }
            else if (AddDeviceDBKNXObjectsTmp.spk == "panel.socket" ||
                        AddDeviceDBKNXObjectsTmp.spk == "other.series" ||
                        AddDeviceDBKNXObjectsTmp.spk == "electrical.socket" ||
                        AddDeviceDBKNXObjectsTmp.spk == "other.common" ||
                        AddDeviceDBKNXObjectsTmp.spk == "other.switch.altevo" ||
                        AddDeviceDBKNXObjectsTmp.spk == "other.switch_water.altevo" ||
                        AddDeviceDBKNXObjectsTmp.spk == "other.switch_electric.altevo")
            {
                // Sockets and the other.* switch types get a single on_off address with the
                // default four params.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Matching here is by exact, case-sensitive equality. A spk that differs by one
                // character from these seven names, and that matches no later test either, falls
                // through every branch, and this method adds nothing to the record.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
            }
            else if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("curtain"))
            {
                // Curtain on/off params come from ReSetCurtainOnOffParam, not the default pairs.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // ReSetCurtainOnOffParam gets the on_off item before any reassignment. A curtain
                // spk outside the three listed below, for example a bare "curtain", gets on_off as
                // the only address added here.
                ReSetCurtainOnOffParam(AddDeviceDBKNXObjectsTmp, tmp_Addr_ListItemObj, strDefaultGroupAddress);
                // Only these three curtain types get a percent address. curtain.dream also gets
                // angle, so it ends up with three addresses.
                if (AddDeviceDBKNXObjectsTmp.spk == "curtain.trietex" || AddDeviceDBKNXObjectsTmp.spk == "curtain.roller" || AddDeviceDBKNXObjectsTmp.spk == "curtain.dream")
                {
                    // percent gets no params; the returned item is only kept in the variable. For
                    // curtain.trietex and curtain.roller the branch ends here with on_off and
                    // percent.
                    tmp_Addr_ListItemObj = AddDefaultAddr("percent", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                // This is a separate if, not an else-if, so curtain.dream, which has just received
                // percent, is tested again here and also gets angle.
                if (AddDeviceDBKNXObjectsTmp.spk == "curtain.dream")
                {
                    // angle gets no params either, so on_off is the only curtain address that
                    // carries params.
                    tmp_Addr_ListItemObj = AddDefaultAddr("angle", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
            }
            else if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("ac") ||
                        AddDeviceDBKNXObjectsTmp.spk == "hvac.ac" ||
                        AddDeviceDBKNXObjectsTmp.spk == "hvac.ac_panel" ||
                        AddDeviceDBKNXObjectsTmp.spk == "acst.ac" ||
                        AddDeviceDBKNXObjectsTmp.spk == "hvac.cac" ||
                        AddDeviceDBKNXObjectsTmp.spk == "acst.parent" ||
                        AddDeviceDBKNXObjectsTmp.spk == "acst.ac.altevo")
            {
                #region AC
                // All AC types share the on_off address and its default params.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // The AC branch opens the same way as the socket branch. Its test admits any spk
                // starting with "ac", which already covers acst.ac, acst.parent and
                // acst.ac.altevo. The hvac.* names start with "hvac", so they rely on the explicit
                // equality tests.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);

                // Mode values in this branch: cool 3, heat 1, fan 9, auto 0, dry 14, humidity 2
                // and heat_humidity 4. The false set and the true set below must carry the same
                // numbers.
                tmp_Addr_ListItemObj = AddDefaultAddr("mode", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Traced false-side order on mode: hvac.ac gets cool, heat, fan, auto, dry;
                // hvac.cac gets cool, heat, fan; acst.parent gets cool, heat, fan, dry, humidity,
                // heat_humidity. The true side further down repeats each list in the same order.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "cool", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "heat", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "fan", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "9");
                // hvac.cac gets only cool, heat and fan. acst.parent drops auto but keeps dry and
                // adds its two humidity modes. All other AC types get auto and dry.
                if (AddDeviceDBKNXObjectsTmp.spk != "hvac.cac")
                {
                    // The inner test runs only for types other than hvac.cac, so acst.parent is
                    // the only type that reaches dry without auto.
                    if (AddDeviceDBKNXObjectsTmp.spk != "acst.parent")
                    {
                        // auto uses code 0, the same code as auto on the AC fan address below, but
                        // the two params go to different address items.
                        AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                    }
                    // dry is 14, so the mode codes are not contiguous. For the common AC types
                    // they are 0, 1, 3, 9 and 14.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "dry", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "14");
                }
                // This test is separate from the hvac.cac check, so the two humidity modes are
                // added after dry, and only for acst.parent.
                if (AddDeviceDBKNXObjectsTmp.spk == "acst.parent")
                {
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "humidity", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "heat_humidity", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                }
                // This repeats the false-side mode list above with true, under the same type
                // conditions. Any mode added or removed above has to be changed here too, or the
                // two sides will differ.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "cool", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                // tmp_Addr_ListItemObj is not reassigned between the false and true sides, so both
                // sides go to the same mode item.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "heat", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "fan", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "9");
                // The nesting matches the false side: hvac.cac stops after fan, acst.parent skips
                // auto, and every other AC type gets auto and then dry. That puts ten params on
                // mode for hvac.ac, six for hvac.cac and twelve for acst.parent.
                if (AddDeviceDBKNXObjectsTmp.spk != "hvac.cac")
                {
                    if (AddDeviceDBKNXObjectsTmp.spk != "acst.parent")
                    {
                        AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                    }
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "dry", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "14");
                }
                // humidity 2 and heat_humidity 4 close the true side for acst.parent, mirroring
                // the false side.
                if (AddDeviceDBKNXObjectsTmp.spk == "acst.parent")
                {
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "humidity", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "heat_humidity", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");
                }

                // The fan address is skipped for hvac.cac and for all three acst types, so only
                // the remaining AC types reach the sid lookup below.
                if (AddDeviceDBKNXObjectsTmp.spk != "hvac.cac" && AddDeviceDBKNXObjectsTmp.spk != "acst.ac" && AddDeviceDBKNXObjectsTmp.spk != "acst.parent" && AddDeviceDBKNXObjectsTmp.spk != "acst.ac.altevo")
                {
                    // The AC fan speeds count upward: low 1, medium 2, high 3, with auto 0. The
                    // fresh-air fan in the airFresh branch uses the reverse order (high 1, low 3),
                    // so the two tables must not be shared.
                    tmp_Addr_ListItemObj = AddDefaultAddr("fan", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // The fan speeds go in as auto, high, medium, low with codes 0, 3, 2, 1. They
                    // are listed from high to low speed, not in code order.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "high", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "medium", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "low", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                    // The true side starts here and repeats the four speeds with the same codes.
                    // Without optional speeds the fan item holds eight params.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "high", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "medium", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "low", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                    // The optional "lower" and "higher" fan speeds are only added when the
                    // gateway's SidLists holds an entry with this device's sid whose "fan"
                    // attribute lists them. If the sid is missing, or the attribute has no such
                    // value, the device keeps just the four fixed speeds. Count() > 0 is checked
                    // first, so the FirstOrDefault results below are never null.
                    if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == AddDeviceDBKNXObjectsTmp.sid).Count() > 0)
                    {
                        // Only the first entry with a matching sid is used; a later entry with the
                        // same sid is never read. The same Where filter runs twice over objects,
                        // once for Count and once here. SidLists, objects and the matched entry's
                        // attributes must be non-null, or this lookup throws.
                        var SidListsNew = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == AddDeviceDBKNXObjectsTmp.sid).FirstOrDefault();
                        if (SidListsNew.attributes.Where(p => p.key == "fan").Count() > 0)
                        {
                            // Only the first "fan" attribute is read, and its enumerations
                            // collection must be non-null for the checks below.
                            var attributes = SidListsNew.attributes.Where(p => p.key == "fan").FirstOrDefault();
                            // lower and higher are tested separately, so a device can get either
                            // one alone, both or neither. When both exist, lower is always added
                            // first, and both come after the true-side low param on the fan item.
                            if (attributes.enumerations.Where(p => p.value == "lower").Count() > 0)
                            {
                                // Each value goes in as a pair, with false and then true, and both
                                // must use the same code so the two lists stay in step. For
                                // example, "lower" is 4 and "higher" is 5, right after "high" at
                                // 3.
                                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lower", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lower", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");
                            }
                            // higher is added only when an enumeration value equals "higher"
                            // exactly; the comparison is case-sensitive.
                            if (attributes.enumerations.Where(p => p.value == "higher").Count() > 0)
                            {
                                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "higher", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "5");
                                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "higher", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "5");
                            }
                        }
                    }
                }

                // hvac.cac is not excluded here, unlike the fan and lock blocks. It still gets
                // swing and set_temp_step, while the acst types get neither.
                if (AddDeviceDBKNXObjectsTmp.spk != "acst.ac" && AddDeviceDBKNXObjectsTmp.spk != "acst.parent" && AddDeviceDBKNXObjectsTmp.spk != "acst.ac.altevo")
                {
                    // Swing codes are up_down 0, left_right 1 and stop 2, added once for each
                    // side. This block and set_temp_step below are the only type-specific AC
                    // addresses that hvac.cac receives.
                    tmp_Addr_ListItemObj = AddDefaultAddr("swing", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up_down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "left_right", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up_down", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "left_right", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                    // Only the false-side up/down values are added for set_temp_step, with no true
                    // pair. Up is 0 and down is 1.
                    tmp_Addr_ListItemObj = AddDefaultAddr("set_temp_step", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // No true-side pair follows, so set_temp_step gets two params, while swing
                    // gets six.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                }

                // set_temp and room_temp are added for every AC type, after the type-specific
                // blocks above.
                tmp_Addr_ListItemObj = AddDefaultAddr("set_temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // set_temp and room_temp get no params in the AC branch. Floor heating, by
                // contrast, passes its set_temp item to ReSetFHSet_TempParm.
                tmp_Addr_ListItemObj = AddDefaultAddr("room_temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // acst.parent is the only AC type that gets the humidity, energy, air-quality and
                // scene addresses.
                if (AddDeviceDBKNXObjectsTmp.spk == "acst.parent")
                {
                    // This block adds nine addresses, and only the last one, scene, gets params.
                    // Traced for acst.parent: on_off, mode, set_temp, room_temp and these nine
                    // make thirteen addresses.
                    tmp_Addr_ListItemObj = AddDefaultAddr("room_humidity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("day_electricity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("month_electricity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("total_electricity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("active_power", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    // co2, tvoc and pm25 also appear, under the same names, on fresh-air devices
                    // and on the environment sensors.
                    tmp_Addr_ListItemObj = AddDefaultAddr("co2", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("tvoc", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("pm25", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);

                    tmp_Addr_ListItemObj = AddDefaultAddr("scene", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // Scene codes are at_home 0, leave_home 1 and sleep 2, and the true side
                    // repeats them in that order. These six params are the last that acst.parent
                    // receives, because it is excluded from lock and from the altevo block below.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "at_home", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "leave_home", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "sleep", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "at_home", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "leave_home", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "sleep", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                }
                // The lock address uses the same exclusions as the fan address: hvac.cac and the
                // acst types get none.
                if (AddDeviceDBKNXObjectsTmp.spk != "hvac.cac" && AddDeviceDBKNXObjectsTmp.spk != "acst.ac" && AddDeviceDBKNXObjectsTmp.spk != "acst.parent" && AddDeviceDBKNXObjectsTmp.spk != "acst.ac.altevo")
                {
                    // Lock codes are unlock 0, lock_all 1 and lock_except_switch 2. Traced for
                    // hvac.ac, lock is the eighth and last address, after on_off, mode, fan,
                    // swing, set_temp_step, set_temp and room_temp.
                    tmp_Addr_ListItemObj = AddDefaultAddr("lock", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "unlock", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_all", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_except_switch", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "unlock", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_all", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_except_switch", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                }
                // acst.ac.altevo gets room_humidity on its own here. acst.parent already added
                // it in the block above.
                if (AddDeviceDBKNXObjectsTmp.spk == "acst.ac.altevo")
                {
                    // Traced totals: acst.ac gets four addresses (on_off, mode, set_temp,
                    // room_temp), and acst.ac.altevo adds room_humidity as a fifth. hvac.cac gets
                    // six: on_off, mode, swing, set_temp_step, set_temp and room_temp.
                    tmp_Addr_ListItemObj = AddDefaultAddr("room_humidity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("floorHeat") ||
                      AddDeviceDBKNXObjectsTmp.spk == "hvac.floorHeat" ||
                      AddDeviceDBKNXObjectsTmp.spk == "hvac.floorHeat_panel")
            {
                #region floorHeat
                // This branch is reached only when no earlier branch matched. hvac.floorHeat and
                // hvac.floorHeat_panel start with "hvac", so they rely on the explicit tests; the
                // prefix test covers names that start with "floorHeat" itself. The opening on_off
                // block makes the same four calls as the socket branch.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);

                // Floor-heating modes are numbered 0 to 4, in the order day, night, away, normal,
                // timer, the same on both sides.
                tmp_Addr_ListItemObj = AddDefaultAddr("mode", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Unlike the AC mode codes, these run without gaps from 0, so each name's code
                // equals its position in the list.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "day", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "night", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "away", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "normal", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "timer", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "day", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "night", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "away", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "normal", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "timer", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");

                // As in the AC branch, set_temp_step has only false-side params: up 0, down 1.
                tmp_Addr_ListItemObj = AddDefaultAddr("set_temp_step", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // set_temp_step here gets two params, both with false, and the same codes as in
                // the AC branch.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");

                // set_temp gets its params from ReSetFHSet_TempParm. This call has to follow
                // AddDefaultAddr("set_temp") directly, before the variable is reassigned to
                // room_temp.
                tmp_Addr_ListItemObj = AddDefaultAddr("set_temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                ReSetFHSet_TempParm(AddDeviceDBKNXObjectsTmp, tmp_Addr_ListItemObj, strDefaultGroupAddress);
                // room_temp gets no params, and the variable is overwritten by lock right after.
                tmp_Addr_ListItemObj = AddDefaultAddr("room_temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Lock codes match the AC lock: unlock 0, lock_all 1, lock_except_switch 2. Floor
                // heating always gets this address.
                tmp_Addr_ListItemObj = AddDefaultAddr("lock", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Unlike the AC branch, floor heating has no type exclusion for lock. Traced
                // totals: on_off, mode, set_temp_step, set_temp, room_temp and lock make six
                // addresses. Their params here come to 22 (on_off 4, mode 10, set_temp_step 2,
                // lock 6), plus whatever ReSetFHSet_TempParm adds.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "unlock", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_all", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_except_switch", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "unlock", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_all", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "lock_except_switch", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("airFresh") ||
                        AddDeviceDBKNXObjectsTmp.spk == "hvac.airFresh" ||
                        AddDeviceDBKNXObjectsTmp.spk == "hvac.airFresh.altevo")
            {
                #region airFresh
                // The prefix test catches names that start with "airFresh"; hvac.airFresh and
                // hvac.airFresh.altevo need their own equality tests. The opening on_off block
                // follows the default four-param pattern.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);

                // Fresh-air mode codes run from 0 to 5 in the order auto, manual, timer, smart,
                // purify, fresh.
                tmp_Addr_ListItemObj = AddDefaultAddr("mode", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Mode codes run without gaps from 0. Each of the six names appears once per side,
                // which puts twelve params on mode.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "manual", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "timer", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "smart", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "purify", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "fresh", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "5");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "manual", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "timer", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "smart", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "purify", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "fresh", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "5");

                // In this branch high is 1 and low is 3, with stop at 4. This is the opposite of
                // the AC fan, where high is 3 and low is 1.
                tmp_Addr_ListItemObj = AddDefaultAddr("fan", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // This fan has five settings including stop. It has no SidLists lookup, so lower
                // and higher are never added here. Five pairs make ten params.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "high", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "medium", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "low", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "auto", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "high", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "medium", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "low", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "stop", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");

                // These measurement addresses get no params, so the value returned by each call is
                // not used afterwards.
                tmp_Addr_ListItemObj = AddDefaultAddr("pm25", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("co2", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("tvoc", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("humidity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("indoor_temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // outdoor_temp is the ninth and last fresh-air address, after on_off, mode, fan
                // and the five measurement addresses above it.
                tmp_Addr_ListItemObj = AddDefaultAddr("outdoor_temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("music") || AddDeviceDBKNXObjectsTmp.spk == "av.music")
            {
                #region music
                // This branch is reached for names that start with "music" and for av.music, which
                // starts with "av" and so needs the equality test.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Music on/off states the 1-bit values outright: on is 1, off is 0. The light and
                // socket branches rely on AddDefaultParam's defaults instead.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1bit", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1bit", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1bit", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1bit", "0");

                // Play modes run from 0 to 4: single, single_cycle, order, list_cycle, random.
                tmp_Addr_ListItemObj = AddDefaultAddr("mode", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Play-mode codes equal list positions, and the true side repeats all five, for
                // ten params.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "single", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "single_cycle", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "order", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "list_cycle", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "random", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "single", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "single_cycle", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "order", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "list_cycle", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "random", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");

                // Source codes run from 0 to 4: sdcard, audio_in, ftp, radio, bluetooth.
                tmp_Addr_ListItemObj = AddDefaultAddr("source", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Source codes use the same layout: five names with codes 0 to 4, false side first
                // and then true side.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "sdcard", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "audio_in", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ftp", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "radio", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "bluetooth", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "4");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "sdcard", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "audio_in", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ftp", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "2");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "radio", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "3");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "bluetooth", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1byte", "4");

                // volume_step, volume_level_step and song_step each get just two params, both with
                // false; none of them has a true-side pair.
                tmp_Addr_ListItemObj = AddDefaultAddr("volume_step", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Volume and song steps use up 1 and down 0, which is the reverse of set_temp_step
                // (up 0, down 1). Copying one table into the other would swap the two directions.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");

                tmp_Addr_ListItemObj = AddDefaultAddr("volume_level_step", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");

                // volume itself gets no params; the variable is reused for song_step straight
                // away.
                tmp_Addr_ListItemObj = AddDefaultAddr("volume", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("song_step", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, true, "1byte", "0");
                // song_name is the only music address whose type is changed after it is created.
                tmp_Addr_ListItemObj = AddDefaultAddr("song_name", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // type is set to "2" before the song-name params are added, so the params are
                // built after that change. song_name gets only true-side params, as 14-byte values
                // numbered 0, 1 and 2.
                tmp_Addr_ListItemObj.type = "2";
                // The three names differ only in their numeric suffix, and each code is one less
                // than that suffix, from 0 to 2.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "song_name_1", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "14byte", "0");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "song_name_2", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "14byte", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "song_name_3", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "14byte", "2");
                // These addresses get no params.
                tmp_Addr_ListItemObj = AddDefaultAddr("playlist_name", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // Traced totals for music: eleven addresses, namely on_off, mode, source,
                // volume_step, volume_level_step, volume, song_step, song_name, playlist_name,
                // song_time and playing_time. Together they carry 33 params, and the last three
                // addresses carry none.
                tmp_Addr_ListItemObj = AddDefaultAddr("song_time", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("playing_time", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk == "energy.electric_rst")
            {
                #region electric_rst
                // The three-phase meter gets an overall run_status plus a run_status, power,
                // voltage, current and electricity address for each of phases a, b and c, followed
                // by one total. That makes 17 addresses and no params.
                var tmp_Addr_ListItemObj = AddDefaultAddr("run_status", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // The phase addresses follow run_status in a fixed order: run_status for a, b and
                // c, then power, voltage, current and electricity, each for a, b and c.
                tmp_Addr_ListItemObj = AddDefaultAddr("run_status_a", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("run_status_b", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("run_status_c", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("power_a", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("power_b", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("power_c", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("voltage_a", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("voltage_b", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("voltage_c", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("current_a", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("current_b", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("current_c", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("electricity_a", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("electricity_b", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("electricity_c", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // total_electricity is the seventeenth and last address and has no phase suffix.
                // The same name is also used by the single-phase meter and by acst.parent.
                tmp_Addr_ListItemObj = AddDefaultAddr("total_electricity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk == "energy.electric")
            {
                #region electric
                // The single-phase meter gets six measurement addresses and no params.
                var tmp_Addr_ListItemObj = AddDefaultAddr("power", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // energy.electric and energy.electric_rst are matched by exact equality, so any
                // other energy.* name matches no branch and gets nothing.
                tmp_Addr_ListItemObj = AddDefaultAddr("active_power", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("voltage", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("current", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("temp", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj = AddDefaultAddr("total_electricity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk == "panel.key")
            {
                #region key
                // panel.key is matched by exact equality, and key_event is its only address.
                var tmp_Addr_ListItemObj = AddDefaultAddr("key_event", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // type "2" is set before the params are added. All three events send the same
                // 1-bit value, 1, and only true-side params exist.
                tmp_Addr_ListItemObj.type = "2";
                // Traced totals: one address and three params. All three pass true, "1bit" and
                // "1", so the events differ only by name.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "click", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1bit", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "double_click", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1bit", "1");
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "long_click", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, true, "1bit", "1");
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk == "ir.tv")
            {
                #region tv
                // Every IR address is set to type "2" before its params are added, and each one
                // passes false as the sixth argument, unlike the other branches. Each key's param
                // has the same name as its address, with one false and one true entry.
                var tmp_Addr_ListItemObj = AddDefaultAddr("on_off", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                // On each IR item, type is set right after the item is created and before its
                // params are added, the same order that song_name and key_event use.
                tmp_Addr_ListItemObj.type = "2";
                // These six-argument calls pass no size or value, unlike the music on_off block,
                // which passes true, "1bit" and a code.
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "on", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "off", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                // From mute onward, each key is one address with one param of the same name for
                // each side. A new key therefore takes four lines in this shape: the address, the
                // type line and two params.
                tmp_Addr_ListItemObj = AddDefaultAddr("mute", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "mute", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "mute", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                // Names such as "volume+", "ch-" and "-/--" are passed as plain strings, and the
                // code treats them no differently from names made only of letters.
                tmp_Addr_ListItemObj = AddDefaultAddr("volume+", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "volume+", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "volume+", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("volume-", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "volume-", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "volume-", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("ok", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ok", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ok", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("left", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "left", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "left", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("right", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "right", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "right", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("up", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "up", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("down", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "down", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("av_tv", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "av_tv", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "av_tv", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("return", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "return", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "return", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("ch+", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ch+", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ch+", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("ch-", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ch-", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "ch-", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("-/--", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "-/--", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "-/--", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                // number_0 to number_9 follow in digit order: ten addresses, each with one pair of
                // params.
                tmp_Addr_ListItemObj = AddDefaultAddr("number_0", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_0", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_0", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_1", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_1", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_1", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_2", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_2", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_2", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_3", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_3", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_3", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_4", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_4", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_4", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_5", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_5", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_5", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_6", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_6", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_6", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_7", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_7", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_7", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                tmp_Addr_ListItemObj = AddDefaultAddr("number_8", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_8", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_8", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);

                // number_9 ends the branch. Traced totals for ir.tv: 24 addresses. on_off has four
                // params and each of the other 23 has two, which gives 50.
                tmp_Addr_ListItemObj = AddDefaultAddr("number_9", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                tmp_Addr_ListItemObj.type = "2";
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_9", tmp_Addr_ListItemObj, false, strDefaultGroupAddress, false);
                AddDefaultParam(AddDeviceDBKNXObjectsTmp, "number_9", tmp_Addr_ListItemObj, true, strDefaultGroupAddress, false);
                #endregion
            }
            else if (AddDeviceDBKNXObjectsTmp.spk.StartsWith("sensor"))
            {
                #region sensor
                // The sensor sub-branches test the spk parameter; a caller that leaves it at its
                // default gets the entry's own spk, which starts with "sensor".
                if (spk == "") spk = AddDeviceDBKNXObjectsTmp.spk;
                // The outer test used the record's spk, but from here on the spk parameter
                // decides. For example, a record whose spk is sensor.pir, called with spk
                // "sensor.co2", gets enable and value instead of enable and people_status. A null
                // spk fails the empty-string test, so it is not replaced; it then matches nothing
                // and this method adds no addresses.
                if (spk == "sensor.megahealth.zg")
                {
                    // sensor.megahealth.zg gets only these three addresses. It is not in the
                    // enable list below, so it has no enable params.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("action_state", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // sensor.megahealth.zg is checked before the enable list and matches no case
                    // in the second chain, so its three addresses are its complete set and carry
                    // no params.
                    tmp_Addr_ListItemObj = AddDefaultAddr("count", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("roll", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (spk == "sensor.pir" ||
                            spk == "sensor.ultrasonic" ||
                            spk == "sensor.duishe" ||
                            spk == "sensor.shanlan" ||
                            spk == "sensor.temperature" ||
                            spk == "sensor.humidity" ||
                            spk == "sensor.light" ||
                            spk == "sensor.tvoc" ||
                            spk == "sensor.hcho" ||
                            spk == "sensor.pm25" ||
                            spk == "sensor.pm10" ||
                            spk == "sensor.co2" ||
                            spk == "sensor.smoke" ||
                            spk == "sensor.dryContact" ||
                            spk == "sensor.help" ||
                            spk == "sensor.water" ||
                            spk == "sensor.gas" ||
                            spk == "sensor.doorwindow" ||
                            spk == "sensor.megahealth")
                {
                    // Each listed sensor gets an enable address with "true" and "false" params,
                    // each added once with false and once with true.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("enable", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // These calls use the short form, with "true" and "false" as the param names.
                    // enable is the only sensor address that gets params.
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "true", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "false", tmp_Addr_ListItemObj, false, strDefaultGroupAddress);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "true", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                    AddDefaultParam(AddDeviceDBKNXObjectsTmp, "false", tmp_Addr_ListItemObj, true, strDefaultGroupAddress);
                }
                else if (spk == "sensor.environment" || spk == "sensor.environment.hailin")
                {
                    // The environment sensors get five measurement addresses and no enable. They
                    // match nothing in the second chain, so this is their complete set.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("co2", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("pm25", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("humidity", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("temperature", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("tvoc", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                // This second chain runs independently of the one above, so a sensor can get both
                // enable and a status-type address. sensor.pir_hold appears only here, so it gets
                // people_status without enable.
                if (spk == "sensor.pir" ||
                    spk == "sensor.ultrasonic" ||
                    spk == "sensor.duishe" ||
                    spk == "sensor.shanlan" ||
                    spk == "sensor.pir_hold")
                {
                    // Traced: sensor.pir gets enable from the first chain and people_status here,
                    // two addresses. sensor.pir_hold gets only people_status.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("people_status", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (spk == "sensor.smoke" ||
                            spk == "sensor.help" ||
                            spk == "sensor.water" ||
                            spk == "sensor.gas" ||
                            spk == "sensor.dryContact" ||
                            spk == "sensor.doorwindow")
                {
                    // Alarm and contact sensors get a single status address.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("status", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (spk == "sensor.temperature" ||
                           spk == "sensor.humidity" ||
                           spk == "sensor.light" ||
                           spk == "sensor.tvoc" ||
                           spk == "sensor.hcho" ||
                           spk == "sensor.pm25" ||
                           spk == "sensor.pm10" ||
                           spk == "sensor.co2")
                {
                    // Each single-measurement sensor gets one generic value address.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("value", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                else if (spk == "sensor.megahealth")
                {
                    // sensor.megahealth also got enable above. Here it adds its people and
                    // coordinate addresses, for nine addresses in total.
                    var tmp_Addr_ListItemObj = AddDefaultAddr("people_num", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // With enable from the first chain, sensor.megahealth gets eight addresses
                    // here: enable plus the seven added in this block. Only enable carries params.
                    tmp_Addr_ListItemObj = AddDefaultAddr("people_id", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("target_status", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("people_status", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("x_coordinate", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    tmp_Addr_ListItemObj = AddDefaultAddr("y_coordinate", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                    // z_coordinate is the last address this method can add. A sensor spk that
                    // matches neither chain, including one that differs only in letter case,
                    // leaves the record unchanged.
                    tmp_Addr_ListItemObj = AddDefaultAddr("z_coordinate", strDefaultGroupAddress, AddDeviceDBKNXObjectsTmp);
                }
                #endregion
            }
        }
    }
}
