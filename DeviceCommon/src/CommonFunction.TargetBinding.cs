/*
 * Expands one target selection into a flat list of TargetBindInfo entries, each pairing a device,
 * a function, a panel control action and its parameters. The kind of FunctionTmp decides how many
 * outer slots are walked. AC, floor heating and music functions step through their CsConst
 * control-type arrays, a TargetTemplate through its bound functions, and a DALI or CCT light
 * through up to two control modes. A scene object of the project's MQTT gateway steps through its
 * scene functions, sorted by spk. A slot may be unpacked into a different device and function,
 * then repeated per panel control, and slots filtered out or left without a device add nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Linq.Expressions;
using DeviceCommon;
using Newtonsoft.Json.Linq;
namespace DeviceCommon
{
    /// <summary>
    /// 本对象定义各种公共方法
    /// </summary>
    /// <remarks></remarks>
    public partial class CommonFunction
    {

        /// <summary>
        /// 根据Function的指定位置获取对应的目标绑定信息
        /// </summary>
        /// <param name="ProjectStructTmp">项目结构</param>
        /// <param name="DeviceTmp">目标设备</param>
        /// <param name="SourceDevice">源按键的设备，会影响单通道的展示模式选择</param>
        /// <param name="FunctionTmp">目标Function</param>
        /// <param name="SourceFunction">源按键的Function，会影响单通道的展示模式选择 1通道</param>
        /// <param name="TargetValueEnumTmp">源按键的通用事件类型</param>
        /// <param name="Param1">通用动作参数</param>
        /// <param name="panlecontrol">目标设备的执行动作 比如继电器可以选择闭合和断开 系统对象初始化会根据Function的类型自动识别，如果没有识别到则用panlecontrol的参数覆盖</param>
        /// <param name="isSinglMode">当该参数为TRUE 时，传入的目标为System.Linq.Enumerable.Contains(BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating, SourceDevice.DeviceType)的设备时可以启用增加温度的单通道模式</param>
        /// <returns></returns>
        public static List<TargetBindInfo> GetTargetBindInfo(ProjectStruct ProjectStructTmp,DeviceBasic DeviceTmp, DeviceBasic SourceDevice, FunctionBasic FunctionTmp, ButtonBasic SourceFunction, ControlTargets.TargetValueEnum TargetValueEnumTmp, int Param1, CommonEnum.InvalidFunctionAndTargetAddDefine panlecontrol = CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, bool isSinglMode = false)
        {
            // Result list. It stays empty when no slot resolves a device, for instance when
            // FunctionTmp and DeviceTmp are both null.
            List<TargetBindInfo> tmpList = new List<TargetBindInfo>();
            // Gateway scene functions in spk order. This is filled only in the MQTT gateway scene
            // case and is read later by slot index i-1.
            List<GateWayCommon.SceneFuncObj> orderedFunctions = new List<GateWayCommon.SceneFuncObj>();
            // Working copies start from the arguments and are overwritten per slot by the branches
            // below. A value set in one slot carries into the next unless a branch sets it again.
            CommonEnum.InvalidFunctionAndTargetAddDefine panlecontrolTmp = panlecontrol;
            DeviceBasic DeviceTmp2 = DeviceTmp;
            // num is the count of outer slots. It stays 1 for a null function and for any kind not
            // listed below, which gives a single entry built from the arguments.
            int num = 1;
            // isSetparam marks entries whose parameters came from a template binding or a gateway
            // scene rather than from the caller. bytParam and bytParam2 hold the values copied
            // into each entry.
            bool isSetparam = false;
            int bytParam = 0;
            int bytParam2 = 0;
            if (FunctionTmp != null)
            {
                // For AC there is one slot per entry in ArayACPanelControlTargetType. When the
                // source is an RCU with logic and floor heating, the temperature value change
                // types are appended after them. With array lengths A and B, slots 1..A use the
                // first array and slots A+1..A+B use the second.
                if (FunctionTmp is ACCommon)
                {
                    num = CsConst.ArayACPanelControlTargetType.Length;
                  if(SourceDevice!=null&&BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(SourceDevice.DeviceType))
                  num = CsConst.ArayACPanelControlTargetType.Length + CsConst.ArayACPanelControlTempValueChangeTargetType.Length;
                }
                else if (FunctionTmp is FHFunctionBasic)
                {
                    // Floor heating follows the same slot rule as AC, using the FH arrays.
                    num = CsConst.ArayFHPanelControlTargetType.Length;
                     if(SourceDevice!=null&&BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(SourceDevice.DeviceType))
                           num = CsConst.ArayFHPanelControlTargetType.Length + CsConst.ArayFHPanelControlTempValueChangeTargetType.Length;
        
                }
                else if (FunctionTmp is MusicBasicFunction)
                {
                    // Music gets one slot per music control type and has no appended second array.
                    num = CsConst.ArayMusicControlTargetType.Length;
                   
                }
                else if (FunctionTmp is TargetTemplate)
                {
                    // One slot per function bound into the template; each is unpacked inside the
                    // loop.
                    num = (FunctionTmp as TargetTemplate).BindFunctionGuidList.Count;
                }
                else if (FunctionTmp is LightBasic && ((FunctionTmp as LightBasic).Type == CommonEnum.FunctionList.LightDALI || (FunctionTmp as LightBasic).Type == CommonEnum.FunctionList.LightCCT))
                {
                    
                    // DALI and CCT lights give two slots by default. Slot 1 becomes a universal
                    // control entry and slot 2 a single channel entry.
                    num=2;
                    // A dry contact key source forces single channel mode with one slot,
                    // overriding the caller's isSinglMode. The RENVETO panel lists, and an XT knob
                    // whose source function has bytTargetType 2, also cut to one slot but keep the
                    // caller's mode. That slot is therefore universal unless isSinglMode was
                    // passed true.
                    if(SourceDevice!=null&&SourceDevice is DryContact&&SourceFunction!=null&&SourceFunction is DryContactKey)
                    {
                        isSinglMode=true;
                        num=1;
                    }
                    else if(SourceDevice != null && RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSetting.Contains(SourceDevice.DeviceType))
                    {
                        num=1;
                    }
                    else if(SourceDevice != null && RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSettingAndSpecialTarget.Contains(SourceDevice.DeviceType))
                    {
                        num=1;
                    }
                    else if (SourceDevice != null && TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(SourceDevice.DeviceType))
                    {
                        if (SourceFunction.bytTargetType == 2)
                        {
                            num = 1;
                        }
                    }
                }
                else if (FunctionTmp is GateWayCommon.sceneObj && DeviceTmp != null && DeviceTmp is GateWayCommon && DeviceTmp.Equals(ProjectStructTmp.GateWayCommonForMQTTGateway))
                {
                    // For a scene of the project's MQTT gateway there is one slot per scene
                    // function. Functions are sorted by the spk the gateway reports, so slot i
                    // reads orderedFunctions[i-1].
                    num = (FunctionTmp as GateWayCommon.sceneObj).functions.Count;
                    orderedFunctions = ((FunctionTmp as GateWayCommon.sceneObj).functions.OrderBy(p => p.GetFunctionSpk(ProjectStructTmp.GateWayCommonForMQTTGateway))).ToList();
                }
            }
            // FunctionTmp2 is the function actually written into entries. It equals FunctionTmp
            // except where a template or gateway scene is unpacked.
            FunctionBasic FunctionTmp2 = FunctionTmp;
            // ISbytConuter is set only for the appended temperature value change slots, and it
            // forces bytParam2 to 254 in their entries.
            bool ISbytConuter = false;
            // i is 1-based, so bit positions and array indexes below use i-1.
            for (byte i = 1; i <= num; i++)
            {
                // Per-slot reset, so a skipped or unmatched slot does not inherit these values.
                // bytParam2 is not reset here and keeps the last value set in an earlier slot.
                isSetparam = false;
                ISbytConuter = false;
                bytParam = 0;
                // panelControlCount is how many entries this slot yields. It stays 1 unless an
                // unpacked template or gateway function reports a count through
                // GetbytTargetTemplatePanelConrtolCount.
                byte panelControlCount = 1;
                // BindFunctionGuidTmp holds the template binding or the binding built for a
                // gateway scene function. It stays null for direct AC, floor heating and music
                // functions, so the per-control bit filtering in the inner loop never runs for
                // them.
                BindFunctionInTargetTemplate BindFunctionGuidTmp = null;
                GateWayCommon.sidObject sidObjectTmp = null;
                GateWayCommon.SceneFuncObj SceneFuncObjTmp = null;
                if (FunctionTmp != null)
                {
                    if (FunctionTmp is TargetTemplate)
                    {
                        //如果是目标模板，在此进行解包
                        if ((FunctionTmp as TargetTemplate).BindFunctionGuidList.Count > i - 1)
                        {
                            // The binding names its device by DeviceGuid. If that device is not in
                            // myDeviceList, DeviceTmp2 becomes null and this slot adds no entry.
                            BindFunctionGuidTmp = (FunctionTmp as TargetTemplate).BindFunctionGuidList[i - 1];
                            DeviceTmp2 = ProjectStructTmp.myDeviceList.Where(p => p.DeviceGuid == BindFunctionGuidTmp.DeviceGuid).FirstOrDefault();
                            if (DeviceTmp2 != null)
                            {
                                // An empty FunctionGuid binds the device alone. FunctionTmp2 is
                                // then null, and the entry carries only the device and the stored
                                // control action.
                                FunctionTmp2 = BindFunctionGuidTmp.FunctionGuid != System.Guid.Empty ? DeviceTmp2.GetFunctionBasicByGuid(BindFunctionGuidTmp.FunctionGuid.ToString(), BindFunctionGuidTmp.FunctionType) : null;
                                // The control action and both parameters come from the stored
                                // binding rather than from the caller, and isSetparam records
                                // that.
                                panlecontrolTmp = BindFunctionGuidTmp.PanelControEnumTmp;
                                isSetparam = true;
                                bytParam = BindFunctionGuidTmp.Param1;
                                bytParam2 = BindFunctionGuidTmp.Param2;
                                  if(FunctionTmp2!=null)
                                  {
                                     // Only a resolved function can report a panel control count;
                                     // otherwise the slot yields a single entry.
                                     panelControlCount = GetbytTargetTemplatePanelConrtolCount(FunctionTmp2);
                                  }
                            }
                        }
                    }
                    else if (FunctionTmp is GateWayCommon.sceneObj && DeviceTmp != null && DeviceTmp is GateWayCommon && DeviceTmp.Equals(ProjectStructTmp.GateWayCommonForMQTTGateway))
                    {
                        //如果是其他品牌的网关场景对象，在此进行解包
                        DeviceTmp2 = null;
                        // Each gateway slot starts from null, so a failed lookup cannot reuse the
                        // previous slot's device or function.
                        FunctionTmp2 = null;
                        panlecontrolTmp = CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid;
                        if (orderedFunctions.Count > i - 1)
                        {
                            SceneFuncObjTmp = orderedFunctions[i - 1];
                            // The scene function's sid is matched to a sid object. That object's
                            // oid must then have an oid object with a four-character address;
                            // otherwise DeviceTmp2 stays null and the slot is dropped.
                            sidObjectTmp = (DeviceTmp as GateWayCommon).SidLists.objects.Where(p => p.sid == SceneFuncObjTmp.sid).FirstOrDefault();
                            if (sidObjectTmp != null)
                            {
                                int oidObjectCount = (DeviceTmp as GateWayCommon).OidLists.objects.Where(p => p.oid == sidObjectTmp.oid && p.addresses != null && p.addresses.Length == 4).Count();
                                if (oidObjectCount > 0)
                                {
                                    // The sid object is first mapped to an existing project device
                                    // and function; only when both come back are they used
                                    // directly.
                                    FunctionTargetInfo FunctionTargetInfoTmp = GetFunctionTmpByGatewaySidObject(ProjectStructTmp, sidObjectTmp, (GateWayCommon)DeviceTmp);
                                    if (FunctionTargetInfoTmp.FunctionBasicTmp != null && FunctionTargetInfoTmp.DeviceBasicTmp != null)
                                    {
                                        FunctionTmp2 = FunctionTargetInfoTmp.FunctionBasicTmp;
                                        DeviceTmp2 = FunctionTargetInfoTmp.DeviceBasicTmp;
                                        FunctionTargetInfoTmp = null;
                                    }
                                    else
                                    {
                                        // With no project match, a virtual device is built from
                                        // the four-character address. The first two characters
                                        // give the subnet and the last two the device ID, both
                                        // parsed as decimal, so "0112" gives subnet 1 and device
                                        // 12. A fresh Guid ties the new function below to this
                                        // device.
                                        GateWayCommon.oidObject oidObjectTmp = (DeviceTmp as GateWayCommon).OidLists.objects.Where(p => p.oid == sidObjectTmp.oid && p.addresses != null && p.addresses.Length == 4).FirstOrDefault();
                                        byte subnet = Convert.ToByte(oidObjectTmp.addresses.Substring(0, 2));
                                        byte devid = Convert.ToByte(oidObjectTmp.addresses.Substring(2, 2));
                                        DeviceTmp2 = new VirtualDeviceBasic();
                                        DeviceTmp2.DeviceGuid = Guid.NewGuid();
                                        DeviceTmp2.SubnetID = subnet;
                                        DeviceTmp2.DeviceID = devid;
                                        // The spk string selects the function class and, where
                                        // needed, its Type, and LoopID always comes from the sid
                                        // object's Channel. An spk not listed here leaves
                                        // FunctionTmp2 null. The slot then yields one entry with
                                        // the virtual device, no function and the Invalid control
                                        // set above.
                                        if (sidObjectTmp.spk == "light.switch" || sidObjectTmp.spk == "panel.socket" || sidObjectTmp.spk == "electrical.breaker" || sidObjectTmp.spk == "electrical.breakerP3" || sidObjectTmp.spk == "electrical.socket" || sidObjectTmp.spk == "other.switch.altevo" || sidObjectTmp.spk == "other.switch_water.altevo" || sidObjectTmp.spk == "other.switch_electric.altevo")
                                        {
                                            FunctionTmp2 = new LightRelay(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            // Channel types: socket kinds give 1, and the three
                                            // altevo switch kinds give 2, 3 and 4. Plain
                                            // switches and breakers keep the LightRelay default.
                                            if (sidObjectTmp.spk == "panel.socket" || sidObjectTmp.spk == "electrical.socket")
                                                (FunctionTmp2 as LightRelay).bytChannelType = 1;
                                            else if (sidObjectTmp.spk == "other.switch.altevo")
                                                (FunctionTmp2 as LightRelay).bytChannelType = 2;
                                            else if (sidObjectTmp.spk == "other.switch_water.altevo")
                                                (FunctionTmp2 as LightRelay).bytChannelType = 3;
                                            else if (sidObjectTmp.spk == "other.switch_electric.altevo")
                                                (FunctionTmp2 as LightRelay).bytChannelType = 4;
                                        }
                                        else if (sidObjectTmp.spk == "light.dimming" || sidObjectTmp.spk == "light.cct")
                                        {
                                            // Dimming and CCT both map to LightDimmer; only the
                                            // CCT kind changes the Type.
                                            FunctionTmp2 = new LightDimmer(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            if (sidObjectTmp.spk == "light.cct")
                                                FunctionTmp2.Type = CommonEnum.FunctionList.LightCCT;
                                        }
                                        else if (sidObjectTmp.spk == "light.rgb" || sidObjectTmp.spk == "light.rgbw")
                                        {
                                            // The third LogicLight argument is 3 for rgb and 4 for
                                            // rgbw. The rgbcw, xy and rgbwaf kinds below all pass
                                            // 5 and differ only in Type.
                                            FunctionTmp2 = new LogicLight(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid, sidObjectTmp.spk == "light.rgb" ? (byte)3 : (byte)4);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            if (sidObjectTmp.spk == "light.rgb")
                                                FunctionTmp2.Type = CommonEnum.FunctionList.LightRGB;
                                            else if (sidObjectTmp.spk == "light.rgbw")
                                                FunctionTmp2.Type = CommonEnum.FunctionList.LightRGBW;

                                        }
                                        else if (sidObjectTmp.spk == "light.rgbcw")
                                        {
                                            FunctionTmp2 = new LogicLight(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid, 5);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            FunctionTmp2.Type = CommonEnum.FunctionList.LightRGBCW;
                                        }
                                        else if (sidObjectTmp.spk == "light.xy")
                                        {
                                            FunctionTmp2 = new LogicLight(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid, 5);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            FunctionTmp2.Type = CommonEnum.FunctionList.LightXY;
                                        }
                                        else if (sidObjectTmp.spk == "light.rgbwaf")
                                        {
                                            FunctionTmp2 = new LogicLight(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid, 5);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            FunctionTmp2.Type = CommonEnum.FunctionList.LightRGBWAF;
                                        }
                                        else if (sidObjectTmp.spk == "curtain.switch" || sidObjectTmp.spk == "curtain.shades" || sidObjectTmp.spk == "curtain.dream" || sidObjectTmp.spk == "curtain.shades.xgll" || sidObjectTmp.spk == "curtain.trietex" || sidObjectTmp.spk == "curtain.roller")
                                        {
                                            // All listed curtain kinds share CurtainChannel and
                                            // are told apart by Type. curtain.trietex is the kind
                                            // left for the final else.
                                            FunctionTmp2 = new CurtainChannel(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                            if (sidObjectTmp.spk == "curtain.switch")
                                            {
                                                FunctionTmp2.Type = CommonEnum.FunctionList.CurtainModule;
                                            }
                                            else if (sidObjectTmp.spk == "curtain.shades")
                                            {
                                                FunctionTmp2.Type = CommonEnum.FunctionList.CurtainShutters;
                                            }
                                            else if (sidObjectTmp.spk == "curtain.dream")
                                            {
                                                FunctionTmp2.Type = CommonEnum.FunctionList.DreamCurtain;
                                            }
                                            else if (sidObjectTmp.spk == "curtain.shades.xgll")
                                            {
                                                FunctionTmp2.Type = CommonEnum.FunctionList.ShangriLaCurtain;
                                            }
                                            else if(sidObjectTmp.spk == "curtain.roller")
                                            {
                                                FunctionTmp2.Type = CommonEnum.FunctionList.CurtainRoller;
                                            }
                                            else
                                            {
                                                FunctionTmp2.Type = CommonEnum.FunctionList.CurtainTrietex;
                                            }
                                        }
                                        else if (sidObjectTmp.spk == "hvac.ac" || sidObjectTmp.spk == "ac.standard" || sidObjectTmp.spk == "hvac.ac_panel" || sidObjectTmp.spk == "acst.ac" || sidObjectTmp.spk == "hvac.cac" || sidObjectTmp.spk == "acst.parent" || sidObjectTmp.spk == "acst.ac.altevo")
                                        {
                                            // Every listed air conditioner kind maps to one
                                            // HVACFunction with no Type change. The floor heat,
                                            // music, other.common and fan kinds below work the
                                            // same way.
                                            FunctionTmp2 = new HVACFunction(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                        }
                                        else if (sidObjectTmp.spk == "hvac.floorHeat" || sidObjectTmp.spk == "floorHeat.standard" || sidObjectTmp.spk == "hvac.floorHeat_panel")
                                        {
                                            FunctionTmp2 = new FHModuleChannel(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                        }
                                        else if (sidObjectTmp.spk == "av.music" || sidObjectTmp.spk == "music.standard")
                                        {
                                            FunctionTmp2 = new MusicModule(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                        }
                                        else if (sidObjectTmp.spk == "other.common")
                                        {
                                            FunctionTmp2 = new UniversalFunction(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                        }
                                        else if (sidObjectTmp.spk == "hvac.fan" || sidObjectTmp.spk == "hotel.efan")
                                        {
                                            FunctionTmp2 = new FanFunctionBasic(DeviceTmp2.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                            FunctionTmp2.LoopID = sidObjectTmp.Channel;
                                        }
                                    }
                                    // Parameters for a gateway slot come from
                                    // GetGatewaySceneOjectParamToTargetControl, using the scene
                                    // function and the source event type. The returned binding
                                    // also drives the per-control bit filtering in the inner loop.
                                    if (FunctionTmp2 != null)
                                    {
                                        isSetparam = true;
                                        BindFunctionGuidTmp = GetGatewaySceneOjectParamToTargetControl(sidObjectTmp, SceneFuncObjTmp, TargetValueEnumTmp);
                                        bytParam = BindFunctionGuidTmp.Param1;
                                        bytParam2 = BindFunctionGuidTmp.Param2;
                                        panelControlCount = GetbytTargetTemplatePanelConrtolCount(FunctionTmp2);
                                    }
                                }
                            }
                        }
                    }
                    else if (FunctionTmp is ACCommon)
                    {
                        //空调协议
                        if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                        // For a direct AC function, the slot's control type comes from the AC
                        // array at i-1. The bit checks skip any slot whose position in
                        // TargetChooseBitEnable is 0.
                        if (CsConst.ArayACPanelControlTargetType.Length > i - 1) panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayACPanelControlTargetType[i - 1];
                         if(SourceDevice!=null&&BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(SourceDevice.DeviceType))
                         {
                             // Slots past the base array are temperature value change slots, and
                             // their array index shifts down by the base length. With a base
                             // length of 8, slot 9 reads the temperature array at index 0. The bit
                             // position keeps counting across both arrays.
                             if (i > CsConst.ArayACPanelControlTargetType.Length)
                             {
                                  ISbytConuter=true;
                                 if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                                  panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayACPanelControlTempValueChangeTargetType[i - 1 - CsConst.ArayACPanelControlTargetType.Length];
                             }
                             else
                             {
                                   if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                                   panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayACPanelControlTargetType[i - 1];
                             }
                         }
                         else
                       {
                             if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                             panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayACPanelControlTargetType[i - 1];
                         }
                    }
                    else if (FunctionTmp is FHFunctionBasic)
                    {
                        //地暖协议
                        if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                        // Floor heating uses the same slot scheme as AC, with the FH arrays.
                        if (CsConst.ArayFHPanelControlTargetType.Length > i - 1) panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayFHPanelControlTargetType[i - 1];

                        if(SourceDevice!=null&&BusRCUDeviceTypeList.HDLRCUDeviceWithLogicHasFloorHeating.Contains(SourceDevice.DeviceType))
                        {
                             // As with AC, the second array is indexed from zero after the base
                             // length, and ISbytConuter makes the entry carry 254 in bytParam2.
                             if (i > CsConst.ArayFHPanelControlTargetType.Length)
                             {
                                  ISbytConuter=true;
                                 if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                                  panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayFHPanelControlTempValueChangeTargetType[i - 1 - CsConst.ArayFHPanelControlTargetType.Length];
                             }
                             else
                             {
                                   if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                                   panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayFHPanelControlTargetType[i - 1];
                             }
                        }
                        else
                        {
                             if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                             panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayFHPanelControlTargetType[i - 1];
                        }

                    }
                    else if (FunctionTmp is MusicBasicFunction)
                    {
                            if (GetBit(FunctionTmp.TargetChooseBitEnable, i - 1) == 0) continue;
                        // Music control codes are offset by 259 to form the
                        // InvalidFunctionAndTargetAddDefine value, so a stored 1 becomes 260.
                        if (CsConst.ArayMusicControlTargetType.Length > i-1) panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)(CsConst.ArayMusicControlTargetType[i - 1]+259);
                    }
                 
                }
               else
                {
                    

                    // With no function, only the BroadcastScene and LCD_LEDSleep actions take the
                    // caller's Param1; every other action keeps bytParam at 0.
                    if (panlecontrolTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastScene)
                        bytParam = Param1;
                    else if (panlecontrolTmp == CommonEnum.InvalidFunctionAndTargetAddDefine.LCD_LEDSleep)
                        bytParam = Param1;

                }
                // A slot without a device adds nothing. This covers failed template and gateway
                // lookups as well as a null DeviceTmp.
                if (DeviceTmp2 != null)
                {
                    // The inner loop repeats the slot once per panel control of an unpacked
                    // function. The bit and parameter lookups below apply only to template or
                    // gateway slots that carry a binding.
                    for (int j = 1; j <= panelControlCount; j++)
                    {

                          
                        if (FunctionTmp != null && BindFunctionGuidTmp !=null)
                        {
                            if (FunctionTmp is TargetTemplate || ((FunctionTmp is GateWayCommon.sceneObj && DeviceTmp != null && DeviceTmp is GateWayCommon && DeviceTmp.Equals(ProjectStructTmp.GateWayCommonForMQTTGateway))))
                            {
                                if (FunctionTmp2 != null)
                                {
                                        // When the unpacked function is AC, floor heating or
                                        // music, each j picks one control type and its parameter
                                        // from the binding's TargetChooseBitEnable and
                                        // ChooseBitParam lists. Disabled controls are skipped with
                                        // continue.
                                        if (FunctionTmp2 is ACCommon || FunctionTmp2 is FHFunctionBasic || FunctionTmp2 is MusicBasicFunction)
                                        {
                                            if (FunctionTmp2 is ACCommon)
                                            {
                                                //Arraytmp{3开关机，6模式0，5温度1，4风速2，7ptc热辅热，8制冷，19 热模式除湿否，10snash 薄膜式，9清洗模式9，12新风模式3；
                                                byte[] ArayTmp = new byte[] { 3, 6, 5, 4, 7, 8, 19, 10, 9, 12};
                                                // AC controls are walked in the fixed order of
                                                // ArayTmp, but bit and parameter positions follow
                                                // each code's index in ArayACPanelControlTargetType.
                                                // For example, j = 3 looks up code 5 and uses
                                                // whatever index that code has there. If j runs past
                                                // ArayTmp or the code is absent, the entry keeps the
                                                // previous panlecontrolTmp and bytParam.
                                                if (ArayTmp.Length > j - 1)
                                                {
                                                    int ListArayTargetTypeindex = CsConst.ArayACPanelControlTargetType.ToList().IndexOf(ArayTmp[j - 1]);
                                                    if (ListArayTargetTypeindex >= 0)
                                                    {
                                                        if (GetBit(BindFunctionGuidTmp.TargetChooseBitEnable, ListArayTargetTypeindex) == 1)
                                                        {
                                                            // ChooseBitParam1 may be shorter than the bit mask;
                                                            // bytParam then keeps its previous value.
                                                            if (BindFunctionGuidTmp.ChooseBitParam1.Count > ListArayTargetTypeindex)
                                                                bytParam = BindFunctionGuidTmp.ChooseBitParam1[ListArayTargetTypeindex];
                                                            panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayACPanelControlTargetType[ListArayTargetTypeindex];
                                                        }
                                                        else continue;
                                                    }
                                                }

                                            }
                                            else if (FunctionTmp2 is FHFunctionBasic)
                                            {
                                                // Floor heating and music bindings index bits,
                                                // parameters and control arrays directly by j-1.
                                                if (GetBit(BindFunctionGuidTmp.TargetChooseBitEnable, j - 1) == 1)
                                                {
                                                    if (BindFunctionGuidTmp.ChooseBitParam1.Count > j - 1)
                                                        bytParam = BindFunctionGuidTmp.ChooseBitParam1[j - 1];
                                                    panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)CsConst.ArayFHPanelControlTargetType[j - 1];
                                                }
                                                else continue;
                                            }
                                              else if (FunctionTmp2 is MusicBasicFunction)
                                            {
                                                if (GetBit(BindFunctionGuidTmp.TargetChooseBitEnable, j - 1) == 1)
                                                {
                                                    if (BindFunctionGuidTmp.ChooseBitParam1.Count > j - 1)
                                                        bytParam = BindFunctionGuidTmp.ChooseBitParam1[j - 1];
                                                        if (BindFunctionGuidTmp.ChooseBitParam2.Count > j - 1)
                                                        bytParam2 = BindFunctionGuidTmp.ChooseBitParam2[j - 1];
                                                    // Uses the same +259 offset as direct music slots.
                                                    // Music bindings also supply a second parameter per
                                                    // control from ChooseBitParam2.
                                                    panlecontrolTmp = (CommonEnum.InvalidFunctionAndTargetAddDefine)(CsConst.ArayMusicControlTargetType[j - 1]+259);
                                                }
                                                else continue;
                                            }
                                        }

                                }

                            }
                        }
                        // One entry is built per surviving slot and control pair, with fields
                        // copied from the working variables at this point.
                        TargetBindInfo tmpOne = new TargetBindInfo();
                        tmpOne.PanelControEnumTmp = panlecontrolTmp;
                        tmpOne.DeviceBasicTmp = DeviceTmp2;
                        tmpOne.FunctionBasicTmp = FunctionTmp2;
                        tmpOne.bytParam = bytParam;
                        // 254 in bytParam2 marks an entry from the appended temperature value
                        // change arrays; any other entry takes the slot's second parameter.
                        if (ISbytConuter) tmpOne.bytParam2 = 254;
                        else
                       tmpOne.bytParam2 = bytParam2;
                        tmpOne.isSetParam = isSetparam;
                        // For a DALI or CCT light passed directly, single mode makes every entry
                        // single channel. Otherwise slot 1 is the universal control and slot 2 the
                        // single channel control.
                        if (FunctionTmp != null && (FunctionTmp is LightBasic ) &&((FunctionTmp as LightBasic).Type==CommonEnum.FunctionList.LightDALI|| (FunctionTmp as LightBasic).Type == CommonEnum.FunctionList.LightCCT))
                      {
                           if(isSinglMode)
                           {
                                tmpOne.TargetControlTypeTmp=CommonEnum.TargetControlType.SingleChannelControl;
                           }
                            else
                           {
                                if(i==1)
                                 tmpOne.TargetControlTypeTmp=CommonEnum.TargetControlType.UniversalControl;
                                else
                                tmpOne.TargetControlTypeTmp=CommonEnum.TargetControlType.SingleChannelControl;
                           }
                       tmpList.Add(tmpOne);
                     }
                       else  if(FunctionTmp!=null && FunctionTmp is TargetTemplate && FunctionTmp2!=null && (FunctionTmp2 is LightBasic ) &&((FunctionTmp2 as LightBasic).Type==CommonEnum.FunctionList.LightDALI|| (FunctionTmp2 as LightBasic).Type == CommonEnum.FunctionList.LightCCT))
                       {
                              // For a template binding of a DALI or CCT light, the first control
                              // entry is universal. Later entries are single channel and take the
                              // binding's second parameter as their bytParam.
                              if(j==1)
                              {
                                 tmpOne.TargetControlTypeTmp=CommonEnum.TargetControlType.UniversalControl;
                              }
                              else
                              {
                                 tmpOne.bytParam=bytParam2;
                                 tmpOne.TargetControlTypeTmp=CommonEnum.TargetControlType.SingleChannelControl;
                              }
                             tmpList.Add(tmpOne);
                       }
                      else
                        tmpList.Add(tmpOne);
                    }
                }
            }
            // Entries come out in slot order, and within each slot in panel control order.
            return tmpList;
        }
    }
}
