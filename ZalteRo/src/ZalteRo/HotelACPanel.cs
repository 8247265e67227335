/*
 * Reads and writes the configuration of a hotel air-conditioning panel over the bus, one settings
 * page at a time. DownLoadHotelInformationFrmDevice sends read requests and copies each reply out
 * of the shared buffer CsConst.myReceiveTmp.myRevBuf into fields such as otherInfo, DLPAC, the
 * button arrays and PanelKey, then marks each finished page in MyRead2UpFlags.
 * UploadHotelPanelInfosToDevice sends those same fields back with write commands; in every
 * read/write pair shown, the write code is the read code plus two. ReadDefaultHotelInfo runs a
 * full download in backup mode and stores the result. The global flags CsConst.isBackUp and
 * CsConst.isRestore widen what is read and written, and progress goes to CsConst.calculationWorker
 * whenever it is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Panel = ZalteRo.PanelDevices.Panel;

namespace ZalteRo
{
    [Serializable]
    public partial class HotelACPanel:Panel
    {
        /// <summary>
        /// Fills this panel from the device during an offline backup, then records it as a backup
        /// entry. It does anything only when CsConst.MyEditMode is 0. The device type comes from
        /// the first CsConst.myOFFlineData entry whose intOFFlineDeviceIndex equals DIndex. If no
        /// entry matches, DeviceType stays 0, nothing is downloaded, and only the key targets are
        /// cleared.
        /// </summary>
        public void ReadDefaultHotelInfo()
        {
            if (CsConst.MyEditMode == 0)
            {
                int DeviceType = 0;
                // Linear search that stops at the first match, so if several offline entries share
                // the same index, only the earliest one supplies the type.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        DeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (DeviceType != 0)
                {
                    // Sets the global backup flag before downloading. The download reads the
                    // device remark only under this flag, reads every key rather than the
                    // num1..num2 range, and reads every key's targets and the infrared data.
                    // ReadDefaultHotelInfo does not reset the flag.
                    CsConst.isBackUp = true;
                    // Page 0 means all pages. The two zero range arguments are replaced by the
                    // full key range because isBackUp is set. The bool result is not checked, so a
                    // download that fails part-way is still handed to the backup store below.
                    DownLoadHotelInformationFrmDevice(DeviceType, DeviceName, 0, 0, 0);
                    // Hands this panel, with whatever the download managed to fill, to the shared
                    // backup collection under its name, index and device type.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, DeviceType);
                }
                if (PanelKey != null)
                {
                    // Every key gets a fresh empty target list once the backup entry has been
                    // added. This runs whether or not a download happened.
                    for (int i = 0; i < PanelKey.Count; i++)
                    {
                        PanelKey[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    }
                }
            }
        }
        /// <summary>
        /// Language selection for the panel. It is read from reply byte 25 of command 0xE476 and
        /// written as a one-byte payload with 0xE478. Both happen only for device types in
        /// mintHotelNewACDeviceType2.
        /// </summary>
        public byte LanguageIndex = 0;

        /// <summary>
        /// Writes the panel settings back to the device. intActivePage selects the section: 0 sends
        /// all of them, 1 general, 2 air conditioning, 3 button colours and sensitivity, 4 key
        /// modes, and 5 floor heating (which also resends the air-conditioning block). Each frame
        /// is queued with CsConst.mySends.AddBufToSndList. The method returns false at the first
        /// frame that fails, so frames sent before it stay applied on the device. It returns true
        /// once every selected section has been sent.
        /// </summary>
        public bool UploadHotelPanelInfosToDevice(int DeviceType, string DevName, int intActivePage)
        {
            // DevName must look like "subnet-device\remark". For example, "1-25\Room 101" gives
            // the remark "Room 101", SubnetID 1 and DeviceID 25. A name with no backslash throws
            // IndexOutOfRangeException here. byte.Parse below throws on text that is not a number
            // from 0 to 255.
            string strDyContent = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte SubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte DeviceID = byte.Parse(DevName.Split('-')[1].ToString());
            // Button count for the device type. It sizes the colour loop and the sensitivity
            // frame.
            int intButtonNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);

            // In restore mode the device remark is rewritten first, before any settings. If that
            // fails, the upload stops with nothing else sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(SubnetID, DeviceID, strDyContent, DeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }

            byte[] dBytes = null;
            // General page: the two light levels, then the backlight, goto and click settings,
            // then the language for types that support it.
            if(intActivePage == 0 || intActivePage == 1)
            {
                // An 11-byte payload in which only the first two bytes are set and the rest stay
                // zero.
                byte[] t = new byte[11];
                t[0] = Backlight;
                t[1] = Ledlight;
                if(CsConst.mySends.AddBufToSndList(t, 0xE012, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                // Progress is reported only while the worker exists and is busy. The numbers are
                // fixed milestones per step, not a computed fraction.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(1);
                // Types in mintHotelNewACDeviceType use the 6-byte 0xE13A frame, which includes
                // the goto page and goto time; byte 5 is left zero. If otherInfo is null for these
                // types, the frame is skipped and the upload continues.
                if( NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                {
                    if (otherInfo != null)
                    {
                        byte[] oif = new byte[6];
                        oif[0] = otherInfo.bytBacklightTime;
                        oif[1] = otherInfo.bytBacklight;
                        oif[2] = otherInfo.bytGotoPage;
                        oif[3] = otherInfo.bytGotoTime;
                        oif[4] = otherInfo.SoundClick;
                        if (CsConst.mySends.AddBufToSndList(oif, 0xE13A, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    // Other types send a 3-byte 0x191B frame with only the backlight time, the
                    // backlight and the click sound. This frame layout matches what the download
                    // reads back from reply bytes 25 to 27 of 0x1919.
                    dBytes = new byte[3];
                    dBytes[0] = otherInfo.bytBacklightTime;
                    dBytes[1] = otherInfo.bytBacklight;
                    dBytes[2] = otherInfo.SoundClick;
                    if (CsConst.mySends.AddBufToSndList(dBytes, 0x191B, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(2);
                if(NormalPanelDeviceTypeList.mintHotelNewACDeviceType2.Contains(DeviceType))
                {
                    dBytes = new byte[1];
                    dBytes[0] = LanguageIndex;
                    if (CsConst.mySends.AddBufToSndList(dBytes, 0xE478, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(10);
            // The air-conditioning block is also sent for page 5, because the floor-heating page
            // shares the temperature type and the temperature area with it.
            if (intActivePage == 0 || intActivePage == 2 || intActivePage == 5)
            {
                // With no DLPAC, the whole block is skipped and the upload still counts as
                // successful.
                if (DLPAC != null)
                {
                    byte[] MyBytes = new byte[1];
                    // bytTempType goes out alone here. It is sent again inside the
                    // temperature-area frame below.
                    MyBytes[0] = bytTempType;
                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0xE122, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(11);

                    MyBytes = new byte[1];
                    MyBytes[0] = DLPAC.bytSavePower;
                    // New AC types take a 2-byte frame that adds the wind byte after the
                    // power-saving byte. Other types get the single byte set just above.
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        MyBytes = new byte[2];
                        MyBytes[0] = DLPAC.bytSavePower;
                        MyBytes[1] = DLPAC.bytWind;
                    }
                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0x1911, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(12);

                    // The older layout has 7 bytes: six temperature-area bytes, then the
                    // temperature type at index 6.
                    MyBytes = new byte[7];
                    MyBytes[6] = bytTempType;
                    for (byte i = 0; i < 6; i++)
                        MyBytes[i] = DLPAC.bytTempArea[i];
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        // The new layout has 11 bytes: area bytes 0 to 5, the type at index 6,
                        // area bytes 6 and 7 at indexes 7 and 8, and a limit pair at 9 and 10.
                        // This matches the download, which takes area bytes 6 and 7 from reply
                        // offsets 32 and 33 and skips offset 31, the type's slot.
                        MyBytes = new byte[7 + 4];
                        for (byte i = 0; i < 6; i++)
                            MyBytes[i] = DLPAC.bytTempArea[i];
                        MyBytes[6] = bytTempType;
                        MyBytes[7] = DLPAC.bytTempArea[6];
                        MyBytes[8] = DLPAC.bytTempArea[7];
                        // The limit pair depends only on the temperature type. Type 0 writes 5 and
                        // 35; any other value writes 41 and 95.
                        if (MyBytes[6] == 0)
                        {
                            MyBytes[9] = 5;
                            MyBytes[10] = 35;
                        }
                        else
                        {
                            MyBytes[9] = 41;
                            MyBytes[10] = 95;
                        }
                    }
                    // Written as 0x1900 + 2, which equals 0x1902, the write counterpart of the
                    // 0x1900 read in the download.
                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0x1900 + 2, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(13);

                    // Wind list followed by mode list. Older types send 5 + 5 bytes; new AC types
                    // send 5 + 6 bytes, matching the six mode bytes the download stores. Both
                    // arrays must hold at least that many bytes, or Array.Copy throws.
                    MyBytes = new byte[10];
                    Array.Copy(DLPAC.bytAryWind, 0, MyBytes, 0, 5);
                    Array.Copy(DLPAC.bytAryMode, 0, MyBytes, 5, 5);
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        MyBytes = new byte[11];
                        Array.Copy(DLPAC.bytAryWind, 0, MyBytes, 0, 5);
                        Array.Copy(DLPAC.bytAryMode, 0, MyBytes, 5, 6);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(14);

                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0xE126, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(15);

                    // The sensor frame is 25 bytes, or 33 bytes for new AC types. Byte 0 is the
                    // sensor setting and the rest is sensor data.
                    MyBytes = new byte[25];
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        MyBytes = new byte[33];
                    }
                    MyBytes[0] = DLPAC.bytTempSensor;
                    // Sensor data is copied only when the setting is non-zero and TempSensors
                    // exists; otherwise bytes 1 onward stay zero. The copy takes Length - 1 bytes,
                    // so 24 or 32. The download always allocates 32, so both sizes fit.
                    if (MyBytes[0] != 0)
                        if (DLPAC.TempSensors != null)
                        {
                            Array.Copy(DLPAC.TempSensors, 0, MyBytes, 1, MyBytes.Length - 1);
                        }

                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0x1915, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(16);

                    MyBytes = new byte[1];
                    MyBytes[0] = DLPAC.bytSendIR;
                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0xE0F2, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(17);

                    MyBytes = new byte[1];
                    // Packs two nibbles into one byte: run mode in the high nibble, auto-control
                    // in the low one. For example, run mode 2 and auto-control 1 give 0x21, which
                    // is 33. A sum above 255 makes Convert.ToByte throw OverflowException. The
                    // download unpacks the same byte with >> 4 and & 0x0F.
                    MyBytes[0] = Convert.ToByte((DLPAC.bytRunMode << 4) + DLPAC.bytAutoControl);
                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0x1908, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(18);

                    // Frame layout: flag as 1 or 0, then the subnet and device of the broadcast
                    // device. When BrdDev is null, the address is sent as 0xFF, 0xFF.
                    MyBytes = new byte[3];
                    MyBytes[0] = Convert.ToByte(DLPAC.IsBrdTemp);
                    if (DLPAC.BrdDev != null)
                    {
                        MyBytes[1] = DLPAC.BrdDev.SubnetID;
                        MyBytes[2] = DLPAC.BrdDev.DeviceID;
                    }
                    else
                    {
                        MyBytes[1] = 0xff;
                        MyBytes[2] = 0xff;
                    }

                    if (CsConst.mySends.AddBufToSndList(MyBytes, 0xE0FA, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(19);

                    // The HVAC link frame is sent only when MyHVAC is set. Its order is enable
                    // flag, HVAC subnet, HVAC device, adjust value, AC number and AC type, which
                    // mirrors reply bytes 26 to 31 of 0xE0E4.
                    if (DLPAC.MyHVAC != null)
                    {
                        MyBytes = new byte[6];
                        MyBytes[0] = Convert.ToByte(DLPAC.IsEnable);
                        MyBytes[1] = DLPAC.MyHVAC.SubnetID;
                        MyBytes[2] = DLPAC.MyHVAC.DeviceID;
                        MyBytes[3] = DLPAC.AdjustValue;
                        MyBytes[4] = DLPAC.ACNo;
                        MyBytes[5] = DLPAC.ACType;
                        if (CsConst.mySends.AddBufToSndList(MyBytes, 0xE0E6, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(20);
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(20);
            // Button colour, balance, sensitivity and infrared data apply only to types in
            // mintHotelACDeviceTypeWithColor. Other types send nothing for this page.
            if (intActivePage == 0 || intActivePage == 3)
            {
                if (NormalPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(DeviceType))
                {
                    // One 7-byte frame per button: the 1-based button number, then its six colour
                    // bytes. For example, button 3 takes arayButtonColor[12..17]. The array must
                    // hold intButtonNumber * 6 bytes.
                    for (byte i = 1; i <= intButtonNumber; i++)
                    {
                        dBytes = new byte[7];
                        dBytes[0] = Convert.ToByte(i);
                        Array.Copy(arayButtonColor, (i - 1) * 6, dBytes, 1, 6);
                        if (CsConst.mySends.AddBufToSndList(dBytes, 0xE14E, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(21);

                    // Balance data is skipped in restore mode. Byte 0 of arayButtonBalance is a
                    // button count and the rest holds three bytes per button. For example, with
                    // count 4, the 12 bytes at indexes 1 to 12 are sent. A count of 0 sends
                    // nothing.
                    if (!CsConst.isRestore)
                    {
                        if (arayButtonBalance[0] > 0)
                        {
                            dBytes = new byte[arayButtonBalance[0] * 3];
                            Array.Copy(arayButtonBalance, 1, dBytes, 0, dBytes.Length);
                            if (CsConst.mySends.AddBufToSndList(dBytes, 0x199A, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                            CsConst.calculationWorker.ReportProgress(22);
                    }
                    // Sensitivity is written only for types outside mintHotelNewACDeviceType, the
                    // same set the download reads it for. Types in mintHotelNewACDeviceType3 send
                    // exactly 5 bytes; the rest send one byte per button.
                    if (!NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        dBytes = new byte[intButtonNumber];
                        if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(DeviceType))
                        {
                            dBytes = new byte[5];
                            Array.Copy(arayButtonSensitiVity, 0, dBytes, 0, dBytes.Length);
                        }
                        else
                        {
                            Array.Copy(arayButtonSensitiVity, 0, dBytes, 0, intButtonNumber);
                        }
                        if (CsConst.mySends.AddBufToSndList(dBytes, 0xE152, SubnetID, DeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(23);

                    // Infrared entries are sent only in restore mode, and only when DLPAC exists
                    // and is enabled. An entry whose byte 2 is 0 or 0xFF is skipped.
                    if (CsConst.isRestore)
                    {
                        if (InfraredList != null && InfraredList.Count > 0)
                            if (DLPAC != null && DLPAC.IsEnable == true)
                            {
                                for (int i = 0; i < InfraredList.Count; i++)
                                {
                                    dBytes = InfraredList[i];
                                    if (dBytes[2] != 0 && dBytes[2] != 0xff)
                                    {
                                        if (CsConst.mySends.AddBufToSndList(dBytes, 0xE0F6, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            // Infrared frames use a 50 interval instead of the 20
                                            // used by every other frame.
                                            HDLUDP.TimeBetwnNext(50);
                                        }
                                        else
                                            return false;
                                    }
                                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                                        CsConst.calculationWorker.ReportProgress(29+10 * i / InfraredList.Count);
                                }
                            }
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(30);

            if (intActivePage == 0 || intActivePage == 4)
            {
                if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(DeviceType))
                {
                    // The mode array is sized by PanelKey.Count and indexed by ID - 1, so key IDs
                    // must run from 1 to Count; any other ID throws IndexOutOfRangeException.
                    // PanelKey must not be null here.
                    arayKeyMode = new byte[PanelKey.Count];
                    foreach (RENVETOButton btn in PanelKey)
                    {
                        arayKeyMode[btn.ID - 1] = btn.Mode;
                        // Key targets go out only in restore mode, as one 9-byte frame per target.
                        // Targets whose Type is 0 or 0xFF are left out.
                        if (CsConst.isRestore)
                        {
                            if (btn.KeyTargets != null)
                            {
                                foreach (UVCMD.ControlTargets cms in btn.KeyTargets)
                                {
                                    if (cms.Type != 0 && cms.Type != 0xff)
                                    {
                                        byte[] t = new byte[9];
                                        t[0] = btn.ID;
                                        t[1] = cms.ID;
                                        t[2] = cms.Type;
                                        t[3] = cms.SubnetID;
                                        t[4] = cms.DeviceID;
                                        t[5] = cms.Param1;
                                        t[6] = cms.Param2;
                                        t[7] = cms.Param3;
                                        t[8] = cms.Param4;
                                        if (CsConst.mySends.AddBufToSndList(t, 0xE002, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                            return false;
                                    }
                                }
                            }
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                            CsConst.calculationWorker.ReportProgress(30 + btn.ID);
                    }
                    // All key modes go out in one frame after the per-key targets, in ID order.
                    if (CsConst.mySends.AddBufToSndList(arayKeyMode, 0xE00A, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(35);
                }
            }
            if (intActivePage == 0 || intActivePage == 5)
            {
                //地热
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceWithFloorHeating.Contains(DeviceType))
                {
                    // When no AC settings exist yet, a fresh ACSetting is created and the device's
                    // temperature range is read into local variables. Those variables are not used
                    // afterwards. A failed read stops the upload.
                    if (DLPAC == null)
                    {
                        DLPAC = new ACSetting();
                        byte minTemp = 5;
                        byte maxTemp = 35;
                        if (!DLPAC.ReadDLPACPTemperatureRange(SubnetID, DeviceID, DeviceType, ref minTemp, ref maxTemp, DevicestrIP))
                            return false;

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                            CsConst.calculationWorker.ReportProgress(96);
                    }
                    // Sends the floor-heating settings together with the shared temperature area
                    // and the temperature type. The upload fails if that call fails.
                    if (!DLPFH.UploadFloorheatingSettingToDevice(SubnetID, DeviceID, DeviceType, DLPAC.bytTempArea, bytTempType, DevicestrIP))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(97);
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(40);
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Reads the panel settings from the device into this object's fields, for the page chosen
        /// by intActivePage (0 reads all of them). num1 and num2 give a zero-based, half-open range
        /// of keys to read on page 4. Every request uses a null or small payload, and on success
        /// the values are copied from CsConst.myReceiveTmp.myRevBuf starting at offset 25. The
        /// method returns false at the first request that fails, leaving fields that were already
        /// read updated.
        /// </summary>
        public bool DownLoadHotelInformationFrmDevice(int DeviceType, string DevName, int intActivePage, int num1, int num2)
        {
            // DevName has the same "subnet-device\remark" form as in the upload. The remark part
            // is parsed but not used below.
            string strDyContent = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte SubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte DeviceID = byte.Parse(DevName.Split('-')[1].ToString());
            byte[] dBytes = null;
            int intButtonNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            // In backup mode, command 14 fetches 20 name bytes from reply offset 25. DeviceName is
            // then rebuilt as "subnet-device\name". For example, subnet 1 and device 25 give
            // "1-25\" followed by the decoded text.
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(dBytes, 14, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    byte[] tmpsss = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        tmpsss[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    DeviceName = SubnetID.ToString() + "-" + DeviceID.ToString() + "\\" + HDLPF.Byte2String(tmpsss);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }
            // The temperature type is read for pages 0, 1, 2 and 5, because the general, AC and
            // floor-heating uploads all send it.
            if (intActivePage == 0 || intActivePage == 1 || intActivePage ==2 || intActivePage == 5)
            {
                if (CsConst.mySends.AddBufToSndList(dBytes, 0xE120, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    bytTempType = CsConst.myReceiveTmp.myRevBuf[25];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                // otherInfo is replaced before the reads. If a read then fails, the new object is
                // left partly filled.
                otherInfo = new OtherInfo();
                if (CsConst.mySends.AddBufToSndList(dBytes, 0xE010, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    Backlight = CsConst.myReceiveTmp.myRevBuf[25];
                    Ledlight = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(1);
                // New AC types read five bytes (backlight time, backlight, goto page, goto time,
                // click) from 0xE138. Other types read three bytes from 0x1919, and their goto
                // fields stay at their defaults.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(dBytes, 0xE138, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        otherInfo.bytBacklightTime = CsConst.myReceiveTmp.myRevBuf[25];
                        otherInfo.bytBacklight = CsConst.myReceiveTmp.myRevBuf[26];
                        otherInfo.bytGotoPage = CsConst.myReceiveTmp.myRevBuf[27];
                        otherInfo.bytGotoTime = CsConst.myReceiveTmp.myRevBuf[28];
                        otherInfo.SoundClick = CsConst.myReceiveTmp.myRevBuf[29];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                else
                {
                    if (CsConst.mySends.AddBufToSndList(dBytes, 0x1919, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        otherInfo.bytBacklightTime = CsConst.myReceiveTmp.myRevBuf[25];
                        otherInfo.bytBacklight = CsConst.myReceiveTmp.myRevBuf[26];
                        otherInfo.SoundClick = CsConst.myReceiveTmp.myRevBuf[27];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(2);

                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType2.Contains(DeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0xE476, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        LanguageIndex = CsConst.myReceiveTmp.myRevBuf[25];
                    }
                    else
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(3);

                // Each MyRead2UpFlags entry is set only after its page has been read in full.
                // Index 0 is page 1 and index 4 is page 5, so a failed page leaves its flag as it
                // was.
                MyRead2UpFlags[0] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(10);
            if (intActivePage == 0 || intActivePage == 2)
            {
                // The AC object is rebuilt from scratch. BrdDev starts as "0-0" so it has a value
                // even before the 0xE0F8 reply overwrites it.
                DLPAC = new ACSetting();
                DLPAC.arayControl = new byte[10];
                DLPAC.BrdDev = new DeviceInfo("0-0");

                if (CsConst.mySends.AddBufToSndList(dBytes, 0xE0E4, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Byte 25 of this reply is skipped. The enable flag is true only when byte 26
                    // is exactly 1. Bytes 27 and 28 form the HVAC address in the same
                    // "subnet-device\remark" text form, with a blank remark.
                    DLPAC.IsEnable = CsConst.myReceiveTmp.myRevBuf[26] == 1 ? true : false;
                    DLPAC.MyHVAC = new DeviceInfo(CsConst.myReceiveTmp.myRevBuf[27] + "-" + CsConst.myReceiveTmp.myRevBuf[28] + "\\ ");
                    DLPAC.AdjustValue = CsConst.myReceiveTmp.myRevBuf[29];
                    DLPAC.ACNo = CsConst.myReceiveTmp.myRevBuf[30];
                    DLPAC.ACType = CsConst.myReceiveTmp.myRevBuf[31];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(11);

                if (CsConst.mySends.AddBufToSndList(dBytes, 0xE124, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    DLPAC.bytAryWind = new byte[5];
                    for (byte i = 0; i < 5; i++)
                    {
                        DLPAC.bytAryWind[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    // Six mode bytes are kept so that new AC types can send all six back. Older
                    // types send only the first five.
                    DLPAC.bytAryMode = new byte[6];
                    for (byte i = 0; i < 6; i++)
                    {
                        DLPAC.bytAryMode[i] = CsConst.myReceiveTmp.myRevBuf[30 + i];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(12);
                if (CsConst.mySends.AddBufToSndList(dBytes, 0x1900, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Eight area bytes: indexes 0 to 5 from reply offsets 25 to 30, and indexes 6
                    // and 7 from 32 and 33. Offset 31 is the slot the upload fills with the
                    // temperature type.
                    DLPAC.bytTempArea = new byte[8];
                    for (byte i = 0; i < 6; i++)
                    {
                        DLPAC.bytTempArea[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    DLPAC.bytTempArea[6] = CsConst.myReceiveTmp.myRevBuf[32];
                    DLPAC.bytTempArea[7] = CsConst.myReceiveTmp.myRevBuf[33];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(13);

                if (CsConst.mySends.AddBufToSndList(dBytes, 0x1913, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    DLPAC.bytTempSensor = CsConst.myReceiveTmp.myRevBuf[25];
                    // Always keeps 32 sensor bytes from offset 26. The upload then sends 24 or 32
                    // of them depending on device type.
                    DLPAC.TempSensors = new byte[32];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, DLPAC.TempSensors, 0, 32);

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(14);

                if (CsConst.mySends.AddBufToSndList(dBytes, 0x190F, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    DLPAC.bytSavePower = CsConst.myReceiveTmp.myRevBuf[25];
                    DLPAC.bytWind = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(15);

                if (CsConst.mySends.AddBufToSndList(null, 0xE0F0, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    DLPAC.bytSendIR = CsConst.myReceiveTmp.myRevBuf[25];
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(16);

                if (CsConst.mySends.AddBufToSndList(null, 0x1906, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Splits one byte into the run mode (high nibble) and auto-control (low
                    // nibble). For example, 0x21 gives 2 and 1.
                    DLPAC.bytRunMode = Convert.ToByte((CsConst.myReceiveTmp.myRevBuf[25] >> 4) & 0x0F);
                    DLPAC.bytAutoControl = Convert.ToByte(CsConst.myReceiveTmp.myRevBuf[25] & 0x0F);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(17);

                if (CsConst.mySends.AddBufToSndList(null, 0xE0EC, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Ten control bytes from offset 25 fill the array allocated as 10 bytes above.
                    for (int i = 0; i < 10; i++)
                    {
                        DLPAC.arayControl[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(18);

                if (CsConst.mySends.AddBufToSndList(null, 0xE0F8, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // The broadcast flag is true only when byte 25 equals 1. The device address
                    // comes from bytes 26 and 27.
                    if (CsConst.myReceiveTmp.myRevBuf[25] == 1)
                        DLPAC.IsBrdTemp = true;
                    else
                        DLPAC.IsBrdTemp = false;

                    DLPAC.BrdDev = new DeviceInfo(CsConst.myReceiveTmp.myRevBuf[26].ToString() + "-" + CsConst.myReceiveTmp.myRevBuf[27].ToString());

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(19);

                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(20);
            if (intActivePage == 0 || intActivePage == 3)
            {
                if (NormalPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(DeviceType))
                {
                    // Button arrays are rebuilt at full size. Balance gets one leading count byte
                    // plus three bytes per button; for example, 4 buttons give 13 bytes.
                    arayButtonSensitiVity = new byte[intButtonNumber];
                    arayButtonColor = new byte[intButtonNumber * 6];
                    arayButtonBalance = new byte[intButtonNumber * 3 + 1];
                    dBytes = null;
                    // Sensitivity is read only for types outside mintHotelNewACDeviceType. Types
                    // in mintHotelNewACDeviceType3 keep exactly 5 bytes, while the rest keep one
                    // per button.
                    if (!NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        if (CsConst.mySends.AddBufToSndList(dBytes, 0xE150, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(DeviceType))
                            {
                                arayButtonSensitiVity = new byte[5];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayButtonSensitiVity, 0, 5);
                            }
                            else
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayButtonSensitiVity, 0, intButtonNumber);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(21);

                    dBytes = new byte[1];
                    // One request per button number. Six colour bytes from reply offset 26 go into
                    // that button's slot; for example, button 2 fills indexes 6 to 11.
                    for (byte i = 1; i <= intButtonNumber; i++)
                    {
                        dBytes[0] = Convert.ToByte(i);
                        if (CsConst.mySends.AddBufToSndList(dBytes, 0xE14C, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayButtonColor, (i - 1) * 6, 6);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(22);
                    HDLUDP.TimeBetwnNext(10);
                    // Balance is read only for types outside mintHotelNewACDeviceType. If this
                    // request fails, the method does not return false; it continues with the
                    // balance array left zeroed.
                    if (!NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        dBytes = null;
                        if (CsConst.mySends.AddBufToSndList(dBytes, 0x1998, SubnetID, DeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            // Copies three bytes per button from offset 25 onward. Byte 0 is
                            // overwritten on each pass, so it ends as intButtonNumber. For
                            // example, with 3 buttons, reply bytes 25 to 33 fill indexes 1 to 9
                            // and byte 0 becomes 3, which is the count the upload relies on.
                            for (byte i = 1; i <= intButtonNumber; i++)
                            {
                                arayButtonBalance[0] = Convert.ToByte(i);
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + (i - 1) * 3, arayButtonBalance, (i - 1) * 3 + 1, 3);
                            }

                            HDLUDP.TimeBetwnNext(20);
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                        CsConst.calculationWorker.ReportProgress(23);

                    // Infrared data is read only for new AC types during a backup. A failed read
                    // stops the download.
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        if (CsConst.isBackUp)
                        {
                            if (!ReadInfrared(SubnetID, DeviceID, DeviceType, 0, 0, false, 50))
                                return false;
                        }
                    }
                }
                // Set once the colour page finishes, even for types outside the colour list, which
                // read nothing here.
                MyRead2UpFlags[2] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(30);
            if (intActivePage == 0 || intActivePage == 4)
            {

                if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(DeviceType))
                {
                    // Key modes are read for the button count of the device type, not for the
                    // current PanelKey size.
                    arayKeyMode = new byte[intButtonNumber];
                    if (CsConst.mySends.AddBufToSndList(dBytes, 0xE008, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        for (int i = 0; i < intButtonNumber; i++)
                        {
                            arayKeyMode[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    if (PanelKey == null)
                        PanelKey = new List<RENVETOButton>();

                    // In backup mode the caller's range is replaced by every key. Otherwise only
                    // keys num1 to num2 - 1 are read; for example, num1 2 and num2 4 read keys 3
                    // and 4.
                    if (CsConst.isBackUp)
                    {
                        num1 = 0;
                        num2 = intButtonNumber;
                    }
                    for (int i = num1; i < num2; i++)
                    {
                        RENVETOButton btn = new RENVETOButton();
                        bool Is_New_Button = true;
                        // An existing key with the same 1-based ID is reused, so references to it
                        // stay valid. Its fields and target list are still reset below. Only a key
                        // not found here is appended afterwards.
                        for (int j = 0; j < PanelKey.Count; j++)
                        {
                            if (PanelKey[j].ID == Convert.ToByte(i + 1))
                            {
                                Is_New_Button = false;
                                btn = PanelKey[j];
                                break;
                            }
                        }

                        btn.Remark = "";
                        btn.ID = (byte)(i + 1);
                        btn.Mode = arayKeyMode[i];
                        btn.byteLink = 0;
                        btn.bytMutex = 0;
                        btn.IsDimmer = 0;
                        btn.IsLEDON = 0;
                        btn.SaveDimmer = 0;
                        btn.KeyTargets = new List<UVCMD.ControlTargets>();
                        if (CsConst.isBackUp)
                        {
                            byte intCount = 1;
                            // Sets how many target slots to read for the key mode: 99 for modes 4,
                            // 5, 7 and 13, 98 for mode 11, 49 for modes 16 and 17, and 1 for every
                            // other mode.
                            switch (btn.Mode)
                            {
                                case 0:
                                    intCount = 1;
                                    break;
                                case 1:
                                case 2:
                                case 3:
                                case 6:
                                case 10:
                                    intCount = 1;
                                    break;
                                case 4:
                                case 5:
                                case 7:
                                case 13:
                                    intCount = 99;
                                    break;
                                case 11:
                                    intCount = 98;
                                    break;
                                case 16:
                                case 17:
                                    intCount = 49;
                                    break;
                            }
                            for (byte j = 1; j <= intCount; j++)
                            {
                                dBytes = new byte[2];
                                dBytes[0] = Convert.ToByte(btn.ID);
                                dBytes[1] = j;
                                // The key number and slot of each request are placed in CsConst,
                                // with the check flag on, while the request is pending. The flag
                                // is cleared after the request on both success and failure.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = dBytes[0];
                                CsConst.bytParam2 = dBytes[1];
                                if (CsConst.mySends.AddBufToSndList(dBytes, 0xE000, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    UVCMD.ControlTargets cms = new UVCMD.ControlTargets();
                                    cms.ID = j;
                                    // Reply bytes 27 to 33 hold the target's type, subnet, device
                                    // and four parameters. The slot number comes from the request,
                                    // not from the reply.
                                    cms.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    cms.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    cms.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    cms.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    cms.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    cms.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    cms.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    btn.KeyTargets.Add(cms);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }

                            // Mode 10 also reads slots 50 to 98 after its single first slot,
                            // giving 50 targets in all.
                            if (btn.Mode == 10)
                            {
                                for (byte j = 50; j <= 98; j++)
                                {
                                    dBytes = new byte[2];
                                    dBytes[0] = Convert.ToByte(btn.ID);
                                    dBytes[1] = j;
                                    if (CsConst.mySends.AddBufToSndList(dBytes, 0xE000, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                    {
                                        UVCMD.ControlTargets cms = new UVCMD.ControlTargets();
                                        cms.ID = j;
                                        cms.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                        cms.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                        cms.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                        cms.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                        cms.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                        cms.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                        cms.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                        btn.KeyTargets.Add(cms);
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        // New keys are added after their targets are read, so a failure partway
                        // through returns before the key is added.
                        if (Is_New_Button)
                            PanelKey.Add(btn);
                        // Reports 35 plus the zero-based key index.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                            CsConst.calculationWorker.ReportProgress(35 + i);
                    }
                }
                MyRead2UpFlags[3] = true;
            }
            if (intActivePage == 0 || intActivePage == 5)
            {
                //地热
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceWithFloorHeating.Contains(DeviceType))
                {
                    // Floor-heating settings are rebuilt each time. The temperature range is read
                    // straight into the new object's limits, and the area bytes it reads go into
                    // DLPAC.bytTempArea. DLPAC is created first if page 2 was not read in this
                    // call.
                    DLPFH = new FloorHeating();
                    if (DLPAC == null)
                        DLPAC = new ACSetting();
                    if (!DLPAC.ReadDLPACPTemperatureRange(SubnetID, DeviceID, DeviceType, ref DLPFH.minTemp, ref DLPFH.maxTemp, DevicestrIP))
                        return false;
                    if (!DLPFH.DownloadFloorheatingsettingFromDevice(SubnetID, DeviceID, DeviceType, ref DLPAC.bytTempArea, DevicestrIP))
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                    CsConst.calculationWorker.ReportProgress(98);

                MyRead2UpFlags[4] = true;
            }
            // Final fixed milestones. 40 is reported just before 100, so the reported values do
            // not rise steadily across the whole call.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(40);
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy == true)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
