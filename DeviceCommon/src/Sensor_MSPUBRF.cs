/*
 * Reads and writes the configuration of one multi-sensor device through request/reply exchanges
 * made with HDLUDP.AddBufToSndList. ReadDeviceConfig first runs the base read. It then requests
 * each page and decodes fixed byte offsets of the buffer returned in dat into inherited
 * properties, the logic list (mySensorLogicList) and its targets. SaveDeviceConfig does the
 * reverse: it packs those same values into payloads and sends only the groups selected by the page
 * or by their dirty flags. Both methods stop with false at the first exchange that fails, pause
 * after each successful one, and report progress through OnProcess.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
	/// <summary>
	/// Marked serializable and gives Json.NET a private marker field, so a stored copy of this
	/// sensor carries its own mark.
	/// </summary>
	[Serializable]
	public class Sensor_MSPUBRF:SensorBasic
    {
		/// <summary>
		/// Json.NET serializes this private field because of JsonProperty; the matching public
		/// property below has only a getter.
		/// </summary>
		[JsonProperty]
		private string _Sensor_MSPUBRFJsonMark = "Sensor_MSPUBRFJsonMark";

		public Sensor_MSPUBRF() { }
		public string Sensor_MSPUBRFJsonMark
		{
			get { return _Sensor_MSPUBRFJsonMark; }
		}
		/// <summary>
		/// Loads the full device configuration by running ReadDeviceConfig on the AllInfo page; the
		/// return value is dropped.
		/// </summary>
		public void ReadSensorMSPUBRFJsonMarkDefaulConfig()
		{

			ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
		}

		/// <summary>
		/// Returns true only if the base read, every exchange for the requested page and the remark
		/// pages all succeed. PageIndex 0 reads both the SensorBasic and SensorLogic groups.
		/// </summary>
		public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
		{
			byte[] dat = null;
			// The base read must succeed first; otherwise nothing on this device is requested.
			if (base.ReadDeviceConfig(PageIndex) == false)
				return false;
			OnProcess(1);
			if (PageIndex == 0 || PageIndex == DeviceReadPageDefine.SensorBasic)
			{



				dat = null;
				// When AddBufToSndList returns true, dat holds the returned buffer, and the code
				// reads the payload from offset 26 onward.
				if (HDLUDP.AddBufToSndList(ref (dat), 0x1620, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					SimulateStatus = dat[26];
					// The per-sensor simulate flags are taken from the device only while
					// SimulateStatus is 1; any other status forces all of them to 0.
					if (SimulateStatus == 1)
					{
						TemperatureSimulateEnable = dat[27];
						LuxSimulateEnable = dat[28];
                        IRSimulateEnable = dat[32];
                        ULSimulateEnable = dat[40];
                    }
					else
					{
						TemperatureSimulateEnable = 0;
						LuxSimulateEnable = 0;
						IRSimulateEnable = 0;
                        ULSimulateEnable = 0;
                    }
					TemperatureSimulateValue = dat[33];
					// Two bytes, high byte first: for example bytes 0x01 and 0xF4 give 1*256+244 =
					// 500.
					LuxSimulateValue = dat[34] * 256 + dat[35];
					// These length checks keep shorter replies from raising an index error, and
					// the old IR and UL values stay as they were.
					if (dat.Length > 39)
					{
						IRSimulateValue = dat[39];
					}
                    if (dat.Length > 41)
                        ULSimulateValue = dat[41];
                    // The values now match the device, so the simulate group is no longer marked
                    // for saving.
                    isSaveSimulate = false;
					// The same short pause follows each successful exchange, before the next
					// request is sent.
					CommonFunction.TimeBetwnNext(10,this);
				}
				else
					return false;
				OnProcess(2);

				dat = null;
				if (HDLUDP.AddBufToSndList(ref (dat), 0x161C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					TemperatureSensorEnable = dat[26];
					LuxSensorEnable = dat[27];
                    IRSensorEnable = dat[31];
                    ULSensorEnable = dat[37];
                    ButtonSensorEnable = dat[32];
                    UV1SensorEnable = dat[34];
					UV2SensorEnable = dat[35];
					LogicSensorEnable = dat[36];
					// When reading defaults, the exchange must still succeed, but every enable
					// flag is then forced to 1 whatever the device sent.
					if (isReadDefaultConfig)
					{
						TemperatureSensorEnable = 1;
						LuxSensorEnable = 1;
						IRSensorEnable = 1;
                        ULSensorEnable = 1;
                        ButtonSensorEnable = 1;
						UV1SensorEnable = 1;
						UV2SensorEnable = 1;
						LogicSensorEnable = 1;
					}
					CommonFunction.TimeBetwnNext(10,this);
				}
				else
					return false;
				OnProcess(3);


				OnProcess(5);

				dat = null;
				// For defaults, both sensitivities are overwritten with 8, while the two
				// compensation bytes keep the device's values.
				if (HDLUDP.AddBufToSndList(ref (dat), 0x1600, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					TemperatureCompensation = dat[26];
					LuxCompensation = dat[27];
					IRSensitivity = dat[38];
					ULSensitivity = dat[39];
					if (isReadDefaultConfig)
					{
						IRSensitivity = 8;
						ULSensitivity = 8;
					}
					CommonFunction.TimeBetwnNext(10, this);
				}
				else
					return false;
			}

			OnProcess(10);
			// The logic page needs two list replies before any single loop is read: one gives the
			// per-loop enable bytes, the other gives the power-on recovery bytes.
			if (PageIndex == 0 || PageIndex == DeviceReadPageDefine.SensorLogic)
			{
				dat = null;
				if (HDLUDP.AddBufToSndList(ref (dat), 0x1618, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					// a1 holds the FunctionEnable bytes and a2 the PowerONRecovery bytes, one byte
					// per loop from index 0. The reply must hold at least 26+MaxLogicCount bytes,
					// or Array.Copy throws.
					byte[] a1 = new byte[MaxLogicCount];
					byte[] a2 = new byte[MaxLogicCount];
					Array.Copy((dat), 26, a1, 0, MaxLogicCount);

					CommonFunction.TimeBetwnNext(10, this);
					dat = null;
					if (HDLUDP.AddBufToSndList(ref (dat), 0x1631, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
					{
						Array.Copy((dat), 26, a2, 0, a2.Length);
						// The delay sits right after the recovery bytes: they fill offsets 26 to
						// 25+MaxLogicCount, so the delay is at 26+MaxLogicCount.
						SensorPowerOnDelay = dat[25 + MaxLogicCount + 1];
						CommonFunction.TimeBetwnNext(10, this);
					}
					else
						return false;

					// An existing entry with the same LoopID is reused, so its other fields stay;
					// a missing one is created and added. Loop 1 uses a1[0] and a2[0].
					for (byte LOOP = 1; LOOP <= MaxLogicCount; LOOP++)
					{
						SensorBasic.SensorLogic mySensorLogic = null;
						if (mySensorLogicList.Where(p => p.LoopID == LOOP).Count() > 0)
						{
							mySensorLogic = mySensorLogicList.Where(p => p.LoopID == LOOP).FirstOrDefault();
						}
						else
						{
							mySensorLogic = new SensorBasic.SensorLogic(DeviceGuid, ProjectGuid);
							mySensorLogic.LoopID = LOOP;
							mySensorLogicList.Add(mySensorLogic);
						}
						mySensorLogic.PowerONRecovery = a2[LOOP - 1];
						if (isReadDefaultConfig)
							mySensorLogic.PowerONRecovery = 1;
						mySensorLogic.FunctionEnable = a1[LOOP - 1];

						// A one-byte request carries the loop number, which is also passed again
						// as a trailing argument of the call.
						dat = new byte[1];
						dat[0] = LOOP;
						if (HDLUDP.AddBufToSndList(ref (dat), 0x1606, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
						{
							byte[] name = new byte[20];
							for (int i = 0; i < 20; i++)
							{
								// The name is the 20 bytes at offsets 27 to 46 of the reply.
								name[i] = dat[27 + i];
							}
							mySensorLogic.Name = CommonFunction.Byte2String(name);
							mySensorLogic.isSaveName = false;
							CommonFunction.TimeBetwnNext(10, this);
						}
						else
							return false;




						//FunctionEnable为1时再获取具体的逻辑
						if (mySensorLogic.FunctionEnable == 1)
						{
							dat = new byte[1];
							dat[0] = LOOP;
							if (HDLUDP.AddBufToSndList(ref (dat), 0x160E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
							{
								mySensorLogic.LogicRelation = dat[27];
								// Condition-enable bits arrive as a 16-bit value, high byte first,
								// and are kept unparsed here.
								UInt16 tem = Convert.ToUInt16(dat[28] * 256 + dat[29]);
								mySensorLogic.LogicConditionEnable = tem;
								mySensorLogic.TureDelayTime = dat[30] * 256 + dat[31];
								mySensorLogic.FalseDelayTime = dat[32] * 256 + dat[33];
								mySensorLogic.TemperatureLowLimit = dat[34];
								mySensorLogic.TemperatureHighLimit = dat[35];
								mySensorLogic.LuxLowLimit = dat[36] * 256 + dat[37];
								mySensorLogic.LuxHighLimit = dat[38] * 256 + dat[39];

								mySensorLogic.IRSesnroCondition = dat[46];
								mySensorLogic.ButtonSesnroCondition = dat[47];
								mySensorLogic.ULSesnroCondition = dat[55];
								mySensorLogic.myLogicUVInfo1.ID = dat[49];
								// A UV ID outside 201..248 is replaced: 201 for the first slot,
								// 202 for the second.
								if (mySensorLogic.myLogicUVInfo1.ID < 201 || mySensorLogic.myLogicUVInfo1.ID > 248)
									mySensorLogic.myLogicUVInfo1.ID = 201;
								mySensorLogic.myLogicUVInfo1.Condition = dat[50];
								mySensorLogic.myLogicUVInfo2.ID = dat[51];
								if (mySensorLogic.myLogicUVInfo2.ID < 201 || mySensorLogic.myLogicUVInfo2.ID > 248)
									mySensorLogic.myLogicUVInfo2.ID = 202;
								// The two slots must differ. Equal IDs of 201 make the second one
								// 202, while both at 248 make the second one 247.
								if (mySensorLogic.myLogicUVInfo2.ID == mySensorLogic.myLogicUVInfo1.ID)
								{
									if (mySensorLogic.myLogicUVInfo1.ID <= 247)
										mySensorLogic.myLogicUVInfo2.ID = (byte)(mySensorLogic.myLogicUVInfo1.ID + 1);
									else
										mySensorLogic.myLogicUVInfo2.ID = 247;
								}
								mySensorLogic.myLogicUVInfo2.Condition = dat[52];
								mySensorLogic.LogicConditionNumber = dat[53];
								mySensorLogic.LogicConditionStatus = dat[54];
								// For defaults, the limits and condition number are overwritten
								// after decoding, but the relation, delays and UV slots keep the
								// device's values.
								if (isReadDefaultConfig)
								{
									mySensorLogic.TemperatureLowLimit = 40;
									mySensorLogic.TemperatureHighLimit = 40;
									mySensorLogic.HumidityLowLimit = 40;
									mySensorLogic.HumidityHighLimit = 40;
									mySensorLogic.LuxLowLimit = 2000;
									mySensorLogic.LuxHighLimit = 2000;
									mySensorLogic.LogicConditionNumber = 1;
								}
								mySensorLogic.isSaveLogicLogicConfig = false;
								CommonFunction.TimeBetwnNext(10, this);
							}
							else
								return false;
							// The remark of each referenced UV ID is read as well; if either read
							// fails, the whole read fails.
							if (!ReadLogicUVRemark(mySensorLogic.myLogicUVInfo1.ID))
								return false;
							if (!ReadLogicUVRemark(mySensorLogic.myLogicUVInfo2.ID))
								return false;

							// Both target lists are rebuilt from nothing, so targets loaded
							// earlier for this loop are dropped.
							mySensorLogic.TrueTarget.Clear();
							for (byte tarID = 1; tarID <= MaxTargetCount; tarID++)
							{
								dat = new byte[2];
								dat[0] = LOOP;
								dat[1] = tarID;
								if (HDLUDP.AddBufToSndList(ref (dat), 0x1612, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0], dat[1]))
								{
									ControlTargets myTarget = new ControlTargets(ProjectGuid, mySensorLogic.FunctionGuid);
									myTarget.ID = tarID;
									myTarget.isNeedChangeType = true;
									// The type byte is converted with ChangeTypeAsPanelType and
									// isNeedChangeType is set; on save, GetValueAfterChangeType
									// turns it back. Defaults force type 0.
									if (!isReadDefaultConfig)
										myTarget.Type = ControlTargets.ChangeTypeAsPanelType(dat[28]);
									else
										myTarget.Type = 0;
									myTarget.SetSubnetIDAndDeviceID(dat[29], dat[30]);
									myTarget.Param1 = dat[31];
									myTarget.Param2 = dat[32];
									myTarget.Param3 = dat[33];
									myTarget.Param4 = dat[34];
									myTarget.isSaveTargets = false;

									mySensorLogic.TrueTarget.Add(myTarget);
									CommonFunction.TimeBetwnNext(10, this);
								}
								else
									return false;
							}

							mySensorLogic.FalseTarget.Clear();
							for (byte tarID = 1; tarID <= MaxTargetCount; tarID++)
							{
								dat = new byte[2];
								// False targets use the loop number plus MaxLogicCount as their
								// index. For example, with MaxLogicCount 24, loop 3's false
								// targets are requested as 27.
								dat[0] = Convert.ToByte(LOOP + MaxLogicCount);
								dat[1] = tarID;
								if (HDLUDP.AddBufToSndList(ref (dat), 0x1612, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0], dat[1]))
								{
									ControlTargets myTarget = new ControlTargets(ProjectGuid, mySensorLogic.FunctionGuid);
									myTarget.ID = tarID;
									myTarget.isNeedChangeType = true;
									if (!isReadDefaultConfig)
										myTarget.Type = ControlTargets.ChangeTypeAsPanelType(dat[28]);
									else
										myTarget.Type = 0;
									myTarget.SetSubnetIDAndDeviceID(dat[29], dat[30]);
									myTarget.Param1 = dat[31];
									myTarget.Param2 = dat[32];
									myTarget.Param3 = dat[33];
									myTarget.Param4 = dat[34];
									myTarget.isSaveTargets = false;

									mySensorLogic.FalseTarget.Add(myTarget);
									CommonFunction.TimeBetwnNext(10, this);
								}
								else
									return false;
							}
						}
						else
						{
							// A disabled loop gets no target reads; its targets are cleared and
							// its condition fields are reset to the same defaults used above.
							mySensorLogic.TrueTarget.Clear();
							mySensorLogic.FalseTarget.Clear();
							mySensorLogic.LogicRelation = 0;
							mySensorLogic.TemperatureLowLimit = 40;
							mySensorLogic.TemperatureHighLimit = 40;
							mySensorLogic.HumidityLowLimit = 40;
							mySensorLogic.HumidityHighLimit = 40;
							mySensorLogic.LuxLowLimit = 2000;
							mySensorLogic.LuxHighLimit = 2000;
							mySensorLogic.LogicConditionNumber = 1;
							mySensorLogic.myLogicUVInfo1.ID = 201;
							mySensorLogic.myLogicUVInfo2.ID = 202;
						}
						// Progress moves up by one for each loop, starting at 11.
						OnProcess(10 + LOOP);
					}
				}
				else
					return false;
			}
			OnProcess(35);
			// The remark pages are read last, for every PageIndex.
			if (ReadDeviceRemarkAddSetReadPages(PageIndex) == false)
				return false;
			OnProcess(100);
			return true; }

		/// <summary>
		/// Returns true only if the base save and every send it attempts succeed. PageIndex 0 sends
		/// every group; otherwise only groups with a dirty flag set are sent, and each flag is
		/// cleared after its send succeeds.
		/// </summary>
		public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
		{
			byte[] dat = null;
			if (base.SaveDeviceConfig(PageIndex) == false)
				return false;
			OnProcess(1);



			OnProcess(2);
			if (PageIndex == 0 || isSaveSensorEnable)
			{
				// Bytes not assigned here (2, 3, 4 and 7) go out as zero.
				dat = new byte[12];

				dat[0] = TemperatureSensorEnable;
				dat[1] = LuxSensorEnable;
				dat[5] = IRSensorEnable;
				dat[6] = ButtonSensorEnable;
				dat[8] = UV1SensorEnable;
				dat[9] = UV2SensorEnable;
				dat[10] = LogicSensorEnable;
                dat[11] = ULSensorEnable;

                if (HDLUDP.AddBufToSndList(ref (dat), 0x161E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					isSaveSensorEnable = false;
					CommonFunction.TimeBetwnNext(20,this);
				}
				else
					return false;
			}
			OnProcess(5);

			if (PageIndex == 0 || isSaveSensorCompensationOrSensitivity)
			{
				dat = new byte[14];

				dat[0] = TemperatureCompensation;
				dat[1] = LuxCompensation;

				// These bytes are always sent with the fixed values shown, whatever the device
				// returned when read.
				dat[6] = 2;
				dat[7] = 5;
				dat[8] = 2;
				dat[9] = 2;
				dat[10] = 2;
				dat[12] = IRSensitivity;
				dat[13] = ULSensitivity;
				if (HDLUDP.AddBufToSndList(ref (dat), 0x1602, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					isSaveSensorCompensationOrSensitivity = false;
					CommonFunction.TimeBetwnNext(20, this);
				}
				else
					return false;
			}

			OnProcess(6);
			if (PageIndex == 0 || isSaveSimulate)
			{
				// The payload order differs from the read order. For example, UL enable goes to
				// byte 14 while TemperatureSimulateValue goes to byte 7.
				dat = new byte[16];
				dat[0] = SimulateStatus;
				dat[1] = TemperatureSimulateEnable;
				dat[2] = LuxSimulateEnable;
				dat[6] = IRSimulateEnable;
                dat[14] = ULSimulateEnable;
                dat[7] = TemperatureSimulateValue;
				// The reverse of the read: 500 becomes 500/256 = 1 and 500%256 = 244. A value
				// above 65535 makes Convert.ToByte throw.
				dat[8] = Convert.ToByte(LuxSimulateValue / 256);
				dat[9] = Convert.ToByte(LuxSimulateValue % 256);
				dat[10] = 20;
				dat[11] = 2;
				dat[12] = 2;
				dat[13] = Convert.ToByte(IRSimulateValue);
				dat[15] = Convert.ToByte(ULSimulateValue);

				if (HDLUDP.AddBufToSndList(ref (dat), 0x1622, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					isSaveSimulate = false;
					CommonFunction.TimeBetwnNext(20, this);
				}
				else
					return false;
			}

			OnProcess(10);
			if (PageIndex == 0 || isSaveLogicEnable)
			{
				// Enable bytes follow list order, not LoopID, so the list is expected to be in
				// loop order as the read builds it. An empty list sends nothing.
				if (mySensorLogicList.Count > 0)
				{
					dat = new byte[mySensorLogicList.Count];
					for (byte LOOP = 0; LOOP < mySensorLogicList.Count; LOOP++)
					{
						dat[LOOP] = mySensorLogicList[LOOP].FunctionEnable;
					}
					if (HDLUDP.AddBufToSndList(ref (dat), 0x161A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
					{
						isSaveLogicEnable = false;
						CommonFunction.TimeBetwnNext(20, this);
					}
					else
						return false;
				}
			}

			if (PageIndex == 0 || isSaveLogicPowerOnRecovery)
			{
				// The payload is one recovery byte per list entry, with SensorPowerOnDelay as the
				// last byte. This matches the layout used on read.
				dat = new byte[mySensorLogicList.Count + 1];
				dat[dat.Length - 1] = SensorPowerOnDelay;
				for (byte LOOP = 0; LOOP < mySensorLogicList.Count; LOOP++)
				{
					dat[LOOP] = mySensorLogicList[LOOP].PowerONRecovery;
				}
				if (HDLUDP.AddBufToSndList(ref (dat), 0x1633, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
				{
					isSaveLogicPowerOnRecovery = false;
					CommonFunction.TimeBetwnNext(20, this);
				}
				else
					return false;
			}

			foreach (SensorBasic.SensorLogic mySensorLogic in mySensorLogicList)
			{
				// Entries whose LoopID is beyond MaxLogicCount are never sent.
				if (mySensorLogic.LoopID > MaxLogicCount)
					continue;

				dat = new byte[21];

				dat[0] = Convert.ToByte(mySensorLogic.LoopID);
				// Adding "" turns a null name into an empty string. The name is cut to 20 bytes,
				// and the rest of the 21-byte payload stays zero.
				byte[] name = CommonFunction.StringToByte(mySensorLogic.Name + "");
				if (name.Length > 20)
				{
					Array.Copy((name), 0, (dat), 1, 20);
				}
				else
				{
					Array.Copy((name), 0, (dat), 1, name.Length);
				}
				// Names are sent when dirty or when PageIndex equals AllInfo, not on the PageIndex
				// 0 test used by the other groups.
				if (mySensorLogic.isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
				{
					if (HDLUDP.AddBufToSndList(ref (dat), 0x1608, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
					{
						mySensorLogic.isSaveName = false;
						CommonFunction.TimeBetwnNext(20, this);
					}
					else
						return false;
				}

				// The condition block is sent when dirty, or on a full save only for loops with
				// FunctionEnable 1.
				if (mySensorLogic.isSaveLogicLogicConfig || (PageIndex == 0 && mySensorLogic.FunctionEnable == 1))
				{
					dat = new byte[30];
					dat[0] = Convert.ToByte(mySensorLogic.LoopID);
					dat[1] = mySensorLogic.LogicRelation;
                    // The enable bits are rebuilt from the per-sensor checks, not from
                    // LogicConditionEnable. For example, temperature plus lux gives 3, so bytes 2
                    // and 3 are 0 and 3; UL alone gives 2048, so they are 8 and 0.
                    int temconuv = 0;
                    if (mySensorLogic.TemperatureSensorEnable)
                        temconuv = temconuv | 1;
                    if (mySensorLogic.LuxSensorEnable)
                        temconuv = temconuv | 2;
                    if (mySensorLogic.IRSensorEnable(DeviceType))
                        temconuv = temconuv | 32;
                    if (mySensorLogic.ButtonSensorEnable)
                        temconuv = temconuv | 64;
                    if (mySensorLogic.UV1SensorEnable(DeviceType))
                        temconuv = temconuv | 256;
                    if (mySensorLogic.UV2SensorEnable(DeviceType))
                        temconuv = temconuv | 512;
                    if (mySensorLogic.LogicConditionSensorEnable(DeviceType))
                        temconuv = temconuv | 1024;
                    if (mySensorLogic.ULSensorEnable(DeviceType))
                        temconuv = temconuv | 2048;
                    dat[2] = Convert.ToByte(temconuv / 256);
                    dat[3] = Convert.ToByte(temconuv % 256);
                    dat[4] = (byte)(mySensorLogic.TureDelayTime / 256);
					dat[5] = (byte)(mySensorLogic.TureDelayTime % 256);
					dat[6] = (byte)(mySensorLogic.FalseDelayTime / 256);
					dat[7] = (byte)(mySensorLogic.FalseDelayTime % 256);
					dat[8] = mySensorLogic.TemperatureLowLimit;
					dat[9] = mySensorLogic.TemperatureHighLimit;
					dat[10] = Convert.ToByte(mySensorLogic.LuxLowLimit / 256);
					dat[11] = Convert.ToByte(mySensorLogic.LuxLowLimit % 256);
					dat[12] = Convert.ToByte(mySensorLogic.LuxHighLimit / 256);
					dat[13] = Convert.ToByte(mySensorLogic.LuxHighLimit % 256);
					dat[14] = 20; //HumidityLowLimit
					dat[15] = 20; //HumidityHighLimit

					dat[20] = mySensorLogic.IRSesnroCondition;
					// A condition value of 255 is sent as 0; the same mapping is used for the
					// button and UL conditions.
					if (dat[20] == 255)
					{
						dat[20] = 0;
					}
					dat[21] = mySensorLogic.ButtonSesnroCondition;
					if (dat[21] == 255)
					{
						dat[21] = 0;
					}
                    dat[29] = mySensorLogic.ULSesnroCondition;
                    if (dat[29] == 255)
                        dat[29] = 0;


					// A null UV slot leaves its ID and condition bytes at zero.
					if (mySensorLogic.myLogicUVInfo1 != null)
					{
						dat[23] = mySensorLogic.myLogicUVInfo1.ID;
						dat[24] = mySensorLogic.myLogicUVInfo1.Condition;
					}
					if (mySensorLogic.myLogicUVInfo2 != null)
					{
						dat[25] = mySensorLogic.myLogicUVInfo2.ID;
						dat[26] = mySensorLogic.myLogicUVInfo2.Condition;
					}
					dat[27] = mySensorLogic.LogicConditionNumber;
					dat[28] = mySensorLogic.LogicConditionStatus;
					if (HDLUDP.AddBufToSndList(ref (dat), 0x1610, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
					{
						mySensorLogic.isSaveLogicLogicConfig = false;
						CommonFunction.TimeBetwnNext(20, this);
					}
					else
						return false;
				}

				if (mySensorLogic.TrueTarget != null && mySensorLogic.TrueTarget.Count > 0)
				{
					foreach (var target in mySensorLogic.TrueTarget)
					{
						if (PageIndex == 0 || target.isSaveTargets)
						{
							// On a full save, targets of type 0 or 255 are not sent, but their
							// dirty flag is still cleared. Targets with an ID above MaxTargetCount
							// are skipped.
							if (PageIndex == 0 && (target.Type == 0 || target.Type == 255))
							{
								target.isSaveTargets = false;
								continue;
							}
							if (target.ID > MaxTargetCount)
								continue;

							dat = new byte[9];
							dat[0] = Convert.ToByte(mySensorLogic.LoopID);
							dat[1] = Convert.ToByte(target.ID);
							dat[2] = target.Type;
							
							// Targets loaded by the read carry the panel-style type, which must be
							// turned back into the value that is sent.
							if (target.isNeedChangeType)
							{
								dat[2] = ControlTargets.GetValueAfterChangeType(target.Type);
							}
							
							dat[3] = target.SubnetID;
							dat[4] = target.DeviceID;
							dat[5] = target.Param1;
							dat[6] = target.Param2;
							dat[7] = target.Param3;
							dat[8] = target.Param4;
							if (HDLUDP.AddBufToSndList(ref (dat), 0x1614, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0], dat[1]))
							{
								target.isSaveTargets = false;
								CommonFunction.TimeBetwnNext(20, this);
							}
							else
								return false;
						}
					}
				}

				if (mySensorLogic.FalseTarget != null && mySensorLogic.FalseTarget.Count > 0)
				{
					foreach (var target in mySensorLogic.FalseTarget)
					{
						if (PageIndex == 0 || target.isSaveTargets)
						{
							if (PageIndex == 0 && (target.Type == 0 || target.Type == 255))
							{
								target.isSaveTargets = false;
								continue;
							}
							if (target.ID > MaxTargetCount)
								continue;

							dat = new byte[9];
							// Same layout as true targets, but indexed by LoopID plus
							// MaxLogicCount, as on read.
							dat[0] = Convert.ToByte(mySensorLogic.LoopID + MaxLogicCount);
							dat[1] = Convert.ToByte(target.ID);
							dat[2] = target.Type;
							if (target.isNeedChangeType)
							{
								dat[2] = ControlTargets.GetValueAfterChangeType(target.Type);
							}
							dat[3] = target.SubnetID;
							dat[4] = target.DeviceID;
							dat[5] = target.Param1;
							dat[6] = target.Param2;
							dat[7] = target.Param3;
							dat[8] = target.Param4;
							if (HDLUDP.AddBufToSndList(ref (dat), 0x1614, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0], dat[1]))
							{
								target.isSaveTargets = false;
								CommonFunction.TimeBetwnNext(20, this);
							}
							else
								return false;
						}
					}
				}
			}
			// Each UV remark is sent as its ID, up to 20 remark bytes, an on/off flag, and a
			// 16-bit auto-off time. Progress is set to 50 after each one.
			foreach (SensorBasic.UVRemark myRemark in myUVRemark)
			{
				if (PageIndex == 0 || myRemark.isSaveUVInfo)
				{
					dat = new byte[24];
					dat[0] = Convert.ToByte(myRemark.UVID);
					byte[] remark = CommonFunction.StringToByte(myRemark.Remark);
					if (remark.Length <= 20)
						Array.Copy((remark), 0, (dat), 1, remark.Length);
					else
						Array.Copy((remark), 0, (dat), 1, 20);
					// The flag byte is 1 only for a positive time. For example, 300 is sent as 1,
					// 44; values outside 0..65535 make Convert.ToByte throw.
					int AutoOFF = Convert.ToInt32(myRemark.AutoOFFTime);
					if (AutoOFF > 0)
						dat[21] = 1;
					else
						dat[21] = 0;
					dat[22] = Convert.ToByte(AutoOFF / 256);
					dat[23] = Convert.ToByte(AutoOFF % 256);

					
					if (HDLUDP.AddBufToSndList(ref (dat), 0x160C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
					{
						myRemark.isSaveUVInfo = false;
						CommonFunction.TimeBetwnNext(20, this);
					}
					else
						return false;
				}
				OnProcess(50);
			}

			// && binds tighter than ||, so this reads as a full save, or a list that is non-null
			// and not empty.
			if (PageIndex == 0 || mySensorSecuritySetting != null && mySensorSecuritySetting.Count > 0)
			{
				foreach (PanelAC.SensorInfo mySensorInfo in mySensorSecuritySetting)
				{
					if (PageIndex == 0 || mySensorInfo.isSaveRemark)
					{
						dat = new byte[21];
						dat[0] = mySensorInfo.ID;

						string data = mySensorInfo.Remark;
						byte[] OneIDName = CommonFunction.StringToByte(data);
						if (OneIDName.Length <= 20)
							Array.Copy((OneIDName), 0, (dat), 1, OneIDName.Length);
						else
							Array.Copy((OneIDName), 0, (dat), 1, 20);

						if (HDLUDP.AddBufToSndList(ref (dat), 0x1626, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
						{
							mySensorInfo.isSaveRemark = false;
							CommonFunction.TimeBetwnNext(20, this);
						}
						else
							return false;
					}

					if (PageIndex == 0 || mySensorInfo.isSaveSensorInfo)
					{
						dat = new byte[9];
						dat[0] = mySensorInfo.ID;
						dat[1] = mySensorInfo.Enable;
						// An Enable value above 2 is sent as 0. Bytes 5 to 8 of this payload stay
						// zero.
						if (dat[1] > 2)
							dat[1] = 0;
						dat[2] = mySensorInfo.SubnetID;
						dat[3] = mySensorInfo.DeviceID;
						dat[4] = mySensorInfo.ChannelID;
						if (HDLUDP.AddBufToSndList(ref (dat), 0x162A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, dat[0]))
						{
							mySensorInfo.isSaveSensorInfo = false;
							CommonFunction.TimeBetwnNext(20, this);
						}
						else
							return false;
					}
				}
				OnProcess(80);
			}

			// The changed flag is cleared only after every send has succeeded; any earlier failure
			// leaves it set.
			isDeviceInfoChanged = false;
			OnProcess(100);
			return true; }
    }

}
