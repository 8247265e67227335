/*
 * Turns one project device into the list of FunctionTargetInfo entries that can be offered for it.
 * The choice depends on the device's runtime class, its DeviceType membership in fixed type lists
 * and the requested AddTargetType. Each branch walks the device's own function collections and
 * filters them by enable flags, zones or types. It hands each chosen object, or null with numeric
 * arguments for fixed targets, to AddFunctionToStruct, which fills the result list passed by ref.
 * Numbered UV targets come from AddSensorBasicSensorEnableUV, and null results are dropped. The
 * BackgroundWorker is polled between additions, and any exception ends the scan with whatever was
 * gathered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    public partial class CommonFunctionControl : CommonUserControl.CustomUserControl
    {
        /// <summary>
        /// Builds the list of targets that the given device can offer for the given kind of target.
        /// Several branches also create missing channels and rename channels on the device itself,
        /// so calling this changes the project model.
        /// </summary>
        public static List<FunctionTargetInfo> CheckFunctionInDevice(System.ComponentModel.BackgroundWorker BackWorkTmp, CompanyProject CompanyProjectTmp, ProjectStruct ProjectStructTmp, DeviceBasic temp, AddTargetType AddTargetTypeTmp)
        {
            // The list is created before the try so that the catch path can still return it.
            // Entries keep the order in which the branches below add them, and nothing in this
            // method sorts them afterwards, so moving a block changes the order the caller
            // receives.
            List<FunctionTargetInfo> myFunctionListTemp = new List<FunctionTargetInfo>();
            // Everything runs inside one try block. An exception anywhere ends the scan, and the
            // partial list is returned instead of the error reaching the caller. Examples are a
            // null BackWorkTmp at the first cancellation check, a null collection on the device,
            // or a failed hex parse in the gateway branch.
            try
            {
                // The outer chain dispatches on the runtime class of temp. Because it is an
                // if/else-if chain, a device that is a LightDeviceBasic is handled only by this
                // first branch, even if it also derives from a class tested later. Every cast to
                // LightDeviceBasic inside this branch depends on this test.
                if (temp is LightDeviceBasic)
                {
                    #region 灯光功能
                    // Every channel in myLightDimmerList is a candidate except those flagged as
                    // combined into an AC, a curtain, a fan channel or floor heating. Any one of
                    // those four flags removes the channel from this list.
                    for (int i = 0; i < (temp as LightDeviceBasic).myLightDimmerList.Count; i++)
                    {
                        // A cancellation check exits only the loop it is in; later sections still
                        // run and add their fixed entries unless they test CancellationPending
                        // themselves.
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as LightDeviceBasic).myLightDimmerList[i];
                        if (!function.isCombineAsAC && !function.isCombineAsCurtain && !function.isFanChannel && !function.isCombineAsFH)
                        {
                            // Second-generation hotel hosts also need FunctionEnable to be exactly
                            // 1. Every other light device lists all of its uncombined channels,
                            // whatever their enable flag says.
                            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (function.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            else
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }
                    // This only adds dimmer-channel UVs for non-DALI dimmers; the DALI types go
                    // through the extend-channel branch below.
                    if (temp is Dimmer)
                    {
                        if (!DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(temp.DeviceType))
                        {
                            for (int i = 0; i < (temp as LightDeviceBasic).myLightDimmerList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                // Every dimmer channel gets this UV. None of the first loop's
                                // filters apply here, so combined AC, curtain, fan and
                                // floor-heating channels and disabled channels get one as well.
                                var function = (temp as LightDeviceBasic).myLightDimmerList[i];
                                // Each dimmer channel also exposes a UV whose number is its LoopID
                                // plus 10, so channel 1 maps to UV 11. Entries for which
                                // AddSensorBasicSensorEnableUV returns null are skipped.
                                var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + "-" + (function.LoopID + 10).ToString(), function.LoopID + 10);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }

                    }
                    // This if starts a chain with the MS04 dry-contact else-if further down, so a
                    // DALI device never reaches the dry-contact branch. The DALI test repeated
                    // inside the loop always matches when it is reached.
                    if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(temp.DeviceType))
                    {
                        // Every DALI extend channel is listed, in myExtendChannels order. The zone
                        // remark changes only the name a channel receives, not whether it is
                        // offered.
                        for (int i = 0; i < (temp as LightDeviceBasic).myExtendChannels.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            var function = (temp as LightDeviceBasic).myExtendChannels[i];
                            if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(temp.DeviceType))
                            {
                                // DALI extend channels start at LoopID 65. LoopID 65 reads zone
                                // remark index 0 and is shown as "1-…", and LoopID 70 reads index
                                // 5 and is shown as "6-…". The Count check keeps a LoopID beyond
                                // the remark list from indexing out of range.
                                if ((temp as LightDeviceBasic).myZoneRemark.Count > function.LoopID - 65 && (temp as LightDeviceBasic).myZoneRemark[function.LoopID - 65].Remark != null && (temp as LightDeviceBasic).myZoneRemark[function.LoopID - 65].Remark.Trim() != "")
                                {
                                    // The name is written back onto the stored channel object, so
                                    // it persists after this call.
                                    function.Name = (function.LoopID - 64).ToString() + "-" + (temp as LightDeviceBasic).myZoneRemark[function.LoopID - 65].Remark;
                                }
                                else
                                {
                                    // Without a usable remark, the name is '<LoopID minus 64>-'
                                    // followed by two language labels. For example, LoopID 67 gets
                                    // a name starting with "3-".
                                    function.Name = (function.LoopID - 64).ToString() + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[2067].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[980].CurrentDisplay;
                                }
                            }
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }


                    else if (DryContactDeviceType.MS04IOModuleVircutRelayDeviceTypeList.Contains(temp.DeviceType))
                    {
                        // This branch runs only for types in the MS04 virtual-relay list. The
                        // DryContact test guards the casts below, so a listed type that is not a
                        // DryContact adds nothing here.
                        if (temp is DryContact)
                        {
                            for (int i = 0; i < (temp as DryContact).myDryContactKey.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                DryContactKey tmp = (temp as DryContact).myDryContactKey[i];
                                LightBasic lightDimmer = null;
                                // For each dry-contact key, a switch-type extend channel with the
                                // same LoopID is reused, or it is created and stored on the
                                // device. Repeated calls therefore return the same objects instead
                                // of adding new ones.
                                if (!((temp as LightDeviceBasic).myExtendChannels.Where(p => p.LoopID == tmp.LoopID).Count() > 0))
                                {
                                    // A new channel is built as a LightDimmer even though its Type
                                    // is set to LightSwitch. The object class and the Type field
                                    // are set independently here.
                                    lightDimmer = new LightDimmer(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    lightDimmer.LoopID = tmp.LoopID;
                                    lightDimmer.Type = CommonEnum.FunctionList.LightSwitch;
                                    (temp as DryContact).myExtendChannels.Add(lightDimmer);
                                }
                                else
                                {
                                    // When several extend channels share the key's LoopID, only
                                    // the first is reused and renamed.
                                    lightDimmer = (temp as LightDeviceBasic).myExtendChannels.Where(p => p.LoopID == tmp.LoopID).FirstOrDefault();
                                }
                                // The extend channel always takes the key's current name, so
                                // renaming a key renames its channel here.
                                lightDimmer.Name = tmp.Name;
                                AddFunctionToStruct(ref myFunctionListTemp, lightDimmer, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                            // LoopIDs 7 and 8 are always offered as dimming-type extend channels
                            // on these modules. They are created on the device the first time they
                            // are missing.
                            for (int i = 7; i <= 8; i++)
                            {
                                // This loop has no cancellation check, so both the LoopID 7 and
                                // LoopID 8 entries are added once execution gets this far.
                                LightBasic lightDimmer = null;
                                if (!((temp as LightDeviceBasic).myExtendChannels.Where(p => p.LoopID == i).Count() > 0))
                                {
                                    lightDimmer = new LightDimmer(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    lightDimmer.LoopID = i;
                                    lightDimmer.Type = CommonEnum.FunctionList.LightDimming;
                                    (temp as DryContact).myExtendChannels.Add(lightDimmer);
                                }
                                else
                                {
                                    lightDimmer = (temp as LightDeviceBasic).myExtendChannels.Where(p => p.LoopID == i).FirstOrDefault();
                                }
                                AddFunctionToStruct(ref myFunctionListTemp, lightDimmer, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }
                    #endregion end灯光功能
                    #region 窗帘功能
                    // The curtain section runs for every light device, including DMX, panels and
                    // IOUs, because it sits before the DMX/panel chain and outside it. A null
                    // myCurtainChannel adds nothing here instead of throwing.
                    if ((temp as LightDeviceBasic).myCurtainChannel != null && (temp as LightDeviceBasic).myCurtainChannel.Count > 0)
                    {
                        for (int i = 0; i < (temp as LightDeviceBasic).myCurtainChannel.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            var function = (temp as LightDeviceBasic).myCurtainChannel[i];
                            // A curtain target needs FunctionEnable 1. The hotel-host UV below is
                            // added for every curtain index, whether or not that curtain is
                            // enabled.
                            if (function.FunctionEnable == 1)
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                            if (temp is HotelHost)
                            {
                                // Hotel host curtains also get a UV at index plus 101, so the
                                // first curtain maps to UV 101 whatever its own LoopID is.
                                var SensorBasic = AddSensorBasicSensorEnableUV(temp, function.Name, i + 101);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }

                    #endregion end窗帘功能
                    #region 舞台灯和DMX512功能
                    // Despite the region markers, this if starts a chain that continues through
                    // the DryContactCurtain and IOU branches. Only one of the DMX, PanelBasic,
                    // DryContactCurtain or IOU handlers runs for a given device.
                    if (temp is DMX)
                    {
                        for (int i = 0; i < (temp as DMX).myLogicLight.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            LogicLight function = (temp as DMX).myLogicLight[i];
                            // Logic lights whose LogicType is Non are skipped. All other logic
                            // types are listed in myLogicLight order.
                            if (function.LogicType != CommonEnum.DMXLogicLightType.Non)
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }
                    else if (temp is PanelBasic)
                    {
                        // Gateways that derive from PanelBasic get none of the panel targets,
                        // because every panel-specific entry sits inside this test.
                        if (!(temp is GatewayStruct))
                        {
                            // Lock, button, sleep-group and the Serbia UV entries are offered only
                            // in Normal mode. Every other mode skips straight to the floor-heating
                            // and AC check below.
                            if (AddTargetTypeTmp == AddTargetType.Normal)
                            {
                                // Remote-control panels skip the lock and button entries. They
                                // still reach the sleep-group test and the Serbia UV check that
                                // follow.
                                if (!RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    // Lock, shield and button-status targets carry no function
                                    // object; the device and the numeric arguments are all that
                                    // identify them.
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Lock_key_of_panel, 2);
                                    for (int i = 0; i < (temp as PanelBasic).myButtonList.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        FunctionBasic function = (temp as PanelBasic).myButtonList[i];
                                        // For TorrivioMultiFunction panels each button gives only
                                        // a Control_button entry. Every other panel gets three
                                        // entries per button, in the order shield, status and
                                        // control.
                                        if (!(temp is TorrivioMultiFunction))
                                        {
                                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Shield_button);
                                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_status);
                                        }

                                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button);
                                    }
                                    if (!(temp is TorrivioMultiFunction))
                                    {
                                        // The all-key variants are added once per panel after the
                                        // per-button entries. Metal multifunction panels get only
                                        // the all-key control entry.
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Shield_button_AllKey, 270, 255);
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_status_AllKey, 271, 255);
                                    }

                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_AllKey, 272, 255);
                                }

                                // Because && binds tighter than ||, the without-sleep-group
                                // exclusion applies only to the DryContact WithLed test, not to
                                // the panel families before it.
                                if ((NormalPanelDeviceTypeList.minPanelHasSleepFunPanelDeviceType.Contains(temp.DeviceType) || DLPPanelDeviceTypeList.minPanelWithSleepMode.Contains(temp.DeviceType) || EnviroPanelDeviceTypeList.EnviroPanelWithSleepFunction.Contains(temp.DeviceType) || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSleepGroup.Contains(temp.DeviceType)) || DryContactDeviceType.WithLed.Contains(temp.DeviceType) && !DryContactDeviceType.WithLedWithoutSleepGroup.Contains(temp.DeviceType))

                                {
                                    // Sleep groups 1 to 32 are offered for every panel type in the
                                    // listed sleep-capable families. A dry contact with LEDs
                                    // counts only if it is not in the without-sleep-group list.
                                    for (byte i = 1; i <= 32; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        // The 32 sleep entries share the same first numeric
                                        // argument and differ only in the group number i.
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.LCD_LEDSleep, 65535, i);
                                    }
                                }
                                // The Serbia multifunction types get one extra UV, number 254. It
                                // is still inside the Normal-mode test, so other modes never see
                                // it.
                                if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTypeSerbia.Contains(temp.DeviceType))
                                {
                                    var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[3044].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }

                            }
                            // Panel floor-heating and panel AC targets are offered in
                            // WallAppFunction, Normal and the three gateway modes. GVP and
                            // MainFunction get none of them.
                            if (AddTargetTypeTmp == AddTargetType.WallAppFunction || AddTargetTypeTmp == AddTargetType.Normal || AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayScene || AddTargetTypeTmp == AddTargetType.LinkGatewayLogic)
                            {
                                for (int i = 0; i < (temp as PanelBasic).myPanleFHList.Count; i++)
                                {
                                    if (BackWorkTmp.CancellationPending)
                                    {
                                        break;
                                    }
                                    var PanelFH = (temp as PanelBasic).myPanleFHList[i];
                                    //防止panel禁用使能还添加使能
                                    if (temp is TorrivioMultiFunction && PanelFH.myFHChannelChoose.Count > 0 && PanelFH.myFHChannelChoose[0].Enable != 1)
                                        continue;

                                    AddFunctionToStruct(ref myFunctionListTemp, PanelFH, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.PanelFH);
                                }

                                // Panel ACs are added after all panel floor-heating entries, so
                                // the list shows every floor-heating target of a panel before its
                                // ACs.
                                for (int i = 0; i < (temp as PanelBasic).myPanelACList.Count; i++)
                                {
                                    if (BackWorkTmp.CancellationPending)
                                    {
                                        break;
                                    }
                                    PanelAC PanelAC = (temp as PanelBasic).myPanelACList[i];
                                    // Panel air conditioners are offered only when Enable is
                                    // exactly 1.
                                    if (PanelAC.Enable != 1)
                                        continue;

                                    AddFunctionToStruct(ref myFunctionListTemp, PanelAC, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.PanelAC);
                                }

                            }
                        }
                    }
                    #endregion end舞台灯和DMX512功能

                    #region 干接点窗帘面板
                    else if (temp is DryContactCurtain)
                    {
                        // Dry-contact curtain channels are listed with no enable check, unlike the
                        // light-device curtains above, which need FunctionEnable 1.
                        for (int i = 0; i < (temp as DryContactCurtain).myCurtainChannel.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            CurtainChannel function = (temp as DryContactCurtain).myCurtainChannel[i];
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    #endregion

                    #region 中央处理器空调功能
                    else if (temp is IOU)
                    {
                        // The BusRCU and HotelHost tests are independent ifs, so each adds its own
                        // entries. A device that matches neither reaches only the UV, RS485 and
                        // logic-table sections further down.
                        if (temp is BusRCU)
                        {
                            // A BusRCU's AC functions, and its floor-heating channels after them,
                            // are listed only when FunctionEnable is 1.
                            for (int i = 0; i < (temp as BusRCU).myHVAC.myHVACFunction.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as BusRCU).myHVAC.myHVACFunction[i];
                                if (function.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }

                            #region 地暖功能
                            for (int i = 0; i < (temp as BusRCU).myFHChannel.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as BusRCU).myFHChannel[i];
                                if (function.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            #endregion
                        }
                        if (temp is HotelHost)
                        {
                            // Hotel fan functions also need FunctionEnable 1. They are added
                            // before the hotel scenes and the AC slots.
                            for (int i = 0; i < (temp as HotelHost).myFanFunctionList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as HotelHost).myFanFunctionList[i];
                                if (function.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            // Hotel scene embedding is skipped for the GVP, MainFunction, WallApp
                            // and gateway modes.
                            if (AddTargetTypeTmp != AddTargetType.GVP && AddTargetTypeTmp != AddTargetType.MainFunction && AddTargetTypeTmp != AddTargetType.WallAppFunction && AddTargetTypeTmp != AddTargetType.LinkGateway && AddTargetTypeTmp != AddTargetType.LinkGatewayLogic && AddTargetTypeTmp != AddTargetType.LinkGatewayScene)
                            {
                                //除去场景嵌入处理部分
                                for (int i = 0; i < (temp as HotelHost).myHotelSceneInfo.Count; i++)
                                {
                                    if (BackWorkTmp.CancellationPending)
                                    {
                                        break;
                                    }
                                    var function = (temp as HotelHost).myHotelSceneInfo[i];
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayScene || AddTargetTypeTmp == AddTargetType.MainFunction)//除去场景嵌入处理部分
                            {
                                // AC slots and raw IR codes are produced only for
                                // second-generation hotel hosts. Other hotel hosts add nothing in
                                // this mode block.
                                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    // One AC slot is produced per MaxACCount. A missing slot is
                                    // created with LoopID index plus 1 and stored in myIRACList,
                                    // so later calls find it.
                                    var IRIRACCount = (temp as HotelHost).myIRSender.MaxACCount;
                                    // MaxACCount is read once before the loop. A value of 0
                                    // produces no slots, and only the IR code loop below runs.
                                    for (int i = 0; i < IRIRACCount; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        // A fresh HVACFunction is built on every pass. It is
                                        // discarded when a stored slot with LoopID i plus 1
                                        // already exists, so only a missing slot keeps the new
                                        // object.
                                        HVACFunction function = new HVACFunction(temp.DeviceGuid, temp.ProjectGuid);

                                        if ((temp as HotelHost).myIRSender.myIRACList.Where(p => p.LoopID == i + 1).Count() > 0)
                                        {
                                            function = (temp as HotelHost).myIRSender.myIRACList.Where(p => p.LoopID == i + 1).FirstOrDefault();
                                        }
                                        else
                                        {
                                            function.LoopID = i + 1;
                                            (temp as HotelHost).myIRSender.myIRACList.Add(function);
                                        }

                                        // A slot takes its name from the IR code at the same index
                                        // when one exists. Otherwise only the last slot falls back
                                        // to a default label, and only when its name is blank.
                                        if (i < (temp as HotelHost).myIRSender.NewIRCodes.Count && i < (temp as HotelHost).myIRSender.MaxACCount)
                                            function.Name = (temp as HotelHost).myIRSender.NewIRCodes[i].Name;
                                        else if (i == IRIRACCount - 1)
                                        {
                                            if (function.Name == null || function.Name.Trim() == "")
                                                function.Name = CommonUserControl.ControlCommonCscont.myLanguageList[863].CurrentDisplay;
                                        }
                                        // Example: with MaxACCount 3 and two IR codes, slots 1 and
                                        // 2 take the code names, and slot 3 keeps a non-blank name
                                        // or gets the default label. With MaxACCount 3 and no
                                        // codes, slots 1 and 2 keep whatever name they already
                                        // had.
                                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    for (int i = 0; i < (temp as HotelHost).myIRSender.NewIRCodes.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        // Only IR codes whose IRDeviceID is 4 are listed as direct
                                        // targets; other codes are reached through the AC slots
                                        // above.
                                        if ((temp as HotelHost).myIRSender.NewIRCodes[i].IRDeviceID == 4)
                                        {
                                            IRCode IR = (temp as HotelHost).myIRSender.NewIRCodes[i];
                                            AddFunctionToStruct(ref myFunctionListTemp, IR, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                    }
                                }
                            }
                        }
                        #region 逻辑通用UV功能
                        // The outer test picks hotel host modules, HDL RCUs and the listed IOU
                        // types. The inner test then sends logic-capable devices to generated UVs
                        // and all others to the fixed bands in the else branch.
                        if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(temp.DeviceType) || IOUDeviceTypeList.RENVETOIouDeviceType.Contains(temp.DeviceType))
                        {
                            if (IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(temp.DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeWithLogic.Contains(temp.DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(temp.DeviceType))
                            {
                                // Types in HDLRCUDeviceWithLogicUVRemark list only the UVs stored
                                // in myLogic.myUvList, relabelling those that fall in the fixed
                                // bands. Other logic-capable types get every number from 1 to 253
                                // generated, whether or not a UV is stored for it.
                                if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicUVRemark.Contains(temp.DeviceType))//227 670
                                {
                                    for (int i = 0; i < (temp as IOU).myLogic.myUvList.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        var function = (temp as IOU).myLogic.myUvList[i];
                                        // UV numbers fall into fixed naming bands. 1 to 12 take
                                        // consecutive labels starting at language entry 1881, 13
                                        // to 18 are labelled with their own number, 20 has a
                                        // single label, and 24 to 26 take three labels. Any other
                                        // LoopID is listed as the raw UV function.
                                        if (function.LoopID >= 1 && function.LoopID <= 12)
                                        {
                                            // With UV 1 this reads entry 1881 and with UV 12 it
                                            // reads entry 1892.
                                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1880 + function.LoopID].CurrentDisplay, function.LoopID);
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                        else if (function.LoopID >= 13 && function.LoopID <= 18)
                                        {
                                            // The label offset is LoopID minus 13, so UV 13 uses
                                            // entry 984 and UV 18 uses entry 989.
                                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[984 + function.LoopID - 13].CurrentDisplay + "(" + CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + function.LoopID + ")", (function.LoopID));
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                        else if (function.LoopID == 20)
                                        {
                                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1893].CurrentDisplay, 20);
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                        else if (function.LoopID >= 24 && function.LoopID <= 26)
                                        {
                                            // Band 24 to 26 reads entry 990 plus LoopID minus 24,
                                            // so UV 24 uses 990 and UV 26 uses 992.
                                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[990 + function.LoopID - 24].CurrentDisplay, (function.LoopID));
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                        else
                                        {
                                            // Stored UVs outside the bands, such as 19, 21 to 23
                                            // and 27 upward, are passed as the stored object
                                            // itself instead of a UV made by
                                            // AddSensorBasicSensorEnableUV.
                                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                    }
                                }
                                else
                                {
                                    // SensorBasic is reused across iterations, but every branch
                                    // reassigns it before the null test, so a null from one number
                                    // never carries over to the next.
                                    UniversalFunction SensorBasic = null;
                                    // A byte counter with i < 254 runs 1 to 253, so UV 254 and 255
                                    // are never generated in this branch.
                                    for (byte i = 1; i < 254; i++)
                                    {
                                        // The bands match the stored-UV branch above: 1 to 12, 13
                                        // to 18, 20, and 24 to 26. Numbers outside them, including
                                        // 19 and 21 to 23, fall to the generic label in the else
                                        // branch.
                                        if (i >= 1 && i <= 12)
                                        {
                                            SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1880 + i].CurrentDisplay, i);
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                        else if (i >= 13 && i <= 18)
                                        {
                                            SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[984 + i - 13].CurrentDisplay + "(" + CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + i + ")", i);
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }

                                        else if (i == 20)
                                        {
                                            SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1893].CurrentDisplay, 20);
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }

                                        else if (i >= 24 && i <= 26)
                                        {
                                            SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[990 + i - 24].CurrentDisplay, i);
                                            if (SensorBasic != null)
                                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                        else
                                        {
                                            // Hotel host modules name UVs 202 and 203 specially;
                                            // every other uncovered number gets a generic
                                            // "<label>-<number>" name.
                                            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType) && (i >= 202 && i <= 203))
                                            {
                                                SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1894].CurrentDisplay, 202);
                                                if (SensorBasic != null)
                                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                                SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1895].CurrentDisplay, 203);
                                                if (SensorBasic != null)
                                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                            }
                                            else
                                            {
                                                SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + "-" + i, i);
                                                if (SensorBasic != null)
                                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Devices in the listed families without logic support get only
                                // the fixed UV bands, not the full 1 to 253 range.
                                UniversalFunction SensorBasic = null;
                                // These fixed bands produce 22 UVs: twelve, then six, then UV 20,
                                // then three. Hotel host modules add 202 and 203, for 24 in all,
                                // before null results are dropped. None of these loops checks for
                                // cancellation.
                                for (byte i = 1; i <= 12; i++)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1880 + i].CurrentDisplay, i);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                for (byte i = 13; i <= 18; i++)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[984 + i - 13].CurrentDisplay + "(" + CommonUserControl.ControlCommonCscont.myLanguageList[818].CurrentDisplay + i + ")", i);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }

                                SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1893].CurrentDisplay, 20);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                for (byte i = 24; i <= 26; i++)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[990 + i - 24].CurrentDisplay, i);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(temp.DeviceType))
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1894].CurrentDisplay, 202);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1895].CurrentDisplay, 203);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }

                            }
                        }
                        #endregion
                        #region 485接bus
                        // RS485 bridge entries need both the type-list match and a BusRCU
                        // instance. A null myRS232 or myBusToRS485 adds nothing instead of
                        // throwing.
                        if ((BusRCUDeviceTypeList.HDLRCUDeviceTypeHas485ToBus.Contains(temp.DeviceType)) && temp is BusRCU)
                        {
                            if ((temp as BusRCU).myRS232 != null && (temp as BusRCU).myRS232.myBusToRS485 != null)
                            {
                                for (int i = 0; i < (temp as BusRCU).myRS232.myBusToRS485.Count; i++)
                                {
                                    if (BackWorkTmp.CancellationPending)
                                    {
                                        break;
                                    }
                                    var function = (temp as BusRCU).myRS232.myBusToRS485[i];
                                    // Bus-to-RS485 entries count as configured only when
                                    // FunctionEnable is 88, not 1. Param1 is passed through as the
                                    // target's extra argument.
                                    if (function.FunctionEnable == 88)
                                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, 0, function.Param1);
                                }
                            }
                        }
                        #endregion

                        // Logic-table scanning turns IR output groups into UVs for HDL RCUs with
                        // logic and for second-generation hotel hosts. None of these three nested
                        // loops checks for cancellation, so a large table set is always scanned to
                        // the end.
                        if (BusRCUDeviceTypeList.HDLRCUDeviceTypeWithLogic.Contains(temp.DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(temp.DeviceType))
                        {
                            for (int i = 0; i < (temp as IOU).myLogic.myLogicBlock.Count; i++)
                            {
                                var LogicBlock = (temp as IOU).myLogic.myLogicBlock[i];
                                // Every table of every logic block is examined, in block order and
                                // then table order. The UVs found appear in that order.
                                for (int j = 0; j < LogicBlock.TableList.Count; j++)
                                {
                                    var LogicTableInfo = LogicBlock.TableList[j];
                                    for (int k = 0; k < 4; k++)
                                    {
                                        // Each logic table row is scanned in four 8-byte groups
                                        // starting at offsets 18, 26, 34 and 42. The channel byte
                                        // sits 3 bytes after the group start, for example at 21
                                        // for the first group.
                                        var TempTableNum = 18 + k * 8;
                                        // Only groups whose function byte is NET_IROutput2 count,
                                        // and the length check keeps short tables from being
                                        // indexed past their end.
                                        if (LogicTableInfo.TableInfo.Count > TempTableNum && LogicTableInfo.TableInfo[TempTableNum] == (byte)CommonEnum.IOUTableFunctionBasic.NET_IROutput2)
                                        {
                                            // A group whose function byte matches but whose row is
                                            // too short to hold the channel byte adds nothing. It
                                            // still ends the scan of that row through the break
                                            // below.
                                            if (LogicTableInfo.TableInfo.Count > (TempTableNum + 3))
                                            {
                                                // With a channel byte of 5 and a blank table name,
                                                // the UV is number 5 named '<label>-5'.
                                                var RcuDevcieChannel = LogicTableInfo.TableInfo[TempTableNum + 3];
                                                var tempFunName = CommonUserControl.ControlCommonCscont.myLanguageList[334].CurrentDisplay + "-" + RcuDevcieChannel;
                                                // A non-blank table name replaces the generated
                                                // "<label>-<channel>" name.
                                                if (LogicTableInfo.Name != null && LogicTableInfo.Name.Trim() != "")
                                                    tempFunName = LogicTableInfo.Name;
                                                // The channel byte from the table becomes the UV
                                                // number, so two rows that name the same channel
                                                // produce the same UV number.
                                                var SensorBasic = AddSensorBasicSensorEnableUV(temp, tempFunName, RcuDevcieChannel);
                                                if (SensorBasic != null)
                                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                            }

                                            // Only the first matching group in a row is used; the
                                            // other groups of that row are not examined.
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                    #endregion
                    // One broadcast channel target is added for any light device that has
                    // channels, except in the GVP and MainFunction modes.
                    if ((temp as LightDeviceBasic).myLightDimmerList.Count > 0)
                        if (AddTargetTypeTmp != AddTargetType.GVP && AddTargetTypeTmp != AddTargetType.MainFunction)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastChannel, 259, 255);
                        }

                    // Broadcast scenes need a positive TotalArea and a mode outside GVP,
                    // MainFunction and the three gateway modes.
                    if ((temp as LightDeviceBasic).TotalArea > 0)
                    {
                        if (AddTargetTypeTmp != AddTargetType.GVP && AddTargetTypeTmp != AddTargetType.MainFunction && AddTargetTypeTmp != AddTargetType.LinkGateway && AddTargetTypeTmp != AddTargetType.LinkGatewayScene && AddTargetTypeTmp != AddTargetType.LinkGatewayLogic)
                        {
                            // The loop is inclusive, so MaxSceneCount plus 1 broadcast scene
                            // targets are produced, starting at scene 0.
                            for (int i = 0; i <= (temp as LightDeviceBasic).MaxSceneCount; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                // With MaxSceneCount 12 this passes scene numbers 0 to 12,
                                // thirteen entries, each as the second numeric argument.
                                AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.BroadcastScene, 268, i);
                            }
                        }

                    }
                    //防止场景拼凑数据写入到外接按键里面
                    if (AddTargetTypeTmp != AddTargetType.GVP && AddTargetTypeTmp != AddTargetType.MainFunction && AddTargetTypeTmp != AddTargetType.WallAppFunction && AddTargetTypeTmp != AddTargetType.LinkGateway && AddTargetTypeTmp != AddTargetType.LinkGatewayLogic && AddTargetTypeTmp != AddTargetType.LinkGatewayScene)
                    {
                        var first = true;
                        // The scene step is reached only when the mode is not one of the gateway
                        // modes, so the LinkGatewayScene test inside it can never be true here.
                        if (AddTargetTypeTmp == AddTargetType.LinkGatewayScene)
                            if (ProjectStructTmp.GateWayCommonForMQTTGateway.Equals(CommonFunction.GetProjectMasterGateway(ProjectStructTmp, ""))) //主网关
                            {
                                first = false;
                            }
                        if (first)
                        {
                            // Scenes are listed for every light device that holds any. The order
                            // follows zone and then LoopID, not the order of myLightSceneClass.
                            if ((temp as LightDeviceBasic).myLightSceneClass.Count > 0)
                            {
                                // Scenes are sorted by zone and then by LoopID, so the list
                                // appears grouped by zone. Scenes in zone 0 are skipped.
                                List<LightSceneClass> tmpArrayList = (temp as LightDeviceBasic).myLightSceneClass.OrderBy(p => p.ZoneID).ThenBy(p => p.LoopID).ToList();
                                if (tmpArrayList != null && tmpArrayList.Count > 0)
                                    for (int i = 0; i < tmpArrayList.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        LightSceneClass function = tmpArrayList[i];
                                        if (function.ZoneID < 1)
                                            continue;
                                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                            }
                        }

                    }

                    // Sequences are offered in every mode except GVP, MainFunction and
                    // WallAppFunction. This is wider than the scene rule above, so the gateway
                    // modes can list sequences unless the master-gateway test clears first.
                    if (AddTargetTypeTmp != AddTargetType.GVP && AddTargetTypeTmp != AddTargetType.MainFunction && AddTargetTypeTmp != AddTargetType.WallAppFunction)
                    {
                        var first = true;

                        // In gateway link modes, sequences are left out when the project's MQTT
                        // gateway is the master gateway.
                        if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayScene || AddTargetTypeTmp == AddTargetType.LinkGatewayLogic)
                            if (ProjectStructTmp.GateWayCommonForMQTTGateway.Equals(CommonFunction.GetProjectMasterGateway(ProjectStructTmp, ""))) //主网关>= 256
                            {
                                first = false;
                            }
                        if (first)
                        {
                            if ((temp as LightDeviceBasic).myLightSequenceClass.Count > 0)
                            {
                                // The ordering by zone is required: the per-zone "All" entry is
                                // inserted when the zone number first rises, which assumes zones
                                // arrive in ascending order.
                                List<LightSequenceClass> tmpArrayList = (temp as LightDeviceBasic).myLightSequenceClass.OrderBy(p => p.ZoneID).ThenBy(p => p.LoopID).ToList();
                                if (tmpArrayList.Count > 0)
                                {
                                    // CurrentZone starts at 0 and only rises, so the All check
                                    // runs once per zone. For sorted zones 1, 1, 3 it runs for
                                    // zone 1 and then for zone 3.
                                    byte CurrentZone = 0;
                                    for (int i = 0; i < tmpArrayList.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        LightSequenceClass function = tmpArrayList[i];
                                        if (function.ZoneID < 1)
                                            continue;
                                        if (function.ZoneID > CurrentZone)
                                        {
                                            CurrentZone = function.ZoneID;
                                            // A LoopID 0 "All" sequence is created only for
                                            // display and is not stored on the device. It is
                                            // skipped when the device already holds a LoopID 0
                                            // sequence for that zone.
                                            if ((temp as LightDeviceBasic).myLightSequenceClass.Where(p => p.ZoneID == CurrentZone && p.LoopID == 0).Count() < 1)
                                            {
                                                LightSequenceClass All = new LightSequenceClass(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                                All.ZoneID = CurrentZone;
                                                All.LoopID = 0;
                                                AddFunctionToStruct(ref myFunctionListTemp, All, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                            }
                                        }
                                        // The real sequence follows its zone's All entry. For zone
                                        // 2 with LoopIDs 1 and 2 the order is All (2,0), then
                                        // (2,1), then (2,2). A stored LoopID 0 sequence sorts
                                        // first in its zone and takes the All entry's place.
                                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }

                            // DALI custom sequences are handled for every Dimmer, after the
                            // ordinary sequences. They fall under the same mode and master-gateway
                            // rules because they sit inside the same first test.
                            if (temp is Dimmer)
                            {
                                List<LightSequenceClass> tmpArrayList = (temp as Dimmer).myDALICustomSequence.OrderBy(p => p.ZoneID).ThenBy(p => p.LoopID).ToList();
                                if (tmpArrayList.Count > 0)
                                {
                                    // The zone loop runs only for zone 1, so DALI custom sequences
                                    // always get exactly one "All" entry.
                                    for (byte ZoneID = 1; ZoneID <= 1; ZoneID++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        LightSequenceClass All = new LightSequenceClass(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                        All.ZoneID = ZoneID;
                                        All.LoopID = 0;
                                        AddFunctionToStruct(ref myFunctionListTemp, All, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    // Custom sequences follow the single zone-1 All entry in
                                    // ZoneID and LoopID order. The sort happened before zones were
                                    // forced to 1, so entries first stored in other zones keep
                                    // their earlier positions.
                                    for (int i = 0; i < tmpArrayList.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        LightSequenceClass function = tmpArrayList[i];
                                        // DALI custom sequences are forced into zone 1 on the
                                        // stored objects themselves, so the change persists after
                                        // this call.
                                        if (function.ZoneID != 1)
                                            function.ZoneID = 1;
                                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }
                        }
                    }

                    // Dry-contact keys are direct targets only in LinkGateway, MainFunction and
                    // GVP modes. Normal mode instead gets the shield, status and control entries
                    // in the next section.
                    if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.MainFunction || AddTargetTypeTmp == AddTargetType.GVP)
                    {
                        if (temp is DryContact)
                        {
                            if ((temp as DryContact).myDryContactKey.Count > 0)
                            {
                                for (int i = 0; i < (temp as DryContact).myDryContactKey.Count; i++)
                                {
                                    if (BackWorkTmp.CancellationPending)
                                    {
                                        break;
                                    }
                                    DryContactKey tmp = (temp as DryContact).myDryContactKey[i];
                                    // Dry-contact keys whose function text equals the language
                                    // entry 183 label are treated as unassigned and left out.
                                    if (tmp.strFunction != CommonUserControl.ControlCommonCscont.myLanguageList[183].CurrentDisplay)
                                        AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                    }


                    #region 读写485下面的按键
                    if (temp is DryContact)
                    {
                        // This mirrors the panel button block, but every DryContact in Normal mode
                        // gets all three entries per key and all three all-key entries. There is
                        // no TorrivioMultiFunction exception and no remote-panel exclusion here.
                        if (AddTargetTypeTmp == AddTargetType.Normal)
                        {
                            for (int i = 0; i < (temp as DryContact).myDryContactKey.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                FunctionBasic function = (temp as DryContact).myDryContactKey[i];
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Shield_button);
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_status);
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button);
                            }
                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Shield_button_AllKey, 270, 255);
                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_status_AllKey, 271, 255);
                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Control_button_AllKey, 272, 255);
                        }
                    }
                    #endregion end读写485下面的按键

                    #region RelayDeviceType
                    // Relay HVAC functions are offered only for types in
                    // RelayDeviceTypeSpecial3537, only when the list is not null, and only for
                    // functions with FunctionEnable 1.
                    if (temp is Relay && RelayDeviceTypeList.RelayDeviceTypeSpecial3537.Contains(temp.DeviceType) && (temp as Relay).myHVACFunction != null)
                    {
                        if ((temp as Relay).myHVACFunction.Count > 0)
                        {
                            for (int i = 0; i < (temp as Relay).myHVACFunction.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as Relay).myHVACFunction[i];
                                if (function.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                    }
                    #endregion
                    #region DeviceType.LogicMoudle
                    // Doorbells get six fixed UVs, numbered 1 to 6 and labelled with language
                    // entries 984 to 989 in order, before the model-specific relay channels.
                    if (temp is Doorbell)
                    {
                        var SensorBasic = AddSensorBasicSensorEnableUV((Doorbell)temp, CommonUserControl.ControlCommonCscont.myLanguageList[984].CurrentDisplay, 1);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((Doorbell)temp, CommonUserControl.ControlCommonCscont.myLanguageList[985].CurrentDisplay, 2);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((Doorbell)temp, CommonUserControl.ControlCommonCscont.myLanguageList[986].CurrentDisplay, 3);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((Doorbell)temp, CommonUserControl.ControlCommonCscont.myLanguageList[987].CurrentDisplay, 4);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((Doorbell)temp, CommonUserControl.ControlCommonCscont.myLanguageList[988].CurrentDisplay, 5);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((Doorbell)temp, CommonUserControl.ControlCommonCscont.myLanguageList[989].CurrentDisplay, 6);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);

                        // The model-string check adds two switch relay channels, LoopIDs 1 and 2,
                        // only for the named doorbell models. They are created on the device the
                        // first time they are missing.
                        if (temp.strModel.Contains("MHB.1010") || temp.strModel.Contains("MHBRF.1010"))
                        {
                            // These channels are created as LightRelay, unlike the LightDimmer
                            // objects made for the MS04 modules, although both get Type
                            // LightSwitch. A null strModel throws in the test above and ends the
                            // scan through the catch.
                            for (int i = 1; i <= 2; i++)
                            {
                                LightBasic lightDimmer = null;
                                if (!((temp as Doorbell).myExtendChannels.Where(p => p.LoopID == i).Count() > 0))
                                {
                                    lightDimmer = new LightRelay(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    lightDimmer.LoopID = i;
                                    lightDimmer.Type = CommonEnum.FunctionList.LightSwitch;
                                    (temp as Doorbell).myExtendChannels.Add(lightDimmer);
                                }
                                else
                                {
                                    lightDimmer = (temp as Doorbell).myExtendChannels.Where(p => p.LoopID == i).FirstOrDefault();
                                }
                                AddFunctionToStruct(ref myFunctionListTemp, lightDimmer, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }

                    #endregion
                }
                else if (temp is EnergyModule)
                {
                    #region 电量计
                    // Energy meters are offered only in LinkGateway and GVP modes. Every other
                    // mode returns an empty list for an EnergyModule.
                    if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.GVP)
                    {
                        if ((temp as EnergyModule).myEnergyMeterList.Count > 0)
                        {
                            for (int i = 0; i < (temp as EnergyModule).myEnergyMeterList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as EnergyModule).myEnergyMeterList[i];
                                // Meters qualify only when enabled and their type lies inclusively
                                // between the AC and DC intelligent energy enum values. The same
                                // rule applies to the Modbus and pulse lists below.
                                if (function.FunctionEnable == 1 && function.EnerygyType >= (byte)(CommonEnum.EnerygyType.ACIntelligentEnery) && function.EnerygyType <= (byte)(CommonEnum.EnerygyType.DCIntelligentEnery))
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        if ((temp as EnergyModule).myModbusChannelList.Count > 0)
                        {
                            for (int i = 0; i < (temp as EnergyModule).myModbusChannelList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as EnergyModule).myModbusChannelList[i];
                                if (function.FunctionEnable == 1 && function.EnerygyType >= (byte)(CommonEnum.EnerygyType.ACIntelligentEnery) && function.EnerygyType <= (byte)(CommonEnum.EnerygyType.DCIntelligentEnery))
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        if ((temp as EnergyModule).myPulseChannelList.Count > 0)
                        {
                            for (int i = 0; i < (temp as EnergyModule).myPulseChannelList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as EnergyModule).myPulseChannelList[i];
                                if (function.FunctionEnable == 1 && function.EnerygyType >= (byte)(CommonEnum.EnerygyType.ACIntelligentEnery) && function.EnerygyType <= (byte)(CommonEnum.EnerygyType.DCIntelligentEnery))
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (temp is FanControlModule)
                {
                    #region 风机盘管
                    // Fan channels are listed in stored order with no enable check.
                    if ((temp as FanControlModule).myFanChannelList.Count > 0)
                    {
                        for (int i = 0; i < (temp as FanControlModule).myFanChannelList.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            FunctionBasic function = (temp as FanControlModule).myFanChannelList[i];
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }

                    }
                    #endregion end风机盘管
                }
                else if (temp is CurtainModule)
                {
                    #region 窗帘模块CurtainModule
                    // Every curtain channel of a CurtainModule is listed with no enable check. CM
                    // types then add two fixed UVs, 3 and 100, after the channels.
                    if ((temp as CurtainModule).myCurtainChannel.Count > 0)
                    {
                        for (int i = 0; i < (temp as CurtainModule).myCurtainChannel.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            CurtainChannelBasic function = (temp as CurtainModule).myCurtainChannel[i];
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    // The two CM UVs are added whether or not the module has any curtain channels.
                    if (CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(temp.DeviceType))
                    {
                        var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2558].CurrentDisplay, 3);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1496].CurrentDisplay, 100);
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                    #endregion
                }
                else if (temp is RollerCurtainModule)
                {
                    #region 卷帘窗帘KLT
                    // Roller curtains are listed in stored order with no filter.
                    if ((temp as RollerCurtainModule).myRollerCurtain.Count > 0)
                    {
                        for (int i = 0; i < (temp as RollerCurtainModule).myRollerCurtain.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            CurtainChannel function = (temp as RollerCurtainModule).myRollerCurtain[i];
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    #endregion
                }
                else if (temp is TrietexCurtainModule)
                {
                    #region 卷帘窗帘KLT
                    // Trietex curtains are also listed unfiltered, in stored order.
                    if ((temp as TrietexCurtainModule).myCurtainTrietex.Count > 0)
                    {
                        for (int i = 0; i < (temp as TrietexCurtainModule).myCurtainTrietex.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            TrietexCurtain function = (temp as TrietexCurtainModule).myCurtainTrietex[i];
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    #endregion
                }
                #region 背景音乐_FM_MUTE_音源切换_音量调节15个_Address201-208
                else if (temp is Music)
                {
                    #region musicPannel功能
                    // Music zones come first, then 149 FM UVs, 51 preset UVs, UVs 201 to 211, UV
                    // 213 and UVs 225 to 227. That is 215 UV entries plus one per music module,
                    // before null results are dropped.
                    if ((temp as Music).myMusicModule.Count > 0)
                    {
                        for (int i = 0; i < (temp as Music).myMusicModule.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            var function = (temp as Music).myMusicModule[i];
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    // FM UVs 1 to 149 are labelled by their own number. Preset UVs 150 to 200 are
                    // shown as 0 to 50, for example UV 150 is shown as "-0".
                    for (byte i = 1; i <= 149; i++)
                    {
                        var FMRemark = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2073].CurrentDisplay + "-" + i, i);
                        if (FMRemark != null)
                            AddFunctionToStruct(ref myFunctionListTemp, FMRemark, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                    // The preset label subtracts 150, so UV 175 is shown as '<label>-25' and UV
                    // 200 as '<label>-50'.
                    for (byte i = 150; i <= 200; i++)
                    {
                        var presetsRemark = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2074].CurrentDisplay + "-" + (i - 150), i);
                        if (presetsRemark != null)
                            AddFunctionToStruct(ref myFunctionListTemp, presetsRemark, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                    // UVs 201 to 211 use language entries 2539 to 2546, except UVs 205 to 207,
                    // which use entries 1622 to 1624.
                    var SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2539].CurrentDisplay, 201);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2540].CurrentDisplay, 202);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2541].CurrentDisplay, 203);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2542].CurrentDisplay, 204);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1622].CurrentDisplay, 205);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1623].CurrentDisplay, 206);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[1624].CurrentDisplay, 207);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2543].CurrentDisplay, 208);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2544].CurrentDisplay, 209);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2545].CurrentDisplay, 210);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2546].CurrentDisplay, 211);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);

                    //重启
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[3113].CurrentDisplay, 213);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    // UVs 225 to 227 use entries 3114 to 3116. The numbers 212 and 214 to 224 are
                    // not offered.
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[3114].CurrentDisplay, 225);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[3115].CurrentDisplay, 226);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[3116].CurrentDisplay, 227);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    #endregion
                    #endregion
                }
                else if (temp is HVAC)
                {
                    #region 空调模块功能
                    if ((temp as HVAC).myHVACFunction.Count > 0)
                    {
                        for (int i = 0; i < (temp as HVAC).myHVACFunction.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            FunctionBasic function = (temp as HVAC).myHVACFunction[i];
                            // For HDL HVAC modules, each function's name is overwritten with the
                            // device remark before it is listed, and the change stays on the
                            // stored object.
                            if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(temp.DeviceType))
                            {
                                //通断机地暖站自带主菜单名称和功能名称改变
                                if (function.Name != temp.Remark)
                                    function.Name = temp.Remark;
                            }

                            if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(temp.DeviceType))
                            {
                                // This stops the whole loop at the first function past ValidCount,
                                // so it assumes myHVACFunction is in ascending LoopID order.
                                if (temp is IRACC && function.LoopID > (temp as IRACC).ValidCount)
                                    break;
                            }

                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    // Network-less ZhongHong types add UVs on top of the functions: 97 to 100,
                    // then the temperature-code range. They also get default floor-heating and
                    // fresh-air channels.
                    if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHongWithOutNetwork.Contains(temp.DeviceType))
                    {
                        // This runs 0x61 to 100, that is 97 to 100. Values with no matching branch
                        // keep an empty name.
                        for (byte i = 0x61; i <= 100; i++)
                        {
                            // The loop covers exactly 97, 98, 99 and 100, and each of them has a
                            // branch, so all four get a label.
                            string tmp = "";
                            if (i == 0x61)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[130].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[268].CurrentDisplay;
                            else if (i == 0x62)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[130].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[267].CurrentDisplay;
                            else if (i == 0x63)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[130].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[266].CurrentDisplay;
                            else if (i == 100)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[130].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[133].CurrentDisplay;
                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp, i);
                            if (SensorBasic != null)
                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }

                        // Codes in this range that match none of the named values keep an empty
                        // name but are still passed to AddSensorBasicSensorEnableUV.
                        for (byte i = (int)UVTTemperatureCode.CloseAcTemperatureCode; i <= (int)UVTTemperatureCode.ThirtyTemperatureCode; i++)
                        {
                            string tmp = "";
                            if (i == (int)UVTTemperatureCode.CloseAcTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[133].CurrentDisplay;
                            else if (i == (int)UVTTemperatureCode.TwentyFiveTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-25" + CsConst.TemperatureUnitC;
                            else if (i == (int)UVTTemperatureCode.TwentySixTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-26" + CsConst.TemperatureUnitC;
                            else if (i == (int)UVTTemperatureCode.TwentySevenTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-27" + CsConst.TemperatureUnitC;
                            else if (i == (int)UVTTemperatureCode.TwentyEightTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-28" + CsConst.TemperatureUnitC;
                            else if (i == (int)UVTTemperatureCode.TwentyNineTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-29" + CsConst.TemperatureUnitC;
                            else if (i == (int)UVTTemperatureCode.ThirtyTemperatureCode)
                                tmp = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay + "-30" + CsConst.TemperatureUnitC;
                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp, i);
                            if (SensorBasic != null)
                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                        // A device without a floor-heating or fresh-air channel gets one default
                        // channel, LoopID 1, named after the device, so the Normal mode always has
                        // something to list.
                        if (!((temp as HVAC).myFHChannel.Count > 0))
                        {
                            var FHModuleChannel = new FHModuleChannel(temp.DeviceGuid, temp.ProjectGuid);
                            FHModuleChannel.Name = temp.Remark;
                            FHModuleChannel.LoopID = 1;
                            (temp as HVAC).myFHChannel.Add(FHModuleChannel);
                        }
                        if (!((temp as HVAC).myFreshAirList.Count > 0))
                        {
                            var FreshAirBasic = new FreshAirBasic(temp.DeviceGuid, temp.ProjectGuid);
                            FreshAirBasic.Name = temp.Remark;
                            FreshAirBasic.LoopID = 1;
                            (temp as HVAC).myFreshAirList.Add(FreshAirBasic);
                        }
                        // Floor-heating and fresh-air channels are listed only in Normal mode,
                        // although the defaults above are created on the device in every mode.
                        if (AddTargetTypeTmp == AddTargetType.Normal)
                        {
                            for (int i = 0; i < (temp as HVAC).myFHChannel.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var FHModuleChannel = (temp as HVAC).myFHChannel[i];
                                // In Normal mode each channel is renamed to the device remark, and
                                // the default label is used only when that remark is blank.
                                if (FHModuleChannel.Name == null || FHModuleChannel.Name != temp.Remark)
                                    FHModuleChannel.Name = temp.Remark;
                                if (FHModuleChannel.Name == null || FHModuleChannel.Name.Trim() == "")
                                    FHModuleChannel.Name = CommonUserControl.ControlCommonCscont.myLanguageList[131].CurrentDisplay;
                                AddFunctionToStruct(ref myFunctionListTemp, FHModuleChannel, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                            for (int i = 0; i < (temp as HVAC).myFreshAirList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var FreshAirBasic = (temp as HVAC).myFreshAirList[i];
                                // Fresh-air channels follow the same rename rule as floor heating
                                // but fall back to language entry 130 instead of 131 when the
                                // remark is blank.
                                if (FreshAirBasic.Name == null || FreshAirBasic.Name != temp.Remark)
                                    FreshAirBasic.Name = temp.Remark;
                                if (FreshAirBasic.Name == null || FreshAirBasic.Name.Trim() == "")
                                    FreshAirBasic.Name = CommonUserControl.ControlCommonCscont.myLanguageList[130].CurrentDisplay;
                                AddFunctionToStruct(ref myFunctionListTemp, FreshAirBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }
                    if (HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(temp.DeviceType))
                    {
                        // Relay channels 1 to 3 are created only when the list is completely
                        // empty; a partial list is left as it is.
                        if (!((temp as HVAC).myRelayChannels.Count > 0))
                        {
                            for (int i = 1; i <= 3; i++)
                            {
                                if (!((temp as HVAC).myRelayChannels.Where(p => p.LoopID == i).Count() > 0))
                                {
                                    var LightRelay = new LightRelay(temp.DeviceGuid, temp.ProjectGuid);
                                    LightRelay.LoopID = i;
                                    LightRelay.Type = CommonEnum.FunctionList.LightSwitch;
                                    (temp as HVAC).myRelayChannels.Add(LightRelay);
                                }
                            }
                        }
                        // All relay channels are listed, whether created just now or already
                        // stored, in list order rather than LoopID order.
                        for (int i = 0; i < (temp as HVAC).myRelayChannels.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            var LightRelay = (temp as HVAC).myRelayChannels[i];
                            AddFunctionToStruct(ref myFunctionListTemp, LightRelay, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }

                    }
                    #endregion
                }
                else if (temp is CoolMaster)
                {
                    #region 冷机协议功能
                    // CoolMaster AC functions need FunctionEnable 1.
                    for (int i = 0; i < (temp as CoolMaster).myHVACFunction.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as CoolMaster).myHVACFunction[i];
                        if (function.FunctionEnable == 1)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    #endregion
                }
                else if (temp is FHModule)
                {
                    #region 地暖功能
                    // Each floor-heating channel is added first, and then its mirrored extend
                    // channel is created or renamed. The extend channels are listed later in a
                    // separate pass.
                    for (int i = 0; i < (temp as FHModule).myFHChannel.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        FunctionBasic tmp = (temp as FHModule).myFHChannel[i];
                        AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);

                        // Every floor-heating channel keeps a mirrored switch extend channel with
                        // the same LoopID and name. It is created the first time and renamed on
                        // later calls.
                        if (!((temp as FHModule).myExtendChannels.Where(p => p.LoopID == tmp.LoopID).Count() > 0))
                        {
                            // The mirror is a plain LightBasic, not a LightRelay or LightDimmer.
                            var lightDimmer = new LightBasic(temp.DeviceGuid, temp.ProjectGuid);
                            lightDimmer.LoopID = tmp.LoopID;
                            lightDimmer.Name = tmp.Name;
                            lightDimmer.Type = CommonEnum.FunctionList.LightSwitch;
                            (temp as FHModule).myExtendChannels.Add(lightDimmer);
                        }
                        else
                        {
                            var lightDimmer = (temp as FHModule).myExtendChannels.Where(p => p.LoopID == tmp.LoopID).FirstOrDefault();
                            lightDimmer.Name = tmp.Name;
                        }
                    }
                    // This pass lists every extend channel on the module, including any that have
                    // no matching floor-heating channel, and it has no cancellation check.
                    for (int i = 0; i < (temp as FHModule).myExtendChannels.Count; i++)
                    {
                        var lightDimmer = (temp as FHModule).myExtendChannels[i];
                        AddFunctionToStruct(ref myFunctionListTemp, lightDimmer, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                    // UVs 1 to 7 share the entry-1231 label prefix, each followed by a different
                    // state text.
                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strONOFF, 1);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeNormal, 2);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeDay, 3);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeNight, 4);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeAway, 5);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeTimer, 6);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), CommonUserControl.ControlCommonCscont.myLanguageList[1231].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFloor_heating + "/" + CommonUserControl.ControlCommonCscont.strFloor_cooling, 7);
                    if (SensorBasic != null)
                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    // Zone flags use zone times 10 plus 1 to 7, so zone 1 gives 11 to 17 and zone
                    // 6 gives 61 to 67.
                    for (int i = 1; i <= 6; i++)
                    {
                        // For zone 2 the seven flags are UVs 21 to 27, named '2-<label>-<state>'.
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strONOFF, (byte)(i * 10 + 1));
                        if (SensorBasic != null)

                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeNormal, (byte)(i * 10 + 2));
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeDay, (byte)(i * 10 + 3));
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeNight, (byte)(i * 10 + 4));
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeAway, (byte)(i * 10 + 5));
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFHModeTimer, (byte)(i * 10 + 6));
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.strFloor_heating + "/" + CommonUserControl.ControlCommonCscont.strFloor_cooling, (byte)(i * 10 + 7));
                        if (SensorBasic != null)
                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        for (int j = 6; j <= 30; j++)
                        {
                            // Setpoint UVs pack 25 temperatures per zone from 70 upward. Zone 1 at
                            // 6 °C is 70, zone 1 at 30 °C is 94, and zone 6 at 30 °C is 219, which
                            // stays below 256.
                            SensorBasic = AddSensorBasicSensorEnableUV((temp as FHModule), i + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[960].CurrentDisplay + "-" + j + CsConst.TemperatureUnitC, (byte)((i - 1) * 25 + 70 + j - 6));
                            // Zone 2 therefore runs 95 to 119 and zone 6 runs 195 to 219. No
                            // setpoint overlaps the zone flags, which stop at 67.
                            if (SensorBasic != null)
                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    #endregion
                }
                else if (temp is IRSenderBasic || Sensor_7In1DeviceTypeList.RENVETOSpecialSensor.Contains(temp.DeviceType))
                {
                    // Special sensors in the RENVETOSpecialSensor list enter this block even if
                    // they are not SensorBasic, but they skip the IR key UVs, which need the
                    // SensorBasic cast.
                    if (temp is SensorBasic || Sensor_7In1DeviceTypeList.RENVETOSpecialSensor.Contains(temp.DeviceType))
                    {
                        // The key range runs from IRKeyStartCode to IRKeyEndCode inclusive, so
                        // every key number gets one UV even when no remark is stored for it.
                        if (!Sensor_7In1DeviceTypeList.RENVETOSpecialSensor.Contains(temp.DeviceType))
                        {
                            for (byte i = (byte)UVCode.IRKeyStartCode; i <= (int)UVCode.IRKeyEndCode; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var tmp = CommonUserControl.ControlCommonCscont.myLanguageList[334].CurrentDisplay + "-" + i;
                                // A non-blank UV remark replaces the generated "<label>-<number>"
                                // name. If there are several remarks for the same UVID, the first
                                // one wins.
                                if ((temp as SensorBasic).myUVRemark.Count > 0 && (temp as SensorBasic).myUVRemark.Where(p => p.UVID == i && !string.IsNullOrEmpty(p.Remark)).Count() > 0)
                                {
                                    var UVRemark = (temp as SensorBasic).myUVRemark.Where(p => p.UVID == i && !string.IsNullOrEmpty(p.Remark)).FirstOrDefault();
                                    if (UVRemark.Remark != null && UVRemark.Remark.Trim() != "")
                                        tmp = UVRemark.Remark;
                                }
                                // With no remark for the key, UV 12 is named '<label>-12'. A
                                // non-blank remark replaces that whole name.
                                var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), tmp, i);
                                if (SensorBasic != null)

                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }


                        // Sensor reading targets are offered only in the three gateway modes and
                        // GVP. Normal, MainFunction and WallAppFunction get none of them.
                        if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayScene || AddTargetTypeTmp == AddTargetType.LinkGatewayLogic || AddTargetTypeTmp == AddTargetType.GVP)
                        {

                            // The family tests form one else-if chain, so a type that belongs to
                            // several families gets only the first family's readings. Inside the
                            // mini-sensor family, temperature is tested on its own, apart from the
                            // IR, microwave, humidity, MASLA and UL sub-chain.
                            if (Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (Sensor_MiniDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    // Each sensor reading target is added only if no cancellation
                                    // is pending, so a cancelled job stops adding even inside this
                                    // straight-line block.
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                }
                                // IR mini sensors add light and a PIR reading with argument 1. The
                                // later sub-families are skipped once this one matches.
                                if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PIR, 291, 1);
                                }
                                else if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                    // Microwave mini sensors pass 3 as the PIR argument where IR
                                    // mini sensors pass 1. They also add dry contacts 1 and 2.
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PIR, 291, 3);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 2);
                                }
                                else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Humidity, 278, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 2);
                                }
                                else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(temp.DeviceType))
                                {
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 2);
                                }
                                else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PIR, 291, 1);
                                }
                            }
                            else if (Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType.Contains(temp.DeviceType))
                            {
                                // 12-in-1 sensors always add five readings in this order:
                                // temperature, light, PIR, and dry contacts 1 and 2.
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PIR, 291, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 2);
                            }
                            else if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceType.Contains(temp.DeviceType) || Sensor_8In1DeviceTypeList.RENVETO8in1DeviceType.Contains(temp.DeviceType))
                            {
                                // 7-in-1 and 8-in-1 sensors share this block. Human-sensor 7-in-1
                                // models swap the PIR entry for a human-presence entry with the
                                // same argument 3.
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(temp.DeviceType))
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Human, 296, 3);
                                    else
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PIR, 291, 3);
                                }

                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 2);
                            }
                            else if (Sensor_7In1DeviceTypeList.RENVETOSpecialSensor.Contains(temp.DeviceType))
                            {
                                // Special sensors get seven environmental readings and no dry
                                // contacts.
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Humidity, 278, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_TVOC, 280, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PM25, 281, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PM10, 295, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_CO2, 282, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_HCHO, 297, 1);
                            }
                            else if (Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(temp.DeviceType))
                            {
                                // MSOUT sensors add humidity between light and the two dry
                                // contacts.
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Humidity, 278, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, 2);
                            }
                            else if (Sensor_MSPUDeviceTypeList.HDLMSPUSenserDeviceTypeList.Contains(temp.DeviceType))
                            {
                                // MSPU sensors add only temperature, light and PIR.
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Light, 279, 1);
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PIR, 291, 1);
                            }
                            else if (AirkitSensorDeviceTypeList.AllAirkitSensorDeviceTypeList.Contains(temp.DeviceType))
                            {
                                // Multi-group air sensors repeat their readings once per group and
                                // pass the group number as the argument. Other air sensors always
                                // pass 1.
                                if (AirkitSensorDeviceTypeList.RENVETOAirQualitySensorWithMoreGroupsSensorDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    // A group count of 0 is treated as one group, so a multi-group
                                    // air sensor always exposes at least group 1.
                                    var AGCount = (temp as AirkitSensor).SensorGroupCount;
                                    if (AGCount == 0)
                                        AGCount = 1;
                                    // With SensorGroupCount 3 this adds temperature, PM2.5 and
                                    // humidity for groups 1, 2 and 3. The listed families also get
                                    // CO2 and either PM10 or TVOC for each group.
                                    for (int i = 1; i <= AGCount; i++)
                                    {
                                        if (!BackWorkTmp.CancellationPending)
                                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, (byte)i);
                                        if (!BackWorkTmp.CancellationPending)
                                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PM25, 281, (byte)i);
                                        if (!BackWorkTmp.CancellationPending)
                                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Humidity, 278, (byte)i);
                                        if (AirkitSensorDeviceTypeList.RENVETOHaylinHeykeSensorDeviceTypeList.Contains(temp.DeviceType) || AirkitSensorDeviceTypeList.RENVETOAirQualitySensorWithPM10DeviceTypeList.Contains(temp.DeviceType))
                                        {
                                            if (!BackWorkTmp.CancellationPending)
                                                AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_CO2, 282, (byte)i);
                                            // The CO2 entry is added for both listed families; the
                                            // PM10 list decides whether the extra reading is PM10
                                            // or TVOC.
                                            if (!BackWorkTmp.CancellationPending)
                                                if (AirkitSensorDeviceTypeList.RENVETOAirQualitySensorWithPM10DeviceTypeList.Contains(temp.DeviceType))
                                                {
                                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PM10, 295, (byte)i);
                                                }
                                                else
                                                {
                                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_TVOC, 280, (byte)i);
                                                }
                                        }
                                    }
                                }
                                else
                                {
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Temperature, 277, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PM25, 281, 1);
                                    if (!BackWorkTmp.CancellationPending)
                                        AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Humidity, 278, 1);
                                    // Single-group air sensors follow the same family rule with
                                    // group 1 only.
                                    if (AirkitSensorDeviceTypeList.RENVETOHaylinHeykeSensorDeviceTypeList.Contains(temp.DeviceType) || AirkitSensorDeviceTypeList.RENVETOAirQualitySensorWithPM10DeviceTypeList.Contains(temp.DeviceType))
                                    {
                                        if (!BackWorkTmp.CancellationPending)
                                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_CO2, 282, 1);
                                        if (!BackWorkTmp.CancellationPending)
                                            if (AirkitSensorDeviceTypeList.RENVETOAirQualitySensorWithPM10DeviceTypeList.Contains(temp.DeviceType))
                                            {
                                                AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_PM10, 295, 1);
                                            }
                                            else
                                            {
                                                AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_TVOC, 280, 1);
                                            }
                                    }

                                }
                            }
                            else if (MillimeterWaveDeviceTypeList.AllMillimeterWaveDeviceTypeList.Contains(temp.DeviceType))
                            {
                                // Millimetre-wave sensors add one reading and no sensor UVs.
                                if (!BackWorkTmp.CancellationPending)
                                    AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Millimeter, 283, 1);
                            }

                            #region 站台传感器
                        }
                        // The sensor UV numbers count down from 255 in every family: 255 is added
                        // only where temperature exists, and 254 is always included when any are
                        // added.
                        if (Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(temp.DeviceType))
                        {
                            // Unlike the readings above, these sensor UVs are added in every mode,
                            // because this block sits outside the gateway and GVP test.
                            if (Sensor_MiniDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[643].CurrentDisplay, 255);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            // Within mini sensors, the IR, microwave, humidity, MASLA and UL tests
                            // form an else-if chain, so only the first matching sub-family adds
                            // its UVs.
                            if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[645].CurrentDisplay, 253);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    // Microwave mini sensors use 254, 252, 251 and 250, and skip
                                    // 253.
                                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[652].CurrentDisplay, 252);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    // Humidity mini sensors use 254, 253, 251 and 250, with the UV
                                    // 253 label taken from entry 653.
                                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[653].CurrentDisplay, 253);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    // MASLA sensors follow the humidity pattern but label UV 253
                                    // from entry 654.
                                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[654].CurrentDisplay, 253);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(temp.DeviceType))
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    // UL sensors get only UVs 254 and 252.
                                    var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    if (!BackWorkTmp.CancellationPending)
                                    {
                                        SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[646].CurrentDisplay, 252);
                                        if (SensorBasic != null)
                                            AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    }
                                }
                            }
                        }
                        else if (Sensor_MSPUDeviceTypeList.HDLMSPUSenserDeviceTypeList.Contains(temp.DeviceType))
                        {
                            // MSPU sensors use 255 down to 251, with UV 251 labelled from entry
                            // 1215 instead of 647.
                            if (!BackWorkTmp.CancellationPending)
                            {

                                UniversalFunction SensorBasic = null;
                                // Wireless MSPU sensors leave out UV 255.
                                if (!Sensor_MSPUDeviceTypeList.SensorsWirelessDeviceTypeList.Contains(temp.DeviceType))
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[643].CurrentDisplay, 255);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[645].CurrentDisplay, 253);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[646].CurrentDisplay, 252);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[1215].CurrentDisplay, 251);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        else if (Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType.Contains(temp.DeviceType))
                        {
                            // 12-in-1 sensors take the full run from 255 down to 250 with no gaps.
                            if (!BackWorkTmp.CancellationPending)
                            {
                                var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[643].CurrentDisplay, 255);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[645].CurrentDisplay, 253);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[646].CurrentDisplay, 252);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        else if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceType.Contains(temp.DeviceType))
                        {
                            // 7-in-1 sensors use 255, 254, 253, 251 and 250, skipping 252.
                            if (!BackWorkTmp.CancellationPending)
                            {
                                var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[643].CurrentDisplay, 255);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    var tmp7in1 = CommonUserControl.ControlCommonCscont.myLanguageList[645].CurrentDisplay;
                                    // Human-sensor 7-in-1 models use a different label for UV 253.
                                    if (Sensor_7In1DeviceTypeList.RENVETO7in1DeviceTypeHumanSensor.Contains(temp.DeviceType))
                                        tmp7in1 = CommonUserControl.ControlCommonCscont.myLanguageList[2625].CurrentDisplay;

                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), tmp7in1, 253);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }

                            }
                        }
                        else if (Sensor_8In1DeviceTypeList.RENVETO8in1DeviceType.Contains(temp.DeviceType))
                        {
                            // 8-in-1 sensors use the same numbers and labels as ordinary 7-in-1
                            // sensors: 255 to 250 without 252.
                            if (!BackWorkTmp.CancellationPending)
                            {
                                var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[643].CurrentDisplay, 255);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[645].CurrentDisplay, 253);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        else if (Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(temp.DeviceType))
                        {
                            // MSOUT sensors use all six numbers from 255 to 250, labelling 253 and
                            // 252 from entries 653 and 652.
                            if (!BackWorkTmp.CancellationPending)
                            {
                                var SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[643].CurrentDisplay, 255);
                                if (SensorBasic != null)
                                    AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[644].CurrentDisplay, 254);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[653].CurrentDisplay, 253);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[652].CurrentDisplay, 252);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[647].CurrentDisplay, 251);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    SensorBasic = AddSensorBasicSensorEnableUV((temp as SensorBasic), CommonUserControl.ControlCommonCscont.myLanguageList[648].CurrentDisplay, 250);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        #endregion

                        #region 三基色无卡片传感器Sensor_12In1
                        // 12-in-1 sensors also list their relay entries, with no enable check.
                        if (temp is Sensor_12In1)
                        {
                            if ((temp as Sensor_12In1).myRelayInfo.Count > 0)
                            {
                                for (int i = 0; i < (temp as Sensor_12In1).myRelayInfo.Count; i++)
                                {
                                    if (BackWorkTmp.CancellationPending)
                                    {
                                        break;
                                    }
                                    var function = (temp as Sensor_12In1).myRelayInfo[i];
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        #endregion
                    }
                    // New IR modules list AC slots, UVs and sequences. All other IR senders list
                    // enabled code-library entries instead.
                    if (HDLIRSenderDeviceType.HDNewIrModuleDeviceTypeLists.Contains(temp.DeviceType))
                    {
                        #region 空调功能
                        // Only FourChannelIRSender instances get slots, UVs and sequences here. A
                        // new-module type of any other class adds nothing in this branch.
                        if (temp is FourChannelIRSender)
                        {
                            var FourChannelIRSenderCount = ((temp as FourChannelIRSender).MaxACCount);
                            // Models in the 1303 list get one AC slot beyond MaxACCount. That
                            // extra slot can never take an IR code name, because the name check is
                            // bounded by MaxACCount, so it falls to the default label.
                            if (HDLIRSenderDeviceType.RENVETONewIRModuleDeviceType1303.Contains(temp.DeviceType))
                                FourChannelIRSenderCount++;
                            // Example: a 1303-list model with MaxACCount 2 gets three slots. Slots
                            // 1 and 2 can take IR code names, and slot 3 gets the default label
                            // when its name is blank.
                            for (int i = 0; i < FourChannelIRSenderCount; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                HVACFunction function = new HVACFunction(temp.DeviceGuid, temp.ProjectGuid);
                                if ((temp as FourChannelIRSender).myIRACList.Where(p => p.LoopID == i + 1).Count() > 0)
                                {
                                    function = (temp as FourChannelIRSender).myIRACList.Where(p => p.LoopID == i + 1).FirstOrDefault();
                                }
                                else
                                {
                                    function.LoopID = i + 1;
                                    (temp as FourChannelIRSender).myIRACList.Add(function);
                                }

                                // Both bounds apply, so an IR code at an index of MaxACCount or
                                // above never names a slot, even when NewIRCodes is longer.
                                if (i < (temp as FourChannelIRSender).NewIRCodes.Count && i < (temp as FourChannelIRSender).MaxACCount)
                                    function.Name = (temp as FourChannelIRSender).NewIRCodes[i].Name;
                                else if (i == FourChannelIRSenderCount - 1)
                                {
                                    if (function.Name == null || function.Name.Trim() == "")
                                        function.Name = CommonUserControl.ControlCommonCscont.myLanguageList[863].CurrentDisplay;
                                }
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                            #endregion

                            #region 四通道的双地址类型红外远程器
                            for (int i = 0; i < (temp as FourChannelIRSender).myUVList.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as FourChannelIRSender).myUVList[i];
                                // A four-channel UV is listed only when its config has at least 5
                                // bytes, byte 4 is between 1 and MaxIRDevice plus 1, and byte 3 is
                                // 1 or 2. The name is regenerated from the device every time.
                                if (function.FourChannelIRUVConfig.Count > 4 && function.FourChannelIRUVConfig[4] >= 1 && function.FourChannelIRUVConfig[4] <= (temp as FourChannelIRSender).MaxIRDevice + 1 && (function.FourChannelIRUVConfig[3] == 1 || function.FourChannelIRUVConfig[3] == 2))
                                {
                                    function.Name = function.GetFourChannelIRSenderUVRemark((FourChannelIRSender)temp);
                                    // With MaxIRDevice 3, a config whose byte 4 is 4 and byte 3 is
                                    // 2 passes. A byte 4 of 5, or a byte 3 of 0, fails.
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            // Universal sequences need FunctionEnable 1.
                            for (int i = 0; i < (temp as FourChannelIRSender).myUniversalSequence.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                var function = (temp as FourChannelIRSender).myUniversalSequence[i];
                                if (function.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            #endregion

                            // Raw IR codes with IRDeviceID 4 are listed only in LinkGateway,
                            // LinkGatewayScene and MainFunction modes, the same rule as for
                            // second-generation hotel hosts.
                            if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayScene || AddTargetTypeTmp == AddTargetType.MainFunction)
                            {
                                // Models in the 729 list do not expose raw IR codes as direct
                                // targets.
                                if (!HDLIRSenderDeviceType.RENVETONewIRModuleDevuceType729.Contains(temp.DeviceType))
                                {
                                    for (int i = 0; i < (temp as FourChannelIRSender).NewIRCodes.Count; i++)
                                    {
                                        if (BackWorkTmp.CancellationPending)
                                        {
                                            break;
                                        }
                                        if ((temp as FourChannelIRSender).NewIRCodes[i].IRDeviceID == 4)
                                        {
                                            IRCode IR = (temp as FourChannelIRSender).NewIRCodes[i];
                                            AddFunctionToStruct(ref myFunctionListTemp, IR, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //新老的485除传感器外都可以添加码库 不会添加到传感器是因为传感器485协议没有红外命令 拿查不到命令 所以传感器屏蔽了码库添加
                        if (!Sensor_7In1DeviceTypeList.RENVETOSpecialSensor.Contains(temp.DeviceType))
                        {
                            // The sensor exclusion stays here because those sensors have no IR
                            // commands over 485, so code-library entries for them could not be
                            // resolved.
                            for (int i = 0; i < (temp as IRSenderBasic).IRCodes.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                IRCode IR = (temp as IRSenderBasic).IRCodes[i];
                                // Older IR senders list every enabled entry in IRCodes whatever
                                // its IRDeviceID, unlike the new modules, which take only
                                // IRDeviceID 4.
                                if (IR.FunctionEnable == 1)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, IR, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                    }

                }
                else if (temp is RS232)
                {
                    #region 新风模块
                    // RS232 devices add bridge entries first, then curtains, ACs, floor heating,
                    // fresh air and the type-specific extras. Bridge entries follow the RS485
                    // rule: FunctionEnable 88, with Param1 as the extra argument.
                    for (int i = 0; i < (temp as RS232).myBusToRS232.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as RS232).myBusToRS232[i];
                        if (function.FunctionEnable == 88)
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid, 0, function.Param1);
                    }

                    #endregion

                    #region 窗帘模块
                    for (int i = 0; i < (temp as RS232).myCurtainList.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        // Curtains of types outside RS232DeviceListHasCurtainCount are listed
                        // whatever their FunctionEnable value.
                        var function = (temp as RS232).myCurtainList[i];
                        // For device types that track a curtain count, disabled curtains are
                        // skipped; other RS232 devices list every curtain.
                        if (Rs232DeviceTypeList.RS232DeviceListHasCurtainCount.Contains(temp.DeviceType) && function.FunctionEnable != 1)
                            continue;
                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                    #endregion
                    // Each enabled AC is added and, for types in the 1149 list, copied straight
                    // into the floor-heating list. The floor-heating loop runs after this one, so
                    // it sees those copies.
                    for (int i = 0; i < (temp as RS232).myHVACFunction.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        FunctionBasic tmp = (temp as RS232).myHVACFunction[i];
                        if (tmp.FunctionEnable == 1)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            // On these models, floor-heating channel data is reused from the AC
                            // object. Each enabled AC channel makes sure a matching floor-heating
                            // channel exists, then copies its enable flag, name and third-party
                            // config onto it.
                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1149.Contains(temp.DeviceType))
                            {
                                if (!((temp as RS232).myFHChannel.Where(p => p.LoopID == tmp.LoopID).Count() > 0))
                                {
                                    var function = new FHModuleChannel(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    function.LoopID = tmp.LoopID;
                                    (temp as RS232).myFHChannel.Add(function);
                                }
                                //空调和地暖通道功能复用,250引擎V1版本使用010c指令与V2板的0116联合使用，故取这一块值
                                //V1板空调对象的通道1和2功能就是地暖阀门，02数据对象为复用对象
                                //V1方案计算出第1和2通道没有空调功能，就需要将0116对象的通道1和2的地暖阀门复制到01地暖阀门功能和名称，否则画面初始化时没有功能
                                if ((temp as RS232).myFHChannel.Where(p => p.LoopID == tmp.LoopID).Count() > 0)
                                {
                                    var function = (temp as RS232).myFHChannel.Where(p => p.LoopID == tmp.LoopID).FirstOrDefault();
                                    function.FunctionEnable = tmp.FunctionEnable;
                                    function.Name = tmp.Name;
                                    // After this the floor-heating channel holds the AC's enable
                                    // flag, name and configuration bytes. An AC with
                                    // FunctionEnable 1 therefore always makes its mirror listable
                                    // in the next loop.
                                    function.ThirdPartConfig.Clear();
                                    for (int j = 0; j < tmp.ThirdPartConfig.Count; j++)
                                        function.ThirdPartConfig.Add(tmp.ThirdPartConfig[j]);
                                }
                            }
                        }
                    }
                    for (int i = 0; i < (temp as RS232).myFHChannel.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        FunctionBasic tmp = (temp as RS232).myFHChannel[i];
                        if (tmp.FunctionEnable == 1)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    // SH5106BG devices add three more AC lists, each filtered on FunctionEnable 1,
                    // after the floor heating and before fresh air.
                    if (temp is SH5106BG)
                    {
                        for (int i = 0; i < (temp as SH5106BG).myHVACFunction2.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            FunctionBasic tmp = (temp as SH5106BG).myHVACFunction2[i];
                            if (tmp.FunctionEnable == 1)
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                        for (int i = 0; i < (temp as SH5106BG).myHVACFunction3.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            FunctionBasic tmp = (temp as SH5106BG).myHVACFunction3[i];
                            if (tmp.FunctionEnable == 1)
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                        for (int i = 0; i < (temp as SH5106BG).myHVACFunction4.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            FunctionBasic tmp = (temp as SH5106BG).myHVACFunction4[i];
                            if (tmp.FunctionEnable == 1)
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }
                    // Fresh-air functions need FunctionEnable 1.
                    for (int i = 0; i < (temp as RS232).myFreshAirList.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        FreshAirBasic tmp = (temp as RS232).myFreshAirList[i];
                        if (tmp.FunctionEnable == 1)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    // RelayChannels is read only after ReSetRelayChannels has run, so the listed
                    // relays are whatever that call leaves in the list.
                    if (Rs232DeviceTypeList.RS232WithOtherRelaySettingDeviceTypeList.Contains(temp.DeviceType))
                    {
                        (temp as RS232).ReSetRelayChannels();
                        for (int i = 0; i < (temp as RS232).RelayChannels.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            var lightSwitch = (temp as RS232).RelayChannels[i];
                            AddFunctionToStruct(ref myFunctionListTemp, lightSwitch, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(temp.DeviceType))
                    {
                        // For example, UV 103 takes the name of fresh-air LoopID 4 when that name
                        // is non-blank. Otherwise it is '<label>-103'.
                        for (byte i = 100; i <= 105; i++)
                        {
                            var tmp = CommonUserControl.ControlCommonCscont.myLanguageList[334].CurrentDisplay + "-" + i;
                            // UVs 100 to 105 take the names of fresh-air LoopIDs 1 to 6 when these
                            // are set, for example UV 100 uses LoopID 1.
                            if ((temp as RS232).myFreshAirList.Count > 0 && (temp as RS232).myFreshAirList.Where(p => p.LoopID == i - 99).Count() > 0)
                            {
                                var FreshAirBasic = (temp as RS232).myFreshAirList.Where(p => p.LoopID == i - 99).FirstOrDefault();
                                if (FreshAirBasic.Name != null && FreshAirBasic.Name.Trim() != "")
                                    tmp = FreshAirBasic.Name;
                            }
                            var SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp, i);
                            if (SensorBasic != null)
                            {
                                AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                            }
                        }
                    }
                    // Humidity UVs are added only for types in RS232SpecialWithThirdPardHumidity,
                    // in myHumidityFunction order.
                    if (Rs232DeviceTypeList.RS232SpecialWithThirdPardHumidity.Contains(temp.DeviceType))
                    {
                        for (int i = 0; i < (temp as RS232).myHumidityFunction.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            HumidityFunction tmp = (temp as RS232).myHumidityFunction[i];
                            // Humidity functions 1, 2 and 3 map to UV pairs 201 and 202, 203 and
                            // 204, and 205 and 206. Any other LoopID adds nothing.
                            if (tmp.LoopID == 1)
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    var SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp.Name + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[3049].CurrentDisplay, 201);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp.Name + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[3050].CurrentDisplay, 202);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            else if (tmp.LoopID == 2)
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    // A LoopID 2 function named "Bath" gives UV 203 named
                                    // "Bath-<entry 845>-<entry 3049>" and UV 204 named
                                    // "Bath-<entry 845>-<entry 3050>".
                                    var SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp.Name + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[3049].CurrentDisplay, 203);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp.Name + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[3050].CurrentDisplay, 204);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            else if (tmp.LoopID == 3)
                            {
                                if (!BackWorkTmp.CancellationPending)
                                {
                                    var SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp.Name + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[3049].CurrentDisplay, 205);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                    SensorBasic = AddSensorBasicSensorEnableUV(temp, tmp.Name + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[845].CurrentDisplay + "-" + CommonUserControl.ControlCommonCscont.myLanguageList[3050].CurrentDisplay, 206);
                                    if (SensorBasic != null)
                                        AddFunctionToStruct(ref myFunctionListTemp, SensorBasic, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                    }
                    // Water-quality sensors are added last for RS232 devices, after every AC,
                    // curtain and UV entry.
                    if (Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(temp.DeviceType))
                    {
                        for (int i = 0; i < (temp as RS232).mySensorList.Count; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            var function = (temp as RS232).mySensorList[i];
                            // Only the listed water-quality sensor types are offered; other
                            // entries in mySensorList are ignored.
                            if (function.Type == CommonEnum.FunctionList.WaterTemperature || function.Type == CommonEnum.FunctionList.PHSensor || function.Type == CommonEnum.FunctionList.OxygenSaturationSensor || function.Type == CommonEnum.FunctionList.OxygenConcentrationSensor || function.Type == CommonEnum.FunctionList.AmmoniaNitrogenSensor || function.Type == CommonEnum.FunctionList.NitriteSensor)
                                AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                }
                else if (temp is RS232ModbusCommonAC)
                {
                    for (int i = 0; i < (temp as RS232ModbusCommonAC).ModbusDevice.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as RS232ModbusCommonAC).ModbusDevice[i];
                        // Modbus ACs are listed only for third-party addresses 1 to 254.
                        if (function.ThirdPartACAddress >= 1 && function.ThirdPartACAddress <= 254)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                }
                else if (temp is Logic)
                {
                    // Logic modules list every stored UV with no filter.
                    for (int i = 0; i < (temp as Logic).myUvList.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as Logic).myUvList[i];
                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                }
                else if (temp is BusWallapp)
                {
                    // BusWallapp devices offer eight dry-contact readings, 1 to 8, but only in
                    // LinkGateway mode and only for types in WallappDeviceTypeList. Every other
                    // case returns an empty list.
                    if (AddTargetTypeTmp == AddTargetType.LinkGateway && BusWallappDeviceTypeList.WallappDeviceTypeList.Contains(temp.DeviceType))
                    {
                        for (byte i = 1; i <= 8; i++)
                        {
                            if (BackWorkTmp.CancellationPending)
                            {
                                break;
                            }
                            AddFunctionToStruct(ref myFunctionListTemp, null, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Sensor_Drycontact, 285, i);
                        }
                    }
                }
                else if (temp is GateWayCommon)
                {
                    // Gateway scenes, security entries and driver-bus functions are offered only
                    // outside LinkGateway, GVP, MainFunction, LinkGatewayScene and
                    // LinkGatewayLogic. The base lights at the end are listed in every mode.
                    if (AddTargetTypeTmp != AddTargetType.LinkGateway && AddTargetTypeTmp != AddTargetType.GVP && AddTargetTypeTmp != AddTargetType.MainFunction && AddTargetTypeTmp != AddTargetType.LinkGatewayScene && AddTargetTypeTmp != AddTargetType.LinkGatewayLogic)
                    {
                        var first = true;
                        // Gateway scenes and security entries are left out when the project's MQTT
                        // gateway is the master gateway.
                        if (ProjectStructTmp.GateWayCommonForMQTTGateway.Equals(CommonFunction.GetProjectMasterGateway(ProjectStructTmp, ""))) //主网关
                        {
                            first = false;
                        }

                        if (first)
                        {
                            // Scenes are listed in stored order, so a scene number above 255 or a
                            // deleted scene leaves no gap marker.
                            for (int i = 0; i < (temp as GateWayCommon).SceneLists.objects.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                GateWayCommon.sceneObj SceneLists = (temp as GateWayCommon).SceneLists.objects[i];
                                // Deleted scenes and scene numbers above 255 are excluded.
                                if (!SceneLists.isDelete && SceneLists.SceneNo <= 255)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, SceneLists, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                            for (int i = 0; i < (temp as GateWayCommon).SecurityLists.objects.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                GateWayCommon.SecurityObject SecurityObject = (temp as GateWayCommon).SecurityLists.objects[i];

                                // Security entries flagged isDeleteLogic are skipped. There is no
                                // number limit like the one for scenes.
                                if (!SecurityObject.isDeleteLogic)
                                {
                                    AddFunctionToStruct(ref myFunctionListTemp, SecurityObject, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                }
                            }
                        }
                        // The enclosing condition already rules out both modes, so this check
                        // always passes.
                        if (AddTargetTypeTmp != AddTargetType.LinkGatewayScene && AddTargetTypeTmp != AddTargetType.LinkGatewayLogic)
                        {
                            // Driver-bus entries are processed even when the master-gateway test
                            // cleared first, because this loop sits outside the first block.
                            for (int i = 0; i < (temp as GateWayCommon).myAddDeviceDBToGWDriverBus.objects.Count; i++)
                            {
                                if (BackWorkTmp.CancellationPending)
                                {
                                    break;
                                }
                                GateWayCommon.AddDeviceDBBUSObjects AddDeviceDBBUSObjectsTmp = (temp as GateWayCommon).myAddDeviceDBToGWDriverBus.objects[i];
                                //增加hdl协议，不直接采用hdl协议
                                if (AddDeviceDBBUSObjectsTmp.src != null && AddDeviceDBBUSObjectsTmp.src != "" && AddDeviceDBBUSObjectsTmp.src != "buspro" && AddDeviceDBBUSObjectsTmp.spk != null && AddDeviceDBBUSObjectsTmp.spk != "" && AddDeviceDBBUSObjectsTmp.attrs.net_id != null && AddDeviceDBBUSObjectsTmp.attrs.net_id != "" && AddDeviceDBBUSObjectsTmp.attrs.dev_id != null && AddDeviceDBBUSObjectsTmp.attrs.dev_id != "" && AddDeviceDBBUSObjectsTmp.attrs.channel != null && AddDeviceDBBUSObjectsTmp.attrs.channel != "")
                                {
                                    // An entry needs a non-empty src other than "buspro", a
                                    // non-empty spk, and non-empty net_id, dev_id and channel
                                    // attributes. The sid record with the same sid then supplies
                                    // the display name, and an entry with no matching sid adds
                                    // nothing.
                                    if ((temp as GateWayCommon).SidLists.objects.Where(p => p.sid == AddDeviceDBBUSObjectsTmp.sid).Count() > 0)
                                    {
                                        // When several sid records share the same sid, the first
                                        // one is used.
                                        var sidObject = (temp as GateWayCommon).SidLists.objects.Where(p => p.sid == AddDeviceDBBUSObjectsTmp.sid).FirstOrDefault();

                                        VirtualDeviceBasic VirtualDeviceBasicObjects = null;
                                        // Convert.ToByte with base 16 reads net_id and dev_id as
                                        // hex text, so "1A" becomes 26. Text that is not hex
                                        // throws, and the outer catch then returns only the
                                        // entries gathered so far.
                                        if (ProjectStructTmp.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.net_id, 16) && p.DeviceID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.dev_id, 16)).Count() > 0)
                                        {
                                            VirtualDeviceBasicObjects = ProjectStructTmp.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.net_id, 16) && p.DeviceID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.dev_id, 16)).FirstOrDefault();
                                        }
                                        // A gateway entry is synchronised into a virtual device
                                        // only when no virtual device has that subnet and device,
                                        // or when that device has no function on the hex channel.
                                        // After the sync the device is looked up again, because
                                        // the sync may have created it.
                                        if (VirtualDeviceBasicObjects == null || !(VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0))
                                        {
                                            //如果没有生成的,就正常分配地址,进行GateWay建立的逻辑
                                            CommonFunction.SysGatewayFunctionAndVirtualFunction(CompanyProjectTmp, ProjectStructTmp, (temp as GateWayCommon), AddDeviceDBBUSObjectsTmp, sidObject);

                                            VirtualDeviceBasicObjects = ProjectStructTmp.myVirtualDeviceBasicList.Where(p => p != null && p.SubnetID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.net_id, 16) && p.DeviceID == Convert.ToByte(AddDeviceDBBUSObjectsTmp.dev_id, 16)).FirstOrDefault();
                                        }

                                        // If the sync still leaves no virtual device at that
                                        // address, the entry is dropped without any error.
                                        if (VirtualDeviceBasicObjects != null)
                                        {
                                            // functionBasic stays null unless a function of the
                                            // spk's class sits on the channel parsed from hex. A
                                            // channel of "0A" matches LoopID 10.
                                            FunctionBasic functionBasic = null;
                                            // The spk string picks which function class to match
                                            // on the virtual device, so a switch channel and a
                                            // dimmer channel with the same LoopID never resolve to
                                            // each other. Any spk not listed leaves functionBasic
                                            // null, and nothing is added.
                                            if (AddDeviceDBBUSObjectsTmp.spk == "light.switch" || AddDeviceDBBUSObjectsTmp.spk == "panel.socket" || AddDeviceDBBUSObjectsTmp.spk == "electrical.socket" || AddDeviceDBBUSObjectsTmp.spk == "electrical.breaker" || AddDeviceDBBUSObjectsTmp.spk == "electrical.breakerP3" || AddDeviceDBBUSObjectsTmp.spk == "other.switch.altevo" || AddDeviceDBBUSObjectsTmp.spk == "other.switch_water.altevo" || AddDeviceDBBUSObjectsTmp.spk == "other.switch_electric.altevo")
                                            {
                                                //数据库里面 转接单1-30有该引擎添加tbl_channel_light_switch
                                                //KNX协议有实际路径 HDL协议没有实际路径
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is LightRelay && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is LightRelay && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "light.dimming" || AddDeviceDBBUSObjectsTmp.spk == "light.cct" || AddDeviceDBBUSObjectsTmp.spk == "light.rgbwaf" || AddDeviceDBBUSObjectsTmp.spk == "light.xy")
                                            {
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is LightDimmer && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is LightDimmer && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "light.rgb" || AddDeviceDBBUSObjectsTmp.spk == "light.rgbw" || AddDeviceDBBUSObjectsTmp.spk == "light.rgbcw")
                                            {
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is LogicLight && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is LogicLight && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "curtain.switch" || AddDeviceDBBUSObjectsTmp.spk == "curtain.shades" || AddDeviceDBBUSObjectsTmp.spk == "curtain.dream" || AddDeviceDBBUSObjectsTmp.spk == "curtain.trietex" || AddDeviceDBBUSObjectsTmp.spk == "curtain.roller" || AddDeviceDBBUSObjectsTmp.spk == "curtain.shades.xgll")
                                            {
                                                // Curtains are matched by base class
                                                // CurtainChannelBasic, so any curtain subtype on
                                                // that channel qualifies. The first match wins.
                                                for (int l = 0; l < VirtualDeviceBasicObjects.myFunctionBasic.Count; l++)
                                                {
                                                    if (VirtualDeviceBasicObjects.myFunctionBasic[l] is CurtainChannelBasic)
                                                    {
                                                        CurtainChannelBasic CurtainChannelBasic = (VirtualDeviceBasicObjects.myFunctionBasic[l] as CurtainChannelBasic);
                                                        if (CurtainChannelBasic.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16))
                                                        {
                                                            functionBasic = CurtainChannelBasic;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "hvac.ac" || AddDeviceDBBUSObjectsTmp.spk == "ac.standard" || AddDeviceDBBUSObjectsTmp.spk == "hvac.cac" || AddDeviceDBBUSObjectsTmp.spk == "hvac.ac_panel" || AddDeviceDBBUSObjectsTmp.spk == "acst.ac" || AddDeviceDBBUSObjectsTmp.spk == "acst.parent" || AddDeviceDBBUSObjectsTmp.spk == "acst.ac.altevo")
                                            {
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is HVACFunction && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is HVACFunction && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "hvac.floorHeat" || AddDeviceDBBUSObjectsTmp.spk == "floorHeat.standard" || AddDeviceDBBUSObjectsTmp.spk == "hvac.floorHeat_panel")
                                            {
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is FHModuleChannel && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is FHModuleChannel && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "av.music" || AddDeviceDBBUSObjectsTmp.spk == "music.standard")
                                            {
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is MusicModule && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is MusicModule && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            else if (AddDeviceDBBUSObjectsTmp.spk == "hvac.airFresh" || AddDeviceDBBUSObjectsTmp.spk == "airFresh.standard" || AddDeviceDBBUSObjectsTmp.spk == "airFresh.altevo" || AddDeviceDBBUSObjectsTmp.spk == "hvac.airFresh.altevo")
                                            {
                                                if (VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is FreshAirBasic && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).Count() > 0)
                                                {
                                                    functionBasic = VirtualDeviceBasicObjects.myFunctionBasic.Where(p => p is FreshAirBasic && p.LoopID == Convert.ToInt32(AddDeviceDBBUSObjectsTmp.attrs.channel, 16)).FirstOrDefault();
                                                }
                                            }
                                            if (functionBasic != null)
                                            {
                                                // The displayed name always follows the gateway sid
                                                // record, so renaming on the gateway side overwrites
                                                // the name stored on the virtual function.
                                                if (functionBasic.Name != sidObject.name)
                                                    functionBasic.Name = sidObject.name;
                                                // The entry is registered against the virtual
                                                // device, not the gateway, so the target addresses
                                                // the virtual subnet and device.
                                                AddFunctionToStruct(ref myFunctionListTemp, functionBasic, VirtualDeviceBasicObjects, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Base lights are listed for every gateway in every mode, with no filter, even
                    // when the MQTT gateway is the master.
                    for (int i = 0; i < (temp as GateWayCommon).myBaseLightList.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as GateWayCommon).myBaseLightList[i];
                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                }
                else if (temp is ZigbeeToBusproConverter)
                {
                    // Zigbee converter functions follow the dry-contact rule: a strFunction equal
                    // to language entry 183 is left out.
                    for (int i = 0; i < (temp as ZigbeeToBusproConverter).myFunctionList.Count; i++)
                    {
                        if (BackWorkTmp.CancellationPending)
                        {
                            break;
                        }
                        var function = (temp as ZigbeeToBusproConverter).myFunctionList[i];
                        if (function.strFunction != CommonUserControl.ControlCommonCscont.myLanguageList[183].CurrentDisplay) //无
                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }

                }
                else if (temp is EIBConverter)
                {
                    ((temp as EIBConverter).ConvertedFunctions).Clear();
                    // ConvertedFunctions is cleared and rebuilt from EIBConverterObjLists on every
                    // call, so it always reflects the current objects. The checks below stop
                    // duplicates within one rebuild.
                    foreach (var tmp in (temp as EIBConverter).EIBConverterObjLists)
                    {
                        // Only read and write conversion objects contribute; objects with any
                        // other Type value are ignored.
                        if (tmp.Type == (byte)CommonEnum.EIBMode.EIBConvertToRENVETORead || tmp.Type == (byte)CommonEnum.EIBMode.EIBConvertToRENVETOWirte)
                        {
                            if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.ScenePlayLight)
                            {
                                // A scene-play entry expands into scenes 1 to 64 of its zone. Each
                                // function is added only if no existing entry has the same subnet,
                                // device, zone and LoopID.
                                for (int i = 1; i <= 64; i++)
                                {
                                    // Scene-play entries bind to the object's subnet and device
                                    // and use Param1 as the zone, so Param1 3 yields scenes (3,1)
                                    // to (3,64).
                                    LightSceneClass function = new LightSceneClass(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    function.BindFunctionSubnetID = tmp.SubnetID;
                                    function.BindFunctionDeviceID = tmp.DeviceID;
                                    function.ZoneID = tmp.Param1;
                                    function.LoopID = i;
                                    if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightSceneClass && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                    && p.BindFunctionDeviceID == function.BindFunctionDeviceID && (p as LightSceneClass).ZoneID == function.ZoneID && p.LoopID == function.LoopID).Count() > 0))
                                        (temp as EIBConverter).ConvertedFunctions.Add(function);
                                }
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.ScenePlayLightXPlusY)
                            {
                                // The X-plus-Y form adds a single scene, using Param1 as the zone
                                // and Param2 as the scene number.
                                LightSceneClass function = new LightSceneClass(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.ZoneID = tmp.Param1;
                                function.LoopID = tmp.Param2;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightSceneClass && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                && p.BindFunctionDeviceID == function.BindFunctionDeviceID && (p as LightSceneClass).ZoneID == function.ZoneID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.LightSequence01)
                            {
                                // LightSequence01 adds sequences 0 and 1 of zone Param1.
                                for (int i = 0; i <= 1; i++)
                                {
                                    LightSequenceClass function = new LightSequenceClass(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    function.BindFunctionSubnetID = tmp.SubnetID;
                                    function.BindFunctionDeviceID = tmp.DeviceID;
                                    function.ZoneID = tmp.Param1;
                                    function.LoopID = i;
                                    if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightSequenceClass && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                   && p.BindFunctionDeviceID == function.BindFunctionDeviceID && (p as LightSequenceClass).ZoneID == function.ZoneID && p.LoopID == function.LoopID).Count() > 0))
                                        (temp as EIBConverter).ConvertedFunctions.Add(function);
                                }
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.UniversalInvoke)
                            {
                                // UniversalInvoke adds one UV whose number is Param1. It is
                                // deduplicated by subnet, device and LoopID only.
                                UniversalFunction function = new UniversalFunction(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.LoopID = tmp.Param1;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is UniversalFunction && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                 && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.LightSwitch)
                            {
                                LightRelay function = new LightRelay(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.LoopID = tmp.Param1;
                                function.ChannelLink = tmp.Num;
                                // Switch and dimmer entries are deduplicated against any
                                // LightBasic, so a switch and a dimmer on the same subnet, device
                                // and LoopID collapse into whichever was added first.
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightBasic && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                 && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.LightDimming)
                            {
                                LightDimmer function = new LightDimmer(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.LoopID = tmp.Param1;
                                function.ChannelLink = tmp.Num;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightBasic && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                 && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.RecallScene)
                            {
                                // Recall-scene entries use zone 255 for all 64 scenes, which keeps
                                // them apart from the zone-specific scenes above.
                                for (int i = 1; i <= 64; i++)
                                {
                                    LightSceneClass function = new LightSceneClass(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                    function.BindFunctionSubnetID = tmp.SubnetID;
                                    function.BindFunctionDeviceID = tmp.DeviceID;
                                    function.ZoneID = 255;
                                    function.LoopID = i;
                                    if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightSceneClass && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                    && p.BindFunctionDeviceID == function.BindFunctionDeviceID && (p as LightSceneClass).ZoneID == function.ZoneID && p.LoopID == function.LoopID).Count() > 0))
                                        (temp as EIBConverter).ConvertedFunctions.Add(function);
                                }
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.ScenePlayLightOn || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.ScenePlayLightOff)
                            {
                                LightRelay function = new LightRelay(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                // Scene on and scene off entries are mapped to a relay with LoopID
                                // 255 on the bound device.
                                function.LoopID = 255;
                                function.ChannelLink = tmp.Num;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightBasic && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                 && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.CurtainOpen || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.CurtainClose)
                            {
                                // Open and close objects for the same curtain become one
                                // CurtainChannel, because both use Param1 as LoopID and the
                                // duplicate check ignores the control type.
                                CurtainChannel function = new CurtainChannel(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.LoopID = tmp.Param1;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is CurtainChannel && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                 && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.ScenePlayLightTune)
                            {
                                // Tune entries are dimmers on Param1 and share the LightBasic
                                // duplicate check, so a tune object on a channel that already
                                // holds a switch adds nothing.
                                LightDimmer function = new LightDimmer(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.LoopID = tmp.Param1;
                                function.ChannelLink = tmp.Num;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is LightBasic && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                 && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                            }
                            else if (tmp.ControlType >= (byte)CommonEnum.EIBConvertRENVETOType.AC1Power && tmp.ControlType <= (byte)CommonEnum.EIBConvertRENVETOType.AC1WindSpeed3)
                            {
                                // All AC objects are keyed by Param2, which becomes both LoopID
                                // and ACNum. TargetChooseBitEnable starts at 0 only on a PanelAC
                                // that is newly stored, so bits from earlier objects in the same
                                // rebuild are kept.
                                PanelAC function = new PanelAC(temp.DeviceGuid, ProjectStructTmp.ProjectGuid);
                                function.BindFunctionSubnetID = tmp.SubnetID;
                                function.BindFunctionDeviceID = tmp.DeviceID;
                                function.LoopID = tmp.Param2;
                                function.ACNum = tmp.Param2;
                                function.TargetChooseBitEnable = 0;
                                if (!((temp as EIBConverter).ConvertedFunctions.Where(p => p is PanelAC && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                    && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).Count() > 0))
                                {
                                    (temp as EIBConverter).ConvertedFunctions.Add(function);
                                }
                                // The stored PanelAC for this address is fetched again so that
                                // each EIB object sets its capability bit on the shared instance.
                                // Power, mode, temperature, wind mode and wind speed map to bits 0
                                // to 4, so an AC with power and mode objects ends with bits 0 and
                                // 1 set.
                                function = (PanelAC)(temp as EIBConverter).ConvertedFunctions.Where(p => p is PanelAC && p.BindFunctionSubnetID == function.BindFunctionSubnetID
                                  && p.BindFunctionDeviceID == function.BindFunctionDeviceID && p.LoopID == function.LoopID).FirstOrDefault();
                                // A control type inside the AC range that matches none of these
                                // pairs leaves the bits unchanged.
                                if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1Power || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1PowerState)
                                    function.TargetChooseBitEnable = CommonFunction.SetBit(function.TargetChooseBitEnable, 0);
                                else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1Mode || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.PanelAC1ModeState)
                                    function.TargetChooseBitEnable = CommonFunction.SetBit(function.TargetChooseBitEnable, 1);
                                else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1TempUpDown || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1Temperature)
                                    function.TargetChooseBitEnable = CommonFunction.SetBit(function.TargetChooseBitEnable, 2);
                                else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1WindModeState || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1WindMode)
                                    function.TargetChooseBitEnable = CommonFunction.SetBit(function.TargetChooseBitEnable, 3);
                                else if (tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1WindSpeedState || tmp.ControlType == (byte)CommonEnum.EIBConvertRENVETOType.AC1WindSpeed)
                                    function.TargetChooseBitEnable = CommonFunction.SetBit(function.TargetChooseBitEnable, 4);
                            }
                        }
                    }
                    // In MainFunction mode nothing from the converter is listed, although
                    // ConvertedFunctions has still been rebuilt above.
                    if (AddTargetTypeTmp != AddTargetType.MainFunction)
                    {
                        foreach (var function in (temp as EIBConverter).ConvertedFunctions)
                        {
                            // Only scenes and sequences have mode rules here. Switches, dimmers,
                            // curtains, UVs and panel ACs pass in every mode that reaches this
                            // loop.
                            if (function is LightSceneClass)
                            {
                                // Scenes are offered only outside GVP, WallApp and the gateway
                                // modes; MainFunction never reaches this loop.
                                if (AddTargetTypeTmp == AddTargetType.GVP || AddTargetTypeTmp == AddTargetType.WallAppFunction || AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayLogic || AddTargetTypeTmp == AddTargetType.LinkGatewayScene)
                                    continue;
                            }
                            else if (function is LightSequenceClass)
                            {

                                if (AddTargetTypeTmp == AddTargetType.GVP || AddTargetTypeTmp == AddTargetType.WallAppFunction)
                                    continue;
                                // In gateway modes, sequences are left out when the project's MQTT
                                // gateway is the master gateway, the same rule as for light
                                // devices.
                                if (AddTargetTypeTmp == AddTargetType.LinkGateway || AddTargetTypeTmp == AddTargetType.LinkGatewayLogic || AddTargetTypeTmp == AddTargetType.LinkGatewayScene)
                                    if (ProjectStructTmp.GateWayCommonForMQTTGateway.Equals(CommonFunction.GetProjectMasterGateway(ProjectStructTmp, ""))) //主网关>= 256
                                    {
                                        continue;
                                    }
                            }

                            AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }


                }
                else if (temp is SecurityModule)
                {
                    // Security areas are listed with no filter and no cancellation check.
                    foreach (var function in (temp as SecurityModule).mySecurityArea)
                    {
                        AddFunctionToStruct(ref myFunctionListTemp, function, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                    }
                }
                else if (CsConst.SpecialRS232WithoutConfig.Contains(temp.DeviceType))
                {
                    // UVs 1 to 34 take consecutive labels starting at language entry 2781.
                    for (int i = 1; i <= 34; i++)
                    {
                        // This branch is reached only by devices that match none of the class
                        // tests above. The label index is 2781 plus i minus 1, so UV 34 uses entry
                        // 2814.
                        var tmp = AddSensorBasicSensorEnableUV(temp, CommonUserControl.ControlCommonCscont.myLanguageList[2781 + i - 1].CurrentDisplay, i);
                        if (tmp != null)
                        {
                            AddFunctionToStruct(ref myFunctionListTemp, tmp, temp, CommonEnum.InvalidFunctionAndTargetAddDefine.Invalid);
                        }
                    }
                }
            }
            catch (Exception ErrorException)
            {
                // Any exception ends the scan, and the entries gathered so far are still returned.
                System.Diagnostics.Debug.WriteLine(ErrorException.ToString());
            }
            // The list is returned the same way whether the scan finished, was cancelled or
            // stopped on an exception, so callers cannot tell these cases apart from the result.
            return myFunctionListTemp;
        }
    }
}
