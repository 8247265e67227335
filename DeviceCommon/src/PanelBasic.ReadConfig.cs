/*
 * Sends stored panel icons to the device and reads a panel's configuration back, in both cases
 * choosing packet layouts and read steps from the lists of device types that contain DeviceType.
 * SavePanelImage streams each icon's ImageData in the chunk format of the device family, reports
 * progress through OnProcess and, for the Enviro-new and FZ DLP families, wraps the transfer in
 * ModifyDeviceBaudRateVersion commands. ReadDeviceConfig runs a fixed order of per-page reads and
 * stops with false at the first failed read, leaving fields from earlier reads as already filled.
 * Progress runs 1 to 10 for the basic settings, 20 to 30 for buttons, then 31 and 32.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;
using CommonUserControl;
using System.Drawing;

namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
		/// <summary>
		/// Uploads every icon marked isSaveIcon, or every icon when PageIndex is AllInfo, and
		/// clears the flag after each one is sent. Icons with empty ImageData are skipped and do
		/// not advance the progress. Progress starts at StarProcess and grows by MaxProcess per
		/// icon share, and 100 is reported only if all icons went through.
		/// </summary>
		public bool SavePanelImage(DeviceReadPageDefine PageIndex,byte MaxProcess = 100,byte StarProcess = 0)
		{
			// Set to false by the chunked branches to stop the icon loop. The DLP button branch
			// and the DraleLor branch return false directly instead.
			bool isSuccess = true;

			int count = 0;
			byte[] buf = null;
			// Copy of this device's subnet with device ID 0. It is used as a second target for the
			// baud-rate commands sent before and after the transfer.
			DeviceBasic temp = new DeviceBasic();
			temp.DeviceAddType = CommonEnum.DeviceAddType.OnlineSearch;
			temp.SubnetID = SubnetID;
			temp.OldSubnetID = OldSubnetID;
			temp.DeviceID = 0;
			temp.OldDeviceID = 0;
			if (temp != null)
			{ 
				if ( EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) ||  DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType) )
				{ 
					// The special command goes to this device and the ID 0 target only if the
					// normal command to ID 0 was accepted first. The non-special commands at the
					// end of the method are sent in every case.
					if (ModifyDeviceBaudRateVersion(temp,false))
					{ 
						ModifyDeviceBaudRateVersion(this, true);
						ModifyDeviceBaudRateVersion(temp, true); 
					}
				} 
			}
			for (int i = 0; i < myIconInfo.Count; i++)
			{
				IconInfo myIconInfoItem = myIconInfo[i];
				if (myIconInfoItem.isSaveIcon || PageIndex == DeviceReadPageDefine.AllInfo)
				{
					if (myIconInfoItem.ImageData.Count > 0)
					{
						// DLP button panels receive each icon as 2 × ButtonLoopCount packets of 20
						// bytes. That is 320 image bytes for 8 loops and 480 for 12, and positions
						// past the end of ImageData stay zero.
						if ((DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType)) ||
							DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(DeviceType))
						{
							// The RENVETO3PLCDDLP family keeps the default of 8.
							byte ButtonLoopCount = 8;
							if (DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType))
							{
								ButtonLoopCount = 8;
							}
							else if (DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType))
							{
								ButtonLoopCount = 12;
							}
							byte NewLoopID = 0;
							for (int j = 0; j < 2; j++)
							{
								for (byte k = 0; k < ButtonLoopCount; k++)
								{
									buf = new byte[22];
									// Icons of type 1 are addressed four pages above their PageID.
									if (myIconInfoItem.IconType == 1)
										buf[0] = (byte)(myIconInfoItem.PageID - 1 + 4);
									else
										buf[0] = (byte)(myIconInfoItem.PageID - 1);
									// Packet index within the icon. With LoopID 2, ButtonLoopCount
									// 8, j 1 and k 3, NewLoopID is 11, so buf[1] is 1*16+11 = 27.
									// Convert.ToByte throws if the sum exceeds 255.
									buf[1] = Convert.ToByte((myIconInfoItem.LoopID - 1) * ButtonLoopCount * 2 + NewLoopID);
									for (int a = 0; a < 20; a++)
									{
										// Image offset a + 20k + 20jN. For the same case the
										// packet starts at byte 60+160 = 220 of ImageData.
										if (myIconInfoItem.ImageData.Count > a + 20 * k + j * 20 * ButtonLoopCount)
											buf[2 + a] = myIconInfoItem.ImageData[a + 20 * k + j * 20 * ButtonLoopCount];
									}
									if (HDLUDP.AddBufToSndList(ref buf, 0xE118, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0], buf[1]))
									{
										// Waits 50 ms between packets only after a send succeeds.
										CommonFunction.TimeBetwnNext(50, this);
									}
									else
										return false;
									NewLoopID++;
								}
							}
						}
						else if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
						{
							// Three-stage transfer: a header (type 1) carrying panel style, loop,
							// icon type, length and MD5, then data chunks (type 3), then an end
							// marker (type 5). If this is not an EnviroPanel, nothing is sent and
							// the icon still counts as saved.
							if (EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeListSupport7First.Contains(DeviceType))
							{
								if (this is EnviroPanel)
								{
									buf = new byte[24];
									buf[0] = 1;//按键写图标的数据类型
									buf[1] = (this as EnviroPanel).HKVersionPanelStyle;
									buf[2] = Convert.ToByte(myIconInfoItem.LoopID);
									buf[3] = myIconInfoItem.IconType;

									int dataLength = myIconInfoItem.ImageData.Count;
									buf[4] = Convert.ToByte((dataLength & (0xFF << 24)) >> 26);
									// buf[5] to buf[7] hold the low three bytes of the length,
									// high byte first. For 130 bytes that gives 00 00 82.
									buf[5] = Convert.ToByte((dataLength & (0xFF << 16)) >> 16);
									buf[6] = Convert.ToByte((dataLength & (0xFF << 8)) >> 8);
									buf[7] = Convert.ToByte(dataLength % 256);

									// The MD5 is expected as 32 hex characters and becomes 16
									// bytes at buf[8..23]. Any other length leaves those bytes
									// zero, and a non-hex pair makes Convert.ToByte throw.
									if (myIconInfoItem.strMd5 != null && myIconInfoItem.strMd5.Length == 32)
									{
										for (int h = 0; h < 16; h++)
										{
											if (myIconInfoItem.strMd5.Length >= (h + 1) * 2)
												buf[8 + h] = Convert.ToByte(myIconInfoItem.strMd5.Substring(h * 2, 2), 16);
										}
									}

									if (HDLUDP.AddBufToSndList(ref buf, 0xE46A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, 2))
									{
										
										int TotalCount = 0;
										int dataLen = 62;
										// Chunk count rounded up. 130 bytes at 62 per chunk gives
										// 130/62 = 2 with remainder 6, so 3 chunks.
										if (myIconInfoItem.ImageData.Count % dataLen != 0)
											TotalCount = Convert.ToInt32(myIconInfoItem.ImageData.Count / dataLen + 1);
										else
											TotalCount = Convert.ToInt32(myIconInfoItem.ImageData.Count / dataLen);
										for (int sq = 0; sq < TotalCount; sq++)
										{
											buf = new byte[66];
											buf[0] = 3;
											// Two-byte chunk sequence number, high byte first, so
											// chunk 300 is sent as 01 2C.
											buf[1] = Convert.ToByte(sq / 256);
											buf[2] = Convert.ToByte(sq % 256);
											buf[3] = Convert.ToByte(dataLen);
											// Every chunk except a short last one carries exactly
											// 62 bytes. A remainder builds a shorter packet, so
											// 130 bytes end with a 10-byte packet holding 6 data
											// bytes.
											if (sq != TotalCount - 1 || myIconInfoItem.ImageData.Count % dataLen == 0)
												Array.Copy(myIconInfoItem.ImageData.ToArray(), sq * dataLen, buf, 4, dataLen);
											else if (myIconInfoItem.ImageData.Count % dataLen != 0)
											{
												buf = new byte[4 + myIconInfoItem.ImageData.Count % dataLen];
												buf[0] = 3;
												buf[1] = Convert.ToByte(sq / 256);
												buf[2] = Convert.ToByte(sq % 256);
												buf[3] = Convert.ToByte(myIconInfoItem.ImageData.Count % dataLen);
												Array.Copy(myIconInfoItem.ImageData.ToArray(), sq * dataLen, buf, 4, myIconInfoItem.ImageData.Count % dataLen);
											}

											if (!HDLUDP.AddBufToSndList(ref buf, 0xE46A, SubnetID, DeviceID, false, true, true, DeviceIP, this, true, 4, 0, Convert.ToByte(sq / 256), Convert.ToByte(sq % 256)))
											{
												isSuccess = false;
												break;
											}
										}

										// The end marker is sent only when every chunk was
										// accepted.
										if (isSuccess)
										{
											buf = new byte[] { 5 };
											if (!HDLUDP.AddBufToSndList(ref buf, 0xE46A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, 6))
											{
												isSuccess = false;
											}
										}
									}
									else
									{
										isSuccess = false;
									}
								}
							}
							else
							{
								// Older Enviro panels take 64-byte chunks addressed by a 24-bit
								// position. LoopID serves as the base address and each chunk adds
								// 64.
								int TotalCount = 0;
								int dataLen = 64;
								long CurrentIndex = myIconInfoItem.LoopID;
								if (myIconInfoItem.ImageData.Count % dataLen != 0)
									TotalCount = Convert.ToInt32(myIconInfoItem.ImageData.Count / dataLen + 1);
								else
									TotalCount = Convert.ToInt32(myIconInfoItem.ImageData.Count / dataLen);

								for (int sq = 0; sq < TotalCount; sq++)
								{
									// With LoopID 0x010000, chunk 2 is at 0x010080, sent as 01 00
									// 80. Bits above 24 are dropped by the masks.
									long pos = CurrentIndex + sq * 64;
									buf = new byte[dataLen + 3];
									buf[0] = Convert.ToByte((pos & (0xFF << 16)) >> 16);
									buf[1] = Convert.ToByte((pos & (0xFF << 8)) >> 8);
									buf[2] = Convert.ToByte(pos % 256);
									if (sq != TotalCount - 1 || myIconInfoItem.ImageData.Count % dataLen == 0)
										Array.Copy(myIconInfoItem.ImageData.ToArray(), sq * dataLen, buf, 3, dataLen);
									else if (myIconInfoItem.ImageData.Count % dataLen != 0)
									{
										buf = new byte[3 + myIconInfoItem.ImageData.Count % dataLen];
										buf[0] = Convert.ToByte((pos & (0xFF << 16)) >> 16);
										buf[1] = Convert.ToByte((pos & (0xFF << 8)) >> 8);
										buf[2] = Convert.ToByte(pos % 256);
										Array.Copy(myIconInfoItem.ImageData.ToArray(), sq * dataLen, buf, 3, myIconInfoItem.ImageData.Count % dataLen);
									}
									if (!HDLUDP.AddBufToSndList(ref buf, 0xE46A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0], buf[1], buf[2]))
									{
										isSuccess = false;
										break;
									}
								}
							}
						}
						else if (DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
						{
							// FZ DLP panels use the same 64-byte, 24-bit addressed layout as the
							// older Enviro branch, starting from LoopID.
							if (myIconInfo != null)
							{
								int dataLen = 64;
								int TotalCount = 0;
								if (myIconInfoItem.ImageData.Count % dataLen != 0)
									TotalCount = Convert.ToInt32(myIconInfoItem.ImageData.Count / dataLen + 1);
								else
									TotalCount = Convert.ToInt32(myIconInfoItem.ImageData.Count / dataLen);
								for (int sq = 0; sq < TotalCount; sq++)
								{
									buf = new byte[dataLen + 3];
									long pos = myIconInfoItem.LoopID + sq * 64;
									buf[0] = Convert.ToByte((pos & (0xFF << 16)) >> 16);
									buf[1] = Convert.ToByte((pos & (0xFF << 8)) >> 8);
									buf[2] = Convert.ToByte(pos % 256);
									if (sq != TotalCount - 1 || myIconInfoItem.ImageData.Count % dataLen == 0)
										Array.Copy(myIconInfoItem.ImageData.ToArray(), sq * dataLen, buf, 3, dataLen);
									else if (myIconInfoItem.ImageData.Count % dataLen != 0)
									{
										int lenKK = 3 + myIconInfoItem.ImageData.Count % dataLen;
										buf = new byte[lenKK];
										buf[0] = Convert.ToByte((pos & (0xFF << 16)) >> 16);
										buf[1] = Convert.ToByte((pos & (0xFF << 8)) >> 8);
										buf[2] = Convert.ToByte(pos % 256);
										Array.Copy(myIconInfoItem.ImageData.ToArray(), sq * dataLen, buf, 3, myIconInfoItem.ImageData.Count % dataLen);
									}
									if (!HDLUDP.AddBufToSndList(ref buf, 0xE46A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0], buf[1], buf[2]))
									{
										isSuccess = false;
										break;
									}
								}
							}
						}
						else if (TorrivioMultiFunctionDeviceTypeList.intDraleLorDeviceType.Contains(DeviceType))
						{
							// DraleLor devices take 56 data bytes per packet after a 6-byte header
							// of type fields and chunk number. 120 bytes give 2 full chunks plus
							// one of 8.
							int TotalCount = myIconInfoItem.ImageData.Count / 56;
							int lastCount = myIconInfoItem.ImageData.Count % 56;
							if (lastCount != 0) TotalCount++;
							for (int sq = 0; sq < TotalCount; sq++)
							{
								buf = new byte[62];
								// A short last chunk is sized to the remainder; for an exact
								// multiple of 56 the last chunk stays full.
								if (sq == TotalCount - 1 && lastCount != 0) buf = new byte[6 + lastCount];
								buf[0] = myIconInfoItem.largeType;
								buf[1] = myIconInfoItem.smallType;
								buf[2] = myIconInfoItem.channelNo;
								buf[3] = myIconInfoItem.AttributeID;
								buf[4] = myIconInfoItem.ImgType;
								buf[5] = (byte)sq;
								// Copy length follows the packet size, so full packets copy 56
								// bytes and a short last packet copies the remainder.
								Array.Copy(myIconInfoItem.ImageData.ToArray(), 56 * sq, buf, 6, buf.Length - 6);
								if (HDLUDP.AddBufToSndList(ref buf, 0x2F04, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0], buf[1], buf[2], buf[3]))
								{
									CommonFunction.TimeBetwnNext(50, this);
								}
								else
									return false;
							}
						}
						// A failed chunked transfer leaves isSaveIcon set, so the icon is sent
						// again on the next save.
						if (!isSuccess)
							break;
						// count is taken before it is incremented, so the first icon reports
						// StarProcess. With defaults and 4 icons the reports are 0, 25, 50 and 75,
						// then 100 after the loop.
						OnProcess(StarProcess + MaxProcess * count / myIconInfo.Count);
						count++;
						myIconInfoItem.isSaveIcon = false;
					}
				} 
			}
			if (isSuccess)
				OnProcess(100);
			// Sends the normal command to this device and to the ID 0 target once the upload loop
			// has finished.
			if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) || DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
			{
				ModifyDeviceBaudRateVersion(this,false);
				if (temp != null)
				{
					ModifyDeviceBaudRateVersion(temp, false); 
				}
			}


			return isSuccess;
		}

		/// <summary>
		/// Sends one 0xE41E command with payload 3,1,1, or 8,1,1 when IsSpecial is set. It returns
		/// whether AddBufToSndList accepted the send.
		/// </summary>
		public static bool ModifyDeviceBaudRateVersion(DeviceBasic device,bool IsSpecial = false)
		{
			//开启波特率切换动作
			byte[] buf = new byte[] { 3, 1, 1 };
			if (IsSpecial)
				buf[0] = 8;
		    return HDLUDP.AddBufToSndList(ref buf, 0xE41E, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device);
		}

		/// <summary>
		/// 读取设备的配置
		/// </summary>
		/// <returns></returns>
		public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Nothing else is read unless the common device settings load first.
            if (!ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            byte[] buf = null;
			if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelSleepGroup)
			{
				if (NormalPanelDeviceTypeList.minPanelHasSleepFunPanelDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.minPanelWithSleepMode.Contains(DeviceType)  ||
					EnviroPanelDeviceTypeList.EnviroPanelWithSleepFunction.Contains(DeviceType))
				{
					if (!ReadSleepGroup())
						return false;
				}
			}
            OnProcess(1);

            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelBasic)
            {
                if (!ReadPanelBrightness())
                {
                    return false;
                }
                OnProcess(2);
                if (!ReadPanelPressTime())
                {
                    return false;
                }
                OnProcess(3);
				// Types without temperature broadcast clear the flag and skip the read. Other
				// types leave isHasBroadcastTemperature to ReadBroadcastTemperature.
				if (NormalPanelDeviceTypeList.minPanelWithoutTemperartueBroadcastDeviceTypeList.Contains(DeviceType))
					isHasBroadcastTemperature = false;
                if (!NormalPanelDeviceTypeList.minPanelWithoutTemperartueBroadcastDeviceTypeList.Contains(DeviceType))
                    if (!ReadBroadcastTemperature())
                        return false;
                OnProcess(4);
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) || NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(DeviceType)
                    || NormalPanelDeviceTypeList.SYVEZASpeicalBigButtonPanelDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.WithStandbyFunctionPanleDeviceType.Contains(DeviceType) ||
                    EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    if (!ReadStandbySetting())
                    {
                        return false;
                    }
                }
                if (NormalPanelDeviceTypeList.minHasLEDSleepModePanleDeviceType.Contains(DeviceType))
                {
                    if (!ReadStandbySettingForOLED())
                    {
                        return false;
                    }
                }
                OnProcess(5);
				if (CsConst.AddAnalogValueFunctionDeviceType.Contains(DeviceType))
				{
					// Both analog reads receive a fresh 2-byte buffer of 02 00.
					buf = new byte[2];
					buf[0] = 0x02;
					if (!ReadAnalogInfo(buf))
						return false;
					buf = new byte[2];
					buf[0] = 0x02;
					if (!ReadAnalogBroadcastSetting(buf))
						return false;
				}
				OnProcess(6);
                if (NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(DeviceType) || NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(DeviceType)
                    || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    if (!ReadTemperatureUnit())
                    {
                        return false;
                    }
                }
                OnProcess(7);
                // && binds tighter than ||, so this matches HDL DLP panels that are not tile OLED,
                // or any Enviro-new panel.
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    if (!ReadPanelTimeFormat())
                    {
                        return false;
                    }
                }
                OnProcess(8);
				// Language is read for every panel type on this page.
				if (!ReadFZPanelLanguage())
					return false;
                OnProcess(9);
				if (DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.mintDLPWithHumidity.Contains(DeviceType))
				{
					// Types that only show humidity and temperature skip the enable read but still
					// read the display type.
					if (!DLPPanelDeviceTypeList.mintDLPJustWithHumidityAndTempDisplayType.Contains(DeviceType))
					    if (!ReadFYPanelTempAndHumidityDisplayEnable())
					    	return false;
					if (!ReadFYPanelTempAndHumidityDisplayType())  //温湿度显示类型
						return false;
				}
				if (DLPPanelDeviceTypeList.mintDLPWithTemperatureUnitDisplayTypeDeviceType.Contains(DeviceType))
				{
					if (!ReadTemperatureDisplayType(this))  //温度显示类型
						return false;
				}
				// The white-balance probe is sent with an empty payload. A reply marks the feature
				// as present except when default config is being read, and a failed probe does not
				// stop the read.
				buf = null;
				isHaveWhiteBalance = false;
				if (!NormalPanelDeviceTypeList.minPanelWithOutWhiteBalance.Contains(DeviceType)&& !EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
				{
				    if (HDLUDP.AddBufToSndList(ref buf, 0x1998, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				    {
				    	if (!isReadDefaultConfig)
				    		isHaveWhiteBalance = true;
				    }
				    else
				    {
				    	isHaveWhiteBalance = false;
				    }
				}
				if (NormalPanelDeviceTypeList.NormalButtonPanelBelriRoSeries.Contains(DeviceType))
				{
					UIVersion = "";
					buf = new byte[] { 0x01 };
					// On success buf holds the reply. Its 30 bytes from offset 25 are turned into
					// UIVersion, which stays empty otherwise.
					if (HDLUDP.AddBufToSndList(ref buf, 0x19ED, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
					{
						byte[] data = new byte[30];
						Array.Copy(buf,25,data,0,30);
						UIVersion = CommonFunction.Byte2String(data);
						CommonFunction.TimeBetwnNext(10, this);
					}
				}
			}
			OnProcess(10);
			// Enviro-new and tile OLED panels skip the whole button section, including progress
			// step 30.
			if (!EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType))
            {
			    // On the button page the list is reread only on refresh or if it has not been read
			    // yet. AllInfo always rereads it.
			    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelButton && isRefresh || PageIndex == DeviceReadPageDefine.PanelButton && !isReadedButtonList)
                {
                    if (!ReadButtonList(10))
                    {
                        return false;
                    }
                }
			    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelBasic || PageIndex == DeviceReadPageDefine.PanelButton)
			    {
			    	if (NormalPanelDeviceTypeList.minWithButtonGroupPanelDeviceType.Contains(DeviceType))
					{
						if (!ReadFangYueButtonGroup()) return false;//工程模式时是否开启按键组
			    	}
			    }
				if (PageIndex == DeviceReadPageDefine.AllInfo)
				{
					if (DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch)
					{
						// Panel images are read only for a full read of a device found online,
						// with progress arguments 5 and 10.
						if (!ReadPanelImage(PageIndex, 5, 10))
							return false;
					}
				}
				if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelButton)
				{
					for (byte i = 0; i < myButtonList.Count; i++)
					{
						ButtonBasic itemButtonBasic = myButtonList[i];
						if (PageIndex == DeviceReadPageDefine.AllInfo)
						{
							if (DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch&&!isReadDefaultConfig)
							{
								// For DLP 8-button, 14-button and FZ types, buttons on pages whose
								// PageEnableList entry is not 1 are skipped without reporting
								// progress.
								if (PageIndex == DeviceReadPageDefine.AllInfo &&( DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType) || DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType) ||
										DLPPanelDeviceTypeList.minFZDLPDeviceType.Contains(DeviceType))
									&& ( itemButtonBasic.PageID >= 1 && PageEnableList.Count > itemButtonBasic.PageID - 1 ) && PageEnableList[itemButtonBasic.PageID - 1] != 1)
								{
									continue;
								}
								if (!itemButtonBasic.ReadTargets(this))
								{
									return false;
								}
							} 
							// Maps button i into progress 20 to 29, so with 40 buttons button 20
							// reports 25.
							OnProcess(i * 10 / myButtonList.Count + 20);
						}
					}
					// On the button page this loop reads no targets. It only records the selected
					// page in ReadTargetPageList once.
					if (PageIndex != DeviceReadPageDefine.AllInfo && !ReadTargetPageList.Contains(CurrentSeletedPageIndex))
						ReadTargetPageList.Add(CurrentSeletedPageIndex);
				}
			    OnProcess(30);
            }
			if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelBasic)
			{
				if (!ReadPanelButtonColor()) return false;	//背光灯指示灯通断识别开关
				if (!ReadTouchPanelSensitivity()) return false;  //电容屏灵敏度
			    if (!ReadBacklightRGBInfo()) return false;	//读取RGB颜色
				if (!ReadBacklightEcoInfo()) return false;  //背光灯ECO设置
				if (NormalPanelDeviceTypeList.minWithLocalColorPanelDeviceType.Contains(DeviceType))
				{
				    FyPanelLocalColor.Clear();
				    // Reads 13 local colours, indices 0 to 12, into a freshly cleared list. Any
				    // failed read returns false and leaves the list partly filled.
				    for (byte i = 0; i <= 12; i++)
				    {
				        buf = new byte[1];
				        buf[0] = i;
				        if (HDLUDP.AddBufToSndList(ref buf, 0x3553, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, buf[0]))
				        {
				            ButtonColorInfo pcolor = new ButtonColorInfo();
				            pcolor.LoopID = i;
							// When reading defaults, indices 0 to 7 get fixed colours, the same
							// for on and off. Indices 8 to 12 always take their colours from the
							// reply.
							if (isReadDefaultConfig && i <= 7)
							{
				                switch (i)
				                {
				                	case 0:
				                        pcolor.ONColor = Color.Red;
				                        pcolor.OFFColor = Color.Red;
				                        break;
				                    case 1:
				                        pcolor.ONColor = Color.Orange;
				                        pcolor.OFFColor = Color.Orange;
				                        break;
				                    case 2:
				                        pcolor.ONColor = Color.Yellow;
				                        pcolor.OFFColor = Color.Yellow;
				                        break;
				                    case 3:
				                        pcolor.ONColor = Color.Green;
				                        pcolor.OFFColor = Color.Green;
				                        break;
				                    case 4:
				                        pcolor.ONColor = Color.Blue;
				                        pcolor.OFFColor = Color.Blue;
				                        break;
				                    case 5:
				                        pcolor.ONColor = Color.Indigo;
				                        pcolor.OFFColor = Color.Indigo;
				                        break;
				                    case 6:
				                        pcolor.ONColor = Color.Purple;
				                        pcolor.OFFColor = Color.Purple;
				                        break;
				                    case 7:
				                        pcolor.ONColor = Color.White;
				                        pcolor.OFFColor = Color.White;
				                        break;
				                    default: break;
				                }
				            }
				            else
				            {
				                // Reply bytes 26 to 28 give the on colour and 29 to 31 the off
				                // colour, as red, green, blue.
				                pcolor.ONColor = Color.FromArgb(buf[26], buf[27], buf[28]);
				                pcolor.OFFColor = Color.FromArgb(buf[29], buf[30], buf[31]);
				            }
				            // Marks the colour as matching the device, so it is not treated as
				            // pending to save.
				            pcolor.isSaveColor = false;
				            FyPanelLocalColor.Add(pcolor);
				            CommonFunction.TimeBetwnNext(10, this);
				        }
				        else return false;
				    }
				}
			}
            OnProcess(31);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelPageOverview)
            {
                // Page enable states are read only for HDL DLP panels that are not tile OLED.
                if(DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType) && !DLPPanelDeviceTypeList.minTileOlePanelDeviceType.Contains(DeviceType))
				    if (!ReadPageEnableList())
				    {
				        return false;
				    }
            }
            OnProcess(32);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelBase)
            {
                // Base info is read last and receives the current progress value 32.
                if (!ReadBaseInfo(32))
                {
                    return false;
                }
            }
            return true;
        }

    }
}
