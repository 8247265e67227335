/*
 * Reads a panel's channel settings into this object's group members and writes them back, one
 * group at a time, by request and reply. DownloadConfig and saveAdTouchPanleInfo take a
 * "subnet-id\name" string and may first read or set the device's main remark. They then hand off
 * to readAllTypeChannel or saveAllTypeChannel and wrap that call in progress reports 1 and 100.
 * Both sides share the myCommon* members, the global CsConst request flags and reply buffer, and
 * one page scheme: page 0 means every group, and pages 1 to 10 each select one group. A group is
 * read only when its count is above zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    public partial class CommonConfig : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// For "1-12\Kitchen" this takes subnet 1 and id 12. A string without a backslash or a
        /// hyphen throws IndexOutOfRangeException. A part that is not a number from 0 to 255 throws
        /// from byte.Parse, and nothing here catches either exception.
        /// </summary>
        public bool DownloadConfig(int DeviceType, string DevName, int intActivePage, byte num1, byte num2)
        {
            string strFileName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subnet = byte.Parse(DevName.Split('-')[0].ToString());
            byte id = byte.Parse(DevName.Split('-')[1].ToString());

            if (CsConst.isBackUp) {
                // In backup mode the remark read from the device replaces the name, and DeviceName
                // becomes "subnet-id\remark". If the remark cannot be read, no channel is read.
                if (RENVETOSysPF.ReadDeviceMainRemark(subnet, id, ref DevName))
                {
                    this.DeviceName = subnet.ToString() + "-" + id.ToString() + "\\" + DevName;
                }
                else return false;
            }
            // This runs before readAllTypeChannel, which skips any group whose count property,
            // such as LightButtonCount, is not above zero.
            if (!readTypeMaxChannelCount(subnet, id)) return false;
            // Progress is reported only while the shared worker is busy, so a call made without it
            // running just skips these reports.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);
            // num1 and num2 are passed unchanged to every readChannelEnable call. On a false
            // return the 100 report below is never sent.
            if (!readAllTypeChannel(intActivePage, DeviceType, subnet, id, num1, num2)) return false;

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// DevName is parsed exactly as in DownloadConfig, so the same inputs throw. Here the part
        /// after the backslash is used as the new remark.
        /// </summary>
        public bool saveAdTouchPanleInfo(int DeviceType, string DevName, int intActivePage)
        {
            string strFileName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subnet = byte.Parse(DevName.Split('-')[0].ToString());
            byte id = byte.Parse(DevName.Split('-')[1].ToString());

            // In restore mode the remark is written first, followed by a 20 ms pause. A failed
            // write returns false before any channel setting is sent.
            if (CsConst.isRestore) {
                if (RENVETOSysPF.ModifyDeviceMainRemark(subnet, id, strFileName, intDeviceType, this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
            }
          

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);
            // saveAllTypeChannel sends its own progress reports, which fall between the 1 above
            // and the 100 below.
            if (!saveAllTypeChannel(intActivePage, DeviceType, subnet, id)) return false;

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 读通道功能属性
        /// </summary>
        public bool readAllTypeChannel(int intActivePage, int DeviceType, byte bytSubID, byte bytDevID, byte num1, byte num2)
        {
            #region
            // Page 0 covers every group. A specific page number only selects its group when the
            // device type is in the matching type list.
            if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                // This is created whenever page 0 or 1 applies, even when CommonBasicCount is 0.
                // saveAllTypeChannel then finds it non-null and writes it.
                if (myCommonBasicInfo == null)
                    myCommonBasicInfo = new CommonBasicInfo();

                if (CommonBasicCount > 0)
                {
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    {
                        // On these panel types the button enable list is read first, and only when
                        // it is still empty, before the basic channel enable is read.
                        if (myCommonButton == null || myCommonButton.Count == 0)
                        {
                            ReadCommonButtonEnable(4, 1, bytSubID, bytDevID, DeviceType);
                        }
                    }

                    // A failed read aborts the whole method. Groups already read stay filled, and
                    // MyRead2UpFlags is not set.
                    if (!readChannelEnable(0, 0, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }
            #endregion

            #region RS232
            // The RS232 group uses its own device type list, unlike the other groups.
            if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(DeviceType)))
            {
                // Like the other group lists, an empty list is created even when the count is 0,
                // so the matching save loop then runs zero times.
                if (myCommonRS232 == null)
                    myCommonRS232 = new List<CommonRS232>();

                if (RS232TheThirdPartCount > 0)
                {
                    // On page 1 this group depends on intThirdPartyRS232DeviceType, so a type
                    // found in both lists reads basic info and RS232 in the same call.
                    if (!readChannelEnable(0x14, 1, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }
            #endregion

            // Progress is only reported while the shared background worker is running. The numbers
            // are fixed milestones from 2 to 80 across the groups.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(2);

            if (intActivePage == 0 || (intActivePage == 2 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonLight == null)
                    myCommonLight = new List<CommonLight>();

                if (LightButtonCount > 0)
                {
                    if (!readChannelEnable(1, 0x0C, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);

            if (intActivePage == 0 || (intActivePage == 3 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonCurtain == null)
                    myCommonCurtain = new List<CommonCurtain>();

                if (CurtainButtonCount > 0)
                {
                    if (!readChannelEnable(2, 0x03, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);

            if (intActivePage == 0 || (intActivePage == 4 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonButton == null)
                    myCommonButton = new List<CommonButton>();

                // ButtonCount gates both the enable read and the scene-slot read. With 0 buttons,
                // myCommonButton is not cleared and keeps whatever an earlier read put in it.
                if (ButtonCount > 0)
                {
                    // Buttons pass 4 and 1. This read must finish before the loop below, which
                    // takes blEnable and ID from each entry.
                    if (!readChannelEnable(4, 1, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;

                    #region 读预案开始
                    //&&  一键预案
                    if (CsConst.isBackUp)
                    {
                        // Each 0x2F02 reply overwrites Max_Data before the slot loop uses it. A
                        // disabled button in between therefore never changes the next button's
                        // slot count.
                        byte Max_Data = 0;
                        byte[] temp = new byte[4];

                        // Only CsConst.isBackUp reaches this loop. A normal read leaves each
                        // button's Targets list as it was.
                        for (int intChannelIndex = 0; intChannelIndex < myCommonButton.Count; intChannelIndex++)
                        {
                            // Targets is replaced for every button, including disabled ones, so
                            // targets left over from an earlier read never survive.
                            myCommonButton[intChannelIndex].Targets = new List<UVCMD.ControlTargets>();

                            if (myCommonButton[intChannelIndex].blEnable)
                            {
                                // The 0x2F02 request holds the button pair 4 and 1, the button ID
                                // and a fixed 0x07. These four bytes are also the echo the reply
                                // must carry.
                                temp = new byte[4];
                                temp[0] = 0x04;
                                temp[1] = 0x01;
                                temp[2] = myCommonButton[intChannelIndex].ID;
                                temp[3] = 0x07;

                                // IsCheckParam4 with bytParam1..4 makes the reply matching accept
                                // only a reply that echoes these four bytes. It is cleared on both
                                // the success and the failure path so later sends are not filtered
                                // by it.
                                CsConst.IsCheckParam4 = true;
                                CsConst.bytParam1 = temp[0];
                                CsConst.bytParam2 = temp[1];
                                CsConst.bytParam3 = temp[2];
                                CsConst.bytParam4 = temp[3];
                                // toptype stays null when the send fails, but that path returns
                                // before the slot loop reads it.
                                byte[] toptype = null;
                                // The reply is taken from the shared CsConst.myReceiveTmp.myRevBuf
                                // straight after this call, before any other request is sent.
                                if (CsConst.mySends.AddBufToSndList(temp, 0x2F02, bytSubID, bytDevID, false, true, true, false, this.DevicestrIP, 0))
                                {
                                    // Reply byte 29 is the number of scene slots. A bitmask with
                                    // one bit per slot starts at byte 30 and is rounded up to
                                    // whole bytes. For example, 13 slots need 2 bytes and 16 slots
                                    // need 2 bytes.
                                    Max_Data = CsConst.myReceiveTmp.myRevBuf[29];

                                    byte arrayMiddle = (byte)(Max_Data / 8);
                                    // With the largest count of 255 slots, 255 / 8 is 31, plus one
                                    // for the remainder. That gives 32 mask bytes, copied from
                                    // offsets 30 to 61.
                                    if (Max_Data % 8 != 0)
                                        arrayMiddle += 1;

                                    // When Max_Data is 0 the mask is empty and the loop below does
                                    // not run.
                                    toptype = new byte[arrayMiddle];

                                    // readAllTypeChannel has no try block. A reply too short for
                                    // this copy therefore throws to the caller instead of
                                    // returning false.
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 30, toptype, 0, toptype.Length);

                                    // A 20 ms pause separates the mask reply from the first 0xE000
                                    // target request.
                                    HDLUDP.TimeBetwnNext(20);

                                }
                                else
                                {
                                    CsConst.IsCheckParam4 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam4 = false;

                                // Slots are numbered from 1. Slot n is bit (n-1)%8 of mask byte
                                // (n-1)/8, so slot 10 is bit 1 of byte 1.
                                for (int intNumberIndex = 1; intNumberIndex <= Max_Data; intNumberIndex++)
                                {
                                    // A button whose mask has no set bit keeps an empty Targets
                                    // list, and saveAllTypeChannel then sends no records for it
                                    // when restoring.
                                    if (RENVETOSysPF.GetBit(toptype[(intNumberIndex - 1) / 8], (intNumberIndex - 1) % 8) == 1)
                                    {
                                        // The 0xE000 request is only two bytes: the button ID and
                                        // the slot number.
                                        temp = new byte[2];
                                        temp[0] = myCommonButton[intChannelIndex].ID;
                                        temp[1] = (byte)intNumberIndex;

                                        // Only button ID and slot number are checked here, so a
                                        // reply for another button or slot is not taken as the
                                        // answer.
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = temp[0];
                                        CsConst.bytParam2 = temp[1];

                                        // The wireless flag is true when the device type is in
                                        // minAllWirelessDeviceType. The same flag is passed on the
                                        // matching write in saveAllTypeChannel.
                                        if (CsConst.mySends.AddBufToSndList(temp, 0xE000, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                                        {
                                            // ct.ID keeps the slot number, and saveAllTypeChannel
                                            // sends it back as byte 1 of each 0xE002 record.
                                            UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
                                            ct.ID = temp[1];
                                            // The target record is read from fixed reply offsets
                                            // 27 to 33: type, subnet, device, then four
                                            // parameters. The slot number comes from the request,
                                            // not the reply.
                                            ct.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                            ct.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                            ct.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                            ct.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                            ct.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                            ct.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                            ct.Param4 = CsConst.myReceiveTmp.myRevBuf[33];

                                            // Targets are appended in slot order. For example, a
                                            // button using slots 2 and 5 ends with two entries
                                            // whose IDs are 2 and 5.
                                            myCommonButton[intChannelIndex].Targets.Add(ct);

                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            // One failed target read abandons the backup read.
                                            // Targets already added to this button stay in the
                                            // list.
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                }
                            }
                            // This spreads button progress over 20 to 29. With 4 buttons it
                            // reports 20, 22, 25 and 27.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(20 + intChannelIndex * 10 / myCommonButton.Count);
                        }
                    }
                    #endregion 读预案结束
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);


            // Sensors are also read for page 1, together with the basic info, on the listed panel
            // types.
            if (intActivePage == 0 || (intActivePage == 5 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)) || (intActivePage == 1 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                // Page 1 can also fill this list. A page-1 read on a listed type therefore sets
                // only MyRead2UpFlags[0], although sensors were read too.
                if (myCommonSensor == null)
                    myCommonSensor = new List<CommonSensor>();

                if (SensorMotionCount > 0)
                {
                    if (!readChannelEnable(5, 1, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(40);

            if (intActivePage == 0 || (intActivePage == 6 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonAC == null)
                    myCommonAC = new List<CommonAC>();

                // ACHVACCount gates only the air-conditioning read. The thermostat read below has
                // its own ThermostatCount check.
                if (ACHVACCount > 0)
                {
                    // Air conditioners pass 7 and 0, while thermostats pass 7 and 5, so the two
                    // reads differ only in the second argument.
                    if (!readChannelEnable(0x07, 0, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }

                // Thermostat-capable types also read thermostats as part of the air-conditioning
                // page.
                if (FourCunTouchPanleDeviceType.intThermostatDeviceType.Contains(DeviceType))
                {
                    if (myCommonThermostat == null)
                        myCommonThermostat = new List<CommonThermostat>();

                    if (ThermostatCount > 0)
                    {
                        // On page 0, a type in intThermostatDeviceType reaches both this call and
                        // the page-10 block below. Its thermostat channels are therefore read
                        // twice in one pass.
                        if (!readChannelEnable(0x07, 5, bytSubID, bytDevID, num1, num2, DeviceType))
                            return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(50);

            if (intActivePage == 0 || (intActivePage == 7 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonHeat == null)
                    myCommonHeat = new List<CommonHeat>();

                // FHPanleCount gates the heat read, which passes 8 and 2.
                if (FHPanleCount > 0)
                {
                    if (!readChannelEnable(0x08, 2, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(60);


            if (intActivePage == 0 || (intActivePage == 8 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonMusic == null)
                    myCommonMusic = new List<CommonMusic>();

                // MusicThirdCount gates the music read, which passes 9 and 1.
                if (MusicThirdCount > 0)
                {
                    if (!readChannelEnable(0x09, 1, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(70);


            if (intActivePage == 0 || (intActivePage == 9 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                if (myCommonFreshAir == null)
                    myCommonFreshAir = new List<CommonFreshAir>();

                if (FreshAirSysCount > 0)
                {
                    // Fresh air passes 0x13 and 0 and reports no progress of its own. The next
                    // report after 70 is the 80 below, sent once thermostats are done.
                    if (!readChannelEnable(0x13, 0, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }

            // On page 0 this block runs as well, so thermostat-capable devices have their
            // thermostat channels read here too.
            if (intActivePage == 0 || (intActivePage == 10 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
            {
                // For types outside intThermostatDeviceType, this is the only place their
                // thermostats are read, on page 0 or 10.
                if (myCommonThermostat == null)
                    myCommonThermostat = new List<CommonThermostat>();

                if (ThermostatCount > 0)
                {
                    if (!readChannelEnable(0x07, 5, bytSubID, bytDevID, num1, num2, DeviceType))
                        return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(80);

            // Pages are 1-based and the flag array is 0-based. Page 0 (read everything) sets no
            // flag.
            if (intActivePage > 0)
                this.MyRead2UpFlags[intActivePage - 1] = true;

            return true;
        }

        #region  保存到上位机通道功能属性
        /// <summary>
        /// Writes the stored channel settings back to the device, group by group, in the same page
        /// scheme as readAllTypeChannel. It returns false on the first failed write or on any
        /// exception. Writes sent before a failure are not undone.
        /// </summary>
        public bool saveAllTypeChannel(int intActivePage, int DeviceType, byte bytSubID, byte bytDevID)
        {
            // The try covers every write. An exception, such as a NullReferenceException from a
            // null arayShortCut or an index error from a short infrared entry, becomes a false
            // return.
            try
            {
                #region 基本功能设置
                // A group whose list is null is skipped silently, so a page that was never read
                // writes nothing.
                if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    // Basic info is a single object written in one call, unlike the per-channel
                    // loops that follow.
                    if (myCommonBasicInfo != null)
                    {
                        if (!saveChannelPropertieValue(myCommonBasicInfo, bytSubID, bytDevID, DeviceType))
                            return false;
                    }
                }
                #endregion

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2);

                #region 基本功能设置  RS232
                // As on the read side, page 1 writes RS232 only for types in
                // intThirdPartyRS232DeviceType.
                if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(DeviceType)))
                {
                    if (myCommonRS232 != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonRS232.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonRS232[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            // This report is not scaled by the count, so entry 5 reports 15.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(3 * intChannelIndex);
                        }
                    }
                }
                #endregion

                #region 灯光面板
                if (intActivePage == 0 || (intActivePage == 2 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonLight != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonLight.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonLight[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(2 + 5 * intChannelIndex / myCommonLight.Count);
                        }
                    }
                }
                #endregion

                #region 窗帘面板
                if (intActivePage == 0 || (intActivePage == 3 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonCurtain != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonCurtain.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonCurtain[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(7 + 5 * intChannelIndex / myCommonCurtain.Count);
                        }
                    }
                }
                #endregion

                #region 按键面板
                if (intActivePage == 0 || (intActivePage == 4 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonButton != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonButton.Count; intChannelIndex++)
                        {
                            // Each button's own settings are written before its scene targets. A
                            // failed settings write returns before those targets are sent.
                            if (!saveChannelPropertieValue(myCommonButton[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            //&&  一键预案
                            #region 保存先放这里，用到的时候在解析

                            if (CsConst.isRestore)
                            {
                                // A button with null or empty Targets sends no 0xE002 record, for
                                // example a button that was never read in backup mode.
                                if (myCommonButton[intChannelIndex].Targets != null && myCommonButton[intChannelIndex].Targets.Count > 0)
                                {
                                    // Records go out in list order, which after a backup read is
                                    // ascending slot order.
                                    for (int i = 0; i < myCommonButton[intChannelIndex].Targets.Count; i++)
                                    {
                                        // Record layout: button ID, slot ID, target type, subnet,
                                        // device, then Param1 to Param4. This mirrors the offsets
                                        // taken from the 0xE000 reply.
                                        byte[] data = new byte[9];
                                        data[0] = myCommonButton[intChannelIndex].ID;
                                        // Byte 1 is the slot number stored in ct.ID when the
                                        // targets were read.
                                        data[1] = myCommonButton[intChannelIndex].Targets[i].ID;
                                        data[2] = myCommonButton[intChannelIndex].Targets[i].Type;
                                        data[3] = myCommonButton[intChannelIndex].Targets[i].SubnetID;
                                        data[4] = myCommonButton[intChannelIndex].Targets[i].DeviceID;
                                        data[5] = myCommonButton[intChannelIndex].Targets[i].Param1;
                                        data[6] = myCommonButton[intChannelIndex].Targets[i].Param2;
                                        data[7] = myCommonButton[intChannelIndex].Targets[i].Param3;
                                        data[8] = myCommonButton[intChannelIndex].Targets[i].Param4;

                                        // The reply must echo the button ID and slot ID to count
                                        // as the acknowledgement for this record.
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = data[0];
                                        CsConst.bytParam2 = data[1];

                                        // One 0xE002 request goes out per target, so a button with
                                        // 3 targets sends 3 records, each followed by the 50 ms
                                        // pause.
                                        if (CsConst.mySends.AddBufToSndList(data, 0xE002, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                                        {
                                            // This waits 50 ms between target writes before the
                                            // next send.
                                            HDLUDP.TimeBetwnNext(50);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                }
                            }

                            #endregion

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(12 + 5 * intChannelIndex / myCommonButton.Count);
                        }

                        #region 用到的时候解析

                        // The shortcut block is written once after all buttons, and only when
                        // restoring with isShowShortCut set.
                        if (CsConst.isRestore)
                        {
                            // This needs myCommonBasicInfo, which a read of page 0 or 1 creates.
                            // If it is still null, no shortcut block is sent.
                            if (myCommonBasicInfo != null)
                            {
                                if (myCommonBasicInfo.isShowShortCut)
                                {
                                    // Layout: large type, small type, ID, 0x0E, then the shortcut
                                    // bytes. An empty arayShortCut sends just the 4-byte header.
                                    byte[] data = new byte[4 + myCommonBasicInfo.arayShortCut.Length];
                                    // The first three bytes come from myCommonBasicInfo itself, so
                                    // the block uses whatever large type, small type and ID the
                                    // basic read stored.
                                    data[0] = myCommonBasicInfo.bytLargeType;
                                    data[1] = myCommonBasicInfo.byteSmalType;
                                    data[2] = myCommonBasicInfo.ID;
                                    data[3] = 0x0E;

                                    Array.Copy(myCommonBasicInfo.arayShortCut, 0, data, 4, myCommonBasicInfo.arayShortCut.Length);

                                    // A false return from SaveInfo stops before sensors, air
                                    // conditioning, heat, music and fresh air are written.
                                    if (!SaveInfo(myCommonBasicInfo, data, bytSubID, bytDevID))
                                        return false;
                                }
                            }
                        }

                        #endregion
                    }
                }
                #endregion

                #region 传感器面板
                // Sensors are also written for page 1 on the listed panel types, matching the read
                // side.
                if (intActivePage == 0 || (intActivePage == 5 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)) || (intActivePage == 1 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonSensor != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonSensor.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonSensor[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(17 + 5 * intChannelIndex / myCommonSensor.Count);
                        }
                    }
                }
                #endregion

                #region 空调面板
                if (intActivePage == 0 || (intActivePage == 6 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonAC != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonAC.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonAC[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(22 + 5 * intChannelIndex / myCommonAC.Count);
                        }
                    }
                    //&&  TorrivioMutiFunctionDeviceWithIRACSetting  控制红外列表
                    if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceWithIRACSetting.Contains(DeviceType))
                    {
                        if (CsConst.isRestore)
                        {
                            if (InfraredList != null)
                            {
                                if (InfraredList.Count > 0)
                                {
                                    for (int i = 0; i < InfraredList.Count; i++)
                                    {
                                        // Each entry is sent whole as the 0xE0F6 payload. An entry
                                        // shorter than 3 bytes throws on data[2], and the catch
                                        // turns that into false.
                                        byte[] data = InfraredList[i];

                                        // Entries whose byte 2 is 0 or 255 are not sent, but they
                                        // still advance the progress.
                                        if (data[2] == 0 || data[2] == 255)
                                        {//电器为空或者255不存储
                                        }
                                        else
                                        {
                                            // A failed send returns false at once, and earlier
                                            // infrared entries stay written.
                                            if (CsConst.mySends.AddBufToSndList(data, 0xE0F6, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                                            {
                                                HDLUDP.TimeBetwnNext(50);
                                            }
                                            else
                                                return false;
                                        }
                                        // Progress for the infrared entries runs from 35 to 44.
                                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                            CsConst.calculationWorker.ReportProgress(35 + 10 * i / InfraredList.Count);
                                    }
                                }
                            }
                        }
                    }

                    // Thermostat channels are saved under the air-conditioning page, so page 10
                    // has no save block of its own.
                    if (FourCunTouchPanleDeviceType.intThermostatDeviceType.Contains(DeviceType))
                    {
                        // This method writes thermostats only here, on page 0 or 6, and only for
                        // types in intThermostatDeviceType.
                        if (myCommonThermostat != null)
                        {
                            for (int intChannelIndex = 0; intChannelIndex < myCommonThermostat.Count; intChannelIndex++)
                            {
                                if (!saveChannelPropertieValue(myCommonThermostat[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                    return false;

                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(64 + 4 * intChannelIndex / myCommonThermostat.Count);
                            }
                        }

                    }
                }
                #endregion

                #region 地暖面板
                if (intActivePage == 0 || (intActivePage == 7 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonHeat != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonHeat.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonHeat[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(27 + 5 * intChannelIndex / myCommonHeat.Count);
                        }
                    }
                }
                #endregion

                #region 背景音乐面板
                if (intActivePage == 0 || (intActivePage == 8 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonMusic != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonMusic.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonMusic[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(32 + 5 * intChannelIndex / myCommonMusic.Count);
                        }
                    }
                }
                #endregion

                #region 新风系统面板
                // Fresh air is the last group written. No final progress is reported here, and
                // saveAdTouchPanleInfo reports 100 after a true return.
                if (intActivePage == 0 || (intActivePage == 9 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)))
                {
                    if (myCommonFreshAir != null)
                    {
                        for (int intChannelIndex = 0; intChannelIndex < myCommonFreshAir.Count; intChannelIndex++)
                        {
                            if (!saveChannelPropertieValue(myCommonFreshAir[intChannelIndex], bytSubID, bytDevID, DeviceType))
                                return false;

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(37 + 5 * intChannelIndex / myCommonFreshAir.Count);
                        }
                    }
                }

                #endregion
            }
            catch
            {
                // Any exception, whether from a send or from a buffer access, ends the save with
                // false. Writes already sent stay on the device.
                return false;
            }

            return true;
        }
        #endregion
    }
}
