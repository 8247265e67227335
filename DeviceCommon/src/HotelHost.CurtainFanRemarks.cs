/*
 * Reads and writes the names and settings of a hotel host's curtain and fan channels, and reads
 * room configuration blocks, by exchanging frames through HDLUDP.AddBufToSndList. Each exchange
 * passes the request array by ref, and after a successful call the code reads reply fields from
 * that same array at fixed offsets. Device types in the generation-two list use other command
 * codes, a three-byte request header and shifted reply offsets, so most steps branch on that list.
 * Each method stops at the first failed exchange and returns false, leaving channels handled
 * before it already updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
		/// <summary>
		/// Queries each curtain channel in list order and fills its name and, for generation-two
		/// hosts, its settings. Returns true when every exchange succeeds, which includes an empty
		/// channel list; on the first failure it returns false at once, and later channels keep
		/// their old values.
		/// </summary>
		public bool ReadHotelHostCurtainRemark()
        {
            // Defaults for older hosts: read command 0x204B with the 20-byte name starting at
            // reply offset 27.
            int cmdType = 0x204B;
            int nameStartIndex = 27;
            // Generation-two hosts read the name two bytes later and use command 0x8012. Any loop
            // number from 1 to CurtainCount that has no channel yet is appended first, so every
            // numbered loop gets queried. For example, with CurtainCount 3 and only LoopID 2
            // present, channels 1 and 3 are added at the end of the list. Channels numbered above
            // CurtainCount are kept and still queried.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                nameStartIndex = 29;
                cmdType = 0x8012;
                for (int i = 0; i < CurtainCount; i++)
                {
                    if (myCurtainChannel.Where(p => p.LoopID == i + 1).Count() <= 0)
                    {
                        CurtainChannel temp = new CurtainChannel(DeviceGuid, ProjectGuid);
                        temp.LoopID = (byte)(i + 1);
                        myCurtainChannel.Add(temp);
                    }
                }
            }
            for (int i = 0; i < this.myCurtainChannel.Count; i++)
            {
                CurtainChannel temp = this.myCurtainChannel[i];
                // Older request is two bytes, 0x04 then the loop number. Generation-two uses three
                // bytes, 0x03, 1, loop. The loop number is kept in mainIndex and passed to the
                // send call with the first request byte.
                byte[] buff = { 0x04, (byte)temp.LoopID };
                byte mainIndex = buff[1];
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    buff = new byte[]{0x03,1, (byte)temp.LoopID};
                    mainIndex = buff[2];
                }
                
                // Offsets below go past the request length, so they index the reply that the
                // successful call leaves in buff.
                if (HDLUDP.AddBufToSndList(ref buff, cmdType,
                    SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buff[0], mainIndex))
                {
                    byte[] nameBytes = new byte[20];
                    // Byte 26 holds the curtain type in both reply layouts. It decides which
                    // settings block is parsed below and which frame shape the save method builds.
                    temp.HotelCurtainType = buff[26];
                    for (int j = 0; j < 20; j++)
                    {
                        nameBytes[j] = buff[nameStartIndex + j];
                    }
                    // Trim strips leading and trailing whitespace from the decoded 20 bytes.
                    temp.Name = CommonFunction.Byte2String(nameBytes).Trim();
                    nameBytes = null;
                    
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        // In the generation-two reply, byte 28 is the enable flag, the name fills
                        // 29 to 48, and the type-specific settings start at 49.
                        temp.FunctionEnable = buff[28];
                        // Type 2 binds the curtain to another device: subnet and device at 49 and
                        // 50, channel at 51, query interval at 52. Byte 53 picks the kind: 2
                        // module, 1 Trietex, 3 shutters. Any other value leaves Type as it was.
                        if (temp.HotelCurtainType == 2)
                        {
                            temp.SetBindFunctionSubnetIDAndDeviceID(buff[49], buff[50]);
                            temp.BindFunctionChannelID = buff[51];
                            temp.QueryInterval = buff[52];
                            if (buff[53] == 0x02)
                            {
                                temp.Type = CommonEnum.FunctionList.CurtainModule;
                            }
                            else if (buff[53] == 0x01)
                            {
                                temp.Type = CommonEnum.FunctionList.CurtainTrietex;

                            }
                            else if (buff[53] == 0x03)
                            {
                                temp.Type = CommonEnum.FunctionList.CurtainShutters;
                            }
                        }
                        else if (temp.HotelCurtainType == 1)
                        {
                            temp.ForwardOnDelay = buff[51];
                            temp.BackwardONDelay = buff[52];
                            temp.BackwardRunTime = buff[53];

                            temp.HotelHostCurtainChannelConfig.Clear();
                            temp.HotelHostCurtainChannelConfig.Add(buff[49]);
                            temp.HotelHostCurtainChannelConfig.Add(buff[50]);
                            // Each of the two outputs that matches a light's LoopID marks that
                            // light as part of a curtain. The flag is only ever set here, never
                            // cleared.
                            for(int j= 0; j < 2; j++)
                            {
                                if(myLightDimmerList.Where(p=>p.LoopID == temp.HotelHostCurtainChannelConfig[j]).Count()>0)
                                {
                                    myLightDimmerList.Where(p => p.LoopID == temp.HotelHostCurtainChannelConfig[j]).FirstOrDefault().isCombineAsCurtain = true;
                                }
                            }
                        }
                    }
                    // The channel now matches the device, so it no longer counts as pending for a
                    // selective save. A 10 pause follows before the next request.
                    temp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes curtain channels back to the host. With ReadAllDataState every channel is sent,
        /// otherwise only those whose isSaveName is set. On the first failed send it returns false,
        /// and that channel and any later ones keep their pending flag.
        /// </summary>
        public bool SaveHotelHostCurtainRemark(DeviceReadPageDefine PageIndex)
        {
            // Older frame: command 0x204D, 22 bytes made of 0x04, the loop number and 20 name
            // bytes from offset 2.
            int cmdType = 0x204D;
            int nameStartIndex = 2;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                cmdType = 0x8010;
            }
            for (int i = 0; i < this.myCurtainChannel.Count; i++)
            {
                CurtainChannel temp = this.myCurtainChannel[i];
                if (PageIndex == DeviceReadPageDefine.ReadAllDataState || temp.isSaveName)
                {
                    byte[] buff = new byte[22];
                    buff[0] = 0x04;
                    buff[1] = (byte)temp.LoopID;
                    // Generation-two frames move the name to offset 4. The header is written after
                    // any reallocation below, because a new array drops the older-layout bytes set
                    // just above.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        nameStartIndex = 4;
                        // For a curtain type other than 1 or 2, the buffer stays 22 bytes. The
                        // name then gets only offsets 4 to 21, and no settings are sent.
                        if (temp.HotelCurtainType == 2)
                        {
                            // Type 2 frame is 29 bytes: header 0 to 3, name 4 to 23, binding 24 to
                            // 27 and the kind code at 28. These are the reply offsets 49 to 53
                            // shifted down by 25. The kind mapping mirrors the read, except that
                            // any kind other than module or shutters is written as 1.
                            buff = new byte[29];
                            
                            buff[24] = temp.BindFunctionSubnetID;
                            buff[25] = temp.BindFunctionDeviceID;
                            buff[26] = (byte)temp.BindFunctionChannelID;
                            buff[27] = temp.QueryInterval;
                            if (temp.Type == CommonEnum.FunctionList.CurtainModule)
                            {
                                buff[28] = 0x02;
                            }
                            else if (temp.Type == CommonEnum.FunctionList.CurtainShutters)
                            {
                                buff[28] = 0x03;
                            }
                            else
                            {
                                buff[28] = 0x01;
                            }

                        }
                        else if(temp.HotelCurtainType == 1)
                        {
                            // Type 1 frame puts the two output channels from
                            // HotelHostCurtainChannelConfig at 24 and 25, after the three timing
                            // bytes are set at 26 to 28. With an empty list, 24 and 25 stay zero.
                            buff = new byte[29];
                            buff[26] = (byte)temp.ForwardOnDelay;
                            buff[27] = (byte)temp.BackwardONDelay;
                            buff[28] = (byte)temp.BackwardRunTime;
                            temp.HotelHostCurtainChannelConfig.CopyTo(buff, 24);
                            
                        }
                        // Generation-two header: 0x03, the curtain type, the loop number and the
                        // enable flag.
                        buff[0] = 0x03;
                        buff[1] = temp.HotelCurtainType;
                        buff[2] = (byte)temp.LoopID;
                        buff[3] = temp.FunctionEnable;

                    }

                    byte[] nameArray = CommonFunction.StringToByte(temp.Name);
                    // Names longer than the room left in the buffer (20 bytes, or 18 in the short
                    // generation-two frame) are cut to it. Shorter names leave the remaining
                    // bytes zero.
                    int nameLength = Math.Min(20, buff.Length - nameStartIndex);
                    if (nameArray.Length > nameLength)
                    {
                        Array.Copy(nameArray, 0, buff, nameStartIndex, nameLength);
                    }
                    else
                    {
                        nameArray.CopyTo(buff, nameStartIndex);
                    }

                    // The last two arguments are the header's type and loop bytes: offsets 1 and 2
                    // for generation-two frames, offsets 0 and 1 for older ones.
                    if (HDLUDP.AddBufToSndList(ref buff, cmdType ,
                        SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) ? buff[1] : buff[0], HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) ? buff[2] : buff[1]))
                    {
                        temp.isSaveName = false;
                        // Writes wait 50 between frames, longer than the 10 used between reads.
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same flow as the curtain read, applied to fan channels. Generation-two hosts first
        /// append missing loops 1 to FanCount. Their replies carry a fixed settings block, with no
        /// type byte to branch on.
        /// </summary>
        public bool ReadHotelHostFanRemark()
        {
            int cmdType = 0x204B;
            int nameStartIndex = 27;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                nameStartIndex = 29;
                cmdType = 0x8012;
                for (int i = 0; i < FanCount; i++)
                {
                    if (myFanFunctionList.Where(p => p.LoopID == i + 1).Count() <= 0)
                    {
                        FanFunctionBasic temp = new FanFunctionBasic(DeviceGuid, ProjectGuid);
                        temp.LoopID = (byte)(i + 1);
                        myFanFunctionList.Add(temp);
                    }
                }
            }
            for (int i = 0; i < this.myFanFunctionList.Count; i++)
            {
                FanFunctionBasic temp = this.myFanFunctionList[i];
                // Older request is 0x05 and the loop number. Generation-two uses 0x02, 1, loop.
                byte[] buff = { 0x05, (byte)temp.LoopID };
                byte mainIndex = buff[1];
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    buff = new byte[] { 0x02,1, (byte)temp.LoopID };
                    mainIndex = buff[2];
                }

                if (HDLUDP.AddBufToSndList(ref buff, cmdType, 
                    SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buff[0], mainIndex))
                {
                    byte[] nameBytes = new byte[20];

                    for (int j = 0; j < 20; j++)
                    {
                        nameBytes[j] = buff[nameStartIndex + j];
                    }
                    temp.Name = CommonFunction.Byte2String(nameBytes).Trim();
                    nameBytes = null;
                    // Generation-two reply: enable flag at 28, name at 29 to 48, then the fan
                    // output channel at 49, the on and off delays at 50 and 51, the cycle count at
                    // 52 and the bound universal switch at 53. The channel list is rebuilt to hold
                    // that single output.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        temp.HotelHostFanChannelConfig.Clear();
                        temp.FunctionEnable = buff[28];
                        temp.HotelHostFanChannelConfig.Add(buff[49]);
                        temp.FanOnDelay = buff[50];
                        temp.FanOffDelay = buff[51];
                        temp.CycleTimes = buff[52];
                        temp.BindUniversalSwitch = buff[53];
                    }
                    temp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes fan channels under the same selection and failure rules as the curtain save:
        /// ReadAllDataState or isSaveName selects a channel, and the first failed send returns
        /// false.
        /// </summary>
        public bool SaveHotelHostFanRemark(DeviceReadPageDefine PageIndex)
        {
            int cmdType = 0x204D;
            int nameStartIndex = 2;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                cmdType = 0x8010;
            }
            for (int i = 0; i < this.myFanFunctionList.Count; i++)
            {
                FanFunctionBasic temp = this.myFanFunctionList[i];
                if (PageIndex == DeviceReadPageDefine.ReadAllDataState || temp.isSaveName)
                {
                    byte[] buff = new byte[22];
                    buff[0] = 0x05;
                    buff[1] = (byte)temp.LoopID;
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        // Generation-two fan frames are always 29 bytes. The header 0x02, 0x01,
                        // loop and enable sits at 0 to 3, the name at 4 to 23, and the settings at
                        // 24 to 28, which is the reply offsets 49 to 53 shifted down by 25.
                        buff = new byte[20 + 9];
                        // The output channel is written only when one is configured, otherwise
                        // byte 24 stays zero.
                        if (temp.HotelHostFanChannelConfig.Count > 0)
                        {
                            buff[24] = temp.HotelHostFanChannelConfig[0];
                        }
                        buff[25] = temp.FanOnDelay;
                        buff[26] = temp.FanOffDelay;
                        buff[27] = temp.CycleTimes;
                        buff[28] = temp.BindUniversalSwitch;
                        buff[0] = 0x02;
                        buff[1] = 0x01;
                        buff[2] = (byte)temp.LoopID;
                        buff[3] = temp.FunctionEnable; 
                        nameStartIndex = 4;
                    }
                    byte[] nameArray = CommonFunction.StringToByte(temp.Name);
                    // A fixed 20-byte cap fits both layouts: the older frame has exactly 20 bytes
                    // after offset 2, and the 29-byte frame has 25 after offset 4.
                    if (nameArray.Length > 20)
                    {
                        Array.Copy(nameArray, 0, buff, nameStartIndex, 20);
                    }
                    else
                    {
                        nameArray.CopyTo(buff, nameStartIndex);
                    }

                    if (HDLUDP.AddBufToSndList(ref buff, cmdType, 
                        SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) ? buff[1] : buff[0], HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) ? buff[2] : buff[1]))
                    {
                        temp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
		/// <summary>
		/// Requests one room configuration block, identified by the single enum byte, with command
		/// 0x204F. On success it parses the reply into the part of the model that block covers. An
		/// enum value without a case below is still sent and still returns true, but nothing is
		/// parsed.
		/// </summary>
		public bool ReadRoomConfigInformation(RoomConfigEnum RoomConfigEnumTmp)
        {
            byte[] buff = { (byte)RoomConfigEnumTmp };

            if (HDLUDP.AddBufToSndList(ref buff, 0x204F, 
                SubnetID, DeviceID, false, true, false, DeviceIP, this, true, buff[0]))
            {
                switch (RoomConfigEnumTmp)
                {
                    case RoomConfigEnum.StatesWithCardsScenes:
                        {
                            // Handles status IDs 0 to 12, reusing an existing entry or appending a
                            // new one. Each status reads its bound scene from its own reply byte.
                            // No-card states sit at 26 to 30 and guest-card states at 42 to 45,
                            // with vacancy, occupied, reserved and check-in in that byte order.
                            // The staff cards use 50, 58, 66 and 74, eight bytes apart.
                            for (int i = 0; i < 13; i++)
                            {
                                HotelRoomStatus hotelRoomStatus = null;
                                if (myHotelRoomStatus.Where(p => p.ID == (HotelRoomStatus.HotelRoomStatusEnum)i).Count() > 0)
                                {
                                    hotelRoomStatus = myHotelRoomStatus.Where(p => p.ID == (HotelRoomStatus.HotelRoomStatusEnum)i).FirstOrDefault();
                                }
                                else
                                {
                                    hotelRoomStatus = new HotelRoomStatus();
                                    hotelRoomStatus.ID = (HotelRoomStatus.HotelRoomStatusEnum)i;
                                    myHotelRoomStatus.Add(hotelRoomStatus);
                                }
                                if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Vacancy_null_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[26];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Reserved_null_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[28];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Checkin_null_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[29];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Occupied_null_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[27];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Vacancy_Guest_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[42];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Reserved_Guest_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[44];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Checkin_Guest_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[45];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Occupied_Guest_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[43];
                                }
                                else if(hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Waiter_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[50];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Purifier_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[58];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Mender_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[66];
                                }
                                else if(hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Manager_Card)
                                {
                                    hotelRoomStatus.BindScene = buff[74];
                                }
                                else if (hotelRoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Out_of_Service)
                                {
                                    hotelRoomStatus.BindScene = buff[30];
                                }



                            }
                            // The statuses now match the device, so no save is pending.
                            isSaveHotelRoomStatus = false;
                            break;
                        }
                    case RoomConfigEnum.AcAndCurtainAndDoorbell:
                        {
                            // Each AC loop from 1 to ACCount uses a 6-byte block starting at 26 +
                            // (loop - 1) * 6. The first byte gives enable in bit 0, and bit 7
                            // clear means central air. The next five bytes are output channels.
                            // For example, loop 2 reads its flags at 32 and its channels at 33 to
                            // 37.
                            for (byte i = 1; i <= ACCount; i++)
                            {
                                HVACFunction hvac = null;
                                if (myHVAC.myHVACFunction.Where(p => p.LoopID == i).Count() > 0)
                                {
                                    hvac = myHVAC.myHVACFunction.Where(p => p.LoopID == i).FirstOrDefault();
                                }
                                else
                                {
                                    hvac = new HVACFunction(DeviceGuid, ProjectGuid);
                                    hvac.LoopID = i;
                                    myHVAC.myHVACFunction.Add(hvac);
                                }
                                hvac.FunctionEnable = CommonFunction.GetBit(buff[26 + (i - 1) * 6], 0);
                                hvac.CentreAirEnable = CommonFunction.GetBit(buff[26 + (i - 1) * 6], 7) == 0;
                                hvac.HotelHostACChannelConfig.Clear();
                                // Every channel byte that matches a light's LoopID marks that
                                // light as part of an AC. The flag is never cleared here.
                                for (byte j = 0; j < 5; j++)
                                {
                                    hvac.HotelHostACChannelConfig.Add(buff[27 + (i - 1) * 6 + j]);
                                    if(myLightDimmerList.Where(p=>p.LoopID == buff[27 + (i - 1) * 6 + j]).Count()>0)
                                    {
                                        myLightDimmerList.Where(p => p.LoopID == buff[27 + (i - 1) * 6 + j]).FirstOrDefault().isCombineAsAC = true;
                                    }

                                }
                            }

                            // Curtain loops use 3-byte blocks from offset 50: the enable flag,
                            // then two output channels. For example, loop 2, where i is 1, reads
                            // 53, 54 and 55. Missing channels are appended, and matching lights
                            // are flagged as curtain outputs.
                            for (byte i = 0; i < CurtainCount; i++)
                            {
                                CurtainChannel cur = null;
                                if (myCurtainChannel.Where(p => p.LoopID == i + 1).Count() > 0)
                                {
                                    cur = myCurtainChannel.Where(p => p.LoopID == i + 1).FirstOrDefault();
                                }
                                else
                                {
                                    cur = new CurtainChannel(DeviceGuid, ProjectGuid);
                                    cur.LoopID = (byte)(i + 1);
                                    myCurtainChannel.Add(cur);
                                }
                                cur.FunctionEnable = buff[50 + i * 3];
                                cur.HotelHostCurtainChannelConfig.Clear();
                                cur.HotelHostCurtainChannelConfig.Add(buff[51 + i * 3]);
                                cur.HotelHostCurtainChannelConfig.Add(buff[52 + i * 3]);
                                for(byte j=0;j<2;j++)
                                {
                                    if(myLightDimmerList.Where(p=>p.LoopID==cur.HotelHostCurtainChannelConfig[j]).Count()>0)
                                    {
                                        myLightDimmerList.Where(p => p.LoopID == cur.HotelHostCurtainChannelConfig[j]).FirstOrDefault().isCombineAsCurtain = true;
                                    }
                                }
                            }
                            // The doorbell enable sits at byte 68. It is written to the first
                            // button of the additional panel, so that list must hold at least one
                            // button after AddDoorbellButton.
                            AddDoorbellButton();
                            myAdditionalNormalPanle.myButtonList[0].FunctionEnable = buff[68];
                            // On these module types, lights 9 to 13 read an enable byte at 60 +
                            // LoopID, so light 9 uses 69 and light 13 uses 73. The length check
                            // skips lights whose byte lies beyond a shorter reply. An enable value
                            // of 1 marks the light as a fan channel, and other values leave that
                            // flag as it was.
                            if (HotelHostDeviceTypeList.RENVETOItalyHostModule.Contains(DeviceType))
                            {
                                for (byte i = 9; i <= 13; i++)
                                {
                                    if (myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                                    {
                                        LightBasic lightTmp = myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                                        if (buff.Length > 60 + i)
                                        {
                                            lightTmp.FunctionEnable = buff[60 + i];
                                            if(lightTmp.FunctionEnable==1)
                                            {
                                                lightTmp.isFanChannel = true;
                                            }
                                        }
                                    }
                                }
                            }
                            isSaveAcAndCurtainAndDoorbellAllocation = false;
                            break;
                        }
                    case RoomConfigEnum.FanList:
                        {
                            // Fan loops use 2-byte blocks from offset 26: the enable flag, then
                            // the output channel. For example, loop 2, where i is 1, reads 28 and
                            // 29.
                            for (byte i = 0; i < FanCount; i++)
                            {
                                FanFunctionBasic hvac = null;
                                if (myFanFunctionList.Where(p => p.LoopID == i + 1).Count() > 0)
                                {
                                    hvac = myFanFunctionList.Where(p => p.LoopID == i + 1).FirstOrDefault();
                                }
                                else
                                {
                                    hvac = new FanFunctionBasic(DeviceGuid, ProjectGuid);
                                    hvac.LoopID = (byte)(i + 1);
                                    myFanFunctionList.Add(hvac);
                                }
                                hvac.FunctionEnable = buff[26 + i * 2];
                                hvac.HotelHostFanChannelConfig.Clear();
                                hvac.HotelHostFanChannelConfig.Add(buff[27 + i * 2]);
                                // An output of 0 or above 48 forces the fan disabled, whatever its
                                // enable byte said. The channel value is still stored.
                                if(buff[27 + i * 2] > 48 || buff[27 + i * 2] ==0)
                                    hvac.FunctionEnable = 0;
                            }
                            isSaveFanListAllocation = false;
                            break;
                        }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
