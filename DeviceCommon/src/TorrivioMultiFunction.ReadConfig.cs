/*
 * Reads a multifunction panel's stored configuration from the device, one request after another,
 * and stops at the first request that fails. ReadDeviceConfig first reads the common settings and
 * the channel counts. It then runs one section per page value, and each section is entered only
 * for AllInfo or its own page and is narrowed further by which device-type lists hold DeviceType.
 * Feature lists returned by opcode 12032 queries set instance flags, and those flags decide which
 * later sub-commands are read in the same call. Button objects are created or reused in
 * myButtonList, page remark and icon lists are cleared before their per-page reads, and OnProcess
 * receives step values that reach 100 only on success.
 */
using CommonUserControl;
using myCustonForm;
using SplashForm;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Object = System.Object;

namespace DeviceCommon
{
    public partial class TorrivioMultiFunction : PanelBasic
    {
        
        /// <summary>
        /// Returns true only when every read that applies to PageIndex and DeviceType succeeds. Any
        /// false from a helper returns false at once and leaves whatever earlier reads already
        /// stored. AllInfo enters every section. A single page value enters its own section plus
        /// the steps that run for every page: the common settings, the channel counts and the final
        /// remark step.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // flag is set only on paths that fall through to the end; the early exits inside
            // return false directly.
            bool flag;
            // The common settings come first; if they fail, nothing else is requested and the
            // result is false.
            if(!this.ReadDeviceBasciCommonConfig(PageIndex))
            {
                flag = false;
            }
			else
			{
				this.OnProcess(1);
				byte[] array = null;
				// Sleep groups are read before the channel counts, and only for AllInfo or the
				// sleep-group page on types in the sleep-group list.
				if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelSleepGroup))
				{
					if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSleepGroup.Contains(this.DeviceType))
					{
                        if(!this.ReadSleepGroup())
                        {
                            return false;
                        }
					}
				}
				// Every page section below sits inside this branch. If the channel-count read
				// fails, all of them are skipped and the else at the end returns false.
				if (this.ReadTypeMaxChannelCount())
				{
					this.OnProcess(2);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBasic)
					{
						// Flagship types read brightness, standby and press time through their own
						// helpers before the general feature query; any one failing ends the read.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
						{
							if(!this.ReadPanelBrightness())
                            {
                                return false;
							}
							if (!this.ReadStandbySetting())
							{
								return false;
							}
							if (!this.ReadPanelPressTime())
							{
								return false;
							}
						}
						// Opcode 12032 with this three-byte request queries the general feature
						// list. After a successful call the code indexes array at 28 and beyond,
						// so array must then hold the reply rather than this request.
						array = new byte[]
						{
							0,
							0,
							1
						};
						if (HDLUDP.AddBufToSndList(ref array, 12032, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
						{
							// Byte 28 is the feature count and bytes 29 to 28+count are feature
							// codes. Example: a count of 3 with codes 27, 37 and 18 sets
							// isHavePassWordInfo, isHaveDecorativeLight and isShowUIStyle.
							byte featureCount = array[28];
							int featureIndex = 1;
							// The flags cleared here are reset only when the query succeeds; if it
							// fails, they keep their values from the previous read.
							this.isHavePassWordInfo = false;
							this.isHaveUIVersion = false;
							this.isHaveWakeUpControl = false;
							this.isHaveDecorativeLight = false;
							this.isHaveKeyIndicatorLight = false;
							this.isHaveWhiteBalance = false;
							this.isShowUIStyle = false;
							while (featureIndex <= featureCount)
							{
								// Several of these codes match the sub-command numbers read
								// further down when their flag is set: 27, 30, 36, 37, 38 and 39.
								if (array[28 + featureIndex] == 27)
								{
									this.isHavePassWordInfo = true;
								}
								else if (array[28 + featureIndex] == 30)
								{
									this.isHaveUIVersion = true;
								}
								else if (array[28 + featureIndex] == 36)
								{
									this.isHaveWakeUpControl = true;
								}
								else if (array[28 + featureIndex] == 37)
								{
									this.isHaveDecorativeLight = true;
								}
								else if (array[28 + featureIndex] == 38)
								{
									this.isHaveKeyIndicatorLight = true;
								}
								else if (array[28 + featureIndex] == 39)
								{
									this.isHavePanelLock = true;
								}
								else if (array[28 + featureIndex] == 32)
								{
									this.isHaveWhiteBalance = true;
								}
								else if (array[28 + featureIndex] == 18)
								{
									this.isShowUIStyle = true;
								}
								featureIndex++;
							}
						}
						// The ReadInfo arguments repeat the request's first two bytes and its last
						// selector byte, here 0, 0 and 5, as in every ReadInfo call in this
						// method.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								5
							};
							if (!this.ReadInfo(null, array, 0, 0, 5, false, 0))
							{
								return false;
							}
						}
						// FY21 types send the same sub-command 5 request; for FY21 types that are
						// also XSD types, this is the only place it is sent.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDevcieTypeListFY21.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								5
							};
							if (!this.ReadInfo(null, array, 0, 0, 5, false, 0))
							{
								return false;
							}
						}
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithTemperatureType.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								6
							};
							if (!this.ReadInfo(null, array, 0, 0, 6, false, 0))
							{
								return false;
							}
						}
						this.OnProcess(3);
						array = new byte[]
						{
							0,
							0,
							1,
							16
						};
                        
						if (!this.ReadInfo(null, array, 0, 0, 16, false, 0))
						{
							return false;
						}
						this.OnProcess(4);
						// Types in any of these six lists skip sub-commands 18 and 19. Inside, XSD
						// types still skip 18 but read 19.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
						{
							if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									0,
									0,
									1,
									18
								};
								if (!this.ReadInfo(null, array, 0, 0, 18, false, 0))
								{
									return false;
								}
							}
							this.OnProcess(5);
							array = new byte[]
							{
								0,
								0,
								1,
								19
							};
							if (!this.ReadInfo(null, array, 0, 0, 19, false, 0))
							{
								return false;
							}
							this.OnProcess(6);
						}
						// Types in the WithOutTempBroadcast list skip sub-command 7 and its step
						// value 7.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOutTempBroadcast.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								7
							};
							if (!this.ReadInfo(null, array, 0, 0, 7, false, 0))
							{
								return false;
							}
							this.OnProcess(7);
						}
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceTemperatureHighPrecision.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								28
							};
							if (!this.ReadInfo(null, array, 0, 0, 28, false, 0))
							{
								return false;
							}
						}
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceBackLightRgb.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								31
							};
							if (!this.ReadInfo(null, array, 0, 0, 31, false, 0))
							{
								return false;
							}
						}
						// XSD types always read sub-command 29; any other type reads it unless it
						// sits in one of the five lists on the left of the ||.
						if ((!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithStandbyBrightness.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType)) || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								29
							};
							if (!this.ReadInfo(null, array, 0, 0, 29, false, 0))
							{
								return false;
							}
						}
						// Sub-command 23 and the analog read with request {2, 0} go together:
						// FangZhi and flagship types skip both, and every other type needs both to
						// succeed.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								23
							};
							if (!this.ReadInfo(null, array, 0, 0, 23, false, 0))
							{
								return false;
							}
							array = new byte[]
							{
								2,
								0
							};
							if (!this.ReadAnalogInfo(array))
							{
								return false;
							}
						}
						this.OnProcess(8);
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithHumidity.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								25
							};
							if (!this.ReadInfo(null, array, 0, 0, 25, false, 0))
							{
								return false;
							}
						}
						this.OnProcess(9);
						// This block uses 5 and 1 as the first two request bytes and passes them
						// to ReadInfo too. Selectors 1 and 2 are read for all types outside the
						// two lists, and selector 3 only for XSD types.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionWithoutSensorPromxy.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								5,
								1,
								1,
								1
							};
							if (!this.ReadInfo(null, array, 5, 1, 1, false, 0))
							{
								return false;
							}
							this.OnProcess(10);
							array = new byte[]
							{
								5,
								1,
								1,
								2
							};
							if (!this.ReadInfo(null, array, 5, 1, 2, false, 0))
							{
								return false;
							}
							if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									5,
									1,
									1,
									3
								};
								if (!this.ReadInfo(null, array, 5, 1, 3, false, 0))
								{
									return false;
								}
							}
						}
						this.OnProcess(11);
						// For the 2192 and two-type display lists, XSD types read sub-commands 49
						// and 50, while other types read 33 instead.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(this.DeviceType) || TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFuntionWithTemperatureDisplayTwoTypesSelect.Contains(this.DeviceType))
						{
							if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									0,
									0,
									1,
									49
								};
								if (!this.ReadInfo(null, array, 0, 0, 49, false, 0))
								{
									return false;
								}
								array = new byte[]
								{
									0,
									0,
									1,
									50
								};
								if (!this.ReadInfo(null, array, 0, 0, 50, false, 0))
								{
									return false;
								}
							}
							else
							{
								array = new byte[]
								{
									0,
									0,
									1,
									33
								};
								if (!this.ReadInfo(null, array, 0, 0, 33, false, 0))
								{
									return false;
								}
							}
						}
						this.OnProcess(12);
						// Types outside the WithoutEnviroment list read sub-commands 21 and then
						// 26, reporting steps 13 and 14.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithoutEnviroment.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								21
							};
							if (!this.ReadInfo(null, array, 0, 0, 21, false, 0))
							{
								return false;
							}
							this.OnProcess(13);
							array = new byte[]
							{
								0,
								0,
								1,
								26
							};
							if (!this.ReadInfo(null, array, 0, 0, 26, false, 0))
							{
								return false;
							}
							this.OnProcess(14);
						}
						// Sub-command 27 is read when the type list includes the device or when
						// the feature query reported code 27; either source is enough.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithPassWord.Contains(this.DeviceType) || this.isHavePassWordInfo)
						{
							array = new byte[]
							{
								0,
								0,
								1,
								27
							};
							if (!this.ReadInfo(null, array, 0, 0, 27, false, 0))
							{
								return false;
							}
						}
						// The decorative light, key indicator and panel lock reads depend only on
						// flags from the feature query, not on type lists.
						if (this.isHaveDecorativeLight)
						{
							array = new byte[]
							{
								0,
								0,
								1,
								37
							};
							if (!this.ReadInfo(null, array, 0, 0, 37, false, 0))
							{
								return false;
							}
						}
						if (this.isHaveKeyIndicatorLight)
						{
							array = new byte[]
							{
								0,
								0,
								1,
								38
							};
							if (!this.ReadInfo(null, array, 0, 0, 38, false, 0))
							{
								return false;
							}
						}
						if (this.isHavePanelLock)
						{
							array = new byte[]
							{
								0,
								0,
								1,
								39
							};
							if (!this.ReadInfo(null, array, 0, 0, 39, false, 0))
							{
								return false;
							}
						}
						this.OnProcess(15);
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSystemPassWord.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								34
							};
							
							if (!this.ReadInfo(null, array, 0, 0, 34, false, 0))
							{
								return false;
							}
						}
						// Types in the ScreenDirect list send the same sub-command 34 request as
						// the system-password block, so a type in both lists sends it twice.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeWithScreenDirect.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								34
							};
							if (!this.ReadInfo(null, array, 0, 0, 34, false, 0))
							{
								return false;
							}
						}
						this.OnProcess(16);
						if (this.isHaveUIVersion)
						{
							array = new byte[]
							{
								0,
								0,
								1,
								30
							};
							if (!this.ReadInfo(null, array, 0, 0, 30, false, 0))
							{
								return false;
							}
						}
						// Sub-command 36 needs the wake-up feature flag and is still skipped on
						// flagship types.
						if (this.isHaveWakeUpControl)
						{
							if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									0,
									0,
									1,
									36
								};
								if (!this.ReadInfo(null, array, 0, 0, 36, false, 0))
								{
									return false;
								}
							}
						}
						this.OnProcess(17);
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithVcom.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								35
							};
							if (!this.ReadInfo(null, array, 0, 0, 35, false, 0))
							{
								return false;
							}
						}
						this.OnProcess(18);
						// Chameleon types read 40 then 41. BingChuan types below also read 41, so
						// a type in both lists reads it twice.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionChameleonSeriesDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								40
							};
							if (!this.ReadInfo(null, array, 0, 0, 40, false, 0))
							{
								return false;
							}
							array = new byte[]
							{
								0,
								0,
								1,
								41
							};
							if (!this.ReadInfo(null, array, 0, 0, 41, false, 0))
							{
								return false;
							}
						}
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								41
							};
							if (!this.ReadInfo(null, array, 0, 0, 41, false, 0))
							{
								return false;
							}
							// Non-flagship BingChuan types go on to sub-command 42, then each step
							// of 43, then 43 with selector 255.
							if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									0,
									0,
									1,
									42
								};
								if (!this.ReadInfo(null, array, 0, 0, 42, false, 0))
								{
									return false;
								}

								// The step loop uses MoodLight.bytStepCount as it stands after the
								// 42 read and clears MoodLightStepTable first. Example: a count of
								// 3 sends {0,0,1,43,1}, {0,0,1,43,2} and {0,0,1,43,3}, each with
								// the sixth ReadInfo argument true.
								if (MoodLight.bytStepCount > 0)
								{
									MoodLight.MoodLightStepTable.Clear();
									int stepIndex = 1;
									while (stepIndex <= MoodLight.bytStepCount)
									{
										array = new byte[]
										{
											0,
											0,
											1,
											43,
											(byte)stepIndex
										};
										if (!this.ReadInfo(null, array, 0, 0, 43, true, 0))
										{
											return false;
										}
										stepIndex++;
									}
								}
								// This 255 selector is sent whether or not any steps were read.
								array = new byte[]
								{
									0,
									0,
									1,
									43,
									byte.MaxValue
								};
								if (!this.ReadInfo(null, array, 0, 0, 43, true, 0))
								{
									return false;
								}
							}
						}
						// XSD types read 47, and also 48 unless they are FY21 types as well.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								47
							};
							if (!this.ReadInfo(null, array, 0, 0, 47, false, 0))
							{
								return false;
							}
							if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDevcieTypeListFY21.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									0,
									0,
									1,
									48
								};
								if (!this.ReadInfo(null, array, 0, 0, 48, false, 0))
								{
									return false;
								}
							}
						}
						// XT knob types read 54 and 55 here and, after step 19, sub-command 9.
						// Their page overview is read in its own block further down.
						if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								54
							};
							if (!this.ReadInfo(null, array, 0, 0, 54, false, 0))
							{
								return false;
							}
							array = new byte[]
							{
								0,
								0,
								1,
								55
							};
							if (!this.ReadInfo(null, array, 0, 0, 55, false, 0))
							{
								return false;
							}
						}
						this.OnProcess(19);
						if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								9
							};
							if (!this.ReadInfo(null, array, 0, 0, 9, false, 0))
							{
								return false;
							}
						}
					}
					// Knob types are excluded here and handled by the next block, so the two
					// overview blocks never both run for one device.
					if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelPageOverview) && !TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
					{
						// 2192 types outside the XSD list read sub-command 9 here rather than in
						// the basic section.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceType2192.Contains(this.DeviceType))
						{
							if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									0,
									0,
									1,
									9
								};
								if (!this.ReadInfo(null, array, 0, 0, 9, false, 0))
								{
                                    return false;
                                }
							}
						}
						// Sub-commands 20, 22, 14 and 15 run in that order for types outside all
						// six lists.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionXSDDeviceTypeList.Contains(this.DeviceType))
						{
							array = new byte[]
							{
								0,
								0,
								1,
								20
							};
							if (!this.ReadInfo(null, array, 0, 0, 20, false, 0))
							{
								return false;
							}
							this.OnProcess(21);
							array = new byte[]
							{
								0,
								0,
								1,
								22
							};
							if (!this.ReadInfo(null, array, 0, 0, 22, false, 0))
							{
								return false;
							}
							this.OnProcess(22);
							array = new byte[]
							{
								0,
								0,
								1,
								14
							};
							if (!this.ReadInfo(null, array, 0, 0, 14, false, 0))
							{
								return false;
							}
							this.OnProcess(23);
							array = new byte[]
							{
								0,
								0,
								1,
								15
							};

							// Step 24 is reported before the sub-command 15 read, not after it.
							this.OnProcess(24);
							if (!this.ReadInfo(null, array, 0, 0, 15, false, 0))
							{
								return false;
							}
							this.OnProcess(25);
							// Button enables are read only when myButtonList is empty, so a list
							// filled by an earlier read is kept as it is.
							if (this.myButtonList.Count <= 0)
							{
								if (!this.ReadButtonEnable())
								{
									return false;
								}
							}
							// For WithOtherPage types, pages 1 to 11 are read with the page number
							// as the fifth request byte and remarkIndex as the last ReadInfo
							// argument. Page 1 pairs with index 0 and page 11 with index 10. Both
							// remark lists are cleared first.
							if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(this.DeviceType))
							{
								this.PageRemarkList.Clear();
								this.SavePageRemarkFlag.Clear();
								byte remarkIndex = 0;
                                int pageNo = 1;
                                while (pageNo <= 11)
                                {
                                    array = new byte[]
                                    {
                                        0,
                                        0,
                                        1,
                                        46,
                                        (byte)pageNo
                                    };
                                    if (!this.ReadInfo(null, array, 0, 0, 46, false, remarkIndex))
                                    {
                                        return false;
                                    }
							        remarkIndex++;
							        this.OnProcess(26);
							        pageNo++;
						        }
					        }
						}
						this.OnProcess(29);
					}
                    // Knob types clear myPageDragIconInfoList and read icon pages 1 to 9,
                    // reporting steps 21 to 29 as they go.
                    if ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelPageOverview) && TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
					{
						this.myPageDragIconInfoList.Clear();
                        byte iconPage = 1;
                        while (iconPage <= 9)
                        {
                            array = new byte[]
                            {
                                0,
                                0,
                                1,
                                51,
                                iconPage
                            };
                            if (!this.ReadInfo(null, array, 0, 0, 51, true, 0))
                            {
                                return false;
                            }
                            this.OnProcess(20 + iconPage);
						    iconPage++;
						}
						// Opcode 12038 with request {4, 0} fetches the enable bits, and the code
						// again reads the reply through array.
						array = new byte[]
						{
							4,
							0
						};
						if (HDLUDP.AddBufToSndList(ref array, 12038, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
						{
							// Reply byte 27 sets how many bytes are copied from offset 28: a value
							// of 16 gives 16/8+1 = 3 bytes.
							byte[] enableBits = new byte[array[27] / 8 + 1];
							// With isReadDefaultConfig set, a zeroed 20-byte buffer replaces the
							// reply's bytes.
							if (this.isReadDefaultConfig)
							{
								enableBits = new byte[20];
							}
							else
							{
								Array.Copy(array, 28, enableBits, 0, enableBits.Length);
							}
							// Light buttons get LoopID 32+i and read bit (i-1)%8 of
							// enableBits[(i-1)/8+1]; for i = 10 that is byte 2, bit 1. A button
							// already in myButtonList with that LoopID is reused rather than added
							// again.
							for (int i = 1; i <= LightButtonCount; i++)
							{
								ButtonBasic buttonBasic = new ButtonBasic(this.DeviceGuid, this.ProjectGuid);
								buttonBasic.LoopID = (byte)(32 + i);
								if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
								{
									if (this.myButtonList.Where((ButtonBasic p) => p.LoopID == 32 + i).FirstOrDefault<ButtonBasic>() == null)
									{
										this.myButtonList.Add(buttonBasic);
									}
									else
									{
										buttonBasic = this.myButtonList.Where((ButtonBasic p) => p.LoopID == 32 + i).First<ButtonBasic>();
									}
								}
								else
								{
									this.myButtonList.Add(buttonBasic);
								}
								byte lightEnableByte = enableBits[(i - 1) / 8 + 1];
								buttonBasic.FunctionEnable = CommonFunction.GetBit(lightEnableByte, (byte)((i - 1) % 8));
								// Only enabled buttons have their channel properties read, and a
								// failure ends the whole read.
								if (buttonBasic.FunctionEnable == 1)
                                {
                                    if(!this.ReadChannelPropetieValue(PageIndex, buttonBasic, 4, 0))
                                    {
                                        return false;
                                    }
								}
								// Integer arithmetic keeps the step between 30 and 40: button 5 of
								// 10 gives 30 + 50/10 = 35.
								this.OnProcess(30 + 10 * i / LightButtonCount);
							}
							// Key buttons use LoopID equal to their number and bit (n-1)%8 of byte
							// (n-1)/8, so key 9 reads byte 1, bit 0.
							int buttonNo = 1;
							while (buttonNo <= ButtonCount)
							{
								ButtonBasic keyButton = new ButtonBasic(this.DeviceGuid, this.ProjectGuid);
								keyButton.LoopID = (byte)buttonNo;
								if (this.myButtonList.Where((ButtonBasic p) => p.LoopID == buttonNo).FirstOrDefault<ButtonBasic>() == null)
								{
									this.myButtonList.Add(keyButton);
								}
								else
								{
									keyButton = this.myButtonList.Where((ButtonBasic p) => p.LoopID == buttonNo).First<ButtonBasic>();
								}
								byte keyEnableByte = enableBits[(buttonNo - 1) / 8];
								keyButton.FunctionEnable = CommonFunction.GetBit(keyEnableByte, (byte)((buttonNo - 1) % 8));
								if (keyButton.FunctionEnable == 1)
                                {
                                    if(!this.ReadChannelPropetieValue(PageIndex, keyButton, 4, 0))
                                    {
                                        return false;
                                    }
								}
								this.OnProcess(30 + 10 * buttonNo / ButtonCount);
								buttonNo++;
							}
							// Curtain buttons use LoopID 96+n and byte (n-1)/8+3, so curtain 1
							// reads byte 3, bit 0.
							int curtainNo = 1;
							while (curtainNo <= CurtainButtonCount)
							{
								ButtonBasic curtainButton = new ButtonBasic(this.DeviceGuid, this.ProjectGuid);
								curtainButton.LoopID = (byte)(96 + curtainNo);
								if (this.myButtonList.Where((ButtonBasic p) => p.LoopID == 96 + curtainNo).FirstOrDefault<ButtonBasic>() == null)
								{
									this.myButtonList.Add(curtainButton);
								}
								else
								{
									curtainButton = this.myButtonList.Where((ButtonBasic p) => p.LoopID == 96 + curtainNo).First<ButtonBasic>();
								}
								byte curtainEnableByte = enableBits[(curtainNo - 1) / 8 + 3];
								curtainButton.FunctionEnable = CommonFunction.GetBit(curtainEnableByte, (byte)((curtainNo - 1) % 8));
								if (curtainButton.FunctionEnable == 1)
                                {
                                    if(!this.ReadChannelPropetieValue(PageIndex, curtainButton, 4, 0))
                                    {
                                        return false;
                                    }
								}
								this.OnProcess(30 + 10 * curtainNo / CurtainButtonCount);
								curtainNo++;
							}
						}
						// This call sits outside the 12038 branch, so it runs even when that query
						// failed and no buttons were built.
						if (!this.ReadChannelEnable(PageIndex, 7, 0))
						{
							return false;
						}
					}
					this.OnProcess(30);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelButton)
					{
						// Most types read button enables through ReadChannelEnable with 4 and 1.
						// The else branch is reached only by types in one of the four excluded
						// lists, and of those only flagship types do anything there.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType))
						{
							if (!this.ReadChannelEnable(PageIndex, 4, 1))
                            {
                                return false;
                            }
						}
						else if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType))
						{
							// Flagship types read the button list with argument 10, then mutex,
							// LED status and dimming settings in that order, then walk
							// myButtonList.
							if (!this.ReadButtonList(10))
							{
								return false;
							}
							if (!this.ReadButtonMutex())
							{
								return false;
							}
							if (!this.ReadButtonLEDStatus())
							{
								return false;
							}
							if (!this.ReadButtonDimmingEnableAndDimmingMemoryEnable(0))
							{
								return false;
							}
							int buttonIndex = 0;
							while (buttonIndex < this.myButtonList.Count)
							{
								ButtonBasic targetButton = this.myButtonList[buttonIndex];
								if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo)
								{
									// ReadTargets is called only on a full read of a device added
									// by online search; in every other case the loop only updates
									// step values and page indexes.
									if (this.DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch && !targetButton.ReadTargets(this, 0, false, 0, 0, 0))
									{
										return false;
									}
									// Steps run from 20 to under 30 here: button 5 of 10 gives
									// 5*10/10 + 20 = 25.
									this.OnProcess(buttonIndex * 10 / this.myButtonList.Count + 20);
								}
							    // On single-page reads, CurrentSeletedPageIndex is added to
							    // ReadTargetPageList once; the Contains check stops later buttons
							    // from adding it again.
							    if ((PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && !this.ReadTargetPageList.Contains(this.CurrentSeletedPageIndex)))
							    {
								    this.ReadTargetPageList.Add(this.CurrentSeletedPageIndex);
							    }
								buttonIndex++;
						    }
					    }
					}
					
					this.OnProcess(40);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelMetalLight)
					{
						
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType))
						{
							if (!TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
							{
								// Non-knob types query the light feature list with {1, 12, 1}.
								// Code 10 in the reply sets isHaveLightIcon, and the same 1 and 12
								// are then passed to ReadChannelEnable.
								array = new byte[]
								{
									1,
									12,
									1
								};
								if (HDLUDP.AddBufToSndList(ref array, 12032, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
								{
									byte lightFeatureCount = array[28];
									this.isHaveLightIcon = false;
									int lightFeatureIndex = 1;
									while (lightFeatureIndex <= lightFeatureCount)
									{
										if (array[28 + lightFeatureIndex] == 10)
										{
											this.isHaveLightIcon = true;
										}
										lightFeatureIndex++;
									}
								}
							}
							// Knob types read this page with 4 and 1, the same arguments as the
							// button page.
							if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
							{
								if (!this.ReadChannelEnable(PageIndex, 4, 1))
								{
									return false;
								}
							}
							else if (!this.ReadChannelEnable(PageIndex, 1, 12))
							{
								return false;
							}
						}
					}
					this.OnProcess(50);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelMetalCurtain)
					{
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType))
						{
							// On the curtain page, knob types again use 4 and 1, and other types
							// use 2 and 3.
							if (TorrivioMultiFunctionDeviceTypeList.XTKnobControlWallMountedDeviceTypeList.Contains(this.DeviceType))
							{
								if (!this.ReadChannelEnable(PageIndex, 4, 1))
								{
									return false;
								}
							}
							else if (!this.ReadChannelEnable(PageIndex, 2, 3))
							{
								return false;
							}
						}
					}
					this.OnProcess(60);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelAC)
					{
						// The PanelAC page uses 7 and 0 and is skipped only for the two
						// intDraleLor lists.
						if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType))
						{
							if (!this.ReadChannelEnable(PageIndex,7, 0))
							{
								return false;
							}
						}
					}
					this.OnProcess(70);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelFH)
					{
						// The PanelFH page uses 8 and 2, with the same two lists excluded.
						if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType))
						{
							if (!this.ReadChannelEnable(PageIndex, 8, 2))
							{
								return false;
							}
						}
					}
					this.OnProcess(80);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelMusic)
					{
						// ReadChannelEnable is last in the && chain, so it runs only for types
						// outside the four lists, and only its false result leads to the return.
						if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceSatinTemperaturePanle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceMPL40E_TILE_Panle.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceFangZhi.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !this.ReadChannelEnable(PageIndex, 9, 1))
						{
							return false;
						}
					}
					this.OnProcess(90);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelFreshAir)
					{
						if (!TorrivioMultiFunctionDeviceTypeList.intDraleLorDimmerDeviceType.Contains(this.DeviceType) && !TorrivioMultiFunctionDeviceTypeList.intDraleLorMusicDeviceType.Contains(this.DeviceType))
						{
							// Types outside the O2Version list first query {19, 0, 1}, and code 10
							// in the reply sets isHaveFreshAirQueryEnable. For O2Version types the
							// query is skipped and the flag keeps its earlier value.
							if (!TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceO2Version.Contains(this.DeviceType))
							{
								array = new byte[]
								{
									19,
									0,
									1
								};
								if (HDLUDP.AddBufToSndList(ref array, 12032, this.SubnetID, this.DeviceID, false, true, false, this.DeviceIP, this))
								{
									byte freshAirFeatureCount = array[28];
									this.isHaveFreshAirQueryEnable = false;
									int freshAirFeatureIndex = 1;
									while (freshAirFeatureIndex <= freshAirFeatureCount)
									{
										if (array[28 + freshAirFeatureIndex] == 10)
										{
											this.isHaveFreshAirQueryEnable = true;
										}
										freshAirFeatureIndex++;
									}
								}
							}
							if (!this.ReadChannelEnable(PageIndex, 19, 0))
							{
								return false;
							}
						}
					}
					this.OnProcess(91);
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelMetalOther)
					{
						// WithOtherPage types, the same list that drives the 11-page remark loop,
						// read this page with 21 and 12.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMultiFunctionDeviceTypeListWithOtherPage.Contains(this.DeviceType))
						{
							if (!this.ReadChannelEnable(PageIndex, 21, 12))
							{
								return false;
							}
						}
					}
					this.OnProcess(95);
					
					if (PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo || PageIndex == DeviceBasic.DeviceReadPageDefine.PanelBase)
					{
						// Because of the && short-circuit, ReadBaseInfo(91) runs only for flagship
						// types.
						if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionBingChuanFlagShipDeviceTypeList.Contains(this.DeviceType) && !this.ReadBaseInfo(91))
						{
							return false;
						}
					}
					// The remark step runs for every page value and decides the final result; step
					// 100 is reported only when it succeeds.
					if (this.ReadDeviceRemarkAddSetReadPages(PageIndex, false))
					{
						this.OnProcess(100);
						flag = true;
					}
					else
					{
						flag = false;
					}
				}
				else
				{
					// Reached when the channel-count read fails.
					flag = false;
				}
			}
			return flag;
		}
	}
}
