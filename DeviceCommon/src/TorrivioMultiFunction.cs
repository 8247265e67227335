/*
 * Reads a multifunction panel's channel counts and per-channel settings from the device over the
 * bus, or builds default-config objects for it. ReadTypeMaxChannelCount sets the per-function
 * count fields, either from fixed values chosen by DeviceType when isReadDefaultConfig is set or
 * from the device reply. ReadButtonEnable and ReadChannelEnable use those counts to size the lists
 * they rebuild, so the counts bound every channel loop. ReadChannelEnable is called once per
 * function with a (bytLarge, bytSamll) pair, the same pairs ReadTypeMaxChannelCount reads counts
 * for. It decodes an enable bitmap, calls ReadChannelPropetieValue per channel, and for button
 * pages also fetches each key's control targets. Each exchange goes through
 * HDLUDP.AddBufToSndList, which returns the reply in the same ref buffer; any failed exchange ends
 * the read with false, and progress is reported through OnProcess in one band per function.
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace DeviceCommon
{
    public partial class TorrivioMultiFunction : PanelBasic
    {
        /// <summary>
        /// Returns false only when the first bus request fails; both the default path and the parse
        /// path return true. A count left at 0 here makes the matching loop in ReadChannelEnable
        /// skip entirely, so no channel objects are built for that function.
        /// </summary>
        public bool ReadTypeMaxChannelCount()
        {
            // The two request bytes are random values. On success AddBufToSndList hands back the
            // reply through the ref parameter, which is why the parse branch below indexes gAryBuf
            // far beyond these two bytes.
            byte[] gAryBuf = new byte[2] { Convert.ToByte(new Random().Next(255)), Convert.ToByte(new Random().Next(255)) };
            if (HDLUDP.AddBufToSndList(ref gAryBuf, 58696, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // In default-config mode the reply is not parsed at all. Counts start from a
                // generic set and are then narrowed by which DeviceType lists the device belongs
                // to, in the order below.
                if (isReadDefaultConfig)
                {
                    // Generic starting counts, used unchanged for any DeviceType found in none of
                    // the lists checked below.
                    LightButtonCount = 64;
                    CurtainButtonCount = 8;
                    ButtonCount = 32;
                    ACHVACCount = 8;
                    FHPanleCount = 8;
                    MusicThirdCount = 8;
                    FreshAirSysCount = 8;
                    OtherButtonCount = 0;

                    // A DeviceType in any of these three lists gets one AC, one floor-heating and
                    // one fresh-air channel, and no light, curtain, button or music channels.
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(DeviceType) ||
                        TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(DeviceType) ||
                        TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(DeviceType))
                    {
                        LightButtonCount = 0;
                        CurtainButtonCount = 0;
                        ButtonCount = 0;
                        ACHVACCount = 1;
                        FHPanleCount = 1;
                        MusicThirdCount = 0;
                        FreshAirSysCount = 1;
                    }
                    else if (TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(DeviceType))
                    {
                        // Types in intDraleLorDimmerDeviceType get three light channels and three
                        // button channels, and nothing else.
                        LightButtonCount = 3;
                        CurtainButtonCount = 0;
                        ButtonCount = 3;
                        ACHVACCount = 0;
                        FHPanleCount = 0;
                        MusicThirdCount = 0;
                        FreshAirSysCount = 0;
                    }
                    else if (TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(DeviceType))
                    {
                        // Types in intDraleLorMusicDeviceType get a single music channel and
                        // nothing else.
                        LightButtonCount = 0;
                        CurtainButtonCount = 0;
                        ButtonCount = 0;
                        ACHVACCount = 0;
                        FHPanleCount = 0;
                        MusicThirdCount = 1;
                        FreshAirSysCount = 0;
                    }

                    // This test sits outside the chain above, so a device in one of the earlier
                    // lists keeps those counts and can still gain 18 other-page channels; for any
                    // other device OtherButtonCount stays 0.
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                    {
                        OtherButtonCount = 18;
                    }

                    // Applied last, so for a device that is also in an earlier list these values
                    // win. OtherButtonCount is not touched here and keeps whatever the previous
                    // test set.
                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(DeviceType))
                    {
                        LightButtonCount = 0;
                        CurtainButtonCount = 0;
                        ButtonCount = 0;
                        FHPanleCount = 1;
                        ACHVACCount = 1;
                        MusicThirdCount = 0;
                        FreshAirSysCount = 1;
                    }
                }
                else
                {
                    // The record area length is the reply byte at index 16 minus 33, copied from
                    // index 47. For example a byte of 45 gives 12 bytes, four 3-byte records. A
                    // byte below 33 makes the size negative, which throws, and there is no try
                    // block in this method.
                    byte[] RcvBuf = new byte[gAryBuf[16] - 33];
                    Array.Copy(gAryBuf, 47, RcvBuf, 0, RcvBuf.Length);

                    // Each record is (large, small, count); the pair picks the count field. For
                    // example 01 0C 10 sets LightButtonCount to 16. Unknown pairs and a trailing
                    // partial record are ignored, and a later record with the same pair overwrites
                    // an earlier one.
                    for (int i = 0; i < RcvBuf.Length / 3; i++)
                    {
                        if (RcvBuf[i * 3] == 0x01 && RcvBuf[i * 3 + 1] == 0x0C)
                            LightButtonCount = RcvBuf[i * 3 + 2];
                        else if (RcvBuf[i * 3] == 0x15 && RcvBuf[i * 3 + 1] == 0x0C)
                            OtherButtonCount = RcvBuf[i * 3 + 2];
                        else if (RcvBuf[i * 3] == 0x02 && RcvBuf[i * 3 + 1] == 0x03)
                            CurtainButtonCount = RcvBuf[i * 3 + 2];
                        else if (RcvBuf[i * 3] == 0x04 && RcvBuf[i * 3 + 1] == 0x01)
                            ButtonCount = RcvBuf[i * 3 + 2];
                        else if (RcvBuf[i * 3] == 0x07 && RcvBuf[i * 3 + 1] == 0x00)
                            ACHVACCount = RcvBuf[i * 3 + 2];
                        else if (RcvBuf[i * 3] == 0x08 && RcvBuf[i * 3 + 1] == 0x02)
                        {
                            // The floor-heating count is clamped to 8; every other count is taken
                            // as reported, up to 255.
                            FHPanleCount = RcvBuf[i * 3 + 2];
                            if (FHPanleCount > 8)
                                FHPanleCount = 8;
                        }
                        else if (RcvBuf[i * 3] == 0x09 && RcvBuf[i * 3 + 1] == 0x01)
                            MusicThirdCount = RcvBuf[i * 3 + 2];
                        else if (RcvBuf[i * 3] == 0x13 && RcvBuf[i * 3 + 1] == 0x00)
                            FreshAirSysCount = RcvBuf[i * 3 + 2];
                    }
                    // Runs only on the path that parsed a device reply, never in default-config
                    // mode.
                    CommonFunction.TimeBetwnNext(10, this);
                }
            }
            else
                return false;

            // Reached after either branch, so a successful request is reported the same way
            // whether or not the reply was used.
            return true;
        }

        /// <summary>
        /// Only forwards to ReadDeviceConfig with AllInfo. It does not set isReadDefaultConfig, so
        /// whether defaults or device data are used depends on that flag's current value.
        /// </summary>
        public void ReadMataPanleDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Rebuilds myButtonList with ButtonCount entries numbered 1 to ButtonCount. For knob
        /// devices in XTKnobControlWallMountedDeviceTypeList the list is only cleared, and
        /// ReadChannelEnable later fills it page by page with offset LoopIDs.
        /// </summary>
        private bool ReadButtonEnable()
        {
            // Uses the 0x04 and 0x01 pair, the same pair ReadChannelEnable handles for buttons.
            byte[] gAryBuf = new byte[2] { 0x04, 0x01 };
            if (HDLUDP.AddBufToSndList(ref gAryBuf, 0x2F06, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // For a reply byte of 12 this gives 12 / 8 + 1 = 2 bytes; an exact multiple of 8
                // such as 16 still gets a third byte.
                byte[] bResult = new byte[gAryBuf[27] / 8 + 1];//按钮个数/8+1之后所得到的结果就是可以放按钮是否启用的配置数据

                // Cleared for every device type, so old buttons never survive this call.
                myButtonList.Clear();
                if (!TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                {
                    for (Byte i = 1; i <= ButtonCount; i++)//开关复合设备高位存储是情景灯光值
                    {
                        ButtonBasic newButton = new ButtonBasic(DeviceGuid, ProjectGuid);
                        // Enable bits are set only outside default-config mode; in default mode
                        // FunctionEnable keeps the ButtonBasic default.
                        if (!isReadDefaultConfig)
                        {
                            // Button i reads bit (i - 1) % 8 of byte (i - 1) / 8, so button 10
                            // reads bit position 1 of byte 1.
                            Byte positionValue = bResult[(i - 1) / 8];
                            newButton.FunctionEnable = positionValue.GetBit((i - 1) % 8);
                        }
                        // LoopIDs run from 1 upward, matching the numbering the plain-button pages
                        // in ReadChannelEnable look up.
                        newButton.LoopID = i;
                        myButtonList.Add(newButton);
                    }
                }
            }
            else
                return false;
            // Reached on any successful request, including for knob devices, whose list has been
            // left empty.
            return true;
        }

        /// <summary>
        /// Reads the enable bitmap for one function type, chosen by bytLarge and bytSamll. It then
        /// rebuilds the matching list and reads the properties of each channel. Any failed bus
        /// request returns false. An exception is written to the debug output, and the method
        /// then returns false.
        /// </summary>
        public bool ReadChannelEnable(DeviceReadPageDefine PageIndex, byte bytLarge, byte bytSamll)
        {
            try
            {
                // The request carries only the function pair. The reply replaces gAryBuf, and its
                // byte 27 sizes the bitmap the same way as in ReadButtonEnable.
                byte[] gAryBuf = new byte[2] { bytLarge, bytSamll };
                if (HDLUDP.AddBufToSndList(ref gAryBuf, 0x2F06, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    byte[] bResult = new byte[gAryBuf[27] / 8 + 1];//按钮个数/8+1之后所得到的结果就是可以放按钮是否启用的配置数据

                    if (isReadDefaultConfig)
                    {
                        // In default-config mode the bitmap is 20 zero bytes, so every channel
                        // reads as disabled. Twenty bytes also leave room for the +1 and +3 byte
                        // offsets the knob pages use.
                        bResult = new byte[20];//20个按键的时候应该是够用了
                    }
                    else
                    {
                        // The bitmap starts at reply index 28, right after the count byte.
                        Array.Copy(gAryBuf, 28, bResult, 0, bResult.Length);
                    }

                    // Each branch handles exactly one (bytLarge, bytSamll) pair. A pair not listed
                    // here leaves every list untouched, and the method still returns true.
                    if (bytLarge == 0x01)//情景
                    {
                        if (bytSamll == 0x0C)
                        {
                            //显示电灯
                            myCommonLight.Clear();
                            // Lights are rebuilt from scratch. Only enabled lights get their
                            // properties read, and a failed property read aborts the whole method
                            // with myCommonLight only partly filled.
                            for (byte j = 1; j <= LightButtonCount; j++)//开关复合设备高位存储是情景灯光值
                            {
                                LightBasic gLightButton = new LightBasic(DeviceGuid, ProjectGuid);
                                // Light j reads bit (j - 1) % 8 of byte (j - 1) / 8; light 9 is
                                // bit position 0 of byte 1.
                                byte positionValue = bResult[(j - 1) / 8];//每组开关即第一组存储电灯第二组存储按键            
                                gLightButton.FunctionEnable = positionValue.GetBit((j - 1) % 8);
                                gLightButton.LoopID = j;
                                myCommonLight.Add(gLightButton);
                                if (gLightButton.FunctionEnable == 1)
                                {
                                    if (!ReadChannelPropetieValue(PageIndex, gLightButton, bytLarge, bytSamll))
                                        return false;
                                }

                                // Progress runs from 40 to 50 using integer division. With 64
                                // lights, light 32 reports 40 + 320 / 64 = 45, and the last light
                                // reaches 50. The loop never runs when the count is 0, so the
                                // division never sees zero.
                                OnProcess(40 + 10 * j / LightButtonCount);
                            }
                        }
                    }
                    else if (bytLarge == 0x15)
                    {
                        if (bytSamll == 0x0C)
                        {
                            // Other-page channels are rebuilt from scratch and use the same bit
                            // layout as the lights.
                            myCommonOther.Clear();
                            //显示电灯
                            for (byte j = 1; j <= OtherButtonCount; j++)//开关复合设备高位存储是情景灯光值
                            {
                                OtherPageFunction gLightButton = new OtherPageFunction(DeviceGuid, ProjectGuid);
                                byte positionValue = bResult[(j - 1) / 8];//每组开关即第一组存储电灯第二组存储按键            
                                gLightButton.FunctionEnable = positionValue.GetBit((j - 1) % 8);
                                gLightButton.LoopID = j;
                                myCommonOther.Add(gLightButton);
                                // Enabled entries take their icon from the property read. Disabled
                                // ones keep their constructed IconType unless the fix-up below
                                // applies.
                                if (gLightButton.FunctionEnable == 1)
                                {
                                    if (!ReadChannelPropetieValue(PageIndex, gLightButton, bytLarge, bytSamll))
                                        return false;
                                }
                                else
                                {
                                    // A disabled entry whose IconType is 0 or above 9 gets
                                    // IconType 1 with isSaveIconType set; values from 1 to 9 are
                                    // left as they are.
                                    if (gLightButton.IconType == 0 ||
                                        gLightButton.IconType > 9)
                                    {
                                        gLightButton.IconType = 1;
                                        gLightButton.isSaveIconType = true;
                                    }
                                }
                                // Progress band 90 to 95; with 18 channels, channel 9 reports 90 +
                                // 45 / 18 = 92.
                                OnProcess(90 + 5 * j / OtherButtonCount);
                            }
                        }
                    }
                    else if (bytLarge == 0x02)//窗帘
                    {
                        if (bytSamll == 0x03)
                        {
                            //显示窗帘
                            myCommonCurtain.Clear();
                            // Curtains are rebuilt from scratch; only enabled ones get a property
                            // read.
                            for (byte k = 1; k <= CurtainButtonCount; k++)//开关复合设备高位存储是情景灯光值
                            {
                                CurtainChannelBasic gCurtainButton = new CurtainChannelBasic(DeviceGuid, ProjectGuid);
                                byte positionValue = bResult[(k - 1) / 8];//每组开关即第一组存储电灯第二组存储按键            
                                gCurtainButton.FunctionEnable = positionValue.GetBit((k - 1) % 8);
                                gCurtainButton.LoopID = k;
                                myCommonCurtain.Add(gCurtainButton);
                                if (gCurtainButton.FunctionEnable == 1)
                                {
                                    if (!ReadChannelPropetieValue(PageIndex, gCurtainButton, bytLarge, bytSamll))
                                        return false;
                                }
                                else
                                {
                                    // Only devices that have the other page get this fix-up. A
                                    // disabled curtain whose StopButtonDisplay is 0 is set to 1
                                    // and marked through isSaveChannelPropertie; enabled curtains
                                    // keep the value the property read returned.
                                    if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(DeviceType))
                                    {
                                        if (gCurtainButton.StopButtonDisplay == 0)
                                        {
                                            gCurtainButton.StopButtonDisplay = 1;
                                            gCurtainButton.isSaveChannelPropertie = true;
                                        }
                                    }
                                }
                                // Progress band 50 to 60.
                                OnProcess(50 + 10 * k / CurtainButtonCount);
                            }
                        }
                    }
                    else if (bytLarge == 0x04)//开关
                    {
                        if (bytSamll == 0x01)
                        {
                            //显示开关
                            if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                            {
                                // Knob devices split the button pair into three pages chosen by
                                // PageIndex, and all three share myButtonList. The list is not
                                // cleared here, so entries built by the other pages survive. Any
                                // other PageIndex does nothing and returns true.
                                if (PageIndex == DeviceReadPageDefine.PanelMetalLight)//情景
                                {
                                    //显示电灯
                                    for (byte j = 1; j <= LightButtonCount; j++)//开关复合设备高位存储是情景灯光值
                                    {
                                        ButtonBasic gLightButton = new ButtonBasic(DeviceGuid, ProjectGuid);
                                        // Light entries use LoopID 33 to 32 + LightButtonCount, so
                                        // light 1 is LoopID 33. This keeps them apart from plain
                                        // buttons, which use LoopID 1 to ButtonCount.
                                        gLightButton.LoopID = (byte)(32 + j);
                                        if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(DeviceType))
                                        {
                                            // An entry with the same LoopID is reused instead of
                                            // added again, so reading this page twice updates
                                            // entries in place.
                                            if (myButtonList.Where(p => p.LoopID == 32 + j).FirstOrDefault() == null)//这个判断是修改漏掉按键的情况
                                            {
                                                myButtonList.Add(gLightButton);
                                            }
                                            else
                                            {
                                                gLightButton = myButtonList.Where(p => p.LoopID == 32 + j).First();
                                            }

                                        }
                                        else
                                        {
                                            myButtonList.Add(gLightButton);
                                        }
                                        // Light enable bits start one byte into the bitmap, so
                                        // light 1 is bit position 0 of byte 1 and light 9 is bit
                                        // position 0 of byte 2.
                                        byte positionValue = bResult[(j - 1) / 8 + 1];//每组开关即第一组存储电灯第二组存储按键            
                                        gLightButton.FunctionEnable = positionValue.GetBit((j - 1) % 8);
                                        if (gLightButton.FunctionEnable == 1)
                                        {
                                            if (!ReadChannelPropetieValue(PageIndex, gLightButton, bytLarge, bytSamll))
                                                return false;
                                        }
                                        // Key targets are fetched only outside default-config
                                        // mode, and only after the property read above has
                                        // succeeded.
                                        if (!isReadDefaultConfig)
                                        {
                                            Byte returnData = 0;

                                            gAryBuf = new byte[4];
                                            // Targets are cleared before the fetch, so a reused
                                            // entry does not collect duplicates across reads.
                                            gLightButton.KeyTargets.Clear();

                                            // The query names the button pair, this entry's LoopID
                                            // and 0x07. The same four bytes are passed again after
                                            // the true flag.
                                            gAryBuf = new byte[4] { 0x04, 0x01, (byte)gLightButton.LoopID, 0x07 };
                                            byte[] btTargetsBuf = null;
                                            if (HDLUDP.AddBufToSndList(ref gAryBuf, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, gAryBuf[0], gAryBuf[1], gAryBuf[2], gAryBuf[3]))
                                            {
                                                // Byte 29 of the reply is the number of target
                                                // slots, and the slot bitmap follows from index 30
                                                // with one bit per slot.
                                                returnData = gAryBuf[29];//示意图上说是从第23个数据开始，但是要减22，也即是21，因此要改为gAryBuf[29];
                                                // The bitmap length rounds up. Ten slots give 10 / 8
                                                // = 1 plus 1 for the remainder, so 2 bytes; 16 slots
                                                // give exactly 2. A count of 0 gives an empty bitmap
                                                // and no slot queries.
                                                byte viewReturnData = (byte)(returnData / 8);
                                                if (returnData % 8 != 0)
                                                    viewReturnData += 1;
                                                btTargetsBuf = new byte[viewReturnData];
                                                Array.Copy(gAryBuf, 30, btTargetsBuf, 0, btTargetsBuf.Length);
                                                CommonFunction.TimeBetwnNext(50, this);//为了做个延迟
                                            }
                                            else
                                                return false;

                                            // Slots are queried one at a time, and only those
                                            // whose bit is set. A failure on any slot aborts the
                                            // whole method, leaving this entry's targets partly
                                            // filled.
                                            for (byte i = 1; i <= returnData; i++)
                                            {
                                                // Slot i reads bit (i - 1) % 8 of byte (i - 1) / 8,
                                                // the same layout as the enable bitmap.
                                                if (btTargetsBuf[(i - 1) / 8].GetBit((i - 1) % 8) == 1)
                                                {
                                                    gAryBuf = new byte[2] { (byte)gLightButton.LoopID, i };
                                                    // Each slot request is (LoopID, slot number). The
                                                    // seventh argument is true only for device types in
                                                    // CsConst.minAllWirelessDeviceType.
                                                    if (HDLUDP.AddBufToSndList(ref gAryBuf, 0xE000, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, gAryBuf[0], gAryBuf[1]))
                                                    {
                                                        ControlTargets targets = new ControlTargets(ProjectGuid, gLightButton.FunctionGuid);
                                                        targets.ID = i;
                                                        // Reply layout: index 27 is the type, 28 and 29 are
                                                        // the subnet and device IDs, and 30 to 33 are the
                                                        // four parameters.
                                                        targets.Type = gAryBuf[27];
                                                        targets.SetSubnetIDAndDeviceID(gAryBuf[28], gAryBuf[29]);
                                                        targets.Param1 = gAryBuf[30];
                                                        targets.Param2 = gAryBuf[31];
                                                        targets.Param3 = gAryBuf[32];
                                                        targets.Param4 = gAryBuf[33];
                                                        gLightButton.KeyTargets.Add(targets);
                                                    }
                                                    else
                                                        return false;
                                                }
                                            }
                                        }
                                        // Progress band 30 to 40, shared by all three knob pages
                                        // and the non-knob button branch.
                                        OnProcess(30 + 10 * j / LightButtonCount);
                                    }
                                }
                                else if (PageIndex == DeviceReadPageDefine.PanelButton)//开关
                                {
                                    // Plain buttons use a LoopID equal to their number and read
                                    // their bits from byte 0.
                                    for (byte j = 1; j <= ButtonCount; j++)//开关复合设备高位存储是情景灯光值
                                    {
                                        ButtonBasic gButton = new ButtonBasic(DeviceGuid, ProjectGuid);
                                        gButton.LoopID = j;
                                        // Reuses an existing entry with the same LoopID, as on the
                                        // light page, so the three pages can be read in any order.
                                        if (myButtonList.Where(p => p.LoopID == j).FirstOrDefault() == null)//这个判断是修改漏掉按键的情况
                                        {
                                            myButtonList.Add(gButton);
                                        }
                                        else
                                        {
                                            gButton = myButtonList.Where(p => p.LoopID == j).First();
                                        }
                                        byte positionValue = bResult[(j - 1) / 8];//每组开关即第一组存储电灯第二组存储按键            
                                        gButton.FunctionEnable = positionValue.GetBit((j - 1) % 8);
                                        if (gButton.FunctionEnable == 1)
                                        {
                                            if (!ReadChannelPropetieValue(PageIndex, gButton, bytLarge, bytSamll))
                                                return false;
                                        }

                                        // This is the same target fetch as on the light page. Here
                                        // the query uses bytLarge and bytSamll, which in this
                                        // branch are always 0x04 and 0x01, so the bytes sent
                                        // match.
                                        if (!isReadDefaultConfig)
                                        {
                                            Byte returnData = 0;

                                            gAryBuf = new byte[4];
                                            gButton.KeyTargets.Clear();

                                            gAryBuf = new byte[4] { bytLarge, bytSamll, (byte)gButton.LoopID, 0x07 };
                                            byte[] btTargetsBuf = null;
                                            if (HDLUDP.AddBufToSndList(ref gAryBuf, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bytLarge, bytSamll, gAryBuf[2], gAryBuf[3]))
                                            {
                                                returnData = gAryBuf[29];//示意图上说是从第23个数据开始，但是要减22，也即是21，因此要改为gAryBuf[29];
                                                byte viewReturnData = (byte)(returnData / 8);
                                                if (returnData % 8 != 0)
                                                    viewReturnData += 1;
                                                btTargetsBuf = new byte[viewReturnData];
                                                Array.Copy(gAryBuf, 30, btTargetsBuf, 0, btTargetsBuf.Length);
                                                CommonFunction.TimeBetwnNext(50, this);//为了做个延迟
                                            }
                                            else
                                                return false;

                                            for (byte i = 1; i <= returnData; i++)
                                            {
                                                if (btTargetsBuf[(i - 1) / 8].GetBit((i - 1) % 8) == 1)
                                                {
                                                    gAryBuf = new byte[2] { (byte)gButton.LoopID, i };
                                                    if (HDLUDP.AddBufToSndList(ref gAryBuf, 0xE000, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, gAryBuf[0], gAryBuf[1]))
                                                    {
                                                        ControlTargets targets = new ControlTargets(ProjectGuid, gButton.FunctionGuid);
                                                        targets.ID = i;
                                                        targets.Type = gAryBuf[27];
                                                        targets.SetSubnetIDAndDeviceID(gAryBuf[28], gAryBuf[29]);
                                                        targets.Param1 = gAryBuf[30];
                                                        targets.Param2 = gAryBuf[31];
                                                        targets.Param3 = gAryBuf[32];
                                                        targets.Param4 = gAryBuf[33];
                                                        gButton.KeyTargets.Add(targets);
                                                    }
                                                    else
                                                        return false;
                                                }
                                            }
                                        }
                                        // Progress band 30 to 40.
                                        OnProcess(30 + 10 * j / ButtonCount);
                                    }
                                }
                                else if (PageIndex == DeviceReadPageDefine.PanelMetalCurtain)//窗帘
                                {
                                    //显示窗帘
                                    for (byte k = 1; k <= CurtainButtonCount; k++)//开关复合设备高位存储是情景灯光值
                                    {
                                        ButtonBasic gButton = new ButtonBasic(DeviceGuid, ProjectGuid);
                                        // Curtain entries use LoopID 97 to 96 +
                                        // CurtainButtonCount, so curtain 1 is LoopID 97.
                                        gButton.LoopID = (byte)(96 + k);
                                        if (myButtonList.Where(p => p.LoopID == 96 + k).FirstOrDefault() == null)//这个判断是修改漏掉按键的情况
                                        {
                                            myButtonList.Add(gButton);
                                        }
                                        else
                                        {
                                            gButton = myButtonList.Where(p => p.LoopID == 96 + k).First();
                                        }

                                        // Curtain bits start three bytes in, so curtain 1 is bit
                                        // position 0 of byte 3 and curtain 9 is bit position 0 of
                                        // byte 4.
                                        byte positionValue = bResult[(k - 1) / 8 + 3];//每组开关即第一组存储电灯第二组存储按键            
                                        gButton.FunctionEnable = positionValue.GetBit((k - 1) % 8);
                                        if (gButton.FunctionEnable == 1)
                                        {
                                            if (!ReadChannelPropetieValue(PageIndex, gButton, bytLarge, bytSamll))
                                                return false;
                                        }
                                        // Target fetch identical to the light page, keyed on this
                                        // entry's LoopID of 97 or above.
                                        if (!isReadDefaultConfig)
                                        {
                                            Byte returnData = 0;

                                            gAryBuf = new byte[4];
                                            gButton.KeyTargets.Clear();

                                            gAryBuf = new byte[4] { 0x04, 0x01, (byte)gButton.LoopID, 0x07 };
                                            byte[] btTargetsBuf = null;
                                            if (HDLUDP.AddBufToSndList(ref gAryBuf, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, gAryBuf[0], gAryBuf[1], gAryBuf[2], gAryBuf[3]))
                                            {
                                                returnData = gAryBuf[29];//示意图上说是从第23个数据开始，但是要减22，也即是21，因此要改为gAryBuf[29];
                                                byte viewReturnData = (byte)(returnData / 8);
                                                if (returnData % 8 != 0)
                                                    viewReturnData += 1;
                                                btTargetsBuf = new byte[viewReturnData];
                                                Array.Copy(gAryBuf, 30, btTargetsBuf, 0, btTargetsBuf.Length);
                                                CommonFunction.TimeBetwnNext(50, this);//为了做个延迟
                                            }
                                            else
                                                return false;

                                            for (byte i = 1; i <= returnData; i++)
                                            {
                                                if (btTargetsBuf[(i - 1) / 8].GetBit((i - 1) % 8) == 1)
                                                {
                                                    gAryBuf = new byte[2] { (byte)gButton.LoopID, i };
                                                    if (HDLUDP.AddBufToSndList(ref gAryBuf, 0xE000, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, gAryBuf[0], gAryBuf[1]))
                                                    {
                                                        ControlTargets targets = new ControlTargets(ProjectGuid, gButton.FunctionGuid);
                                                        targets.ID = i;
                                                        targets.Type = gAryBuf[27];
                                                        targets.SetSubnetIDAndDeviceID(gAryBuf[28], gAryBuf[29]);
                                                        targets.Param1 = gAryBuf[30];
                                                        targets.Param2 = gAryBuf[31];
                                                        targets.Param3 = gAryBuf[32];
                                                        targets.Param4 = gAryBuf[33];
                                                        gButton.KeyTargets.Add(targets);
                                                    }
                                                    else
                                                        return false;
                                                }
                                            }
                                        }
                                        // Progress band 30 to 40.
                                        OnProcess(30 + 10 * k / CurtainButtonCount);
                                    }
                                }
                            }
                            else
                            {
                                // Non-knob devices rebuild myButtonList from scratch, with LoopID
                                // 1 to ButtonCount and bits from byte 0. Every entry is new, so
                                // the reuse lookup used by the knob pages is not needed.
                                myButtonList.Clear();
                                for (byte j = 1; j <= ButtonCount; j++)//开关复合设备高位存储是情景灯光值
                                {
                                    ButtonBasic gButton = new ButtonBasic(DeviceGuid, ProjectGuid);
                                    gButton.LoopID = j;
                                    myButtonList.Add(gButton);
                                    byte positionValue = bResult[(j - 1) / 8];//每组开关即第一组存储电灯第二组存储按键            
                                    gButton.FunctionEnable = positionValue.GetBit((j - 1) % 8);
                                    if (gButton.FunctionEnable == 1)
                                    {
                                        if (!ReadChannelPropetieValue(PageIndex, gButton, bytLarge, bytSamll))
                                            return false;
                                    }
                                    // The key-target fetch works as on the knob pages: count at
                                    // reply index 29, slot bitmap from index 30, then one request
                                    // per set slot.
                                    if (!isReadDefaultConfig)
                                    {
                                        Byte returnData = 0;

                                        gAryBuf = new byte[4];
                                        gButton.KeyTargets.Clear();

                                        gAryBuf = new byte[4] { bytLarge, bytSamll, (byte)gButton.LoopID, 0x07 };
                                        byte[] btTargetsBuf = null;
                                        if (HDLUDP.AddBufToSndList(ref gAryBuf, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bytLarge, bytSamll, gAryBuf[2], gAryBuf[3]))
                                        {
                                            returnData = gAryBuf[29];//示意图上说是从第23个数据开始，但是要减22，也即是21，因此要改为gAryBuf[29];
                                            byte viewReturnData = (byte)(returnData / 8);
                                            if (returnData % 8 != 0)
                                                viewReturnData += 1;
                                            btTargetsBuf = new byte[viewReturnData];
                                            Array.Copy(gAryBuf, 30, btTargetsBuf, 0, btTargetsBuf.Length);
                                            CommonFunction.TimeBetwnNext(50, this);//为了做个延迟
                                        }
                                        else
                                            return false;

                                        for (byte i = 1; i <= returnData; i++)
                                        {
                                            if (btTargetsBuf[(i - 1) / 8].GetBit((i - 1) % 8) == 1)
                                            {
                                                gAryBuf = new byte[2] { (byte)gButton.LoopID, i };
                                                if (HDLUDP.AddBufToSndList(ref gAryBuf, 0xE000, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, gAryBuf[0], gAryBuf[1]))
                                                {
                                                    ControlTargets targets = new ControlTargets(ProjectGuid, gButton.FunctionGuid);
                                                    targets.ID = i;
                                                    targets.Type = gAryBuf[27];
                                                    targets.SetSubnetIDAndDeviceID(gAryBuf[28], gAryBuf[29]);
                                                    targets.Param1 = gAryBuf[30];
                                                    targets.Param2 = gAryBuf[31];
                                                    targets.Param3 = gAryBuf[32];
                                                    targets.Param4 = gAryBuf[33];
                                                    gButton.KeyTargets.Add(targets);
                                                }
                                                else
                                                    return false;
                                            }
                                        }
                                    }
                                    // Progress band 30 to 40.
                                    OnProcess(30 + 10 * j / ButtonCount);
                                }
                            }
                        }
                    }
                    else if (bytLarge == 0x07)
                    {
                        if (bytSamll == 0x00)
                        {
                            //显示空调
                            myPanelACList.Clear();
                            // Unlike lights, curtains and buttons, the AC, floor-heating, music
                            // and fresh-air loops read properties for every channel, whether or
                            // not it is enabled.
                            for (byte f = 1; f <= ACHVACCount; f++)
                            {
                                //空调配置没有数量要读取
                                PanelAC gAC = new PanelAC(DeviceGuid, ProjectGuid);
                                gAC.LoopID = f;
                                // Channel f reads bit (f - 1) % 8 of byte (f - 1) / 8, as with the
                                // lights.
                                byte bytValue = bResult[(f - 1) / 8];
                                gAC.FunctionEnable = bytValue.GetBit((f - 1) % 8);
                                myPanelACList.Add(gAC);
                                // A failed read aborts the method with myPanelACList holding only
                                // channels up to this one.
                                if (!ReadChannelPropetieValue(PageIndex, gAC, bytLarge, bytSamll))
                                    return false;
                                // Progress band 60 to 70.
                                OnProcess(60 + 10 * f / ACHVACCount);
                            }
                        }
                    }
                    else if (bytLarge == 0x08)
                    {
                        if (bytSamll == 0x02)
                        {
                            // A count taken from a device reply is at most 8, so one bitmap byte
                            // covers every floor-heating channel.
                            myPanleFHList.Clear();
                            //响应风机
                            for (byte f = 1; f <= FHPanleCount; f++)
                            {
                                PanelFH gFH = new PanelFH(DeviceGuid, ProjectGuid);
                                byte bytValue = bResult[(f - 1) / 8];
                                gFH.FunctionEnable = bytValue.GetBit((f - 1) % 8);
                                gFH.LoopID = f;
                                myPanleFHList.Add(gFH);
                                // Properties are read even for disabled channels, and a failure
                                // ends the method.
                                if (!ReadChannelPropetieValue(PageIndex, gFH, bytLarge, bytSamll))
                                    return false;
                                // Progress band 70 to 80.
                                OnProcess(70 + 10 * f / FHPanleCount);
                            }
                        }
                    }
                    else if (bytLarge == 0x09)
                    {
                        if (bytSamll == 0x01)
                        {
                            myPanelMusic.Clear();
                            // Music channels are rebuilt from scratch and read for every channel,
                            // like AC and floor heating.
                            for (byte f = 1; f <= MusicThirdCount; f++)
                            {
                                MusicPanel gMusic = new MusicPanel(DeviceGuid, ProjectGuid);
                                byte bytValue = bResult[(f - 1) / 8];
                                gMusic.FunctionEnable = bytValue.GetBit((f - 1) % 8);
                                gMusic.LoopID = f;
                                myPanelMusic.Add(gMusic);
                                if (!ReadChannelPropetieValue(PageIndex, gMusic, bytLarge, bytSamll))
                                    return false;
                                // Progress band 80 to 90.
                                OnProcess(80 + 10 * f / MusicThirdCount);
                            }
                        }
                    }
                    else if (bytLarge == 0x13)
                    {
                        if (bytSamll == 0x00)
                        {
                            myPanelFreshAir.Clear();
                            // Fresh-air channels are rebuilt from scratch and read for every
                            // channel.
                            for (byte g = 1; g <= FreshAirSysCount; g++)
                            {
                                PanelFreshAir gFreshAir = new PanelFreshAir(DeviceGuid, ProjectGuid);
                                byte bytValue = bResult[(g - 1) / 8];
                                gFreshAir.FunctionEnable = bytValue.GetBit((g - 1) % 8);
                                gFreshAir.LoopID = g;
                                myPanelFreshAir.Add(gFreshAir);
                                // A failed read leaves myPanelFreshAir holding only channels up to
                                // this one.
                                if (!ReadChannelPropetieValue(PageIndex, gFreshAir, bytLarge, bytSamll))
                                    return false;
                                // This value does not scale with g. It is 90 plus the channel
                                // count on every pass, for example 91 for each pass when there is
                                // one fresh-air channel.
                                OnProcess(90 + FreshAirSysCount);
                            }
                        }
                    }
                }
                else
                    return false;
            }
            catch (Exception exc)
            {
                // The exception is logged, and the read is reported as failed.
                Debug.WriteLine(exc.ToString());
                return false;
            }

            // Reached after any dispatched branch completes, or when the pair matches no branch at
            // all.
            return true;
        }

    }
}
