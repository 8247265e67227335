/*************
 * 
 * 这个文件主要是公用的算法方法，当界面无关时，公共的放到这里
 * 
 * **/
using Shared;
using System;
using System.Linq;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 生成网关新的功能回路
        /// </summary>
        public static FunctionBasic SysGatewayFunctionAndVirtualFunction(CompanyProject CompanyProjectTmp, ProjectStruct ProjectStructTmp, GateWayCommon temp, GateWayCommon.AddDeviceDBBUSObjects tmp, GateWayCommon.sidObject SidObject)
        {
            //这里对控制器对应的回路生成
            FunctionBasic fb = null;

            // Only the device kinds listed here produce a function; any other spk skips everything
            // below, creates no device and returns null. Each listed value falls into exactly one
            // of the branches that follow, so fb is never null once those branches finish.
            if (tmp.spk == "light.switch" || tmp.spk == "panel.socket" || tmp.spk == "electrical.socket" || tmp.spk == "electrical.breaker" || tmp.spk == "electrical.breakerP3" || tmp.spk == "other.switch.altevo" || tmp.spk == "other.switch_water.altevo" || tmp.spk == "other.switch_electric.altevo"
                || tmp.spk == "light.dimming" || tmp.spk == "light.cct" || tmp.spk == "light.rgb" || tmp.spk == "light.rgbw" || tmp.spk == "light.rgbwaf" || tmp.spk == "light.rgbcw" || tmp.spk == "light.xy"
                || tmp.spk == "curtain.switch" || tmp.spk == "curtain.shades" || tmp.spk == "curtain.trietex" || tmp.spk == "curtain.shades.xgll" || tmp.spk == "curtain.roller" || tmp.spk == "curtain.dream"
                || tmp.spk == "hvac.ac" || tmp.spk == "ac.standard" || tmp.spk == "hvac.cac" || tmp.spk == "acst.ac" || tmp.spk == "acst.parent" || tmp.spk == "acst.ac.altevo" || tmp.spk == "hvac.ac_panel"
                || tmp.spk == "hvac.floorHeat" || tmp.spk == "floorHeat.standard" || tmp.spk == "hvac.floorHeat_panel"
                || tmp.spk == "av.music" || tmp.spk == "music.standard"
                || tmp.spk == "hvac.airFresh" || tmp.spk == "airFresh.standard" || tmp.spk == "airFresh.altevo" || tmp.spk == "hvac.airFresh.altevo")
            {
                // Devices are keyed by the SubnetID and DeviceID pair; if several entries share
                // the pair, the first one in list order is reused.
                VirtualDeviceBasic vDb = null;
                // An existing device is matched on tmp.attrs.net_id and tmp.attrs.dev_id parsed as
                // hex, so "1A" matches SubnetID 26. A non-hex value throws FormatException here.
                if (ProjectStructTmp.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(tmp.attrs.net_id, 16) && p.DeviceID == Convert.ToByte(tmp.attrs.dev_id, 16)).Count() > 0)
                {
                    vDb = ProjectStructTmp.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(tmp.attrs.net_id, 16) && p.DeviceID == Convert.ToByte(tmp.attrs.dev_id, 16)).FirstOrDefault();
                }
                else
                {
                    //生成新的设备进来
                    vDb = new VirtualDeviceBasic();
                    // The new device gets a fresh Guid, and the function constructors below take
                    // it as their owner Guid.
                    vDb.DeviceGuid = Guid.NewGuid();
                    // Only devices created here are marked VirtualAdd; a device found by the
                    // lookup keeps whatever add type it already had.
                    vDb.DeviceAddType = CommonEnum.DeviceAddType.VirtualAdd;
                    // A new device takes its address from tmp.attrs, the same pair used in the
                    // lookup, so later calls find this device.
                    vDb.SubnetID = Convert.ToByte(tmp.attrs.net_id, 16);
                    vDb.DeviceID = Convert.ToByte(tmp.attrs.dev_id, 16);
                    // On creation the old address equals the current one, so SubnetID 26 and
                    // DeviceID 5 are stored in both pairs.
                    vDb.OldSubnetID = vDb.SubnetID;
                    vDb.OldDeviceID = vDb.DeviceID;
                    vDb.ProjectGuid = ProjectStructTmp.ProjectGuid;
                    // The device joins the project list before InsertDeviceList is called, so a
                    // later lookup with the same net_id and dev_id finds it instead of creating a
                    // second one.
                    ProjectStructTmp.myVirtualDeviceBasicList.Add(vDb);

                    InsertDeviceList(CompanyProjectTmp, ProjectStructTmp, vDb, true);
                }
                // Marks a function object built in this call. It is added to the device only at
                // the end, after its name and room are set; an existing function is changed in
                // place and never added twice.
                bool b = false;
                if (tmp.spk == "light.switch" || tmp.spk == "panel.socket" || tmp.spk == "electrical.socket" || tmp.spk == "electrical.breaker" || tmp.spk == "electrical.breakerP3" || tmp.spk == "other.switch.altevo" || tmp.spk == "other.switch_water.altevo" || tmp.spk == "other.switch_electric.altevo")
                {
                    // The channel is also parsed as hex, so "0A" becomes loop 10. Functions are
                    // matched on both class and loop, so a relay and a dimmer can each hold loop
                    // 10 on the same device.
                    if (vDb.myFunctionBasic.Where(p => p is LightRelay && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new LightRelay(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is LightRelay && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    // The name from SidObject overwrites the stored name on every call, for both
                    // new and existing functions.
                    fb.Name = SidObject.name;
                    // Only socket and altevo switch kinds set a channel type: sockets 1,
                    // other.switch.altevo 2, water 3, electric 4. light.switch, electrical.breaker
                    // and electrical.breakerP3 leave the value as it already is.
                    if (tmp.spk == "panel.socket" || tmp.spk == "electrical.socket") (fb as LightRelay).bytChannelType = 1;
                    else if (tmp.spk == "other.switch.altevo") (fb as LightRelay).bytChannelType = 2;
                    else if (tmp.spk == "other.switch_water.altevo") (fb as LightRelay).bytChannelType = 3;
                    else if (tmp.spk == "other.switch_electric.altevo") (fb as LightRelay).bytChannelType = 4;
                }
                else if (tmp.spk == "light.dimming" || tmp.spk == "light.cct" || tmp.spk == "light.rgbwaf" || tmp.spk == "light.xy")
                {
                    if (vDb.myFunctionBasic.Where(p => p is LightDimmer && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new LightDimmer(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is LightDimmer && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                    // light.dimming sets no Type here and keeps the value the object already has;
                    // the other three kinds share the LightDimmer class and differ only by this
                    // Type.
                    if (tmp.spk == "light.cct") fb.Type = CommonEnum.FunctionList.LightCCT;
                    else if (tmp.spk == "light.rgbwaf") fb.Type = CommonEnum.FunctionList.LightRGBWAF;
                    else if (tmp.spk == "light.xy") fb.Type = CommonEnum.FunctionList.LightXY;
                }
                else if (tmp.spk == "light.rgb" || tmp.spk == "light.rgbw" || tmp.spk == "light.rgbcw")
                {
                    if (vDb.myFunctionBasic.Where(p => p is LogicLight && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        // The third constructor argument is 3 for light.rgb and 4 for both
                        // light.rgbw and light.rgbcw.
                        fb = new LogicLight(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid, tmp.spk == "light.rgb" ? (byte)3 : (byte)4);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is LogicLight && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                    // Type separates the three colour kinds, which share the LogicLight class and
                    // the same loop key.
                    if (tmp.spk == "light.rgb") fb.Type = CommonEnum.FunctionList.LightRGB;
                    else if (tmp.spk == "light.rgbw") fb.Type = CommonEnum.FunctionList.LightRGBW;
                    else if (tmp.spk == "light.rgbcw") fb.Type = CommonEnum.FunctionList.LightRGBCW;
                }
                else if (tmp.spk == "curtain.switch" || tmp.spk == "curtain.shades" || tmp.spk == "curtain.dream" || tmp.spk == "curtain.shades.xgll" || tmp.spk == "curtain.trietex" || tmp.spk == "curtain.roller")
                {
                    // The lookup accepts any CurtainChannelBasic on this loop, while a new curtain
                    // is always built as CurtainChannel. All six curtain kinds map to the same
                    // object with no extra type field.
                    if (vDb.myFunctionBasic.Where(p => p is CurtainChannelBasic && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new CurtainChannel(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is CurtainChannelBasic && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                }
                else if (tmp.spk == "hvac.ac" || tmp.spk == "ac.standard" || tmp.spk == "acst.ac" || tmp.spk == "hvac.cac" || tmp.spk == "hvac.ac_panel" || tmp.spk == "acst.parent" || tmp.spk == "acst.ac.altevo")
                {
                    // All seven air-conditioner kinds become the same HVACFunction with no
                    // kind-specific field set, so two of these kinds on the same channel share one
                    // function.
                    if (vDb.myFunctionBasic.Where(p => p is HVACFunction && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new HVACFunction(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is HVACFunction && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                }
                else if (tmp.spk == "hvac.floorHeat" || tmp.spk == "floorHeat.standard" || tmp.spk == "hvac.floorHeat_panel")
                {
                    // Floor heating follows the same rule: one FHModuleChannel per device and
                    // loop, whatever the floor-heat kind.
                    if (vDb.myFunctionBasic.Where(p => p is FHModuleChannel && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new FHModuleChannel(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is FHModuleChannel && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                }
                else if (tmp.spk == "av.music" || tmp.spk == "music.standard")
                {
                    // Both music kinds map to one MusicModule per device and loop.
                    if (vDb.myFunctionBasic.Where(p => p is MusicModule && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new MusicModule(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is MusicModule && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                }
                else if (tmp.spk == "hvac.airFresh" || tmp.spk == "airFresh.standard" || tmp.spk == "airFresh.altevo" || tmp.spk == "hvac.airFresh.altevo")
                {
                    // The four fresh-air kinds map to one FreshAirBasic per device and loop.
                    if (vDb.myFunctionBasic.Where(p => p is FreshAirBasic && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).Count() <= 0)
                    {
                        b = true;
                        fb = new FreshAirBasic(vDb.DeviceGuid, ProjectStructTmp.ProjectGuid);
                        fb.LoopID = Convert.ToInt32(tmp.attrs.channel, 16);
                    }
                    else
                    {
                        fb = vDb.myFunctionBasic.Where(p => p is FreshAirBasic && p.LoopID == Convert.ToInt32(tmp.attrs.channel, 16)).FirstOrDefault();
                    }
                    fb.Name = SidObject.name;
                }

                // The room comes from the first home-bind object whose function list holds an
                // entry with this sid. If no object matches, RoomGuid keeps its current value.
                if (temp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null && f.sid == SidObject.sid).Count() > 0).Count() > 0)
                {
                    var homeBind = temp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null && f.sid == SidObject.sid).Count() > 0).FirstOrDefault();
                    Guid roomGuid = Guid.Empty;
                    // If uid is not a valid Guid, TryParse leaves roomGuid as Guid.Empty, and that
                    // empty value then replaces any room the function had.
                    Guid.TryParse(homeBind.uid, out roomGuid);
                    fb.RoomGuid = roomGuid;
                }
                // Only a function built in this call is added; at this point its loop, name, type
                // fields and room are all set.
                if (b)
                {
                    vDb.myFunctionBasic.Add(fb);
                }
            }
            // Returns the new or reused function, or null when the spk is not one of the listed
            // kinds.
            return fb;

        }

        /**
         * 网关控制main-driverknx
         * 
         * **/
        public static void AddKnxDiverControl(GateWayCommon GateWayCommonTmp, GateWayCommon.sidObject temp)
        {
            // Entries are unique by sid, so a second call with the same sid changes nothing and
            // does not refresh spk or src.
            if (GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.sid == temp.sid).Count() <= 0)
            {
                GateWayCommon.AddDeviceDBKNXObjects tmp = new GateWayCommon.AddDeviceDBKNXObjects();
                // Every entry made here starts in the normal state.
                tmp.type = "normal";//正常状态
                tmp.sid = temp.sid;
                tmp.spk = temp.spk;
                tmp.src = temp.src;
                // Default addresses are filled in before the entry joins the list, with an empty
                // string and the spk as arguments.
                AddDefalutAddress(GateWayCommonTmp, tmp, "", temp.spk);
                // The entry is added only after all its fields are set, so the list never holds a
                // half-built entry.
                GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Add(tmp);
            }
        }
    }
}
