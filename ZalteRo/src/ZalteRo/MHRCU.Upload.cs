/*
 * Writes a control unit's stored configuration to the device one section at a time. It parses the
 * subnet and device from the name string and, on restore, writes the device remark first. It then
 * works through the page blocks in a fixed order: unit parameters, channels, areas, scenes,
 * curtains, switch keys, security, stairs, HVAC, the 232 and 485 paths, filters, logic, doorbell,
 * the smart-logic parts through MHRCUNewLogic, panel keys and season temperatures. Each block is
 * gated by the page number and by device-type lists. The CsConst check flags and bytParam values
 * are set around individual sends and cleared afterwards. isRestore decides whether every item is
 * sent or only items whose edit flag is set.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace ZalteRo
{
    public partial class MHRCU : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Pushes the in-memory configuration to one control unit. Page 0 sends every section; any
        /// other value sends only the section(s) tied to that page number. Any failed send returns
        /// at once, so sections after it are not written. Progress runs from 1 to 100 but is not
        /// monotonic: several sections report fixed values out of order.
        /// </summary>
        public void UploadPanelInfosToDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            // strDevName is expected as "sub-dev\model". The model text follows the backslash.
            // With no backslash, index 1 throws before anything is sent.
            string devModel = strDevName.Split('\\')[1].Trim();

            // Only the address part before the backslash is kept for parsing. Example:
            // "1-25\Model" gives devModel "Model" and strDevName "1-25".
            strDevName = strDevName.Split('\\')[0].Trim();
            // Subnet and device IDs are parsed as bytes, so "1-25" gives sub 1 and dev 25. A value
            // above 255 or a non-numeric part throws here.
            byte bytSub = Byte.Parse(strDevName.Split('-')[0].ToString());
            // Only the first two dash-separated parts are read, so "1-25-3" still gives sub 1 and
            // dev 25, and the trailing part is ignored.
            byte bytDev = Byte.Parse(strDevName.Split('-')[1].ToString());
            // Per-channel arrays are sized from this value, and a channel ID larger than it throws
            // further down.
            int chanCount = ChannelCountOf(deviceType);
           
            // arayright is a scratch frame shared by many sections. Each section allocates it
            // again with the size it needs before writing to it.
            byte[] arayright = new byte[21];

            // arayBuffer is a scratch holder for the small fixed frames below. Each use replaces
            // it with a new array.
            byte[] arayBuffer = null;

            // On restore the device remark/model is written first. If that fails, nothing else is
            // sent.
            if (CsConst.isRestore)
            {
                // The device model text from the name string goes out together with the type, so a
                // restore renames the unit before any configuration is written.
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSub, bytDev, devModel, deviceType, DevicestrIP))
                {
                    
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return;
            }

            // Progress 1 is reported before any page block runs, whatever page is active.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);

            #region  恢复产品第一页
            // Page 1 holds the unit-wide parameters. Except for the progress report, they are only
            // written on restore.
            if (intActivePage == 0 || intActivePage == 1)
            {
                //都会出现的 包括存储和恢复
                if (CsConst.isRestore)
                {
                    // AdjustV goes out as a single byte, only for the HK special-version types.
                    if (HotelMixModuleDeviceType.HKRcuSpecialVersionDeviceTypeLists.Contains(deviceType))
                    {
                        #region 分组调光和调温按钮调光公共参数
                        arayBuffer = new byte[1];
                        arayBuffer[0] = this.AdjustV;
                        // The argument after the three fixed flags is true only for types in
                        // minAllWirelessDeviceType. Sections that pass a literal false never set
                        // it.
                        if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0x3192, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            return;
                        }
                        #endregion
                    }

                    // A null broadcast channel table is passed over without failing, so the
                    // sections after it still run.
                    if (arayBroadcastChannel != null)
                    {
                        // These types never receive the broadcast channel table, even when one is
                        // loaded.
                        if (!HotelMixModuleDeviceType.RENVETODuBaiHMix20SpecialRCUDeviceType.Contains(deviceType))
                        {
                            // This send has no pause after it, unlike the other page-1 sends.
                            if (!CsConst.mySends.AddBufToSndList(arayBroadcastChannel, 0x1808, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                return;
                            }
                        }
                    }

                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeWith232Mode.Contains(deviceType))
                    {
                        // The mode byte is sent only when isHavebytMode was set, so a type on the
                        // 232-mode list with no loaded mode writes nothing here.
                        if (isHavebytMode)
                        {
                            arayBuffer = new byte[1];
                            arayBuffer[0] = bytMode;
                            if (CsConst.mySends.AddBufToSndList(arayBuffer, 0xE42E, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                                return;
                        }
                    }


                    // The port parameters are sent only for types on the 232-port list that also
                    // have isHave232Port set.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeWith232Port.Contains(deviceType))
                    {
                        if (isHave232Port)
                        {
                            arayBuffer = new byte[2];

                            arayBuffer[0] = this.Port232Param1;
                            arayBuffer[1] = this.Port232Param2;

                            // After each port-parameter send there is a 50 ms pause rather than
                            // the usual 20 ms.
                            if (CsConst.mySends.AddBufToSndList(arayBuffer, 0xE41E, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                                return;
                        }
                    }

                    // This sends the same two Port232Param bytes as the 232 port block above,
                    // under the 485 command.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHas485ToBus.Contains(deviceType))
                    {
                        if (isHave485Port)
                        {
                            arayBuffer = new byte[2];

                            arayBuffer[0] = this.Port232Param1;
                            arayBuffer[1] = this.Port232Param2;

                            if (CsConst.mySends.AddBufToSndList(arayBuffer, 0xDA5F, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                                return;
                        }
                    }
                }

                // Progress 2 is reported for pages 0 and 1 even when no restore took place and
                // nothing was sent.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2);
            }
            #endregion

            #region  恢复产品第二页
            // An empty list keeps the later foreach loops and Areas.Count uses valid when no areas
            // were loaded.
            if (Areas == null)
                Areas = new List<Area>();
            // The load-type table has one byte per channel from index 0 and no selector byte, so
            // channel n sits at n - 1.
            byte[] arayLoadtype = new byte[chanCount];
            // Byte 0 of the delay arrays selects which table the shared 0xE90A command writes: 3
            // for power-on delay, 4 for protect delay. Channel n then sits at index n. That is why
            // these arrays are chanCount + 1 long while the load-type array is not.
            byte[] arayDelayOn = new byte[chanCount + 1];
            // The selector value is written once here. The channel loop writes only from index 1
            // onward, so it never overwrites the selector.
            arayDelayOn[0] = 3;
            byte[] arayDelayOff = new byte[chanCount + 1];
            arayDelayOff[0] = 4;
            // The same selector scheme applies to 0xF018: byte 0 is 0 for the minimum-value table
            // and 1 for the maximum-value table. Both are sent with one command code, so the
            // leading byte must stay.
            byte[] arayMinV = new byte[chanCount + 1];
            arayMinV[0] = 0;
            byte[] arayMaxV = new byte[chanCount + 1];
            arayMaxV[0] = 1;
            // The max-level and stairs tables are zero-based, one byte per channel. A channel that
            // never appears in ChnList keeps 0 in both.
            byte[] arayMaxLevel = new byte[chanCount];
            byte[] arayStairs = new byte[chanCount];

            // Auto-close takes two bytes per channel, high byte first.
            byte[] arayAutoClose = new byte[chanCount * 2];

            // This zero table is replaced only for the HK special types. It is allocated for every
            // type.
            byte[] arayTemp = new byte[chanCount];
            if (HotelMixModuleDeviceType.HKRcuSpecialVersionDeviceTypeLists.Contains(deviceType))
            {
                // The helper runs for the HK special types before any page test, so it runs
                // whatever page is being uploaded.
                arayTemp = AdjustLevelWhenSavingSetting(bytSub, bytDev, deviceType);
            }
            // Channel data is gathered on pages 3 and 8. Page 3 sends the lighting tables, and
            // page 8 sends arayStairs and arayAutoClose built in this same loop. Page 8 therefore
            // depends on this loop running.
            if (intActivePage == 0 || intActivePage == 3 || intActivePage == 8)
            {
                // Types 628 and 629 send their whole stored info block before any channel remark.
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel628.Contains(deviceType) || HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel629.Contains(deviceType))
                {
                    // The F5/F8 check flag stays set only around this one send, and it is cleared
                    // on both the success and failure paths.
                    CsConst.isCheckF5orF8 = true;
                    // arayRCUInfoFor628 goes out with no null check.
                    if (!CsConst.mySends.AddBufToSndList(arayRCUInfoFor628, 0x5604, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        CsConst.isCheckF5orF8 = false;
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    CsConst.isCheckF5orF8 = false;
                }

                // Remarks are sent inside this loop only on pages 0 and 3. The tables are filled
                // on page 8 as well.
                foreach (Channel tmpchn in ChnList)
                {


                    #region
                    // A fresh 21-byte frame for each channel: byte 0 is the channel ID, and bytes
                    // 1–20 hold the remark, zero-padded or cut to 20 bytes.
                    arayright = new byte[21];
                    // The channel remark is read once and encoded below, by default with
                    // StringToByte.
                    string devRemark = tmpchn.Remark;
                    // This encoding is used for every type outside the MQTT list, and for type
                    // 3538 inside it.
                    byte[] arayBufr = HDLUDP.StringToByte(devRemark);
                    // Devices reached over MQTT take the remark as UTF-8, except type 3538, which
                    // keeps the StringToByte encoding used for every other type.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceConnectionWayWithMQTT.Contains(deviceType))
                    {
                        if (deviceType == 3538)
                        {
                            arayBufr = HDLUDP.StringToByte(devRemark);
                        }
                        else
                            arayBufr = System.Text.Encoding.UTF8.GetBytes(devRemark);
                    }

                    // The channel ID is parsed through its string form, so an ID above 255 throws
                    // before any table is filled.
                    arayright[0] = Byte.Parse(tmpchn.ID.ToString());
                    // A remark shorter than 20 bytes leaves the rest of bytes 1–20 zero. A longer
                    // one is cut at 20 bytes.
                    if (arayBufr.Length <= 20)
                        arayBufr.CopyTo(arayright, 1);
                    else
                        Array.Copy(arayBufr, 0, arayright, 1, 20);
                    #endregion

                    #region [保存灯光备注]
                    // A remark is only sent for a full restore or when the channel is flagged as
                    // edited. The flag is cleared only after a successful send, so a failed upload
                    // keeps it for the next attempt.
                    if (intActivePage == 0 || intActivePage == 3)
                    {
                        if (CsConst.isRestore || tmpchn.isSaveRemark)
                        {
                            // IsCheckParam1/bytParam1 are set just before the send and reset on
                            // every exit. Leaving them set would carry this channel ID into the
                            // checks of unrelated later sends.
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = arayright[0];
                            // The frame holds the channel ID in byte 0, which is also the value
                            // placed in bytParam1 for the check.
                            if (!CsConst.mySends.AddBufToSndList(arayright, 0xF010, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            else
                            {
                                // The pause and the flag clear happen only on success. A failed
                                // send returns before the flag changes.
                                HDLUDP.TimeBetwnNext(20);
                                tmpchn.isSaveRemark = false;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }

                    #endregion

                    // Channel IDs are 1-based. Zero-length tables use ID - 1, and
                    // selector-prefixed tables use ID directly. ID 0 or an ID above chanCount
                    // throws IndexOutOfRange. A property value above 255 makes Byte.Parse throw.
                    arayLoadtype[tmpchn.ID - 1] = Byte.Parse(tmpchn.LoadType.ToString());
                    // Example with chanCount 4 and channel 2: the load type goes to
                    // arayLoadtype[1] and the power-on delay to arayDelayOn[2], after the selector
                    // 3 in index 0.
                    arayDelayOn[tmpchn.ID] = Byte.Parse(tmpchn.PowerOnDelay.ToString());
                    arayDelayOff[tmpchn.ID] = Byte.Parse(tmpchn.ProtectDealy.ToString());
                    // The max level follows the zero-based layout, like the load type.
                    arayMaxLevel[tmpchn.ID - 1] = Byte.Parse(tmpchn.MaxLevel.ToString());

                    // The min and max values use the selector-prefixed layout, so channel 1 is at
                    // index 1.
                    arayMinV[tmpchn.ID] = Byte.Parse(tmpchn.MinValue.ToString());
                    arayMaxV[tmpchn.ID] = Byte.Parse(tmpchn.MaxValue.ToString());

                    // A channel with stairs disabled keeps the 0 from allocation rather than being
                    // written explicitly.
                    if (tmpchn.stairsEnable)
                        arayStairs[tmpchn.ID - 1] = 1;

                    // Example: AutoClose 300 becomes 300 / 256 = 1 and 300 % 256 = 44. A value of
                    // 65536 or more makes Convert.ToByte throw.
                    arayAutoClose[(tmpchn.ID - 1) * 2] = Convert.ToByte(tmpchn.AutoClose / 256);
                    arayAutoClose[(tmpchn.ID - 1) * 2 + 1] = Convert.ToByte(tmpchn.AutoClose % 256);

                    // Progress is 3 + (ID - 1) * 5 / count in integer division. With 10 channels,
                    // ID 10 gives 3 + 45 / 10 = 7, so this loop reports 3 to 7.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(3 + (tmpchn.ID - 1) * 5 / ChnList.Count);
                }
            }

            // The lighting tables are sent on pages 0 and 3, after every channel remark has gone
            // out.
            if (intActivePage == 0 || intActivePage == 3)
            {
                // For these types none of the lighting tables below are written, only the progress
                // value 14.
                if (!HotelMixModuleDeviceType.RENVETODuBaiHMix20SpecialRCUDeviceType.Contains(deviceType))
                {
                    #region 设置灯光参数  负载类型
                    // Load types go first, with no selector byte, and the whole chanCount-long
                    // table is sent even when ChnList has fewer channels.
                    if (!CsConst.mySends.AddBufToSndList(arayLoadtype, 0xF014, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    // Progress jumps from the channel loop's range to 8 after the load-type send.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(8);
                    #endregion

                    // The min and max tables go out under the same command code. Their order and
                    // the selector byte in index 0 keep them apart.
                    if (!CsConst.mySends.AddBufToSndList(arayMinV, 0xF018, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);

                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(9);

                    // The max table follows the min table. Both carry their selector in index 0,
                    // so the device can tell them apart.
                    if (!CsConst.mySends.AddBufToSndList(arayMaxV, 0xF018, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10);

                    // The max-level table has no selector and is sent after both min/max tables.
                    if (!CsConst.mySends.AddBufToSndList(arayMaxLevel, 0xF022, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(11);

                    // The power-on delays, selector 3, go before the protect delays, selector 4,
                    // under the same command.
                    if (!CsConst.mySends.AddBufToSndList(arayDelayOn, 0xE90A, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(12);

                    // The protect delays come from each channel's ProtectDealy value placed at
                    // index ID.
                    if (!CsConst.mySends.AddBufToSndList(arayDelayOff, 0xE90A, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(13);

                    // The combination limit is sent only for the 3523 special types.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3523.Contains(deviceType))
                    {
                        // The combination limit is sent on restore or after an edit. The edit flag
                        // clears only on success, and the longer 300 ms pause follows this write.
                        if (CsConst.isRestore || isSaveMinValueWhenCombination)
                        {
                            // A null or empty limit is skipped without failing, and
                            // isSaveMinValueWhenCombination stays as it was.
                            if (arayCombinationLimit != null)
                            {
                                if (arayCombinationLimit.Length > 0)
                                {
                                    // This send computes the wireless argument from deviceType,
                                    // unlike the other lighting sends, which pass false.
                                    if (CsConst.mySends.AddBufToSndList(arayCombinationLimit, 0x3196, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                    {
                                        isSaveMinValueWhenCombination = false;
                                        HDLUDP.TimeBetwnNext(300);
                                    }
                                    else
                                        return;
                                }
                            }
                        }
                    }

                }

                // Progress 14 closes pages 0 and 3, whether or not the tables were sent.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(14);
            }

            // These are declared at method scope and reused by the area, scene and switch-key
            // sections.
            byte[] arayScene;
            string sceneRemark;
            // Page 2 writes the zone table and the area remarks.
            if (intActivePage == 0 || intActivePage == 2)
            {
                // Channel-only types have no areas, so the zone table and area remarks are skipped
                // for them.
                if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType))
                {
                    // Zone frame layout: subnet, device, area count, then one zone byte per
                    // channel from index 3 (channel n at index 2 + n).
                    arayScene = new byte[chanCount + 3];

                    // The frame repeats the unit's own subnet and device in bytes 0 and 1.
                    arayScene[0] = bytSub;
                    arayScene[1] = bytDev;
                    // With no areas the count is forced to 1 and the channel zone bytes are left
                    // at 0.
                    if (Areas == null || Areas.Count == 0)
                        arayScene[2] = 1;
                    else
                    {
                        // The area count goes out as one byte, so more than 255 areas makes
                        // Convert.ToByte throw.
                        arayScene[2] = Convert.ToByte(Areas.Count);

                        // A stored zone table, when present, is copied as-is and takes precedence
                        // over each channel's intBelongs. It must not be longer than chanCount or
                        // Array.Copy throws.
                        if (arayZoneChnInfo == null)
                        {
                            // Each channel's area number is written at its ID offset. Channels not
                            // in ChnList keep zone 0.
                            foreach (Channel tmpchn in ChnList)
                            {
                                // Example: channel 1 in area 2 sets arayScene[3] = 2. intBelongs
                                // above 255 throws.
                                arayScene[2 + tmpchn.ID] = Convert.ToByte(tmpchn.intBelongs);
                            }
                        }
                        else
                        {
                            // The stored table starts at index 3, so its first byte is the zone of
                            // channel 1.
                            Array.Copy(arayZoneChnInfo, 0, arayScene, 3, arayZoneChnInfo.Length);
                        }
                    }

                    // This send passes false where most sends pass true, and its result is not
                    // checked, so the loop below runs whatever it returns.
                    CsConst.mySends.AddBufToSndList(arayScene, 0x06, bytSub, bytDev, false, false, true, false, DevicestrIP);
                    // The areas are walked in list order, and each area's remark is sent on its
                    // own.
                    foreach (Area tmpbtn in Areas)
                    {
                        // Area remarks go out on restore or when edited, and the edit flag clears
                        // only after a successful send.
                        if (tmpbtn.isSaveRemark || CsConst.isRestore)
                        {
                            #region 场景区域命名

                            // A new 21-byte frame for each area. An area with a shorter remark
                            // leaves the rest at zero.
                            arayright = new byte[21];
                            // The remark is encoded the same way as the channel remarks:
                            // StringToByte by default and for 3538, UTF-8 for the other MQTT
                            // types.
                            sceneRemark = tmpbtn.Remark;
                            byte[] arayBufr = HDLUDP.StringToByte(tmpbtn.Remark); ;
                            if (HotelMixModuleDeviceType.HDLRCUDeviceConnectionWayWithMQTT.Contains(deviceType))
                            {
                                if (deviceType == 3538)
                                {
                                    arayBufr = HDLUDP.StringToByte(sceneRemark);
                                }
                                else
                                    arayBufr = System.Text.Encoding.UTF8.GetBytes(sceneRemark);
                            }

                            // Area ID in byte 0, remark in bytes 1–20.
                            arayright[0] = tmpbtn.ID;
                            // A remark longer than 20 bytes is cut so it fits bytes 1–20.
                            if (arayBufr.Length <= 20)
                                arayBufr.CopyTo(arayright, 1);
                            else
                                Array.Copy(arayBufr, 0, arayright, 1, 20);

                            // Area remarks have no check flags set around them, unlike the channel
                            // remarks.
                            if (!CsConst.mySends.AddBufToSndList(arayright, 0xF00C, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                return;
                            }
                            else
                            {
                                // The edit flag is cleared before the pause, and only on the
                                // success path.
                                tmpbtn.isSaveRemark = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            #endregion

                            // Progress is 15 + (ID - 1) * 5 / count. With 4 areas, ID 4 gives 15 +
                            // 15 / 4 = 18.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(15 + (tmpbtn.ID - 1) * 5 / Areas.Count);
                        }
                    }
                }
            }
            #endregion

            #region  恢复产品第三页---按钮场景
            // Progress 30 is reported here on every run, including single-page uploads that do not
            // touch scenes.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);

            // Page 4 writes the default scenes, scene remarks and scene light levels.
            if (intActivePage == 0 || intActivePage == 4)
            {
                // Channel-only types have no scenes, so this page sends nothing for them.
                if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType))
                {
                    // With Areas initialised above this return is not reached, but a null list
                    // here would end the whole upload and skip every later page.
                    if (Areas == null)
                        return;

                    // Both default tables have one byte per area in list position, not by area ID.
                    byte[] arayDefaultOnOff = new byte[Areas.Count];
                    byte[] arayDefaultLevel = new byte[Areas.Count];

                    // Example: areas with defaults {3, 255} give on/off {1, 0} and level {3, 0}.
                    for (int i = 0; i < Areas.Count; i++)
                    {
                        // A default scene of 255 means none: that area keeps 0 in both the on/off
                        // and level tables.
                        if (Areas[i].bytDefaultSce != 255)
                        {
                            arayDefaultOnOff[i] = 1;
                            arayDefaultLevel[i] = Areas[i].bytDefaultSce;
                        }
                    }
                    // The on/off table goes out before the level table, and a failed on/off send
                    // keeps the level table from being sent.
                    if (!CsConst.mySends.AddBufToSndList(arayDefaultOnOff, 0xF053, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(21);

                    // The default level table carries each area's default scene number.
                    if (!CsConst.mySends.AddBufToSndList(arayDefaultLevel, 0xF057, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(22);

                    // Scene remarks and light values are sent for every area on restore. Otherwise
                    // only for the one area selected through num1.
                    foreach (Area tmpbtn in Areas)
                    {
                        // num1 is the 0-based area index picked in the editor. Outside restore
                        // only the area whose ID equals num1 + 1 is sent.
                        if (CsConst.isRestore || tmpbtn.ID == Convert.ToByte(num1 + 1))
                        {
                            // An area with a null scene list sends nothing for scenes but still
                            // reports progress.
                            if (tmpbtn.Scen != null)
                            {
                                // The scenes within an area are sent in list order. Each may send
                                // a remark, a light frame, or both.
                                foreach (Scene tmpscen in tmpbtn.Scen)
                                {
                                    #region 场景命名
                                    // Scene remark frame: area ID, scene ID, then 20 remark bytes,
                                    // so 22 bytes rather than 21.
                                    arayright = new byte[22];
                                    // The remark bytes are computed for every scene, even one
                                    // whose remark is not sent.
                                    sceneRemark = tmpscen.Remark;
                                    byte[] arayBufr = HDLUDP.StringToByte(tmpscen.Remark); ;

                                    // A scene remark goes out on restore or when isSaveRemark is
                                    // set, and the flag clears only after success.
                                    if (tmpscen.isSaveRemark || CsConst.isRestore)
                                    {
                                        // The scene remark frame is numbered by area ID and scene
                                        // ID, as stored.
                                        arayright[0] = tmpbtn.ID;
                                        arayright[1] = tmpscen.ID;
                                        if (arayBufr.Length <= 20)
                                            arayBufr.CopyTo(arayright, 2);
                                        else
                                            Array.Copy(arayBufr, 0, arayright, 2, 20);
                                        // The reply check matches on both area ID and scene ID,
                                        // and is cleared on both paths.
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = arayright[0];
                                        CsConst.bytParam2 = arayright[1];
                                        // Scene remarks always use StringToByte, with no MQTT or
                                        // UTF-8 branch.
                                        if (!CsConst.mySends.AddBufToSndList(arayright, 0xF026, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return;
                                        }
                                        else
                                        {
                                            tmpscen.isSaveRemark = false;
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                    #endregion

                                    #region 场景灯光状态
                                    // The light values follow the remark on their own flag, so one
                                    // can be sent without the other.
                                    if (tmpscen.isSaveLightValue || CsConst.isRestore)
                                    {
                                        ////发送数据
                                        arayBuffer = new byte[4 + chanCount];
                                        // Light frame: area ID, scene ID, time high, time low,
                                        // then the levels of this area's channels in order.
                                        arayBuffer[0] = tmpbtn.ID;
                                        arayBuffer[1] = tmpscen.ID;
                                        // Example: Time 1000 gives 1000 / 256 = 3 and 1000 % 256 =
                                        // 232. Time of 65536 or more throws in byte.Parse.
                                        arayBuffer[2] = byte.Parse((tmpscen.Time / 256).ToString());
                                        arayBuffer[3] = byte.Parse((tmpscen.Time % 256).ToString());

                                        // tmpindex counts the channels written so far. Levels are
                                        // packed one after another, not placed at channel
                                        // positions.
                                        int tmpindex = 0;
                                        // With a zone table, channel i belongs to this area when
                                        // its zone byte equals the area ID. Example: zones {1,2,1}
                                        // for area 1 put light[0] and light[2] at bytes 4 and 5.
                                        // More matching channels than chanCount throws.
                                        if (arayZoneChnInfo != null)
                                        {
                                            // The zone table is read by position. Position i is
                                            // channel i + 1 and takes light[i].
                                            for (int i = 0; i < arayZoneChnInfo.Length; i++)
                                            {
                                                // Only zone bytes equal to this area's ID add a
                                                // level. Other channels are left out of the frame.
                                                if (arayZoneChnInfo[i] == tmpbtn.ID)
                                                {
                                                    arayBuffer[4 + tmpindex] = tmpscen.light[i];
                                                    tmpindex++;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // dont have
                                            foreach (Channel tmpchn in ChnList)
                                            {
                                                // Without a zone table, membership comes from
                                                // intBelongs. Channels with no stored level (light
                                                // shorter than the channel ID) are skipped, and the
                                                // remaining bytes stay zero.
                                                if (tmpchn.intBelongs == tmpbtn.ID)
                                                {
                                                    // A null light list leaves every level byte at zero,
                                                    // and the frame is still sent.
                                                    if (tmpscen.light != null)
                                                    {
                                                        // light.Count is compared with the 1-based ID, so ID
                                                        // 3 needs at least 3 entries.
                                                        if (tmpscen.light.Count < tmpchn.ID)
                                                            continue;

                                                        // Example: channels 2 and 5 belong to area 1.
                                                        // light[1] goes to byte 4 and light[4] to byte 5.
                                                        arayBuffer[4 + tmpindex] = tmpscen.light[tmpchn.ID - 1];
                                                        tmpindex++;
                                                    }
                                                }
                                            }
                                        }
                                        // The light frame is sent whether or not any level byte
                                        // was filled.
                                        if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0x08 , bytSub, bytDev, false, true, true, false, DevicestrIP))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            // isSaveLightValue is cleared only after success, so a
                                            // failed upload keeps the scene marked.
                                            tmpscen.isSaveLightValue = false;
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                    }
                                    #endregion


                                }
                            }

                            // Progress is 23 + (ID - 1) * 5 / count, and it runs for every area
                            // that matched the restore or num1 test.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(23 + (tmpbtn.ID - 1) * 5 / Areas.Count);
                        }
                    }
                }
            }
            #endregion

            #region  恢复产品第五页---窗帘设置

            // Page 5 writes curtain enable flags, curtain timings and lock modes.
            if (intActivePage == 0 || intActivePage == 5)
            {
                // Channel-only types get no curtain setup. Type 599 is handled in the else branch,
                // which has no enable table or lock modes.
                if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType) && !HotelMixModuleDeviceType.HDLRCUDeviceType599.Contains(deviceType))
                {
                    //都不是 窗帘控制器 默认为4个
                    if (Curtains != null)
                    {
                        // The enable table is 4 bytes, or 8 when more than 4 curtains exist. More
                        // than 8 curtains throws when indexing it.
                        byte[] arayCurtainEnable = new byte[4];

                        if (Curtains.Count > 4)
                            arayCurtainEnable = new byte[8];

                        // For an empty list all enable bytes stay zero, and the table is still
                        // sent.
                        if (Curtains.Count > 0)
                        {
                            // Curtain i sets byte i. Disabled curtains leave 0.
                            for (int i = 0; i < Curtains.Count; i++)
                            {
                                if (Curtains[i].Enable)
                                    arayCurtainEnable[i] = 1;
                            }
                        }

                        // The enable table is sent before any timing, so the device gets the
                        // enables even if a timing send later fails.
                        if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0x1F20, bytSub, bytDev, false, true, true, false, DevicestrIP))
                        {
                            return;
                        }
                        else
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(28);

                        // Each enabled curtain gets three 3-byte frames: number, then delay high
                        // and low. The numbers are 1-based, from list position. For example, a
                        // Runtime of 600 gives 2 and 88.
                        for (int i = 0; i < Curtains.Count; i++)
                        {
                            if (Curtains[i].Enable)
                            {
                                // A new 3-byte frame for each timing in this branch.
                                arayCurtainEnable = new byte[3];
                                arayCurtainEnable[0] = Convert.ToByte(i + 1);
                                arayCurtainEnable[1] = Convert.ToByte(Curtains[i].StartDelay / 256);
                                arayCurtainEnable[2] = Convert.ToByte(Curtains[i].StartDelay % 256);
                                // Only the start-delay frame is sent with IsCheckParam1 set on the
                                // curtain number. The close-delay and runtime frames set no check
                                // flag.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = arayCurtainEnable[0];
                                if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0xE807, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                CsConst.IsCheckParam1 = false;

                                // The close delay uses the same number-high-low layout as the
                                // start delay.
                                arayCurtainEnable = new byte[3];
                                arayCurtainEnable[0] = Convert.ToByte(i + 1);
                                // Example: CloseDelay 1024 gives bytes 4 and 0. Values of 65536 or
                                // more make Convert.ToByte throw.
                                arayCurtainEnable[1] = Convert.ToByte(Curtains[i].CloseDelay / 256);
                                arayCurtainEnable[2] = Convert.ToByte(Curtains[i].CloseDelay % 256);
                                // The close delay is followed by the runtime, so the three timings
                                // always go out in the same order.
                                if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0xE80B, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {
                                    return;
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }

                                // Runtime is last. A failure here leaves earlier curtains fully
                                // written and later ones untouched.
                                arayCurtainEnable = new byte[3];
                                arayCurtainEnable[0] = Convert.ToByte(i + 1);
                                arayCurtainEnable[1] = Convert.ToByte(Curtains[i].Runtime / 256);
                                arayCurtainEnable[2] = Convert.ToByte(Curtains[i].Runtime % 256);
                                // Each runtime send is followed by a 20 ms pause before the
                                // progress report.
                                if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0xE802, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {
                                    return;
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }

                                // Progress is 28 + i * 5 / count, using the 0-based list position.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(28 + i * 5 / Curtains.Count);
                            }
                        }

                        // Lock modes are written only for the types on the curtain-leave-mode
                        // list.
                        if (HotelMixModuleDeviceType.HDLRCUDeviceWithCurtainLeaveModeSetting.Contains(deviceType))
                        {
                            // A null lock-mode list is skipped without failing.
                            if (myLockModeSettings != null)
                            {
                                for (int i = 0; i < myLockModeSettings.Count; i++)
                                {
                                    // Lock-mode rows go out on restore or when flagged. The flag
                                    // is not cleared here after a successful send.
                                    if (CsConst.isRestore || myLockModeSettings[i].isSaveLockMode)
                                    {
                                        // Row: large type, small type, curtain number, curtain
                                        // status.
                                        byte[] arayHotellock = new byte[4];
                                        arayHotellock[0] = myLockModeSettings[i].LargeType;
                                        arayHotellock[1] = myLockModeSettings[i].SmallType;
                                        arayHotellock[2] = myLockModeSettings[i].CurtainNo;
                                        arayHotellock[3] = myLockModeSettings[i].CurtainStatus;
                                        // The reply check matches on the first three bytes (large
                                        // type, small type, curtain number).
                                        CsConst.IsCheckParam3 = true;
                                        CsConst.bytParam1 = arayHotellock[0];
                                        CsConst.bytParam2 = arayHotellock[1];
                                        CsConst.bytParam3 = arayHotellock[2];
                                        // The wireless test here uses the intDeviceType field, not
                                        // the deviceType argument used elsewhere.
                                        if (CsConst.mySends.AddBufToSndList(arayHotellock, 0x2F0E, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                        {
                                            CsConst.IsCheckParam3 = false;
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam3 = false;
                                            return;
                                        }

                                    }
                                }
                            }
                        }


                    }


                }
                else
                {
                    // The 599 branch writes only the per-curtain timings, with no enable table.
                    if (HotelMixModuleDeviceType.HDLRCUDeviceType599.Contains(deviceType))
                    {
                        if (Curtains != null)
                        {
                            // This initial 4-byte array is replaced by a 3-byte frame before every
                            // use.
                            byte[] arayCurtainEnable = new byte[4];

                            // Progress 28 is reported here before the loop, rather than after an
                            // enable send as in the other branch.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(28);

                            // Curtain numbers are list position + 1, the same as in the other
                            // branch.
                            for (int i = 0; i < Curtains.Count; i++)
                            {
                                if (Curtains[i].Enable)
                                {
                                    arayCurtainEnable = new byte[3];
                                    arayCurtainEnable[0] = Convert.ToByte(i + 1);
                                    arayCurtainEnable[1] = Convert.ToByte(Curtains[i].StartDelay / 256);
                                    arayCurtainEnable[2] = Convert.ToByte(Curtains[i].StartDelay % 256);
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = arayCurtainEnable[0];
                                    if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0xE807, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return;
                                    }
                                    else
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    CsConst.IsCheckParam1 = false;

                                    // The 599 branch reuses one frame: byte 0 keeps the curtain
                                    // number and only the time bytes change between the three
                                    // sends.
                                    arayCurtainEnable[1] = Convert.ToByte(Curtains[i].CloseDelay / 256);
                                    // Byte 0 still holds i + 1 from the start-delay frame.
                                    arayCurtainEnable[2] = Convert.ToByte(Curtains[i].CloseDelay % 256);
                                    if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0xE80B, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                    }

                                    // The runtime overwrites the close-delay bytes in place, and
                                    // the curtain number is unchanged.
                                    arayCurtainEnable[1] = Convert.ToByte(Curtains[i].Runtime / 256);
                                    arayCurtainEnable[2] = Convert.ToByte(Curtains[i].Runtime % 256);
                                    if (!CsConst.mySends.AddBufToSndList(arayCurtainEnable, 0xE802, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                    }

                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(28 + i * 5 / Curtains.Count);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region  恢复产品第六页---开关按键
            // These are declared at method scope. arayDimL is reused later by the single-byte
            // dimmer-low send and by the security frames.
            byte[] arayEnable;
            byte[] arayReflag;
            byte[] arayDimL;
            byte[] arayDimF;
            byte[] arayDelay;
            byte delayNumtmp;
            // Page 6 writes the switch-key tables, key remarks, delays and command groups.
            if (intActivePage == 0 || intActivePage == 6)
            {
                // Switch keys are skipped for channel-only types and for type 599.
                if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType) && !HotelMixModuleDeviceType.HDLRCUDeviceType599.Contains(deviceType))//并且不是599特殊型号
                {

                    // Five per-key tables, one byte per key in list order. Each one is sent with
                    // its own command.
                    arayEnable = new byte[MSKeys.Count];
                    // MSKeys is read with no null check, so a null list throws here.
                    arayDimL = new byte[MSKeys.Count];
                    arayDimF = new byte[MSKeys.Count];
                    arayDelay = new byte[MSKeys.Count];
                    arayReflag = new byte[MSKeys.Count];

                    // Table index i is the key's list position, not its ID.
                    for (int i = 0; i < MSKeys.Count; i++)
                    {
                        // Example: two keys with bytEnable {1, 0} give arayEnable {1, 0}.
                        arayEnable[i] = MSKeys[i].bytEnable;
                        arayDimF[i] = MSKeys[i].Mode;
                        arayDimL[i] = MSKeys[i].IsDimmer;
                        arayDelay[i] = MSKeys[i].SaveDimmer;
                        arayReflag[i] = MSKeys[i].bytReflag;
                    }

                    // The enable table goes out first, then the Mode table.
                    if (!CsConst.mySends.AddBufToSndList(arayEnable, 0x12A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(33);

                    // arayDimF carries each key's Mode value.
                    if (!CsConst.mySends.AddBufToSndList(arayDimF, 0xD207, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(34);


                    #region 开关调光方向 
                    // Dim direction and dim flag are written by helpers from their own buffers; a
                    // false result ends the upload.
                    if (!SaveButtonDimDirectionsToDeviceFrmBuf(bytSub, bytDev, deviceType))
                    {
                        return;
                    }
                    #endregion

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(35);

                    // The dim-flag helper's success is followed by a pause here. The direction
                    // helper above gets none in this code.
                    if (SaveButtonDimFlagToDeviceFrmBuf(bytSub, bytDev, deviceType))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(36);

                    // The reflag table comes after both helpers.
                    if (!CsConst.mySends.AddBufToSndList(arayReflag, 0x15A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(37);

                    // dimmerLow is a single byte sent on its own. This reuses the arayDimL
                    // variable, whose per-key table is built above but never sent.
                    arayDimL = new byte[1];
                    // dimmerLow is a single value for the whole unit.
                    arayDimL[0] = dimmerLow;
                    // The dimmer-low byte goes out with the wireless argument computed from
                    // deviceType.
                    if (!CsConst.mySends.AddBufToSndList(arayDimL, 0xE0E2, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        return;
                    }
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(38);

                    // delayNumtmp counts the keys processed so far, for progress only.
                    delayNumtmp = 0;
                    foreach (MS04Key tmpkey in MSKeys)
                    {
                        #region 开关按键备注设置

                        // Key remark frame: key number, a zero byte, then the remark from index 2.
                        arayScene = new byte[22];
                        // Keys go out with a 0-based number (ID - 1), so ID 0 overflows
                        // Convert.ToByte and throws.
                        arayScene[0] = Convert.ToByte(tmpkey.ID - 1);
                        // Byte 1 is fixed at 0 and also goes into bytParam2 for the check.
                        arayScene[1] = 0;

                        // A null remark leaves 20 zero bytes to copy.
                        byte[] arayBufr = new byte[20];
                        // A key with a null remark sends the 20 zero bytes allocated above.
                        if (tmpkey.Remark != null)
                        {
                            arayBufr = HDLUDP.StringToByte(tmpkey.Remark);
                        }
                        // The copy into the send buffer starts at index 2, after the key number
                        // and the zero byte.
                        RENVETOSysPF.CopyRemarkBufferToSendBuffer(arayBufr, arayScene, 2);

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = arayScene[0];
                        CsConst.bytParam2 = arayScene[1];
                        // Every key remark is sent on each page-6 upload. There is no edit flag
                        // and no restore test.
                        if (!CsConst.mySends.AddBufToSndList(arayScene, 0xD220, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        else
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        CsConst.IsCheckParam2 = false;
                        // Only keys in mode 0 or 9 get the two on/off delay entries (index 0 and
                        // 1) and the key-off command group.
                        byte[] btnmodearay = new byte[] { 0, 9 };
                        // Example: a key in mode 0 sends its delays and key-off group. A key in
                        // mode 5 sends only its remark and key group.
                        if (btnmodearay.Contains(tmpkey.Mode))
                        {
                            #region 开关短按时间长按时间

                            // i is the delay entry number and goes out as byte 1 of the frame.
                            for (byte i = 0; i < 2; i++)
                            {
                                //保存 键1 和 键 2  短按和长按 时间
                                if (CsConst.isRestore || (tmpkey.isSaveDelay0 && i == 0) || (tmpkey.isSaveDelay1 && i == 1))
                                {
                                    // Delay frame: key number (ID - 1), entry index, delay high,
                                    // delay low.
                                    arayScene = new byte[4];
                                    arayScene[0] = Convert.ToByte(tmpkey.ID - 1);//开关键
                                    arayScene[1] = i;
                                    // Example: ONOFFDelay[i] = 500 gives bytes 1 and 244. A value
                                    // of 65536 or more throws in byte.Parse.
                                    arayScene[2] = byte.Parse((tmpkey.ONOFFDelay[i] / 256).ToString());
                                    arayScene[3] = byte.Parse((tmpkey.ONOFFDelay[i] % 256).ToString());
                                    // The delay flags are not cleared after a successful send.
                                    if (!CsConst.mySends.AddBufToSndList(arayScene, 0xD20C, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                    }

                                }

                            }//2路end
                            #endregion

                            // The key-off group goes out only on restore, only for mode 0 or 9,
                            // and only when KeyOffTargets was loaded. The last argument 0 selects
                            // it.
                            if (CsConst.isRestore)
                            {
                                #region 按钮关联指令组 保存 控制标准设备输出指令
                                if (tmpkey.KeyOffTargets != null)
                                {
                                    // The key number is passed as ID - 1, the same number used in
                                    // the remark frame.
                                    if (!ModifyDryCommandsGroupFrmDeviceToBuf(bytSub, bytDev, deviceType, (byte)(tmpkey.ID - 1), 0))
                                        return;
                                }
                                #endregion
                            }
                        }

                        // The key group, last argument 1, goes out on restore for every key mode.
                        if (CsConst.isRestore)
                        {
                            #region 按钮关联指令组 按键控制指令
                            if (tmpkey.KeyTargets != null)
                            {
                                if (tmpkey.KeyTargets != null)
                                {
                                    // A false result from the group helper ends the upload before
                                    // progress for this key is reported.
                                    if (!ModifyDryCommandsGroupFrmDeviceToBuf(bytSub, bytDev, deviceType, (byte)(tmpkey.ID - 1), 1))
                                    {
                                        return;
                                    }
                                }
                            }
                            #endregion
                        }

                        #endregion

                        // Progress is 39 + n * 10 / count. With 4 keys it reports 39, 41, 44 and
                        // 46.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(39 + delayNumtmp * 10 / MSKeys.Count);
                        // The counter goes up after progress is reported, so the first key reports
                        // 39.
                        delayNumtmp++;
                    }

                }
            }
            #endregion

            #region  恢复产品第七页---安防场景  设备零序列
            // Page 7 writes the security entries.
            if (intActivePage == 0 || intActivePage == 7)
            {
                if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType))
                {
                    // An empty or null list sends nothing and does not fail.
                    if (myKeySeu != null && myKeySeu.Count != 0)
                    {
                        // One frame per entry, in list order, each followed by a 20 ms pause.
                        foreach (UVCMD.SecurityInfo x in myKeySeu)
                        {
                            // Security frame: security ID, terms, target subnet, target device,
                            // area. The reply check matches on the security ID.
                            arayDimL = new byte[5];

                            arayDimL[0] = x.bytSeuID;
                            arayDimL[1] = x.bytTerms;
                            arayDimL[2] = x.bytSubID;
                            arayDimL[3] = x.bytDevID;
                            arayDimL[4] = x.bytArea;
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = arayDimL[0];
                            // Each security send is wrapped in IsCheckParam1, which is cleared on
                            // both paths.
                            if (!CsConst.mySends.AddBufToSndList(arayDimL, 0x15DC, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            else
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            CsConst.IsCheckParam1 = false;


                            // Progress uses the security ID rather than the list position, so it
                            // depends on the IDs stored.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(40 + x.bytSeuID * 5 / myKeySeu.Count);
                        }
                    }
                }
            }
            #endregion

            #region  恢复产品第八页---设备开关计数复位

            // Page 8 writes the stairs, auto-close and exclusion tables.
            if (intActivePage == 0 || intActivePage == 8)
            {
                // Page 8 sends the stairs and auto-close tables filled by the channel loop. When
                // that loop did not run they are all zeros.
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasStairLists.Contains(deviceType))
                {
                    // The stairs table is zero-based, one byte per channel, with 1 for each
                    // stairs-enabled channel.
                    if (CsConst.mySends.AddBufToSndList(arayStairs, 0xE0E6, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(45);

                    // The auto-close table follows, two bytes per channel.
                    if (CsConst.mySends.AddBufToSndList(arayAutoClose, 0xE0EA, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(46);



                    // For these types the exclusion table is forced to 8 zero bytes, whatever was
                    // loaded. For other types a null bytAryExclusion is passed to the send as it
                    // is.
                    if (HotelMixModuleDeviceType.HDLRUCDeviceTypeStairSpecialLists.Contains(deviceType))
                    {
                        if (bytAryExclusion == null)
                            bytAryExclusion = new byte[8];
                        for (int i = 0; i < bytAryExclusion.Length; i++)
                        {
                            bytAryExclusion[i] = 0;
                        }
                    }
                    // The exclusion table is the last send on this page.
                    if (CsConst.mySends.AddBufToSndList(bytAryExclusion, 0x1702, bytSub, bytDev, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }


                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(47);
                }
            }
            #endregion

            #region  恢复产品第九页---空调设置

            // Page 9 writes the HVAC settings, and only on restore. Outside restore this page
            // sends nothing.
            if (intActivePage == 0 || intActivePage == 9)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasHVACLists.Contains(deviceType))
                {
                    if (CsConst.isRestore)
                    {
                        #region  恢复第9页
                        // With myHVAC null the whole HVAC block is skipped, including the
                        // function-enable bytes.
                        if (myHVAC != null)
                        {
                            // The first two function-enable bytes are the only part sent. The
                            // doorbell page sends the same two bytes under the same command.
                            byte[] aryEnable = new byte[2];
                            Array.Copy(arayFunctionEnable, 0, aryEnable, 0, 2);
                            // arayFunctionEnable needs at least 2 bytes, or Array.Copy throws.
                            if (!CsConst.mySends.AddBufToSndList(aryEnable, 0x170A, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {

                                return;
                            }
                            else
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(48);

                            // A null test array is skipped without failing, and the flow moves on
                            // to the pause.
                            if (myHVAC.arayTest != null)
                            {
                                if (!CsConst.mySends.AddBufToSndList(myHVAC.arayTest, 0x1C94, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {
                                    return;
                                }
                            }
                            // This pause runs even when arayTest is null and nothing was sent. The
                            // same holds after arayTime.
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(49);

                            if (myHVAC.arayTime != null)
                            {
                                if (!CsConst.mySends.AddBufToSndList(myHVAC.arayTime, 0xE3F6, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {

                                    return;
                                }
                            }
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(50);

                            // arayHost is sent with no null check.
                            if (!CsConst.mySends.AddBufToSndList(myHVAC.arayHost, 0x1C44, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                return;
                            }
                            else
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(51);

                            // The protect frame is 31 bytes: source bytes 0–15 go to 0–15, and
                            // source bytes 23–32 go to 21–30. Bytes 16–20 stay zero. arayProtect
                            // must hold at least 33 bytes.
                            arayBuffer = new byte[31];
                            // Example: source bytes 0–15 fill frame 0–15 and source 23–32 fill
                            // frame 21–30. Source bytes 16–22 are not sent.
                            Array.Copy(myHVAC.arayProtect, 0, arayBuffer, 0, 16);
                            Array.Copy(myHVAC.arayProtect, 23, arayBuffer, 21, 10);
                            if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0x1C4C, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                return;
                            }
                            else
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(52);

                            arayBuffer = new byte[1];
                            // The interval goes out as one byte after the protect frame.
                            arayBuffer[0] = myHVAC.Interval;

                            if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0x1C90, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                return;
                            }
                            else
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(53);

                            // bytTempType passes through Convert.ToByte, so a value outside 0–255
                            // throws.
                            arayBuffer = new byte[1] { Convert.ToByte(myHVAC.bytTempType) };
                            // This send has no pause after success, so the next frame follows at
                            // once.
                            if (CsConst.mySends.AddBufToSndList(arayBuffer, 0xE122, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {

                            }
                            else
                            {
                                return;
                            }
                            // A null wind/mode array is skipped without failing.
                            if (myHVAC.bytAryWindAndMode != null)
                            {
                                // Wind/mode and temperature-area frames are exactly 11 bytes from
                                // the start of their source. A shorter source makes Array.Copy
                                // throw.
                                arayBuffer = new byte[11];
                                Array.Copy(myHVAC.bytAryWindAndMode, 0, arayBuffer, 0, arayBuffer.Length);
                                // The F5/F8 flag is set only for this send and cleared on both
                                // paths, and a 100 ms pause follows success.
                                CsConst.isCheckF5orF8 = true;
                                if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0xE126, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {
                                    CsConst.isCheckF5orF8 = false;
                                    //windandmode
                                    return;
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(100);
                                }
                                CsConst.isCheckF5orF8 = false;
                            }

                            // The progress value here is 13, lower than the 53 reported just
                            // before.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(13);

                            // The temperature-area array is optional, like wind/mode, and is
                            // guarded the same way.
                            if (myHVAC.bytTempArea != null)
                            {
                                arayBuffer = new byte[11];
                                Array.Copy(myHVAC.bytTempArea, 0, arayBuffer, 0, 11);
                                CsConst.isCheckF5orF8 = true;
                                // This send uses the same F5/F8 flag handling and 100 ms pause as
                                // the wind/mode frame.
                                if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0x1902, bytSub, bytDev, false, true, true, false, DevicestrIP))
                                {
                                    CsConst.isCheckF5orF8 = false;
                                    //Temparea
                                    return;
                                }
                                else
                                {
                                    HDLUDP.TimeBetwnNext(100);
                                }
                                CsConst.isCheckF5orF8 = false;
                            }

                        }
                        #endregion
                    }

                }
            }

            #endregion

            #region  恢复产品第十页---485串口  Date:2019-05-30
            // Page 10 writes each 232-to-bus row, its remark and its command group.
            if (intActivePage == 0 || intActivePage == 10)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasRS232ToBus.Contains(deviceType))
                {
                    // A null list is skipped without failing.
                    if (myRS2BUS != null)
                    {
                        // Rows are handled in list order, and i also serves as the group index for
                        // the helper below.
                        for (int i = 0; i < myRS2BUS.Count; i++)
                        {

                            // 232-to-bus frame: ID, enable, type, then the command bytes from
                            // index 3. RSCMD may be 34 bytes at most, or Array.Copy throws.
                            arayright = new byte[37];
                            // ID, enable and type each pass through Convert.ToByte, so values
                            // above 255 throw.
                            arayright[0] = Convert.ToByte(myRS2BUS[i].ID);
                            arayright[1] = Convert.ToByte(myRS2BUS[i].rs232Param.enable);
                            arayright[2] = Convert.ToByte(myRS2BUS[i].rs232Param.type);
                            // A null RSCMD leaves bytes 3–36 zero, so byte 36 is 0 and the row
                            // passes the 255 test.
                            if (myRS2BUS[i].rs232Param.RSCMD != null)
                                Array.Copy(myRS2BUS[i].rs232Param.RSCMD, 0, arayright, 3, myRS2BUS[i].rs232Param.RSCMD.Length);
                            // A row is only written when neither the enable byte nor the last
                            // command byte is 255. The remark and command group below are sent
                            // either way.
                            if (arayright[1] != 255 && arayright[36] != 255)
                            {
                                // The reply check for the row frame matches on row ID and enable
                                // byte.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = arayright[0];
                                CsConst.bytParam2 = arayright[1];
                                if (CsConst.mySends.AddBufToSndList(arayright, 0xE412, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return;
                                }
                                CsConst.IsCheckParam2 = false;
                            }

                            #region 232串口备注名字
                            // Remark frame: row ID, then up to 20 remark bytes.
                            arayright = new byte[21];
                            arayright[0] = Convert.ToByte(myRS2BUS[i].ID);
                            string devRemark = myRS2BUS[i].remark;
                            byte[] arayBufr = HDLUDP.StringToByte(devRemark);

                            if (arayBufr.Length <= 20)
                                arayBufr.CopyTo(arayright, 1);
                            else
                                Array.Copy(arayBufr, 0, arayright, 1, 20);

                            // bytParam2 here is the first remark byte, because that is what sits
                            // in byte 1.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = arayright[0];
                            CsConst.bytParam2 = arayright[1];
                            if (CsConst.mySends.AddBufToSndList(arayright, 0xE41A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;
                            #endregion

                            #region 232控制指令组   发送数据到控制端
                            // The loop position, not the row ID, is passed as the group index.
                            if (!Modify232ToBusCommandsGroupFrmDeviceToBuf(bytSub, bytDev, deviceType, Convert.ToByte(i), myRS2BUS[i].busTargets))
                            {
                                // A failed command-group write ends the upload before progress for
                                // this row.
                                return;
                            }
                            #endregion

                            // Progress is 53 + 5 * i / count, with the 0-based position.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(53 + 5 * i / myRS2BUS.Count);

                        }
                    }

                }
            }

            // Page 11 writes the bus-to-232 rows, their remarks and, on restore, their command
            // entries.
            if (intActivePage == 0 || intActivePage == 11)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasRS232ToBus.Contains(deviceType))
                {
                    if (myBUS2RS != null)
                    {
                        // Each row sends a 4-byte parameter frame, then its remark, then its
                        // commands.
                        for (int i = 0; i < myBUS2RS.Count; i++)
                        {
                            // Frame: row ID, type, param 1, param 2.
                            arayright = new byte[4];
                            arayright[0] = Convert.ToByte(myBUS2RS[i].ID);
                            arayright[1] = myBUS2RS[i].bytType;
                            arayright[2] = myBUS2RS[i].bytParam1;
                            arayright[3] = myBUS2RS[i].bytParam2;

                            // The check matches on row ID and type byte and is cleared on both
                            // paths.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = arayright[0];
                            CsConst.bytParam2 = arayright[1];

                            // This page pauses 50 ms after each send rather than 20.
                            if (CsConst.mySends.AddBufToSndList(arayright, 0xE422, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;

                            #region 485上行备注名字
                            // Remark frame: row ID and up to 20 remark bytes. StringToByte is the
                            // only encoding here.
                            arayright = new byte[21];
                            arayright[0] = Convert.ToByte(myBUS2RS[i].ID);
                            string devRemark = myBUS2RS[i].Remark;

                            byte[] arayBufr = HDLUDP.StringToByte(devRemark);
                            if (arayBufr.Length <= 20)
                                arayBufr.CopyTo(arayright, 1);
                            else
                                Array.Copy(arayBufr, 0, arayright, 1, 20);
                            // The check flag is cleared, not set, before this remark send, so only
                            // the earlier bytParam values are left set.
                            CsConst.IsCheckParam2 = false;
                            CsConst.bytParam1 = arayright[0];
                            CsConst.bytParam2 = arayright[1];
                            if (CsConst.mySends.AddBufToSndList(arayright, 0xE42A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;
                            #endregion

                            #region 485上行指令组
                            // The command entries go out only on restore.
                            if (CsConst.isRestore)
                            {
                                if (myBUS2RS[i].RS232CMD != null)
                                {
                                    // Entries are walked in list order, and each one is tested on
                                    // its own Index.
                                    for (int j = 0; j < myBUS2RS[i].RS232CMD.Count; j++)
                                    {
                                        // Command indexes above 10 are skipped.
                                        if (myBUS2RS[i].RS232CMD[j].Index > 10)
                                            continue;

                                        // Frame: row ID, command index, enable, type, then 34
                                        // command bytes at 4–37.
                                        byte[] arybuff = new byte[38];
                                        // ID, index, enable and type each go through
                                        // Convert.ToByte, so values above 255 throw.
                                        arybuff[0] = Convert.ToByte(myBUS2RS[i].ID);
                                        arybuff[1] = Convert.ToByte(myBUS2RS[i].RS232CMD[j].Index);
                                        arybuff[2] = Convert.ToByte(myBUS2RS[i].RS232CMD[j].enable);
                                        arybuff[3] = Convert.ToByte(myBUS2RS[i].RS232CMD[j].type);
                                        // The command is copied only when at least 34 bytes exist.
                                        // Otherwise bytes 4–37 stay zero and the last byte passes
                                        // the 255 test.
                                        if (myBUS2RS[i].RS232CMD[j].RSCMD != null && myBUS2RS[i].RS232CMD[j].RSCMD.Length >= 34)
                                            Array.Copy(myBUS2RS[i].RS232CMD[j].RSCMD, 0, arybuff, 4, 34);
                                        // An entry is written only when neither the enable byte
                                        // nor the last command byte is 255.
                                        if (arybuff[2] != 255 && arybuff[37] != 255)
                                        {
                                            // A failed command send returns with no flag to reset,
                                            // since none was set for this frame.
                                            if (CsConst.mySends.AddBufToSndList(arybuff, 0xE426, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(50);
                                            }
                                            else
                                                return;
                                        }
                                    }
                                }
                            }
                            #endregion
                            // Progress is 58 + 5 * i / count.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(58 + 5 * i / myBUS2RS.Count);
                        }
                    }

                }
            }
            #endregion

            #region 滤波器和双脉冲  Date:2019-05-30
            // Progress 90 is reported on every run, before the filter page, even when no earlier
            // page was selected.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(90);

            // Page 12 sends the stored filter entries one by one.
            if (intActivePage == 0 || intActivePage == 12)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasRS232ToBus.Contains(deviceType))
                {
                    // A null filter list sends nothing and does not fail.
                    if (myFilter != null)
                    {
                        for (int i = 0; i < myFilter.Count; i++)
                        {
                            arayright = new byte[4];
                            // Each filter entry is sent as stored; the 4-byte array above is
                            // replaced, not filled.
                            arayright = myFilter[i];
                            // Each entry goes out with whatever length it was stored with.
                            if (CsConst.mySends.AddBufToSndList(arayright, 0x1CBA, bytSub, bytDev, false, true, true, false, DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return;

                            // Progress is 63 + i * 5 / count, which comes after the 90 reported
                            // above.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(63 + i * 5 / myFilter.Count);
                        }
                    }
                }
            }
            #endregion

            #region 逻辑设置   Date:2019-05-30
            // Page 13 writes the logic time, the enables, the remarks and the logic frames.
            if (intActivePage == 0 || intActivePage == 13)
            {
                // Logic is written only for types on the has-logic list.
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasLogic.Contains(deviceType))
                {
                    // arayTime must hold at least 8 bytes. Bytes 0–6 go out under 0xDA02 and byte
                    // 7 on its own under 0xDA42.
                    byte[] tmplogic = new byte[7];
                    // Example: arayTime {a0..a7} sends a0–a6 here and a7 in the next frame.
                    for (int i = 0; i < 7; i++)
                    {
                        tmplogic[i] = arayTime[i];
                    }

                    // The 7-byte time frame is the first logic send.
                    if (CsConst.mySends.AddBufToSndList(tmplogic, 0xDA02, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(69);
                    // Inside this block the page test always holds, so tmplogic is always replaced
                    // by a 1-byte array.
                    if (intActivePage == 0 || intActivePage == 13)
                        tmplogic = new byte[1];
                    // Byte 7 of arayTime goes out on its own.
                    tmplogic[0] = arayTime[7];
                    if (CsConst.mySends.AddBufToSndList(tmplogic, 0xDA42, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(70);

                    // The enable table is fixed at 24 slots, so more than 24 logic blocks throws.
                    tmplogic = new byte[24];
                    // Enable bytes follow list position. Unused slots stay 0.
                    for (int i = 0; i < myLogic.Count; i++)
                    {
                        tmplogic[i] = myLogic[i].Enable;
                    }

                    // The 24-byte enable table goes out before any remark or logic frame.
                    if (CsConst.mySends.AddBufToSndList(tmplogic, 0x161A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(71);

                    // Each logic block sends its remark, then its full frame if it is selected.
                    for (int i = 0; i < myLogic.Count; i++)
                    {
                        tmplogic = new byte[21];
                        tmplogic[0] = myLogic[i].ID;
                        byte[] arytmp = HDLUDP.StringToByte(myLogic[i].Remark);
                        // The remark is cut to 20 bytes. A shorter one leaves the rest of the
                        // frame zero.
                        if (arytmp.Length > 20)
                        {
                            Array.Copy(arytmp, 0, tmplogic, 1, 20);
                        }
                        else
                        {
                            Array.Copy(arytmp, 0, tmplogic, 1, arytmp.Length);
                        }
                        // Every logic remark is sent on each page-13 upload, restore or not.
                        if (CsConst.mySends.AddBufToSndList(tmplogic, 0x1608, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return;

                        // Outside restore only the logic block whose ID equals num1 is sent in
                        // full. This differs from the scene page, which compares against num1 + 1.
                        if (myLogic[i].ID == Convert.ToByte(num1) || CsConst.isRestore)
                        {
                            // Logic frame layout: ID, relation, condition enable (2 bytes), true
                            // time (2 bytes) and false time (2 bytes), time window 1 from byte 8,
                            // time window 2 from byte 19, then dry and UV conditions at 30–37,
                            // logic number and state at 38–39. arayTime1 may be 11 bytes at most
                            // before it runs into window 2.
                            tmplogic = new byte[40];
                            tmplogic[0] = myLogic[i].ID;
                            tmplogic[1] = myLogic[i].Relation;
                            // Example: ConditionEnable 513 gives bytes 2 and 1.
                            tmplogic[2] = Convert.ToByte(myLogic[i].ConditionEnable / 256);
                            tmplogic[3] = Convert.ToByte(myLogic[i].ConditionEnable % 256);

                            // The true and false times use the same high/low split and throw at
                            // 65536 or more.
                            tmplogic[4] = Convert.ToByte(myLogic[i].TrueTime / 256);
                            tmplogic[5] = Convert.ToByte(myLogic[i].TrueTime % 256);
                            tmplogic[6] = Convert.ToByte(myLogic[i].FalseTime / 256);
                            tmplogic[7] = Convert.ToByte(myLogic[i].FalseTime % 256);
                            // arayTime1 and arayTime2 are copied at their full length, and neither
                            // is null-checked.
                            Array.Copy(myLogic[i].arayTime1, 0, tmplogic, 8, myLogic[i].arayTime1.Length);
                            // Bytes 30–39 are written after this copy, so any part of arayTime2
                            // that reaches past byte 29 is overwritten.
                            Array.Copy(myLogic[i].arayTime2, 0, tmplogic, 19, myLogic[i].arayTime2.Length);
                            tmplogic[30] = myLogic[i].DryNum1;
                            tmplogic[31] = myLogic[i].Dry1;
                            tmplogic[32] = myLogic[i].DryNum2;
                            tmplogic[33] = myLogic[i].Dry2;
                            tmplogic[34] = myLogic[i].UV1;
                            tmplogic[35] = myLogic[i].UVCondition1;
                            tmplogic[36] = myLogic[i].UV2;
                            tmplogic[37] = myLogic[i].UVCondition2;
                            tmplogic[38] = myLogic[i].LogicNO;
                            tmplogic[39] = myLogic[i].LogicState;

                            // The logic frame is sent with isCheckF5orF8 set, and the flag is
                            // cleared on both paths.
                            CsConst.isCheckF5orF8 = true;
                            if (CsConst.mySends.AddBufToSndList(tmplogic, 0x1706, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.isCheckF5orF8 = false;
                                return;
                            }
                            CsConst.isCheckF5orF8 = false;
                        }

                        // Progress is 72 + i * 10 / count.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(72 + i * 10 / myLogic.Count);
                    }
                }
            }
            #endregion

            #region 485总线上设备设置   Date:2019-05-30
            // Page 14 writes the 485-to-bus rows, their remarks and, on restore, their targets.
            if (intActivePage == 0 || intActivePage == 14)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHas485ToBus.Contains(deviceType))
                {
                    // A null list is skipped without failing.
                    if (my4852BUS != null)
                    {
                        for (int i = 0; i < my4852BUS.Count; i++)
                        {
                            #region 485总线上设备上行参数设置
                            arayright = new byte[37];
                            arayright[0] = Convert.ToByte(my4852BUS[i].ID);
                            arayright[1] = Convert.ToByte(my4852BUS[i].rs232Param.enable);
                            arayright[2] = Convert.ToByte(my4852BUS[i].rs232Param.type);
                            // Unlike the 232 path, RSCMD here is not null-checked and throws when
                            // null.
                            Array.Copy(my4852BUS[i].rs232Param.RSCMD, 0, arayright, 3, my4852BUS[i].rs232Param.RSCMD.Length);
                            // A row goes out only when neither its enable byte nor byte 36 is 255.
                            // The remark below is sent either way.
                            if (arayright[1] != 255 && arayright[36] != 255)
                            {
                                // The check here matches only on the row ID.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = arayright[0];
                                if (CsConst.mySends.AddBufToSndList(arayright, 0xDA53, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {

                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                            #endregion

                            #region 485总线上设备上行备注名字
                            // Remark frame: row ID and up to 20 bytes of StringToByte output.
                            arayright = new byte[21];
                            arayright[0] = Convert.ToByte(my4852BUS[i].ID);
                            string devRemark = my4852BUS[i].remark;
                            byte[] arayBufr = HDLUDP.StringToByte(devRemark);
                            if (arayBufr.Length <= 20)
                                arayBufr.CopyTo(arayright, 1);
                            else
                                Array.Copy(arayBufr, 0, arayright, 1, 20);
                            // The remark send sets IsCheckParam1 and clears it on both paths,
                            // unlike the bus-to-232 remark on page 11.
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = arayright[0];
                            if (CsConst.mySends.AddBufToSndList(arayright, 0xDA5B, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {

                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                            #endregion

                            #region 485上行控制指令组
                            // The control targets go out only on restore.
                            if (CsConst.isRestore)
                            {
                                if (my4852BUS[i].busTargets != null)
                                {
                                    foreach (UVCMD.ControlTargets tmptargets in my4852BUS[i].busTargets)
                                    {
                                        // Targets with an ID above 10 are skipped.
                                        if (tmptargets.ID > 10)
                                            continue;

                                        //发送数据到设备
                                        byte[] arayRight = new byte[9];
                                        // Target frame: row ID, target ID, type, subnet, device,
                                        // then Param1 to Param4.
                                        arayRight[0] = Convert.ToByte(my4852BUS[i].ID);//序号
                                        arayRight[1] = Convert.ToByte(tmptargets.ID);//目标序号
                                        arayRight[2] = tmptargets.Type;
                                        arayRight[3] = tmptargets.SubnetID;
                                        arayRight[4] = tmptargets.DeviceID;
                                        arayRight[5] = tmptargets.Param1;
                                        arayRight[6] = tmptargets.Param2;
                                        arayRight[7] = tmptargets.Param3;
                                        arayRight[8] = tmptargets.Param4;
                                        // The check matches on row ID and target ID.
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = arayRight[0];
                                        CsConst.bytParam2 = arayRight[1];
                                        if (CsConst.mySends.AddBufToSndList(arayRight, 0xDA57, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return;
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                }
                            }
                            #endregion
                            // Progress is 69 + 5 * i / count, which is lower than the logic page's
                            // last value.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(69 + 5 * i / my4852BUS.Count);
                        }
                    }
                }
            }
            #endregion

            #region 485下行设置   Date:2019-05-30
            // Page 15 writes the bus-to-485 rows, their remarks and, on restore, their command
            // entries.
            if (intActivePage == 0 || intActivePage == 15)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHas485ToBus.Contains(deviceType))
                {
                    if (myBUS2485 != null)
                    {
                        for (int i = 0; i < myBUS2485.Count; i++)
                        {
                            // Frame: row ID, type, param 1, param 2, as on page 11, but with a
                            // different command and 20 ms pauses.
                            arayright = new byte[4];
                            arayright[0] = Convert.ToByte(myBUS2485[i].ID);
                            arayright[1] = myBUS2485[i].bytType;
                            arayright[2] = myBUS2485[i].bytParam1;
                            arayright[3] = myBUS2485[i].bytParam2;


                            // The parameter frame's check matches on the row ID alone.
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = arayright[0];
                            if (CsConst.mySends.AddBufToSndList(arayright, 0xDA63, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {

                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;

                            #region 485上行备注名字
                            // Remark frame: row ID plus up to 20 remark bytes.
                            arayright = new byte[21];
                            arayright[0] = Convert.ToByte(myBUS2485[i].ID);
                            string devRemark = myBUS2485[i].Remark;
                            byte[] arayBufr = HDLUDP.StringToByte(devRemark);
                            if (arayBufr.Length <= 20)
                                arayBufr.CopyTo(arayright, 1);
                            else
                                Array.Copy(arayBufr, 0, arayright, 1, 20);
                            // The flag is cleared rather than set before this send.
                            CsConst.IsCheckParam1 = false;
                            CsConst.bytParam1 = arayright[0];
                            if (CsConst.mySends.AddBufToSndList(arayright, 0xDA6B, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {

                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                            #endregion

                            #region 485上行指令组
                            // The command entries go out only on restore.
                            if (CsConst.isRestore)
                            {
                                if (myBUS2485[i].RS232CMD != null)
                                {
                                    for (int j = 0; j < myBUS2485[i].RS232CMD.Count; j++)
                                    {
                                        // Command indexes above 10 are skipped, as on page 11.
                                        if (myBUS2485[i].RS232CMD[j].Index > 10)
                                            continue;

                                        // Frame: row ID, index, enable, type, then 34 command
                                        // bytes at 4–37.
                                        byte[] arybuff = new byte[38];
                                        arybuff[0] = Convert.ToByte(myBUS2485[i].ID);
                                        arybuff[1] = Convert.ToByte(myBUS2485[i].RS232CMD[j].Index);
                                        arybuff[2] = Convert.ToByte(myBUS2485[i].RS232CMD[j].enable);
                                        arybuff[3] = Convert.ToByte(myBUS2485[i].RS232CMD[j].type);
                                        // This copies 34 bytes without a length check, so a
                                        // shorter or null RSCMD throws.
                                        Array.Copy(myBUS2485[i].RS232CMD[j].RSCMD, 0, arybuff, 4, 34);
                                        // An entry whose enable byte or last byte is 255 is not
                                        // sent.
                                        if (arybuff[2] != 255 && arybuff[37] != 255)
                                        {
                                            CsConst.IsCheckParam2 = true;
                                            CsConst.bytParam1 = arybuff[0];
                                            CsConst.bytParam2 = arybuff[1];
                                            if (CsConst.mySends.AddBufToSndList(arybuff, 0xDA67, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                CsConst.IsCheckParam2 = false;
                                                return;
                                            }
                                            CsConst.IsCheckParam2 = false;
                                        }
                                    }
                                }
                            }
                            #endregion

                            // Progress is 74 + 5 * i / count.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(74 + 5 * i / myBUS2485.Count);
                        }
                    }
                }
            }
            #endregion

            #region 门铃模式数据设置
            // Page 16 writes the doorbell settings.
            if (intActivePage == 0 || intActivePage == 16)
            {
                // This block runs only for types on the doorbell list.
                if (HotelMixModuleDeviceType.HDLRCUhasDoorbellDeviceTypeLists.Contains(deviceType))
                {
                    arayBuffer = new byte[2];
                    // arayFunctionEnable needs at least 2 bytes.
                    Array.Copy(arayFunctionEnable, 0, arayBuffer, 0, 2);
                    if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0x170A, bytSub, bytDev, false, true, true, false, DevicestrIP))
                        return;
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    // Progress 79 follows the function-enable send.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(79);
                    arayBuffer = new byte[2];
                    // Example: WaitDelay 1200 gives bytes 4 and 176. Values of 65536 or more
                    // throw.
                    arayBuffer[0] = Convert.ToByte(WaitDelay / 256);
                    arayBuffer[1] = Convert.ToByte(WaitDelay % 256);
                    if (!CsConst.mySends.AddBufToSndList(arayBuffer, 0xDA4F, bytSub, bytDev, false, true, true, false, DevicestrIP))
                        return;
                    else
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(80);



                    // There are 6 groups of 6 status bytes, or 9 of 9 for type 3521. Each group is
                    // sent as two frames (sub 0 and sub 1).
                    int iMixCount = 6;
                    // iMixCount is the number of groups and iMixIndex the bytes per half-group.
                    int iMixIndex = 6;
                    if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3521.Contains(deviceType))
                    {
                        iMixCount = 9;
                        iMixIndex = 9;
                    }
                    byte[] buf;
                    // The group number i starts at 1 and goes out as byte 0 of both frames.
                    for (byte i = 1; i <= iMixCount; i++)
                    {
                        // This only checks that the first half of group i fits. For example, with
                        // N = 6, group 2 needs 18 bytes, but the second half reads bytes 18–23 and
                        // throws if arayUVStaus is exactly 18 long.
                        if (arayUVStaus.Length < (i - 1) * (iMixIndex * 2) + iMixIndex)
                            continue;
                        // Each frame is 2 header bytes plus N status bytes.
                        buf = new byte[2 + iMixIndex];
                        buf[0] = i;
                        // Byte 1 is the half number: 0 here, 1 for the second frame.
                        buf[1] = 0;
                        // Group i takes N bytes from (i - 1) * 2N for sub 0 and the next N bytes
                        // for sub 1. For example, with N = 6, group 2 reads 12–17 and 18–23.
                        Array.Copy(arayUVStaus, (i - 1) * (iMixIndex * 2), buf, 2, iMixIndex);

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = buf[0];
                        CsConst.bytParam2 = buf[1];
                        if (CsConst.mySends.AddBufToSndList(buf, 0x201A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        CsConst.IsCheckParam2 = false;

                        buf = new byte[2 + iMixIndex];
                        buf[0] = i;
                        buf[1] = 1;
                        // The second half starts N bytes after the first. Example: N = 9, group 1
                        // reads 9–17.
                        Array.Copy(arayUVStaus, (i - 1) * (iMixIndex * 2) + iMixIndex, buf, 2, iMixIndex);

                        // The second-half frame is sent with IsCheckParam2 cleared, not set.
                        CsConst.IsCheckParam2 = false;
                        CsConst.bytParam1 = buf[0];
                        CsConst.bytParam2 = buf[1];
                        if (CsConst.mySends.AddBufToSndList(buf, 0x201A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        CsConst.IsCheckParam2 = false;

                    }
                    // Progress 81 is reported after every group has been sent or skipped.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(81);

                    // The doorbell mode table is chanCount long, indexed by doorbell ID - 1. The
                    // 2-byte delay comes only from doorbell ID 1 and stays zero when it is absent.
                    byte[] arayRight = new byte[chanCount];
                    arayright = new byte[21];
                    // The delay bytes default to zero and change only when a doorbell with ID 1 is
                    // found.
                    byte[] arayBufr = new byte[2];
                    // With PanelKey null, neither the mode table nor the delay is sent, and no
                    // progress past 81 is reported.
                    if (PanelKey != null)
                    {
                        foreach (Doorbell tmpdb in PanelKey)
                        {
                            // Each doorbell writes its own remark and commands first. A failure
                            // stops before the mode table is sent.
                            if (!tmpdb.UploadButtonRemarkAndCMDToDevice(bytSub, bytDev, deviceType, 0, DevicestrIP))
                                return;

                            // Doorbell ID n writes index n - 1, so ID 0 or an ID above chanCount
                            // throws.
                            arayRight[tmpdb.ID - 1] = tmpdb.Mode;
                            // Only doorbell ID 1 supplies the 2-byte delay.
                            if (tmpdb.ID == 1)
                            {
                                arayBufr[0] = Convert.ToByte(tmpdb.Delay / 256);
                                arayBufr[1] = Convert.ToByte(tmpdb.Delay % 256);
                            }
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(82);

                        // The mode table goes out only after every doorbell's remark and commands
                        // have been written.
                        if (!CsConst.mySends.AddBufToSndList(arayRight, 0xE00A, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            return;
                        else
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(83, null);

                        // The delay frame is last on this page.
                        if (!CsConst.mySends.AddBufToSndList(arayBufr, 0xDA47, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                            return;
                        else
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(84);
                    }
                }
            }

            #endregion

            #region 智能场景---条件
            // Page 17 writes the 3527 smart-logic parts through the MHRCUNewLogic extensions.
            if (intActivePage == 0 || intActivePage == 17)
            {
                // This page runs only for the 3527 special types.
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(deviceType))
                {

                    // With myNewLogic null nothing on this page is sent.
                    if (myNewLogic != null)
                    {
                        // Trigger IDs/types and UV defaults are only restored on a full restore.
                        // The power-on trigger is written on every pass of this page.
                        if (CsConst.isRestore)
                        {
                            ///3527-1-1DK触发器序号和类型恢复备份
                            if (!myNewLogic.saveEquitmentEnable(bytSub, bytDev)) return;
                        }
                        // The power-on trigger after this is given the intDeviceType field rather
                        // than the deviceType argument.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(85);


                        ///3527-1-1上电触发器设置

                        if (!myNewLogic.savePowerOnTrigger(bytSub, bytDev, intDeviceType)) return;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(86);



                        ///3527-1-3液晶UV状态默认设置
                        if (CsConst.isRestore)
                        {
                            // The UV defaults are restored only on a full restore.
                            if (!myNewLogic.saveUVState(bytSub, bytDev)) return;
                        }
                        //恢复3527-1-3
                        if (myNewLogic.myLogicBlock != null)
                        {
                            // Each design slot writes six parts in a fixed order. Progress is 87 +
                            // 6 * i, so from the second slot onward it goes past 90 and then past
                            // 100.
                            for (byte i = 0; i < myNewLogic.myLogicBlock.Count; i++)
                            {
                                // Slot i is the index into myLogicBlock, and each save method
                                // reads its block from it.
                                if (myNewLogic.myLogicBlock != null)
                                {
                                    //备份3527-1-5
                                    if (!myNewLogic.saveDesignRemark(bytSub, bytDev, i)) return;
                                    // A false result from any part returns at once, so later parts
                                    // and later slots are not written.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(87 + 6 * i);

                                    //恢复3527-1-1               
                                    if (!myNewLogic.saveDesignTableIDs(bytSub, bytDev, i, intDeviceType)) return;
                                    // The table IDs go out after the design remark.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(88 + 6 * i);


                                    //恢复3527-1-2
                                    if (!myNewLogic.saveTableReamrk(bytSub, bytDev, i, intDeviceType)) return;
                                    // The table remarks come next, using the block's own tables.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(89 + 6 * i);

                                    //恢复3527-1-9
                                    if (!myNewLogic.saveControlGroupRemark(bytSub, bytDev, i, intDeviceType)) return;
                                    // saveControlGroupRemark computes each group number from the
                                    // block LoopID and table LoopID.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(90 + 6 * i);

                                    //恢复3527-1-4
                                    if (!myNewLogic.saveTablePins(bytSub, bytDev, i, intDeviceType)) return;
                                    // The pins come before the targets, so the targets are written
                                    // last in each slot.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(91 + 6 * i);


                                    //恢复3527-1-6
                                    if (!myNewLogic.saveTableTargets(bytSub, bytDev, i, intDeviceType)) return;
                                    // saveTableTargets sends each target frame under the computed
                                    // group number.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(92 + 6 * i);
                                }
                            }
                        }


                    }
                }
            }
            #endregion

            #region  智能场景---其他设置
            // Page 18 writes only the system time of the smart logic.
            if (intActivePage == 0 || intActivePage == 18)
            {
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(deviceType))
                {
                    // A null myNewLogic skips the time write.
                    if (myNewLogic != null)
                    {
                        //恢复3527-2-1
                        if (!myNewLogic.saveSystemTime(bytSub, bytDev)) return;
                    }
                }
            }
            #endregion        

            #region 蓝牙面板30系灯光、场景、按键设置
            // Page 19 writes the key bitmaps, remarks and command groups of the 3530 panel.
            if (intActivePage == 0 || intActivePage == 19)
            {
                // This block runs only for 3530 types.
                if (HotelMixModuleDeviceType.HDLRCUDeviceType3530.Contains(deviceType))
                {
                    // Key bitmaps for 128 keys are sent in three pages: 0xA2 covers keys 0–59,
                    // 0xA3 covers 60–119, and 0xA4 covers 120–127. Each frame starts with its page
                    // byte.
                    for (byte devid = 0xA2; devid <= 0xA4; devid++)
                    {
                        // These defaults are overwritten by the branches below for each of the
                        // three page bytes.
                        int lenth = 60;
                        byte start = 0;
                        // Example: page 0xA3 gives start 60 and lenth 60, so keys 60–119 fill
                        // bytes 1–60.
                        if (devid == 0xA2)
                        {
                            start = 0;
                            lenth = 60;
                        }
                        else if (devid == 0xA3)
                        {
                            start = 60;
                            lenth = 60;
                        }
                        else if (devid == 0xA4)
                        {
                            start = 120;
                            lenth = 8;
                        }

                        //备份30按键位图0x12a(298)
                        byte[] bufferEnable = new byte[lenth + 1];
                        //备份30按键位图开关类型0xD207
                        byte[] bufferr = new byte[lenth + 1];
                        //备份30按键位图反白0x15A（346）
                        byte[] buffer = new byte[lenth + 1];

                        // Byte 0 of every frame carries the page byte. The frames are still
                        // addressed to bytDev.
                        bufferr[0] = buffer[0] = bufferEnable[0] = devid;

                        // Keys are read by list position from start to start + lenth - 1.
                        try
                        {
                            // When LafiteMSkeys is null or shorter than the page, the exception is
                            // swallowed and the unfilled bytes go out as zero.
                            for (int i = start; i < start + lenth; i++)
                            {
                                // List position i goes to frame byte i - start + 1, after the page
                                // byte.
                                bufferEnable[i - start + 1] = LafiteMSkeys[i].bytEnable;
                                bufferr[i - start + 1] = LafiteMSkeys[i].Mode;
                                buffer[i - start + 1] = LafiteMSkeys[i].bytReflag;

                            }
                        }
                        catch (Exception ex) { ex.ToString(); }


                        //30按键位图 保存MS5设备按键使能状态
                        if (CsConst.mySends.AddBufToSndList(bufferEnable, 0x12a, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            // Each page sends enable, then Mode, then reflag, pausing 20 ms after
                            // each.
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return;
                        //调光逻辑
                        if (CsConst.mySends.AddBufToSndList(bufferr, 0xD207, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            // The Mode bytes go out under the same command as the switch-key
                            // page's Mode table.
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return;
                        //开关按键图标为白色时填反白 对应FB HEX的00-1F
                        if (CsConst.mySends.AddBufToSndList(buffer, 0x15a, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            // The reflag frame completes the three sends for this page byte.
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return;

                    }
                    // Progress 37 and 38 are reported back to back, with no send between them.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(37);

                    #region 30系列key调光速度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(38);

                    #endregion


                    // LafiteMSkeys is iterated without a null check, so a null list throws here
                    // even though the bitmap loop swallowed it.
                    foreach (MS04Key tmpkey in LafiteMSkeys)
                    {
                        #region 开关按键备注设置

                        // Key remark frame: key number, a zero byte, then the remark from index 2.
                        arayScene = new byte[22];
                        // Key remarks on this model are numbered ID + 60, and so is the key-off
                        // command group. The key-on group below still uses ID - 1.
                        arayScene[0] = Convert.ToByte(tmpkey.ID + 60);
                        // Byte 1 is fixed at 0 and is part of the reply check with byte 0.
                        arayScene[1] = 0;

                        // A null remark sends 20 zero bytes.
                        byte[] arayBufr = new byte[20];
                        if (tmpkey.Remark != null)
                        {
                            arayBufr = HDLUDP.StringToByte(tmpkey.Remark);
                        }
                        // The remark is copied from index 2, the same as on the switch-key page.
                        RENVETOSysPF.CopyRemarkBufferToSendBuffer(arayBufr, arayScene, 2);

                        // The check on key number and zero byte is set before the send and cleared
                        // on both paths.
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = arayScene[0];
                        CsConst.bytParam2 = arayScene[1];
                        if (CsConst.mySends.AddBufToSndList(arayScene, 0xD220, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        CsConst.IsCheckParam2 = false;

                        // Only keys in mode 0 or 9 get the key-off command group.
                        byte[] btnmodearay = new byte[] { 0, 9 };
                        if (btnmodearay.Contains(tmpkey.Mode))
                        {
                            // The key-off group goes out only on restore and only when
                            // KeyOffTargets was loaded.
                            if (CsConst.isRestore)
                            {
                                #region 按钮关联指令组 保存 控制标准设备输出指令
                                if (tmpkey.KeyOffTargets != null)
                                {
                                    if (!ModifyDryCommandsGroupFrmDeviceToBuf(bytSub, bytDev, deviceType, (byte)(tmpkey.ID + 60), 0))
                                        return;
                                }
                                #endregion
                            }
                        }

                        // The key group goes out on restore for every mode, with last argument 1.
                        if (CsConst.isRestore)
                        {
                            #region 按钮关联指令组 按键控制指令
                            if (tmpkey.KeyTargets != null)
                            {
                                if (tmpkey.KeyTargets != null)
                                {
                                    if (!ModifyDryCommandsGroupFrmDeviceToBuf(bytSub, bytDev, deviceType, (byte)(tmpkey.ID - 1), 1))
                                    {
                                        return;
                                    }
                                }
                            }
                            #endregion
                        }

                        #endregion

                        // Progress is 39 + ID / 3 in integer division. Example: ID 30 gives 49.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(39 + (tmpkey.ID / 3));
                    }
                }
            }
            #endregion

            #region 季节温度设置
            // Page 20 writes the season temperature settings.
            if (intActivePage == 0 || intActivePage == 20)
            {
                // Only types on the season-temperature list take this page.
                if (HotelMixModuleDeviceType.HDLRCUDeviceWithSeasonTemperatureSetting.Contains(deviceType))
                {
                    // A null setting skips all three helpers.
                    if (mySeasonTemperatureSetting != null)
                    {
                        // These helpers return nothing checked here, so a failed season write does
                        // not stop the final progress report.
                        HotelSeasonTemperatureSetting.SaveSeasonTemperatureSetting(mySeasonTemperatureSetting,bytSub, bytDev, DevicestrIP);
                        // The extra newer-format write runs only for types on the second list, and
                        // it also receives DeviceTypeBackup.
                        if (HotelMixModuleDeviceType.HDLRCUDeviceWithSeasonTemperatureSettingNew.Contains(deviceType))
                        {
                            HotelSeasonTemperatureSetting.SaveSeasonTemperatureSettingNew(mySeasonTemperatureSetting,bytSub, bytDev, DevicestrIP, DeviceTypeBackup);
                        }
                        // The targets are written last, after the base and newer settings.
                        HotelSeasonTemperatureSetting.SaveSeasonTargetsSetting(mySeasonTemperatureSetting, bytSub, bytDev, DevicestrIP);
                    }
                }
            }
            #endregion

            // Progress 100 is reported whenever the method reaches its end, including runs where
            // the selected page matched no section.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

        }
    }
}
