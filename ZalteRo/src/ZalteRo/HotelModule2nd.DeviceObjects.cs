/*
 * Reads and writes the configuration of a hotel host device through a request/reply exchange. Each
 * method builds a small payload and passes it, with an operation code and the target subnet and
 * device IDs, to CsConst.mySends.AddBufToSndList. When that call returns true, the method copies
 * bytes at fixed offsets from the shared reply buffer CsConst.myReceiveTmp.myRevBuf into this
 * object's collections (MSKeys, Channels, Acs, Fhs, DimmersAndRelays, Fans, Curtains, PIRSensors
 * and the single door sensor and card reader). A method returns false at the first failed
 * exchange, and items already read or written stay as they are. Most methods pause with
 * HDLUDP.TimeBetwnNext between requests, and several report progress to CsConst.calculationWorker
 * while it is busy.
 */
namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class HotelModule2nd : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Reads one byte per key into a new array sized to MSKeys.Count, in four paged requests
        /// with operation 0xd230. The ref argument is replaced, not filled, so anything the caller
        /// passed in is dropped. Pages 0xa2, 0xa3 and 0xa4 each cover 60 keys, starting at key 0,
        /// 60 and 120. Page 0xa5 starts at key 180 and covers 28 keys, or 31 when
        /// this.intDeviceType is in the 51-channel host list. Returns false as soon as a page
        /// fails, leaving later entries at zero.
        /// </summary>
        public bool ReadButtonDimDirectionFrmDeviceToBuf(byte bytSubID, byte bytDevID, ref byte[] arayKeyDim)
        {
            arayKeyDim = new byte[MSKeys.Count];
            // The loop runs through pages 0xa2 to 0xa5 inclusive. The byte counter reaches 0xa6
            // and stops, so it cannot wrap around.
            for (byte b = 0xa2; b <= 0xa5; b = (byte) (b + 1))
            {
                // num is how many keys the page holds and num2 is the index of its first key. Both
                // are set by the switch below, and each request payload is just the page number.
                int num = 60;
                byte num2 = 0;
                byte[] strPacket = new byte[] { b };
                switch (b)
                {
                    case 0xa2:
                        num2 = 0;
                        num = 60;
                        break;

                    case 0xa3:
                        num2 = 60;
                        num = 60;
                        break;

                    case 0xa4:
                        num2 = 120;
                        num = 60;
                        break;

                    case 0xa5:
                    {
                        num2 = 180;
                        num = 0x1c;
                        // The count for the last page depends on the device type. This gives 180 +
                        // 28 = 208 keys in total, or 180 + 31 = 211 for the listed device types.
                        if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(this.intDeviceType))
                        {
                            num = 0x1f;
                        }
                        break;
                    }
                }
                // The wireless flag passed here is the literal false, unlike the other methods,
                // which test the device type. The subnet and device come from the parameters
                // rather than the fields of the same names.
                if (CsConst.mySends.AddBufToSndList(strPacket, 0xd230, bytSubID, bytDevID, false, true, true, false, this.DevicestrIP, 0))
                {
                    // The loop is also bounded by the array length, so reply bytes beyond
                    // MSKeys.Count are ignored. For example, with 200 keys, page 0xa5 copies only
                    // indices 180 to 199.
                    for (int i = num2; (i < (num2 + num)) && (i < arayKeyDim.Length); i++)
                    {
                        // The key data starts at reply byte 0x1b (27). Key i on a page maps to
                        // byte 27 + (i - first key). For example, key 65 on page 0xa3 is read from
                        // byte 27 + 5 = 32.
                        arayKeyDim[i] = CsConst.myReceiveTmp.myRevBuf[0x1b + (i - num2)];
                    }
                    HDLUDP.TimeBetwnNext(20);
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the control targets of one key, either its on list or its off list, with one
        /// request per target using operation 0xd21c. The key's Mode decides how many slots to ask
        /// for: modes 0, 4, 5, 6, 9, 10 and 11 get 20 slots, and any other mode gets 1. Each reply
        /// becomes a ControlTargets entry added to the chosen list. Returns false on a failed
        /// exchange or on any exception, including a DryId that is out of range for MSKeys.
        /// </summary>
        public bool ReadDryCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte DryId, byte DryOnOrOffStatus, bool isBreak)
        {
            try
            {
                byte num;
                // The two groups of cases give the same count of 20. Only the default case
                // differs.
                switch (this.MSKeys[DryId].Mode)
                {
                    case 0:
                    case 9:
                    case 10:
                    case 11:
                        num = 20;
                        break;

                    case 4:
                    case 5:
                    case 6:
                        num = 20;
                        break;

                    default:
                        num = 1;
                        break;
                }
                // The payload is [DryId, on/off state, zero-based slot].
                byte[] packet = new byte[3];
                packet[0] = DryId;
                packet[1] = DryOnOrOffStatus;
                // The chosen list is replaced before any request is sent. A failure part way
                // through therefore leaves a list holding only the targets read so far, and the
                // old list is lost.
                if (DryOnOrOffStatus == 0)
                {
                    this.MSKeys[DryId].KeyOffTargets = new List<UVCMD.ControlTargets>();
                }
                else
                {
                    this.MSKeys[DryId].KeyTargets = new List<UVCMD.ControlTargets>();
                }
                // The counter runs from 1 to num. It becomes the target ID, which is 1-based,
                // while the slot byte sent is i - 1. For example, with 20 slots the requests ask
                // for slots 0 to 19 and the IDs are 1 to 20.
                for (byte i = 1; i <= num; i = (byte) (i + 1))
                {
                    // If the caller passes isBreak as true, no request is sent. The list stays
                    // empty and the method returns true. Inside the loop, isBreak is set by the
                    // invalid-target check below and stops the loop at the next pass.
                    if (isBreak)
                    {
                        break;
                    }
                    packet[2] = Convert.ToByte(i - 1);
                    // The three payload bytes are copied into the shared parameter fields while
                    // IsCheckParam3 is set. The flag is cleared after every exchange, on failure
                    // and in the catch, so it does not stay set for later sends.
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = packet[0];
                    CsConst.bytParam2 = packet[1];
                    CsConst.bytParam3 = packet[2];
                    if (CsConst.mySends.AddBufToSndList(packet, 0xd21c, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                    {
                        // The reply layout is: target type at byte 0x1d (29), subnet at 30, device
                        // at 31, and Param1 to Param4 at bytes 32 to 35.
                        UVCMD.ControlTargets item = new UVCMD.ControlTargets {
                            ID = i,
                            Type = CsConst.myReceiveTmp.myRevBuf[0x1d],
                            SubnetID = CsConst.myReceiveTmp.myRevBuf[30],
                            DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1f],
                            Param1 = CsConst.myReceiveTmp.myRevBuf[0x20],
                            Param2 = CsConst.myReceiveTmp.myRevBuf[0x21],
                            Param3 = CsConst.myReceiveTmp.myRevBuf[0x22],
                            Param4 = CsConst.myReceiveTmp.myRevBuf[0x23]
                        };
                        HDLUDP.TimeBetwnNext(20);
                        // This check runs only when CsConst.isCheckInvalidTargetsCount is on. The
                        // target that trips it is still added to the list before the loop stops.
                        if (CsConst.isCheckInvalidTargetsCount && RENVETOSysPF.IfNReadThreeInvalidCommands(item.Type))
                        {
                            isBreak = true;
                        }
                        if (DryOnOrOffStatus == 0)
                        {
                            this.MSKeys[DryId].KeyOffTargets.Add(item);
                        }
                        else
                        {
                            this.MSKeys[DryId].KeyTargets.Add(item);
                        }
                    }
                    else
                    {
                        CsConst.IsCheckParam3 = false;
                        return false;
                    }
                    CsConst.IsCheckParam3 = false;
                }
            }
            catch
            {
                CsConst.IsCheckParam3 = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the type of each channel from 1 to iChannelCount using operation 0x8016, with the
        /// 1-based channel number as the only payload byte. The reply byte 0x1a (26) becomes
        /// Channels[i - 1].ChannelType, so Channels must hold at least iChannelCount entries.
        /// Returns false at the first failed channel.
        /// </summary>
        public bool ReadEachChannelType()
        {
            for (int i = 1; i <= this.iChannelCount; i++)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { Convert.ToByte(i) }, 0x8016, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.Channels[i - 1].ChannelType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                // Progress is the channel number times 2. For example, channel 10 reports 20.
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(i * 2);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes channel types using operation 0x8014 with the payload [channel number, type]. It
        /// sends only channels flagged isSaveChannelValue, or every channel while CsConst.isRestore
        /// is set. A successful write clears the channel's flag, so a retry after a failure sends
        /// only the channels not yet written.
        /// </summary>
        public bool SetChannelType()
        {
            for (int i = 1; i <= this.Channels.Count; i++)
            {
                if (this.Channels[i - 1].isSaveChannelValue || CsConst.isRestore)
                {
                    if (CsConst.mySends.AddBufToSndList(new byte[] { Convert.ToByte(i), this.Channels[i - 1].ChannelType }, 0x8014, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                    {
                        HDLUDP.TimeBetwnNext(20);
                        this.Channels[i - 1].isSaveChannelValue = false;
                    }
                    else
                    {
                        return false;
                    }
                    // Progress is reported only for channels actually sent, as (channel number -
                    // 1) × 3. For example, channel 5 reports 12.
                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                    {
                        CsConst.calculationWorker.ReportProgress((i - 1) * 3);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads each air-conditioner entry using operation 0x8012 with the payload [1, 1, 1-based
        /// index]. The other Read methods in this file use the same request and reply header and
        /// change only the first byte. The header gives the small type at byte 0x1a, Enable when
        /// byte 0x1c equals 1, and a 20-byte remark from byte 0x1d (29 to 48) decoded by
        /// HDLPF.Byte2String. Type-specific fields start at byte 0x31 (49).
        /// </summary>
        public bool ReadAcs()
        {
            for (int i = 0; i < this.Acs.Count; i++)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { 1, 1, Convert.ToByte(i + 1) }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.Acs[i].iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.Acs[i].Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                    byte[] dest = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                    this.Acs[i].Remark = HDLPF.Byte2String(dest);
                    // Small types 1 to 8 each fill a different sub-object from byte 49 onward. Any
                    // other value updates only the header fields.
                    if (this.Acs[i].iDeviceSmallType == 1)
                    {
                        // For small types 1 to 4, bytes 49 to 51 are the high, medium and low wind
                        // channels. The layouts differ only in what follows, so small type 4
                        // reaches byte 0x39 (57).
                        this.Acs[i].TPAC1.HighWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Acs[i].TPAC1.MediumWindChannelNo = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Acs[i].TPAC1.LowWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Acs[i].TPAC1.OpenAndCloseChannelNo = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Acs[i].TPAC1.SwitchDelay = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.Acs[i].TPAC1.Speeddelay = CsConst.myReceiveTmp.myRevBuf[0x36];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 2)
                    {
                        this.Acs[i].TPAC2.HighWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Acs[i].TPAC2.MediumWindChannelNo = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Acs[i].TPAC2.LowWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Acs[i].TPAC2.OpenChannelNo = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Acs[i].TPAC2.CloseChannelNo = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.Acs[i].TPAC2.SwitchDelay = CsConst.myReceiveTmp.myRevBuf[0x36];
                        this.Acs[i].TPAC2.Speeddelay = CsConst.myReceiveTmp.myRevBuf[0x37];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 3)
                    {
                        this.Acs[i].FPAC1.HighWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Acs[i].FPAC1.MediumWindChannelNo = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Acs[i].FPAC1.LowWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Acs[i].FPAC1.ColdValveChannelNo = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Acs[i].FPAC1.HotValveChannelNo = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.Acs[i].FPAC1.SwitchDelay = CsConst.myReceiveTmp.myRevBuf[0x36];
                        this.Acs[i].FPAC1.Speeddelay = CsConst.myReceiveTmp.myRevBuf[0x37];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 4)
                    {
                        this.Acs[i].FPAC2.HighWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Acs[i].FPAC2.MediumWindChannelNo = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Acs[i].FPAC2.LowWindChannelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Acs[i].FPAC2.ColdValveOpenChannelNo = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Acs[i].FPAC2.ColdValveCloseChannelNo = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.Acs[i].FPAC2.HotValveOpenChannelNo = CsConst.myReceiveTmp.myRevBuf[0x36];
                        this.Acs[i].FPAC2.HotValveCloseChannelNo = CsConst.myReceiveTmp.myRevBuf[0x37];
                        this.Acs[i].FPAC2.SwitchDelay = CsConst.myReceiveTmp.myRevBuf[0x38];
                        this.Acs[i].FPAC2.Speeddelay = CsConst.myReceiveTmp.myRevBuf[0x39];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 5)
                    {
                        // Small type 5 takes a subnet, device, AC number and query interval from
                        // bytes 49 to 52.
                        this.Acs[i].ExternalAc.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Acs[i].ExternalAc.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Acs[i].ExternalAc.acNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Acs[i].ExternalAc.QueryInterval = CsConst.myReceiveTmp.myRevBuf[0x34];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 6)
                    {
                        this.Acs[i].iRACC.sIP = CsConst.myReceiveTmp.myRevBuf[0x31]+"."+ CsConst.myReceiveTmp.myRevBuf[50] + "." + CsConst.myReceiveTmp.myRevBuf[0x33] + "." + CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Acs[i].iRACC.subnetID = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.Acs[i].iRACC.deviceID = CsConst.myReceiveTmp.myRevBuf[0x36];
                        this.Acs[i].iRACC.acNo = CsConst.myReceiveTmp.myRevBuf[0x37];
                        this.Acs[i].iRACC.QueryInterval = CsConst.myReceiveTmp.myRevBuf[0x38];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 7)
                    {
                        this.Acs[i].ac485.add1 = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Acs[i].ac485.add2 = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Acs[i].ac485.port = CsConst.myReceiveTmp.myRevBuf[0x33];
                    }
                    else if (this.Acs[i].iDeviceSmallType == 8)
                    {
                        this.Acs[i].irac.iracno = CsConst.myReceiveTmp.myRevBuf[0x31];
                    }
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    // Progress is 50 + index × 7. For example, index 3 reports 71.
                    CsConst.calculationWorker.ReportProgress(50 + (i * 7));
                }
            }
            return true;
        }

        /// <summary>
        /// Reads each floor-heating entry with first payload byte 10, using the same header as
        /// ReadAcs. Small type 1 fills InternalFh from bytes 49 to 56. Small type 2 fills
        /// ExternalFh from bytes 49 to 52. Any other type keeps only the header. Pauses 10 ms after
        /// every entry.
        /// </summary>
        public bool ReadFhs()
        {
            for (int i = 0; i < this.Fhs.Count; i++)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { 10, 1, Convert.ToByte(i + 1) }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.Fhs[i].iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.Fhs[i].Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                    byte[] dest = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                    this.Fhs[i].Remark = HDLPF.Byte2String(dest);
                    if (this.Fhs[i].iDeviceSmallType == 1)
                    {
                        this.Fhs[i].InternalFh.CoolingOrHeatingChannelNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Fhs[i].InternalFh.SwitchChannelNo = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Fhs[i].InternalFh.NormalModeChannelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Fhs[i].InternalFh.NightModeChannelNo = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Fhs[i].InternalFh.OutModeChannelNo = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.Fhs[i].InternalFh.DayModeChannelNo = CsConst.myReceiveTmp.myRevBuf[0x36];
                        this.Fhs[i].InternalFh.SwitchDelay = CsConst.myReceiveTmp.myRevBuf[0x37];
                        this.Fhs[i].InternalFh.Modedelay = CsConst.myReceiveTmp.myRevBuf[0x38];
                    }
                    else if (this.Fhs[i].iDeviceSmallType == 2)
                    {
                        this.Fhs[i].ExternalFh.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Fhs[i].ExternalFh.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Fhs[i].ExternalFh.fhNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Fhs[i].ExternalFh.QueryInterval = CsConst.myReceiveTmp.myRevBuf[0x34];
                    }
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(50 + (i * 7));
                }
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }

        /// <summary>
        /// Reads each dimmer or relay entry with first payload byte 4. It sets
        /// IsCheckParam1andParam3 with bytParam1 = 4 and bytParam3 = the 1-based index while the
        /// request is made, and clears the flag on both success and failure.
        /// </summary>
        public bool ReadDimmerAndRelays()
        {
            for (int i = 0; i < this.DimmersAndRelays.Count; i++)
            {
                CsConst.IsCheckParam1andParam3 = true;
                CsConst.bytParam1 = 4;
                CsConst.bytParam3 = Convert.ToByte(i + 1);
                if (CsConst.mySends.AddBufToSndList(new byte[] { 4, 1, Convert.ToByte(i + 1) }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.DimmersAndRelays[i].iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.DimmersAndRelays[i].Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                    byte[] dest = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                    this.DimmersAndRelays[i].Remark = HDLPF.Byte2String(dest);
                    // Small type 1 fills iRelay, 2 fills eRelay, 3 fills iDimmer and 4 fills
                    // eDimmer. The layout from byte 49 differs for each type.
                    if (this.DimmersAndRelays[i].iDeviceSmallType == 1)
                    {
                        this.DimmersAndRelays[i].iRelay.OpenDelay = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.DimmersAndRelays[i].iRelay.CloseDelay = CsConst.myReceiveTmp.myRevBuf[50];
                        // For the internal relay and the internal dimmer, the channel number from
                        // byte 51 is kept only when the entry is enabled. Otherwise it is stored
                        // as 0. The external types keep byte 51 regardless of Enable.
                        if (this.DimmersAndRelays[i].Enable)
                        {
                            this.DimmersAndRelays[i].iRelay.channelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        }
                        else
                        {
                            this.DimmersAndRelays[i].iRelay.channelNo = 0;
                        }
                    }
                    else if (this.DimmersAndRelays[i].iDeviceSmallType == 2)
                    {
                        this.DimmersAndRelays[i].eRelay.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.DimmersAndRelays[i].eRelay.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        this.DimmersAndRelays[i].eRelay.channelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.DimmersAndRelays[i].eRelay.OpenDelay = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.DimmersAndRelays[i].eRelay.CloseDelay = CsConst.myReceiveTmp.myRevBuf[0x35];
                    }
                    else if (this.DimmersAndRelays[i].iDeviceSmallType == 3)
                    {
                        this.DimmersAndRelays[i].iDimmer.MinLevel = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.DimmersAndRelays[i].iDimmer.MaxLevel = CsConst.myReceiveTmp.myRevBuf[50];
                        if (this.DimmersAndRelays[i].Enable)
                        {
                            this.DimmersAndRelays[i].iDimmer.channelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        }
                        else
                        {
                            this.DimmersAndRelays[i].iDimmer.channelNo = 0;
                        }
                        this.DimmersAndRelays[i].iDimmer.OutputType = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.DimmersAndRelays[i].iDimmer.OpenDelay = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.DimmersAndRelays[i].iDimmer.CloseDelay = CsConst.myReceiveTmp.myRevBuf[0x36];
                    }
                    else if (this.DimmersAndRelays[i].iDeviceSmallType == 4)
                    {
                        this.DimmersAndRelays[i].eDimmer.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.DimmersAndRelays[i].eDimmer.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        this.DimmersAndRelays[i].eDimmer.channelNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.DimmersAndRelays[i].eDimmer.MinLevel = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.DimmersAndRelays[i].eDimmer.MaxLevel = CsConst.myReceiveTmp.myRevBuf[0x35];
                        this.DimmersAndRelays[i].eDimmer.OpenDelay = CsConst.myReceiveTmp.myRevBuf[0x36];
                        this.DimmersAndRelays[i].eDimmer.CloseDelay = CsConst.myReceiveTmp.myRevBuf[0x37];
                    }
                    CsConst.IsCheckParam1andParam3 = false;
                }
                else
                {
                    CsConst.IsCheckParam1andParam3 = false;
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    // Progress here grows by 1 per entry rather than by 7. For example, index 3
                    // reports 53.
                    CsConst.calculationWorker.ReportProgress(50 + i);
                }
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }

        /// <summary>
        /// Reads each fan entry with first payload byte 2. Fans have one fixed layout whatever the
        /// small type: channel at byte 49, cycle open and close times at 50 and 51, loop controls
        /// at 52 and the value stored as UVNo at 53.
        /// </summary>
        public bool ReadFans()
        {
            for (int i = 0; i < this.Fans.Count; i++)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { 2, 1, Convert.ToByte(i + 1) }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.Fans[i].iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.Fans[i].Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                    byte[] dest = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                    this.Fans[i].Remark = HDLPF.Byte2String(dest);
                    this.Fans[i].FanChannelNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                    this.Fans[i].CycleOpenTime = CsConst.myReceiveTmp.myRevBuf[50];
                    this.Fans[i].CycleCloseTime = CsConst.myReceiveTmp.myRevBuf[0x33];
                    this.Fans[i].bytLoopControls = CsConst.myReceiveTmp.myRevBuf[0x34];
                    this.Fans[i].UVNo = CsConst.myReceiveTmp.myRevBuf[0x35];
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(50 + (i * 7));
                }
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }

        /// <summary>
        /// Reads the single door sensor with payload [8, 1, 1]. Besides the header, it takes the
        /// dry contact number from byte 49 and the value stored as bytNoNc from byte 50. Pauses
        /// only after a successful read.
        /// </summary>
        public bool ReadDoorSensor()
        {
            if (CsConst.mySends.AddBufToSndList(new byte[] { 8, 1, 1 }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
            {
                this.Doorsensor.iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                this.Doorsensor.Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                byte[] dest = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                this.Doorsensor.Remark = HDLPF.Byte2String(dest);
                this.Doorsensor.DrycontactNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                this.Doorsensor.bytNoNc = CsConst.myReceiveTmp.myRevBuf[50];
                HDLUDP.TimeBetwnNext(10);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the single card reader with payload [9, 1, 1]. Small type 1 takes only a dry
        /// contact number from byte 49. Small type 2 takes a subnet, device, number and query
        /// interval from bytes 49 to 52.
        /// </summary>
        public bool ReadCardReader()
        {
            if (CsConst.mySends.AddBufToSndList(new byte[] { 9, 1, 1 }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
            {
                this.CardReader.iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                this.CardReader.Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                byte[] dest = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                this.CardReader.Remark = HDLPF.Byte2String(dest);
                if (this.CardReader.iDeviceSmallType == 1)
                {
                    this.CardReader.iCardReader.DrycontactNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                }
                else if (this.CardReader.iDeviceSmallType == 2)
                {
                    this.CardReader.eCardReader.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                    this.CardReader.eCardReader.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                    this.CardReader.eCardReader.uvNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                    this.CardReader.eCardReader.QueryInterval = CsConst.myReceiveTmp.myRevBuf[0x34];
                }
            }
            else
            {
                return false;
            }
            // The pause runs only after a successful exchange, because the failure branch returns
            // first.
            HDLUDP.TimeBetwnNext(10);
            return true;
        }

        /// <summary>
        /// Reads each PIR sensor with first payload byte 7. Small type 1 takes a dry contact and
        /// bytNoNc from bytes 49 and 50. Small type 2 takes a subnet, device, number and interval
        /// from bytes 49 to 52. Unlike the other list readers, this one reports no progress.
        /// </summary>
        public bool ReadPIRSensors()
        {
            for (int i = 0; i < this.PIRSensors.Count; i++)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { 7, 1, Convert.ToByte(i + 1) }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.PIRSensors[i].iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.PIRSensors[i].Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                    byte[] dest = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                    this.PIRSensors[i].Remark = HDLPF.Byte2String(dest);
                    if (this.PIRSensors[i].iDeviceSmallType == 1)
                    {
                        this.PIRSensors[i].iPIRSensor.DrycontactNo = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.PIRSensors[i].iPIRSensor.bytNoNc = CsConst.myReceiveTmp.myRevBuf[50];
                    }
                    else if (this.PIRSensors[i].iDeviceSmallType == 2)
                    {
                        this.PIRSensors[i].ePIRSensor.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.PIRSensors[i].ePIRSensor.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        this.PIRSensors[i].ePIRSensor.uvNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.PIRSensors[i].ePIRSensor.QueryInterval = CsConst.myReceiveTmp.myRevBuf[0x34];
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads each curtain with first payload byte 3. Small type 1 fills iCurtain with the open
        /// and close bytes, their delays and the run time from bytes 49 to 53. Small type 2 fills
        /// eCurtain with a subnet, device, curtain number, interval and sub-type from bytes 49 to
        /// 53.
        /// </summary>
        public bool ReadCurtains()
        {
            for (int i = 0; i < this.Curtains.Count; i++)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { 3, 1, Convert.ToByte(i + 1) }, 0x8012, this.bytSubID, this.bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.iDeviceType), this.DevicestrIP, 0))
                {
                    this.Curtains[i].iDeviceSmallType = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.Curtains[i].Enable = CsConst.myReceiveTmp.myRevBuf[0x1c] == 1;
                    byte[] dest = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1d, dest, 0, dest.Length);
                    this.Curtains[i].Remark = HDLPF.Byte2String(dest);
                    if (this.Curtains[i].iDeviceSmallType == 1)
                    {
                        this.Curtains[i].iCurtain.bytOpen = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Curtains[i].iCurtain.bytClose = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Curtains[i].iCurtain.bytOpenDelay = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Curtains[i].iCurtain.bytCloseDelay = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Curtains[i].iCurtain.bytRunTime = CsConst.myReceiveTmp.myRevBuf[0x35];
                    }
                    else if (this.Curtains[i].iDeviceSmallType == 2)
                    {
                        this.Curtains[i].eCurtain.subnetID = CsConst.myReceiveTmp.myRevBuf[0x31];
                        this.Curtains[i].eCurtain.deviceID = CsConst.myReceiveTmp.myRevBuf[50];
                        this.Curtains[i].eCurtain.curtainNo = CsConst.myReceiveTmp.myRevBuf[0x33];
                        this.Curtains[i].eCurtain.QueryInterval = CsConst.myReceiveTmp.myRevBuf[0x34];
                        this.Curtains[i].eCurtain.SubType = CsConst.myReceiveTmp.myRevBuf[0x35];
                    }
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(50 + (i * 7));
                }
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }

        public void ReadDefaultInfo()
        {
        }

        /// <summary>
        /// Writes the per-key IsDimmer byte back in the same four pages used by
        /// ReadButtonDimDirectionFrmDeviceToBuf, using operation 0xd232. Each payload is [page,
        /// then one byte per key]. It returns false at the first page the device does not accept.
        /// </summary>
        public bool SaveButtonDimDirectionsToDeviceFrmBuf(byte bytSubID, byte bytDevID, int DeviceType)
        {
            // The page counter is a byte advanced only after a successful send. A failed send
            // returns immediately instead of moving on to the next page.
            byte num2 = 0xa2;
            while (num2 <= 0xa5)
            {
                int num = 60;
                byte num3 = 0;
                switch (num2)
                {
                    case 0xa2:
                        num3 = 0;
                        num = 60;
                        break;

                    case 0xa3:
                        num3 = 60;
                        num = 60;
                        break;

                    case 0xa4:
                        num3 = 120;
                        num = 60;
                        break;

                    case 0xa5:
                    {
                        num3 = 180;
                        num = 0x1c;
                        // The size of the last page comes from this.intDeviceType, not from the
                        // DeviceType parameter. The parameter is used only for the wireless flag
                        // in the send call.
                        if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(this.intDeviceType))
                        {
                            num = 0x1f;
                        }
                        break;
                    }
                }
                // The payload length is fixed by the page size, whatever MSKeys holds. For
                // example, page 0xa5 with 28 keys gives 29 bytes.
                byte[] strPacket = new byte[(num + 1)];
                strPacket[0] = num2;
                // If MSKeys is shorter than the end of a page, the indexer throws and the
                // exception is swallowed. The remaining bytes stay 0 and the page is still sent.
                try
                {
                    for (int i = num3; i < (num3 + num); i++)
                    {
                        strPacket[(i - num3) + 1] = this.MSKeys[i].IsDimmer;
                    }
                }
                catch (Exception exception)
                {
                    exception.ToString();
                }
                if (CsConst.mySends.AddBufToSndList(strPacket, 0xd232, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                    num2 = (byte) (num2 + 1);
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each key's SaveDimmer byte using operation 0xe136, with the same page numbers,
        /// page sizes, payload layout and failure handling as
        /// SaveButtonDimDirectionsToDeviceFrmBuf. Pages 0xa2 to 0xa4 each carry 60 keys, and page
        /// 0xa5 carries 28 or 31 depending on this.intDeviceType.
        /// </summary>
        public bool SaveButtonDimFlagToDeviceFrmBuf(byte bytSubID, byte bytDevID, int DeviceType)
        {
            byte num2 = 0xa2;
            while (num2 <= 0xa5)
            {
                int num = 60;
                byte num3 = 0;
                switch (num2)
                {
                    case 0xa2:
                        num3 = 0;
                        num = 60;
                        break;

                    case 0xa3:
                        num3 = 60;
                        num = 60;
                        break;

                    case 0xa4:
                        num3 = 120;
                        num = 60;
                        break;

                    case 0xa5:
                    {
                        num3 = 180;
                        num = 0x1c;
                        if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(this.intDeviceType))
                        {
                            num = 0x1f;
                        }
                        break;
                    }
                }
                byte[] strPacket = new byte[(num + 1)];
                strPacket[0] = num2;
                // As in the direction writer, a short MSKeys throws part way through filling the
                // payload. The exception is swallowed and the page is sent with zeros in the slots
                // that were not filled.
                try
                {
                    for (int i = num3; i < (num3 + num); i++)
                    {
                        strPacket[(i - num3) + 1] = this.MSKeys[i].SaveDimmer;
                    }
                }
                catch (Exception exception)
                {
                    exception.ToString();
                }
                if (CsConst.mySends.AddBufToSndList(strPacket, 0xe136, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                    num2 = (byte) (num2 + 1);
                    continue;
                }
                return false;
            }
            return true;
        }
    }
}
