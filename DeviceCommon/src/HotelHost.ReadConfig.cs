/*
 * Reads a hotel room host's configuration from the device over HDLUDP into this object's in-memory
 * model, either all of it or the sections for one configuration page. ReadDeviceConfig first reads
 * the common device block. It then works through fixed sections in order: gateway and MQTT,
 * channel overview, curtains, fans, air conditioning, doorbell, dry contacts, scenes, advanced
 * settings and owner logic. Each section runs only if PageIndex selects it and if DeviceType
 * belongs to the right HotelHostDeviceTypeList groups. Any failed read makes the method return
 * false at once, and sections already read are not rolled back. OnProcess reports a rough
 * percentage along the way and reaches 100 only after the final remark step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using myCustonForm;

namespace DeviceCommon
{
    public partial class HotelHost:BusRCU
    {
        /// <summary>
        /// Returns true only when every read chosen by PageIndex and DeviceType succeeds. AllInfo
        /// enters every section, while each other page value enters only the blocks that test for
        /// it. isReadTarget only decides whether dry-contact key targets are fetched.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            // These four setup calls run before any request. Later steps use
            // myAdditionalNormalPanle, myLogic and myIRSender, which these calls are named after.
            SetHVACSubnetIDAndDeviceID();
            SetmyAdditionalNormalPanle();
            SetmyLogic();
            SetMyIRSender();
            
            // returnS serves as both request payload and reply. Each AddBufToSndList call takes it
            // by ref, and after a true return the code reads reply fields from it at fixed
            // offsets, so it is rebuilt before every request.
            byte[] returnS = null;
            // The common block is read first for every page. If it fails, nothing else is
            // attempted.
            if (!ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }

            #region 读取网关信息 
            // Gateway data is read only for AllInfo or GatewayBasic, and only for generation-two
            // types. Other types skip the whole block without error.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.GatewayBasic)
            {
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {

                    if (!ReadNetworkInfo())
                    {
                        return false;
                    }
                    // The OnProcess arguments are progress percentages. They are hand-placed per
                    // step, not computed from how many steps actually run.
                    OnProcess(1);

                    if (!ReadRemoteProjectInfo())
                    {
                        return false;
                    }
                    OnProcess(2);

                    if (!ReadRemoteServerInfo())
                    {
                        return false;
                    }
                    OnProcess(3);


                    // The SaaS MQTT server address is read only for types in the SaaS list. Its
                    // failure aborts the read.
                    if (HotelHostDeviceTypeList.RENVETOHotelSupportSaasDeviceTypeList.Contains(DeviceType) )
                    {
                        if (!ReadMqttServerAdr())
                        {
                            return false;
                        }
                          ReadMQTTStatus();
                    }
                  


                    // Custom-MQTT types read five settings in this fixed order: server address,
                    // client credentials, subscribe info, secret key and publish info. The first
                    // failure stops the method.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWithCustomMQTTDeviceTypeList.Contains(DeviceType))
                    {
                        if (!ReadCustomMqttServerAddress())
                        {
                            return false;
                        }

                        if (!ReadCustomMQTTClientIdUserNamePasswordInfo())
                        {
                            return false;
                        }

                        if (!ReadCustomMQTTSubscribeInfo(true))
                        {
                            return false;
                        }

                        if (!ReadCustomMQTTSecretKey())
                        {
                            return false;
                        }

                        if (!ReadCustomMQTTPublishInfo(true))
                        {
                            return false;
                        }
                    }
                  
                  
                }
            }
            #endregion

            #region 读取设备配置  
            // This is the channel overview section. Channel remarks are read for every device type
            // before any type-specific branching.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostChannelOverview)
            {

                #region 读取名称
                if (!ReadHotelHostChannelRemark(true)) { return false; }
                #endregion
                // First-generation types load two room-config groups here through
                // ReadRoomConfigInformation. Generation-two types do not use this path.
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    OnProcess(5);
                    if (!ReadRoomConfigInformation(HotelHost.RoomConfigEnum.AcAndCurtainAndDoorbell)) { return false; }
                    OnProcess(7);
                    if (!ReadRoomConfigInformation(HotelHost.RoomConfigEnum.FanList)) { return false; }
                }
                OnProcess(8);
                #region 空调名称
                if (!ReadHotelHostACRemark()) { return false; }
                #endregion
                #region 读取一代二代空调配置信息
                // The ECO setting is read only for upgraded generation-two types. Other types keep
                // whatever the model already holds.
                if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    if (!ReadACECOSetting())
                    {
                        return false;
                    }
                }
                #endregion
                OnProcess(9);
                #region 窗帘帘头名称
                if (!ReadHotelHostCurtainRemark()) { return false; }
                #endregion
                OnProcess(10);
                #region 风机名称
                if (!ReadHotelHostFanRemark()) { return false; }
                #endregion
                #region 地热名称
                // Floor-heating remarks are read for generation-two types and for first-generation
                // types listed with floor-heating support.
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(DeviceType))
                {
                    if (!ReadHotelHostFHRemark()) 
                    { 
                        return false;
                    }
                }
                #endregion
                OnProcess(11);
                // First-generation types read per-channel limits and delays here: max limit,
                // protect delay, max level, on delay and minimum. Generation-two types read the
                // extra doorbell info and the dry contact used by doorbell status instead.
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    if (!ReadMaxLimit()) { return false; }
                    OnProcess(12);
                    if (!ReadProtectDelay()) { return false; }
                    OnProcess(14);
                    if (!ReadMaxLevel())
                    {
                        return false;
                    }
                    if (!ReadOnDelay())
                    {
                        return false;
                    }
                    OnProcess(13);
                    if (!ReadMinimum())
                    {
                        return false;
                    }
                }
                else
                {
                    #region 读取额外门铃信息 backlight
                    if (!ReadExtraDoorbellInfo()) 
                    { 
                        return false;
                    }
                    #endregion
                    #region 读取回家灯的状态作用干接点 
                    OnProcess(12);
                    if (!ReadDoorbellStatusTriggleDryContact())
                    {
                        return false;
                    }
                    #endregion
                    OnProcess(13);
                }
                // Runs after either branch, but only when the overview section was entered.
                CheckLightChannelCombinationInfo();
            }
            #endregion 

            #region 读取窗帘配置

            // Curtain timing is read only for non-generation-two types, one request per entry in
            // myCurtainChannel.
            OnProcess(15);
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostChannelOverview)
                {
                    for (int i = 0; i < myCurtainChannel.Count; i++)
                    {
                        CurtainChannel mycurct = myCurtainChannel[i];
                        // The one-byte payload is the channel's LoopID. The same byte is passed
                        // again as the last argument of AddBufToSndList.
                        returnS = new byte[] { (byte)mycurct.LoopID};
                        if (HDLUDP.AddBufToSndList(ref returnS, 0x2088, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, returnS[0]))
                        {

                            // Each timing is a big-endian 16-bit value. For example, reply bytes
                            // 0x01 and 0x2C at indexes 26 and 27 give 1*256 + 44 = 300.
                            mycurct.ForwardOnDelay = returnS[26] * 256 + returnS[27];
                            mycurct.ForwardProtectDelay = returnS[28] * 256 + returnS[29];
                            mycurct.ForwardRunTime = returnS[30] * 256 + returnS[31];
                            mycurct.BackwardONDelay = returnS[32] * 256 + returnS[33];
                            mycurct.BackwardProtectDelay = returnS[34] * 256 + returnS[35];
                            mycurct.BackwardRunTime = returnS[36] * 256 + returnS[37];
                            // TimeBetwnNext(10, this) follows every successful direct request in
                            // this method, before the next one is sent.
                            CommonFunction.TimeBetwnNext(10, this);

                            // Only this flag is cleared after loading. Once cleared, the freshly
                            // read ForwardOnDelay is not treated as pending a save.
                            mycurct.isSaveForwardOnDelay = false;
                        }
                        else
                        {
                            return false;
                        }
                        // The integer progress spreads curtains over 15 to 19. With 4 channels, i
                        // = 3 gives 15 + 15/4 = 18.
                        OnProcess(15 + 5 * i / myCurtainChannel.Count);
                    }
                }
            }
          
            #endregion

            #region 读取风机配置
            OnProcess(20);
            // Fan delay is read only for non-generation-two types, and only when the overview
            // section is selected.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostChannelOverview)
                {
                    if (!ReadFanFunctionFanDelay())
                    {
                        return false;
                    }
                    OnProcess(21);
                }
            }

         
            #endregion

            #region 读取空调配置
            // Air-conditioner delays and panel lists come first. After that, the per-HVAC loop
            // reads type and count only for types in HotelHostHasLogicDeviceTypeList; other types
            // just step through progress.
            if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostChannelOverview)
                {
                    if (!ReadAirConditionerDelay())
                    {
                        return false;
                    }
                    if (!ReadAirConditionerPanelLists())
                    {
                        return false;
                    }
                    OnProcess(22);
                    for (int i = 0; i < myHVAC.myHVACFunction.Count; i++)
                    {
                        HVACFunction myHVACFun = myHVAC.myHVACFunction[i];

                        #region 读取空调类型和数量
                        if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(DeviceType))
                        {
                            // The payload is the HVAC function's LoopID. Reply byte 26 becomes
                            // HotelHostACType and byte 27 becomes HotelHostACNum.
                            returnS = new byte[] { (byte)myHVACFun.LoopID };
                            if (HDLUDP.AddBufToSndList(ref returnS, 0x2172, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, returnS[0]))
                            {
                                myHVACFun.HotelHostACType = returnS[26];
                                myHVACFun.HotelHostACNum = returnS[27];
                                myHVACFun.isSaveHotelHostExtendACNum = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                            {
                                return false;
                            }


                        }
                        #endregion

                        // Progress here is 21 + i. With many HVAC functions it can go past the 25
                        // reported next.
                        OnProcess(21 + i);
                    }


                }
            }
          

            #endregion

            #region 读取门铃回复按键和反馈
            OnProcess(25);
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostChannelOverview)
            {
                // AddDoorbellButton runs on every overview read, even for types without doorbell
                // settings. It is called again in the advanced section.
                AddDoorbellButton();
                if (HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(DeviceType))
                {
                    // Generation-two doorbell data comes from one call. Other types read it button
                    // by button from myAdditionalNormalPanle.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {

                        if (!ReadGenerationTwoDoorbellInfo())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        
                        // Button modes are read for the whole panel before the loop. The loop
                        // needs each mybutton.Mode to decide whether to read the extra doorbell
                        // feedback targets.
                        if (!myAdditionalNormalPanle.ReadButtonMode(0))
                        {
                            return false;
                        }
                        OnProcess(26);
                        for (int i = 0; i < myAdditionalNormalPanle.myButtonList.Count; i++)
                        {
                            ButtonBasic mybutton = myAdditionalNormalPanle.myButtonList[i];
                            #region 读取名称
                            if (!mybutton.ReadRemark(this))
                            { return false; }
                            #endregion
                            #region 读取机械延时
                            if (!mybutton.ReadMechanicsModeDelay(this))
                            { return false; }
                            #endregion
                            OnProcess(27);

                            #region 读取回复动作
                            // Targets are cleared before the first ReadRCUDoorbellTargets call, so
                            // the list does not keep entries from an earlier read. The ranges 1–5
                            // and 50–54 are passed exactly as written.
                            mybutton.KeyTargets.Clear();
                            if (!mybutton.ReadRCUDoorbellTargets(this, 1, 5))
                            { return false; }
                            #endregion
                            OnProcess(28);

                            #region 读取附加反馈
                            if (mybutton.Mode == (byte)CommonEnum.ButtonMode.Doorbell)
                            {
                              
                                if (!mybutton.ReadRCUDoorbellTargets(this, 50, 54))
                                { return false; }
                            }
                            #endregion
                            OnProcess(29);
                        }
                    }

                    #region 读取延时配置
                    // The please-wait delay and doorbell LED status are read for both generations,
                    // but only for types in HotelHostWithDoorBellSetting.
                    if (!ReadPleaseWaitDelay(PageIndex))
                    {
                        return false;
                    }
                    #endregion
                    #region 读取门铃按键灯状态
                    if (!ReadLedStatusInfo())
                    {
                        return false;
                    }
                    #endregion
                }
            }

            #endregion
            OnProcess(30);
          
            #region 读取干接点 
            // Dry contacts are read on AllInfo or the dry-contact page. The scene page also
            // triggers this block, but only while myDryContactKey is still empty.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.DryContactPage || (PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostScene && myDryContactKey.Count <= 0))
            {
                // Types in HotelHostWithoutDryDeviceTypeList skip third-party panel settings,
                // channel info, dimming limit and targets. The button-mutex read below still runs
                // for them.
                if (!HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(DeviceType))
                {
                    #region 读取第三方干接点控制的情况
                    // Both third-party panel reads come before the target loop.
                    // CheckHotelHostThridPartPanelDryContactEnable later uses them to filter keys.
                    if (!ReadThirdPartDryContactPanelEnable())
                    {
                        return false;
                    }
                    #endregion
                    #region 读取第三方干接点控制的情况
                    if (!ReadThirdPartDryContactPanelConfig())
                    {
                        return false;
                    }
                    #endregion
                    #region 读取继电器信息
                    // The argument 30 is passed through as the progress value for ReadChannelInfo.
                    if (!ReadChannelInfo(30))
                    {
                        return false;
                    }
                    OnProcess(50);
                    #endregion
                    #region 读取参数：调光限制
                    if (!ReadDryContactDimmingLimit())
                    {
                        return false;
                    }
                    #endregion
                    OnProcess(51);
                    #region 读取干接点目标
                    if (isReadTarget)
                    {
                        // The index is a byte, which works while the key count stays within byte
                        // range. Keys that the third-party panel check rejects are skipped, and
                        // progress is not reported for them.
                        for (byte i = 0; i < myDryContactKey.Count; i++)
                        {
                            DryContactKey key = myDryContactKey[i];
                            if (!CheckHotelHostThridPartPanelDryContactEnable(key))
                            {
                                continue;
                            }
                            // When isReadDefaultConfig is set, targets are not requested at all.
                            // Progress is still reported for each enabled key.
                            if (!isReadDefaultConfig)
                            {
                                if (!key.ReadTargets(this, 0x00, false))
                                {
                                    return false;
                                }
                            }
                            // Keys are spread over progress 52 to 61. With 20 keys, i = 10 gives
                            // 10*10/20 + 52 = 57.
                            OnProcess(i * 10 / myDryContactKey.Count + 52);
                        }
                    }
                    #endregion
               
                }
              
                #region 读取按键互斥
                // Button mutex is read only for upgraded generation-two types. It is outside the
                // without-dry check, so it runs whenever this section is entered.
                if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    if (!ReadButtonMutex())
                    {
                        return false;
                    }
                }
                #endregion

            }
            #endregion
        

            #region 4-G7最新标准    场景

            OnProcess(62);
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostScene)
            {
                // MaxSceneCount starts at 50. Only generation-two types overwrite it, either with
                // reply byte 26 or with 50 again when reading the default configuration.
                byte MaxSceneCount = 50;
                #region 读取场景数量
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {

                    // The scene-count request sends a single payload byte. On success the count is
                    // taken from reply index 26.
                    returnS = new byte[1] { 0x01 };

                    if (HDLUDP.AddBufToSndList(ref returnS, 0x708A , SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (isReadDefaultConfig)
                        {
                            MaxSceneCount = 50;
                        }
                        else
                        {
                            MaxSceneCount = returnS[26];
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    // Generation-two types set MaxExtendTargetsCount to 32 before the scene loop,
                    // which later calls ReadSceneExtendTargetConfig for them.
                    MaxExtendTargetsCount = 32;

                }
                #endregion

                // Scene slots 1 to 50 are visited for every type.
                for (byte i = 1; i <= 50; i++)
                {
                    HotelHost.HotelSceneInfo newzone = null;
                    // This finds or creates the scene by LoopID. An existing HotelSceneInfo is
                    // reused, so repeated reads update it in place instead of adding duplicates.
                    if (myHotelSceneInfo.Where(p => p.LoopID == i).Count() > 0)
                    {
                        newzone = myHotelSceneInfo.Where(p => p.LoopID == i).FirstOrDefault();
                    }
                    else
                    {
                        newzone = new HotelHost.HotelSceneInfo(DeviceGuid, ProjectGuid);
                        newzone.LoopID = i;
                        myHotelSceneInfo.Add(newzone);
                    }
               
                    // ZoneID is always set equal to the loop index, for both reused and new
                    // scenes.
                    newzone.ZoneID = i;
                    #region 读取场景名称
                    if (!newzone.ReadSceneReamrk(this))
                    {
                        return false;
                    }
                    #endregion

                    #region 读取场景是否使能
                    if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.FunctionEnable))
                    {
                        return false;
                    }
                    #endregion
                    bool isContinue = false;
                    // First-generation types treat a scene as enabled when SceneFunctionEnableList
                    // has more than 60 entries and entry 60 is 1. Generation-two types use
                    // FunctionEnable == 1. Disabled scenes keep only their name and enable data.
                    if ((!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) && newzone.SceneFunctionEnableList.Count > 60 && newzone.SceneFunctionEnableList[60] == 1)
                        || (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) && newzone.FunctionEnable == 1))
                    {
                        isContinue = true;
                    }
                    if (isContinue)
                    {
                        #region 读取灯光亮度
                        // Enabled scenes always read light brightness, light run time, the
                        // AC/curtain/doorbell group and fans, in that order.
                        if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.LightBrightness))
                        {
                            return false;
                        }
                        #endregion

                        #region 读取灯光动作时间
                        if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.LightRunTime))
                        {
                            return false;
                        }
                        #endregion

                        #region 读取窗帘、空调、门灯信息
                        if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.ACAndCurtainAndDoorBell))
                        {
                            return false;
                        }
                        #endregion

                        #region 读取风机信息
                        if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.Fan))
                        {
                            return false;
                        }
                        #endregion
                        // Generation-two scenes also read AC, doorbell, dry contact, optional
                        // floor heating for upgraded types, and extend targets. First-generation
                        // scenes read the block panel list instead.
                        if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                        {
                            #region 读取空调信息
                            if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.GenerationTwoAC))
                            {
                                return false;
                            }
                            #endregion

                            #region 读取门铃信息
                            if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.GenerationTwoDoorBell))
                            {
                                return false;
                            }
                            #endregion


                            #region 读取干接点信息
                            if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.GenerationTwoDryContact))
                            {
                                return false;
                            }
                            #endregion

                            if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(DeviceType))
                            {
                                #region 读取地热信息
                                if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.GenerationTwoFH))
                                {
                                    return false;
                                }
                                #endregion
                            }

                            #region 读取扩展目标
                            if (!newzone.ReadSceneExtendTargetConfig(this))
                            {
                                return false;
                            }
                            #endregion
                        }
                        else
                        {
                            #region 读取屏蔽面板列表
                            if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.BlockPanelList))
                            {
                                return false;
                            }
                            #endregion
                        }

                        // First-generation types with floor-heating support also read the
                        // GenerationTwoFH scene group.
                        if (HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(DeviceType))
                        {
                            #region 读取地热信息
                            if (!newzone.ReadSceneInfo(this, HotelHost.HotelSceneInfo.SceneInfoEnum.GenerationTwoFH))
                            {
                                return false;
                            }
                            #endregion
                        }
                    }
                    // Scenes map onto progress 62 to 72. For i = 25, 62 + 250/50 = 67.
                    OnProcess(62 + 10 * i / 50);
                }


         

                OnProcess(72);

                #region 读取离家后再回家是否恢复场景状态
                // This read of whether the scene is restored when the guest returns runs for every
                // type, once all scenes are done.
                if (!ReadIfRestoreSceneWhenGuestBackAgain())
                {
                    return false;
                }
                #endregion

                #region 读取空房间编号绑定的场景处理
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // Generation-two types read one record per listed room-status ID. Each ID is
                    // found in myHotelRoomStatus or added to it, so the list ends up holding all
                    // nine.
                    List<int> saveInt = new List<int>() { 0xa01, 0xb01, 0xb02, 0xc01, 0xd01, 0x010A, 0x010B, 0x010C, 0x010D };
                    foreach (int i in saveInt)
                    {

                        HotelRoomStatus myroom = null;
                        if (myHotelRoomStatus.Where(p => (int)p.ID == i).Count() > 0)
                        {
                            myroom = myHotelRoomStatus.Where(p => (int)p.ID == i).FirstOrDefault();
                        }
                        else
                        {
                            myroom = new HotelRoomStatus();
                            myroom.ID = (HotelRoomStatus.HotelRoomStatusEnum)i;
                            myHotelRoomStatus.Add(myroom);
                        }
                        // The ID is sent as high byte, then low byte, then 0x01. For example,
                        // 0xb02 becomes 0x0B, 0x02, 0x01.
                        returnS =  new byte[3] { Convert.ToByte((int)myroom.ID / 256), Convert.ToByte((int)myroom.ID % 256) , 0x01 };

                        if (HDLUDP.AddBufToSndList(ref returnS, 0x801E, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, returnS[0], returnS[1]))
                        {

                            // The three-byte request's fields start at reply index 28. Enable,
                            // BindScene and Delay are taken as single bytes, and the record is
                            // marked as not needing a save.
                            myroom.Enable = returnS[28] ;
                            myroom.BindScene = returnS[29];
                            myroom.Delay = returnS[30];
                          
                            myroom.isSaveInfo = false;
                            
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                else
                {
                    #region 读取状态场景和刷卡场景
                    // First-generation types read status and card scenes through
                    // ReadRoomConfigInformation, then the room-occupied leave delay.
                    if (!ReadRoomConfigInformation(HotelHost.RoomConfigEnum.StatesWithCardsScenes))
                    {
                        return false;
                    }
                    #endregion
                    OnProcess(73);
                    #region 读取空房间编号场景处理
                    returnS = null;
                    // This request has no payload, and its 16-bit value starts at reply index 25
                    // rather than 26.
                    if (HDLUDP.AddBufToSndList(ref returnS, 0x2090, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        RoomOccupiedLeaveDelay = returnS[25] * 256 + returnS[26];
                        // Values above 3600 are replaced by 0 and flagged for saving. For example,
                        // bytes 0x0E and 0x11 give 3584 + 17 = 3601, which becomes 0 with
                        // isSaveRoomOccupiedLeaveDelay set to true.
                        if (RoomOccupiedLeaveDelay > 3600)
                        {
                            RoomOccupiedLeaveDelay = 0;
                            isSaveRoomOccupiedLeaveDelay = true;
                        }
                        else
                        {
                            isSaveRoomOccupiedLeaveDelay = false;
                        }
                        
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    #endregion
                }
                OnProcess(74);


                #endregion



            }

            #endregion

            #region 读取其他配置

            // Generation-two types read IR codes here. Other types read the filter panel list and
            // its enable bits.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                #region 红外
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelAdvance)
                {
                    // IR codes are skipped for Mini RCU types and for types in the 51-dry-contact
                    // list. The value 74 is passed through as progress.
                    if (!HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(DeviceType))
                        if (!myIRSender.ReadIRCodesList(74))
                        {
                            return false;
                        }
        
                }
                #endregion
            }
            else
            {
                #region 读取过滤面板
                // The scene page also triggers the filter panel read, but only while
                // myFilterPanelList is empty.
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelAdvance || (PageIndex == DeviceBasic.DeviceReadPageDefine.HotelHostScene && myFilterPanelList.Count <= 0))
                {
                    #region 取消过滤面板编号
                    // The list is cleared and rebuilt from scratch, so after success it holds
                    // exactly 256 entries.
                    myFilterPanelList.Clear();
                    #endregion

                    #region 获取面板过滤面板编号

                    // Sixteen requests of 16 entries each give sensor IDs 0 to 255. For example, i
                    // = 16 and j = 15 give (16-1)*16 + 15 = 255, which still fits in a byte.
                    for (byte i = 1; i <= 16; i++)
                    {

                        returnS = new byte[1];
                        returnS[0] = i;

                        // The seventh argument is true only for types in
                        // CsConst.minAllWirelessDeviceType. The page number is sent as the only
                        // payload byte.
                        if (HDLUDP.AddBufToSndList(ref returnS, 0x206B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, returnS[0]))
                        {
                            for (byte j = 0; j < 16; j++)
                            {
                                PanelAC.SensorInfo mySensor = new PanelAC.SensorInfo(ProjectGuid);
                                mySensor.ID = Convert.ToByte((i - 1) * 16 + j);
                                // Each entry is 3 bytes starting at index 26: subnet ID, device ID
                                // and channel. For example, j = 2 reads indexes 32, 33 and 34.
                                mySensor.SetSubnetIDAndDeviceIDManual(returnS[26 + 3 * j], returnS[27 + 3 * j]);
                                mySensor.ChannelID = returnS[28 + 3 * j];
                                mySensor.isSaveSensorInfo = false;

                                myFilterPanelList.Add(mySensor);
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            return false;
                        }
                        OnProcess(74 + 5 * i / 16);
                    }
                    OnProcess(80);
                    #endregion

                    #region 获取面板过滤启用情况
                    // The enable bitmap is fetched after the list is built, because it can only
                    // update sensors that already exist in myFilterPanelList.
                    returnS = new byte[1];
                    returnS[0] = 0x04;
                    if (HDLUDP.AddBufToSndList(ref returnS, 0x204F, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, returnS[0]))
                    {

                        byte[] buf = new byte[32];
                        // The 32 bytes starting at reply index 26 hold 256 positions, one for each
                        // sensor ID.
                        Array.Copy(returnS, 26, buf, 0, buf.Length);
                        for (byte i = 0; i < buf.Length; i++)
                        {
                            for (byte j = 0; j < 8; j++)
                            {
                                // Sensor i*8 + j gets its Enable from GetBit on byte i at position
                                // j. For example, sensor ID 19 uses byte 2, position 3. IDs not
                                // found in the list are skipped.
                                PanelAC.SensorInfo mySensor = myFilterPanelList.Where(p => p.ID == Convert.ToByte(i * 8 + j)).FirstOrDefault();
                                if (mySensor != null)
                                {
                                    mySensor.Enable = CommonFunction.GetBit(buf[i], j);
                                }
                            }
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    OnProcess(81);
                    #endregion
                }
                #endregion
            }
          
            // This advanced section runs only for AllInfo or HotelAdvance, after the filter/IR
            // block above.
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.HotelAdvance)
            {
                AddDoorbellButton();

                #region 读取刷卡器信息
                // The card reader is read when isHotelSend is set or the type is generation two.
                if (isHotelSend || HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    if (!ReadCardReaderInfo())
                    {
                        return false;
                    }
                #endregion

                OnProcess(82);

                // Generation-two types read the 485 port, card read ways, no-card power sensors,
                // system time, time broadcast, block info and IR learner codes, in that order.
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    #region 读取485端口
                    if (!ReadHotelHost485PortInfo())
                    {
                        return false;
                    }
                    #endregion 


                    #region 读取刷卡方式
                    if (!ReadHostelHostCardReadWays())
                    {
                        return false;
                    }
                    #endregion

                    #region 读取无卡取电路的感应器
                    if (!ReadSensorInfoForNoCardGetPower())
                    {
                        return false;
                    }
                    #endregion

                    #region 读取系统时间
               
                    if (!myLogic.mySystemTime.ReaSystemTime(this))
                    {
                        return false;
                    }
                    #endregion

                    #region 读取同步时间
                    if (!myLogic.ReadSystemTimeBroadcast())
                    {
                        return false;
                    }
                    #endregion

                    OnProcess(83);
                    #region 读取屏蔽信息

                    // ReadBlockInfo is always passed AllInfo here, whatever PageIndex is, with 83
                    // as its progress value.
                    if (!myLogic.ReadBlockInfo(DeviceBasic.DeviceReadPageDefine.AllInfo, 83,true))
                    {
                        return false;
                    }

                    #endregion

                    OnProcess(84);
                    // As with IR codes, IR learner codes are skipped for Mini RCU and
                    // 51-dry-contact types.
                    if (!HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(DeviceType))
                        if (!myIRSender.ReadIRLearnerCodes(84))
                        {
                            return false;
                        }
                }
                else
                {
                    #region 读取长时间开门报警

                    // For other types, the door-open alarm and network info are read only when
                    // isHotelSend is set. The extra doorbell info and UV trigger scenes are read
                    // regardless.
                    if(isHotelSend)
                    if (!ReadDoorLongTimeOpenAlarm())
                    {
                        return false;
                    }
                    #endregion
                    OnProcess(83);
                     if(isHotelSend)
                    ReadNetworkInfo();
                    OnProcess(84);
                    #region 读取额外门铃信息 backlight
                    if (!ReadExtraDoorbellInfo())
                    {
                        return false;
                    }
                    #endregion
                    OnProcess(85);
                    #region 读取通用版本保存的UV触发场景模块的场景
                    if (!ReadUVTriggleSceneList())
                    {
                        return false;
                    }
                    #endregion
                    OnProcess(86);

                }
     

                OnProcess(94);

                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // This is the owner-logic ID list for generation-two types. Upgraded types
                    // replace it with a longer list that drops 0x09 and 0x08 and adds the 0x9xx
                    // and 0x8xx IDs.
                    List<int> saveInt = new List<int>() { 0x0001, 0x0002, 0x701, 0x702, 0x703, 0x704, 0x705, 0x706, 0x707, 0x708, 0x709, 0x70A , 0x09 ,0x08,0x03,0x06,0x0E,0x501,0x502};
                    if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        saveInt = new List<int>() { 0x0001, 0x0002, 0x701, 0x702, 0x703, 0x704, 0x705, 0x706, 0x707, 0x708, 0x709, 0x70A , 0x901,0x902,0x903,0x801,0x802,0x803,0x804,0x805 ,0x03,0x06,0x0E,0x501,0x502 };
                    }
                    // Each ID is found in myHotelHostOwnerLogic or added to it, so the list holds
                    // an entry for every ID read.
                    foreach (int i in saveInt)
                    {

                        HotelHostOwnerLogic mylogic = null;
                        if (myHotelHostOwnerLogic.Where(p => (int)p.ID == i).Count() > 0)
                        {
                            mylogic = myHotelHostOwnerLogic.Where(p => (int)p.ID == i).FirstOrDefault();
                        }
                        else
                        {
                            mylogic = new HotelHostOwnerLogic();
                            mylogic.ID = (HotelHostOwnerLogic.HotelHostOwnerLogicDefine)i;
                            myHotelHostOwnerLogic.Add(mylogic);
                        }
                        // Door_opening_logic reads its basic info like any other entry, but its
                        // Enable is then forced to 1, whatever the device returned.
                        if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Door_opening_logic)
                        {
                            if (!mylogic.ReadLogicBasicInfo(this ))
                            {
                                return false;
                            }

                            mylogic.Enable = 1;
                        }
                        else
                        {
                            if (!mylogic.ReadLogicBasicInfo(this))
                            {
                                return false;
                            }
                        }
                            // After the basic info, some IDs read extra groups: room-occupied,
                            // unmanned mode, door opening, door alarm, scroll keys, sleep modes
                            // and check-in timeout. Any other ID stops after ReadLogicBasicInfo.
                            if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Room_is_occupied_logic)
                            {
                                if (!mylogic.ReadLogicTrueOutputType(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedStartAndEndTime(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedDayShildInfo(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedNighteShildInfo(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedDayBackHomeScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedDayWelcomeGuestScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedNightBackHomeScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadRoomOccupiedNightWelcomeGuestScene(this))
                                {
                                    return false;
                                }
                            }
                            else if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Unmanned_mode)
                            {
                                if (!mylogic.ReadClassIIUnmannedScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadClassIUnmannedScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadHasCardUnmannedScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadUnmannedLogicShildInof(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadUnmannedModeDetationTime(this))
                                {
                                    return false;
                                }
                            }
                            else if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Door_opening_logic)
                            {
                                if (!mylogic.ReadOpenDoorOffScene(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadOpenDoorOnScene(this))
                                {
                                    return false;
                                }
                            }
                            else if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Door_magnetic_alarm_logic)
                            {

                                if (!mylogic.ReadDoorSensor(this))
                                {
                                    return false;
                                }

                                if (!mylogic.ReadDoorMagneticAlarmTriggerScene(this))
                                {
                                    return false;
                                }
                            }
                            else if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic1 || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic2
                                || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic3 || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic4
                                || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic5 || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic6
                                || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic7 || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic8
                                || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic9 || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Scroll_key_logic10)
                            {
                                if (!mylogic.ReadScrollKeyOutputScene(this))
                                {
                                    return false;
                                }
                            }
                            else if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode1
                                || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode2 || mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode3)
                            {
                                if (!mylogic.ReadSleepModeOutputScene(this))
                                {
                                    return false;
                                }
                            // Among the sleep modes, only the plain Sleep_mode entry also reads
                            // its AC energy-save output.
                            if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Sleep_mode )
                                if (!mylogic.ReadSleepModeACEnergySaveOutput(this))
                                {
                                    return false;
                                }
                            }
                            else if (mylogic.ID == HotelHostOwnerLogic.HotelHostOwnerLogicDefine.Check_in_timeout)
                            {
                                if (!mylogic.ReadCheckInTimeoutSceneOutput(this))
                                {
                                    return false;
                                }
                            }
                        }

                  

                }



                OnProcess(95);


            }
            #endregion
            // isDeviceInfoChanged is cleared only after every selected section has loaded. The
            // remark and read-pages step still follows, and it can fail.
            isDeviceInfoChanged = false;
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex))
            {
                return false;
            }

            // This 100 is reported only when that final step succeeds, just before returning true.
            OnProcess(100);
      
            return true;
        }
    }
}
