/*
 * Resolves gateway sid entries to project devices and functions, keeps track of which room binding
 * each sid belongs to, and turns a sid's attributes into scene status entries.
 * GetFunctionTmpByGatewaySidObject finds the device by its hex address, then picks a function from
 * the spk category and the channel. SysGatewaySidAndFunctionRegion copies the room of a sid's
 * binding into the function's RoomGuid. SetSidObjectRoomGuid edits the gateway's myHomeBindList,
 * removes bindings left with no functions and raises isSaveBind. SetSeneFunction finds or adds the
 * sid's entry in a scene and rebuilds its status list from attributes that pass per-spk and
 * choose-bit filters. It hands the value of each kept entry to SetSceneFunctionValue.
 */
using CommonUserControl;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// Always returns a non-null FunctionTargetInfo. Its device, project and function fields
        /// are filled together, and only when both a device and a matching function are found, so
        /// callers should test FunctionBasicTmp rather than the result itself.
        /// </summary>
        public static FunctionTargetInfo GetFunctionTmpByGatewaySidObject(ProjectStruct ProjectCommonTmp, GateWayCommon.sidObject temp, GateWayCommon GateWayCommonTmp)
        {
            FunctionTargetInfo Info = new FunctionTargetInfo();

            DeviceBasic DeviceBasicTmp = null;
            FunctionBasic FunctionBasicTmp = null;
            // The MQTT gateway of the project is matched by oid against its OidLists. Every other
            // gateway is matched by sid against its added-device list, so a sid entry is resolved
            // through a different table depending on which gateway it came from.
            if (ProjectCommonTmp.GateWayCommonForMQTTGateway.Equals(GateWayCommonTmp))
            {
                foreach (var oid in GateWayCommonTmp.OidLists.objects)
                {
                    if (oid.oid == temp.oid)
                    {
                        // The address must equal subnet and device ID as two upper-case hex digits
                        // each. For example, SubnetID 1 and DeviceID 10 give "010A". Virtual
                        // devices and oid entries with null addresses never match. Only the first
                        // oid entry with this oid is tried, because of the break.
                        DeviceBasicTmp = ProjectCommonTmp.myDeviceList.Where(p => p is VirtualDeviceBasic == false && oid.addresses != null && oid.addresses.ToUpper() == (p.SubnetID.ToString("X2") + p.DeviceID.ToString("X2"))).FirstOrDefault();
                        break;
                    }

                }
            }
            else
            {
                // The device matches if either the nested attrs net_id/dev_id or the top-level
                // net_id/dev_id equal its hex subnet and device ID. Each value is compared
                // upper-case, so "0a" matches DeviceID 10.
                foreach (var AddDevice in GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects)
                {
                    if (AddDevice.sid == temp.sid)
                    {
                        // 根据子网ID和设备ID获取设备
                        DeviceBasicTmp = ProjectCommonTmp.myDeviceList.Where(p => p is VirtualDeviceBasic == false && ((AddDevice.attrs != null && AddDevice.attrs.net_id.ToUpper() == (p.SubnetID.ToString("X2")) && AddDevice.attrs.dev_id.ToUpper() == (p.DeviceID.ToString("X2"))) || (AddDevice.net_id.ToUpper() == (p.SubnetID.ToString("X2")) && AddDevice.dev_id.ToUpper() == (p.DeviceID.ToString("X2")))))
                                        .FirstOrDefault();
                        // Only the first added-device entry with this sid is used, even if its
                        // address matches no device.
                        break;
                    }
                }
            }

            // With no device, Info is returned with all fields unset.
            if (DeviceBasicTmp != null)
            {
                // Order of the branches matters. A "light" spk on a device that is not a
                // LightDeviceBasic falls through to the Sensor_12In1 branch. A spk that passes no
                // branch leaves FunctionBasicTmp null, and an empty Info is returned.
                if ((temp.spk.StartsWith("light") || temp.spk == "electrical.socket" || temp.spk == "panel.socket" ||
                    temp.spk == "other.series" || temp.spk== "other.switch.altevo" || temp.spk == "other.switch_water.altevo" || temp.spk == "other.switch_electric.altevo"
                    ) &&
                    DeviceBasicTmp is LightDeviceBasic)
                {
                    if (DeviceBasicTmp is DMX)
                    {
                        // On a DMX device only these three spk values resolve, taken from
                        // myLogicLight by LoopID equal to the sid's Channel. Any other light spk
                        // on a DMX leaves the function null.
                        if (temp.spk == "light.cct" || temp.spk == "light.rgb" || temp.spk== "light.rgbw")
                        {
                            FunctionBasicTmp = (DeviceBasicTmp as DMX).myLogicLight.Where((p) => p.LoopID == temp.Channel).FirstOrDefault();
                        }
                    }
                    else
                    {
                        // Light devices other than DMX resolve through their dimmer list, with
                        // LoopID matched to Channel.
                        FunctionBasicTmp = (DeviceBasicTmp as LightDeviceBasic).myLightDimmerList.Where((p) => p.LoopID == temp.Channel).FirstOrDefault();
                    }
                }
                else if (temp.spk.StartsWith("light") && DeviceBasicTmp is Sensor_12In1)
                {
                    // A "light" spk on a 12-in-1 sensor maps to one of its relay entries with the
                    // same LoopID.
                    FunctionBasicTmp = (DeviceBasicTmp as Sensor_12In1).myRelayInfo.Where((p) => p.LoopID == temp.Channel).FirstOrDefault();
                }
                else if (temp.spk == "other.common")
                {
                    // The common switch type is resolved through the device's own lookup with the
                    // sid channel and a second argument of 0.
                    FunctionBasicTmp = DeviceBasicTmp.GetUnversalSwitchFunction(temp.Channel, 0);
                }
                else if (temp.spk.StartsWith("curtain"))
                {
                    // Curtain, HVAC, floor-heat and fresh-air types each go through the device's
                    // own lookup method and the sid channel, so any device type can answer them.
                    FunctionBasicTmp = DeviceBasicTmp.GetCurtainFunction(temp.Channel);
                }
                else if (temp.spk.StartsWith("ac") || temp.spk== "hvac.ac" || temp.spk == "acst.ac" || temp.spk == "hvac.ac_panel" || temp.spk=="acst.parent" || temp.spk == "hvac.cac" || temp.spk == "acst.ac.altevo")
                {
                    // hvac.* values are listed on their own because they do not begin with "ac".
                    // acst.* values already pass the StartsWith test.
                    FunctionBasicTmp = DeviceBasicTmp.GetHVACFunction(temp.Channel);
                }
                else if (temp.spk.StartsWith("floorHeat") || temp.spk == "hvac.floorHeat" || temp.spk == "hvac.floorHeat_panel")
                {
                    FunctionBasicTmp = DeviceBasicTmp.GetFHFunction(temp.Channel);
                }
                else if ((temp.spk.StartsWith("music") || temp.spk == "av.music") && DeviceBasicTmp is Music)
                {
                    // Music functions are matched by LoopID on Music devices only.
                    FunctionBasicTmp = (DeviceBasicTmp as Music).myMusicModule.Where((p) => p.LoopID == temp.Channel).FirstOrDefault();
                    // The found function's Name is overwritten with the device Remark. This
                    // changes the object held in the device's module list, not a copy made here.
                    if (FunctionBasicTmp != null)
                        FunctionBasicTmp.Name = DeviceBasicTmp.Remark;
                }
                else if (temp.spk.Contains("airFresh"))
                {
                    // Contains rather than StartsWith, so "hvac.airFresh" style values reach this
                    // branch too.
                    FunctionBasicTmp = DeviceBasicTmp.GetFreshAirFunction(temp.Channel);
                }
                else if (temp.spk.Contains("sensor") && DeviceBasicTmp is DryContact)
                {
                    // Any spk containing "sensor" maps to a dry-contact key, but only when the
                    // device is a DryContact.
                    FunctionBasicTmp = (DeviceBasicTmp as DryContact).myDryContactKey.Where((p) => p.LoopID == temp.Channel).FirstOrDefault();
                }

                if (FunctionBasicTmp != null)
                {
                    Info.DeviceBasicTmp = DeviceBasicTmp;
                    Info.ProjectStructTmp = ProjectCommonTmp;
                    Info.FunctionBasicTmp = FunctionBasicTmp;
                }
            }
            return Info;
        }

        /// <summary>
        /// 设置功能属性所在房间
        /// </summary>
        /// <param name="project"></param>
        /// <param name="gateway"></param>
        /// <param name="function"></param>
        /// <param name="sid"></param>
        private static void SysGatewaySidAndFunctionRegion(ProjectStruct project, GateWayCommon gateway, FunctionBasic function, GateWayCommon.sidObject sid)
        {
            // isSerializabling is held true while the binding lookup runs and set back to false at
            // the end.
            project.isSerializabling = true;
            // StrZone gives the display name of the sid's room. Entry 1447 is the text
            // SetSidObjectRoomGuid writes into the grid cell after unbinding a sid, so a sid
            // showing that text skips the lookup and keeps its RoomGuid.
            string preZone = sid.StrZone(gateway, project);//sid所属房间
            if (preZone != ControlCommonCscont.myLanguageList[1447].CurrentDisplay)
            {
                // The first binding whose non-null function entries include this sid is taken.
                // Null entries are filtered out first so f.sid is never read from null.
                var Bind = gateway.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null).Select(f => f.sid).Contains(sid.sid)).FirstOrDefault();// 得到功能所属房间
                if (Bind != null)
                {
                    // Bind.uid holds the room Guid as text, the same form SetSidObjectRoomGuid
                    // writes with roomGuid.ToString(). The building is found by comparing the
                    // string forms.
                    var building = project.myBuildingList.Where(p => p.BuildingGuid.ToString() == Bind.uid).FirstOrDefault();// 得到房间信息
                    if (building != null)
                    {
                        // If no building has that Guid, RoomGuid is left as it was.
                        function.RoomGuid = building.BuildingGuid;
                    }
                }
            }
            project.isSerializabling = false;
        }

        /// <summary>
        /// 根据sid设置空间转换
        /// </summary>
        /// <param name="project"></param>
        /// <param name="GateWayCommonTmp"></param>
        /// <param name="temp"></param>
        /// <param name="roomGuid"></param>
        public static void SetSidObjectRoomGuid(ProjectStruct project, GateWayCommon GateWayCommonTmp, GateWayCommon.sidObject temp, Guid roomGuid, DataGridViewCell cell = null, BuildingStruct SpacesTmp = null)
        {
            // Guid.Empty means the sid is to be taken out of its room rather than moved.
            if (roomGuid == Guid.Empty)
            {
                // 需要删除sid的所属空间
                var Bind = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null).Select(f => f.sid).Contains(temp.sid)).FirstOrDefault();
                if (Bind != null)
                {
                    // Only the first binding containing the sid is edited, and only the first
                    // matching entry in it is removed.
                    foreach (var f in Bind.functions)
                    {
                        if (f != null && f.sid == temp.sid)
                        {
                            // The loop breaks right after Remove, so enumeration does not go on
                            // over the changed collection. The cell shows the entry-1447 text only
                            // when something was actually removed.
                            Bind.functions.Remove(f);
                            if (cell != null) cell.Value = ControlCommonCscont.myLanguageList[1447].CurrentDisplay;
                            break;
                        }
                    }
                }
            }
            else
            {
                // 先删除改sid存在于其他房间中
                foreach (var BindTmp in GateWayCommonTmp.myHomeBindList.objects)
                {
                    // Walking backwards lets RemoveAt drop every occurrence of the sid in every
                    // binding without skipping the element that slides into the freed index. After
                    // this, the sid sits only in the binding added below.
                    for (int ii = BindTmp.functions.Count - 1; ii >= 0; ii--)
                    {
                        if (BindTmp.functions[ii] != null && BindTmp.functions[ii].sid == temp.sid)
                        {
                            BindTmp.functions.RemoveAt(ii);
                        }
                    }
                }
                // 得到房间绑定
                var bindTmp = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.uid == roomGuid.ToString()).FirstOrDefault();
                if (bindTmp != null)
                {
                    var sTmp = new GateWayCommon.SidS();
                    sTmp.sid = temp.sid;
                    bindTmp.functions.Add(sTmp);
                }
                else
                {
                    // With no binding for this room yet, a new one is created with uid set to the
                    // room Guid and added to the list. It then holds the single sid entry.
                    var bindNew = new GateWayCommon.HomeBind();
                    bindNew.uid = roomGuid.ToString();
                    var sTmp = new GateWayCommon.SidS();
                    sTmp.sid = temp.sid;
                    GateWayCommonTmp.myHomeBindList.objects.Add(bindNew);
                    bindNew.functions.Add(sTmp);
                }
                // The cell is refreshed with the full zone name only when both the cell and the
                // space are supplied.
                if (cell != null && SpacesTmp != null) cell.Value = BuildingStruct.GetZoneAllName(SpacesTmp, project);
            }

            // Bindings emptied by the removals above are pruned. Count includes null entries, so a
            // binding holding only nulls is kept.
            var removelist = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.functions.Count <= 0).ToList();
            if (removelist != null && removelist.Count > 0)
            {
                // Removal runs from the end by index so earlier indices stay valid while entries
                // are dropped.
                for (int i = GateWayCommonTmp.myHomeBindList.objects.Count - 1; i >= 0; i--)
                {
                    if (removelist.Contains(GateWayCommonTmp.myHomeBindList.objects[i]))
                    {
                        GateWayCommonTmp.myHomeBindList.objects.RemoveAt(i);
                    }
                }
            }
            // isSaveBind is raised on every call, including one where no binding changed.
            GateWayCommonTmp.myHomeBindList.isSaveBind = true;
        }

        /// <summary>
        /// 设置场景功能
        /// </summary>
        /// <param name="sceneObjTemp"></param>
        public static void SetSeneFunction(GateWayCommon.sceneObj sceneObjTemp,
            GateWayCommon.sidObject temp,
            ControlTargets.TargetValueEnum TargetValueEnumTmp,
            bool isSetParam,
            int bytParam, int bytParam2,
            int TargetChooseBitEnable = 0,
            byte[] ChooseBitParam1 = null)
        {
            // One scene entry per sid. An existing entry with the same sid is reused, or a new one
            // is added to the scene. Its delay is reset to "0" and its status list is cleared and
            // rebuilt, so earlier settings for this sid are replaced rather than merged.
            GateWayCommon.SceneFuncObj sfo = new GateWayCommon.SceneFuncObj();

            // If several entries share the sid, the first one is updated and the rest are left
            // alone.
            if (sceneObjTemp.functions.Where((p) => p.sid == temp.sid).Count() > 0)
            {
                sfo = sceneObjTemp.functions.Where((p) => p.sid == temp.sid).FirstOrDefault();
            }
            else
            {
                sfo.sid = temp.sid;
                sceneObjTemp.functions.Add(sfo);
            }
            sfo.delay = "0";
            string FunctionType = temp.FunctionType;
            sfo.status.Clear();
            // With no attributes, the scene keeps an entry for the sid with an empty status list.
            if (temp.attributes.Count > 0)
            {
                for (int i = 0; i < temp.attributes.Count; i++)
                {
                    UploadProjectInfoToClound.Function function = temp.attributes[i];
                    // For every AC and floor-heat spk listed here, "lock" is always dropped.
                    // "set_temp_step" is dropped unless ChooseBitParam1 is given.
                    if ((temp.spk.StartsWith("ac") || temp.spk.StartsWith("floorHeat") || temp.spk == "hvac.floorHeat" || temp.spk == "hvac.ac" || temp.spk == "hvac.ac_panel" || temp.spk == "acst.ac" || temp.spk == "hvac.cac" || temp.spk == "acst.parent" || temp.spk== "acst.ac.altevo" || temp.spk == "hvac.floorHeat_panel")
                        &&
                        (
                        function.key == "lock"
                        || (function.key == "set_temp_step" && ChooseBitParam1 == null)
                        )
                        )
                    {
                        continue;
                    }
                    // 空调场景设置温度时或者地热场景设置温度时如果选择了其中回温就按照开关的方案设置
                    if (ChooseBitParam1 != null && ChooseBitParam1.Length > 0)
                    {
                        if (temp.spk.StartsWith("ac") || temp.spk == "hvac.ac"  || temp.spk == "acst.ac" || temp.spk == "hvac.ac_panel" || temp.spk ==  "hvac.cac" || temp.spk== "acst.parent" || temp.spk== "acst.ac.altevo")
                        {
                            bool IsConverOnoff = false;
                            bool ConverTemp = false;
                            bool ConverTempStep = false;
                            // For each position of the AC target-type table whose GetBit result on
                            // TargetChooseBitEnable is not 1, this checks whether that position is
                            // ON_OFF, MODE or FAN and matches the key. For example, if ON_OFF sits
                            // at a position whose bit is 1, "on_off" is kept; if that bit is not
                            // 1, "on_off" is skipped.
                            for (int ii = 0; ii < CsConst.ArayACPanelControlTargetType.Length; ii++)
                            {
                                // 先判断是否设置了开关和模式
                                if (GetBit(TargetChooseBitEnable, ii) != 1)
                                {
                                    if (((CsConst.ArayACPanelControlTargetType[ii] == (byte)ControlTargets.TargetTypeEnmu.ON_OFF) && (function.key == "on_off"))
                                      || ((CsConst.ArayACPanelControlTargetType[ii] == (byte)ControlTargets.TargetTypeEnmu.MODE) && (function.key == "mode"))
                                        || ((CsConst.ArayACPanelControlTargetType[ii] == (byte)ControlTargets.TargetTypeEnmu.FAN) && (function.key == "fan")))
                                    {
                                        IsConverOnoff = true;
                                        break;
                                    }
                                }
                            }
                            // 分体空调和地暖没有其他选项只有开关
                            if((temp.spk == "acst.ac" || temp.spk == "acst.ac.altevo") &&( function.key == "on_off" || function.key == "fan"))
                            {
                                IsConverOnoff = true;
                            }
                            // 分体空调的风机没有其他选项
                            if (temp.spk == "acst.parent" && function.key == "fan")
                            {
                                IsConverOnoff = true;
                            }
                            // ConverTemp is true when none of the SET_TEMP, TEMP_NOW, TEMP_RETURN
                            // or OLD_TEMP positions has GetBit equal to 1. In that case "set_temp"
                            // is dropped below, so choosing any one of them keeps it.
                            ConverTemp = (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayACPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.SET_TEMP)) != 1)
                                    && (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayACPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.TEMP_NOW)) != 1)
                                     && (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayACPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.TEMP_RETURN)) != 1)
                                      && !(GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayACPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.OLD_TEMP)) == 1);
                            // "set_temp_step" survives only when the SET_TEMP_STEP or SWING
                            // position has GetBit equal to 1.
                            ConverTempStep = (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayACPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.SET_TEMP_STEP)) != 1)
                                     && !(GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayACPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.SWING)) == 1);
                            // 如果选择了开关和模式但是其中就设置对应功能
                            if (IsConverOnoff
                                || (function.key == "set_temp" && ConverTemp)
                                || (function.key == "set_temp_step" && ConverTempStep)
                                )
                            {
                                // Skipped keys get no status entry at all, not an entry with a
                                // default value.
                                continue;
                            }
                        }
                        else if (temp.spk.StartsWith("floorHeat") || temp.spk == "hvac.floorHeat" || temp.spk == "hvac.floorHeat_panel")
                        {
                            bool IsConverOnoff = false;
                            bool ConverTemp = false;
                            bool ConverTempStep = false;
                            // Floor heat applies the same rule against its own table: "on_off"
                            // pairs with FH_KEY_TEMPORARY_ON_OFF and "mode" with
                            // FH_KEY_USING_MODE.
                            for (int ii = 0; ii < CsConst.ArayFHPanelControlTargetType.Length; ii++)
                            {
                                // 先判断是否设置了开关和模式
                                if (GetBit(TargetChooseBitEnable, ii) != 1)
                                {
                                    if (((CsConst.ArayFHPanelControlTargetType[ii] == (byte)ControlTargets.TargetTypeEnmu.FH_KEY_TEMPORARY_ON_OFF) && (function.key == "on_off"))
                                      || ((CsConst.ArayFHPanelControlTargetType[ii] == (byte)ControlTargets.TargetTypeEnmu.FH_KEY_USING_MODE) && (function.key == "mode")))
                                    {
                                        IsConverOnoff = true;
                                        break;
                                    }
                                }
                            }
                            // "set_temp" is kept when any one of the setting, current, constant or
                            // outdoor temperature positions has GetBit equal to 1.
                            ConverTemp = (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayFHPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.FH_KEY_SETTING_TEMPERATURE)) != 1)
                                    && (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayFHPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.FH_KEY_CURRENT_TEMPERATURE)) != 1)
                                     && (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayFHPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.FH_KEY_CONSTANT_TEMP)) != 1)
                                      && !(GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayFHPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.FH_KEY_OUTDOOR_TEMPERATURE)) == 1);
                            // "set_temp_step" is kept when the TEMP_UP_DOWN or WORKING_MODE
                            // position has GetBit equal to 1.
                            ConverTempStep = (GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayFHPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.FH_KEY_TEMP_UP_DOWN)) != 1)
                                     && !(GetBit(TargetChooseBitEnable, new List<byte>(CsConst.ArayFHPanelControlTargetType).IndexOf((byte)ControlTargets.TargetTypeEnmu.FH_KEY_WORKING_MODE)) == 1);
                            // 如果选择了开关和模式但是其中就设置对应功能
                            if (IsConverOnoff
                                || (function.key == "set_temp" && ConverTemp)
                                || (function.key == "set_temp_step" && ConverTempStep)
                                )
                            {
                                continue;
                            }
                        }
                    }

                    // "fade_time" is dropped only when FunctionType equals the current display
                    // text of language entry 1036, so the result follows the UI language table.
                    if (FunctionType == ControlCommonCscont.myLanguageList[1036].CurrentDisplay && function.key == "fade_time")
                    {
                        continue;
                    }
                    // "room_temp" and "temperature_type" are never written to a scene, whatever
                    // the spk.
                    if (function.key == "room_temp")
                    {
                        continue;
                    }
                    if (function.key == "temperature_type")
                    {
                        continue;
                    }
                    // Each spk group below allows only its own set of keys. The groups are tested
                    // in order, so a spk beginning with "light" never reaches a later branch, and
                    // any spk not listed keeps only "on_off".
                    if (temp.spk.StartsWith("light"))
                    {
                        if (
                            function.key != "on_off" &&
                            function.key != "brightness" &&
                            function.key != "cct" &&
                            function.key != "rgb" &&
                            function.key != "rgbw" &&
                            function.key != "fade_time" &&
                            function.key != "R" &&
                            function.key != "G" &&
                            function.key != "B" &&
                            function.key != "W" &&
                            function.key != "A" &&
                            function.key != "F" &&
                            function.key != "xy" &&
                            function.key != "rgbcw"
                            )
                            continue;
                    }
                    else if (temp.spk == "panel.socket" || temp.spk == "electrical.socket" || temp.spk == "electrical.breaker" || temp.spk== "electrical.breakerP3" || temp.spk == "other.common" || temp.spk== "other.switch.altevo" || temp.spk == "other.switch_water.altevo" || temp.spk == "other.switch_electric.altevo" || temp.spk == "other.series")
                    {
                        if (
                            function.key != "on_off" &&
                            function.key != "delay"
                            )
                            continue;
                    }
                    else if (temp.spk.StartsWith("curtain"))
                    {
                        if (
                            function.key != "on_off" &&
                            function.key != "percent" &&
                            function.key != "angle" &&
                            function.key != "angle_direction"
                            )
                            continue;
                        // When a curtain exposes both "on_off" and "percent", only "percent" is
                        // stored, so the scene sets a position and not an open/close state.
                        if (temp.attributes.Where((p) => p.key == "on_off").Count() > 0 && temp.attributes.Where((p) => p.key == "percent").Count() > 0)
                        {
                            if (function.key == "on_off")
                                continue;
                        }
                    }
                    else if (temp.spk.StartsWith("ac") || temp.spk =="hvac.ac" || temp.spk == "acst.ac"  || temp.spk == "hvac.ac_panel" || temp.spk == "hvac.cac" || temp.spk == "acst.parent" || temp.spk== "acst.ac.altevo")
                    {
                        // "lock" is on this list, but for these spk values it was already dropped
                        // at the top of the loop.
                        if (
                            function.key != "on_off" &&
                            function.key != "mode" &&
                            function.key != "scene" &&
                            function.key != "fan" &&
                            function.key != "set_temp_step" &&
                            function.key != "set_temp" &&
                            function.key != "swing" &&
                              function.key != "energy_saving" &&
                            function.key != "lock"
                            )
                            continue;

                    }
                    else if (temp.spk.StartsWith("floorHeat") || temp.spk == "hvac.floorHeat" || temp.spk == "hvac.floorHeat_panel")
                    {
                        if (
                            function.key != "on_off" &&
                            function.key != "mode" &&
                            function.key != "mode_work" &&
                            function.key != "set_temp" &&
                            function.key != "set_temp_step" &&
                            function.key != "lock"
                            )
                            continue;

                    }
                    else if (temp.spk.StartsWith("music") || temp.spk == "av.music")
                    {
                        // Music allows playback and volume keys as well as playlist, song and url
                        // selection.
                        if (
                            function.key != "on_off" &&
                            function.key != "volume" &&
                            function.key != "volume_step" &&
                            function.key != "volume_level_step" &&
                            function.key != "mode" &&
                            function.key != "source"
                            && function.key != "song_step"
                            && function.key != "playlist_name"   // 场景设置歌单 备注：添加歌单只需要设置on_off和playlist_name
                            && function.key != "song_name"          // 场景设置歌曲 备注：添加歌曲只需要设置on_off和song_name
                            && function.key != "url"
                            )
                            continue;
                    }
                    else if (temp.spk.StartsWith("airFresh") || temp.spk == "hvac.airFresh" || temp.spk == "hvac.airFresh.altevo")
                    {
                        // This test uses StartsWith, unlike the device lookup, so hvac.* fresh-air
                        // values need their explicit entries here.
                        if (
                            function.key != "on_off" &&
                              function.key != "mode" &&
                                function.key != "fan"
                            )
                            continue;
                    }
                    else if (temp.spk == "hvac.fan")
                    {
                        // A fan accepts only on/off and a speed percentage.
                        if (
                            function.key != "on_off" &&
                            function.key != "fan_speed_percent"
                            )
                            continue;
                    }
                    else if (temp.spk.StartsWith("sensor"))
                    {
                        // CM9ADB的sensor.renveto_mmw_pose不可以设置场景
                        if(temp.spk == "sensor.renveto_mmw_pose")
                        {
                            // This sensor spk is skipped for every key, so its scene entry always
                            // has an empty status list.
                            continue;
                        }
                        // Other sensors allow only the enable and over_turn keys.
                        if (
                            function.key != "enable" &&
                              function.key != "over_turn"

                            )
                            continue;
                    }
                    else if (temp.spk == "energy.inverter")
                    {
                        // An inverter accepts only on/off and its work mode.
                        if (
                            function.key != "on_off" && function.key != "work_mode"
                            )
                            continue;
                    }
                    else if (temp.spk == "ir.tv")
                    {
                        // IR TVs and the next branches use small allow-lists of their own, mostly
                        // only "on_off".
                        if (
                         function.key != "on_off"
                            )
                            continue;
                    }
                    else if (temp.spk == "electrical.tv.hisense")
                    {
                        if (
                            function.key != "on_off" &&
                            function.key != "wol" &&
                            function.key != "set_volume" &&
                            function.key != "signal"
                            )
                            continue;
                    }
                    else if (temp.spk == "av.zk.aiks")
                    {
                        if (
                            function.key != "on_off"
                            )
                            continue;
                    }
                    else if (temp.spk == "electrical.water_heater.altevo")
                    {
                        // This water-heater spk allows on/off, target temperature and mode.
                        if (
                            function.key != "on_off" && function.key != "set_temp" && function.key != "mode"
                            )
                            continue;
                    }

                    else
                    {
                        // Every spk not matched above keeps only "on_off".
                        if (function.key != "on_off"
                            )
                            continue;
                    }



                    // Each attribute that survives adds one status entry with its key, in
                    // attribute order. SetSceneFunctionValue fills the value from the target enum,
                    // parameters and choose bits, and a key repeated in attributes gives repeated
                    // entries.
                    GateWayCommon.statusObj statusObjTemp = new GateWayCommon.statusObj();
                    statusObjTemp.key = function.key;
                    SetSceneFunctionValue(temp, function.key, statusObjTemp, TargetValueEnumTmp, isSetParam, bytParam, bytParam2, TargetChooseBitEnable, ChooseBitParam1);
                    sfo.status.Add(statusObjTemp);
                }
            }

        }
    }
}
