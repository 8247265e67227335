/*
 * Reads and writes a panel device's backlight colours, backlight sleep settings, per-button ON/OFF
 * colours, touch sensitivity and a language byte, sending one request at a time through
 * HDLUDP.AddBufToSndList. Each method first checks DeviceType against static type lists and
 * returns true without sending anything when the feature does not apply. Read methods take values
 * from fixed offsets of the reply, fill the shared lists and fields (BackChannelLightColor,
 * ButtonColorInfoList, SensitivityList and the backlight fields) and clear the matching isSave
 * flags. Save methods send those values back: all of them for AllDeviceReadPage, otherwise only
 * entries whose flag is set. A failed request makes the method return false at once, so later
 * items are left unprocessed.
 */
using CommonUserControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
        /// <summary>
        /// Rebuilds BackChannelLightColor with one request per backlight channel and returns true
        /// when the type has no backlight colour.
        /// </summary>
        public bool ReadBacklightRGBInfo()
        {
            if (NormalPanelDeviceTypeList.minBacklightHasColorDeviceType.Contains(DeviceType))
            {
                byte maxNum = 0;
                // The channel count comes from the first list that contains the type. A type that
                // is in the colour list but in none of the three channel lists keeps maxNum 0, so
                // the list is cleared and nothing is read.
                if (NormalPanelDeviceTypeList.minBacklightWith1ChannelPanleDeviceType.Contains(DeviceType))
                    maxNum = 1;
                else if (NormalPanelDeviceTypeList.minBacklightWith2ChannelPanleDeviceType.Contains(DeviceType))
                    maxNum = 2;
                else if (NormalPanelDeviceTypeList.minBacklightWith4ChannelPanleDeviceType.Contains(DeviceType))
                    maxNum = 4;
                // The list is cleared before any reads, so a failure part way through leaves only
                // the channels read so far.
                BackChannelLightColor.Clear();
                for (byte i = 1; i <= maxNum; i++)
                {
                    // The request payload is just the 1-based channel number.
                    byte[] sndBuf = new byte[] { i };
                    // On success, sndBuf holds the reply and is indexed well past the one byte
                    // sent. The channel's colour is the three bytes at offsets 26 to 28.
                    if (HDLUDP.AddBufToSndList(ref sndBuf, 5522, SubnetID, DeviceID,
                                       false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        ButtonColorInfo button = new ButtonColorInfo();
                        button.LoopID = i;
                        // Color.FromArgb with three arguments gives a fully opaque colour, and the
                        // saves send only R, G and B.
                        button.BackChannelColor = Color.FromArgb(sndBuf[26], sndBuf[27], sndBuf[28]);
                        BackChannelLightColor.Add(button);
                        // Reads pause with 10 here, and the saves below pause with 50 after each
                        // write.
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes backlight channel colours. A full-device save sends every entry; any other page
        /// sends only entries flagged isSaveColor.
        /// </summary>
        public bool SaveBacklightRGBInfo(DeviceReadPageDefine PageIndex)
        {
            if (NormalPanelDeviceTypeList.minBacklightHasColorDeviceType.Contains(DeviceType))
            {
                for (byte ButtonIndex = 0; ButtonIndex < BackChannelLightColor.Count; ButtonIndex++)
                {
                    if (PageIndex == DeviceReadPageDefine.AllDeviceReadPage || true == BackChannelLightColor[ButtonIndex].isSaveColor)
                    {
                        // Four-byte payload: channel number, then R, G, B, the same order the read
                        // takes from offsets 26 to 28.
                        byte[] sndBuf = new byte[] { BackChannelLightColor[ButtonIndex].LoopID, BackChannelLightColor[ButtonIndex].BackChannelColor.R,
                            BackChannelLightColor[ButtonIndex].BackChannelColor.G, BackChannelLightColor[ButtonIndex].BackChannelColor.B};
                        // The channel number is also passed as the call's last argument, as the
                        // per-button reads below do.
                        if (HDLUDP.AddBufToSndList(ref sndBuf, 5520, SubnetID, DeviceID,
                                                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP,
                                                   this, true, sndBuf[0]))
                        {
                            // The flag is cleared per entry, so after a failure the entries
                            // already written are clean and the rest stay flagged.
                            BackChannelLightColor[ButtonIndex].isSaveColor = false;
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the backlight sleep mode, normal brightness and sleep delay in one request. Types
        /// without a delay-time setting are skipped.
        /// </summary>
        public bool ReadBacklightEcoInfo()
        {
            if (NormalPanelDeviceTypeList.minHasBacklightChannelPanleDeviceType.Contains(DeviceType)
               && !NormalPanelDeviceTypeList.minBacklightwithoutDelayTimeDeviceType.Contains(DeviceType))
            {
                byte[] sndBuf = null;
                if (HDLUDP.AddBufToSndList(ref sndBuf, 5526, SubnetID, DeviceID,
                                           false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // The three values come from consecutive reply bytes 25, 26 and 27.
                    BacklightSleeporNormal = sndBuf[25];
                    // Only 0 and 1 are kept; any larger value, for example 5, is stored as 0.
                    if (BacklightSleeporNormal > 1) BacklightSleeporNormal = 0;
                    BacklightNormalBrightness = sndBuf[26];
                    BacklightSleepDelay = sndBuf[27];
                    // When default settings are being read, the delay is forced to 10 whatever the
                    // device reported.
                    if (isReadDefaultConfig) BacklightSleepDelay = 10;
                    // Freshly read values match the device, so nothing is pending for the next
                    // save.
                    isSaveBackChannellightDelayInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the three backlight values if this is a full-device save or they were marked
        /// changed. The device-type condition matches the one in the read.
        /// </summary>
        public bool SaveBacklightEcoInfo(DeviceReadPageDefine PageIndex)
        {
            if (NormalPanelDeviceTypeList.minHasBacklightChannelPanleDeviceType.Contains(DeviceType)
               && !NormalPanelDeviceTypeList.minBacklightwithoutDelayTimeDeviceType.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllDeviceReadPage || true == isSaveBackChannellightDelayInfo)
                {
                    // Same order as the reply bytes 25 to 27 read in ReadBacklightEcoInfo.
                    byte[] sndBuf = new byte[] { BacklightSleeporNormal, BacklightNormalBrightness, BacklightSleepDelay };
                    if (HDLUDP.AddBufToSndList(ref sndBuf, 5524, SubnetID, DeviceID,
                                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP,
                                               this))
                    {
                        CommonFunction.TimeBetwnNext(50, this);
                        // The flag is cleared only after the write succeeds, so a failed write
                        // stays pending.
                        isSaveBackChannellightDelayInfo = false;
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads ON/OFF colours for each button into ButtonColorInfoList. One request is sent per
        /// button on most panels; on the colourful DLP panels one request is sent per page and
        /// covers all of that page's buttons.
        /// </summary>
        public bool ReadPanelButtonColor()
        {
            // Types not listed below keep int.MaxValue. The loop stops on the first failed
            // request or after button 255, the highest a byte counter can hold.
            int maxButtonID = int.MaxValue;
            // This is an else-if chain, so a type found in more than one list takes the count from
            // the first list that matches.
            if (NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(DeviceType))
                maxButtonID = 4;
            else if (NormalPanelDeviceTypeList.TorsatecTouchButtonPanelDeviceType.Contains(DeviceType))
            {
                maxButtonID = 6;
            }
            else if (NormalPanelDeviceTypeList.minBacklightWith1ChannelPanleDeviceType.Contains(DeviceType))
            {
                maxButtonID = 1;
            }
            else if (NormalPanelDeviceTypeList.mintSpecial3ButtonTouchPanleDeviceType.Contains(DeviceType))
            {
                maxButtonID = 3;
            }
            else if (DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType.Contains(DeviceType))
            {
                maxButtonID = 4;
            }
            else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3081.Contains(DeviceType)
                || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains(DeviceType) 
                || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3077.Contains(DeviceType))
            {
                maxButtonID = 3;
            }
            else if (HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3076.Contains(DeviceType) ||
                HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3078.Contains(DeviceType) ||
                HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3080.Contains(DeviceType))
            {
                maxButtonID = 3;
            }
            else if (HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3085.Contains(DeviceType)) // 四个按键
            {
                maxButtonID = 4;
            }

            // Colour is read for touch, round-button, colour hotel-AC, colour doorbell, colour
            // card-reader and the listed version panels, minus the two excluded lists. The save
            // uses the same set of conditions.
            if ((isTouchPanel || RoundButtonPanel
                || HotelACPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(DeviceType) 
                || (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor.Contains(DeviceType))
                || (HotelCardReaderDeviceTypeList.RENVETOHasColorSettingAndRGBDeviceType.Contains(DeviceType))
                || NormalPanelDeviceTypeList.PanelWelveTro21VersionDeviceTypeList.Contains(DeviceType))
                && !NormalPanelDeviceTypeList.IranSpeicalTouchButtonPanelDeviceType.Contains(DeviceType) 
                && !NormalPanelDeviceTypeList.NormalRoundButtonPanelWithoutColorDeviceType.Contains(DeviceType))
            {
                // RGB-mode panels use a different request code and a reply layout that carries a
                // colour mode byte.
                int sndcommand = 57676;
                if (NormalPanelDeviceTypeList.minWithRGBModePanelDeviceType.Contains(DeviceType))
                {
                    sndcommand = 13643;
                }

                // ButtonIndex is a byte, so with maxButtonID above 255 the loop ends when a read
                // fails or when the counter wraps past 255.
                for (byte ButtonIndex = 1; ButtonIndex <= maxButtonID; ButtonIndex++)
                {
                    // Once ButtonIndex passes 255 it wraps to 0, and 0 still passes the comparison
                    // with int.MaxValue; only this check ends the loop there.
                    if (ButtonIndex == 0) break;
                    byte[] sndBuf = new byte[] { ButtonIndex };
                    // The button number is sent as the payload and also passed as the call's last
                    // argument.
                    if (HDLUDP.AddBufToSndList(ref sndBuf, (ushort)sndcommand, SubnetID, DeviceID,
                                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP,
                                               this, true, sndBuf[0]))
                    {
                        // An existing entry with the same LoopID is updated in place, so there is
                        // one entry per button and edits held elsewhere on that object see the new
                        // values. Only unknown buttons are appended.
                        bool hasAdded = true;
                        ButtonColorInfo button = new ButtonColorInfo();
                        for (int i = 0; i < ButtonColorInfoList.Count; i++)
                        {
                            if (ButtonColorInfoList[i].LoopID == ButtonIndex)
                            {
                                button = ButtonColorInfoList[i];
                                hasAdded = false;
                                break;
                            }
                        }
                        button.LoopID = ButtonIndex;
                        if (NormalPanelDeviceTypeList.minWithRGBModePanelDeviceType.Contains(DeviceType))
                        {
                            // RGB-mode layout: mode at 26, ON colour at 27 to 29, OFF colour at 30
                            // to 32.
                            button.ColorMode = sndBuf[26];
                            button.ONColor = Color.FromArgb(sndBuf[27], sndBuf[28], sndBuf[29]);
                            button.OFFColor = Color.FromArgb(sndBuf[30], sndBuf[31], sndBuf[32]);
                        }
                        else if (HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(DeviceType))
                        {
                            button.ONColor = Color.FromArgb(sndBuf[26], sndBuf[27], sndBuf[28]);
                            // Hotel AC replies may end after the ON colour. The OFF colour is read
                            // only when byte 31 exists; otherwise the entry keeps the OFF colour
                            // it already had.
                            if (sndBuf.Length > 31)
                                button.OFFColor = Color.FromArgb(sndBuf[29], sndBuf[30], sndBuf[31]);
                        }
                        else
                        {
                            button.ONColor = Color.FromArgb(sndBuf[26], sndBuf[27], sndBuf[28]);
                            button.OFFColor = Color.FromArgb(sndBuf[29], sndBuf[30], sndBuf[31]);
                        }
                        // The light type is taken only when byte 32 exists: a value of 1 gives
                        // ColorType 1 and any other value gives 0.
                        if (NormalPanelDeviceTypeList.minPanelDeviceTypeWithLightTypeChange.Contains(DeviceType))
                        {
                            if (sndBuf.Length > 32)
                            {
                                if (sndBuf[32] == 1)
                                {
                                    button.ColorType = 1;
                                }
                                else
                                {
                                    button.ColorType = 0;
                                }
                            }
                        }
                        // Values just read match the device, so the entry is not pending for a
                        // save.
                        button.isSaveColor = false;
                        if (hasAdded)
                            ButtonColorInfoList.Add(button);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            else if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(DeviceType)
                && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(DeviceType))
            {
                // Page count is 7 by default, 9 for FZ and 1 for Zenrovia. The Zenrovia check
                // comes last, so a type in both lists gets 1.
                byte maxPageIndex = 7;
                if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
                {
                    maxPageIndex = 9;
                }
                if (DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType))
                {
                    maxPageIndex = 1;
                }

                for (byte PageIndex = 1; PageIndex <= maxPageIndex; PageIndex++)
                {
                    if (PageIndex == 0 && DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType))
                        continue;
                    byte[] sndBuf = new byte[] { PageIndex };
                    // One request per page. The page number is both the payload and the last
                    // argument.
                    if (HDLUDP.AddBufToSndList(ref sndBuf, 6540, SubnetID, DeviceID,
                                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP,
                                               this, true, sndBuf[0]))
                    {
                        // Buttons per page: up to index 8 by default, 6 for FZ and 4 for Zenrovia.
                        // Zenrovia is checked last, so it wins for a type in both lists.
                        byte maxButtonIndex = 8;
                        if (PageIndex == 0)
                            maxButtonIndex = 0;

                        if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
                        {
                            maxButtonIndex = 6;
                        }
                        if (DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType))
                        {
                            maxButtonIndex = 4;
                        }

                        // The range is inclusive, so plain colourful DLP panels read 9 buttons
                        // (0..8) per page; FZ reads 1..6 and Zenrovia 1..4, because index 0 is
                        // skipped for them below.
                        for (byte ButtonIndex = 0; ButtonIndex <= maxButtonIndex; ButtonIndex++)
                        {
                            if ((DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType)) && ButtonIndex == 0)
                                continue;
                            // Entries are matched on both PageID and LoopID, because the same
                            // button number repeats on every page.
                            bool hasAdded = true;
                            ButtonColorInfo button = new ButtonColorInfo();
                            button.PageID = PageIndex;
                            button.LoopID = ButtonIndex;
                            for (int i = 0; i < ButtonColorInfoList.Count; i++)
                            {
                                if (ButtonColorInfoList[i].PageID == PageIndex && ButtonColorInfoList[i].LoopID == ButtonIndex)
                                {
                                    button = ButtonColorInfoList[i];
                                    hasAdded = false;
                                    break;
                                }
                            }
                            // Each button takes six bytes starting at 26 + 6 × index. For example,
                            // button 3 gives an ON colour from bytes 44 to 46 and an OFF colour
                            // from 47 to 49.
                            button.ONColor = Color.FromArgb(sndBuf[26 + ButtonIndex * 6], sndBuf[27 + ButtonIndex * 6], sndBuf[28 + ButtonIndex * 6]);
                            button.OFFColor = Color.FromArgb(sndBuf[29 + ButtonIndex * 6], sndBuf[30 + ButtonIndex * 6], sndBuf[31 + ButtonIndex * 6]);
                            button.isSaveColor = false;
                            if (hasAdded)
                                ButtonColorInfoList.Add(button);
                        }
                        // The pause comes once per page request, not once per button.
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes button colours back to the device. The type checks match ReadPanelButtonColor, so
        /// the same panels use the same layouts in both directions.
        /// </summary>
        public bool SavePanelButtonColor(DeviceReadPageDefine PageIndex)
        {
            if ((isTouchPanel || RoundButtonPanel
                || HotelACPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(DeviceType)
                || NormalPanelDeviceTypeList.PanelWelveTro21VersionDeviceTypeList.Contains(DeviceType)
                || (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) && !DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor.Contains(DeviceType))
                || (HotelCardReaderDeviceTypeList.RENVETOHasColorSettingAndRGBDeviceType.Contains(DeviceType)))
                && !NormalPanelDeviceTypeList.IranSpeicalTouchButtonPanelDeviceType.Contains(DeviceType)
                && !NormalPanelDeviceTypeList.NormalRoundButtonPanelWithoutColorDeviceType.Contains(DeviceType))
            {
                // These write codes are the counterparts of the two read codes above. RGB-mode
                // panels again use the layout with a mode byte.
                int sndcommand = 57678;
                if (NormalPanelDeviceTypeList.minWithRGBModePanelDeviceType.Contains(DeviceType))
                {
                    sndcommand = 13641;
                }
                for (byte i = 0; i < ButtonColorInfoList.Count; i++)
                {
                    ButtonColorInfo button = ButtonColorInfoList[i];
                    // By default the payload is 7 bytes: the button number plus six colour bytes.
                    // RGB-mode types need an 8th byte for the mode, and light-type types need it
                    // for ColorType.
                    byte[] sndBuf = new byte[7];
                    if (NormalPanelDeviceTypeList.minWithRGBModePanelDeviceType.Contains(DeviceType))
                    {
                        sndBuf = new byte[8];
                    }
                    if (NormalPanelDeviceTypeList.minPanelDeviceTypeWithLightTypeChange.Contains(DeviceType))
                    {
                        sndBuf = new byte[8];
                    }
                    // A full-device save sends every entry; any other page sends only entries
                    // flagged isSaveColor.
                    if (PageIndex == DeviceReadPageDefine.AllDeviceReadPage || true == button.isSaveColor)
                    {
                        sndBuf[0] = button.LoopID;

                        if (NormalPanelDeviceTypeList.minPanelDeviceTypeWithLightTypeChange.Contains(DeviceType))
                        {
                            sndBuf[7] = button.ColorType;
                        }
                        if (NormalPanelDeviceTypeList.minWithRGBModePanelDeviceType.Contains(DeviceType))
                        {
                            // Byte order mirrors the RGB-mode read: mode, then the ON colour, then
                            // the OFF colour.
                            sndBuf[1] = button.ColorMode;
                            sndBuf[2] = button.ONColor.R;
                            sndBuf[3] = button.ONColor.G;
                            sndBuf[4] = button.ONColor.B;
                            sndBuf[5] = button.OFFColor.R;
                            sndBuf[6] = button.OFFColor.G;
                            sndBuf[7] = button.OFFColor.B;
                        }
                        else
                        {
                            // Byte order mirrors the plain read layout: ON R, G, B followed by OFF
                            // R, G, B.
                            sndBuf[1] = button.ONColor.R;
                            sndBuf[2] = button.ONColor.G;
                            sndBuf[3] = button.ONColor.B;
                            sndBuf[4] = button.OFFColor.R;
                            sndBuf[5] = button.OFFColor.G;
                            sndBuf[6] = button.OFFColor.B;
                        }
                        if (HDLUDP.AddBufToSndList(ref sndBuf, (ushort)sndcommand, SubnetID, DeviceID,
                                                   false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP,
                                                   this))
                        {
                            // The flag is cleared only after a successful write, so a failed entry
                            // and everything after it stay pending.
                            button.isSaveColor = false;
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                    }
                }
            }
            else if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(DeviceType)
                && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(DeviceType))
            {
                // Page counts repeat the read method's choices (7, FZ 9, Zenrovia 1), so a page is
                // written back in the same shape it was read.
                byte maxPageIndex = 7;
                if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
                {
                    maxPageIndex = 9;
                }
                if (DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(DeviceType))
                {
                    maxPageIndex = 1;
                }

                for (byte PageNo = 1; PageNo <= maxPageIndex; PageNo++)
                {
                    // A page is sent whole if this is a full-device save or any of its buttons is
                    // flagged. Unflagged buttons on that page are resent with their current
                    // values.
                    if (PageIndex == DeviceReadPageDefine.AllDeviceReadPage || ButtonColorInfoList.Where(p => p.PageID == PageNo && p.isSaveColor).Count() > 0)
                    {
                        // 55 bytes: the page number plus nine buttons of six colour bytes each,
                        // for indices 0 to 8.
                        byte[] sndBuf = new byte[8 * 6 + 7];

                        sndBuf[0] = PageNo;
                        // Button k occupies bytes 1 + 6k to 6 + 6k. For example, button 2 goes to
                        // bytes 13 to 18. Buttons with no entry, such as index 0 on FZ and
                        // Zenrovia pages, stay zero.
                        for (byte ButtonIndex = 0; ButtonIndex < 9; ButtonIndex++)
                        {
                            ButtonColorInfo buttonInfo = ButtonColorInfoList.Where(p => p.PageID == PageNo && p.LoopID == ButtonIndex).FirstOrDefault();
                            if (buttonInfo != null)
                            {
                                sndBuf[ButtonIndex * 6 + 1] = buttonInfo.ONColor.R;
                                sndBuf[ButtonIndex * 6 + 2] = buttonInfo.ONColor.G;
                                sndBuf[ButtonIndex * 6 + 3] = buttonInfo.ONColor.B;
                                sndBuf[ButtonIndex * 6 + 4] = buttonInfo.OFFColor.R;
                                sndBuf[ButtonIndex * 6 + 5] = buttonInfo.OFFColor.G;
                                sndBuf[ButtonIndex * 6 + 6] = buttonInfo.OFFColor.B;
                            }
                        }
                        if (HDLUDP.AddBufToSndList(ref sndBuf, 6542, SubnetID, DeviceID,
                                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP,
                                               this, true, sndBuf[0]))
                        {
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads per-button touch sensitivity into SensitivityList with a single request. The list
        /// is cleared first, so it ends up empty for types without the feature or after a failed
        /// read.
        /// </summary>
        public bool ReadTouchPanelSensitivity()
        {
            SensitivityList.Clear();
            if ((NormalPanelDeviceTypeList.NormalTouchButtonPanelDeviceType.Contains(DeviceType) &&
                !NormalPanelDeviceTypeList.WithoutTouchSensitivityDeviceType.Contains(DeviceType))
                || HotelACPanelDeviceTypeList.mintHotelACDeviceTypeWithSensitivity.Contains(DeviceType)
                || (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType) 
                && !DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor.Contains(DeviceType)
                && !DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutSensitivity.Contains(DeviceType))
                || (HotelCardReaderDeviceTypeList.RENVETOHasColorSettingAndRGBDeviceType.Contains(DeviceType)))
            {
                // The count starts at MaxKey and is narrowed by type. A type in the first list but
                // in none of its channel lists keeps MaxKey.
                byte maxNum = MaxKey;
                if (NormalPanelDeviceTypeList.TorsatecTouchButtonPanelDeviceType.Contains(DeviceType))
                {
                    if (NormalPanelDeviceTypeList.TorsatecTouchButtonPanelWith2ChannelDeviceType.Contains(DeviceType))
                        maxNum = 2;
                    else if (NormalPanelDeviceTypeList.TorsatecTouchButtonPanelWith4ChannelDeviceType.Contains(DeviceType))
                        maxNum = 4;
                    else if (NormalPanelDeviceTypeList.TorsatecTouchButtonPanelWith6ChannelDeviceType.Contains(DeviceType))
                        maxNum = 6;
                }
                else if (HotelACPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(DeviceType))
                {
                    maxNum = 5;
                }
                else if (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType))
                {
                    maxNum = MaxKey;
                    if (DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType.Contains(DeviceType))
                        maxNum = 4;
                    else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3081.Contains(DeviceType)
                        || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains(DeviceType)
                        || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3077.Contains(DeviceType))
                    {
                        maxNum = 3;
                    }
                }
                else if (HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DeviceType))
                {
                    if (HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3076.Contains(DeviceType) ||
                        HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3078.Contains(DeviceType) ||
                        HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3080.Contains(DeviceType))
                    {
                        maxNum = 3;
                    }
                    else if (HotelCardReaderDeviceTypeList.CardReaderSpecialDevice3085.Contains(DeviceType))
                    {
                        maxNum = 4;
                    }
                }

                byte[] sndBuf = null;
                if (HDLUDP.AddBufToSndList(ref sndBuf, 57680, SubnetID, DeviceID,
                                           false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Values start at reply byte 25, one per button.
                    for (int ButtonIndex = 0; ButtonIndex < maxNum; ButtonIndex++)
                    {
                        if (isReadDefaultConfig)
                            SensitivityList.Add(80);  //触摸屏默认灵敏度80
                        else
                        {
                            // Values are added only while the reply is long enough, so the list
                            // can be shorter than maxNum. For example, with maxNum 4 and a 27-byte
                            // reply, only bytes 25 and 26 are added.
                            if (sndBuf.Length > 25 + ButtonIndex)
                                SensitivityList.Add(sndBuf[25 + ButtonIndex]);
                        }
                    }
                    // Freshly read values match the device, so nothing is pending for a save.
                    isSaveSensitivity = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes SensitivityList back with the same eligibility test as the read. It runs for a
        /// full-device save or when isSaveSensitivity is set.
        /// </summary>
        public bool SaveTouchPanelSensitivity(DeviceReadPageDefine PageIndex)
        {
            if ((NormalPanelDeviceTypeList.NormalTouchButtonPanelDeviceType.Contains(DeviceType) &&
                !NormalPanelDeviceTypeList.WithoutTouchSensitivityDeviceType.Contains(DeviceType))
                || HotelACPanelDeviceTypeList.mintHotelACDeviceTypeWithSensitivity.Contains(DeviceType)
                || (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DeviceType)
                && !DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor.Contains(DeviceType)
                && !DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutSensitivity.Contains(DeviceType))
                || (HotelCardReaderDeviceTypeList.RENVETOHasColorSettingAndRGBDeviceType.Contains(DeviceType)))
            {
                if (PageIndex == DeviceReadPageDefine.AllDeviceReadPage || isSaveSensitivity)
                {
                    // The payload is the list exactly as it stands, one byte per button in order.
                    // Its length is whatever the last read or edit left, and an empty list sends
                    // an empty payload.
                    byte[] sndBuf = new byte[SensitivityList.Count];
                    SensitivityList.CopyTo(sndBuf, 0);
                    // The flag is cleared only when the device answers; otherwise false is
                    // returned.
                    if (!HDLUDP.AddBufToSndList(ref sndBuf, 57682, SubnetID, DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        return false;
                    isSaveSensitivity = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a single language byte from reply offset 25 into FZLanguageChoose for FZ DLP and
        /// hotel AC types, then clears the pending flag.
        /// </summary>
        public bool ReadFZPanelLanguage()
        {
            if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType) || (HotelACPanelDeviceTypeList.mintHotelACDeviceType.Contains(DeviceType)))
            {
                byte[] sndBuf = null;
                if (HDLUDP.AddBufToSndList(ref sndBuf, 58486, SubnetID, DeviceID,
                                           false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    FZLanguageChoose = sndBuf[25];
                    isSaveFZLanguageChoose = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }
    }
}
