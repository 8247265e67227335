/*
 * Reads and writes the settings of one scene (numbered by LoopID) on a device, one settings kind
 * at a time, by queuing requests through HDLUDP.AddBufToSndList and copying fixed-offset bytes of
 * the returned buffer into the scene's lists and AC/floor-heating entries. Two request formats
 * exist: one for device types in the generation-two list (and for first-generation floor-heating
 * types when the kind is GenerationTwoFH), and an older one with commands 8275/8277 for the rest.
 * The isSave… flags connect the two methods: a read sets a flag to false when the stored data
 * matches what came back, or to true when it had to correct values, and a save clears the flag of
 * each kind it sends. Every successful exchange is followed by a CommonFunction.TimeBetwnNext call
 * before the next request. A failed send makes the method return false at once, keeping whatever
 * was already cleared or partly filled.
 */
using System;
using System.Linq;
using System.Windows;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        public partial class HotelSceneInfo : LightSceneClass
        {
            /// <summary>
            /// 读场景数据
            /// </summary>
            public bool ReadSceneInfo(DeviceBasic device, SceneInfoEnum SceneInfoEnumTmp)
            {
                // Picks the request format. Generation-two types always use the newer commands;
                // first-generation floor-heating types use them only for GenerationTwoFH, and
                // every other type and kind pair falls through to the older command 8275 in the
                // final else branch.
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType)
                     || (HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(device.DeviceType)
                     && (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoFH)))
                {
                    // The default is 32857 with a payload of LoopID and the enum value; the AC,
                    // floor-heating and other-kind branches overwrite the second byte or the whole
                    // payload before sending.
                    int iCmd = 32853 + 4;
                    byte[] sendBuf = { (byte)LoopID, (byte)SceneInfoEnumTmp };
                    if (SceneInfoEnumTmp == SceneInfoEnum.FunctionEnable)
                    {
                        // Function-enable is the one kind that has its own command (32853) and a
                        // one-byte payload that carries no kind byte.
                        sendBuf = new byte[] { (byte)LoopID };
                        iCmd = 32853;
                        // Indices up to 26 + 12 are read from sendBuf after this call, so the code
                        // relies on the call replacing the one-byte request through the ref
                        // parameter with the longer returned buffer.
                        if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device, true, sendBuf[0]))
                        {
                            SceneFunctionEnableList.Clear();
                            // The entry count depends on the type: 12 by default, 13 for the
                            // upgraded generation-two types. The first entry sits at offset 26,
                            // one lower than the 27 used after the two-byte requests below.
                            byte FunctionEnableListCount = 12;

                            if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                            {
                                FunctionEnableListCount = 13;
                            }
                            for (byte i = 0; i < FunctionEnableListCount; i++)
                                SceneFunctionEnableList.Add(sendBuf[i + 26]);
                            // False means the list now matches the device, so a later save has
                            // nothing pending for this kind.
                            isSaveSceneFunctionEnable = false;
                            // This pause call runs only after a successful exchange; a failure
                            // returns before reaching it.
                            CommonFunction.TimeBetwnNext(10, device);
                        }
                        else
                            return false;
                    }
                    else
                    {
                        if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoAC)
                        {
                            // Cleared before the loop. If request three of eight fails, the method
                            // returns false with only two entries left in the list.
                            SceneACConfig.Clear();
                            // One request per AC index, 1 to 8, each with sub-type 0x03 and the
                            // index as the third payload byte; the byte loop counter is also the
                            // index sent.
                            for (byte i = 1; i <= 8; i++)
                            {
                                sendBuf = new byte[3] { (byte)LoopID, 0x03, i };
                                if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true,
                                    false, device.DeviceIP, device, true, sendBuf[0], sendBuf[1], sendBuf[2]))
                                {
                                    // Fields start at offset 28 here, one past the two-byte
                                    // requests, in the same order that SaveSceneInfo writes back
                                    // into bytes 3 to 12 of its payload.
                                    ACCommon AcTemp = new ACCommon(DeviceGuid, PorjectGuid);
                                    AcTemp.LoopID = i;
                                    AcTemp.FunctionEnable = sendBuf[28];
                                    AcTemp.Power = sendBuf[29];
                                    AcTemp.EnviroACMode = sendBuf[30];
                                    AcTemp.ModeAndSpeed = sendBuf[31];
                                    AcTemp.TemperatureType = sendBuf[32];
                                    AcTemp.CoolTemperature = sendBuf[33];
                                    AcTemp.HeatTemperature = sendBuf[34];
                                    AcTemp.AutoTemperature = sendBuf[35];
                                    AcTemp.ChuShiTemperature = sendBuf[36];
                                    AcTemp.ACLock = sendBuf[37];
                                    // A freshly read entry is marked unchanged, so a save with a
                                    // page other than AllInfo skips it until something sets the
                                    // flag again.
                                    AcTemp.isSaveACStatus = false;
                                    SceneACConfig.Add(AcTemp);

                                    CommonFunction.TimeBetwnNext(10, device);
                                }
                                else
                                    return false;
                            }
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoFH)
                        {
                            SceneFHConfig.Clear();
                            // Module count is 3, raised to 4 for the first-generation
                            // floor-heating types that also reach this branch.
                            byte FHModuleCount = 3;
                            if(HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(device.DeviceType))
                            {
                                FHModuleCount=4;
                            }
                            for (byte i = 1; i <=  FHModuleCount; i++)
                            {
                                // Same per-index pattern as AC, with sub-type 0x08; module indices
                                // run from 1 to FHModuleCount.
                                sendBuf = new byte[3] { (byte)LoopID, 0x08, i };
                                if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true,
                                    false, device.DeviceIP, device, true, sendBuf[0], sendBuf[1], sendBuf[2]))
                                {
                                    FHModuleChannel FHModuke = new FHModuleChannel(DeviceGuid, PorjectGuid);
                                    FHModuke.LoopID = i;
                                    FHModuke.FunctionEnable = sendBuf[28];
                                    FHModuke.TemperatureType = sendBuf[29];
                                    FHModuke.SysEnable = sendBuf[30];
                                    FHModuke.WorkingControlMode = sendBuf[31];
                                    FHModuke.NormalTemperature = sendBuf[32];
                                    FHModuke.DayTemperature = sendBuf[33];
                                    FHModuke.NightTemperature = sendBuf[34];
                                    FHModuke.AwayTemperature = sendBuf[35];
                                    // Cleared so that partial saves send only modules edited after
                                    // this read.
                                    FHModuke.isSaveChannelPropertie = false;
                                    SceneFHConfig.Add(FHModuke);

                                    CommonFunction.TimeBetwnNext(10, device);
                                }
                                else
                                    return false;
                            }
                        }
                        else
                        {
                            // Maps the enum to the sub-type byte this command expects, e.g.
                            // LightBrightness (enum 2) is sent as 1 and GenerationTwoDryContact
                            // (10) as 7. ACAndCurtainAndDoorBell is not remapped and keeps 4,
                            // which is the same byte SaveSceneInfo uses for it.
                            if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                                sendBuf[1] = 1;
                            else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                                sendBuf[1] = 2;
                            else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                                sendBuf[1] = 5;
                            else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDoorBell)
                                sendBuf[1] = 6;
                            else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDryContact)
                                sendBuf[1] = 7;

                            if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true, false,
                                device.DeviceIP, device, true, sendBuf[0], sendBuf[1]))
                            {
                                // Only the kinds below store anything. Another kind, such as
                                // BlockPanelList, still sends the request and returns true with
                                // nothing stored.
                                if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                                {
                                    bool needSave = false;
                                    SceneBrightnessList.Clear();
                                    // Reads 48 brightness bytes from offset 27 and clamps each one
                                    // to 100.
                                    for (byte i = 0; i < 48; i++)
                                    {
                                        byte temp = sendBuf[27 + i];
                                        // Example: a returned 180 is stored as 100 and needSave
                                        // becomes true, so isSaveSceneLightBrightness stays set
                                        // and the next save writes the corrected value back.
                                        if (temp > 100)
                                        {
                                            temp = 100;
                                            needSave = true;
                                        }
                                        SceneBrightnessList.Add(temp);
                                    }
                                    if (needSave)
                                        isSaveSceneLightBrightness = true;
                                    else
                                        isSaveSceneLightBrightness = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                                {
                                    bool needSave = false;
                                    SceneLightRunTime.Clear();
                                    // Reads 48 run-time bytes and clamps them at 250 the same way;
                                    // any clamp marks the kind as needing a save.
                                    for (byte i = 0; i < 48; i++)
                                    {
                                        byte temp = sendBuf[27 + i];
                                        if (temp > 250)
                                        {
                                            temp = 250;
                                            needSave = true;
                                        }
                                        SceneLightRunTime.Add(temp);
                                    }
                                    if (needSave)
                                        isSaveSceneLightRuntime = true;
                                    else
                                        isSaveSceneLightRuntime = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.ACAndCurtainAndDoorBell)
                                {
                                    SceneACAndCurtainAndDoorBell.Clear();
                                    // The generation-two format has eight bytes for this kind,
                                    // against 47 in the older format below.
                                    for (byte i = 0; i < 8; i++)
                                    {
                                        SceneACAndCurtainAndDoorBell.Add(sendBuf[27 + i]);
                                    }
                                    isSaveSceneACAndCurtainAndDoorBell = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                                {
                                    SceneFan.Clear();
                                    // Four fan bytes here; the older format reads five.
                                    for (byte i = 0; i < 4; i++)
                                    {
                                        SceneFan.Add(sendBuf[27 + i]);
                                    }
                                    isSaveSceneFan = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDoorBell)
                                {
                                    SceneDoorbell.Clear();
                                    // Ten doorbell bytes, matching the 12-byte payload (2 + 10)
                                    // that SaveSceneInfo sends.
                                    for (byte i = 0; i < 10; i++)
                                    {
                                        SceneDoorbell.Add(sendBuf[27 + i]);
                                    }
                                    isSaveGenerationTwoDoorBell = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDryContact)
                                {
                                    SceneDryContact.Clear();
                                    // 26 dry-contact bytes, or 27 for the types in the
                                    // 51-dry-contact list; SaveSceneInfo sizes its payload to
                                    // match (28 or 29).
                                    byte DryControlMaxLength = 26;
                                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(device.DeviceType))
                                    {
                                        DryControlMaxLength = 27;
                                    }
                                    for (byte i = 0; i < DryControlMaxLength; i++)
                                    {
                                        SceneDryContact.Add(sendBuf[27 + i]);
                                    }
                                    isSaveGenerationTwoDryContact = false;
                                }
                                // One pause after the single request that serves all of these
                                // kinds.
                                CommonFunction.TimeBetwnNext(10, device);
                            }
                            else
                                return false;
                        }
                    }
                }
                else
                {
                    // Older format: the raw enum value is the kind byte, e.g. 6 for
                    // FunctionEnable, and every reply is read from offset 27.
                    byte[] sendBuf = { (byte)LoopID, (byte)SceneInfoEnumTmp };
                    if (HDLUDP.AddBufToSndList(ref sendBuf, 8275, device.SubnetID, device.DeviceID, false, true, false,
                    device.DeviceIP, device, true, sendBuf[0], sendBuf[1]))
                    {
                        if (SceneInfoEnumTmp == SceneInfoEnum.FunctionEnable)
                        {
                            SceneFunctionEnableList.Clear();
                            // 62 flags are read here. The older save copies them into a 65-byte
                            // payload after a two-byte header, which leaves room for 63.
                            for (byte i = 0; i < 62; i++) SceneFunctionEnableList.Add(sendBuf[27 + i]);
                            isSaveSceneFunctionEnable = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                        {
                            // Same clamp-to-100 rule as the generation-two brightness read.
                            bool needSave = false;
                            SceneBrightnessList.Clear();
                            for (byte i = 0; i < 48; i++)
                            {
                                byte temp = sendBuf[27 + i];
                                if (temp > 100)
                                {
                                    temp = 100;
                                    needSave = true;
                                }
                                SceneBrightnessList.Add(temp);
                            }
                            if (needSave)
                                isSaveSceneLightBrightness = true;
                            else
                                isSaveSceneLightBrightness = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                        {
                            // Same clamp-to-250 rule as the generation-two run-time read.
                            bool needSave = false;
                            SceneLightRunTime.Clear();
                            for (byte i = 0; i < 48; i++)
                            {
                                byte temp = sendBuf[27 + i];
                                if (temp > 250)
                                {
                                    temp = 250;
                                    needSave = true;
                                }
                                SceneLightRunTime.Add(temp);
                            }
                            if (needSave)
                                isSaveSceneLightRuntime = true;
                            else
                                isSaveSceneLightRuntime = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.ACAndCurtainAndDoorBell)
                        {
                            bool needSave = false;
                            SceneACAndCurtainAndDoorBell.Clear();
                            // The byte counter itself is the buffer offset and walks 27 to 73,
                            // which gives 47 values. Any 0xFF is stored as 0 and flags the kind
                            // for saving.
                            for (byte i = 27; i < 27 + 47; i++)
                            {
                                byte temp = sendBuf[i];
                                if (temp == 0xff)
                                {
                                    temp = 0;
                                    needSave = true;
                                }
                                SceneACAndCurtainAndDoorBell.Add(temp);
                            }
                            if (needSave)
                                isSaveSceneACAndCurtainAndDoorBell = true;
                            else
                                isSaveSceneACAndCurtainAndDoorBell = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.BlockPanelList)
                        {
                            SceneBlockPanelList.Clear();
                            // 32 entries, matching the 34-byte payload (2 + 32) that SaveSceneInfo
                            // sends for this kind.
                            for (byte i = 0; i < 32; i++)
                            {
                                SceneBlockPanelList.Add(sendBuf[27 + i]);
                            }
                            isSaveSceneBlockPanelList = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                        {
                            bool needSave = false;
                            SceneFan.Clear();
                            // Five fan bytes with the same 0xFF-to-0 replacement as above.
                            for (byte i = 0; i < 5; i++)
                            {
                                byte temp = sendBuf[27 + i];
                                if (temp == 0xff)
                                {
                                    temp = 0;
                                    needSave = true;
                                }
                                SceneFan.Add(temp);
                            }
                            if (needSave)
                                isSaveSceneFan = true;
                            else
                                isSaveSceneFan = false;
                        }
                        // Paces the next request after this one exchange.
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                        return false;
                }
                // Also reached for kinds that matched no branch, so true means every send
                // succeeded, not that data was stored.
                return true;
            }
            /// <summary>
            /// 保存场景数据
            /// </summary>
            public bool SaveSceneInfo(DeviceBasic device, SceneInfoEnum SceneInfoEnumTmp,
            DeviceBasic.DeviceReadPageDefine PageIndex = DeviceBasic.DeviceReadPageDefine.AllInfo)
            {
                // Writes back the kind chosen by SceneInfoEnumTmp in the same format ReadSceneInfo
                // used to read it, and returns false at the first send that fails; flags of
                // entries not yet sent stay set.
                byte[] sendBuf = null;

                // Save commands run two below the read commands: 32855 for per-kind data and 32851
                // for function enable.
                int iCmd = 32851 + 4;

                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType)
                    || (HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(device.DeviceType)
                    && (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoFH)))
                {
                    if (SceneInfoEnumTmp == SceneInfoEnum.FunctionEnable)
                    {
                        // The payload length follows the list: 12 flags give 13 bytes, with LoopID
                        // first. No kind byte is sent, as in the read.
                        sendBuf = new byte[SceneFunctionEnableList.Count + 1];
                        sendBuf[0] = (byte)LoopID;
                        Array.Copy(SceneFunctionEnableList.ToArray(), 0, sendBuf, 1, SceneFunctionEnableList.Count);
                        iCmd = 32851;
                        if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true, false,
                        device.DeviceIP, device, true, sendBuf[0]))
                        {
                            isSaveSceneFunctionEnable = false;
                            // Saves pass 50 to TimeBetwnNext, where reads pass 10.
                            CommonFunction.TimeBetwnNext(50, device);
                        }
                        else
                            return false;
                    }
                    else
                    {
                        iCmd = 32851 + 4;
                        if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoAC)
                        {
                            // With PageIndex AllInfo every AC entry is sent. Any other page sends
                            // only entries whose isSaveACStatus is true, one request per entry.
                            for (byte i = 0; i < SceneACConfig.Count; i++)
                            {
                                ACCommon AcTemp = SceneACConfig[i];
                                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || AcTemp.isSaveACStatus)
                                {
                                    // A 13-byte payload: LoopID, sub-type 0x03, the entry's own
                                    // LoopID, then the ten fields in the order they were read from
                                    // offsets 28 to 37.
                                    sendBuf = new byte[13];
                                    sendBuf[0] = (byte)LoopID;
                                    sendBuf[1] = 0x03;
                                    sendBuf[2] = (byte)AcTemp.LoopID;
                                    sendBuf[3] = AcTemp.FunctionEnable;
                                    sendBuf[4] = AcTemp.Power;
                                    sendBuf[5] = AcTemp.EnviroACMode;
                                    sendBuf[6] = AcTemp.ModeAndSpeed;
                                    sendBuf[7] = AcTemp.TemperatureType;
                                    sendBuf[8] = AcTemp.CoolTemperature;
                                    sendBuf[9] = AcTemp.HeatTemperature;
                                    sendBuf[10] = AcTemp.AutoTemperature;
                                    sendBuf[11] = AcTemp.ChuShiTemperature;
                                    sendBuf[12] = AcTemp.ACLock;

                                    if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true,
                                    false, device.DeviceIP, device, true, sendBuf[0]))
                                    {
                                        // Cleared per entry, so if a later entry fails, the
                                        // entries already sent are not resent next time.
                                        AcTemp.isSaveACStatus = false;
                                        CommonFunction.TimeBetwnNext(50, device);
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoFH)
                        {
                            // Same AllInfo-or-flagged rule as AC, applied to floor-heating modules
                            // with an 11-byte payload.
                            for (byte i = 0; i < SceneFHConfig.Count; i++)
                            {
                                FHModuleChannel FHTemp = SceneFHConfig[i];
                                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || FHTemp.isSaveChannelPropertie)
                                {
                                    sendBuf = new byte[11];
                                    sendBuf[0] = (byte)LoopID;
                                    sendBuf[1] = 0x08;
                                    sendBuf[2] = (byte)FHTemp.LoopID;
                                    sendBuf[3] = FHTemp.FunctionEnable;
                                    sendBuf[4] = FHTemp.TemperatureType;
                                    sendBuf[5] = FHTemp.SysEnable;
                                    sendBuf[6] = FHTemp.WorkingControlMode;
                                    // A byte can only be 0 here, so a working-control mode of 0 is
                                    // sent as 1; for example, a module read back with 0 is written
                                    // as 1. The stored FHTemp value is left unchanged.
                                    if (sendBuf[6] <= 0)
                                        sendBuf[6] = 0x01;
                                    sendBuf[7] = FHTemp.NormalTemperature;
                                    sendBuf[8] = FHTemp.DayTemperature;
                                    sendBuf[9] = FHTemp.NightTemperature;
                                    sendBuf[10] = FHTemp.AwayTemperature;

                                    if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true,
                                    false, device.DeviceIP, device, true, sendBuf[0]))
                                    {
                                        // Cleared only after this module's send succeeded.
                                        FHTemp.isSaveChannelPropertie = false;
                                        CommonFunction.TimeBetwnNext(50, device);
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        else
                        {
                            // Each payload is two header bytes plus a fixed data length:
                            // brightness and run time 50 (2 + 48), AC/curtain/doorbell 10 (2 + 8),
                            // fan 6 (2 + 4), doorbell 12 (2 + 10). A shorter list leaves zeros at
                            // the end, and Array.Copy throws if a list is longer than the space it
                            // is copied into.
                            if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                            {
                                sendBuf = new byte[50];
                                sendBuf[0] = (byte)LoopID;
                                // The sub-type bytes here (1, 2, 4, 5, 6, 7) are the same ones
                                // ReadSceneInfo sends when it reads each kind.
                                sendBuf[1] = 1;
                                Array.Copy(SceneBrightnessList.ToArray(), 0, sendBuf, 2, SceneBrightnessList.Count);
                            }
                            else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                            {
                                sendBuf = new byte[50];
                                sendBuf[0] = (byte)LoopID;
                                sendBuf[1] = 2;
                                Array.Copy(SceneLightRunTime.ToArray(), 0, sendBuf, 2, SceneLightRunTime.Count);
                            }
                            else if (SceneInfoEnumTmp == SceneInfoEnum.ACAndCurtainAndDoorBell)
                            {
                                sendBuf = new byte[10];
                                sendBuf[0] = (byte)LoopID;
                                sendBuf[1] = 4;
                                Array.Copy(SceneACAndCurtainAndDoorBell.ToArray(), 0, sendBuf, 2, SceneACAndCurtainAndDoorBell.Count);
                            }
                            else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                            {
                                sendBuf = new byte[6];
                                sendBuf[0] = (byte)LoopID;
                                sendBuf[1] = 5;
                                Array.Copy(SceneFan.ToArray(), 0, sendBuf, 2, SceneFan.Count);
                            }
                            else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDoorBell)
                            {
                                sendBuf = new byte[12];
                                sendBuf[0] = (byte)LoopID;
                                sendBuf[1] = 6;
                                Array.Copy(SceneDoorbell.ToArray(), 0, sendBuf, 2, SceneDoorbell.Count);
                            }
                            else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDryContact)
                            {
                                // 28 bytes cover 26 dry contacts. The 51-dry-contact types get 29
                                // for 27 contacts, matching the read lengths.
                                sendBuf = new byte[28];
                                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(device.DeviceType))
                                {
                                    sendBuf = new byte[29];
                                }
                                sendBuf[0] = (byte)LoopID;
                                sendBuf[1] = 7;
                                Array.Copy(SceneDryContact.ToArray(), 0, sendBuf, 2, SceneDryContact.Count);
                            }

                            // One send covers whichever list was packed above; its LoopID byte is
                            // passed as the extra argument.
                            if (HDLUDP.AddBufToSndList(ref sendBuf, iCmd, device.SubnetID, device.DeviceID, false, true,
                                false, device.DeviceIP, device, true, sendBuf[0]))
                            {
                                // Only the flag of the kind that was just sent is cleared.
                                if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                                {
                                    isSaveSceneLightBrightness = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                                {
                                    isSaveSceneLightRuntime = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.ACAndCurtainAndDoorBell)
                                {
                                    isSaveSceneACAndCurtainAndDoorBell = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                                {
                                    isSaveSceneFan = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDoorBell)
                                {
                                    isSaveGenerationTwoDoorBell = false;
                                }
                                else if (SceneInfoEnumTmp == SceneInfoEnum.GenerationTwoDryContact)
                                {
                                    isSaveGenerationTwoDryContact = false;
                                }

                                CommonFunction.TimeBetwnNext(50, device);
                            }
                            else
                                return false;
                        }
                    }
                }
                else
                {
                    // Older format: a 65-byte payload of LoopID, the raw enum value and up to 63
                    // data bytes. Unused bytes stay zero, e.g. a 48-entry brightness list leaves
                    // bytes 50 to 64 at 0.
                    sendBuf = new byte[65];
                    sendBuf[0] = (byte)LoopID;
                    sendBuf[1] = (byte)SceneInfoEnumTmp;


                    if (SceneInfoEnumTmp == SceneInfoEnum.FunctionEnable)
                    {
                        // Clamps every function-enable value above 1 down to 1, except at indices
                        // 58 and 61, which are sent unchanged. For example, 3 at index 5 becomes
                        // 1, while 3 at index 58 stays 3.
                        for (int i = 0; i < SceneFunctionEnableList.Count; i++)
                        {
                            if (i != 58 && i != 61)
                                if (SceneFunctionEnableList[i] > 1)
                                    SceneFunctionEnableList[i] = 1;
                        }
                        Array.Copy(SceneFunctionEnableList.ToArray(), 0, sendBuf, 2, SceneFunctionEnableList.Count);
                    }
                    else if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                    {
                        Array.Copy(SceneBrightnessList.ToArray(), 0, sendBuf, 2, SceneBrightnessList.Count);
                    }
                    else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                    {
                        Array.Copy(SceneLightRunTime.ToArray(), 0, sendBuf, 2, SceneLightRunTime.Count);
                    }
                    else if (SceneInfoEnumTmp == SceneInfoEnum.ACAndCurtainAndDoorBell)
                    {
                        Array.Copy(SceneACAndCurtainAndDoorBell.ToArray(), 0, sendBuf, 2, SceneACAndCurtainAndDoorBell.Count);

                    }
                    else if (SceneInfoEnumTmp == SceneInfoEnum.BlockPanelList)
                    {
                        // Block-panel data uses a shorter 34-byte payload (2 + 32) in place of the
                        // 65-byte one, so the two header bytes are written again.
                        sendBuf = new byte[34];
                        sendBuf[0] = (byte)LoopID;
                        sendBuf[1] = (byte)SceneInfoEnumTmp;
                        Array.Copy(SceneBlockPanelList.ToArray(), 0, sendBuf, 2, SceneBlockPanelList.Count);
                    }
                    else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                    {
                        Array.Copy(SceneFan.ToArray(), 0, sendBuf, 2, SceneFan.Count);
                    }

                    // Command 8277 is the save partner of the 8275 read. Success clears only the
                    // flag of the kind that was sent.
                    if (HDLUDP.AddBufToSndList(ref sendBuf, 8277, device.SubnetID, device.DeviceID, false, true, false,
                    device.DeviceIP, device, true, sendBuf[0], sendBuf[1]))
                    {
                        if (SceneInfoEnumTmp == SceneInfoEnum.FunctionEnable)
                        {
                            isSaveSceneFunctionEnable = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.LightBrightness)
                        {
                            isSaveSceneLightBrightness = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.LightRunTime)
                        {
                            isSaveSceneLightRuntime = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.ACAndCurtainAndDoorBell)
                        {
                            isSaveSceneACAndCurtainAndDoorBell = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.BlockPanelList)
                        {
                            isSaveSceneBlockPanelList = false;
                        }
                        else if (SceneInfoEnumTmp == SceneInfoEnum.Fan)
                        {
                            isSaveSceneFan = false;
                        }

                        // Saves pace with 50 here as well.
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Sends a three-byte payload of 0x01, LoopID and the number of SceneControlTargets
            /// with command 28812 (28786 + 26), then pauses with 50 as the other saves do.
            /// </summary>
            public bool SaveThirdPartDryContactSceneCount(DeviceBasic device, DeviceBasic.DeviceReadPageDefine UploadPageIndex)
            {
                byte[] sendBuf = new byte[3];
                sendBuf[0] = 0x01;
                sendBuf[1] = (byte)LoopID;
                // The count is truncated to a byte, so 300 targets would be sent as 44.
                sendBuf[2] = (byte)SceneControlTargets.Count;
                // This is the one call in the file whose seventh argument varies: it is true when
                // the device type is in CsConst.minAllWirelessDeviceType, where every other call
                // passes false.
                if (HDLUDP.AddBufToSndList(ref sendBuf, 28786 + 26, device.SubnetID, device.DeviceID, false, true,
                   CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, sendBuf[0], sendBuf[1]))
                {
                    CommonFunction.TimeBetwnNext(50, device);
                }
                else
                    return false;
                return true;
            }

            /// <summary>
            /// The numeric values are wire bytes, not positions. The older commands send them
            /// unchanged as the kind byte, and the generation-two read sends them unless it remaps
            /// them, so renumbering or reordering by value would change what goes on the wire.
            /// </summary>
            public enum SceneInfoEnum : int
            {
                FunctionEnable = 6,
                LightBrightness = 2,
                LightRunTime = 3,
                ACAndCurtainAndDoorBell = 4,
                Fan = 7,
                BlockPanelList = 5,
                GenerationTwoAC = 8,
                GenerationTwoDoorBell = 9,
                GenerationTwoDryContact = 10,
                GenerationTwoFH = 11,
            }
        }
    }
}
