/*
 * Pushes a hotel room controller's in-memory configuration to the device as one long, fixed
 * sequence of save steps. Each step either builds a small byte packet and queues it with
 * HDLUDP.AddBufToSndList, or hands off to a Save* helper on this object, a scene, a button, a
 * logic block or a sub-module. Which steps run depends on which HotelHostDeviceTypeList sets
 * contain base.DeviceType, so generation-two, upgraded, mini and first-generation models take
 * different branches. PageIndex AllInfo writes every section, while any other page writes only the
 * sections whose isSave flags are set. The first failing step returns false and nothing after it
 * is sent, and progress goes to OnProcess as a rising 0 to 100 value.
 */
namespace DeviceCommon
{
    using System;
    using System.Linq;

    public partial class HotelHost : BusRCU
    {
        /// <summary>
        /// Returns true only when every step that applies to this device type succeeds. Inline
        /// packets clear their own isSave flag after a successful send, so a section that failed
        /// stays flagged for the next save.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Shared buffer that each inline packet below rebuilds from scratch. AddBufToSndList
            // takes it by ref.
            byte[] data;
            // These four setup calls run before any packet is sent and before the page check, so
            // they happen on every save. Later steps use myAdditionalNormalPanle, myLogic and
            // myIRSender.
            this.SetHVACSubnetIDAndDeviceID();
            this.SetmyAdditionalNormalPanle();
            this.SetmyLogic();
            this.SetMyIRSender();
            // The common device settings from the base class go first. If they fail, no
            // hotel-specific data is written.
            if (!base.SaveDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            base.OnProcess(1);
            // The channel remark step receives PageIndex, so any per-page filtering happens inside
            // the helper.
            if (!this.SavedHotelHostChannelRemark(PageIndex))
            {
                return false;
            }
            // Generation-two models store remote project and server info here. All other models
            // instead write room configuration sections that are controlled by flags.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                if (!this.SaveRemoteProjectInfo(PageIndex))
                {
                    return false;
                }
                base.OnProcess(2);
                if (!this.SaveRemoteServerInfo(PageIndex))
                {
                    return false;
                }
                base.OnProcess(3);
            }
            else
            {
                // This is the gate used throughout: AllInfo writes the section unconditionally,
                // and any other page writes it only when its isSave flag is set.
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveAcAndCurtainAndDoorbellAllocation)
                {
                    if (!this.SaveRoomConfigInformation(RoomConfigEnum.AcAndCurtainAndDoorbell))
                    {
                        return false;
                    }
                }
                base.OnProcess(7);
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveFanListAllocation)
                {
                    if (!this.SaveRoomConfigInformation(RoomConfigEnum.FanList))
                    {
                        return false;
                    }
                }
            }
            base.OnProcess(8);
            // Every device type saves its AC remarks, whichever branch was taken above.
            if (!this.SaveHotelHostACRemark(PageIndex))
            {
                return false;
            }
            // Floor-heating remarks apply to upgraded generation-two models and to
            // first-generation models that have the floor-heating setting.
            if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(base.DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(base.DeviceType))
            {
                if (!this.SaveHotelHostFHRemark(PageIndex))
                {
                    return false;
                }
            }
            // Because of the short-circuit &&, SaveACECOSetting is called only for upgraded
            // generation-two models. A false result from it aborts the save.
            if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(base.DeviceType) && !this.SaveACECOSetting(PageIndex))
            {
                return false;
            }
            base.OnProcess(9);
            if (!this.SaveHotelHostCurtainRemark(PageIndex))
            {
                return false;
            }
            base.OnProcess(10);
            if (!this.SaveHotelHostFanRemark(PageIndex))
            {
                return false;
            }
            base.OnProcess(11);
            // Models that are not generation two write five separate limit and delay sections,
            // each with its own flag. Generation-two models instead save only the doorbell-status
            // dry-contact setting.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveMaxLimit)
                {
                    if (!this.SaveMaxLimit())
                    {
                        return false;
                    }
                }
                base.OnProcess(12);
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveProtectDelay)
                {
                    if (!this.SaveProtectDelay())
                    {
                        return false;
                    }
                }
                base.OnProcess(14);
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveMaxLevel)
                {
                    if (!this.SaveMaxLevel())
                    {
                        return false;
                    }
                }
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveOnDelay)
                {
                    if (!this.SaveOnDelay())
                    {
                        return false;
                    }
                }
                base.OnProcess(13);
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveMinimum)
                {
                    if (!this.SaveMinimum())
                    {
                        return false;
                    }
                }
                base.OnProcess(15);
            }
            else
            {
                if (!this.SaveDoorbellStatusTriggleDryContact(PageIndex))
                {
                    return false;
                }
                base.OnProcess(13);
            }
            // The please-wait delay and the extra doorbell info are saved for every device type.
            // The page decision is left to each helper.
            if (!this.SavePleaseWaitDelay(PageIndex))
            {
                return false;
            }
            if (!this.SaveExtraDoorbellInfo(PageIndex))
            {
                return false;
            }
            base.OnProcess(15);
            // Curtain timing packets are built inline here, one packet per channel, and only for
            // models that are not generation two.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                for (int num2 = 0; num2 < this.myCurtainChannel.Count; num2++)
                {
                    CurtainChannel channel = this.myCurtainChannel[num2];
                    // A channel is sent when the whole device is being saved, or when its own
                    // isSaveForwardOnDelay flag marks it as changed.
                    if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || channel.isSaveForwardOnDelay)
                    {
                        // 13-byte layout: the loop ID, then six 16-bit times in high/low byte
                        // order (forward on-delay, protect delay and run time, then the same three
                        // for backward). Example: ForwardOnDelay 300 gives data[1] = 300 / 256 = 1
                        // and data[2] = 300 % 256 = 44. Convert.ToByte throws OverflowException on
                        // a negative value or one above 65535, instead of truncating it.
                        data = new byte[13];
                        data[0] = (byte) channel.LoopID;
                        data[1] = Convert.ToByte(channel.ForwardOnDelay / 0x100);
                        data[2] = Convert.ToByte(channel.ForwardOnDelay % 0x100);
                        data[3] = Convert.ToByte(channel.ForwardProtectDelay / 0x100);
                        data[4] = Convert.ToByte(channel.ForwardProtectDelay % 0x100);
                        data[5] = Convert.ToByte(channel.ForwardRunTime / 0x100);
                        data[6] = Convert.ToByte(channel.ForwardRunTime % 0x100);
                        data[7] = Convert.ToByte(channel.BackwardONDelay / 0x100);
                        data[8] = Convert.ToByte(channel.BackwardONDelay % 0x100);
                        data[9] = Convert.ToByte(channel.BackwardProtectDelay / 0x100);
                        data[10] = Convert.ToByte(channel.BackwardProtectDelay % 0x100);
                        data[11] = Convert.ToByte(channel.BackwardRunTime / 0x100);
                        data[12] = Convert.ToByte(channel.BackwardRunTime % 0x100);
                        // The loop ID is also passed as the trailing argument. A false return
                        // stops the whole save and leaves this channel flagged.
                        if (!HDLUDP.AddBufToSndList(ref data, 0x208a, base.SubnetID, base.DeviceID, false, true, false, base.DeviceIP, this, true, data[0]))
                        {
                            return false;
                        }
                        // The flag is cleared only after the packet was queued, so the next
                        // partial save does not resend this channel.
                        channel.isSaveForwardOnDelay = false;
                        // Each sent packet is followed by a pause before the next one. Channels
                        // that were skipped do not pause.
                        CommonFunction.TimeBetwnNext(50f, this);
                    }
                    // Curtain progress is spread over 15 to 19. For example, with 4 channels num2
                    // = 0..3 gives 15 + 0, 1, 2, 3. An empty list skips the loop, so the division
                    // never runs with a zero count.
                    base.OnProcess(15 + ((5 * num2) / this.myCurtainChannel.Count));
                }
            }
            base.OnProcess(20);
            // The && short-circuit means fan delays are saved only for models that are not
            // generation two.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType) && !this.SaveFanFunctionFanDelay(PageIndex))
            {
                return false;
            }
            base.OnProcess(21);
            // AC delay and AC panel lists are also written only for models that are not generation
            // two, and in that order.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                if (!this.SaveAirConditionerDelay(PageIndex))
                {
                    return false;
                }
                if (!this.SaveAirConditionerPanelLists(PageIndex))
                {
                    return false;
                }
            }
            base.OnProcess(22);
            // The loop runs over every HVAC function so progress keeps advancing. A packet is sent
            // only for device types in HotelHostHasLogicDeviceTypeList.
            for (int index = 0; index < this.myHVAC.myHVACFunction.Count; index++)
            {
                HVACFunction hVACFunction = this.myHVAC.myHVACFunction[index];
                if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(base.DeviceType) && ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || hVACFunction.isSaveHotelHostExtendACNum))
                {
                    // 3-byte packet: the loop ID, the AC type and the AC number. The loop ID is
                    // repeated as the trailing argument.
                    data = new byte[] { (byte) hVACFunction.LoopID, hVACFunction.HotelHostACType, hVACFunction.HotelHostACNum };
                    if (!HDLUDP.AddBufToSndList(ref data, 0x2174, base.SubnetID, base.DeviceID, false, true, false, base.DeviceIP, this, true, data[0]))
                    {
                        return false;
                    }
                    hVACFunction.isSaveHotelHostExtendACNum = false;
                    CommonFunction.TimeBetwnNext(50f, this);
                }
                base.OnProcess(0x15 + index);
            }
            base.OnProcess(0x19);
            // Doorbell settings apply only to models with a doorbell setting. AddDoorbellButton
            // runs first, before the panel's buttons are saved.
            if (HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(base.DeviceType))
            {
                this.AddDoorbellButton();
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
                {
                    // Models that are not generation two save the additional panel's button mode
                    // and then each button in turn. Generation-two models use a single helper
                    // instead.
                    if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.myAdditionalNormalPanle.isSaveButtonMode)
                    {
                        if (!this.myAdditionalNormalPanle.SaveButtonMode(0))
                        {
                            return false;
                        }
                    }
                    base.OnProcess(0x1a);
                    for (int num4 = 0; num4 < this.myAdditionalNormalPanle.myButtonList.Count; num4++)
                    {
                        ButtonBasic basic = this.myAdditionalNormalPanle.myButtonList[num4];
                        // The short-circuit skips SaveRemark when the page is not AllInfo and the
                        // button's name is unchanged. A failed remark aborts the save.
                        if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || basic.isSaveName) && !basic.SaveRemark(this))
                        {
                            return false;
                        }
                        // This wait runs for every button, whether or not its remark was sent.
                        CommonFunction.TimeBetwnNext(0x7d0, this);
                        if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || basic.isSaveOFFDelay) && !basic.SaveMechanicsModeDelay(this))
                        {
                            return false;
                        }
                        base.OnProcess(0x1b);
                        // Doorbell targets are always passed to the button helper together with
                        // PageIndex, so that helper makes the page decision itself.
                        if (!basic.SaveRCUDoorbellTargets(this, PageIndex))
                        {
                            return false;
                        }
                        base.OnProcess(0x1c);
                    }
                }
                else
                {
                    if (!this.SaveGenerationTwoDoorbellInfo(PageIndex))
                    {
                        return false;
                    }
                }
                // LED status is saved for every doorbell model, on both the generation-two path
                // and the older path.
                if (!this.SaveLedStatusInfo(PageIndex))
                {
                    return false;
                }
            }
            base.OnProcess(30);
            // The dry-contact block runs only for models that are not in
            // HotelHostWithoutDryDeviceTypeList. Its steps run in this order: panel enable, panel
            // config, channel info, dimming limit, per-key targets, then button mutex.
            if (!HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(base.DeviceType))
            {
                if (!this.SaveThirdPartDryContactPanelEnable(PageIndex))
                {
                    return false;
                }
                if (!this.SaveThirdPartDryContactPanelConfig(PageIndex))
                {
                    return false;
                }
                // The 30 passed here matches the progress value reported just before.
                if (!this.SaveChannelInfo(PageIndex, 30))
                {
                    return false;
                }
                base.OnProcess(50);
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveDimmingLowLimit)
                {
                    if (!this.SaveDryContactDimmingLimit())
                    {
                        return false;
                    }
                }
                base.OnProcess(0x33);
                // When base.isReadDefaultConfig is true, no key targets are written, but progress
                // still advances for each key.
                for (byte i = 0; i < this.myDryContactKey.Count; i = (byte) (i + 1))
                {
                    DryContactKey key = this.myDryContactKey[i];
                    if (!base.isReadDefaultConfig && !key.SaveTargets(this, PageIndex))
                    {
                        return false;
                    }
                    // Progress is spread from 52 upward. For example, with 20 keys the last key (i
                    // = 19) gives 190 / 20 = 9, so 52 + 9 = 61.
                    base.OnProcess(((i * 10) / this.myDryContactKey.Count) + 0x34);
                }
                // Button mutex settings are sent only for upgraded generation-two models.
                if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(base.DeviceType) && !this.SaveButtonMutex(PageIndex))
                {
                    return false;
                }
            }
            base.OnProcess(0x3e);
            // The setting for restoring the scene when the guest returns is passed to its helper
            // with PageIndex, for every device type.
            if (!this.ModifyIfRestoreSceneWhenGuestBackAgain(PageIndex))
            {
                return false;
            }
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                // 2-byte packet with a fixed first byte of 1. The second byte is the LoopID of the
                // last scene whose FunctionEnable is 1. It stays 0 if no scene is enabled. It is
                // sent on every save, regardless of PageIndex.
                data = new byte[] { 1, 0 };
                for (int num6 = 0; num6 < this.myHotelSceneInfo.Count; num6++)
                {
                    if (this.myHotelSceneInfo[num6].FunctionEnable == 1)
                    {
                        data[1] = (byte) this.myHotelSceneInfo[num6].LoopID;
                    }
                }
                if (!HDLUDP.AddBufToSndList(ref data, 0x7088, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, data[0]))
                {
                    return false;
                }
                CommonFunction.TimeBetwnNext(50f, this);
            }
            // Each scene's parts are written in a fixed order: the remark, the function-enable
            // set, light brightness, light run time, AC/curtain/doorbell, fan, and then parts that
            // depend on the model.
            for (byte j = 0; j < this.myHotelSceneInfo.Count; j = (byte) (j + 1))
            {
                HotelSceneInfo info = this.myHotelSceneInfo[j];
                if (!info.SaveSceneReamrk(this, PageIndex))
                {
                    return false;
                }
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveSceneFunctionEnable)
                {
                    // Once the outer condition decides to save, AllInfo is passed instead of
                    // PageIndex, so the helper writes the whole function-enable section.
                    if (!info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.FunctionEnable, DeviceBasic.DeviceReadPageDefine.AllInfo))
                    {
                        return false;
                    }
                    // For upgraded generation-two models that have more than 12 function-enable
                    // entries, entry 12 acts as a bit mask over the floor-heating channels. Each
                    // set bit flags the matching SceneFHConfig channel before the GenerationTwoFH
                    // step below runs for this scene.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(base.DeviceType) && (info.SceneFunctionEnableList.Count > 12))
                    {
                        for (byte num7 = 0; num7 < info.SceneFHConfig.Count; num7 = (byte) (num7 + 1))
                        {
                            if (CommonFunction.GetBit(info.SceneFunctionEnableList[12], num7) == 1)
                            {
                                FHModuleChannel channel2 = info.SceneFHConfig[num7];
                                channel2.isSaveChannelPropertie = true;
                            }
                        }
                    }
                }
                // Each part is sent only if it passes the page or flag gate and also has at least
                // one entry. An empty list is skipped even under AllInfo.
                if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveSceneLightBrightness) && ((info.SceneBrightnessList.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.LightBrightness, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                {
                    return false;
                }
                if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveSceneLightRuntime) && ((info.SceneLightRunTime.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.LightRunTime, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                {
                    return false;
                }
                if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveSceneACAndCurtainAndDoorBell) && ((info.SceneACAndCurtainAndDoorBell.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.ACAndCurtainAndDoorBell, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                {
                    return false;
                }
                if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveSceneFan) && ((info.SceneFan.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.Fan, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                {
                    return false;
                }
                // Generation-two models always pass the AC part (and the FH part on upgraded
                // models) to the helper with PageIndex. The doorbell and dry-contact parts are
                // gated here, and the helpers handle the third-party dry-contact count and the
                // extended targets.
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
                {
                    if (!info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.GenerationTwoAC, PageIndex))
                    {
                        return false;
                    }
                    if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(base.DeviceType) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.GenerationTwoFH, PageIndex))
                    {
                        return false;
                    }
                    if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveGenerationTwoDoorBell) && ((info.SceneDoorbell.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.GenerationTwoDoorBell, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                    {
                        return false;
                    }
                    if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveGenerationTwoDryContact) && ((info.SceneDryContact.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.GenerationTwoDryContact, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                    {
                        return false;
                    }
                    if (!info.SaveThirdPartDryContactSceneCount(this, PageIndex))
                    {
                        return false;
                    }
                    if (!info.SaveSceneExtendTargetConfig(this, PageIndex))
                    {
                        return false;
                    }
                }
                else
                {
                    // Older models write the block-panel list instead. First-generation models
                    // with floor heating also write the FH part.
                    if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || info.isSaveSceneBlockPanelList) && ((info.SceneBlockPanelList.Count > 0) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.BlockPanelList, DeviceBasic.DeviceReadPageDefine.AllInfo)))
                    {
                        return false;
                    }
                    if (HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(base.DeviceType) && !info.SaveSceneInfo(this, HotelSceneInfo.SceneInfoEnum.GenerationTwoFH, PageIndex))
                    {
                        return false;
                    }
                }
                // Scene progress uses a fixed divisor of 50 rather than the scene count. For
                // example, j = 25 gives 62 + 250 / 50 = 67.
                base.OnProcess(0x3e + ((10 * j) / 50));
            }
            base.OnProcess(0x48);
            // Generation-two models send one packet per room status. Other models send all room
            // statuses together through SaveRoomConfigInformation, gated by a single flag.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                foreach (HotelRoomStatus status in this.myHotelRoomStatus)
                {
                    if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || status.isSaveInfo)
                    {
                        // 6-byte packet: the ID high byte, the ID low byte, a fixed 1, Enable,
                        // BindScene and Delay. Example: ID 300 gives 1 and 44. Both ID bytes are
                        // also passed as trailing arguments.
                        data = new byte[] { Convert.ToByte((int)status.ID / 0x100), Convert.ToByte((int)status.ID % 0x100), 1, status.Enable, status.BindScene, status.Delay };
                        if (!HDLUDP.AddBufToSndList(ref data, 0x801c, base.SubnetID, base.DeviceID, false, true, false, base.DeviceIP, this, true, data[0], data[1]))
                        {
                            return false;
                        }
                        // Clearing the flag only after the packet is queued means an unchanged
                        // status is not resent on a partial save.
                        status.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(50f, this);
                    }
                }
            }
            else if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveHotelRoomStatus) && !this.SaveRoomConfigInformation(RoomConfigEnum.StatesWithCardsScenes))
            {
                return false;
            }
            base.OnProcess(0x49);
            // Models that are not generation two write the leave delay and the filter-panel
            // sensors inline here. Generation-two models instead save their IR code list.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveRoomOccupiedLeaveDelay)
                {
                    // The 16-bit delay is split into a high byte and a low byte. Example: 600
                    // gives 2 and 88.
                    data = new byte[] { Convert.ToByte(this.RoomOccupiedLeaveDelay / 0x100), Convert.ToByte(this.RoomOccupiedLeaveDelay % 0x100) };
                    if (!HDLUDP.AddBufToSndList(ref data, 0x209e, base.SubnetID, base.DeviceID, false, true, false, base.DeviceIP, this))
                    {
                        return false;
                    }
                    this.isSaveRoomOccupiedLeaveDelay = false;
                    CommonFunction.TimeBetwnNext(50f, this);
                }
                base.OnProcess(0x4a);
                // The enable bitmap is sent under AllInfo, or when at least one sensor in
                // myFilterPanelList is flagged as changed.
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || ((this.myFilterPanelList.Count > 0) && (from p in this.myFilterPanelList
                    where p.isSaveSensorInfo
                    select p).Count<PanelAC.SensorInfo>() > 0))
                {
                    // 33-byte packet: a fixed first byte of 4, then 32 bitmap bytes that cover 256
                    // list positions. The sensor at list position k sets bit k % 8 of byte k / 8 +
                    // 1. For example, k = 10 sets bit 2 of data[2]. The bit follows the position
                    // in the list, not the sensor ID.
                    data = new byte[0x21];
                    data[0] = 4;
                    for (int k = 0; k < this.myFilterPanelList.Count; k++)
                    {
                        PanelAC.SensorInfo info2 = this.myFilterPanelList[k];
                        if (info2.Enable == 1)
                        {
                            data[(k / 8) + 1] = CommonFunction.SetBit(data[(k / 8) + 1], k % 8);
                        }
                    }
                    if (!HDLUDP.AddBufToSndList(ref data, 0x2051, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, data[0]))
                    {
                        return false;
                    }
                    CommonFunction.TimeBetwnNext(50f, this);
                }
                // The sensors are sent in 16 groups of 16 IDs, which covers IDs 0 to 255. Group m
                // holds IDs (m-1)*16 to (m-1)*16+15. For example, m = 3 covers IDs 32 to 47.
                for (byte m = 1; m <= 0x10; m = (byte) (m + 1))
                {
                    // The flag becomes true as soon as any sensor in this group's ID range is
                    // marked isSaveSensorInfo. Under AllInfo, every group is sent regardless.
                    bool flag = false;
                    for (byte n = 0; n < 0x10; n = (byte) (n + 1))
                    {
                        int num18 = ((m - 1) * 0x10) + n;
                        if ((from p in this.myFilterPanelList
                            where p.ID == num18
                            select p).Count<PanelAC.SensorInfo>() > 0)
                        {
                            PanelAC.SensorInfo info3 = (from p in this.myFilterPanelList
                                where p.ID == num18
                                select p).FirstOrDefault<PanelAC.SensorInfo>();
                            if (info3.isSaveSensorInfo)
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || flag)
                    {
                        // 49-byte packet: the group number, then 3 bytes per slot (subnet, device,
                        // channel) at offset 1 + 3*n. A slot whose ID has no sensor stays zero.
                        // When several sensors share an ID, only the first is used.
                        data = new byte[0x31];
                        data[0] = m;
                        for (byte num19 = 0; num19 < 0x10; num19 = (byte) (num19 + 1))
                        {
                            int num20 = ((m - 1) * 0x10) + num19;
                            if ((from p in this.myFilterPanelList
                                where p.ID == num20
                                select p).Count<PanelAC.SensorInfo>() > 0)
                            {
                                PanelAC.SensorInfo info4 = (from p in this.myFilterPanelList
                                    where p.ID == num20
                                    select p).FirstOrDefault<PanelAC.SensorInfo>();
                                data[1 + (3 * num19)] = info4.SubnetID;
                                data[1 + (3 * num19) + 1] = info4.DeviceID;
                                data[1 + (3 * num19) + 2] = info4.ChannelID;
                            }
                        }
                        if (!HDLUDP.AddBufToSndList(ref data, 0x206d, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, data[0]))
                        {
                            return false;
                        }
                        // After the group was queued, the flag is cleared on the first sensor that
                        // matches each ID in the group. This happens only after a successful send.
                        for (byte num21 = 0; num21 < 0x10; num21 = (byte) (num21 + 1))
                        {
                            int num22 = ((m - 1) * 0x10) + num21;
                            if ((from p in this.myFilterPanelList
                                where p.ID == num22
                                select p).Count<PanelAC.SensorInfo>() > 0)
                            {
                                PanelAC.SensorInfo info5 = (from p in this.myFilterPanelList
                                    where p.ID == num22
                                    select p).FirstOrDefault<PanelAC.SensorInfo>();
                                info5.isSaveSensorInfo = false;
                            }
                        }
                        CommonFunction.TimeBetwnNext(50f, this);
                    }
                    // Progress runs from 74 to 79. m = 16 gives 74 + 80 / 16 = 79.
                    base.OnProcess(0x4a + ((5 * m) / 0x10));
                }
            }
            else
            {
                // The IR code list is skipped for mini RCU models and for generation-two models
                // with 51 dry contacts. The 0x4a passed to it matches the current progress value.
                if (!HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(base.DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(base.DeviceType) && !this.myIRSender.SaveIRCodesList(PageIndex, 0x4a))
                {
                    return false;
                }
            }
            base.OnProcess(80);
            // Card-reader settings are saved for every device type.
            if (!this.SaveCardReaderInfo(PageIndex))
            {
                return false;
            }
            base.OnProcess(0x51);
            // Generation-two models then write the RS-485 ports, the card read ways, the no-card
            // power sensor, the system time and its broadcast, the logic blocks, and finally the
            // IR learner codes. Other models write the long-open door alarm and the UV trigger
            // scenes.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(base.DeviceType))
            {
                if (!this.SaveHotelHost485PortInfo(PageIndex))
                {
                    return false;
                }
                if (!this.SavedHostelHostCardReadWays(PageIndex))
                {
                    return false;
                }
                if (!this.SaveSensorInfoForNoCardGetPower(PageIndex))
                {
                    return false;
                }
                if (!this.myLogic.mySystemTime.SaveSystemTime(PageIndex, this, true))
                {
                    return false;
                }
                if (!this.myLogic.SaveSystemTimeBroadcast(PageIndex))
                {
                    return false;
                }
                base.OnProcess(0x52);
                if (!this.myLogic.SaveBlockInfo(PageIndex, 0x53))
                {
                    return false;
                }
                // The IR learner codes follow the same model exclusions as the IR code list above.
                if (!HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(base.DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(base.DeviceType) && !this.myIRSender.SaveIRLearnerCodes(PageIndex, 0x54))
                {
                    return false;
                }
            }
            else
            {
                base.OnProcess(0x52);
                if (!this.SaveDoorLongTimeOpenAlarm(PageIndex))
                {
                    return false;
                }
                base.OnProcess(0x53);
                if (!this.SaveUVTriggleSceneList(PageIndex))
                {
                    return false;
                }
                base.OnProcess(0x54);
            }
            base.OnProcess(0x5e);
            // Each owner logic block saves its basic info first. Further steps are then chosen by
            // the block's ID, and an ID matching none of the branches stops after the basic info.
            foreach (HotelHostOwnerLogic logic in this.myHotelHostOwnerLogic)
            {
                if (!logic.SaveLogicBasicInfo(PageIndex, this))
                {
                    return false;
                }
                base.OnProcess(0x5f);
                // The room-occupied logic writes eight settings in a fixed order: the true-output
                // type, the start and end times, the day and night shield info, and then the day
                // and night back-home and welcome-guest scenes.
                if (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Room_is_occupied_logic)
                {
                    if (!logic.SaveLogicTrueOutputType(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedStartAndEndTime(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedDayShildInfo(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedNighteShildInfo(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedDayBackHomeScene(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedDayWelcomeGuestScene(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedNightBackHomeScene(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveRoomOccupiedNightWelcomeGuestScene(PageIndex, this))
                    {
                        return false;
                    }
                }
                else if (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Unmanned_mode)
                {
                    // Each bound scene is routed to the helper for its name. A scene whose name
                    // matches none of the three is skipped. The shield info and detection time are
                    // saved after all scenes.
                    foreach (HotelHostOwnerLogic.LogicOuputBindScene scene in logic.myLogicOuputBindScene)
                    {
                        if (scene.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.Class_II_unmanned)
                        {
                            if (!logic.SaveClassIIUnmannedScene(PageIndex, this, scene))
                            {
                                return false;
                            }
                            continue;
                        }
                        if (scene.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.Class_I_unmanned)
                        {
                            if (!logic.SaveClassIUnmannedScene(PageIndex, this, scene))
                            {
                                return false;
                            }
                            continue;
                        }
                        if (scene.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.HasCard_unmanned)
                        {
                            if (!logic.SaveHasCardUnmannedScene(PageIndex, this, scene))
                            {
                                return false;
                            }
                            continue;
                        }
                    }
                    if (!logic.SaveUnmannedLogicShildInof(PageIndex, this))
                    {
                        return false;
                    }
                    if (!logic.SaveUnmannedModeDetationTime(PageIndex, this))
                    {
                        return false;
                    }
                }
                else if (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Door_opening_logic)
                {
                    // Door-opening logic saves only its off-scene and on-scene bindings. Any other
                    // bound scene is ignored.
                    foreach (HotelHostOwnerLogic.LogicOuputBindScene scene2 in logic.myLogicOuputBindScene)
                    {
                        if (scene2.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.OpenDoorOffScene)
                        {
                            if (!logic.SaveOpenDoorOffScene(PageIndex, this, scene2))
                            {
                                return false;
                            }
                            continue;
                        }
                        if (scene2.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.OpenDoorOnScene)
                        {
                            if (!logic.SaveOpenDoorOnScene(PageIndex, this, scene2))
                            {
                                return false;
                            }
                            continue;
                        }
                    }
                }
                else if (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)
                {
                    // The door sensor is saved before the alarm trigger scenes.
                    if (!logic.SaveDoorSensor(PageIndex, this))
                    {
                        return false;
                    }
                    foreach (HotelHostOwnerLogic.LogicOuputBindScene scene3 in logic.myLogicOuputBindScene)
                    {
                        if (scene3.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.Door_MagneticAlarmTriggerScene)
                        {
                            if (!logic.SaveDoorMagneticAlarmTriggerScene(PageIndex, this, scene3))
                            {
                                return false;
                            }
                            continue;
                        }
                    }
                }
                else if (((((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic1) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic2)) || ((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic3) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic4))) || (((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic5) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic6)) || ((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic7) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic8)))) || ((((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic9) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic10)) || ((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode1))) || ((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode2) || (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode3))))
                {
                    foreach (HotelHostOwnerLogic.LogicOuputBindScene scene4 in logic.myLogicOuputBindScene)
                    {
                        if (scene4.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.ScrollKeyOutputScene)
                        {
                            if (!logic.SaveScrollKeyOutputScene(PageIndex, this, scene4))
                            {
                                return false;
                            }
                            continue;
                        }
                        if (scene4.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.SleepModeOutputScene)
                        {
                            if (!logic.SaveSleepModeOutputScene(PageIndex, this, scene4))
                            {
                                return false;
                            }
                            continue;
                        }
                    }
                    // Only the base Sleep_mode, and not Sleep_mode1 to Sleep_mode3, also writes
                    // its AC energy-saving entries. Each entry is gated by the page or by its own
                    // flag.
                    if (logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode)
                    {
                        foreach (HotelHostOwnerLogic.SleepModeACEnergySaving saving in logic.mySleepModeACEnergySaving)
                        {
                            if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || saving.isSaveInfo) && !logic.SaveSleepModeACEnergySaveOutput(PageIndex, this, saving))
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (((logic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Check_in_timeout) && (from p in logic.myLogicOuputBindScene
                    where p.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.CheckInTimeOutOutputScene
                    select p).Count<HotelHostOwnerLogic.LogicOuputBindScene>() > 0) && !logic.SaveCheckInTimeoutSceneOutput(PageIndex, this, (from p in logic.myLogicOuputBindScene
                    where p.LogicOuputBindSceneNameDefine == HotelHostOwnerLogic.LogicOuputBindSceneName.CheckInTimeOutOutputScene
                    select p).FirstOrDefault<HotelHostOwnerLogic.LogicOuputBindScene>()))
                {
                    return false;
                }
                base.OnProcess(0x60);
            }
            // Custom MQTT models write the server address, the client credentials, the
            // subscriptions, the secret key and the publish settings, in that order.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWithCustomMQTTDeviceTypeList.Contains(base.DeviceType))
            {
                if (!this.SaveCustomMqttServerAddress(PageIndex))
                {
                    return false;
                }
                if (!this.SaveCustomMQTTClientIdUserNamePasswordInfo(PageIndex))
                {
                    return false;
                }
                base.OnProcess(0x61);
                if (!this.SaveCustomMQTTSubscribeInfo(PageIndex, true))
                {
                    return false;
                }
                base.OnProcess(0x62);
                if (!this.SaveCustomMQTTSecretKey(PageIndex))
                {
                    return false;
                }
                base.OnProcess(0x63);
                if (!this.SaveCustomMQTTPublishInfo(PageIndex, true))
                {
                    return false;
                }
            }
            if (HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(base.DeviceType))
            {
                // The gateway ID is written only when the device is connected in
                // BLEAndRS485Repeater mode and a single page is being saved, never under AllInfo.
                if (((base.ConnWorkType == ConnectWorkType.BLEAndRS485Repeater) && (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo)) && !this.SaveGateWayIdInfo())
                {
                    return false;
                }
                if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || this.isSaveMqttServerAdr)
                {
                    if (!this.SaveMqttServerAdr())
                    {
                        return false;
                    }
                }
            }
            // Network info is saved only for single-page saves.
            if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo)
            {
                base.SaveNetworkInfo(PageIndex);
            }
            // The changed flag is cleared only when every step has succeeded. Any early return
            // leaves it set.
            this.isDeviceInfoChanged = false;
            base.OnProcess(100);
            return true;
        }
    }
}
