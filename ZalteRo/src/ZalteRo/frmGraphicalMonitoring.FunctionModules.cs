/*
 * Registers devices as modules in the project's module list and shows each one as a row in the
 * module grid, and keeps the function grid and the project's function list in step as areas are
 * picked and cells are edited. AutoAddDeviceWhenAddFunction builds a ModuleInfo from a scanned bus
 * device, from the KNX form fields or from the Modbus form fields. It adds the module to
 * myGvpProject.responeObjBackModules, appends a matching row to dgvBusOtherModule and sets
 * bIsNeedUpdate[3]. Edits in dgvBusFuncitonDevice are written back to the responeObjBackFunction
 * entry whose DeviceGuid is in column 15, and they set bIsNeedUpdate[4]. tvArea_AfterSelect raises
 * bIsDealingProcess while it fills the grid, and the cell-change handler does nothing while that
 * flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaRix;
using ValdaRix.DevicesEntity;
using ValdaRix.EnumEntity;

namespace ZalteRo
{
	public partial class frmGraphicalMonitoring : Form
	{
		/// <summary>
		/// Returns the GUID of the module that was added or matched, or "" when nothing was added.
		/// iType 0 needs tmpDevice and uses iFunction as the channel count. iTypes 1 and 3 read the
		/// form controls and use iFunction only to pick the module class. Any other iType returns
		/// "".
		/// </summary>
		private string AutoAddDeviceWhenAddFunction(int iType, DevOnLine tmpDevice, int iFunction)
		{
			// Stays "" on every path that adds nothing. One such case is iType 0 with a null
			// tmpDevice: it drops into the else chain, matches neither 1 nor 3, and returns "".
			string result = "";
			// The empty catch swallows every exception, and result is returned as it stood at that
			// moment. If a grid write throws after the module was added to the list, the module
			// stays in the list but "" is returned.
			try
			{
				bool flag = true;
				if (iType == 0 && tmpDevice != null)
				{
					// The MAC is read from the bus only when it is null, empty or the unread
					// marker. Otherwise the cached value is trusted and no bus traffic occurs.
					if (tmpDevice.MAC == null || tmpDevice.MAC == CsConst.mstrUnRead || tmpDevice.MAC == "")
					{
						tmpDevice.MAC = RENVETOSysPF.ReadDeviceMac(tmpDevice.bytSub, tmpDevice.bytDev, false);
					}
					// If the bus read also comes back empty, nothing is added and the method
					// returns "".
					if (tmpDevice.MAC != "")
					{
						// A device counts as a duplicate only when subnet, device number and MAC
						// all match. In that case its existing GUID is returned and no second
						// module or grid row is created.
						ModuleInfo moduleInfo = (from p in myGvpProject.responeObjBackModules
							where p.ModuleSubnet == tmpDevice.bytSub && p.ModuleDeviceNumber == tmpDevice.bytDev && p.ModuleMac == tmpDevice.MAC
							select p).FirstOrDefault<ModuleInfo>();
						if (moduleInfo != null)
						{
							flag = false;
							result = moduleInfo.ModuleGuid;
						}
						if (flag)
						{
							ModuleInfo moduleInfo2 = new ModuleInfo();
							moduleInfo2.ModuleGuid = Guid.NewGuid().ToString();
							moduleInfo2.ModuleBelong = EnumDeviceBelonging.EntityDeviceBelonging;
							// iFunction is cast to byte, so only values 0 to 255 carry through
							// unchanged as the channel count.
							moduleInfo2.ModuleChannelsCount = (byte)iFunction;
							moduleInfo2.ModuleConnectWay = EnumDeviceConnectWay.USB_;
							moduleInfo2.ModuleIPaddress = tmpDevice.strIP;
							DevOnLine devOnLine = CsConst.myOnlines.Find((DevOnLine p) => p.bytSub == tmpDevice.bytSub && p.bytDev == 0);
							moduleInfo2.ModuleMac = tmpDevice.MAC;
							// The connection way stays USB when the remote gateway home ID is null
							// or empty. Only a non-empty ID switches it to WIFI and is stored as
							// the network client ID.
							bool flag2 = CsConst.sCurrentGvpRemoteGatewayHomeId == null;
							if (flag2)
							{
								moduleInfo2.ModuleConnectWay = EnumDeviceConnectWay.USB_;
							}
							else
							{
								string text = CsConst.sCurrentGvpRemoteGatewayHomeId;
								bool flag3 = text != "";
								if (flag3)
								{
									moduleInfo2.ModuleNetworkClientID = text;
									moduleInfo2.ModuleConnectWay = EnumDeviceConnectWay.WIFI_;
								}
							}
							// The gateway MAC is copied whenever it is non-null, independent of
							// the connection way chosen above.
							bool flag4 = CsConst.sCurrentGvpRemoteGatewayMac != null;
							if (flag4)
							{
								moduleInfo2.ModuleNetworkMac = CsConst.sCurrentGvpRemoteGatewayMac;
							}
							moduleInfo2.ModuleDeviceNumber = tmpDevice.bytDev;
							moduleInfo2.ModuleSubnet = tmpDevice.bytSub;
							moduleInfo2.ModuleName = tmpDevice.DevName;
							moduleInfo2.ProtocolStyle = EnumProtocolStyle.renveto_buspro_;
							// Every new module is tied to the first power box, so the project must
							// hold at least one. With an empty list, indexing throws, the catch
							// swallows it and "" is returned before anything is added.
							moduleInfo2.PowerBoxGuid = myGvpProject.powerBoxList[0].PowerBoxGuid;
							// FirstOrDefault followed by .Model means a DeviceType missing from
							// myDeviceTypeLists throws here. That happens before the module is
							// added, so the call returns "".
							moduleInfo2.ModuleTypeChineseName = (from P in CsConst.myDeviceTypeLists
								where P.DeviceType == tmpDevice.DeviceType
								select P).FirstOrDefault<DeviceTypeList>().Model;
							// The model name is used as a fallback only when DevName is null. An
							// empty DevName is kept as it is.
							bool flag5 = moduleInfo2.ModuleName == null;
							if (flag5)
							{
								moduleInfo2.ModuleName = moduleInfo2.ModuleTypeChineseName;
							}
							moduleInfo2.ModuleTypeEnglishName = (from P in CsConst.myDeviceTypeLists
								where P.DeviceType == tmpDevice.DeviceType
								select P).FirstOrDefault<DeviceTypeList>().ModelEng;
							// The class checks run in a fixed order and the first match wins.
							// Dimmer, relay, DMX and the listed wireless dry-contact types all
							// become the relay class. A type matching none of the lists leaves
							// ModuleType unassigned here.
							bool flag6 = DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(tmpDevice.DeviceType) || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(tmpDevice.DeviceType) || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(tmpDevice.DeviceType) || DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(tmpDevice.DeviceType);
							if (flag6)
							{
								moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_relay_;
							}
							else
							{
								bool flag7 = CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(tmpDevice.DeviceType) || Rs232DeviceTypeList.RS232DeviceListHasCurtain.Contains(tmpDevice.DeviceType);
								if (flag7)
								{
									moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_motor__0D_14__A_11_8_;
								}
								else
								{
									bool flag8 = DigitalElectricMeterDeviceTypeList.RENVETODigitalElectricMeterDeviceTypeLists.Contains(tmpDevice.DeviceType) || EnergyDeviceTypeList.AllEnergyDeviceTypeList.Contains(tmpDevice.DeviceType);
									if (flag8)
									{
										moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Electricity_Measurement_Module_;
									}
									else
									{
										bool flag9 = HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(tmpDevice.DeviceType) || IRACCDeviceTypeList.HDLIRACCDeviceTypeLists.Contains(tmpDevice.DeviceType) || tmpDevice.DeviceType == 58056 || tmpDevice.DeviceType == 58057;
										if (flag9)
										{
											moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Air_Conditioner_Control_Module;
										}
										else
										{
											bool flag10 = Twelvein1DeviceTypeList.RENVETO12in1DeviceType.Contains(tmpDevice.DeviceType) || Sensor_8In1DeviceTypeList.RENVETO8in1DeviceType.Contains(tmpDevice.DeviceType) || Sevenin1DeviceTypeList.RENVETO7in1DeviceType.Contains(tmpDevice.DeviceType) || DralatoSensorDeviceTypeList.DralatoSensorDeviceType.Contains(tmpDevice.DeviceType) || DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(tmpDevice.DeviceType) || Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.Contains(tmpDevice.DeviceType);
											if (flag10)
											{
												moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Sensor_;
											}
											else
											{
												bool flag11 = tmpDevice.DeviceType == 1155;
												if (flag11)
												{
													moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_scene_;
												}
												else
												{
													bool flag12 = LogicDeviceTypeList.LogicDeviceType.Contains(tmpDevice.DeviceType);
													if (flag12)
													{
														moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Timer_LinkageMudule;
													}
													else
													{
														bool flag13 = HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(tmpDevice.DeviceType);
														if (flag13)
														{
															moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Hotel_Mixed_Module;
														}
														else
														{
															bool flag14 = FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(tmpDevice.DeviceType);
															if (flag14)
															{
																moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_FloorHeating_;
															}
															else
															{
																bool flag15 = Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(tmpDevice.DeviceType);
																if (flag15)
																{
																	moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_OtherModule_;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							// The grid row is created before the module is appended, so num is
							// also the 0-based row position. Column 0 shows it 1-based, so num 4
							// is displayed as "5".
							this.isLoadDgvBusOtherModule = true;
							int num = this.dgvBusOtherModule.Rows.Add();
							myGvpProject.responeObjBackModules.Add(moduleInfo2);
							this.dgvBusOtherModule.Rows[num].Cells[0].Value = (num + 1).ToString();
							this.dgvBusOtherModule.Rows[num].Cells[1].Value = moduleInfo2.ModuleName;
							// The class's numeric enum value is zero-padded to five digits to form
							// the INI key. For example, a value of 12 gives "00012", looked up
							// under GVPDeviceTypeEnum. A missing key yields "" in column 2.
							string text2 = Convert.ToInt16(Enum.Parse(typeof(EnumDeviceBigClass), moduleInfo2.ModuleType.ToString())).ToString().PadLeft(5, '0');
							string value = CsConst.mstrINIDefault.IniReadValue("GVPDeviceTypeEnum", text2, "");
							this.dgvBusOtherModule.Rows[num].Cells[2].Value = value;
							this.dgvBusOtherModule.Rows[num].Cells[3].Value = moduleInfo2.ModuleSubnet;
							this.dgvBusOtherModule.Rows[num].Cells[4].Value = moduleInfo2.ModuleDeviceNumber;
							this.dgvBusOtherModule.Rows[num].Cells[5].Value = moduleInfo2.ModuleChannelsCount;
							this.dgvBusOtherModule.Rows[num].Cells[6].Value = moduleInfo2.ModuleGuid;
							this.dgvBusOtherModule.Rows[num].Cells[7].Value = moduleInfo2.ModuleMac;
							// Column 9 is left untouched on every add path.
							this.dgvBusOtherModule.Rows[num].Cells[8].Value = moduleInfo2.ModuleVersionInfo;
							this.dgvBusOtherModule.Rows[num].Cells[10].Value = moduleInfo2.ModuleIPaddress;
							// The connection column takes item 1 of clConnectWay for WIFI and item
							// 0 otherwise, so that column's item list must hold at least two
							// entries.
							bool flag16 = moduleInfo2.ModuleConnectWay == EnumDeviceConnectWay.WIFI_;
							if (flag16)
							{
								this.dgvBusOtherModule.Rows[num].Cells[11].Value = this.clConnectWay.Items[1].ToString();
							}
							else
							{
								this.dgvBusOtherModule.Rows[num].Cells[11].Value = this.clConnectWay.Items[0].ToString();
							}
							result = moduleInfo2.ModuleGuid;
							this.isLoadDgvBusOtherModule = false;
							// Index 3 of bIsNeedUpdate marks the module list as changed. The
							// function-grid edit handler sets the same index when a module is
							// renamed.
							myGvpProject.bIsNeedUpdate[3] = true;
						}
					}
				}
				else
				{
					bool flag17 = iType == 1;
					if (flag17)
					{
						// The KNX branch has no duplicate check, so each call adds a new module
						// and a new grid row.
						ModuleInfo moduleInfo2 = new ModuleInfo();
						moduleInfo2.ModuleGuid = Guid.NewGuid().ToString();
						moduleInfo2.ModuleBelong = EnumDeviceBelonging.EntityDeviceBelonging;
						// Convert.ToByte throws for a numMult value above 255. The catch then
						// returns "" and nothing is added.
						moduleInfo2.ModuleChannelsCount = Convert.ToByte(this.numMult.Value);
						moduleInfo2.ModuleConnectWay = EnumDeviceConnectWay.USB_;
						moduleInfo2.ModuleIPaddress = "224.0.23.12";
						moduleInfo2.ModuleMac = "";
						moduleInfo2.ModuleDeviceNumber = 0;
						moduleInfo2.ModuleSubnet = 0;
						moduleInfo2.PowerBoxGuid = myGvpProject.powerBoxList[0].PowerBoxGuid;
						moduleInfo2.ProtocolStyle = EnumProtocolStyle.KNX_;
						// With the heart-beat box checked, the module is named after the
						// heart-beat group address text. That address is converted to bytes and
						// copied into a two-byte HeartBeat array, so the converted array must not
						// exceed two bytes or CopyTo throws.
						bool isHeartBeat = this.chbHeartBeat.Checked;
						if (isHeartBeat)
						{
							string sGroupAddress = this.eibHeartBeat.Text;
							moduleInfo2.ModuleName = this.eibHeartBeat.Text;
							byte[] heartBeatAddress = RENVETOSysPF.EIBGroupAddressConvertToArray(sGroupAddress);
							bool flag18 = moduleInfo2.HeartBeat == null;
							if (flag18)
							{
								moduleInfo2.HeartBeat = new byte[2];
							}
							heartBeatAddress.CopyTo(moduleInfo2.HeartBeat, 0);
						}
						else
						{
							// Without a heart beat, HeartBeat is cleared and the module takes its
							// name from the control address text.
							moduleInfo2.HeartBeat = null;
							moduleInfo2.ModuleName = this.eibControl.Text;
						}
						// iFunction picks the module class. Codes not listed, for example 5, fall
						// through to the relay class. This chain also maps 8 and 19, which the
						// Modbus chain does not.
						bool flag19 = iFunction == 13;
						if (flag19)
						{
							moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Electricity_Measurement_Module_;
						}
						else
						{
							bool flag20 = iFunction == 4;
							if (flag20)
							{
								moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Sensor_;
							}
							else
							{
								bool flag21 = iFunction == 11;
								if (flag21)
								{
									moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_button_;
								}
								else
								{
									bool flag22 = iFunction == 2;
									if (flag22)
									{
										moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_relay_;
									}
									else
									{
										bool flag23 = iFunction == 17;
										if (flag23)
										{
											moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_motor__0D_14__A_11_8_;
										}
										else
										{
											bool flag24 = iFunction == 3;
											if (flag24)
											{
												moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_dimmer_;
											}
											else
											{
												bool flag25 = iFunction == 7;
												if (flag25)
												{
													moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Air_Conditioner_Control_Module;
												}
												else
												{
													bool flag26 = iFunction == 8;
													if (flag26)
													{
														moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_FloorHeating_;
													}
													else
													{
														bool flag27 = iFunction == 19;
														if (flag27)
														{
															moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_Logic_Controller_;
														}
														else
														{
															moduleInfo2.ModuleType = EnumDeviceBigClass.renveto_relay_;
														}
													}
												}
											}
										}
									}
								}
							}
						}
						// Unlike the bus and Modbus branches, this branch leaves the IP and
						// connection columns empty.
						this.isLoadDgvBusOtherModule = true;
						// The row is added before the module is appended, so num2 matches the
						// row's position in the grid.
						int num2 = this.dgvBusOtherModule.Rows.Add();
						myGvpProject.responeObjBackModules.Add(moduleInfo2);
						this.dgvBusOtherModule.Rows[num2].Cells[0].Value = (num2 + 1).ToString();
						this.dgvBusOtherModule.Rows[num2].Cells[1].Value = moduleInfo2.ModuleName;
						string text3 = Convert.ToInt16(Enum.Parse(typeof(EnumDeviceBigClass), moduleInfo2.ModuleType.ToString())).ToString().PadLeft(5, '0');
						string value2 = CsConst.mstrINIDefault.IniReadValue("GVPDeviceTypeEnum", text3, "");
						this.dgvBusOtherModule.Rows[num2].Cells[2].Value = value2;
						this.dgvBusOtherModule.Rows[num2].Cells[3].Value = moduleInfo2.ModuleSubnet;
						this.dgvBusOtherModule.Rows[num2].Cells[4].Value = moduleInfo2.ModuleDeviceNumber;
						this.dgvBusOtherModule.Rows[num2].Cells[5].Value = moduleInfo2.ModuleChannelsCount;
						this.dgvBusOtherModule.Rows[num2].Cells[6].Value = moduleInfo2.ModuleGuid;
						this.dgvBusOtherModule.Rows[num2].Cells[7].Value = moduleInfo2.ModuleMac;
						this.dgvBusOtherModule.Rows[num2].Cells[8].Value = moduleInfo2.ModuleVersionInfo;
						result = moduleInfo2.ModuleGuid;
						this.isLoadDgvBusOtherModule = false;
						myGvpProject.bIsNeedUpdate[3] = true;
					}
					else
					{
						bool flag28 = iType == 3;
						if (flag28)
						{
							// tempModule is a named local because the duplicate-search lambda
							// below captures it.
							ModuleInfo tempModule = new ModuleInfo();
							tempModule.ModuleName = this.tbModbusDeviceName.Text;
							tempModule.ModuleGuid = Guid.NewGuid().ToString();
							tempModule.ModuleBelong = EnumDeviceBelonging.EntityDeviceBelonging;
							tempModule.ModuleChannelsCount = Convert.ToByte(this.numMult.Value);
							tempModule.ModuleConnectWay = EnumDeviceConnectWay.USB_;
							// The address and port are joined with ":" into one string, so the
							// duplicate check compares address and port together.
							tempModule.ModuleIPaddress = this.ipaddressModbus.UserControlText + ":" + this.tbModbusPort.Text.ToString();
							tempModule.ModuleMac = "";
							tempModule.ModuleDeviceNumber = 0;
							// The Modbus slave ID is stored in ModuleSubnet. Text that is not a
							// number from 0 to 255 throws here, and the catch returns "" before
							// any row is added.
							tempModule.ModuleSubnet = Convert.ToByte(this.tbSlaveId.Text);
							tempModule.PowerBoxGuid = myGvpProject.powerBoxList[0].PowerBoxGuid;
							tempModule.ProtocolStyle = EnumProtocolStyle.MODBUS_TCP_;
							// This mapping matches the KNX one except that codes 8 and 19 are not
							// listed, so they fall through to the relay class.
							bool flag29 = iFunction == 13;
							if (flag29)
							{
								tempModule.ModuleType = EnumDeviceBigClass.renveto_Electricity_Measurement_Module_;
							}
							else
							{
								bool flag30 = iFunction == 4;
								if (flag30)
								{
									tempModule.ModuleType = EnumDeviceBigClass.renveto_Sensor_;
								}
								else
								{
									bool flag31 = iFunction == 11;
									if (flag31)
									{
										tempModule.ModuleType = EnumDeviceBigClass.renveto_button_;
									}
									else
									{
										bool flag32 = iFunction == 2;
										if (flag32)
										{
											tempModule.ModuleType = EnumDeviceBigClass.renveto_relay_;
										}
										else
										{
											bool flag33 = iFunction == 17;
											if (flag33)
											{
												tempModule.ModuleType = EnumDeviceBigClass.renveto_motor__0D_14__A_11_8_;
											}
											else
											{
												bool flag34 = iFunction == 3;
												if (flag34)
												{
													tempModule.ModuleType = EnumDeviceBigClass.renveto_dimmer_;
												}
												else
												{
													bool flag35 = iFunction == 7;
													if (flag35)
													{
														tempModule.ModuleType = EnumDeviceBigClass.renveto_Air_Conditioner_Control_Module;
													}
													else
													{
														tempModule.ModuleType = EnumDeviceBigClass.renveto_relay_;
													}
												}
											}
										}
									}
								}
							}
							// The row is added before the duplicate check, which is why it has to
							// be removed again when a duplicate is found.
							this.isLoadDgvBusOtherModule = true;
							int num3 = this.dgvBusOtherModule.Rows.Add();
							// A duplicate needs both the same address:port and the same slave ID.
							// A different slave on the same endpoint is still accepted as a new
							// module.
							ModuleInfo obj = myGvpProject.responeObjBackModules.Find((ModuleInfo p) => p.ModuleIPaddress == tempModule.ModuleIPaddress && p.ModuleSubnet == tempModule.ModuleSubnet);
							bool flag36 = obj != null;
							if (flag36)
							{
								// A rejected duplicate leaves both the grid and the module list as
								// they were before the call, and the caller receives "".
								this.dgvBusOtherModule.Rows.RemoveAt(num3);
								this.isLoadDgvBusOtherModule = false;
								result = "";
							}
							else
							{
								myGvpProject.responeObjBackModules.Add(tempModule);
								this.dgvBusOtherModule.Rows[num3].Cells[0].Value = (num3 + 1).ToString();
								this.dgvBusOtherModule.Rows[num3].Cells[1].Value = tempModule.ModuleName;
								string text4 = Convert.ToInt16(Enum.Parse(typeof(EnumDeviceBigClass), tempModule.ModuleType.ToString())).ToString().PadLeft(5, '0');
								string value3 = CsConst.mstrINIDefault.IniReadValue("GVPDeviceTypeEnum", text4, "");
								this.dgvBusOtherModule.Rows[num3].Cells[2].Value = value3;
								this.dgvBusOtherModule.Rows[num3].Cells[3].Value = tempModule.ModuleSubnet;
								this.dgvBusOtherModule.Rows[num3].Cells[4].Value = tempModule.ModuleDeviceNumber;
								this.dgvBusOtherModule.Rows[num3].Cells[5].Value = tempModule.ModuleChannelsCount;
								this.dgvBusOtherModule.Rows[num3].Cells[6].Value = tempModule.ModuleGuid;
								this.dgvBusOtherModule.Rows[num3].Cells[7].Value = tempModule.ModuleMac;
								this.dgvBusOtherModule.Rows[num3].Cells[8].Value = tempModule.ModuleVersionInfo;
								this.dgvBusOtherModule.Rows[num3].Cells[10].Value = tempModule.ModuleIPaddress;
								bool flag37 = tempModule.ModuleConnectWay == EnumDeviceConnectWay.WIFI_;
								if (flag37)
								{
									this.dgvBusOtherModule.Rows[num3].Cells[11].Value = this.clConnectWay.Items[1].ToString();
								}
								else
								{
									this.dgvBusOtherModule.Rows[num3].Cells[11].Value = this.clConnectWay.Items[0].ToString();
								}
								result = tempModule.ModuleGuid;
								this.isLoadDgvBusOtherModule = false;
								myGvpProject.bIsNeedUpdate[3] = true;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Refills the function grid for the chosen area. The grid is cleared first, so it stays
		/// empty when no node is selected. The first root node (index 0, level 0) shows every
		/// function regardless of its zone.
		/// </summary>
		private void tvArea_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.dgvBusFuncitonDevice.Rows.Clear();
			bool flag = this.tvArea.SelectedNode == null;
			if (!flag)
			{
				try
				{
					// While this flag is true, dgvBusFuncitonDevice_CellValueChanged returns at
					// once, so adding rows does not write back into the project. It is reset on
					// both the normal path and the exception path.
					this.bIsDealingProcess = true;
					// A node's Name is compared with each function's ZoneGuid, so area nodes must
					// be named with their zone GUID for the filter to match.
					this.sSelectAreaName = this.tvArea.SelectedNode.Name;
					bool flag2 = false;
					bool flag3 = this.tvArea.SelectedNode.Index == 0 && this.tvArea.SelectedNode.Level == 0;
					if (flag3)
					{
						flag2 = true;
					}
					for (int i = 0; i < myGvpProject.responeObjBackFunction.Count; i++)
					{
						GraphicalMonitoringDevicesUpload graphicalMonitoringDevicesUpload = myGvpProject.responeObjBackFunction[i];
						bool flag4 = graphicalMonitoringDevicesUpload.ZoneGuid.Equals(this.sSelectAreaName) | flag2;
						if (flag4)
						{
							// i is the function's position in responeObjBackFunction, not its
							// position in the grid.
							this.AddFunctionToDataGridview(graphicalMonitoringDevicesUpload, i);
						}
					}
					this.bIsDealingProcess = false;
				}
				catch
				{
					this.bIsDealingProcess = false;
				}
			}
		}

		private void dgvBusFuncitonDevice_CurrentCellChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Applies a cell edit to every selected row. For each row, the edited value is copied into
		/// the same column, and the function found by the GUID in column 15 is updated according to
		/// which column changed. The handler is skipped while the grid is being filled.
		/// </summary>
		private void dgvBusFuncitonDevice_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			bool flag = this.bIsDealingProcess;
			if (!flag)
			{
				bool flag2 = this.dgvBusFuncitonDevice.SelectedRows == null;
				if (!flag2)
				{
					try
					{
					    for (var t = 0;t < dgvBusFuncitonDevice.SelectedRows.Count; t++)
					    {
					        var intRowIndex = dgvBusFuncitonDevice.SelectedRows[t].Index;
					        // The value from the cell that was actually edited is pushed into each
					        // selected row. This is how one edit changes several functions at
					        // once.
					        dgvBusFuncitonDevice.SelectedRows[t].Cells[e.ColumnIndex].Value = dgvBusFuncitonDevice[e.ColumnIndex, e.RowIndex].Value;
					        var sValue = dgvBusFuncitonDevice[e.ColumnIndex, e.RowIndex].Value.ToString();
					        int g_Index = Convert.ToInt32(dgvBusFuncitonDevice[11, intRowIndex].Value.ToString());
					        string sDeviceGuid = dgvBusFuncitonDevice[15, intRowIndex].Value.ToString();
					        // A row whose GUID matches no function is skipped silently. Any
					        // exception, such as bad numeric text, ends the loop for the remaining
					        // rows.
					        GraphicalMonitoringDevicesUpload graphicalMonitoringDevicesUpload = myGvpProject.responeObjBackFunction.Find((GraphicalMonitoringDevicesUpload P) => P.DeviceGuid == sDeviceGuid);
					        bool flag3 = graphicalMonitoringDevicesUpload != null;
					        if (flag3)
					        {
					            switch (e.ColumnIndex)
					            {
					                // Column 1 holds display text, matched against the
					                // GVPFunctionType INI entries. The function type is the key
					                // minus 10000, so the text stored under key 10007 gives type
					                // 7. Keys 10014 to 10016 are not checked, and unmatched text
					                // leaves the type unchanged.
					                case 1:
					                    if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10000.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 0;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10001.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 1;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10002.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 2;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10003.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 3;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10004.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 4;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10005.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 5;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10006.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 6;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10007.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 7;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10008.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 8;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10009.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 9;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10010.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 10;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10011.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 11;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10012.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 12;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10013.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 13;
					                    }
					                    else if (sValue == CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", 10017.ToString(), ""))
					                    {
					                        graphicalMonitoringDevicesUpload.DeviceFunctionType = 17;
					                    }
					                    break;
					                case 5:
					                    // The channel is parsed as a decimal byte. Text outside 0
					                    // to 255 throws and ends the loop.
					                    graphicalMonitoringDevicesUpload.Bus_Channel = Convert.ToByte(sValue);
					                    break;
					                case 6:
					                    break;
					                case 7:
					                    break;
					                case 8:
					                    // Column 8 shows the zone name, which is turned back into
					                    // the zone GUID that the area filter compares against.
					                    graphicalMonitoringDevicesUpload.ZoneGuid = GetGuidFromZoneName(sValue);
					                    break;
					                case 9:
					                {
					                    // The group address is read as hexadecimal and split into
					                    // a high byte and a low byte. For example, "0A05" is 2565,
					                    // stored as {0x0A, 0x05}.
					                    int intAdd = Convert.ToInt32(sValue, 16);
					                    graphicalMonitoringDevicesUpload.KNX_GroupAddress = new[] { (byte)(intAdd / 0x100), (byte)(intAdd % 0x100) };
					                    break;
					                }
					                case 10:
					                    break;
					                case 11:
					                    break;
					                case 12:
					                {
					                    int intAdd = Convert.ToInt32(sValue, 16);
					                    // The feedback address is split the same way as the group
					                    // address. For example, "1203" gives {0x12, 0x03}.
					                    graphicalMonitoringDevicesUpload.KNX_FeedbackAddress = new[] { (byte)(intAdd / 0x100), (byte)(intAdd % 0x100) };
					                    break;
					                }
					                case 13:
					                {
					                    // Column 13 renames the module whose GUID is in column 10,
					                    // not the function itself. That is why the module-list
					                    // flag at index 3 is set. If no module matches, Find
					                    // returns null and the assignment throws into the catch.
					                    string sModulGuid = dgvBusFuncitonDevice[10, intRowIndex].Value.ToString();
					                    myGvpProject.responeObjBackModules.Find((ModuleInfo P) => P.ModuleGuid == sModulGuid).ModuleName = sValue;
					                    myGvpProject.bIsNeedUpdate[3] = true;
					                    break;
					                }
					                case 14:
					                    graphicalMonitoringDevicesUpload.DeviceName = sValue;
					                    break;
					            }
					            // Index 4 is set for every matched row, even for columns whose
					            // case changes nothing.
					            myGvpProject.bIsNeedUpdate[4] = true;
					        }
					    }
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Committing on every dirty-state change makes combo-box and check-box cells raise
		/// CellValueChanged as soon as a choice is made, instead of only when the cell loses focus.
		/// </summary>
		private void dgvBusFuncitonDevice_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			this.dgvBusFuncitonDevice.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Uploading is skipped when no project is loaded. Any failure is shown in a message box
		/// with the full exception text.
		/// </summary>
		private void btnUpload_Click(object sender, EventArgs e)
		{
			bool flag = this.myGvpProject == null;
			if (!flag)
			{
				try
				{
					this.myGvpProject.UploadPorjectInformationToGvp();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
		}

		private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The KNX panel is visible only while the KNX tab is selected.
				this.pnKnx.Visible = this.tabControl3.SelectedTab.Equals(this.tabKnx);
				bool flag = this.tabControl3.SelectedTab.Name.Equals("tabKnx");
				if (flag)
				{
					// The KNX data files are read only while the device list is null or empty, so
					// later switches to this tab reuse what was loaded. Manufacturers are read
					// before devices, from the Dat folder under the startup path.
					bool flag2 = KnxClasses.renvetoKnxDevicesList == null || KnxClasses.renvetoKnxDevicesList.Count == 0;
					if (flag2)
					{
						string fileName = Application.StartupPath + "\\Dat\\Manufacturers.dat";
						KnxClasses.ReadKNXManufacturers(fileName);
						fileName = Application.StartupPath + "\\Dat\\renvetoKnxDevices.dat";
						KnxClasses.ReadKNXDevices(fileName);
					}
				}
				bool flag3 = this.tabControl3.SelectedTab == this.tabOtherDevice;
				if (flag3)
				{
					// Each switch to the other-device tab resets the device-type combo to its
					// first item. Any exception in this handler, including a failed file read, is
					// swallowed.
					this.cbOtherDeviceType.SelectedIndex = 0;
				}
			}
			catch
			{
			}
		}
	}
}
