/*
 * Sends a second-generation hotel room host's whole in-memory configuration to the device, page by
 * page in the same grouping as the settings screens. UploadRCUInfosToDevice first parses the bus
 * address from the device name and records the device type, then walks pages 1 to 11 in a fixed
 * order. Each page packs its objects into byte frames and sends them through CsConst.mySends,
 * pausing between frames. Restore mode sends every item, while a normal save sends only items
 * whose dirty flag is set and clears each flag once its frame is accepted. Reply matching is
 * steered by the shared CsConst.IsCheckParam flags and bytParam values, which are set before a
 * send and reset after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaRix;

namespace ZalteRo
{
    public partial class HotelModule2nd : RenvetoDeviceBackupAndRestore
    {
        #region  RCU模块



        #region RCU 上传配置到设备


        /// <summary>
        /// Uploads the in-memory configuration of one guest-room control unit to the device over
        /// the bus. intActivePage selects what is sent: 0 sends every section, and 1 to 11 send
        /// only the matching page. Returns false as soon as any send that is checked reports
        /// failure. A true result means every checked send succeeded, though some sends below have
        /// their failure ignored. num1 and num2 are not read here.
        /// </summary>
        public bool UploadRCUInfosToDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            // strDevName is expected as "subnet-device\remark", for example "1-23\Room 101". Text
            // without a backslash makes Split return one element, so index 1 throws before
            // anything is sent.
            string RGB = strDevName.Split('\\')[1].Trim();
            // The address part is trimmed so that spaces around the backslash never reach
            // byte.Parse. The trimmed text is then split again for each of the two parse steps.
            strDevName = strDevName.Split('\\')[0].Trim();
            // Both address parts must parse as 0 to 255, or byte.Parse throws. For "1-23",
            // bytSubID becomes 1 and bytDevID becomes 23.
            bytSubID = byte.Parse(strDevName.Split('-')[0].ToString());
            // bytSubID and bytDevID are instance fields, not locals, so the parsed address stays
            // on the object after the call returns. Every frame in this method is sent to that
            // address.
            bytDevID = byte.Parse(strDevName.Split('-')[1].ToString());

            // Every send below uses the type stored here to decide the wireless flag and the
            // layout variants. It must be set before the first send.
            iDeviceType = deviceType;

            //第一步：上传设备公有配置信息

            if (CsConst.isRestore)
            {
                // In restore mode the device remark is written first, and a failure here aborts
                // the whole upload before any configuration is sent.
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubID, bytDevID, RGB, iDeviceType, DevicestrIP))
                {
                    // Pause between bus frames so the device can finish handling the previous
                    // write.
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return false;
                // Progress is reported only while a background worker is actually running. This
                // keeps the method usable when it is called without one.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }


            // Page 1 covers season ranges, card-power timing and the 485 port settings.
            if (intActivePage == 0 || intActivePage == 1)
            {
                //设置春夏秋冬区域
                if (spring != null && summer != null && autumn != null && winter != null)
                {
                    // The four seasons are packed in a fixed order: spring, summer, autumn,
                    // winter. Each takes 4 bytes in the order start month, start day, end month,
                    // end day, so summer begins at offset 4. The block is sent only when all four
                    // seasons exist.
                    byte[] allSeasonArea = new byte[16];
                    // Example: spring from 3/1 to 5/31 gives bytes 3, 1, 5, 31 at offsets 0 to 3.
                    allSeasonArea[0] = spring.StartMonth;
                    allSeasonArea[1] = spring.StartDay;
                    allSeasonArea[2] = spring.EndMonth;
                    allSeasonArea[3] = spring.EndDay;
                    allSeasonArea[4] = summer.StartMonth;
                    allSeasonArea[5] = summer.StartDay;
                    allSeasonArea[6] = summer.EndMonth;
                    allSeasonArea[7] = summer.EndDay;
                    // Autumn fills offsets 8 to 11 and winter fills 12 to 15, so each season
                    // starts at four times its position in the spring-summer-autumn-winter order.
                    allSeasonArea[8] = autumn.StartMonth;
                    allSeasonArea[9] = autumn.StartDay;
                    allSeasonArea[10] = autumn.EndMonth;
                    allSeasonArea[11] = autumn.EndDay;
                    allSeasonArea[12] = winter.StartMonth;
                    allSeasonArea[13] = winter.StartDay;
                    allSeasonArea[14] = winter.EndMonth;
                    allSeasonArea[15] = winter.EndDay;
                    // The empty then-branch is deliberate. Only a failed send matters here, and it
                    // aborts the upload.
                    if (CsConst.mySends.AddBufToSndList(allSeasonArea, 32800, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                    { }
                    else
                        return false;
                }
                //CC11模块设置上电取卡延时取卡延时时间再次取卡间隔时间连续无人侦测时间连续侦测时间离开限定区域延时时间)
                if (isSaveObtainPower||CsConst.isRestore)
                {
                    // Byte 0 is the power mode. Four 16-bit times follow, each written high byte
                    // first. For example, 300 becomes 0x01 and 0x2C, since 300 / 256 = 1 and 300 %
                    // 256 = 44.
                    byte[] vals1 = new byte[9];
                    // The power mode byte is sent as stored. Only the four times after it are
                    // split into two bytes each.
                    vals1[0] = bObtainPower;
                    // Values above 65535 would lose their upper bits, because only two bytes are
                    // sent for each time.
                    vals1[1] = (byte)(bytNoCardDetectionDelayTime / 256);
                    vals1[2] = (byte)(bytNoCardDetectionDelayTime % 256);
                    // Example: an unattended detection time of 600 gives 2 and 88 at offsets 3 and
                    // 4, because 600 = 2 * 256 + 88.
                    vals1[3] = (byte)(bytContinuousUnattendedDetectionTime / 256);
                    vals1[4] = (byte)(bytContinuousUnattendedDetectionTime % 256);
                    vals1[5] = (byte)(bytContinuousDetectionTime / 256);
                    vals1[6] = (byte)(bytContinuousDetectionTime % 256);
                    // The out-door delay closes the frame at offsets 7 and 8. The four times are
                    // always packed in the same order, whichever one changed.
                    vals1[7] = (byte)(bytOutDoorDelayTime / 256);
                    vals1[8] = (byte)(bytOutDoorDelayTime % 256);

                    // All five values share one dirty flag, so the whole 9-byte frame goes out
                    // even when only one value changed.
                    if (CsConst.mySends.AddBufToSndList(vals1, 32792, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                    {
                        // The dirty flag is cleared only after the device accepts the frame, so a
                        // failed upload is retried on the next save.
                        isSaveObtainPower = false;
                    }
                    else
                        return false;
                   
                }
                //设置485口配置
                if (Modify485PortConfig() == false)
                    return false;
            }

            //第二步 通道类型
            if (intActivePage == 0 || intActivePage == 2)
            {
                // Channel types are sent before the hardware objects below, which refer to channel
                // numbers.
                if (SetChannelType() == false)
                    return false;
            }
            //第三步 上传空调,设置独立空调硬件配置
            if (intActivePage == 0 || intActivePage == 3)
            {
                // Everything in this page is wrapped in a catch. If a bad value throws, for
                // example an invalid IP octet, the rest of page 3 is skipped and the method
                // returns false.
                try
                {
                    // Every hardware object below uses the same 32784 frame. It holds a 24-byte
                    // common header: large type, small type, ID, enable flag, then a 20-byte
                    // remark at offset 4. A body specific to the small type follows from offset
                    // 24.
                    if (Acs != null)
                    {
                        // AC objects are visited in list order. The object's flag, or restore
                        // mode, decides whether it is packed at all, so unchanged objects cost no
                        // bus traffic.
                        for (int i = 0; i < Acs.Count; i++)
                        {
                            if (Acs[i].isSaveAcInfo||CsConst.isRestore)
                            {
                                // This 24-byte array stays all zero when the small type matches no
                                // branch below. The zero check further down then suppresses the
                                // send.
                                byte[] vals1 = new byte[24];
                                // vals holds the common 24-byte header. Each small-type branch
                                // copies it into a longer vals1 and adds its own body after it.
                                byte[] vals = new byte[24];
                                // Large type, small type and ID are cast to byte, so only their
                                // low eight bits are sent. For example, an ID of 257 would go out
                                // as 1.
                                vals[0] = (byte)Acs[i].iDeviceLargeType;
                                vals[1] = (byte)Acs[i].iDeviceSmallType;
                                vals[2] = (byte)Acs[i].ID;
                                // Convert.ToByte turns the Enable flag into 1 for true and 0 for
                                // false. That byte is the only enable state the device sees in the
                                // header.
                                vals[3] = Convert.ToByte(Acs[i].Enable);

                                byte[] valsRemark = new byte[20];
                                // A null remark is sent as 20 zero bytes.
                                if (Acs[i].Remark != null)
                                {
                                    // StringToByte replaces the default zero buffer, so the copy
                                    // below receives whatever length the encoding produced.
                                    valsRemark = HDLUDP.StringToByte(Acs[i].Remark);
                                }

                                RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                                //四管制
                                if (Acs[i].iDeviceSmallType == 1)
                                {
                                    // Small type 1 carries a 6-byte body at offsets 24 to 29:
                                    // three fan-speed channels, an on/off channel, the switch
                                    // delay and the speed delay.
                                    vals1 = new byte[30];
                                    // The header fills offsets 0 to 23. The body bytes stay zero
                                    // until the enable check below fills them.
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    // When the object is disabled, the body is still sent with its
                                    // full length, but filled with zeros.
                                    if (Acs[i].Enable)
                                    {
                                        // Offsets 24 to 26 hold the high, medium and low fan
                                        // channels, 27 the on/off channel, and 28 and 29 the
                                        // switch and speed delays.
                                        vals1[24] = Acs[i].TPAC1.HighWindChannelNo;
                                        vals1[25] = Acs[i].TPAC1.MediumWindChannelNo;
                                        vals1[26] = Acs[i].TPAC1.LowWindChannelNo;
                                        vals1[27] = Acs[i].TPAC1.OpenAndCloseChannelNo;
                                        vals1[28] = Acs[i].TPAC1.SwitchDelay;
                                        vals1[29] = Acs[i].TPAC1.Speeddelay;
                                    }

                                }
                                //两管制
                                else if (Acs[i].iDeviceSmallType == 2)
                                {
                                    // Small type 2 carries separate open and close channels, so
                                    // its body is one byte longer than type 1 (31 bytes in all).
                                    vals1 = new byte[31];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Acs[i].Enable)
                                    {
                                        // The three fan channels keep offsets 24 to 26 in every AC
                                        // layout from type 1 to type 4. Only the bytes after them
                                        // differ.
                                        vals1[24] = Acs[i].TPAC2.HighWindChannelNo;
                                        vals1[25] = Acs[i].TPAC2.MediumWindChannelNo;
                                        vals1[26] = Acs[i].TPAC2.LowWindChannelNo;
                                        vals1[27] = Acs[i].TPAC2.OpenChannelNo;
                                        vals1[28] = Acs[i].TPAC2.CloseChannelNo;
                                        vals1[29] = Acs[i].TPAC2.SwitchDelay;
                                        vals1[30] = Acs[i].TPAC2.Speeddelay;
                                    }
                                }
                                else if (Acs[i].iDeviceSmallType == 3)
                                {
                                    // Small type 3 has the same length as type 2, but bytes 27 and
                                    // 28 are the cold and hot valve channels.
                                    vals1 = new byte[31];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Acs[i].Enable)
                                    {
                                        // Type 3 keeps the type 2 positions: cold valve at 27, hot
                                        // valve at 28, then the two delays at 29 and 30.
                                        vals1[24] = Acs[i].FPAC1.HighWindChannelNo;
                                        vals1[25] = Acs[i].FPAC1.MediumWindChannelNo;
                                        vals1[26] = Acs[i].FPAC1.LowWindChannelNo;
                                        vals1[27] = Acs[i].FPAC1.ColdValveChannelNo;
                                        vals1[28] = Acs[i].FPAC1.HotValveChannelNo;
                                        vals1[29] = Acs[i].FPAC1.SwitchDelay;
                                        vals1[30] = Acs[i].FPAC1.Speeddelay;
                                    }
                                }
                                else if (Acs[i].iDeviceSmallType == 4)//风盘2管
                                {
                                    // Small type 4 uses four valve channels (cold open and close,
                                    // hot open and close), so its frame is 33 bytes.
                                    vals1 = new byte[33];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Acs[i].Enable)
                                    {
                                        vals1[24] = Acs[i].FPAC2.HighWindChannelNo;
                                        vals1[25] = Acs[i].FPAC2.MediumWindChannelNo;
                                        vals1[26] = Acs[i].FPAC2.LowWindChannelNo;
                                        // Cold open, cold close, hot open and hot close take
                                        // offsets 27 to 30, which pushes the switch and speed
                                        // delays to 31 and 32.
                                        vals1[27] = Acs[i].FPAC2.ColdValveOpenChannelNo;
                                        vals1[28] = Acs[i].FPAC2.ColdValveCloseChannelNo;
                                        vals1[29] = Acs[i].FPAC2.HotValveOpenChannelNo;
                                        vals1[30] = Acs[i].FPAC2.HotValveCloseChannelNo;
                                        vals1[31] = Acs[i].FPAC2.SwitchDelay;
                                        vals1[32] = Acs[i].FPAC2.Speeddelay;
                                    }
                                }
                                else if (Acs[i].iDeviceSmallType == 5)//外部空调
                                {
                                    // Small type 5 refers to another bus device by subnet, device
                                    // and AC number, plus a query interval.
                                    vals1 = new byte[28];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Acs[i].Enable)
                                    {
                                        // Example: an external AC at subnet 1, device 50, AC
                                        // number 2 with interval 5 gives 1, 50, 2, 5 at offsets 24
                                        // to 27.
                                        vals1[24] = Acs[i].ExternalAc.subnetID;
                                        vals1[25] = Acs[i].ExternalAc.deviceID;
                                        vals1[26] = Acs[i].ExternalAc.acNo;
                                        vals1[27] = Acs[i].ExternalAc.QueryInterval;
                                    }
                                }
                                else if (Acs[i].iDeviceSmallType == 6)//远程空调(RACC)
                                {
                                    // Small type 6 carries a dotted IP address at offsets 24 to
                                    // 27, then subnet, device, AC number and query interval at 28
                                    // to 31, for a 32-byte frame.
                                    vals1 = new byte[32];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Acs[i].Enable)
                                    {
                                        // The text is split once per octet. Example: text
                                        // "a.b.c.d" fills offsets 24 to 27 with a, b, c and d.
                                        // Fewer than four parts or a part above 255 throws, and
                                        // the page catch then ends the upload with false.
                                        vals1[24] = Convert.ToByte(Acs[i].iRACC.sIP.Split('.')[0]);
                                        vals1[25] = Convert.ToByte(Acs[i].iRACC.sIP.Split('.')[1]);
                                        vals1[26] = Convert.ToByte(Acs[i].iRACC.sIP.Split('.')[2]);
                                        vals1[27] = Convert.ToByte(Acs[i].iRACC.sIP.Split('.')[3]);
                                        vals1[28] = Acs[i].iRACC.subnetID;
                                        vals1[29] = Acs[i].iRACC.deviceID;
                                        vals1[30] = Acs[i].iRACC.acNo;
                                        vals1[31] = Acs[i].iRACC.QueryInterval;
                                    }
                                }
                                else if (Acs[i].iDeviceSmallType == 7)//485空调
                                {
                                    // Small type 7 sends two address bytes and a port number.
                                    vals1 = new byte[27];
                                    // Type 7's body is only three bytes, so its frame is 27 bytes
                                    // long: two address bytes at 24 and 25 and the port at 26.
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);

                                    if (Acs[i].Enable)
                                    {
                                        vals1[24] = Acs[i].ac485.add1;
                                        vals1[25] = Acs[i].ac485.add2;
                                        vals1[26] = Acs[i].ac485.port;
                                    }
                                }
                                else if (Acs[i].iDeviceSmallType == 8)//红外空调
                                {
                                    // Small type 8 always writes the IR AC number, even when the
                                    // object is disabled.
                                    vals1 = new byte[25];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);

                                    vals1[24] = Acs[i].irac.iracno;
                                }
                                // A frame that is entirely zero is never sent. That happens when
                                // the small type matched no branch and the header is blank. In
                                // that case the dirty flag also stays set.
                                if (!checkArrayAllZero(vals1))
                                {
                                    // A false result returns from the method at once. This AC
                                    // keeps its flag, and ACs later in the list are not visited in
                                    // this call.
                                    if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                    {
                                        // The pause of about 20 ms gives the device time between
                                        // object writes.
                                        HDLUDP.TimeBetwnNext(20);
                                        // Cleared after the pause. A save that stops partway
                                        // therefore resends only the objects that were not yet
                                        // accepted.
                                        Acs[i].isSaveAcInfo = false;
                                    }
                                    else
                                        return false;
                                }
                             
                                // Progress for the AC items is i * 2, so indices 10 and above
                                // overlap the ranges used by later sections.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(i*2);
                            }
                        }
                    }
                    //第四步 透指吹风机机
                    if (Fans != null)
                    {
                        // Fans use one fixed 29-byte layout regardless of small type: channel,
                        // cycle open and close times, loop control and UV number.
                        for (int i = 0; i < Fans.Count; i++)
                        {
                            // Fans follow the same header, remark and flag rules as the AC
                            // objects. Only the body after offset 24 differs.
                            if (Fans[i].isSaveFanInfo||CsConst.isRestore)
                            {
                                // The 24-byte vals1 created here is always replaced below, so a
                                // fan frame never stays at the zeroed 24-byte array.
                                byte[] vals1 = new byte[24];
                                byte[] vals = new byte[24];
                                vals[0] = (byte)Fans[i].iDeviceLargeType;
                                vals[1] = (byte)Fans[i].iDeviceSmallType;
                                vals[2] = (byte)Fans[i].ID;
                                vals[3] = Convert.ToByte(Fans[i].Enable);
                                byte[] valsRemark = new byte[20];
                                if (Fans[i].Remark != null)
                                {
                                    valsRemark = HDLUDP.StringToByte(Fans[i].Remark);
                                }

                                RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                                // This replaces the 24-byte array allocated above. Fan frames are
                                // always 29 bytes long.
                                vals1 = new byte[29];
                                Array.Copy(vals, 0, vals1, 0, vals.Length);
                                if (Fans[i].Enable)
                                {
                                    // Offsets 24 to 28 hold the fan channel, cycle open time,
                                    // cycle close time, loop control byte and UV number. All five
                                    // stay zero when the fan is disabled.
                                    vals1[24] = Fans[i].FanChannelNo;
                                    vals1[25] = Fans[i].CycleOpenTime;
                                    vals1[26] = Fans[i].CycleCloseTime;
                                    vals1[27] = Fans[i].bytLoopControls;
                                    vals1[28] = Fans[i].UVNo;
                                }

                                // Because the header is always copied into the 29-byte frame, a
                                // fan is skipped only when its types, ID, enable flag, remark and
                                // body are all zero.
                                if (!checkArrayAllZero(vals1))
                                {
                                    if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        Fans[i].isSaveFanInfo = false;
                                    }
                                    else
                                        return false;
                                }

                                // Fan progress starts at 20 and adds the list index, so the fourth
                                // fan reports 23.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(20+i);
                            }
                        }
                    }
                    //第五步 所有窗帘配置
                    if (Curtains != null)
                    {
                        // Curtains of small type 1 (channel based) and type 2 (referring to
                        // another bus device) both use 29-byte frames.
                        for (int i = 0; i < Curtains.Count; i++)
                        {
                            if (Curtains[i].isSaveCurtainInfo||CsConst.isRestore)
                            {
                                byte[] vals1 = new byte[24];
                                byte[] vals = new byte[24];
                                vals[0] = (byte)Curtains[i].iDeviceLargeType;
                                vals[1] = (byte)Curtains[i].iDeviceSmallType;
                                vals[2] = (byte)Curtains[i].ID;
                                vals[3] = Convert.ToByte(Curtains[i].Enable);
                                byte[] valsRemark = new byte[20];
                                if (Curtains[i].Remark != null)
                                {
                                    valsRemark = HDLUDP.StringToByte(Curtains[i].Remark);
                                }

                                RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                                // Any other small type leaves vals1 at 24 bytes, holding only the
                                // header.
                                if (Curtains[i].iDeviceSmallType == 1)
                                {
                                    // Type 1 is a channel-driven curtain: open channel, close
                                    // channel, open delay, close delay and run time at offsets 24
                                    // to 28, filled only when enabled.
                                    vals1 = new byte[29];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Curtains[i].Enable)
                                    {
                                        vals1[24] = Curtains[i].iCurtain.bytOpen;
                                        vals1[25] = Curtains[i].iCurtain.bytClose;
                                        vals1[26] = Curtains[i].iCurtain.bytOpenDelay;
                                        vals1[27] = Curtains[i].iCurtain.bytCloseDelay;
                                        vals1[28] = Curtains[i].iCurtain.bytRunTime;
                                    }
                                }
                                else if (Curtains[i].iDeviceSmallType == 2)
                                {
                                    vals1 = new byte[29];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Curtains[i].Enable)
                                    {
                                        // Type 2 points at another device's curtain: subnet,
                                        // device, curtain number and query interval at 24 to 27,
                                        // and a sub type at 28.
                                        vals1[24] = Curtains[i].eCurtain.subnetID;
                                        vals1[25] = Curtains[i].eCurtain.deviceID;
                                        vals1[26] = Curtains[i].eCurtain.curtainNo;
                                        vals1[27] = Curtains[i].eCurtain.QueryInterval;
                                        vals1[28] = Curtains[i].eCurtain.SubType;
                                    }

                                }
                                // For a small type other than 1 or 2, vals1 is still the zeroed
                                // 24-byte array from the top, because the header is copied only
                                // inside the branches. Such a curtain is not sent, and its flag
                                // stays set.
                                if (!checkArrayAllZero(vals1))
                                {
                                    if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        Curtains[i].isSaveCurtainInfo = false;
                                    }
                                    else
                                        return false;
                                }
                             

                                // Curtain progress is 30 plus the list index, so the first curtain
                                // reports the same 30 as the doorbell on page 4.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(30 + i);
                            }
                        }
                    }

                    //下载调光灯灯光继电器配置
                    if (DimmersAndRelays != null)
                    {
                        // Light objects: types 1 and 3 are local relays and dimmers, and types 2
                        // and 4 refer to channels on other bus devices. Unlike the AC and fan
                        // sections, these bodies are filled even when the object is disabled.
                        for (int i = 0; i < DimmersAndRelays.Count; i++)
                        {
                            if (DimmersAndRelays[i].isSaveDimmerRelayInfo || CsConst.isRestore)
                            {
                                byte[] vals1 = new byte[24];
                                byte[] vals = new byte[24];
                                vals[0] = (byte)DimmersAndRelays[i].iDeviceLargeType;
                                vals[1] = (byte)DimmersAndRelays[i].iDeviceSmallType;
                                vals[2] = (byte)DimmersAndRelays[i].ID;
                                vals[3] = Convert.ToByte(DimmersAndRelays[i].Enable);
                                byte[] valsRemark = new byte[20];
                                if (DimmersAndRelays[i].Remark != null)
                                {
                                    valsRemark = HDLUDP.StringToByte(DimmersAndRelays[i].Remark);
                                }

                                RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                                if (DimmersAndRelays[i].iDeviceSmallType == 1)
                                {
                                    // Type 1 local relay: open delay at 24, close delay at 25, and
                                    // the channel number last at 26.
                                    vals1 = new byte[27];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    vals1[24] = DimmersAndRelays[i].iRelay.OpenDelay;
                                    vals1[25] = DimmersAndRelays[i].iRelay.CloseDelay;
                                    vals1[26] = DimmersAndRelays[i].iRelay.channelNo;
                                }
                                else if (DimmersAndRelays[i].iDeviceSmallType == 2)
                                {
                                    // Type 2 remote relay puts the address first (subnet, device,
                                    // channel), then the open and close delays at 27 and 28.
                                    vals1 = new byte[29];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    vals1[24] = DimmersAndRelays[i].eRelay.subnetID;
                                    vals1[25] = DimmersAndRelays[i].eRelay.deviceID;
                                    vals1[26] = DimmersAndRelays[i].eRelay.channelNo;
                                    vals1[27] = DimmersAndRelays[i].eRelay.OpenDelay;
                                    vals1[28] = DimmersAndRelays[i].eRelay.CloseDelay;
                                }
                                else if (DimmersAndRelays[i].iDeviceSmallType == 3)
                                {
                                    // Type 3 local dimmer: minimum level, maximum level, channel,
                                    // output type, open delay and close delay at offsets 24 to 29.
                                    vals1 = new byte[30];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    vals1[24] = DimmersAndRelays[i].iDimmer.MinLevel;
                                    vals1[25] = DimmersAndRelays[i].iDimmer.MaxLevel;
                                    vals1[26] = DimmersAndRelays[i].iDimmer.channelNo;
                                    vals1[27] = DimmersAndRelays[i].iDimmer.OutputType;
                                    vals1[28] = DimmersAndRelays[i].iDimmer.OpenDelay;
                                    vals1[29] = DimmersAndRelays[i].iDimmer.CloseDelay;
                                }
                                else if (DimmersAndRelays[i].iDeviceSmallType == 4)
                                {
                                    vals1 = new byte[31];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    vals1[24] = DimmersAndRelays[i].eDimmer.subnetID;
                                    vals1[25] = DimmersAndRelays[i].eDimmer.deviceID;
                                    vals1[26] = DimmersAndRelays[i].eDimmer.channelNo;
                                    // The assignments are written out of order, but the resulting
                                    // layout is subnet, device, channel, min level, max level,
                                    // open delay, close delay, at offsets 24 to 30.
                                    vals1[29] = DimmersAndRelays[i].eDimmer.OpenDelay;
                                    vals1[30] = DimmersAndRelays[i].eDimmer.CloseDelay;
                                    vals1[27] = DimmersAndRelays[i].eDimmer.MinLevel;
                                    vals1[28] = DimmersAndRelays[i].eDimmer.MaxLevel;
                                }
                                // Light objects with a small type outside 1 to 4 keep the zeroed
                                // 24-byte vals1. They are skipped here and keep their dirty flag.
                                if (!checkArrayAllZero(vals1))
                                {
                                    if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        DimmersAndRelays[i].isSaveDimmerRelayInfo = false;
                                    }
                                    else
                                        return false;
                                }

                                // Light progress is 40 plus the list index. For example, the sixth
                                // light reports 45.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(40 + i);
                            }
                        }
                    }
                    //人体感应器配置

                    if (PIRSensors != null)
                    {
                        // Occupancy sensors: type 1 is a dry contact with an NO/NC flag, and type
                        // 2 polls another bus device.
                        for (int i = 0; i < PIRSensors.Count; i++)
                        {
                            if (PIRSensors[i].isSavePIRSensorInfo || CsConst.isRestore)
                            {
                                byte[] vals1 = new byte[24];
                                byte[] vals = new byte[24];
                                vals[0] = (byte)PIRSensors[i].iDeviceLargeType;
                                vals[1] = (byte)PIRSensors[i].iDeviceSmallType;
                                vals[2] = (byte)PIRSensors[i].ID;
                                vals[3] = Convert.ToByte(PIRSensors[i].Enable);
                                byte[] valsRemark = new byte[20];
                                if (PIRSensors[i].Remark != null)
                                {
                                    valsRemark = HDLUDP.StringToByte(PIRSensors[i].Remark);
                                }

                                RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                                if (PIRSensors[i].iDeviceSmallType == 1)
                                {
                                    vals1 = new byte[26];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    vals1[24] = PIRSensors[i].iPIRSensor.DrycontactNo;
                                    vals1[25] = PIRSensors[i].iPIRSensor.bytNoNc;
                                }
                                else if (PIRSensors[i].iDeviceSmallType == 2)
                                {
                                    // Type 2 occupancy sensor: subnet, device, UV number and query
                                    // interval at offsets 24 to 27, always filled whatever the
                                    // enable flag is.
                                    vals1 = new byte[28];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    vals1[24] = PIRSensors[i].ePIRSensor.subnetID;
                                    vals1[25] = PIRSensors[i].ePIRSensor.deviceID;
                                    vals1[26] = PIRSensors[i].ePIRSensor.uvNo;
                                    vals1[27] = PIRSensors[i].ePIRSensor.QueryInterval;
                                }
                                // Sensors with a small type other than 1 or 2 still hold the
                                // zeroed 24-byte vals1, so they are not sent.
                                if (!checkArrayAllZero(vals1))
                                {
                                    if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        PIRSensors[i].isSavePIRSensorInfo = false;
                                    }
                                    else
                                        return false;
                                }
                          

                                // Sensor progress is 90 plus the list index, so an eleventh sensor
                                // would already report 100.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(90+i);
                            }
                        }
                    }
                    //门磁配置
                    if (Doorsensor != null)
                    {
                        // The door sensor is a single object with a fixed 26-byte frame: dry
                        // contact number and NO/NC flag.
                        if (Doorsensor.isSaveDoorSensorInfo||CsConst.isRestore)
                        {
                            // The door sensor has no small-type branch. Its 26-byte body is always
                            // built, so it is sent whenever any header or body byte is non-zero.
                            byte[] vals1 = new byte[24];
                            byte[] vals = new byte[24];
                            vals[0] = (byte)Doorsensor.iDeviceLargeType;
                            vals[1] = (byte)Doorsensor.iDeviceSmallType;
                            vals[2] = (byte)Doorsensor.ID;
                            vals[3] = Convert.ToByte(Doorsensor.Enable);
                            byte[] valsRemark = new byte[20];
                            if (Doorsensor.Remark != null)
                            {
                                valsRemark = HDLUDP.StringToByte(Doorsensor.Remark);
                            }

                            RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                            vals1 = new byte[26];
                            Array.Copy(vals, 0, vals1, 0, vals.Length);
                            // Unlike the AC and fan bodies, these two bytes are written whether or
                            // not the sensor is enabled.
                            vals1[24] = Doorsensor.DrycontactNo;
                            vals1[25] = Doorsensor.bytNoNc;
                            if (!checkArrayAllZero(vals1))
                            {
                                if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                    Doorsensor.isSaveDoorSensorInfo = false;
                                }
                                else
                                    return false;
                            }
                         

                            // A fixed progress value of 95. It is reported only when the door
                            // sensor was packed in this call.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(95);
                        }


                        //下载门锁指令序列报警逻辑
                        if (myDoorSensorAlarmCommonLogic != null)
                        {

                            // The 0x801C logic frames begin with two selector bytes: param1 picks
                            // the logic block and param2 picks the item. Here 6/1 is the alarm
                            // header, holding enable, a 20-byte remark at offset 3, the alarm
                            // method and the detection time.
                            byte[] vals = new byte[25];
                            // This block sits inside the door-sensor null check, so no alarm frame
                            // is sent here without a Doorsensor object. On page 0 the same frames
                            // are built again on page 7. Outside restore mode, the flags cleared
                            // here keep page 7 from resending them.
                            if (CsConst.isRestore || myDoorSensorAlarmCommonLogic.isSaveInfo1)
                            {
                                // vals is allocated again even though it was just created, so each
                                // frame starts from 25 zero bytes.
                                vals = new byte[25];
                                vals[0] = 0x06;//param1
                                vals[1] = 0x01;//param2
                                vals[2] = myDoorSensorAlarmCommonLogic.enable;
                                byte[] arryRemark = HDLUDP.StringToByte(myDoorSensorAlarmCommonLogic.remark);
                                // The remark is cut to at most 20 bytes, so it cannot overrun the
                                // alarm-method and time bytes at offsets 23 and 24.
                                if (arryRemark.Length > 20)
                                {
                                    Array.Copy(arryRemark, 0, vals, 3, 20);
                                }
                                else
                                {
                                    Array.Copy(arryRemark, 0, vals, 3, arryRemark.Length);
                                }
                                vals[23] = myDoorSensorAlarmCommonLogic.alarmMethod;
                                vals[24] = myDoorSensorAlarmCommonLogic.detectionTime;

                                // The send routine matches the reply against these two parameters.
                                // The check flag is turned off again on both success and failure,
                                // so it does not leak into unrelated sends that follow.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myDoorSensorAlarmCommonLogic.isSaveInfo1 = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                        
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }
                            if (CsConst.isRestore || myDoorSensorAlarmCommonLogic.isSaveInfo2)
                            {
                                //scenes
                                vals = new byte[6];
                                // Item 6/2 is the alarm scene, sent as number, enable, scene
                                // number and delay.
                                vals[0] = 0x06;//param1
                                vals[1] = 0x02;//param2
                                // Scene number in the logic at 2, enable at 3, scene number at 4
                                // and delay at 5. The same six-byte scene layout recurs in every
                                // 0x801C scene item below.
                                vals[2] = myDoorSensorAlarmCommonLogic.Scene.no;
                                vals[3] = myDoorSensorAlarmCommonLogic.Scene.enable;
                                vals[4] = myDoorSensorAlarmCommonLogic.Scene.sceneNo;
                                vals[5] = myDoorSensorAlarmCommonLogic.Scene.delay;


                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myDoorSensorAlarmCommonLogic.isSaveInfo2 = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }

                            }
                        }
                        //下载开门确认指令序列逻辑
                        if (myOpenTheDoorCommonLogic != null)
                        {
                            //开门确认场景
                            byte[] vals = new byte[6];
                            // Logic 3 is door-open confirmation: item 1 is the open scene, item 2
                            // is the close scene, and item 3 is the timeout.
                            if (CsConst.isRestore || myOpenTheDoorCommonLogic.isSaveInfo1)
                            {
                                // The door-open confirmation logic is also nested inside the
                                // door-sensor check. Without a Doorsensor object none of its three
                                // items go out from page 3, and page 7 sends only item 1 of this
                                // logic.
                                vals = new byte[6];
                                vals[0] = 0x03;//param1
                                vals[1] = 0x01;//param2
                                vals[2] = myOpenTheDoorCommonLogic.OnScene.no;
                                vals[3] = myOpenTheDoorCommonLogic.OnScene.enable;
                                vals[4] = myOpenTheDoorCommonLogic.OnScene.sceneNo;
                                vals[5] = myOpenTheDoorCommonLogic.OnScene.delay;

                                // Item 1 is matched on selector 3 and item 1. The shared check
                                // flag is reset on both outcomes before the next item sets it
                                // again.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myOpenTheDoorCommonLogic.isSaveInfo1 = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                       
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }
                            //关门确认场景
                            if (CsConst.isRestore || myOpenTheDoorCommonLogic.isSaveInfo2)
                            {
                                vals = new byte[6];
                                vals[0] = 0x03;//param1
                                vals[1] = 0x02;//param2
                                // The close scene uses the same six-byte layout as the open scene.
                                // Only the item byte differs.
                                vals[2] = myOpenTheDoorCommonLogic.OffScene.no;
                                vals[3] = myOpenTheDoorCommonLogic.OffScene.enable;
                                vals[4] = myOpenTheDoorCommonLogic.OffScene.sceneNo;
                                vals[5] = myOpenTheDoorCommonLogic.OffScene.delay;

                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myOpenTheDoorCommonLogic.isSaveInfo2 = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }
                            //确定下载超时参数
                            if (CsConst.isRestore || myOpenTheDoorCommonLogic.isSaveInfo3)
                            {
                                // The timeout is a single byte after the two selectors, so this
                                // frame is only three bytes.
                                vals = new byte[3];
                                vals[0] = 0x03;//param1
                                vals[1] = 0x03;//param2
                                vals[2] = myOpenTheDoorCommonLogic.timeout;

                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myOpenTheDoorCommonLogic.isSaveInfo3 = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }

                        }

                    }
                    //卡读头配置
                    if (CardReader != null)
                    {
                        // Card reader type 1 is a local dry contact. Type 2 polls another bus
                        // device at a given query interval.
                        if (CardReader.isSaveCardReaderInfo||CsConst.isRestore)
                        {
                            byte[] vals1 = new byte[24];
                            byte[] vals = new byte[24];
                            vals[0] = (byte)CardReader.iDeviceLargeType;
                            vals[1] = (byte)CardReader.iDeviceSmallType;
                            vals[2] = (byte)CardReader.ID;
                            vals[3] = Convert.ToByte(CardReader.Enable);

                            byte[] valsRemark = new byte[20];
                            if (CardReader.Remark != null)
                            {
                                valsRemark = HDLUDP.StringToByte(CardReader.Remark);
                            }
                            RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                            if (CardReader.iDeviceSmallType == 1)
                            {
                                // Type 1 sends only the dry contact number at 24. Type 2 uses the
                                // same four-byte remote pattern as the remote occupancy sensor.
                                vals1 = new byte[25];
                                Array.Copy(vals, 0, vals1, 0, vals.Length);
                                vals1[24] = CardReader.iCardReader.DrycontactNo;
                            }
                            else if (CardReader.iDeviceSmallType == 2)
                            {

                                vals1 = new byte[28];
                                Array.Copy(vals, 0, vals1, 0, vals.Length);
                                vals1[24] = CardReader.eCardReader.subnetID;
                                vals1[25] = CardReader.eCardReader.deviceID;
                                vals1[26] = CardReader.eCardReader.uvNo;
                                vals1[27] = CardReader.eCardReader.QueryInterval;
                            }


                            // Card readers of any other small type keep the zeroed 24-byte vals1,
                            // so nothing is sent and the flag stays set.
                            if (!checkArrayAllZero(vals1))
                            {
                                if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                    CardReader.isSaveCardReaderInfo = false;
                                }
                                else
                                    return false;
                            }
                          

                            // A fixed progress value of 96, reported only when the card reader was
                            // packed.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(96);
                        }
                    }



                    // The third-party module enable is sent before its address. Either step
                    // failing aborts the upload.
                    if (thirdPartConfig!=null)
                    {
                        // Both calls need the panel object. With thirdPartConfig present but
                        // myPanel null, no third-party setting is sent and the page goes on.
                        if (thirdPartConfig.myPanel != null)
                        {
                            if (ModifyThridPartModuleEanble() == false)
                                return false;
                            if (ModifyThridPartModuleAddress() == false)
                                return false;
                        }
                    }

                    // Floor-heating objects use a 32-byte internal layout (type 1) or a 28-byte
                    // external layout (type 2). They come last in page 3, after the third-party
                    // settings.
                    if (Fhs != null)
                    {
                        for (int i = 0; i < Fhs.Count; i++)
                        {
                            if (Fhs[i].isSaveFhInfo||CsConst.isRestore)
                            {
                                byte[] vals1 = new byte[24];
                                byte[] vals = new byte[24];
                                vals[0] = (byte)Fhs[i].iDeviceLargeType;
                                vals[1] = (byte)Fhs[i].iDeviceSmallType;
                                vals[2] = (byte)Fhs[i].ID;
                                vals[3] = Convert.ToByte(Fhs[i].Enable);
                                byte[] valsRemark = new byte[20];
                                if (Fhs[i].Remark != null)
                                {
                                    valsRemark = HDLUDP.StringToByte(Fhs[i].Remark);
                                }

                                RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                                if (Fhs[i].iDeviceSmallType == 1)
                                {
                                    // Type 1 internal heating uses a 32-byte frame. The
                                    // cooling/heating channel and switch channel are at 24 and 25,
                                    // the normal, night, out and day mode channels at 26 to 29,
                                    // and the switch and mode delays at 30 and 31.
                                    vals1 = new byte[32];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Fhs[i].Enable)
                                    {
                                        vals1[24] = Fhs[i].InternalFh.CoolingOrHeatingChannelNo;
                                        vals1[25] = Fhs[i].InternalFh.SwitchChannelNo;
                                        vals1[26] = Fhs[i].InternalFh.NormalModeChannelNo;
                                        vals1[27] = Fhs[i].InternalFh.NightModeChannelNo;
                                        vals1[28] = Fhs[i].InternalFh.OutModeChannelNo;
                                        vals1[29] = Fhs[i].InternalFh.DayModeChannelNo;
                                        vals1[30] = Fhs[i].InternalFh.SwitchDelay;
                                        vals1[31] = Fhs[i].InternalFh.Modedelay;
                                    }
                                }
                                else if (Fhs[i].iDeviceSmallType == 2)
                                {
                                    vals1 = new byte[28];
                                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                                    if (Fhs[i].Enable)
                                    {
                                        // Type 2 refers to another device's heating by subnet,
                                        // device, heating number and query interval at 24 to 27.
                                        vals1[24] = Fhs[i].ExternalFh.subnetID;
                                        vals1[25] = Fhs[i].ExternalFh.deviceID;
                                        vals1[26] = Fhs[i].ExternalFh.fhNo;
                                        vals1[27] = Fhs[i].ExternalFh.QueryInterval;
                                    }
                                }
                                // Heating objects of any other small type keep the zeroed 24-byte
                                // vals1 and are not sent.
                                if (!checkArrayAllZero(vals1))
                                {
                                    if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        Fhs[i].isSaveFhInfo = false;
                                    }
                                    else
                                        return false;
                                }
                             

                                // This reuses the i * 2 progress scale from the AC section.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(i * 2);
                            }
                        }
                    }
                }
                catch { return false; }
            }
            //第六步 门铃常开继电器通知 按键列表
            if (intActivePage == 0 || intActivePage == 4)
            {
                // Doorbell is dereferenced without a null check, so pages 0 and 4 require it to
                // exist.
                if (Doorbell.isSaveDoorBellInfo||CsConst.isRestore)
                {
                    // This 25-byte array is replaced by a 26-byte one before use, so the doorbell
                    // frame is always 26 bytes.
                    byte[] vals1 = new byte[25];
                    byte[] vals = new byte[24];
                    vals[0] = (byte)Doorbell.iDeviceLargeType;
                    vals[1] = (byte)Doorbell.iDeviceSmallType;
                    vals[2] = (byte)Doorbell.ID;
                    // A zero large type, small type or ID is replaced with the defaults 6, 1 and
                    // 1. This stops a blank doorbell from producing an invalid header.
                    if (vals[0] == 0)
                    {
                        vals[0] = 6;
                    }
                    if (vals[1] == 0)
                    {
                        vals[1] = 1;
                    }
                    if (vals[2] == 0)
                    {
                        vals[2] = 1;
                    }
                    // Enable has no default. A zero enable is sent as 0 even though the three
                    // bytes before it were forced non-zero.
                    vals[3] = Convert.ToByte(Doorbell.Enable);
                    byte[] valsRemark = new byte[20];
                    if (Doorbell.Remark != null)
                    {
                        valsRemark = HDLUDP.StringToByte(Doorbell.Remark);
                    }

                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(valsRemark, vals, 4);
                    vals1 = new byte[26];
                    Array.Copy(vals, 0, vals1, 0, vals.Length);
                    // The close delay sits at 24 and the relay number at 25.
                    vals1[24] = Doorbell.CloseDelay;
                    vals1[25] = Doorbell.DoorbellRelayNo;
                    // Relay number 0 is not sent. It is replaced with 21.
                    if (vals1[25] == 0) vals1[25] = 21;


                    // Byte 0 can no longer be zero after the default step, so this check always
                    // passes for the doorbell.
                    if (!checkArrayAllZero(vals1))
                    {
                        if (CsConst.mySends.AddBufToSndList(vals1, 32784, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                            Doorbell.isSaveDoorBellInfo = false;
                        }
                        else
                            return false;
                    }
                
                    // A fixed progress value of 30, the same value the first curtain reports on
                    // page 3.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(30);
                }
                //门铃指示灯状态

                if (Doorbell.DryContact.isSaveledDryContact||CsConst.isRestore)
                {
                    // Ten indicator-LED states are sent, one byte per dry contact, in order 1 to
                    // 10.
                    byte[] vals = new byte[10];
                    // Contact n's LED state goes to offset n - 1. For example, ledDryContact10
                    // ends at offset 9.
                    vals[0] = Doorbell.DryContact.ledDryContact1;
                    vals[1] = Doorbell.DryContact.ledDryContact2;
                    vals[2] = Doorbell.DryContact.ledDryContact3;
                    vals[3] = Doorbell.DryContact.ledDryContact4;
                    vals[4] = Doorbell.DryContact.ledDryContact5;
                    vals[5] = Doorbell.DryContact.ledDryContact6;
                    vals[6] = Doorbell.DryContact.ledDryContact7;
                    vals[7] = Doorbell.DryContact.ledDryContact8;
                    vals[8] = Doorbell.DryContact.ledDryContact9;
                    vals[9] = Doorbell.DryContact.ledDryContact10;

                    // Command 32819 carries only the ten LED bytes, with no selector, and no reply
                    // parameter check is set for it.
                    if (CsConst.mySends.AddBufToSndList(vals, 32819, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(iDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                        Doorbell.DryContact.isSaveledDryContact = false;
                    }
                    else
                        return false;
                }
                //门铃按键列表
                if (ModifyDoorbellInformation() == false) return false;
                // The key-state table has 9 rows of 9 keys. Each row takes 18 bytes: 9 "on" states
                // followed by 9 "off" states. A table of 162 bytes covers all rows.
                int btnAreaLines = 9;
                int eachLineKeys = 9;
                //上传键位状态
                for (byte i = 1; i <= btnAreaLines; i++)
                {
                    // A row is skipped when the table is too short to hold even its "on" half. For
                    // example, row 2 needs at least 18 + 9 = 27 bytes.
                    if (arayUVStaus.Length < (i - 1) * (eachLineKeys * 2) + eachLineKeys)//如果备份中没有保存按下释放图标时的情况，则不备份
                    {
                        // Rows are skipped one at a time. Example: a 36-byte table sends both
                        // halves of rows 1 and 2, while rows 3 to 9 are skipped because row 3
                        // would need 45 bytes.
                        continue;
                    }
                    #region 只备份开按键情况
                    // Frame layout: the row number, then 0 for the "on" half, then 9 state bytes
                    // copied from offset (row - 1) * 18.
                    byte[] snddat = new byte[2 + eachLineKeys];
                    snddat[0] = i;
                    snddat[1] = 0;
                    // Example: row 3 copies table bytes 36 to 44 for its "on" half, because (3 -
                    // 1) * 18 = 36.
                    System.Array.Copy(arayUVStaus, (i - 1) * (eachLineKeys * 2), snddat, 2, eachLineKeys);
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = snddat[0];
                    CsConst.bytParam2 = snddat[1];
                    // Both key-state sends take the wireless flag from the deviceType argument,
                    // which equals iDeviceType after the earlier assignment.
                    if (CsConst.mySends.AddBufToSndList(snddat, 8218, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType),DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    // The check flag is reset after every row's "on" frame, whether or not that
                    // row's "off" half follows.
                    CsConst.IsCheckParam2 = false;
                    #endregion
                    // Example: with a 45-byte table, row 3's "on" half fits because it needs 45
                    // bytes. Its "off" half needs 54, so only the "on" frame is sent.
                    if (arayUVStaus.Length < (i - 1) * (eachLineKeys * 2) + eachLineKeys * 2)
                    {
                        continue;
                    }
                    #region 备份关按键情况
                    snddat = new byte[2 + eachLineKeys];
                    snddat[0] = i;
                    snddat[1] = 1;
                    // The "off" half starts 9 bytes after the "on" half of the same row. For row 1
                    // that is offset 9.
                    System.Array.Copy(arayUVStaus, (i - 1) * (eachLineKeys * 2) + eachLineKeys, snddat, 2, eachLineKeys);
                    // The reply parameter check is left off for the "off" half. Only the "on"
                    // frame is matched against row and half.
                    CsConst.IsCheckParam2 = false;
                    CsConst.bytParam1 = snddat[0];
                    CsConst.bytParam2 = snddat[1];
                    if (CsConst.mySends.AddBufToSndList(snddat, 8218, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    CsConst.IsCheckParam2 = false;
                    #endregion
                }
            }
            //第七步  上场景灯面板按键面板
            if (intActivePage == 0 || intActivePage == 5)
            {
                // Panel key settings are sent in four blocks, selected by the values 162 to 165.
                // The blocks cover keys 0-59, 60-119, 120-179, and then 180 onward.
                for (byte i = 162; i <= 165; i++)
                {
                    // These defaults hold the first block's values. The branches below set the
                    // starting key and the key count for each block value from 162 to 165.
                    int num3 = 60;
                    byte j01 = 0;

                    if (i == 162)
                    {
                        j01 = 0;
                        num3 = 60;
                    }
                    else if (i == 163)
                    {
                        j01 = 60;
                        num3 = 60;
                    }
                    else if (i == 164)
                    {
                        j01 = 120;
                        num3 = 60;
                    }
                    else if (i == 165)
                    {
                        // Example: block 165 on an ordinary host covers keys 180 to 207, and on a
                        // 51-channel host it covers keys 180 to 210.
                        j01 = 180;
                        // The last block holds 28 keys, or 31 on 51-channel host types. That gives
                        // 208 or 211 keys in total.
                        num3 = 28;
                        if (_2ndRCUDeviceTpyeList.HDL2nd51ChnHotelHostDeviceTypeLists.Contains(deviceType))
                        {
                            num3 = 31;
                        }
                    }
                    // Each block produces three frames (enable, mode and reflag), and each frame
                    // is the block number followed by one byte per key.
                    byte[] snddat1 = new byte[num3 + 1];
                    // Each frame is one byte longer than the key count, so index 0 can carry the
                    // block value.
                    byte[] snddat2 = new byte[num3 + 1];
                    byte[] snddat = new byte[num3 + 1];
                    snddat1[0] = snddat2[0] = snddat[0] = i;
                    // If MSKeys is shorter than the block, the exception is swallowed. The
                    // remaining bytes stay zero and are still sent.
                    try
                    {
                        // Key j lands at index j - j01 + 1. For example, key 60 is the first data
                        // byte of block 163.
                        for (int j = j01; j < j01 + num3; j++)
                        {
                            snddat1[j - j01 + 1] = MSKeys[j].bytEnable;
                            snddat2[j - j01 + 1] = MSKeys[j].Mode;
                            snddat[j - j01 + 1] = MSKeys[j].bytReflag;
                        }
                    }
                    catch (Exception eeee)
                    {
                        eeee.ToString();
                    }
                    // The three frames for a block go out in order: enable flags with 298, modes
                    // with 53767, then reflags with 346. Any failure ends the upload before the
                    // later blocks are sent.
                    if (CsConst.mySends.AddBufToSndList(snddat1, 298, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType),DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.mySends.AddBufToSndList(snddat2, 53767, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType),DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.mySends.AddBufToSndList(snddat, 346, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType),DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                // Progress values 37 and 38 are reported back to back after all four blocks, with
                // no work between them.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(37);
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(38);

                #region 背光模式
                // Backlight mode is a single byte and is followed by a longer pause (about 70 ms)
                // than the key frames.
                byte[] custsave = new byte[1];
                // dimmerLow is the only byte of the backlight frame.
                custsave[0] = dimmerLow;
                // This send and all the per-key sends below use intDeviceType, a field this method
                // does not set, instead of the iDeviceType assigned at the start.
                if (CsConst.mySends.AddBufToSndList(custsave, 0xE0A1, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(70);
                }
                else
                    return false;
                #endregion

                // A null MSKeys already reached the block loop's catch, which then sent zero
                // blocks. This check guards only the per-key pass that follows.
                if (MSKeys != null)
                {
                    foreach (MS04Key key in MSKeys)
                    {
                        if (CsConst.isRestore || key.isSaveRemark)
                        {
                            #region 备份备注名称
                            // Key remark frame: zero-based key index (key.ID - 1), 0, a 20-byte
                            // remark, and the input/output type at byte 22. key.ID must be at
                            // least 1, or Convert.ToByte throws.
                            byte[] snddat = new byte[23];
                            // Example: key ID 5 is sent as index 4.
                            snddat[0] = Convert.ToByte(key.ID - 1);
                            snddat[1] = 0;

                            byte[] combine = new byte[20];
                            if (key.Remark != null)
                            {
                                combine = HDLUDP.StringToByte(key.Remark);
                            }

                            // The remark is placed from offset 2, after the index and the 0
                            // selector. The input/output type then sits at 22, after the 20 bytes
                            // reserved for the remark.
                            RENVETOSysPF.CopyRemarkBufferToSendBuffer(combine, snddat, 2);
                            snddat[22] = key.InputOrOutputType;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = snddat[0];
                            CsConst.bytParam2 = snddat[1];
                            if (CsConst.mySends.AddBufToSndList(snddat, 53792, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                            {
                                key.isSaveRemark = false;
                                // Key remark and delay frames pause about 70 ms, where the
                                // hardware object frames wait about 20.
                                HDLUDP.TimeBetwnNext(70);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                            CsConst.IsCheckParam2 = false;
                            #endregion
                        }
                        // Pulse delays are sent only for keys in modes 0, 9, 10 and 11.
                        byte[] ModeList = new byte[] { 0, 9, 10, 11 };
                        if (ModeList.Contains(key.Mode))
                        {
                            #region 备份脉冲延时
                            // Each key has two delays, ONOFFDelay[0] and [1], sent high byte
                            // first. For example, 1000 ms becomes 3 and 232.
                            for (byte j = 0; j < 2; j++)
                            {
                                #region MS_4IO 银色面板
                                // These module types take a 3-byte frame with no delay index, and
                                // only delay 0 is sent.
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(intDeviceType))
                                {
                                    // For these module types only delay 0 is sent. isSaveDelay1 is
                                    // never cleared in this branch.
                                    if (j == 1) continue;
                                    if (CsConst.isRestore || key.isSaveDelay0)
                                    {
                                        byte[] snddat = new byte[3];
                                        snddat[0] = Convert.ToByte(key.ID - 1);
                                        // byte.Parse on the text form throws when ONOFFDelay[0]
                                        // exceeds 65535, because the high part would then be above
                                        // 255.
                                        snddat[1] = byte.Parse((key.ONOFFDelay[0] / 256).ToString());
                                        snddat[2] = byte.Parse((key.ONOFFDelay[0] % 256).ToString());
                                        if (CsConst.mySends.AddBufToSndList(snddat, 53772, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(70);
                                            if (j == 0) key.isSaveDelay0 = false;
                                            if (j == 1) key.isSaveDelay1 = false;
                                        }
                                        else
                                            return false;
                                    }
                                }
                                #endregion
                                #region MS04 只有两个按键的情况
                                else if (key.Mode == 11)
                                {
                                    // In mode 11 only delay 0 is sent, together with the index
                                    // byte.
                                    if (j == 1) continue;
                                    // Mode 11 uses the same 4-byte frame as the general case
                                    // below. Byte 1 is always 0 here, because only j = 0 gets this
                                    // far.
                                    if (CsConst.isRestore || key.isSaveDelay0)
                                    {
                                        byte[] snddat = new byte[4];
                                        snddat[0] = Convert.ToByte(key.ID - 1);
                                        snddat[1] = j;
                                        snddat[2] = byte.Parse((key.ONOFFDelay[j] / 256).ToString());
                                        snddat[3] = byte.Parse((key.ONOFFDelay[j] % 256).ToString());
                                        if (CsConst.mySends.AddBufToSndList(snddat, 53772, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(70);
                                            if (j == 0) key.isSaveDelay0 = false;
                                            if (j == 1) key.isSaveDelay1 = false;
                                        }
                                        else
                                            return false;
                                    }
                                }
                                #endregion
                                #region MS04 其他情况
                                else
                                {
                                    // Each delay has its own dirty flag. Changing only delay 1
                                    // sends one frame with selector 1, and delay 0 is left alone.
                                    if (CsConst.isRestore || (j == 0 && key.isSaveDelay0) || (j == 1 && key.isSaveDelay1))
                                    {
                                        byte[] snddat = new byte[4];
                                        snddat[0] = Convert.ToByte(key.ID - 1);
                                        snddat[1] = j;
                                        snddat[2] = byte.Parse((key.ONOFFDelay[j] / 256).ToString());
                                        snddat[3] = byte.Parse((key.ONOFFDelay[j] % 256).ToString());

                                        // For these IO module types the send routine is told to
                                        // also accept the alternative reply codes. The flag is
                                        // cleared afterward on both outcomes.
                                        if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(intDeviceType))
                                        {
                                            CsConst.isCheckF5orF8 = true;
                                        }
                                        if (CsConst.mySends.AddBufToSndList(snddat, 53772, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(70);
                                            if (j == 0) key.isSaveDelay0 = false;
                                            if (j == 1) key.isSaveDelay1 = false;
                                        }
                                        else
                                        {
                                            CsConst.isCheckF5orF8 = false;
                                            return false;
                                        }
                                        CsConst.isCheckF5orF8 = false;
                                    }
                                }
                                #endregion
                            }
                            // In restore mode, the dry-command groups are written for each key:
                            // group 0 only for keys with a delay mode, and group 1 for every key.
                            // Their results are not checked.
                            if (CsConst.isRestore)
                            {
                                ModifyDryCommandsGroupFrmDeviceToBuf(bytSubID, bytDevID, intDeviceType, (byte)(key.ID - 1), 0);
                            }
                            #endregion
                        }
                        if (CsConst.isRestore)
                        {
                            // In restore mode group 1 is written for every key. For keys in a
                            // delay mode this happens after their group 0 write.
                            ModifyDryCommandsGroupFrmDeviceToBuf(bytSubID, bytDevID, intDeviceType, (byte)(key.ID - 1), 1);
                        }
                    }
                }
                // Dimming directions for the buttons are saved last on page 5, and a failure
                // aborts the upload.
                if (SaveButtonDimDirectionsToDeviceFrmBuf(bytSubID, bytDevID, intDeviceType) == false)
                    return false;
            }
            //第八步场景设置
            if (intActivePage == 0 || intActivePage == 6)
            {
                // Scenes are grouped by area. For each area the order is: scene count, then for
                // each scene its remark, target count, targets, internal enables, and internal
                // targets.
                if (myArea != null)
                {
                    // Areas are visited in list order. Each area's scene count is written before
                    // any of its scenes, and a failure stops every later area.
                    for (int i = 0; i < myArea.Count; i++)
                    {
                        byte[] vals;
                        //该区域下的场景数量
                        if (CsConst.isRestore || myArea[i].isSaveScenesCount)
                        {
                            // Sets how many scenes the area has, matched on the area id. No pause
                            // follows this frame.
                            vals = new byte[2];
                            // Byte 0 is the area id and byte 1 its scene count. Only the area id
                            // is matched against the reply.
                            vals[0] = myArea[i].id;
                            vals[1] = myArea[i].ScenesCount;
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = vals[0];
                            // The command value fits in a signed 16-bit number, so Convert.ToInt16
                            // does not throw. The same holds for the other scene commands on this
                            // page.
                            if (CsConst.mySends.AddBufToSndList(vals, Convert.ToInt16(0x7088), bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myArea[i].isSaveScenesCount = false;
                                CsConst.IsCheckParam1 = false;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                        }
                        // Scenes are handled in list order. Their position j also numbers the
                        // internal-target frames further down, separately from the scene id used
                        // here.
                        for (int j = 0; j < myArea[i].myScenes.Count; j++)
                        {
                            //场景备注
                            if (CsConst.isRestore || myArea[i].myScenes[j].isSaveSceneRemark)
                            {
                                // Scene remark frame: area id, scene id, a remark of up to 20
                                // bytes, and the enable flag at byte 22.
                                vals = new byte[23];
                                vals[0] = myArea[i].id;
                                vals[1] = myArea[i].myScenes[j].id;
                                byte[] arryRemark = HDLUDP.StringToByte(myArea[i].myScenes[j].remark);
                                // Remarks over 20 bytes are cut to 20. Shorter ones leave zeros up
                                // to offset 21, before the enable byte.
                                if (arryRemark.Length > 20)
                                {
                                    Array.Copy(arryRemark, 0, vals, 2, 20);
                                }
                                else
                                {
                                    Array.Copy(arryRemark, 0, vals, 2, arryRemark.Length);
                                }
                                vals[22] = Convert.ToByte(myArea[i].myScenes[j].enable);
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, Convert.ToInt16(0x7098), bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    // On success, the area's scene-count flag is cleared, not the
                                    // scene's remark flag. The remark is therefore sent again on
                                    // the next save.
                                    myArea[i].isSaveScenesCount = false;
                                    CsConst.IsCheckParam2 = false;
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }

                            //保存场景被控对象数量
                            if (CsConst.isRestore || myArea[i].myScenes[j].isSaveSceneTargetCount)
                            {
                                vals = new byte[3];
                                vals[0] = myArea[i].id;
                                vals[1] = myArea[i].myScenes[j].id;
                                // The target count is its own frame with its own flag, sent
                                // independently of the per-target frames below.
                                vals[2] = myArea[i].myScenes[j].TargetsCount;
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];
                                if (CsConst.mySends.AddBufToSndList(vals, Convert.ToInt16(0x708C), bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    // On success, the area's scene-count flag is cleared here too,
                                    // not the scene's target-count flag.
                                    myArea[i].isSaveScenesCount = false;
                                    CsConst.IsCheckParam2 = false;
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                // This frame is followed by a 50 ms pause, while the scene-remark
                                // frame just above is sent with no pause after it.
                                HDLUDP.TimeBetwnNext(50);
                            }

                            //保存场景身下的所有被控对象
                            for (int k = 0; k < myArea[i].myScenes[j].myTargets.Count; k++)
                            {
                                // Each target is judged by its own flag. A scene with one changed
                                // target sends only that target's 10-byte frame.
                                if (myArea[i].myScenes[j].myTargets[k].isSaveTarget || CsConst.isRestore)
                                {
                                    // Each target is 10 bytes: area, scene, target number, type,
                                    // subnet, device, and four parameters. The reply is matched on
                                    // the first three bytes.
                                    vals = new byte[10];
                                    vals[0] = myArea[i].id;
                                    vals[1] = myArea[i].myScenes[j].id;
                                    vals[2] = myArea[i].myScenes[j].myTargets[k].targetNo;
                                    vals[3] = myArea[i].myScenes[j].myTargets[k].type;
                                    vals[4] = myArea[i].myScenes[j].myTargets[k].subnet;
                                    vals[5] = myArea[i].myScenes[j].myTargets[k].device;
                                    vals[6] = myArea[i].myScenes[j].myTargets[k].param1;
                                    vals[7] = myArea[i].myScenes[j].myTargets[k].param2;
                                    vals[8] = myArea[i].myScenes[j].myTargets[k].param3;
                                    vals[9] = myArea[i].myScenes[j].myTargets[k].param4;
                                    CsConst.IsCheckParam3 = true;
                                    CsConst.bytParam1 = vals[0];
                                    CsConst.bytParam2 = vals[1];
                                    CsConst.bytParam3 = vals[2];

                                    if (CsConst.mySends.AddBufToSndList(vals, Convert.ToInt16(0x7090), bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        // Only this target's flag is cleared. A failure returns at
                                        // once and leaves this target and all later ones flagged.
                                        myArea[i].myScenes[j].myTargets[k].isSaveTarget = false;
                                        CsConst.IsCheckParam3 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam3 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                            }

                            //内部对象是否激活
                            if (CsConst.isRestore || myArea[i].myScenes[j].isSaveInternalEnable)
                            {
                                // Internal-enable frame: the scene is identified by its list
                                // position plus one, not by its id. A mismatch between the two in
                                // a non-first area would address a different scene.
                                vals = new byte[13];
                                vals[0] = Convert.ToByte(j + 1);
                                // Bytes 1 to 3 hold the AC, fan and curtain enables, 4 to 9 six
                                // light groups, 10 and 11 the two doorbells, and 12 the
                                // dry-contact enable.
                                vals[1] = myArea[i].myScenes[j].InternalAcEnable;
                                vals[2] = myArea[i].myScenes[j].InternalFanEnable;
                                vals[3] = myArea[i].myScenes[j].InternalCurtain;
                                // InternalLight must hold at least 6 entries.
                                vals[4] = myArea[i].myScenes[j].InternalLight[0];
                                vals[5] = myArea[i].myScenes[j].InternalLight[1];
                                vals[6] = myArea[i].myScenes[j].InternalLight[2];
                                vals[7] = myArea[i].myScenes[j].InternalLight[3];
                                vals[8] = myArea[i].myScenes[j].InternalLight[4];
                                vals[9] = myArea[i].myScenes[j].InternalLight[5];
                                vals[10] = myArea[i].myScenes[j].InternalDoorBell1;
                                vals[11] = myArea[i].myScenes[j].InternalDoorBell2;
                                vals[12] = myArea[i].myScenes[j].InternalDryContactEnable;
                                // Only bytParam1 is set, so the reply is matched on the scene
                                // position alone.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = vals[0];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x8053, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myArea[i].myScenes[j].isSaveInternalEnable = false;
                                    CsConst.IsCheckParam1 = false;
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return false;
                                }
                                HDLUDP.TimeBetwnNext(50);
                            }

                            //场景内部对象
                            if (myArea[i].myScenes[j].myInternalTarget != null)
                            {
                                //通道亮度
                                if (CsConst.isRestore || myArea[i].myScenes[j].myInternalTarget.isSaveChnLevel)
                                {
                                    // Internal target frames are all sent with 0x8057. Byte 0 is
                                    // the scene position and byte 1 is the kind: 1 levels, 2
                                    // fades, 3 AC, 4 curtains, 5 fresh air, 6 doorbell, 7 dry
                                    // contacts.
                                    vals = new byte[50];
                                    // Level frames are 50 bytes: the scene position, kind 1, then
                                    // channels 1 to 48 at offsets 2 to 49.
                                    vals[0] = Convert.ToByte(j + 1);
                                    vals[1] = 1;
                                    // All 48 channel levels are always sent, so chnLevels must
                                    // have at least 48 entries.
                                    for (int k = 0; k < 48; k++)
                                    {
                                        // Example: chnLevels[0] goes to offset 2, and
                                        // chnLevels[47] goes to offset 49.
                                        vals[2 + k] = myArea[i].myScenes[j].myInternalTarget.chnLevels[k];
                                    }
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = vals[0];

                                    if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        myArea[i].myScenes[j].myInternalTarget.isSaveChnLevel = false;
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                                //淡入淡出
                                if (CsConst.isRestore || myArea[i].myScenes[j].myInternalTarget.isSaveChnDelay)
                                {
                                    // The fade frame has the same 50-byte layout as the level
                                    // frame, with kind 2 and chnDelays in place of levels.
                                    vals = new byte[50];
                                    vals[0] = Convert.ToByte(j + 1);
                                    vals[1] = 2;
                                    for (int k = 0; k < 48; k++)
                                    {
                                        vals[2 + k] = myArea[i].myScenes[j].myInternalTarget.chnDelays[k];
                                    }
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = vals[0];
                                    if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        myArea[i].myScenes[j].myInternalTarget.isSaveChnDelay = false;
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                                //空调
                                if (myArea[i].myScenes[j].myInternalTarget.acInfos != null)
                                {
                                    // When acInfos is null, no AC entries are sent for this scene
                                    // and the curtain step still runs.
                                    for (int k = 0; k < myArea[i].myScenes[j].myInternalTarget.acInfos.Count; k++)
                                    {
                                        if (CsConst.isRestore || myArea[i].myScenes[j].myInternalTarget.acInfos[k].isSaveInfo)
                                        {
                                            // Each AC entry is numbered by list position plus one.
                                            // Byte 7 is always 0.
                                            vals = new byte[13];
                                            vals[0] = Convert.ToByte(j + 1);
                                            vals[1] = 3;
                                            // Example: the second AC in the list goes out as
                                            // number 2 in a kind 3 frame for this scene position.
                                            vals[2] = Convert.ToByte(k + 1);
                                            vals[3] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].acEnable;
                                            vals[4] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].acSwitch;
                                            vals[5] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].mode;
                                            vals[6] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].fanSpeed;
                                            vals[7] = 0;
                                            // The temperatures follow the fixed zero at 7: cool at
                                            // 8, heat at 9, auto at 10, dry at 11, then the lock
                                            // flag at 12.
                                            vals[8] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].coolTemp;
                                            vals[9] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].heatTemp;
                                            vals[10] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].autoTemp;
                                            vals[11] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].dryTemp;
                                            vals[12] = myArea[i].myScenes[j].myInternalTarget.acInfos[k].acLock;
                                            CsConst.IsCheckParam1 = true;
                                            CsConst.bytParam1 = vals[0];
                                            if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                            {
                                                myArea[i].myScenes[j].myInternalTarget.acInfos[k].isSaveInfo = false;
                                                CsConst.IsCheckParam1 = false;
                                            }
                                            else
                                            {
                                                CsConst.IsCheckParam1 = false;
                                                return false;
                                            }
                                            HDLUDP.TimeBetwnNext(50);
                                        }
                                    }
                                }
                                //窗帘
                                if (CsConst.isRestore || myArea[i].myScenes[j].myInternalTarget.isSaveCurtain)
                                {
                                    // A CurtainMode shorter than eight entries leaves the
                                    // remaining curtain bytes zero.
                                    vals = new byte[10];
                                    vals[0] = Convert.ToByte(j + 1);
                                    vals[1] = 4;
                                    // At most 8 curtain modes fit in this 10-byte frame. A longer
                                    // array throws.
                                    for (int k = 0; k < myArea[i].myScenes[j].myInternalTarget.CurtainMode.Length; k++)
                                    {
                                        vals[2 + k] = myArea[i].myScenes[j].myInternalTarget.CurtainMode[k];
                                    }
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = vals[0];

                                    if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        myArea[i].myScenes[j].myInternalTarget.isSaveCurtain = false;
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                                //新风
                                if (CsConst.isRestore || myArea[i].myScenes[j].myInternalTarget.isSaveFan)
                                {
                                    // FanMode must hold at least four entries, and exactly four
                                    // are sent, at offsets 2 to 5.
                                    vals = new byte[6];
                                    vals[0] = Convert.ToByte(j + 1);
                                    vals[1] = 5;
                                    vals[2] = myArea[i].myScenes[j].myInternalTarget.FanMode[0];
                                    vals[3] = myArea[i].myScenes[j].myInternalTarget.FanMode[1];
                                    vals[4] = myArea[i].myScenes[j].myInternalTarget.FanMode[2];
                                    vals[5] = myArea[i].myScenes[j].myInternalTarget.FanMode[3];
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = vals[0];

                                    if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        myArea[i].myScenes[j].myInternalTarget.isSaveFan = false;
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                                //门铃
                                if (CsConst.isRestore||myArea[i].myScenes[j].myInternalTarget.isSaveDoorbell)
                                {
                                    // Doorbell states start at offset 2. A shorter array leaves
                                    // the later bytes zero.
                                    vals = new byte[12];
                                    vals[0] = Convert.ToByte(j + 1);
                                    vals[1] = 6;
                                    // At most 10 doorbell states fit in this 12-byte frame.
                                    for (int k = 0; k < myArea[i].myScenes[j].myInternalTarget.DoorBellState.Length; k++)
                                    {
                                        vals[2 + k] = myArea[i].myScenes[j].myInternalTarget.DoorBellState[k];
                                    }
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = vals[0];

                                    if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        myArea[i].myScenes[j].myInternalTarget.isSaveDoorbell = false;
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                                //干接点
                                if (CsConst.isRestore || myArea[i].myScenes[j].myInternalTarget.isSaveDryContact)
                                {
                                    // The dry-contact frame holds 26 states, or 27 on 51-channel
                                    // host types. A longer state array throws.
                                    vals = new byte[28];
                                    // Example: on an ordinary host a 26-entry array fills offsets
                                    // 2 to 27. On a 51-channel host up to 27 entries fill offsets
                                    // 2 to 28.
                                    if (_2ndRCUDeviceTpyeList.HDL2nd51ChnHotelHostDeviceTypeLists.Contains(deviceType))
                                    {
                                        vals = new byte[29];
                                    }
                                    vals[0] = Convert.ToByte(j + 1);
                                    vals[1] = 7;
                                    for (int k = 0; k < myArea[i].myScenes[j].myInternalTarget.DryContactState.Length; k++)
                                    {
                                        vals[2 + k] = myArea[i].myScenes[j].myInternalTarget.DryContactState[k];
                                    }
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = vals[0];

                                    if (CsConst.mySends.AddBufToSndList(vals, 0x8057, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        myArea[i].myScenes[j].myInternalTarget.isSaveDryContact = false;
                                        CsConst.IsCheckParam1 = false;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    HDLUDP.TimeBetwnNext(50);
                                }
                            }
                        }
                    }
                }
            }
            //第九步 智能面板(欢迎，取消，家，外出，触摸屏欢迎模式，紧急求助，语音控制，情景模式，回家模式，离家模式，夜间模式)
            if (intActivePage == 0 || intActivePage == 7)
            {
                // Page 7 sends the common logic blocks through 0x801C. The logic numbers are 1
                // welcome, 2 unoccupied, 3 door confirmation, 4 AC energy saving, 5 balcony light,
                // 6 door alarm, 7 scroll key, 8 master switch, 9 sleep, and 0x0E check-in timeout.
                byte[] vals = new byte[4];
                //欢迎模式
                if (myWeclomeLogic != null)
                {
                    //欢迎模式1
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo1)
                    {
                        // Welcome item 1 is the day window, given by start hour and end hour.
                        vals[0] = 1;
                        // The four-byte array created at the start of page 7 is used for this
                        // first item, so the day-window frame is exactly four bytes.
                        vals[1] = 1;
                        // Example: a day window from 7 to 19 gives 1, 1, 7, 19.
                        vals[2] = myWeclomeLogic.DayStartHour;
                        vals[3] = myWeclomeLogic.DayEndHour;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo1 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo2)
                    {
                        //欢迎模式日间场景1
                        vals = new byte[14];
                        // Four scenes, each sent as enable, scene number and delay, from byte 2.
                        // The night and home variants below use the same layout.
                        vals[0] = 1;
                        vals[1] = 2;
                        // Scene k of the four takes offsets 2 + 3(k - 1) to 4 + 3(k - 1). Scene 4
                        // therefore ends at offset 13.
                        vals[2] = myWeclomeLogic.DaytimeWelcomeScene1.enable;
                        vals[3] = myWeclomeLogic.DaytimeWelcomeScene1.sceneNo;
                        vals[4] = myWeclomeLogic.DaytimeWelcomeScene1.delay;
                        vals[5] = myWeclomeLogic.DaytimeWelcomeScene2.enable;
                        vals[6] = myWeclomeLogic.DaytimeWelcomeScene2.sceneNo;
                        vals[7] = myWeclomeLogic.DaytimeWelcomeScene2.delay;
                        vals[8] = myWeclomeLogic.DaytimeWelcomeScene3.enable;
                        vals[9] = myWeclomeLogic.DaytimeWelcomeScene3.sceneNo;
                        vals[10] = myWeclomeLogic.DaytimeWelcomeScene3.delay;
                        vals[11] = myWeclomeLogic.DaytimeWelcomeScene4.enable;
                        vals[12] = myWeclomeLogic.DaytimeWelcomeScene4.sceneNo;
                        vals[13] = myWeclomeLogic.DaytimeWelcomeScene4.delay;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo2 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }

                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo3)
                    {
                        //欢迎模式夜间场景
                        vals = new byte[14];
                        // Item 3 repeats the item 2 layout with the four night-time welcome
                        // scenes.
                        vals[0] = 1;
                        vals[1] = 3;
                        vals[2] = myWeclomeLogic.NighttimeWelcomeScene1.enable;
                        vals[3] = myWeclomeLogic.NighttimeWelcomeScene1.sceneNo;
                        vals[4] = myWeclomeLogic.NighttimeWelcomeScene1.delay;
                        vals[5] = myWeclomeLogic.NighttimeWelcomeScene2.enable;
                        vals[6] = myWeclomeLogic.NighttimeWelcomeScene2.sceneNo;
                        vals[7] = myWeclomeLogic.NighttimeWelcomeScene2.delay;
                        vals[8] = myWeclomeLogic.NighttimeWelcomeScene3.enable;
                        vals[9] = myWeclomeLogic.NighttimeWelcomeScene3.sceneNo;
                        vals[10] = myWeclomeLogic.NighttimeWelcomeScene3.delay;
                        vals[11] = myWeclomeLogic.NighttimeWelcomeScene4.enable;
                        vals[12] = myWeclomeLogic.NighttimeWelcomeScene4.sceneNo;
                        vals[13] = myWeclomeLogic.NighttimeWelcomeScene4.delay;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo3 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo4)
                    {
                        //欢迎模式回家恢复类型
                        vals = new byte[3];
                        vals[0] = 1;
                        vals[1] = 4;
                        // The home recovery type is a single byte at offset 2, so this frame is
                        // three bytes.
                        vals[2] = myWeclomeLogic.HomeRecoveryType;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo4 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo5)
                    {
                        // The shield table is 35 bytes, or the full array length on 51-channel
                        // host types. The larger frame only fits a 36-byte table, so a longer
                        // array throws.
                        vals = new byte[37];
                        // Example: a 36-entry table on a 51-channel host fills offsets 2 to 37. On
                        // other hosts only the first 35 entries fill offsets 2 to 36, and the
                        // table must hold at least 35.
                        if (_2ndRCUDeviceTpyeList.HDL2nd51ChnHotelHostDeviceTypeLists.Contains(deviceType))
                        {
                            vals = new byte[38];
                            Array.Copy(myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay, 0, vals, 2, myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay.Length);
                        }
                        else
                        {
                            Array.Copy(myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay, 0, vals, 2, 35);
                        }   
                      
                        // The selectors are written after the table copy. The copy starts at
                        // offset 2, so it never touches them.
                        vals[0] = 1;
                        vals[1] = 5;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo5 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }

                        
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                    }
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo6)
                    {
                        vals = new byte[37];


                        // Item 6 is the night counterpart of item 5, with the same size rules for
                        // the two host kinds.
                        if (_2ndRCUDeviceTpyeList.HDL2nd51ChnHotelHostDeviceTypeLists.Contains(deviceType))
                        {
                            vals = new byte[38];
                            Array.Copy(myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight, 0, vals, 2, myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight.Length);
                        }
                        else
                        {
                            Array.Copy(myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight, 0, vals, 2, 35);
                        }                        
                        vals[0] = 1;
                        vals[1] = 6;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo6 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo7)
                    {
                        //回家模式日间场景1
                        vals = new byte[14];
                        // Items 7 and 8 repeat the four-scene layout for the day and night home
                        // scenes.
                        vals[0] = 1;
                        vals[1] = 7;
                        vals[2] = myWeclomeLogic.DaytimeHomeScene1.enable;
                        vals[3] = myWeclomeLogic.DaytimeHomeScene1.sceneNo;
                        vals[4] = myWeclomeLogic.DaytimeHomeScene1.delay;
                        vals[5] = myWeclomeLogic.DaytimeHomeScene2.enable;
                        vals[6] = myWeclomeLogic.DaytimeHomeScene2.sceneNo;
                        vals[7] = myWeclomeLogic.DaytimeHomeScene2.delay;
                        vals[8] = myWeclomeLogic.DaytimeHomeScene3.enable;
                        vals[9] = myWeclomeLogic.DaytimeHomeScene3.sceneNo;
                        vals[10] = myWeclomeLogic.DaytimeHomeScene3.delay;
                        vals[11] = myWeclomeLogic.DaytimeHomeScene4.enable;
                        vals[12] = myWeclomeLogic.DaytimeHomeScene4.sceneNo;
                        vals[13] = myWeclomeLogic.DaytimeHomeScene4.delay;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo7 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                  
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo8)
                    {
                        //回家模式夜间场景
                        vals = new byte[14];
                        vals[0] = 1;
                        vals[1] = 8;
                        vals[2] = myWeclomeLogic.NighttimeHomeScene1.enable;
                        vals[3] = myWeclomeLogic.NighttimeHomeScene1.sceneNo;
                        vals[4] = myWeclomeLogic.NighttimeHomeScene1.delay;
                        vals[5] = myWeclomeLogic.NighttimeHomeScene2.enable;
                        vals[6] = myWeclomeLogic.NighttimeHomeScene2.sceneNo;
                        vals[7] = myWeclomeLogic.NighttimeHomeScene2.delay;
                        vals[8] = myWeclomeLogic.NighttimeHomeScene3.enable;
                        vals[9] = myWeclomeLogic.NighttimeHomeScene3.sceneNo;
                        vals[10] = myWeclomeLogic.NighttimeHomeScene3.delay;
                        vals[11] = myWeclomeLogic.NighttimeHomeScene4.enable;
                        vals[12] = myWeclomeLogic.NighttimeHomeScene4.sceneNo;
                        vals[13] = myWeclomeLogic.NighttimeHomeScene4.delay;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo8 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    if (CsConst.isRestore || myWeclomeLogic.isSaveInfo9)
                    {
                        //欢迎模式备注名称 字节数为20字节，不足补零
                        vals = new byte[23];
                        vals[0] = 0x01;//param1
                        vals[1] = 0x09;//param2
                        // The welcome remark is item 9. Its enable flag goes at offset 22, after
                        // the 20 remark bytes.
                        byte[] arryRemark = HDLUDP.StringToByte(myWeclomeLogic.remark);
                        if (arryRemark.Length > 20)
                        {
                            Array.Copy(arryRemark, 0, vals, 2, 20);
                        }
                        else
                        {
                            Array.Copy(arryRemark, 0, vals, 2, arryRemark.Length);
                        }
                        vals[22] = myWeclomeLogic.enable;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myWeclomeLogic.isSaveInfo9 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                }
                //无人模式
                if (myUnMannedCommonLogic != null)
                {
                    // Unoccupied item 1 packs remark and enable the same way as the welcome
                    // remark, under logic 2.
                    if (CsConst.isRestore || myUnMannedCommonLogic.isSaveInfo1)
                    {
                        vals = new byte[23];
                        // In this logic the selector bytes are labelled logic and item, and they
                        // play the same roles as param1 and param2.
                        vals[0] = 0x02;//logic
                        vals[1] = 0x01;//scene
                        byte[] arryRemark = HDLUDP.StringToByte(myUnMannedCommonLogic.remark);
                        if (arryRemark.Length > 20)
                        {
                            Array.Copy(arryRemark, 0, vals, 2, 20);
                        }
                        else
                        {
                            Array.Copy(arryRemark, 0, vals, 2, arryRemark.Length);
                        }
                        vals[22] = myUnMannedCommonLogic.enable;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];
                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myUnMannedCommonLogic.isSaveInfo1 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                      

                    }
                    //持续探测

                    if (CsConst.isRestore || myUnMannedCommonLogic.isSaveInfo2)
                    {
                        vals = new byte[3];
                        vals[0] = 0x02;//logic
                        vals[1] = 0x02;//command type                        
                        // The continuous detection time is one byte, so this frame is three bytes.
                        vals[2] = myUnMannedCommonLogic.Continuousdetectiontime;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];
                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myUnMannedCommonLogic.isSaveInfo2 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    

                    }
                    //无卡第一场景

                    if (CsConst.isRestore || myUnMannedCommonLogic.isSaveInfo3)
                    {
                        vals = new byte[6];
                        vals[0] = 0x02;//logic
                        vals[1] = 0x03;//scene                    
                        // Unoccupied items 3, 4 and 5 all use the six-byte scene layout: number,
                        // enable, scene number, delay.
                        vals[2] = myUnMannedCommonLogic.FirstLevelUnmannedScene.no;
                        vals[3] = myUnMannedCommonLogic.FirstLevelUnmannedScene.enable;
                        vals[4] = myUnMannedCommonLogic.FirstLevelUnmannedScene.sceneNo;
                        vals[5] = myUnMannedCommonLogic.FirstLevelUnmannedScene.delay;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];
                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myUnMannedCommonLogic.isSaveInfo3 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    

                    }
                    //无卡第二场景

                    if (CsConst.isRestore || myUnMannedCommonLogic.isSaveInfo4)
                    {
                        vals = new byte[6];
                        vals[0] = 0x02;//logic
                        vals[1] = 0x04;//scene                   
                        vals[2] = myUnMannedCommonLogic.SecondLevelUnmanedScene.no;
                        vals[3] = myUnMannedCommonLogic.SecondLevelUnmanedScene.enable;
                        vals[4] = myUnMannedCommonLogic.SecondLevelUnmanedScene.sceneNo;
                        vals[5] = myUnMannedCommonLogic.SecondLevelUnmanedScene.delay;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myUnMannedCommonLogic.isSaveInfo4 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                       
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    //无人退出放卡 场景

                    if (CsConst.isRestore || myUnMannedCommonLogic.isSaveInfo5)
                    {
                        vals = new byte[6];
                        vals[0] = 0x02;//logic
                        vals[1] = 0x05;//scene

                        vals[2] = myUnMannedCommonLogic.UnmannedWithCardScene.no;
                        vals[3] = myUnMannedCommonLogic.UnmannedWithCardScene.enable;
                        vals[4] = myUnMannedCommonLogic.UnmannedWithCardScene.sceneNo;
                        vals[5] = myUnMannedCommonLogic.UnmannedWithCardScene.delay;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myUnMannedCommonLogic.isSaveInfo5 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                      
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                    }
                    if (CsConst.isRestore || myUnMannedCommonLogic.isSaveInfo6)
                    {
                        //场景屏蔽表
                        vals = new byte[38];
                        vals[0] = 0x02;//logic
                        vals[1] = 0x06;//scene

                        // The unoccupied restore table is always 36 bytes, with no device-type
                        // variant. The array must hold at least 36 entries.
                        Array.Copy(myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain, 0, vals, 2, 36);

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myUnMannedCommonLogic.isSaveInfo6 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                      
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                }
                //开门确认模式
                if (myOpenTheDoorCommonLogic != null)
                {
                    //开门确认场景
                    if (CsConst.isRestore || myOpenTheDoorCommonLogic.isSaveInfo1)
                    {
                        // Only the open-scene item of logic 3 is sent on page 7. The close scene
                        // and the timeout go out only from the door-sensor part of page 3.
                        vals = new byte[6];
                        vals[0] = 0x03;//param1
                        vals[1] = 0x01;//param2
                        vals[2] = myOpenTheDoorCommonLogic.OnScene.no;
                        vals[3] = myOpenTheDoorCommonLogic.OnScene.enable;
                        vals[4] = myOpenTheDoorCommonLogic.OnScene.sceneNo;
                        vals[5] = myOpenTheDoorCommonLogic.OnScene.delay;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];
                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myOpenTheDoorCommonLogic.isSaveInfo1 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                    }
                }
                //节能模式

                if (myAcEnergySavingCommonLogic != null)
                {
                    // Each energy-saving entry is numbered by list position plus one. It sends two
                    // frames, the header and then its first scene.
                    for (int i = 0; i < myAcEnergySavingCommonLogic.Count; i++)
                    {

                        if (CsConst.isRestore || myAcEnergySavingCommonLogic[i].isSaveInfo1)
                        {
                            // Energy-saving header: the logic index is list position plus one, the
                            // remark starts at offset 4, the AC number and detection time follow,
                            // then four dry contacts, the presence sensor and the door sensor. The
                            // remark must be 20 bytes or fewer, or the copy throws.
                            vals = new byte[38];
                            vals[0] = 0x04;
                            vals[1] = 0x01;

                            // Example: the first entry starts with 4, 1, 1, then its enable byte
                            // and its remark from offset 4.
                            vals[2] = Convert.ToByte(i + 1);
                            vals[3] = myAcEnergySavingCommonLogic[i].enable;

                            byte[] remark = HDLUDP.StringToByte(myAcEnergySavingCommonLogic[i].remark);
                            Array.Copy(remark, 0, vals, 4, remark.Length);

                            vals[24] = myAcEnergySavingCommonLogic[i].AssociatedACno;
                            vals[25] = myAcEnergySavingCommonLogic[i].ContinuousDetectionTime;

                            // Dry contacts 1 to 4 occupy offsets 26 to 33 as enable-and-number
                            // pairs.
                            vals[26] = myAcEnergySavingCommonLogic[i].drycontact1.enable;
                            vals[27] = myAcEnergySavingCommonLogic[i].drycontact1.dryDryContactNo;
                            vals[28] = myAcEnergySavingCommonLogic[i].drycontact2.enable;
                            vals[29] = myAcEnergySavingCommonLogic[i].drycontact2.dryDryContactNo;
                            vals[30] = myAcEnergySavingCommonLogic[i].drycontact3.enable;
                            vals[31] = myAcEnergySavingCommonLogic[i].drycontact3.dryDryContactNo;
                            vals[32] = myAcEnergySavingCommonLogic[i].drycontact4.enable;
                            vals[33] = myAcEnergySavingCommonLogic[i].drycontact4.dryDryContactNo;

                            vals[34] = myAcEnergySavingCommonLogic[i].PresenceSensorEnable;
                            vals[35] = myAcEnergySavingCommonLogic[i].PresenceSensorNo;
                            vals[36] = myAcEnergySavingCommonLogic[i].DoorSensorEnable;
                            vals[37] = myAcEnergySavingCommonLogic[i].DoorSensorNo;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myAcEnergySavingCommonLogic[i].isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }

                            // The first scene for this logic is sent whenever the header is sent.
                            // Only scenes[0] is used.
                            vals = new byte[7];
                            // The scene frame is inside the header's flag check, so a change to
                            // the scene alone goes out only when isSaveInfo1 is set.
                            vals[0] = 0x04;
                            vals[1] = 0x02;
                            vals[2] = Convert.ToByte(i + 1);
                            // scenes must hold at least one entry. Only the first one is read.
                            vals[3] = myAcEnergySavingCommonLogic[i].scenes[0].scene.no;
                            vals[4] = myAcEnergySavingCommonLogic[i].scenes[0].scene.enable;
                            vals[5] = myAcEnergySavingCommonLogic[i].scenes[0].scene.sceneNo;
                            vals[6] = myAcEnergySavingCommonLogic[i].scenes[0].scene.delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myAcEnergySavingCommonLogic[i].isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }


                    }
                }
                //阳台灯逻辑
                if (myBalconyLightCommonLogics != null)
                {
                    // Balcony light entries are numbered by list position plus one, like the
                    // energy-saving entries.
                    for (int i = 0; i < myBalconyLightCommonLogics.Count; i++)
                    {
                        if (CsConst.isRestore || myBalconyLightCommonLogics[i].isSaveInfo1)
                        {
                            vals = new byte[26];
                            vals[0] = 0x05;//Balconylight
                            vals[1] = 0x01;//命令

                            vals[2] = Convert.ToByte(i + 1);
                            vals[3] = myBalconyLightCommonLogics[i].enable;

                            // The remark is copied without being cut. More than 20 bytes would
                            // overwrite the delay and dry-contact bytes, or overflow the 26-byte
                            // frame.
                            byte[] remark = HDLUDP.StringToByte(myBalconyLightCommonLogics[i].remark);
                            Array.Copy(remark, 0, vals, 4, remark.Length);

                            // The delay in hours sits at 24 and the dry contact number at 25,
                            // right after the remark area.
                            vals[24] = myBalconyLightCommonLogics[i].delayHour;
                            vals[25] = myBalconyLightCommonLogics[i].drycontactNo;
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];
                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myBalconyLightCommonLogics[i].isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }

                        }
                    }
                }

                //下载门锁指令序列报警逻辑
                if (myDoorSensorAlarmCommonLogic != null)
                {
                    //下载门超时指令序列逻辑
                    if (CsConst.isRestore || myDoorSensorAlarmCommonLogic.isSaveInfo1)
                    {
                        // These two door-alarm frames are byte for byte the ones from page 3. Here
                        // they are sent even when no door sensor object exists.
                        vals = new byte[25];
                        vals[0] = 0x06;//param1
                        vals[1] = 0x01;//param2
                        vals[2] = myDoorSensorAlarmCommonLogic.enable;
                        byte[] arryRemark = HDLUDP.StringToByte(myDoorSensorAlarmCommonLogic.remark);
                        if (arryRemark.Length > 20)
                        {
                            Array.Copy(arryRemark, 0, vals, 3, 20);
                        }
                        else
                        {
                            Array.Copy(arryRemark, 0, vals, 3, arryRemark.Length);
                        }
                        vals[23] = myDoorSensorAlarmCommonLogic.alarmMethod;
                        vals[24] = myDoorSensorAlarmCommonLogic.detectionTime;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myDoorSensorAlarmCommonLogic.isSaveInfo1 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    if (CsConst.isRestore || myDoorSensorAlarmCommonLogic.isSaveInfo2)
                    {
                        //scene
                        vals = new byte[6];
                        vals[0] = 0x06;//param1
                        vals[1] = 0x02;//param2
                        vals[2] = myDoorSensorAlarmCommonLogic.Scene.no;
                        vals[3] = myDoorSensorAlarmCommonLogic.Scene.enable;
                        vals[4] = myDoorSensorAlarmCommonLogic.Scene.sceneNo;
                        vals[5] = myDoorSensorAlarmCommonLogic.Scene.delay;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myDoorSensorAlarmCommonLogic.isSaveInfo2 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                    }

                }

                //下载滚动按键指令序列逻辑
                if (myScrollButtonCommonLogics != null)
                {
                    // Each scroll-key logic sends its header when flagged, then walks its scenes
                    // whether or not the header was sent.
                    for (int i = 0; i < myScrollButtonCommonLogics.Count; i++)
                    {
                        //下载 index1
                        if (CsConst.isRestore || myScrollButtonCommonLogics[i].isSaveInfo1)
                        {
                            vals = new byte[25];
                            vals[0] = 0x07;//param1
                            vals[1] = 0x01;//param2
                            // Scroll logic uses its own no field as its index, not its list
                            // position.
                            vals[2] = myScrollButtonCommonLogics[i].no;
                            vals[3] = myScrollButtonCommonLogics[i].enable;
                            byte[] arryRemark = HDLUDP.StringToByte(myScrollButtonCommonLogics[i].remark);
                            // The remark is copied at its full length. Anything over 20 bytes
                            // would push into the dry-contact byte at offset 24.
                            Array.Copy(arryRemark, 0, vals, 4, arryRemark.Length);
                            vals[24] = myScrollButtonCommonLogics[i].drycontactNo;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myScrollButtonCommonLogics[i].isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                        //下载场景
                        vals = new byte[7];
                        // One 7-byte array is reused for all scenes of this logic. Bytes 0 to 2
                        // stay fixed, and bytes 3 to 6 are overwritten for each scene.
                        vals[0] = 0x07;//param1
                        vals[1] = 0x02;//param2
                        vals[2] = myScrollButtonCommonLogics[i].no;
                        for (int j = 0; j < myScrollButtonCommonLogics[i].myScenes.Count; j++)
                        {
                            //下载滚动按键指令序列场景
                            if (myScrollButtonCommonLogics[i].myScenes[j].isSaveLogicInfo || CsConst.isRestore)
                            {
                                // Each scene has its own flag. The scene number goes at 3,
                                // followed by enable, scene number and delay.
                                vals[3] = myScrollButtonCommonLogics[i].myScenes[j].no;
                                vals[4] = myScrollButtonCommonLogics[i].myScenes[j].enable;
                                vals[5] = myScrollButtonCommonLogics[i].myScenes[j].sceneNo;
                                vals[6] = myScrollButtonCommonLogics[i].myScenes[j].delay;

                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myScrollButtonCommonLogics[i].myScenes[j].isSaveLogicInfo = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }
                        }
                    }
                }
                //总开关
                if (myMasterSwitchCommonLogic != null)
                {
                    if (CsConst.isRestore || myMasterSwitchCommonLogic.isSaveInfo1)
                    {
                        // Master switch frame: four dry contacts, the output type, the open scene,
                        // a shield table from offset 12, and the close scene at byte 47. The table
                        // must be 35 bytes or fewer, or it reaches the close-scene byte.
                        vals = new byte[48];
                        vals[0] = 0x08;//param1
                        vals[1] = 0x01;//param2
                        // Four dry contacts fill offsets 2 to 9 as enable-and-number pairs.
                        vals[2] = myMasterSwitchCommonLogic.drycontact1.enable;
                        vals[3] = myMasterSwitchCommonLogic.drycontact1.dryDryContactNo;

                        vals[4] = myMasterSwitchCommonLogic.drycontact2.enable;
                        vals[5] = myMasterSwitchCommonLogic.drycontact2.dryDryContactNo;
                        vals[6] = myMasterSwitchCommonLogic.drycontact3.enable;
                        vals[7] = myMasterSwitchCommonLogic.drycontact3.dryDryContactNo;
                        vals[8] = myMasterSwitchCommonLogic.drycontact4.enable;
                        vals[9] = myMasterSwitchCommonLogic.drycontact4.dryDryContactNo;
                        // The output type at 10 and the open scene at 11 come before the shield
                        // table.
                        vals[10] = myMasterSwitchCommonLogic.sceneOutputType;
                        vals[11] = myMasterSwitchCommonLogic.OpensceneNo;
                        // The table is copied at its full length from offset 12. With 35 entries
                        // it ends at 46, just before the close scene.
                        Array.Copy(myMasterSwitchCommonLogic.RestoreShieldTable, 0, vals, 12, myMasterSwitchCommonLogic.RestoreShieldTable.Length);
                        vals[47] = myMasterSwitchCommonLogic.ClosesceneNo;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myMasterSwitchCommonLogic.isSaveInfo1 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                }
                //睡眠模式

                if (mySleepModeCommonLogic != null)
                {
                    //睡眠模式逻辑第一条
                    if (CsConst.isRestore || mySleepModeCommonLogic.isSaveInfo1)
                    {
                        vals = new byte[35];
                        vals[0] = 0x09;
                        vals[1] = 0x01;

                        // Enable at 2 and the sleep button contact at 3. Start hour, start minute,
                        // end hour and end minute fill offsets 4 to 7.
                        vals[2] = mySleepModeCommonLogic.enable;
                        vals[3] = mySleepModeCommonLogic.sleepmodebuttonDrycontact;
                        vals[4] = mySleepModeCommonLogic.startSleepHour;
                        vals[5] = mySleepModeCommonLogic.startSleepMin;
                        vals[6] = mySleepModeCommonLogic.endSleepHour;
                        vals[7] = mySleepModeCommonLogic.endSleepMin;
                        // Twelve ignored dry contacts fill offsets 8 to 31 as pairs of enable and
                        // number, so the list must have at least 12 entries.
                        for (int i = 0; i < 12; i++)
                        {
                            // Example: ignored contact 0 fills offsets 8 and 9, and contact 11
                            // fills offsets 30 and 31.
                            vals[8 + 2 * i] = mySleepModeCommonLogic.igNoreDrycontacts[i].enable;
                            vals[9 + 2 * i] = mySleepModeCommonLogic.igNoreDrycontacts[i].dryDryContactNo;
                        }
                        // The night reading light contact and the two delays close the 35-byte
                        // frame at offsets 32 to 34.
                        vals[32] = mySleepModeCommonLogic.nightreadinglightDrycontact;
                        vals[33] = mySleepModeCommonLogic.DelayTimeForEcoMode;
                        vals[34] = mySleepModeCommonLogic.DelayTimeForDeepSleep;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            mySleepModeCommonLogic.isSaveInfo1 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                    //睡眠模式逻辑第二条
                    if (CsConst.isRestore || mySleepModeCommonLogic.isSaveInfo2)
                    {
                        // Each first-level sleep scene is numbered by position plus one. The flag
                        // is cleared after the first success but the loop still sends all scenes.
                        for (int i = 0; i < mySleepModeCommonLogic.myFirstLevelSleepModeScenes.Count; i++)
                        {
                            vals = new byte[6];
                            vals[0] = 0x09;
                            vals[1] = 0x02;

                            // Example: the third first-level scene goes out as 9, 2, 3, then its
                            // enable, scene number and delay.
                            vals[2] = Convert.ToByte(i + 1);
                            vals[3] = mySleepModeCommonLogic.myFirstLevelSleepModeScenes[i].enable;
                            vals[4] = mySleepModeCommonLogic.myFirstLevelSleepModeScenes[i].sceneNo;
                            vals[5] = mySleepModeCommonLogic.myFirstLevelSleepModeScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];
                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                mySleepModeCommonLogic.isSaveInfo2 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }

                    // 节能模式场景
                    for (int i = 0; i < mySleepModeCommonLogic.myEnergySavingOutputScene.Count; i++)
                    {
                        // Energy-saving output scenes are not under isSaveInfo2. Each has its own
                        // flag and is numbered by list position plus one.
                        if (CsConst.isRestore || mySleepModeCommonLogic.myEnergySavingOutputScene[i].isSaveInfo)
                        {
                            vals = new byte[7];
                            vals[0] = 0x09;
                            vals[1] = 0x04;

                            vals[2] = Convert.ToByte(i + 1);
                            vals[3] = mySleepModeCommonLogic.myEnergySavingOutputScene[i].enable;
                            vals[4] = mySleepModeCommonLogic.myEnergySavingOutputScene[i].acno;
                            // The written order does not match the layout: byte 5 is the reduced
                            // value and byte 6 is the added value.
                            vals[6] = mySleepModeCommonLogic.myEnergySavingOutputScene[i].AddValueWhenSavingEnergy;
                            vals[5] = mySleepModeCommonLogic.myEnergySavingOutputScene[i].ReducedValueWhenSavingEnergy;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];
                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                mySleepModeCommonLogic.myEnergySavingOutputScene[i].isSaveInfo = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                //入住超时逻辑
                if (myCheckinTimeoutCommonLogic != null)
                {
                    //入住超时场景
                    if (CsConst.isRestore || myCheckinTimeoutCommonLogic.isSaveInfo)
                    {
                        vals = new byte[3];
                        vals[0] = 0x0e;//param1
                        vals[1] = 0x01;//param2
                        // The timeout frame goes first. The scene frame is built only after it is
                        // accepted.
                        vals[2] = myCheckinTimeoutCommonLogic.TimeOut;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myCheckinTimeoutCommonLogic.isSaveInfo = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                        // The check-in timeout scene is sent together with the timeout, as item 2
                        // with a fixed index of 1.
                        vals = new byte[6];
                        vals[0] = 0x0e;//param1
                        vals[1] = 0x02;//param2
                        vals[2] = 0x01;
                        vals[3] = myCheckinTimeoutCommonLogic.Scene.enable;
                        vals[4] = myCheckinTimeoutCommonLogic.Scene.sceneNo;
                        vals[5] = myCheckinTimeoutCommonLogic.Scene.delay;

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myCheckinTimeoutCommonLogic.isSaveInfo = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                }
            }
            // Page 8 covers room-status scenes: check-out 0x0A, vacant 0x0B/1, vacant with people
            // 0x0B/2, booked 0x0C, registered 0x0D, and the card-type scenes under logic 1 (items
            // 0x0A to 0x0D).
            if (intActivePage == 0 || intActivePage == 8)
            {
                //退房逻辑
                if (myCheckOutCommonLogic != null)
                {
                    if (CsConst.isRestore || myCheckOutCommonLogic.isSaveInfo1)
                    {
                        // isSaveInfo1 guards the whole list, so any change resends every check-out
                        // scene.
                        for (int i = 0; i < myCheckOutCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            vals[0] = 0x0a;
                            vals[1] = 0x01;
                            // Byte 2 is always 1, so every scene in the list is written to the
                            // same index.
                            vals[2] = 0x01;
                            vals[3] = myCheckOutCommonLogic.myScenes[i].enable;
                            vals[4] = myCheckOutCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myCheckOutCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];
                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                // The flag is cleared after the first accepted scene. If a later
                                // scene fails, the method returns false with the flag already
                                // clear.
                                myCheckOutCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                if (myVacantCommonLogic != null)
                {
                    if (CsConst.isRestore || myVacantCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myVacantCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            // Vacant is logic 0x0b, item 1. The vacant-with-people logic below
                            // uses the same selector with item 2.
                            vals[0] = 0x0b;//param1
                            vals[1] = 0x01;//param2
                            vals[2] = 0x01;
                            vals[3] = myVacantCommonLogic.myScenes[i].enable;
                            vals[4] = myVacantCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myVacantCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myVacantCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                if (myVacantWithPeopleCommonLogic != null)
                {
                    if (CsConst.isRestore || myVacantWithPeopleCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myVacantWithPeopleCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            vals[0] = 0x0b;//param1
                            vals[1] = 0x02;//param2
                            vals[2] = 0x01;
                            vals[3] = myVacantWithPeopleCommonLogic.myScenes[i].enable;
                            vals[4] = myVacantWithPeopleCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myVacantWithPeopleCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myVacantWithPeopleCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                if (myBookCommonLogic != null)
                {
                    if (CsConst.isRestore || myBookCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myBookCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            // Booked scenes follow the same six-byte pattern under selector 0x0c.
                            vals[0] = 0x0c;//param1
                            vals[1] = 0x01;//param2
                            vals[2] = 0x01;
                            vals[3] = myBookCommonLogic.myScenes[i].enable;
                            vals[4] = myBookCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myBookCommonLogic.myScenes[i].delay;
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myBookCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                if (myRegisterCommonLogic != null)
                {
                    if (CsConst.isRestore || myRegisterCommonLogic.isSaveInfo1)
                    {
                            for (int i = 0; i <myRegisterCommonLogic.myScenes.Count; i++)
                            {
                                byte[] vals = new byte[6];
                                // Registered scenes use selector 0x0d with the same layout and
                                // flag rule.
                                vals[0] = 0x0d;//param1
                                vals[1] = 0x01;//param2
                                vals[2] = 0x01;
                                vals[3] = myRegisterCommonLogic.myScenes[i].enable;
                                vals[4] = myRegisterCommonLogic.myScenes[i].sceneNo;
                                vals[5] = myRegisterCommonLogic.myScenes[i].delay;

                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = vals[0];
                                CsConst.bytParam2 = vals[1];

                                if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    myRegisterCommonLogic.isSaveInfo1 = false;
                                    CsConst.IsCheckParam2 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                            }
                    }
                }

                if (myAdminCardCommonLogic != null)
                {
                    if (CsConst.isRestore || myAdminCardCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myAdminCardCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            // Admin card scenes sit under logic 1 with item 0x0a. Service, cleaner
                            // and repair cards use items 0x0b, 0x0c and 0x0d.
                            vals[0] = 0x01;//param1
                            vals[1] = 0x0a;//param2
                            vals[2] = 0x01;
                            vals[3] = myAdminCardCommonLogic.myScenes[i].enable;
                            vals[4] = myAdminCardCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myAdminCardCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];
                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myAdminCardCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                if (myServiceCardCommonLogic != null)
                {
                    if (CsConst.isRestore || myServiceCardCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myServiceCardCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            vals[0] = 0x01;//param1
                            vals[1] = 0x0b;//param2
                            vals[2] = 0x01;
                            vals[3] = myServiceCardCommonLogic.myScenes[i].enable;
                            vals[4] = myServiceCardCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myServiceCardCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myServiceCardCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
                if (myClearnerCardCommonLogic != null)
                {
                    if (CsConst.isRestore || myClearnerCardCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myClearnerCardCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            vals[0] = 0x01;//param1
                            vals[1] = 0x0c;//param2
                            vals[2] = 0x01;
                            vals[3] = myClearnerCardCommonLogic.myScenes[i].enable;
                            vals[4] = myClearnerCardCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myClearnerCardCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myClearnerCardCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                    // Cleaner card item 0x0e carries a shield table, with the same 35-entry or
                    // full-length rule as the welcome tables.
                    if (CsConst.isRestore || myClearnerCardCommonLogic.isSaveInfo2)
                    {
                        //场景屏蔽表
                        byte[] vals = new byte[37];
                        if (_2ndRCUDeviceTpyeList.HDL2nd51ChnHotelHostDeviceTypeLists.Contains(deviceType))
                        {
                            vals = new byte[38];
                            // Example: on a 51-channel host a 36-entry table fills offsets 2 to
                            // 37.
                            Array.Copy(myClearnerCardCommonLogic.RestoreShieldTable, 0, vals, 2, myClearnerCardCommonLogic.RestoreShieldTable.Length);
                        }
                        else
                        {
                            Array.Copy(myClearnerCardCommonLogic.RestoreShieldTable, 0, vals, 2, 35);
                        }
                      
                        vals[0] = 0x01;//logic
                        vals[1] = 0x0e;//param2

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = vals[0];
                        CsConst.bytParam2 = vals[1];

                        if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            myClearnerCardCommonLogic.isSaveInfo2 = false;
                            CsConst.IsCheckParam2 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                    }
                }
                if (myRepairCardCommonLogic != null)
                {
                    if (CsConst.isRestore || myRepairCardCommonLogic.isSaveInfo1)
                    {
                        for (int i = 0; i < myRepairCardCommonLogic.myScenes.Count; i++)
                        {
                            byte[] vals = new byte[6];
                            vals[0] = 0x01;//param1
                            vals[1] = 0x0d;//param2
                            vals[2] = 0x01;
                            vals[3] = myRepairCardCommonLogic.myScenes[i].enable;
                            vals[4] = myRepairCardCommonLogic.myScenes[i].sceneNo;
                            vals[5] = myRepairCardCommonLogic.myScenes[i].delay;

                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = vals[0];
                            CsConst.bytParam2 = vals[1];

                            if (CsConst.mySends.AddBufToSndList(vals, 0x801C, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                myRepairCardCommonLogic.isSaveInfo1 = false;
                                CsConst.IsCheckParam2 = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                        }
                    }
                }
            }
            //第十步 新逻辑设计
            if (intActivePage == 0 || intActivePage == 9)
            {
                // Nothing is sent for page 9 when myNewLogic or its block list is null, and the
                // method goes on to the later pages.
                if (myNewLogic != null)
                {
                    // Progress values 85 and 86 are reported back to back before any block is
                    // written.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(85);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(86);
                    if (myNewLogic.myLogicBlock != null)
                    {
                        // Each design table is saved in order: IDs, then remark, then pins. Any
                        // failure aborts the upload. Progress moves in steps of 6 per table, so
                        // more than one table pushes the value past 100.
                        for (byte i = 0; i < myNewLogic.myLogicBlock.Count; i++)
                        {
                            if (myNewLogic.myLogicBlock != null)
                            {
                                //保存第几个IC
                                {
                                    // Example: block 0 reports 87 to 92, and block 1 reports 93 to
                                    // 98.
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(87 + (6 * i));
                                    // The block index is a byte, matching the block parameter of
                                    // the extension. The device type passed is iDeviceType.
                                    if (!myNewLogic.saveDesignTableIDs(bytSubID, bytDevID, i, iDeviceType)) return false;
                                }
                                //保存表格备注
                                {
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(88 + (6 * i));
                                    if (!myNewLogic.saveTableReamrk(bytSubID, bytDevID, i, iDeviceType)) return false;
                                }
                                //保存端口配置
                                {
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(89 + (6 * i));
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(90 + (6 * i));
                                    // Progress values 89 and 90 are both reported before the pins
                                    // are sent, and 91 after.
                                    if (!myNewLogic.saveTablePins(bytSubID, bytDevID, i, iDeviceType)) return false;
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(91 + (6 * i));
                                }

                                {
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(92 + (6 * i));
                                }

                            }
                        }
                    }
                }
            }
            //红外数据
            if (intActivePage == 0 || intActivePage == 10)
            {
                // Each IR code is uploaded as a header frame (frame number 0) followed by data
                // frames numbered from 1.
                if (IRCodes != null && IRCodes.Count != 0)
                {
                    // Each code is handled completely before the next. A failure in a long code's
                    // data frames ends the upload.
                    for (int i = 0; i < IRCodes.Count; i++)
                    {
                        NewIR.NewIRCode myIRCode = IRCodes[i];
                        // The header is 27 bytes: six fixed fields, 20 remark bytes from offset 6,
                        // and the learned flag at 26.
                        byte[] buff = new byte[27];
                        // Header layout: key ID, frame number 0, device ID, a 16-bit index sent
                        // high byte first, the code length, a remark of up to 20 bytes, and a
                        // learned flag.
                        buff[0] = Convert.ToByte(myIRCode.KeyID);
                        buff[1] = 0x00;//代表第一帧
                        buff[2] = myIRCode.DevID;
                        // Example: IR index 300 gives 1 and 44.
                        buff[3] = (byte)(myIRCode.IRIndex / 256);
                        buff[4] = (byte)(myIRCode.IRIndex % 256);
                        // IRLength is cast to byte, so only its low eight bits are sent.
                        buff[5] = (byte)myIRCode.IRLength;
                        // The 20-byte array is replaced right away by the remark bytes. The length
                        // check below decides how many of them are copied.
                        byte[] combine = new byte[20];
                        combine = HDLUDP.StringToByte(myIRCode.Remark);
                        if (combine.Length > 20)
                        {
                            Array.Copy(combine, 0, buff, 6, 20);
                        }
                        else
                        {
                            Array.Copy(combine, 0, buff, 6, combine.Length);
                        }

                        // Only the first two codes in the list are marked as learned data.
                        if (i < 2)
                        {
                            buff[26] = 1;//学习数据
                        }
                        else
                            buff[26] = 0;//非学习数据
                        // Progress is 5 plus the code index, so it overlaps the values reported by
                        // other pages.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(5 + i);
                        //先上传第一帧，第一帧没有问题的情况下，再上传后面的，包括了红外命令类型的说明
                        if (CsConst.mySends.AddBufToSndList(buff, 4986, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                        {
                            // Codes is a hex string, decoded here into the data that is framed
                            // below. A header that fails skips this code's data but does not stop
                            // the upload.
                            byte[] sndData = GlobalClass.HexToByte(myIRCode.Codes);

                            // Codes longer than 62 bytes are split into 62-byte frames numbered
                            // from 1. For example, 130 bytes gives frames of 62, 62 and 6.
                            if (sndData.Length > 62)
                            {
                                // Example: 124 bytes gives exactly 2 full frames, and the
                                // remainder branch is not used.
                                int packCount = sndData.Length / 62;
                                if (sndData.Length % 62 != 0) packCount++;
                                for (int j = 0; j < packCount; j++)
                                {
                                    if (sndData.Length % 62 != 0)
                                    {
                                        //当除以62之后出现了余数的情况下
                                        //j=（数据长度。。。/62 向上取整）-1
                                        if (j == packCount - 1)
                                        {
                                            // The last frame carries only the remainder. With 130
                                            // bytes it is 2 + 6 = 8 bytes long.
                                            buff = new byte[2 + sndData.Length % 62];
                                            buff[0] = Convert.ToByte(myIRCode.KeyID);
                                            // Data frames are numbered j + 1, so they follow the
                                            // header's frame 0 without a gap.
                                            buff[1] = Convert.ToByte(j + 1);
                                            for (int ii = 0; ii < (sndData.Length % 62); ii++) buff[2 + ii] = sndData[j * 62 + ii];
                                        }
                                        else
                                        {
                                            buff = new byte[2 + 62];
                                            buff[0] = Convert.ToByte(myIRCode.KeyID);
                                            buff[1] = Convert.ToByte(j + 1);
                                            for (int ii = 0; ii < 62; ii++) buff[2 + ii] = sndData[j * 62 + ii];
                                        }
                                    }
                                    else
                                    {
                                        // When the length is an exact multiple of 62, every frame
                                        // is a full 64 bytes.
                                        buff = new byte[2 + 62];
                                        buff[0] = Convert.ToByte(myIRCode.KeyID);
                                        buff[1] = Convert.ToByte(j + 1);
                                        for (int ii = 0; ii < 62; ii++) buff[2 + ii] = sndData[j * 62 + ii];
                                    }

                                    if (CsConst.mySends.AddBufToSndList(buff, 4986, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }

                            }
                            else
                            {
                                // Short codes go out as a single frame numbered 1. A failed send
                                // here is not treated as an error.
                                buff = new byte[2 + sndData.Length];
                                // Example: a 40-byte code goes out as one 42-byte frame numbered
                                // 1.
                                buff[0] = Convert.ToByte(myIRCode.KeyID);
                                buff[1] = 1;
                                sndData.CopyTo(buff, 2);
                                if (CsConst.mySends.AddBufToSndList(buff, 4986, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                            }
                        }
                    }
                }
            }
            //第十一步红外按键列表和红外转发
            if (intActivePage == 0 || intActivePage == 11)
            {
                // Outside restore mode only changed remarks are sent. The restore branch below
                // also sends the key codes.
                if (!CsConst.isRestore)
                {
                    // Outside restore mode, IRKeys must not be null, because its Count is read
                    // without a check.
                    for (int i = 0; i < IRKeys.Count; i++)
                    {
                        if (CsConst.isRestore || IRKeys[i].isSaveRemark)
                        {
                            byte[] snddat = new byte[24];
                            // Byte 0 is the fixed 0x0B selector and byte 1 the key ID. The remark
                            // fills offsets 2 to 21, and the AC list number fills 22 and 23.
                            snddat[0] = 0x0B;
                            snddat[1] = Convert.ToByte(IRKeys[i].KeyID);
                            byte[] combine = HDLUDP.StringToByte(IRKeys[i].Remark1);
                            // A remark of exactly 20 bytes takes the first branch. Both branches
                            // copy the same bytes in that case.
                            if (combine.Length >= 20)
                                Array.Copy(combine, 0, snddat, 2, 20);
                            else
                                Array.Copy(combine, 0, snddat, 2, combine.Length);
                            //新增包含的空调模块序号信息上传
                            snddat[22] = (byte)(IRKeys[i].iAcListNum / 256);
                            // The AC list number is sent as two bytes, high byte first.
                            snddat[23] = (byte)(IRKeys[i].iAcListNum % 256);
                            // Here the eighth argument is fixed at false, while the restore branch
                            // below passes the device-type check in that position.
                            if (CsConst.mySends.AddBufToSndList(snddat, 56180, bytSubID, bytDevID, false, true, true,false,DevicestrIP))
                            {
                                IRKeys[i].isSaveRemark = false;
                                // IR key frames pause about 100 ms, longer than any other frame in
                                // this method.
                                HDLUDP.TimeBetwnNext(100);
                            }
                            else
                                return false;
                        }
                    }
                }
        
                // Restore mode takes this branch instead of the one above, so remarks are never
                // sent twice in one call.
                if (CsConst.isRestore )
                {
                    //先刷新红外模块的备注名称，然后再刷新红外模块中已经学习的按键指令值
                    if (IRKeys != null && IRKeys.Count != 0)
                    {
                        for (int i = 0; i < IRKeys.Count; i++)
                        {
                            if (CsConst.isRestore || IRKeys[i].isSaveRemark)
                            {
                                byte[] snddat = new byte[24];
                                snddat[22] = (byte)(IRKeys[i].iAcListNum / 256);
                                snddat[23] = (byte)(IRKeys[i].iAcListNum % 256);
                                snddat[0] = 0x0B;
                                snddat[1] = Convert.ToByte(IRKeys[i].KeyID);
                                byte[] combine = HDLUDP.StringToByte(IRKeys[i].Remark1);
                                if (combine.Length >= 20)
                                    Array.Copy(combine, 0, snddat, 2, 20);
                                else
                                    Array.Copy(combine, 0, snddat, 2, combine.Length);
                                if (CsConst.mySends.AddBufToSndList(snddat, 56180, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                                {
                                    IRKeys[i].isSaveRemark = false;
                                    HDLUDP.TimeBetwnNext(100);
                                }
                                else
                                    return false;
                            }
                            // Codes are stored as 16-byte hex blocks separated by semicolons.
                            // Every block must decode to at least 16 bytes, or the copy throws.
                            if (CsConst.isRestore && IRKeys[i].Codes != "")
                            {
                                string[] code1 = new string[0];
                                if (IRKeys[i].Codes.Contains(";"))
                                    code1 = IRKeys[i].Codes.Trim().Split(';');
                                else
                                {
                                    code1 = new string[1];
                                    code1[0] = IRKeys[i].Codes;
                                }
                                // send holds 16 bytes per block. Two blocks give a 32-byte buffer.
                                byte[] send = new byte[code1.Length * 16];
                                for (int j = 0; j < code1.Length; j++)
                                {
                                    byte[] codeBytes = GlobalClass.HexToByte(code1[j]);
                                    Array.Copy(codeBytes, 0, send, 16 * j, 16);
                                }

                                // The existence query is four bytes: selector, key ID, then bytes
                                // 2 and 3 of the first block.
                                byte[] snddat = new byte[4];
                                snddat[0] = 0x0b;
                                snddat[1] = Convert.ToByte(IRKeys[i].KeyID);
                                // Bytes 2 and 3 of the first block go into the existence query for
                                // this key.
                                snddat[2] = send[2];
                                snddat[3] = send[3];
                                //首先检查按键状态是否存在
                                if (CsConst.mySends.AddBufToSndList(snddat, 56174, bytSubID, bytDevID, false, true, true,CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                {
                                    // Code blocks are written only when the reply carries 0xF8 at
                                    // offset 27. Any other reply silently skips the key.
                                    if (CsConst.myReceiveTmp.myRevBuf[27] == 0xf8)
                                    {
                                        HDLUDP.TimeBetwnNext(100);
                                        //存在的情况下才进行编码下载
                                        for (int j = 0; j < code1.Length; j++)
                                        {
                                            // Each block goes out as its own 18-byte frame with
                                            // command 56176, in stored order.
                                            snddat = new byte[2 + 16];
                                            snddat[0] = 0x0b;
                                            snddat[1] = Convert.ToByte(IRKeys[i].KeyID);
                                            // Example: block 1 copies send bytes 16 to 31 into
                                            // offsets 2 to 17.
                                            Array.Copy(send, j * 16, snddat, 2, 16);
                                            if (CsConst.mySends.AddBufToSndList(snddat, 56176, bytSubID, bytDevID, false, true, true,CsConst.minAllWirelessDeviceType.Contains(intDeviceType),DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(100);
                                            }
                                            else
                                                return false;
                                        }
                                    }
                                }
                                else
                                    return false;
                            }
                        }
                    }
                }
            }
            // Progress 100 is reported only when every selected page has finished.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
        #endregion
        #endregion
    }
}
