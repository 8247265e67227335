/*
 * Reads and writes hotel-host settings through HDLUDP.AddBufToSndList: card-reader binding,
 * door-left-open alarm bytes, fan and air-conditioner delays, AC panel lists, and channel, AC and
 * floor-heating names with their type-specific settings. A Read method sends a request and, when
 * the call succeeds, decodes the reply left in the same ref buffer into this object's lists; most
 * also clear their matching dirty flag. A Save method packs the same fields into a buffer and
 * sends it only when the page is AllPage or its dirty flag is set, clearing that flag on success.
 * Each method returns false at the first failed send and true otherwise, including when nothing
 * needed saving. Generation-two device types use their own operation codes and record layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
        /// <summary>
        /// Generation-two types send code 32784 with a record for the first reader entry only:
        /// bytes 9, CardReadType, 1 and Enable, then a 20-byte remark at 4..23, then a tail from
        /// 24. Other types send code 8334 with a 5-byte address list.
        /// </summary>
        public bool SaveCardReaderInfo(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || isSavemyCardReaderInfo)
            {
                int intRealOperationCode = 8334;
                // If a generation-two device has no reader entry, this 5-byte zero buffer is what
                // goes out under code 32784.
                byte[] bytSendBuf = new byte[5];

                if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType))
                {
                    intRealOperationCode = 32784;
                    if (this.myCardReaderInfo.Count > 0)
                    {
                        // A null remark leaves these 20 zero bytes, so the remark field is sent
                        // blank.
                        byte[] bytRemark = new byte[20];
                        if (this.myCardReaderInfo[0].Remark != null) bytRemark = CommonFunction.StringToByte(this.myCardReaderInfo[0].Remark);
                        // CardReadType 1 gives a 25-byte record ending in ChannelID at 24; any
                        // other value gives 28 bytes with subnet, device, channel and inversion at
                        // 24..27.
                        if (CardReadType == 1)
                        {
                            bytSendBuf = new byte[25];
                            bytSendBuf[24] = this.myCardReaderInfo[0].ChannelID;
                        }
                        else
                        {
                           
                            bytSendBuf = new byte[28];
                            bytSendBuf[24] = this.myCardReaderInfo[0].SubnetID;
                            bytSendBuf[25] = this.myCardReaderInfo[0].DeviceID;
                            bytSendBuf[26] = this.myCardReaderInfo[0].ChannelID;
                            bytSendBuf[27] = (byte)this.myCardReaderInfo[0].Inversion;
                        }
                        bytSendBuf[0] = 9;
                        bytSendBuf[1] = CardReadType;
                        bytSendBuf[2] = 1;
                        bytSendBuf[3] = this.myCardReaderInfo[0].Enable;
                        // Remarks longer than 20 bytes are cut to 20; shorter ones leave the rest
                        // of 4..23 zero.
                        if(bytRemark.Length < 20)Array.Copy(bytRemark, 0, bytSendBuf, 4, bytRemark.Length);
                        else Array.Copy(bytRemark, 0, bytSendBuf, 4, 20);
                    }
                }
                else
                {
                    // Byte 0 is the reader type, then one subnet/device pair per entry at 1+2n and
                    // 2+2n; entry 1 lands in bytes 3 and 4, the last two bytes the 5-byte buffer
                    // has.
                    bytSendBuf[0] = this.CardReadType;
                    for (int index = 0; index < myCardReaderInfo.Count; index++)
                    {
                        PanelAC.SensorInfo myAC = myCardReaderInfo[index];

                        bytSendBuf[1 + index * 2] = myAC.SubnetID;
                        bytSendBuf[2 + index * 2] = myAC.DeviceID;
                    }

                }


                // On a failed send the method returns false and the dirty flag stays set, so a
                // later save tries again.
                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
                {
                    this.isSavemyCardReaderInfo = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Requests code 8434 and rebuilds DoorLongTimeOpenAlarm from the nine reply bytes at
        /// 25..33, replacing out-of-range values before they are stored.
        /// </summary>
        public bool ReadDoorLongTimeOpenAlarm()
        {
            byte[] bytReceBuf = null;
            if (HDLUDP.AddBufToSndList(ref bytReceBuf, 8434, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
            {
                this.DoorLongTimeOpenAlarm.Clear();
                bool temp=false;
                for (int i = 0; i < 9; i++)
                {
                    byte b = bytReceBuf[25 + i];
                    // The 255 test runs first, so 255 becomes 0 at every position, including 3, 6
                    // and 7 where other values above 250 are capped at 250. Position 4 values
                    // above 2 are reset to 0.
                    if (b == 255)
                    {
                        temp = true;
                        this.isSaveDoorLongTimeOpenAlarm = true;
                        b = 0;
                    }
                    else if (i == 3 && b > 250)
                    {
                        b = 250;
                        this.isSaveDoorLongTimeOpenAlarm = true;
                    }
                    else if (i == 4 && b > 2)
                    {
                        b = 0;
                        this.isSaveDoorLongTimeOpenAlarm = true;
                    }
                    else if (i == 6 && b > 250)
                    {
                        b = 250;
                        this.isSaveDoorLongTimeOpenAlarm = true;
                    }
                    else if (i == 7 && b > 250)
                    {
                        b = 250;
                        this.isSaveDoorLongTimeOpenAlarm = true;
                    }

                    
                    this.DoorLongTimeOpenAlarm.Add(b);
                }
                // The dirty flag stays set only when some byte was 255; if the only changes were
                // caps or resets at positions 3, 4, 6 or 7, this line clears the flag those
                // branches set.
                if (!temp)this.isSaveDoorLongTimeOpenAlarm = false;

                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }
        /// <summary>
        /// Sends DoorLongTimeOpenAlarm with code 8436 when AllPage or its dirty flag asks for it.
        /// </summary>
        public bool SaveDoorLongTimeOpenAlarm(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || this.isSaveDoorLongTimeOpenAlarm)
            {
                int intRealOperationCode = 8436;
                byte[] bytSendBuf = new byte[9];
                // The list is copied into a fixed 9-byte buffer; fewer than nine entries leave
                // trailing zeros.
                Array.Copy(DoorLongTimeOpenAlarm.ToArray(), 0, bytSendBuf, 0, DoorLongTimeOpenAlarm.Count);
                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
                {
                    this.isSaveDoorLongTimeOpenAlarm = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Code 8364 returns one on/off delay pair per fan function: fan n reads bytes 25+2n and
        /// 26+2n, so fan 2 uses bytes 29 and 30.
        /// </summary>
        public bool ReadFanFunctionFanDelay()
        {
            byte[] bytReceBuf = null;
            if (HDLUDP.AddBufToSndList(ref bytReceBuf, 8364, this.SubnetID, this.DeviceID, false,true, false, this.DeviceIP, this))
            {
                for (int SwitchCount = 0; SwitchCount < myFanFunctionList.Count; SwitchCount++)
                {
                    this.myFanFunctionList[SwitchCount].FanOnDelay = bytReceBuf[25 + SwitchCount * 2];
                    this.myFanFunctionList[SwitchCount].FanOffDelay = bytReceBuf[26 + SwitchCount * 2];
                }
                this.isSaveFanDelay = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }
        public bool SaveFanFunctionFanDelay(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || this.isSaveFanDelay)
            {
                int intRealOperationCode = 8366;
                // Ten bytes hold five on/off pairs at 2n and 2n+1, the read layout without its
                // 25-byte offset.
                byte[] bytSendBuf = new byte[10];
                for (int SwitchCount = 0; SwitchCount < myFanFunctionList.Count; SwitchCount++)
                {
                    bytSendBuf[SwitchCount * 2] = this.myFanFunctionList[SwitchCount].FanOnDelay;
                    bytSendBuf[SwitchCount * 2 + 1] = this.myFanFunctionList[SwitchCount].FanOffDelay;
                }

                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false,true, false, this.DeviceIP, this))
                {
                    this.isSaveFanDelay = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Code 8324 returns six bytes per AC from offset 25: delay unit, 16-bit compressor-on
        /// delay high byte first, compressor-off delay, fan-on delay and fan-off delay.
        /// </summary>
        public bool ReadAirConditionerDelay()
        {
            byte[] bytReceBuf = null;
            if (HDLUDP.AddBufToSndList(ref bytReceBuf, 8324, this.SubnetID, this.DeviceID,false, true, false, this.DeviceIP, this))
            {
                for (int SwitchCount = 0; SwitchCount < myHVAC.myHVACFunction.Count; SwitchCount++)
                {
                    HVACFunction myAC = myHVAC.myHVACFunction[SwitchCount];
                    myAC.CompressorOnDelayUnit = bytReceBuf[25 + SwitchCount * 6];
                    // High byte times 256 plus low byte: bytes 1 and 44 give 1*256+44 = 300.
                    myAC.CompressorOnDelay = bytReceBuf[25 + SwitchCount * 6 + 1] * 256 + bytReceBuf[25 + SwitchCount * 6 + 2];
                    myAC.CompressorOFFDelay = bytReceBuf[25 + SwitchCount * 6 + 3];
                    myAC.FanONDelay = bytReceBuf[25 + SwitchCount * 6 + 4];
                    myAC.FanOFFDelay = bytReceBuf[25 + SwitchCount * 6 + 5];
                }
                this.isSaveAirConditionerDelay = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }
        public bool SaveAirConditionerDelay(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || this.isSaveAirConditionerDelay)
            {
                int intRealOperationCode = 8326;
                // Twenty-four bytes hold four 6-byte AC records in the same field order as the
                // reply.
                byte[] bytSendBuf = new byte[24];
                for (int SwitchCount = 0; SwitchCount < myHVAC.myHVACFunction.Count; SwitchCount++)
                {
                    HVACFunction myAC = myHVAC.myHVACFunction[SwitchCount];
                    bytSendBuf[SwitchCount * 6] = myAC.CompressorOnDelayUnit;
                    // Splits the delay back high byte first, 300 giving 1 and 44; Convert.ToByte
                    // throws OverflowException for a value above 65535.
                    bytSendBuf[SwitchCount * 6 + 1] = Convert.ToByte(myAC.CompressorOnDelay / 256);
                    bytSendBuf[SwitchCount * 6 + 2] = Convert.ToByte(myAC.CompressorOnDelay % 256);
                    bytSendBuf[SwitchCount * 6 + 3] = myAC.CompressorOFFDelay;
                    bytSendBuf[SwitchCount * 6 + 4] = myAC.FanONDelay;
                    bytSendBuf[SwitchCount * 6 + 5] = myAC.FanOFFDelay;
                }

                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
                {
                    this.isSaveAirConditionerDelay = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Code 8388 gives each AC nine reply bytes from 25+9i: three panels of enable, subnet and
        /// device. For AC 1, panel 2 this is bytes 40, 41 and 42. Each AC's panel list is cleared
        /// and refilled with exactly three entries.
        /// </summary>
        public bool ReadAirConditionerPanelLists()
        {
            byte[] bytReceBuf = null;
            if (HDLUDP.AddBufToSndList(ref bytReceBuf, 8388, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
            {
                for (int i = 0; i < myHVAC.myHVACFunction.Count; i++)
                {
                    HVACFunction myAC = myHVAC.myHVACFunction[i];
                    myAC.myHotelHostACPanelStatusSys.Clear();
                    for (int j = 0; j < 3; j++)
                    {
                        PanelAC.SensorInfo n = new PanelAC.SensorInfo(this.ProjectGuid);
                        n.Enable = bytReceBuf[25 + i * 9 + j * 3];
                        // A subnet or device of 0 or 255 is rewritten to 254 in the reply buffer
                        // before it is stored.
                        if (bytReceBuf[26 + i * 9 + j * 3] == 0 || bytReceBuf[26 + i * 9 + j * 3] == 255)
                        {
                            bytReceBuf[26 + i * 9 + j * 3] = 254;
                        }
                        if (bytReceBuf[27 + i * 9 + j * 3] == 0 || bytReceBuf[27 + i * 9 + j * 3] == 255)
                        {
                            bytReceBuf[27 + i * 9 + j * 3] = 254;
                        }
                        n.SetSubnetIDAndDeviceIDManual(bytReceBuf[26 + i * 9 + j * 3], bytReceBuf[27 + i * 9 + j * 3]);
                        myAC.myHotelHostACPanelStatusSys.Add(n);
                    }
                }
                this.isSaveACPanelSysList = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }
        public bool SaveAirConditionerPanelLists(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || this.isSaveACPanelSysList)
            {

                int intRealOperationCode = 8390;
                // Thirty-six bytes hold four ACs of three panels at i*9+j*3, the read layout
                // without the 25-byte offset; an AC with fewer than three panels leaves its
                // remaining slots zero.
                byte[] bytSendBuf = new byte[36];
                for (int i = 0; i < myHVAC.myHVACFunction.Count; i++)
                {
                    HVACFunction myAC = myHVAC.myHVACFunction[i];
                    for (int j = 0; j < myAC.myHotelHostACPanelStatusSys.Count; j++)
                    {
                        PanelAC.SensorInfo mySensor = myAC.myHotelHostACPanelStatusSys[j];
                        bytSendBuf[i * 9 + j * 3] = mySensor.Enable;
                        bytSendBuf[i * 9 + 1 + j * 3] = mySensor.SubnetID;
                        bytSendBuf[i * 9 + 2 + j * 3] = mySensor.DeviceID;
                    }
                }
                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false,true, false, this.DeviceIP, this))
                {
                    this.isSaveACPanelSysList = false;
                    CommonFunction.TimeBetwnNext(50, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Makes sure myLightDimmerList has an entry for each LoopID from 1 to MaxChannelCount,
        /// adding LightSwitch entries for missing ones, and reads each remark through
        /// ReadChannelRemark unless isReadRemark is false.
        /// </summary>
        public bool ReadHotelHostChannelRemark(bool isReadRemark = true)
        {
            for (byte i = 1; i <= MaxChannelCount; i++)
            {
                LightBasic myLightDimmer = null;
                if (this.myLightDimmerList.Count > 0 && this.myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                {
                    myLightDimmer = this.myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    myLightDimmer = new LightBasic(this.DeviceGuid, this.ProjectGuid);
                    myLightDimmer.LoopID = i;
                    myLightDimmer.Type = CommonEnum.FunctionList.LightSwitch;
                    this.myLightDimmerList.Add(myLightDimmer);
                }
                // The first failed remark read ends the method with false; entries created so far
                // stay in the list.
                if (isReadRemark)
                    if (!ReadChannelRemark(myLightDimmer)) return false;


                // Progress is on a 0..5 scale with integer division: with MaxChannelCount 20,
                // channel 4 reports 1 and channel 20 reports 5.
                OnProcess(i * 5 / MaxChannelCount);
            }
            return true;
        }
        /// <summary>
        /// Saves names through SaveChannelReamrk for every light on AllPage, otherwise only for
        /// lights with isSaveName set, stopping at the first failure.
        /// </summary>
        public bool SavedHotelHostChannelRemark(DeviceReadPageDefine PageIndex)
        {
            for (byte i = 0; i < this.myLightDimmerList.Count; i++)
            {
                LightBasic myLightDimmer = this.myLightDimmerList[i];
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || myLightDimmer.isSaveName)
                {
                    if (!SaveChannelReamrk(myLightDimmer)) return false;
                }
                // Progress uses the zero-based index, so the first entry reports 0 and, with
                // MaxChannelCount entries of at least five, the last reports 4.
                OnProcess(i * 5 / MaxChannelCount);
            }
            return true;
        }
        /// <summary>
        /// Reads each AC with one request, parsing the reply from the same buffer. In both layouts
        /// a field at offset k of the matching save record appears at reply offset 25+k, so the
        /// name starts at 27 for older types and 29 for generation two.
        /// </summary>
        public bool ReadHotelHostACRemark()
        {
            int j = 27;
            int intRealOperationCode = 8267;
            if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType))
            {
                j = 29;
                intRealOperationCode = 32786;

                // Generation-two devices first get an HVACFunction for each missing LoopID
                // 1..ACCount; older types read only the ACs already listed.
                for (int i = 0; i < ACCount; i++)
                {
                    if (this.myHVAC.myHVACFunction.Where(p => p.LoopID == i + 1).Count() <= 0)
                    {
                        HVACFunction AC = new HVACFunction(this.DeviceGuid, this.ProjectGuid);
                        AC.LoopID = (byte)(i + 1);
                        this.myHVAC.myHVACFunction.Add(AC);
                    }
                }
               
            }
            for (int i = 0; i < myHVAC.myHVACFunction.Count; i++)
            {
                HVACFunction myAC = myHVAC.myHVACFunction[i];

                // Older types request bytes 3 and the loop; generation two requests 1, 1 and the
                // loop. The first request byte and the loop byte are passed with the call.
                byte[] bytSendBuf = new byte[2] { 0x03, (byte)myAC.LoopID };
                byte index = bytSendBuf[1];
                if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType))
                {
                    bytSendBuf = new byte[3] { 0x01, 0x01, (byte)myAC.LoopID };
                    index = bytSendBuf[2];
                }

                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, System.Linq.Enumerable.Contains(CsConst.minAllWirelessDeviceType, this.DeviceType), this.DeviceIP, this, true, bytSendBuf[0], index))
                {
                    // The type at 26 is stored for older types too, but only the generation-two
                    // branch below uses it.
                    myAC.HotelHostACType = bytSendBuf[26];
                    byte[] bytTemp = new Byte[20];
                    for (int k = 0; k < 20; k++)
                    {
                        bytTemp[k] = bytSendBuf[j + k];
                    }
                    // The 20 name bytes are converted and trimmed before being stored.
                    myAC.Name = CommonFunction.Byte2String(bytTemp).Trim();
                    bytTemp = null;
                    if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType))
                    {
                        myAC.FunctionEnable= bytSendBuf[28];
                        // The config list is cleared on every generation-two read, so types 5 to 8
                        // end with an empty list.
                        myAC.HotelHostACChannelConfig.Clear();

                        // Types 1 to 4 keep 4, 5, 5 and 7 config bytes from 49, followed by
                        // compressor-on and fan-on delays; type 4, for example, reads its delays
                        // at 56 and 57.
                        if (myAC.HotelHostACType == 1)
                        {
                            for (byte b = 49; b <= 52; b++) myAC.HotelHostACChannelConfig.Add(bytSendBuf[b]);
                            myAC.CompressorOnDelay = bytSendBuf[53];
                            myAC.FanONDelay = bytSendBuf[54];
                        }
                        else if (myAC.HotelHostACType == 2)
                        {
                            for (byte b = 49; b <= 53; b++) myAC.HotelHostACChannelConfig.Add(bytSendBuf[b]);
                            myAC.CompressorOnDelay = bytSendBuf[54];
                            myAC.FanONDelay = bytSendBuf[55];
                        }
                        else if (myAC.HotelHostACType == 3)
                        {
                            for (byte b = 49; b <= 53; b++) myAC.HotelHostACChannelConfig.Add(bytSendBuf[b]);
                            myAC.CompressorOnDelay = bytSendBuf[54];
                            myAC.FanONDelay = bytSendBuf[55];
                        }
                        else if (myAC.HotelHostACType == 4)
                        {
                            for (byte b = 49; b <= 55; b++) myAC.HotelHostACChannelConfig.Add(bytSendBuf[b]);
                            myAC.CompressorOnDelay = bytSendBuf[56];
                            myAC.FanONDelay = bytSendBuf[57];
                        }
                        else if (myAC.HotelHostACType == 5)
                        {
                            myAC.SetBindFunctionSubnetIDAndDeviceID(bytSendBuf[49], bytSendBuf[50]);
                            myAC.BindFunctionChannelID = bytSendBuf[51];
                            myAC.QueryInterval = bytSendBuf[52];
                        }
                        else if (myAC.HotelHostACType == 6)
                        {
                            myAC.CentreACHostIP = bytSendBuf[49] + "." + bytSendBuf[50] + "." + bytSendBuf[51] + "." + bytSendBuf[52];
                            myAC.SetBindFunctionSubnetIDAndDeviceID(bytSendBuf[53], bytSendBuf[54]);
                            myAC.BindFunctionChannelID = bytSendBuf[55];
                            myAC.QueryInterval = bytSendBuf[56];
                        }
                        else if (myAC.HotelHostACType == 7)
                        {
                            // Type 7 address is high byte first: bytes 1 and 2 give 258.
                            myAC.ThirdPartACAddress = bytSendBuf[49] * 256+ bytSendBuf[50];
                            myAC.ThirdPartACPort = bytSendBuf[51];
                        }
                        else if (myAC.HotelHostACType == 8)
                        {
                            myAC.ThirdPartACAddress = bytSendBuf[49];
                        }
                    }
                    myAC.isSaveName = false;
                    
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Writes each AC on AllPage or when isSaveName is set. Older types send 22 bytes with code
        /// 8269: 3, loop and a name from offset 2. Generation two sends code 32784 with a header,
        /// name at 4..23 and a type-specific tail from 24.
        /// </summary>
        public bool SaveHotelHostACRemark(DeviceReadPageDefine PageIndex)
        {
            int intRealOperationCode = 8269;
            if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType)) intRealOperationCode = 32784;
            // Index is the name offset: 2 for the older layout, 4 once the generation-two header
            // is used.
            int Index = 2;
            for (int SwitchCount = 0; SwitchCount < myHVAC.myHVACFunction.Count; SwitchCount++)
            {
                HVACFunction myAC = myHVAC.myHVACFunction[SwitchCount];
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || myAC.isSaveName)
                {
                    byte[] bytSendBuf = new byte[22];
                    bytSendBuf[0] = (byte)(System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ? 0x01 : 0x03);
                    bytSendBuf[1] = (byte)myAC.LoopID;
                    if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType))
                    {
                        Index = 4;

                        if (myAC.HotelHostACType == 1)
                        {
                            // Type 1 tail: config bytes at 24..27, compressor-on delay at 28 and
                            // fan-on delay at 29. CopyTo throws if the config list holds more
                            // bytes than the space it is given.
                            bytSendBuf = new byte[30];
                            myAC.HotelHostACChannelConfig.CopyTo(bytSendBuf, 24);
                            // The (byte) cast keeps the low 8 bits in the default unchecked
                            // context, so a delay of 300 is sent as 44.
                            bytSendBuf[28] = (byte)myAC.CompressorOnDelay;
                            bytSendBuf[29] = myAC.FanONDelay;
                        }
                        else if (myAC.HotelHostACType == 2)
                        {
                            // Types 2 and 3 share a 31-byte layout: five config bytes at 24..28,
                            // delays at 29 and 30.
                            bytSendBuf = new byte[31];
                            myAC.HotelHostACChannelConfig.CopyTo(bytSendBuf, 24);
                            bytSendBuf[29] = (byte)myAC.CompressorOnDelay;
                            bytSendBuf[30] = myAC.FanONDelay;
                        }

                        else if (myAC.HotelHostACType == 3)
                        {
                            bytSendBuf = new byte[31];
                            myAC.HotelHostACChannelConfig.CopyTo(bytSendBuf, 24);
                            bytSendBuf[29] = (byte)myAC.CompressorOnDelay;
                            bytSendBuf[30] = myAC.FanONDelay;
                        }
                        else if (myAC.HotelHostACType == 4)
                        {
                            // Type 4 takes seven config bytes at 24..30 and its delays at 31 and
                            // 32.
                            bytSendBuf = new byte[33];
                            myAC.HotelHostACChannelConfig.CopyTo(bytSendBuf, 24);
                            bytSendBuf[31] = (byte)myAC.CompressorOnDelay;
                            bytSendBuf[32] = myAC.FanONDelay;
                        }
                        else if (myAC.HotelHostACType == 5)
                        {
                            // Type 5: bind subnet, device and channel at 24..26 and QueryInterval
                            // at 27.
                            bytSendBuf = new byte[28];
                            bytSendBuf[24] = myAC.BindFunctionSubnetID;
                            bytSendBuf[25] = myAC.BindFunctionDeviceID;
                            bytSendBuf[26] = (byte)myAC.BindFunctionChannelID;
                            bytSendBuf[27] = myAC.QueryInterval;
                        }
                        else if (myAC.HotelHostACType == 6)
                        {
                            bytSendBuf = new byte[32];
                            // Each dotted part goes to 24+i after IsNumStringMode with bounds 0
                            // and 255; an address with fewer than four parts leaves the rest zero.
                            string[] ips = myAC.CentreACHostIP.Split(new char[] { '.' });
                            if (ips != null && ips.Length > 0)
                            {
                                for (int i = 0; i < ips.Length; i++)
                                {
                                    bytSendBuf[24 + i] = Convert.ToByte(CommonUserControl.ControlCommonFunction.IsNumStringMode(ips[i], 0, 255));
                                }
                            }
                            // Bind address, channel and interval follow the four address bytes at
                            // 28..31.
                            bytSendBuf[28] = myAC.BindFunctionSubnetID;
                            bytSendBuf[29] = myAC.BindFunctionDeviceID;
                            bytSendBuf[30] = (byte)myAC.BindFunctionChannelID;
                            bytSendBuf[31] = myAC.QueryInterval;
                        }
                        else if (myAC.HotelHostACType == 7)
                        {
                            bytSendBuf = new byte[27];
                            // Address is split high byte first, the reverse of the read: 258 gives
                            // 1 and 2.
                            bytSendBuf[24] = Convert.ToByte(myAC.ThirdPartACAddress / 256);
                            bytSendBuf[25] = Convert.ToByte(myAC.ThirdPartACAddress % 256);
                            bytSendBuf[26] = myAC.ThirdPartACPort;
                        }
                        else if (myAC.HotelHostACType == 8)
                        {
                            bytSendBuf = new byte[25];
                            bytSendBuf[24] = (byte)myAC.ThirdPartACAddress;
                        }
                        else
                        {
                            // Any other type is saved as type 1, and the object's type is changed
                            // to match.
                            myAC.HotelHostACType = 1;
                            bytSendBuf = new byte[30];
                            myAC.HotelHostACChannelConfig.CopyTo(bytSendBuf, 24);
                            bytSendBuf[28] = (byte)myAC.CompressorOnDelay;
                            bytSendBuf[29] = myAC.FanONDelay;
                        }

                        // The header is written after the type branches because each branch
                        // creates a new array, losing the bytes 0 and 1 set earlier.
                        bytSendBuf[0] = 1;
                        bytSendBuf[1] = myAC.HotelHostACType;
                        bytSendBuf[2] = (byte)myAC.LoopID;
                        bytSendBuf[3] = myAC.FunctionEnable;
                    }

                    // The name is cut to 20 bytes; shorter names leave zeros up to the tail.
                    byte[] bytRemark = CommonFunction.StringToByte(myAC.Name);
                    if (bytRemark.Length < 20)Array.Copy(bytRemark, 0, bytSendBuf, Index, bytRemark.Length);
                    else Array.Copy(bytRemark, 0, bytSendBuf, Index, 20);

                    // Generation two passes type and loop (bytes 1 and 2) with the send; older
                    // types pass bytes 0 and 1, the 3 and the loop.
                    if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, System.Linq.Enumerable.Contains(CsConst.minAllWirelessDeviceType, this.DeviceType), this.DeviceIP, this, true, System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ? bytSendBuf[1] : bytSendBuf[0], System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ? bytSendBuf[2] : bytSendBuf[1]))
                    {
                        myAC.isSaveName = false;
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 读取名称
        /// </summary>
        public bool ReadHotelHostFHRemark()
        {
            // Every floor-heating read uses code 32786 and request 10, 1, loop; the reply holds
            // the channel type at 26, enable at 28 and the 20-byte name from 29.
            int intRealOperationCode = 32786;
            int Index = 29;

            // Generation-two and first-generation floor-heating types get a channel for each
            // missing LoopID 1..FHCount; other types read only channels already listed.
            if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ||
                System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting,this.DeviceType))
            {
                for (int i = 0; i < FHCount; i++)
                {
                    if (this.myFHChannel.Where(p => p.LoopID == i + 1).Count() <= 0)
                    {
                        FHModuleChannel temp = new FHModuleChannel(this.DeviceGuid, this.ProjectGuid);
                        temp.LoopID = (byte)(i + 1);
                        this.myFHChannel.Add(temp);
                    }
                }
            }
            for (int i = 0; i < myFHChannel.Count; i++)
            {
                FHModuleChannel temp = myFHChannel[i];
                byte[] bytSendBuf = new byte[3] { 0x0A, 0x01, (byte)temp.LoopID };
                byte index = bytSendBuf[2];
                // Unlike the AC read, this call passes nothing after the final true.
                if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, System.Linq.Enumerable.Contains(CsConst.minAllWirelessDeviceType, this.DeviceType), this.DeviceIP, this, true))
                {
                    byte[] bytTemp = new Byte[20];
                    temp.bytChannelType = bytSendBuf[26];
                    for (int j = 0; j < 20; j++)
                    {
                        bytTemp[j] = bytSendBuf[Index + j];
                    }

                    temp.Name = CommonFunction.Byte2String(bytTemp).Trim();
                    bytTemp = null;
                    if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ||
                System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting, this.DeviceType))
                    {
                        temp.FunctionEnable = bytSendBuf[28];
                        
                        // Type 2 stores bind subnet and device from 49 and 50, channel from 51 and
                        // Flush1Interval from 52.
                        if (temp.bytChannelType == 2)
                        {
                            temp.SetBindFunctionSubnetIDAndDeviceID(bytSendBuf[49], bytSendBuf[50]);
                            temp.BindFunctionChannelID = bytSendBuf[51];
                            temp.Flush1Interval = bytSendBuf[52];
                        }
                        else if (temp.bytChannelType == 1)
                        {
                            // Type 1 stores StartTimeH from 55, StartTimeM from 56 and six
                            // ThirdPartConfig bytes from 49..54.
                            temp.StartTimeH = bytSendBuf[55];
                            temp.StartTimeM = bytSendBuf[56];

                            temp.ThirdPartConfig.Clear();
                            temp.ThirdPartConfig.Add(bytSendBuf[49]);
                            temp.ThirdPartConfig.Add(bytSendBuf[50]);
                            temp.ThirdPartConfig.Add(bytSendBuf[51]);
                            temp.ThirdPartConfig.Add(bytSendBuf[52]);
                            temp.ThirdPartConfig.Add(bytSendBuf[53]);
                            temp.ThirdPartConfig.Add(bytSendBuf[54]);

                            // Each config byte that equals a light's LoopID sets isCombineAsFH on
                            // that light. Flags are only set here, never cleared, and reach only
                            // lights already in myLightDimmerList, which
                            // ReadHotelHostChannelRemark fills for every loop.
                            for (int k = 0; k < 6; k++)
                            {
                                if (this.myLightDimmerList.Where(p => p.LoopID == temp.ThirdPartConfig[k]).Count() > 0)
                                {
                                    this.myLightDimmerList.Where(p => p.LoopID == temp.ThirdPartConfig[k]).FirstOrDefault().isCombineAsFH = true;
                                }
                            }
                        }
                    }
                    temp.isSaveName = false;
                    
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
            }

            return true;
        }
        /// <summary>
        /// Writes floor-heating channels on AllPage or when isSaveName is set, always with code
        /// 32784 and the name at offset 4.
        /// </summary>
        public bool SaveHotelHostFHRemark(DeviceReadPageDefine PageIndex)
        {
            int intRealOperationCode = 32784;
            int Index = 4;
            for (int i = 0; i < myFHChannel.Count; i++)
            {
                FHModuleChannel temp = myFHChannel[i];
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllPage || temp.isSaveName)
                {
                    // Default record: 10, loop, two zero bytes, then the name; it is what types
                    // outside the two lists send.
                    byte[] bytSendBuf = new byte[22];
                    bytSendBuf[0] = 0x0A;
                    bytSendBuf[1] = (byte)temp.LoopID;
                    if (System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ||
                System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting, this.DeviceType))
                    {
                        Index = 4;
                        if (temp.bytChannelType == 1)
                        {
                            // Type 1 is 32 bytes: six config bytes at 24..29 and start time at 30
                            // and 31, the read layout without its 25-byte offset.
                            bytSendBuf = new byte[32];
                            temp.ThirdPartConfig.CopyTo(bytSendBuf, 24);
                            bytSendBuf[30] = temp.StartTimeH;
                            bytSendBuf[31] = temp.StartTimeM;
                        }
                        else if (temp.bytChannelType == 2)
                        {
                            // Type 2 is 28 bytes: bind subnet, device and channel at 24..26 and
                            // Flush1Interval at 27.
                            bytSendBuf = new byte[28];
                            bytSendBuf[24] = temp.BindFunctionSubnetID;
                            bytSendBuf[25] = temp.BindFunctionDeviceID;
                            bytSendBuf[26] = (byte)temp.BindFunctionChannelID;
                            bytSendBuf[27] = temp.Flush1Interval;
                        }
                        // For a channel type other than 1 or 2, the 22-byte buffer is kept. The
                        // header fits, the name is cut to fit the rest, and nothing follows.
                        bytSendBuf[0] = 10;
                        bytSendBuf[1] = temp.bytChannelType;
                        bytSendBuf[2] = (byte)temp.LoopID;
                        bytSendBuf[3] = temp.FunctionEnable;
                    }

                    byte[] bytRemark = CommonFunction.StringToByte(temp.Name);
                    // The copy length is also limited to the space after Index: a 22-byte buffer
                    // takes at most 18 name bytes, while 28 and 32-byte buffers take the full 20.
                    if (bytRemark.Length < 20)Array.Copy(bytRemark, 0, bytSendBuf, Index, Math.Min(bytRemark.Length, bytSendBuf.Length - Index));
                    else Array.Copy(bytRemark, 0, bytSendBuf, Index, Math.Min(20, bytSendBuf.Length - Index));

                    // Generation two passes bytes 1 and 2 (type and loop) with the send; every
                    // other type passes bytes 0 and 1.
                    if (HDLUDP.AddBufToSndList(ref bytSendBuf, intRealOperationCode, this.SubnetID, this.DeviceID, false, true, System.Linq.Enumerable.Contains(CsConst.minAllWirelessDeviceType, this.DeviceType), this.DeviceIP, this, true, System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ? bytSendBuf[1] : bytSendBuf[0], System.Linq.Enumerable.Contains(HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList, this.DeviceType) ? bytSendBuf[2] : bytSendBuf[1]))
                    {
                        temp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else return false;
                }
            }

            return true;
        }


    }
}
