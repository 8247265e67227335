/*
 * Keeps device functions and gateway SID records in step in both directions, and picks which
 * gateway of a project acts as master. SysGatewaySidAndFunctionName pushes a function's name,
 * room, add or removal onto the matching SID. In an MQTT gateway the SID is found through the
 * device's hex address and channel; otherwise it is found through "buspro" bus configuration
 * entries. GetFunctionLoopID supplies the channel used for that match, and CheckFunctionSpkToSid
 * confirms the SID's spk fits the function before anything is changed.
 * SysGatewayFunctionRegionToDeviceChannel works the other way, copying a SID's zone and name back
 * onto the local function and device. isSetingRoomGuid is set on the record being edited for the
 * span of each update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security;
using System.Net.NetworkInformation;
using SplashForm;
using CommonUserControl;
using MQTTnet.Client;
using System.Collections.Concurrent;
using ZalteRo;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// 是否房间名称也同步到网关项目
        /// </summary>
        public static Boolean SysGatewaySidAndFunctionName(ProjectStruct project, GateWayCommon gateway, DeviceBasic device, FunctionBasic function, Boolean isSysName, Boolean isSysRoom, Boolean isAddFunction = false, Boolean isRemoveFunctionInGateway = false, Form frmMain = null)
        {
            // With a null project or device nothing happens and the method returns true. The
            // channel computed next is the only per-function key used to match gateway records.
            if (project != null && device != null)
            {
                // For example, an IRCode on a FourChannelIRSender with LoopID 10, IRDeviceID 4 and
                // MaxACCount 4 yields channel 6, and that is the number compared against SID
                // channels.
                int iChnId = GetFunctionLoopID(function, device );
             
                // The project's own MQTT gateway indexes devices by address in OidLists. Any other
                // gateway is searched through its buspro bus configuration in the else branch.
                if (gateway.Equals(project.GateWayCommonForMQTTGateway))
                {
                    foreach (GateWayCommon.oidObject temp in gateway.OidLists.objects)
                    {
                        // An address matches only if it is exactly four hex characters equal to
                        // subnet then device ID, compared case-insensitively. For example, subnet
                        // 1 and device 26 give "011A".
                        if (temp.addresses != null && temp.addresses.Length == 4 && temp.addresses.ToUpper() == device.SubnetID.ToString("X2") + device.DeviceID.ToString("X2"))
                        {
                            if (gateway.SidLists.objects.Where(p => p.oid == temp.oid && p.Channel == iChnId).Count() > 0)
                            {
                                // ToList takes a snapshot, so removing a SID from
                                // gateway.SidLists.objects during the loop below does not disturb
                                // this iteration.
                                List<GateWayCommon.sidObject> sidlist = gateway.SidLists.objects.Where(p => p.oid == temp.oid && p.Channel == iChnId).ToList();
                                if (sidlist != null)
                                {
                                    foreach (GateWayCommon.sidObject sidItem in sidlist)
                                    {
                                        // SIDs already marked deleted are skipped, unless the call
                                        // is adding the function, in which case they are revived
                                        // further down.
                                        if (sidItem != null && (!sidItem.isDeleteSidInfo|| isAddFunction))
                                        {
                                            // A SID on the right channel is still ignored when its
                                            // spk does not fit the function's type. This keeps,
                                            // for example, a dimmer SID from taking a curtain's
                                            // name.
                                            if (CheckFunctionSpkToSid(device, function, sidItem.spk))
                                            {
                                                // Raised while room and name are edited, then
                                                // cleared near the end of this block.
                                                sidItem.isSetingRoomGuid = true;
                                                if (isSysName)
                                                {
                                                    String nameTemp = function.Name;
                                                    // HVAC modules, roller and Trietex curtain modules,
                                                    // and Music devices with a music function take the
                                                    // device Remark as the name instead of the function
                                                    // Name.
                                                    if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || device is RollerCurtainModule || device is TrietexCurtainModule)
                                                        nameTemp = device.Remark;
                                                    else if (device is Music && function is MusicBasicFunction)
                                                    {
                                                        nameTemp = device.Remark;
                                                    }
                                                    if (nameTemp != null)
                                                    {
                                                        // A blank or unchanged name leaves the SID
                                                        // untouched.
                                                        if (nameTemp.Trim() != "" && sidItem.name != nameTemp)
                                                        {
                                                            // A downloading RENVETO RS232 device keeps a SID
                                                            // name that already starts with the new name. For
                                                            // example, "Hall AC 2" survives when the new name is
                                                            // "Hall AC".
                                                            if ( Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType) && device.Downloading && sidItem.name.StartsWith(nameTemp))
                                                            {

                                                            }
                                                            else
                                                            {
                                                                sidItem.name = nameTemp;
                                                            }
                                                                
                                                        } 
                                                    }
                                                    
                                                }
                                                if (isSysRoom)
                                                {
                                                    SetSidObjectRoomGuid(project, gateway, sidItem, function.RoomGuid);
                                                }
                                                // A SID created in this session is dropped from the
                                                // list outright; an existing one is only flagged
                                                // deleted. This branch has no scene or logic check,
                                                // unlike the bus branch.
                                                if (isRemoveFunctionInGateway)
                                                {

                                                    if (sidItem.isNewAddSid )
                                                        gateway.SidLists.objects.Remove(sidItem);
                                                    else
                                                        sidItem.isDeleteSidInfo=true;
                                                }
                                                if (isAddFunction)
                                                {
                                                    sidItem.isDeleteSidInfo = false;
                                                }
                                                sidItem.isSetingRoomGuid = false;
                                                // Clearing isAddFunction after any matched SID stops
                                                // the block after the loop from creating a second
                                                // SID for the same function.
                                                isAddFunction = false;
                                            }

                                        }
                                    }

                                }
                            }
                            // Only the first oid whose address matches the device is processed,
                            // even when it has no SID on this channel.
                            break;
                        }
                    }

                    // Still true only when no matching SID was handled above. A new SID is then
                    // built by GetSidObject under the same naming rule and given the function's
                    // room.
                    if (isAddFunction)
                    {
                        GateWayCommon.sidObject sid;
                        String nameTemp = function.Name;
                        if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || device is RollerCurtainModule || device is TrietexCurtainModule)
                            nameTemp = device.Remark;
                        else if (device is Music && function is MusicBasicFunction)
                        {
                            nameTemp = device.Remark;
                        }


                        // The room is set inside an isSetingRoomGuid window, the same way it is
                        // for matched SIDs.
                        sid = GetSidObject(project, gateway, device, function, nameTemp);
                        sid.isSetingRoomGuid = true;
                        SetSidObjectRoomGuid(project, gateway, sid, function.RoomGuid);
                        sid.isSetingRoomGuid = false;
                    }

                }
                else
                {
                    // Bus entries store channel, net_id and dev_id as hex strings, so "0A" parses
                    // to channel 10. Entries missing any of the three are excluded before parsing.
                    if (gateway.myAddDeviceDBToGWDriverBus.objects.Where(p => p.src == "buspro" && p.attrs != null && p.attrs.net_id != null && p.attrs.dev_id != null && p.attrs.channel != null && Convert.ToInt32(p.attrs.channel, 16) == iChnId && Convert.ToByte(p.attrs.net_id, 16) == device.SubnetID && Convert.ToByte(p.attrs.dev_id, 16) == device.DeviceID).Count() > 0)
                    {
                       List<GateWayCommon.AddDeviceDBBUSObjects> busConfigList = gateway.myAddDeviceDBToGWDriverBus.objects.Where(p => p.src == "buspro" && p.attrs != null && p.attrs.net_id != null && p.attrs.dev_id != null && p.attrs.channel != null && Convert.ToInt32(p.attrs.channel, 16) == iChnId && Convert.ToByte(p.attrs.net_id, 16) == device.SubnetID && Convert.ToByte(p.attrs.dev_id, 16) == device.DeviceID).ToList();
                       if (busConfigList != null && busConfigList.Count > 0)
                       {
                            foreach (GateWayCommon.AddDeviceDBBUSObjects busConfig in busConfigList)
                            {
                                if (busConfig != null)
                                {
                                    // Each bus entry points to its SID by the sid string; the
                                    // first SID with that value is used.
                                    if (gateway.SidLists.objects.Where(p => p.sid == busConfig.sid).Count() > 0)
                                    {
                                        GateWayCommon.sidObject sid = gateway.SidLists.objects.Where(p => p.sid == busConfig.sid).FirstOrDefault();
                                        // In this branch a null function Name skips the SID
                                        // entirely, whereas the MQTT branch only skips the rename.
                                        if (sid != null && function.Name != null && (!sid.isDeleteSidInfo|| isAddFunction))
                                        {
                                            if (CheckFunctionSpkToSid(device, function, busConfig.spk))
                                            {
                                                sid.isSetingRoomGuid = true;
                                                if (isSysName)
                                                {
                                                    String nameTemp = function.Name;
                                                    if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || device is RollerCurtainModule || device is TrietexCurtainModule)
                                                        nameTemp = device.Remark;
                                                    else if (device is Music && function is MusicBasicFunction )
                                                    {
                                                        nameTemp = device.Remark;
                                                    }
                                                    if (nameTemp != null)
                                                    {
                                                        if (nameTemp.Trim() != "" && sid.name != nameTemp)
                                                        {
                                                            // Same prefix-keeping rule as in the MQTT branch. In
                                                            // this branch a rename also sets isSaveInfo so the
                                                            // change is marked for saving.
                                                            if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(device.DeviceType) && device.Downloading && sid.name.StartsWith(nameTemp))
                                                            {
                                                                
                                                            }
                                                            else
                                                            {
                                                                sid.name = nameTemp;
                                                                // Set only when the name actually changes.
                                                                sid.isSaveInfo = true;
                                                            }
                                                                
                                                        } 
                                                    } 
                                                }
                                                if (isSysRoom)
                                                {
                                                    SetSidObjectRoomGuid(project,gateway,sid, function.RoomGuid);
                                                }
                                                if (isRemoveFunctionInGateway)
                                                {
                                                    // Removal goes ahead unless a scene or logic still
                                                    // references the SID. The references are checked
                                                    // only when a parent form is supplied for the hint
                                                    // dialog.
                                                    Boolean isRevtemp = true;
                                                    //判断是否能删除SID，查找情景
                                                    if (frmMain !=null)
                                                    {
                                                        // The checks run in a fixed order: scene functions,
                                                        // then logic inputs, then logic outputs. The first
                                                        // hit shows its language-list message and blocks the
                                                        // removal.
                                                        if (gateway.SceneLists.objects.Where(p => p.functions.Where(t => t.sid == sid.sid).Count() > 0).Count() > 0)
                                                        {
                                                            isRevtemp = false;
                                                            FrmHint fhTemp = new FrmHint(ControlCommonCscont.myLanguageList[2619].CurrentDisplay, DialogResult.OK);
                                                            fhTemp.ShowDialog(frmMain);
                                                        }
                                                        else if (gateway.LogicResponse.objects.Where(p => p.input.Where(t => t.sid == sid.sid).Count() > 0).Count() > 0)
                                                        {
                                                            isRevtemp = false;
                                                            FrmHint fhTemp = new FrmHint(ControlCommonCscont.myLanguageList[2620].CurrentDisplay, DialogResult.OK);
                                                            fhTemp.ShowDialog(frmMain);
                                                        }
                                                        else if (gateway.LogicResponse.objects.Where(p => p.output.Where(t => t.sid == sid.sid).Count() > 0).Count()>0)
                                                        {
                                                            isRevtemp = false;
                                                            FrmHint fhTemp = new FrmHint(ControlCommonCscont.myLanguageList[2621].CurrentDisplay, DialogResult.OK);
                                                            fhTemp.ShowDialog(frmMain);
                                                        }

                                                    }
                                                    if (isRevtemp)
                                                    {
                                                        if (sid.isNewAddSid)
                                                            gateway.SidLists.objects.Remove(sid);
                                                        else
                                                            sid.isDeleteSidInfo = true;
                                                    }
                                                    // Removal returns at the first processed SID. The
                                                    // result is false when a reference blocked it, so
                                                    // the caller can tell that the SID was kept.
                                                    return isRevtemp;
                                                }
                                                if (isAddFunction)
                                                {
                                                    sid.isDeleteSidInfo = false;
                                                }
                                                // As in the MQTT branch, a handled SID stops the
                                                // fallback creation below.
                                                isAddFunction = false;
                                                sid.isSetingRoomGuid = false;
                                            }

                                        }
                                    }
                                }
                            }
                       }
                    }
                    
                    // Reached only when no bus entry led to a usable SID, so a new SID is created
                    // from the chosen name and the function's room.
                    if (isAddFunction)
                    {
                        String nameTemp = function.Name;
                        if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(device.DeviceType) || device is RollerCurtainModule || device is TrietexCurtainModule)
                            nameTemp = device.Remark;
                        else if (device is Music && function is MusicBasicFunction)
                        {
                            nameTemp = device.Remark;
                        }
                        GateWayCommon.sidObject sid = GetSidObject(project, gateway, device, function, nameTemp);
                        sid.isSetingRoomGuid = true;
                        SetSidObjectRoomGuid(project, gateway, sid, function.RoomGuid);
                        sid.isSetingRoomGuid = false;
                    }

                }
            }
            // Every path that does not hit the bus-branch removal returns true, including the case
            // where no SID matched at all.
            return true;
        }

        /// <summary>
        /// Returns null when no master can be chosen. A non-empty strMac selects a gateway by MAC
        /// once any remote master candidate exists.
        /// </summary>
        public static GateWayCommon GetProjectMasterGateway(ProjectStruct ProjectStructTmp, string strMac="")
        {
            // The project's MQTT gateway is the default. It is kept only when no remote candidate
            // exists and a device from the MQTT-capable IP, RCU or hotel host lists is present.
            GateWayCommon GateWayCommonTmp = ProjectStructTmp.GateWayCommonForMQTTGateway;
            // A candidate has objects.remote "true", objects.master anything but "false" (null
            // included), and a model outside the four excluded ones.
            if (ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && ((p as GateWayCommon).objects != null) && (p as GateWayCommon).objects.remote == "true" && (p as GateWayCommon).objects.master != "false" && (p as GateWayCommon).objects.device_model != "MKSDJXM-LK.10" && (p as GateWayCommon).objects.device_model != "MKSDJ-LK.10" && (p as GateWayCommon).objects.device_model != "TMC-R5" && (p as GateWayCommon).objects.device_model != "LMA1-SR1").Count() > 0)
            {
                GateWayCommonTmp = null;
                // The MAC lookup ignores case and scans every gateway with objects, not just the
                // remote candidates, so it may return null or a gateway without remote set.
                if (strMac != "")
                {
                    GateWayCommonTmp = ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).objects != null && (p as GateWayCommon).objects.device_mac != null && (p as GateWayCommon).objects.device_mac.ToLower() == strMac.ToLower()).FirstOrDefault() as GateWayCommon;
                }
                else
                {
                    // A single remote candidate wins outright. With several, the choice falls to
                    // the next rule.
                    if (ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).objects != null && (p as GateWayCommon).objects.remote == "true" && (p as GateWayCommon).objects.master != "false" && (p as GateWayCommon).objects.device_model != "MKSDJXM-LK.10" && (p as GateWayCommon).objects.device_model != "MKSDJ-LK.10" && (p as GateWayCommon).objects.device_model != "TMC-R5" && (p as GateWayCommon).objects.device_model != "LMA1-SR1").Count() == 1)
                    {
                        GateWayCommonTmp = ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).objects != null && (p as GateWayCommon).objects.remote == "true" && (p as GateWayCommon).objects.master != "false" && (p as GateWayCommon).objects.device_model != "MKSDJXM-LK.10" && (p as GateWayCommon).objects.device_model != "MKSDJ-LK.10" && (p as GateWayCommon).objects.device_model != "TMC-R5" && (p as GateWayCommon).objects.device_model != "LMA1-SR1").FirstOrDefault() as GateWayCommon;

                    }
                    else
                    {
                        // With several candidates, the first gateway whose master is exactly
                        // "true" and whose model is not excluded is taken, whether or not it is
                        // remote. If there is none, the result stays null.
                        DeviceBasic deviceTmp = ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).objects != null && (p as GateWayCommon).objects.master != null && ((p as GateWayCommon).objects.master == "true" && (p as GateWayCommon).objects.device_model != "MKSDJXM-LK.10" && (p as GateWayCommon).objects.device_model != "MKSDJ-LK.10" && (p as GateWayCommon).objects.device_model != "TMC-R5" && (p as GateWayCommon).objects.device_model != "LMA1-SR1")).FirstOrDefault() ;
                        if (deviceTmp!=null)
                            GateWayCommonTmp = deviceTmp as GateWayCommon;
                    }
                }
            }
            else
            {
                // With no remote candidate, the default gateway is kept whenever an MQTT-capable
                // IP module, RCU or hotel host is present. Otherwise an explicit master "true"
                // gateway is required.
                if (!(ProjectStructTmp.myDeviceList.Where(p => GatewayDeviceTypeList.IPModuleWithNewMqttServerSet.Contains(p.DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceConnectionWayWithMQTT.Contains(p.DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(p.DeviceType)) .Count() > 0))
                {
                    if (ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).objects != null && (p as GateWayCommon).objects.master == "true" && (p as GateWayCommon).objects.device_model != "MKSDJXM-LK.10" && (p as GateWayCommon).objects.device_model != "MKSDJ-LK.10" && (p as GateWayCommon).objects.device_model != "TMC-R5" && (p as GateWayCommon).objects.device_model != "LMA1-SR1").Count() > 0)
                    {
                        GateWayCommonTmp = ProjectStructTmp.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).objects != null && (p as GateWayCommon).objects.master == "true" && (p as GateWayCommon).objects.device_model != "MKSDJXM-LK.10" && (p as GateWayCommon).objects.device_model != "MKSDJ-LK.10" && (p as GateWayCommon).objects.device_model != "TMC-R5" && (p as GateWayCommon).objects.device_model != "LMA1-SR1").FirstOrDefault() as GateWayCommon;
                    }
                    else
                    {
                        // No remote candidate, no MQTT-capable device and no explicit master means
                        // the project has no master gateway.
                        return null;
                    }

                }
            }
            
            return GateWayCommonTmp;
        }
        
        
        /// <summary>
        /// 判断SPK的功能类型是不是在SID里面的功能类型里面(只是判断SPK是否合法)
        /// </summary>
        public static Boolean CheckFunctionSpkToSid(DeviceBasic device, FunctionBasic function, String spk)
        {
            // A throwaway sidObject lets SetSidSpk compute the spk this device and function would
            // normally get, so the stored spk can be compared with it.
            GateWayCommon.sidObject sid = new  GateWayCommon.sidObject();
            GateWayCommon.SetSidSpk(device, function, 0, sid, true);
            // Besides an exact match, three standard spks are accepted in place of the computed
            // HVAC AC, music and floor-heat ones, but only in that direction. DALI lights and
            // non-logic basic lights also accept a fixed set of light or switch spks whatever was
            // computed.
            if (sid.spk == spk || (sid.spk=="hvac.ac"&& spk=="ac.standard")  || (sid.spk == "av.music" && spk == "music.standard") || (sid.spk == "hvac.floorHeat" && spk == "floorHeat.standard" )
                || (function is LightDALI && (spk == "light.dimming" || spk == "light.cct" || spk == "light.switch"))
                || (function is LightBasic && !(function is LogicLight)&& (spk == "light.dimming" || spk == "other.switch.altevo" || spk == "other.switch_water.altevo" || spk == "other.switch_electric.altevo" || spk == "light.switch")))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设备通道
        /// </summary>
        public static int GetFunctionLoopID(FunctionBasic function,DeviceBasic device)
        {
            // The function's own LoopID is used unless a rule below overrides it. Later rules take
            // priority, so the function-type chain at the end wins over both device checks.
            int iLoopIDTmp = function.LoopID;
          
            // Devices in these SH5106BG, RS232, Modbus AC and IRACC families store their channel
            // in ThirdPartConfig[0]. An empty ThirdPartConfig keeps LoopID.
            if (device != null && (SH5106BGDeviceType.SH5106BGDeviceType4541.Contains(device.DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4542.Contains(device.DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(device.DeviceType) || Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(device.DeviceType)||Rs232DeviceTypeList.RS232DeviceListCurtaiReadConfigWithNormal.Contains(device.DeviceType) || ModbusDeviceTypeList.RENVETOAcDeviceTypeList.Contains(device.DeviceType) || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(device.DeviceType) || Rs232DeviceTypeList.RS232SpecialDeviceTypeSpecial1004.Contains(device.DeviceType)))
            {
                if (function.ThirdPartConfig.Count > 0)
                {
                    iLoopIDTmp = function.ThirdPartConfig[0];
                }
            }
            // On new enviro panels, the AC and floor-heat functions sit one channel above their
            // LoopID; for example, LoopID 2 becomes 3.
            if (device != null && EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                if (function is PanelAC || function is PanelFH)
                {
                    iLoopIDTmp = function.LoopID + 1;
                }
            }
            // These function types carry the channel in their own field. Only the first matching
            // branch applies.
            if (function is ThirdPartAC)
            {
                iLoopIDTmp = (function as ThirdPartAC).ACNum;
            }
            else if (function is SensorBasic.SensorLogic.LogicUVInfo)
            {
                iLoopIDTmp = (function as SensorBasic.SensorLogic.LogicUVInfo).ID;
            }
            else if (function is BusToRS232)
            {
                iLoopIDTmp = (function as BusToRS232).Param1;
            }
            else if (function is IRCode && device!=null && (device is FourChannelIRSender || device is HotelHost))
            {
                // Only IR device 4 is renumbered, by subtracting the AC slots in front of it. A
                // HotelHost reads MaxACCount from its myIRSender, while a FourChannelIRSender
                // reads its own.
                if ((function as IRCode).IRDeviceID == 4)
                {
                    if (device is HotelHost)
                        iLoopIDTmp = function.LoopID - (device as HotelHost).myIRSender.MaxACCount;
                    else
                        iLoopIDTmp = function.LoopID - (device as FourChannelIRSender).MaxACCount;
                }
            }
            else if (function is FanFunctionBasic && device != null && device is HotelHost && (function as FanFunctionBasic).HotelHostFanChannelConfig != null && (function as FanFunctionBasic).HotelHostFanChannelConfig.Count > 0 && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))//双联面板中途也要考虑在内
            {
                // Applies to hotel hosts outside the second-generation list: the first configured
                // fan channel replaces LoopID.
                iLoopIDTmp = (function as FanFunctionBasic).HotelHostFanChannelConfig[0];
            }
            else if (function is LightSequenceClass)
            {
                // The zone is packed into the high byte; for example, zone 2, loop 3 gives 2*256+3
                // = 515.
                iLoopIDTmp = (function as LightSequenceClass).ZoneID*256 + (function as LightSequenceClass).LoopID;
            }
            else if (function is FourChannelIRSender.UniversalSequence)
            {
                // Universal sequences are shifted by 200; for example, LoopID 5 gives 205.
                iLoopIDTmp = (function as FourChannelIRSender.UniversalSequence).LoopID+200;
            }
            else if (function is EnergyMeter)
            {
                iLoopIDTmp = (function as EnergyMeter).ChannelChoose;
            }
            
            return iLoopIDTmp;
        }
       
        /// <summary>
        /// 功能项(不是Sid)分区同步到设备
        /// </summary>
        public static void SysGatewayFunctionRegionToDeviceChannel(ProjectStruct ProjectCommonTmp, DeviceBasic device, GateWayCommon.sidObject temp, GateWayCommon GateWayCommonTmp)
        {
            // Only buspro SIDs are mapped back to a local function. Any other src is ignored.
            if (temp.src == "buspro" )
            { 
                 // If the lookup finds no function, nothing changes and the result is discarded.
                 FunctionTargetInfo FunctionTargetInfoTmp= GetFunctionTmpByGatewaySidObject(ProjectCommonTmp, temp, GateWayCommonTmp);
                 if (FunctionTargetInfoTmp.FunctionBasicTmp != null)
                 {
                     FunctionTargetInfoTmp.FunctionBasicTmp.isSetingRoomGuid = true;
                     // The region is pushed through SysGatewaySidAndFunctionRegion only when the
                     // function's region text differs from the SID's zone as computed for this
                     // gateway and project.
                     if (FunctionTargetInfoTmp.FunctionBasicTmp.strRegion != temp.StrZone(GateWayCommonTmp, ProjectCommonTmp))
                         CommonFunction.SysGatewaySidAndFunctionRegion(ProjectCommonTmp, GateWayCommonTmp, FunctionTargetInfoTmp.FunctionBasicTmp, temp);
                     // A blank SID name never overwrites local names. The untrimmed comparison
                     // lets "Lamp " through here, but the trimmed checks below then make no
                     // change.
                     if (FunctionTargetInfoTmp.FunctionBasicTmp.Name != temp.name && temp.name.Trim() != "")
                     {
                         if (FunctionTargetInfoTmp.DeviceBasicTmp != null)
                         {
                             // For normal and roller curtains, HVAC modules and audio boxes, the
                             // name lives on the device Remark, which is updated and flagged with
                             // isSaveRemark.
                             if (CurtainDeviceTypeList.NormalMotorCurtainDeviceType.Contains(FunctionTargetInfoTmp.DeviceBasicTmp.DeviceType) || CurtainDeviceTypeList.RollerCurtainDeviceType.Contains(FunctionTargetInfoTmp.DeviceBasicTmp.DeviceType) || HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(FunctionTargetInfoTmp.DeviceBasicTmp.DeviceType) || AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(FunctionTargetInfoTmp.DeviceBasicTmp.DeviceType))
                             {
                                 if (FunctionTargetInfoTmp.DeviceBasicTmp.Remark.Trim() != temp.name.Trim())
                                 {
                                     FunctionTargetInfoTmp.DeviceBasicTmp.Remark = temp.name.Trim();
                                     FunctionTargetInfoTmp.DeviceBasicTmp.isSaveRemark = true;
                                 }
                             }
                         }
                         // The function Name is always compared and stored trimmed, and isSaveName
                         // flags it for saving.
                         if (FunctionTargetInfoTmp.FunctionBasicTmp.Name.Trim() != temp.name.Trim())
                         {
                             FunctionTargetInfoTmp.FunctionBasicTmp.Name = temp.name.Trim();
                             FunctionTargetInfoTmp.FunctionBasicTmp.isSaveName = true;
                         }
                     }

                     // Cleared only on this path, because the flag was set only when a function
                     // was found.
                     FunctionTargetInfoTmp.FunctionBasicTmp.isSetingRoomGuid = false;
                 }
                 FunctionTargetInfoTmp = null;
            } 
            
        }
        
    }
}
