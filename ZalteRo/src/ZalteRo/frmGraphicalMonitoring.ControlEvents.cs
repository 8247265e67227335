/*
 * Event handlers for the graphical monitoring form. They keep the grids, tree views and option
 * panels in step with the lists in myGvpProject. Each edit changes the module list
 * (responeObjBackModules) or the function list (responeObjBackFunction), then sets a slot in
 * myGvpProject.bIsNeedUpdate so the change is saved later. Removed items go into
 * deleteGuidModuleList or deleteGuidList. Rows are tied to list entries by a GUID: column 6 of
 * dgvBusOtherModule and column 15 of dgvBusFuncitonDevice. The Modbus handlers share mySpkType, so
 * comboBox2 must load it before btnAddModbus can build rows from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValdaRix.DevicesEntity;
using ValdaRix.EnumEntity;
using System.ServiceModel;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ZalteRo {
	public partial class frmGraphicalMonitoring : Form {

		#region Controls
		/// <summary>
		/// Deletes the selected rows of whichever tab is open, after an OK on the confirm dialog
		/// where one is shown. bDeleteConfirmed records that the device tab's dialog has already
		/// been answered.
		/// </summary>
		private void deleteToolStripMenuItem1_Click(object sender, EventArgs e) {
			bool bDeleteConfirmed = false;
			if (tabControl1.SelectedTab == tabDevice) {
				if (bIsDealingProcess) return;
				if (dgvBusOtherModule.SelectedRows == null || dgvBusOtherModule.SelectedRows.Count == 0)
					return;
				if (System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00027", ""), "", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.OK)
					return;
				bDeleteConfirmed = true;
				int selectCount = dgvBusOtherModule.SelectedRows.Count;
				// Works from the last selected entry back to the first, so SelectedRows[i - 1]
				// still points at a row not yet handled after earlier removals shrink the
				// collection.
				for (int i = selectCount; i >= 1; i--) {
					string sModuleGuid = dgvBusOtherModule[6, dgvBusOtherModule.SelectedRows[i - 1].Index].Value.ToString();
					ValdaRix.DevicesEntity.ModuleInfo mInfo = myGvpProject.responeObjBackModules.Find(P => P.ModuleGuid == sModuleGuid);
					if (mInfo != null)
						myGvpProject.responeObjBackModules.Remove(mInfo);

					if (myGvpProject.deleteGuidModuleList == null)
						myGvpProject.deleteGuidModuleList = new List<string>();
					// Every removed module GUID is queued here, even one not found in
					// responeObjBackModules.
					myGvpProject.deleteGuidModuleList.Add(sModuleGuid);
					dgvBusOtherModule.Rows.RemoveAt(dgvBusOtherModule.SelectedRows[i - 1].Index);
					myGvpProject.bIsNeedUpdate[5] = true;
				}
			}


			try {
				if (bIsDealingProcess) return;

				if (tabControl1.SelectedTab == tabFunction) {
					if (bIsDealingProcess) return;
					{
						if (dgvBusFuncitonDevice.SelectedRows == null || dgvBusFuncitonDevice.SelectedRows.Count == 0)
							return;
						List<int> lstDeleteIndex = new List<int>();
						for (int i = 0; i < dgvBusFuncitonDevice.SelectedRows.Count; i++) {
							lstDeleteIndex.Add(dgvBusFuncitonDevice.SelectedRows[i].Index);
						}
						// Sorts the row indices in descending order, so removing a higher row
						// first leaves the lower indices still valid. For example, selected rows 2
						// and 5 are removed as 5, then 2.
						lstDeleteIndex.Sort((x, y) => y.CompareTo(x));

						for (int i = 0; i < lstDeleteIndex.Count; i++) {
							int rowIndex = lstDeleteIndex[i];
							string sDeviceGuid = dgvBusFuncitonDevice[15, rowIndex].Value.ToString();
							GraphicalMonitoringDevicesUpload dInfo = myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sDeviceGuid);
							if (dInfo != null) {
								// 如果是数据库里原有的功能模块，那么需要删除，只有新创建的功能模块就只需要从myLocalGvpProject里删除即可
								if (dInfo.NewAddOrNeedDelete == 0)
									myGvpProject.deleteGuidList.Add(sDeviceGuid);

								myGvpProject.responeObjBackFunction.Remove(dInfo);
								dgvBusFuncitonDevice.Rows.RemoveAt(rowIndex);
							}

							// After each removal, column 11 of every remaining row is reset to its
							// function's position in responeObjBackFunction. For example, removing
							// entry 0 makes the row that showed 1 show 0. Rows whose GUID is not
							// in the list keep their old value.
							for (int dgvIndex = 0; dgvIndex < dgvBusFuncitonDevice.Rows.Count; dgvIndex++) {
								string sRowDeviceGuid = dgvBusFuncitonDevice[15, dgvIndex].Value.ToString();
								int iFunctionIndex = 0;
								bool bIsFxxxExit = false;
								for (int fIndex = 0; fIndex < myGvpProject.responeObjBackFunction.Count; fIndex++) {
									if (myGvpProject.responeObjBackFunction[fIndex].DeviceGuid == sRowDeviceGuid) {
										iFunctionIndex = fIndex;
										bIsFxxxExit = true;
										break;
									}
								}
								if (bIsFxxxExit) {
									dgvBusFuncitonDevice.Rows[dgvIndex].Cells[11].Value = iFunctionIndex.ToString();
								}
							}
							myGvpProject.bIsNeedUpdate[4] = true;
						}
					}
				} else if (tabControl1.SelectedTab == tabDevice) {
					if (bDeleteConfirmed || System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00027", ""), "", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK) {
						int selectCount = dgvBusOtherModule.Rows.Count;
						for (int i = selectCount; i >= 1; i--) {
							string sModuleGuid = dgvBusOtherModule[6, dgvBusOtherModule.Rows[i - 1].Index].Value.ToString();
							ValdaRix.DevicesEntity.ModuleInfo mInfo = myGvpProject.responeObjBackModules.Find(P => P.ModuleGuid == sModuleGuid);
							if (mInfo != null)
								myGvpProject.responeObjBackModules.Remove(mInfo);

							if (myGvpProject.deleteGuidModuleList == null)
								myGvpProject.deleteGuidModuleList = new List<string>();
							myGvpProject.deleteGuidModuleList.Add(sModuleGuid);
							dgvBusOtherModule.Rows.RemoveAt(dgvBusOtherModule.Rows[i - 1].Index);
							myGvpProject.bIsNeedUpdate[5] = true;
						}
						dgvBusFuncitonDevice.Rows.Clear();
					}
				}


			} catch {

			}
		}

		/// <summary>
		/// Passes btnDeleteZone as the sender, so zone deletion runs the same code as that button.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, EventArgs e) {
			if (bIsDealingProcess) return;
			button6_Click(btnDeleteZone, null);
		}



		private void tvArea_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
			e.Node.BeginEdit();
		}

		private void tvArea_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Writes a user's cell edit back to the matching module, found by the GUID in column 6.
		/// Column 1 holds the name, column 10 the IP address and column 11 the connection way.
		/// </summary>
		private void dgvBusOtherModule_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			try {
				if (dgvBusOtherModule.Rows.Count <= 0)
					return;
				// Set while the grid is being filled, so loaded values are not written back as
				// edits.
				if (isLoadDgvBusOtherModule == true)
					return;
				string sGuidSelectNow = dgvBusOtherModule.Rows[e.RowIndex].Cells[6].Value.ToString();
				if (e.ColumnIndex == 1) {

					if (myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow) != null) {
						myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow).ModuleName = dgvBusOtherModule.Rows[e.RowIndex].Cells[1].Value.ToString();
						myGvpProject.bIsNeedUpdate[3] = true;

					}

				} else if (e.ColumnIndex == 10) {

					if (myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow) != null) {
						myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow).ModuleIPaddress = dgvBusOtherModule.Rows[e.RowIndex].Cells[10].Value.ToString();
						myGvpProject.bIsNeedUpdate[3] = true;
					}
				} else if (e.ColumnIndex == 11) {
					if (myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow) != null) {
						// Picking the second clConnectWay item binds the module to the current
						// remote gateway. That needs both the gateway home ID and the MAC to be
						// non-empty.
						if (dgvBusOtherModule.Rows[e.RowIndex].Cells[11].Value.ToString() == clConnectWay.Items[1].ToString()) {
							if (CsConst.sCurrentGvpRemoteGatewayHomeId == null || CsConst.sCurrentGvpRemoteGatewayMac == null || CsConst.sCurrentGvpRemoteGatewayHomeId == "" || CsConst.sCurrentGvpRemoteGatewayMac == "") {
								MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99452", ""));
								// Reverting the cell raises this handler again with the first item
								// selected. That pass goes to the else branch, which sets the
								// module to UART.
								dgvBusOtherModule.Rows[e.RowIndex].Cells[11].Value = clConnectWay.Items[0].ToString();
							} else {
								// 模块绑定到远程网关
								myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow).ModuleConnectWay = EnumDeviceConnectWay.热点网络;
								myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow).ModuleNetworkClientID = CsConst.sCurrentGvpRemoteGatewayHomeId;
								myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow).ModuleNetworkMac = CsConst.sCurrentGvpRemoteGatewayMac;
							}
						} else {
							// 修改为本地连接
							myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == sGuidSelectNow).ModuleConnectWay = EnumDeviceConnectWay.UART;
						}
						myGvpProject.bIsNeedUpdate[3] = true;
					}
				}
			} catch {

			}
		}

		/// <summary>
		/// On the bus tab, adds one function entry per channel for each checked device node. The
		/// node Name is parsed as the device index and looked up in CsConst.myOnlines.
		/// </summary>
		private void btnAddSpecial_Click(object sender, EventArgs e) {
			if (tabControl3.SelectedTab.Name == "tabBus") {
				if (tvDevices.Nodes == null)
					return;
				try {
					if (myGvpProject.responeObjBackFunction == null)
						myGvpProject.responeObjBackFunction = new List<GraphicalMonitoringDevicesUpload>();
					foreach (TreeNode tnode in tvDevices.Nodes) {
						if (tnode.Checked == true) {
							int iDindex = Convert.ToInt32(tnode.Name);
							DevOnLine dInfo = CsConst.myOnlines.Where(p => p.intDIndex == iDindex).FirstOrDefault();
							if (dInfo != null) {
								if (tnode.Nodes != null) {
									//添加模块
									int iIndex = 0;
									// Creates a module for the device and uses its returned GUID
									// as ModuleGuid for every channel entry below.
									string sAutoAModuleGuid = AutoAddDeviceWhenAddFunction(0, dInfo, iIndex);
									iIndex++;

									//添加通道回路
									int iChannelsCount = 0;
									// An empty or non-numeric channel count returns from the whole
									// handler. The module above is already added, and any later
									// checked nodes stay checked and are not processed.
									if (tbChannelsCount.Text == null || tbChannelsCount.Text == "")
										return;
									try { iChannelsCount = Convert.ToInt16(tbChannelsCount.Text); } catch { return; }

									int iAddedDeviceType = dInfo.DeviceType;
									if (DigitalElectricMeterDeviceTypeList.RENVETODigitalElectricMeterDeviceTypeLists.Contains(iAddedDeviceType) || EnergyDeviceTypeList.AllEnergyDeviceTypeList.Contains(iAddedDeviceType)) {
										// Only device types in the meter or energy lists get
										// channel entries. Channels are numbered from 1, so a
										// count of 3 gives channels 1, 2 and 3. A channel above
										// 255 makes Convert.ToByte throw; the outer catch writes
										// it to Debug, and processing stops.
										for (int i = 0; i < iChannelsCount; i++) {
											GraphicalMonitoringDevicesUpload f = new GraphicalMonitoringDevicesUpload();
											f.DeviceType = 3328;
											f.DeviceFunctionType = 8;
											f.Bus_SubnetID = dInfo.bytSub;
											f.Bus_DeviceID = dInfo.bytDev;
											f.Bus_Channel = Convert.ToByte(i + 1);
											f.ZoneGuid = sSelectAreaName;
											f.SceneNumber = 25;
											f.DeviceGuid = Guid.NewGuid().ToString();
											f.ModuleGuid = sAutoAModuleGuid;
											f.DeviceName = dInfo.DevName;
											// Entries marked 2 here are not 0, so deleting them
											// later does not add them to deleteGuidList.
											f.NewAddOrNeedDelete = 2;
											myGvpProject.responeObjBackFunction.Add(f);
											// Passes the list count after the add, which is this
											// entry's position plus one.
											AddFunctionToDataGridview(f, myGvpProject.responeObjBackFunction.Count);
										}
									}

									myGvpProject.bIsNeedUpdate[4] = true;
								}
							}
							tnode.Checked = false;
						}
					}
				} catch (Exception x) {
					Debug.WriteLine(x.ToString());
				}
			}
		}

		private void tvDevices_Click(object sender, EventArgs e) {
			pnlEnergyModulesChannelsCountSetting.Visible = false;
			pnlEnergyModulesChannelType.Visible = false;
		}

		/// <summary>
		/// For a type-8 function with ProtocolStyle 0, shows the channel-type panel. It then
		/// selects comboBox1 index 0 to 3 for DeviceType 3328 to 3331, and leaves the selection
		/// unchanged for any other type. A null CurrentRow throws, and the catch ignores it.
		/// </summary>
		private void dgvBusFuncitonDevice_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			try {
				if (dgvBusFuncitonDevice.SelectedRows == null)
					return;
				int iIndex = dgvBusFuncitonDevice.CurrentRow.Index;
				string sSid = dgvBusFuncitonDevice[15, iIndex].Value.ToString();
				selectFunction = myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid);
				if (selectFunction != null) {
					if (selectFunction.ProtocolStyle == 0) {
						if (selectFunction.DeviceFunctionType == 8) {
							pnlEnergyModulesChannelType.Visible = true;
							if(selectFunction.DeviceType == 3328) {
								comboBox1.SelectedIndex = 0;
							} else if(selectFunction.DeviceType == 3329) {
								comboBox1.SelectedIndex = 1;
							} else if(selectFunction.DeviceType == 3330) {
								comboBox1.SelectedIndex = 2;
							} else if(selectFunction.DeviceType == 3331) {
								comboBox1.SelectedIndex = 3;
							}
						}
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Reverse of the double-click mapping: comboBox1 index 0 to 3 sets DeviceType 3328 to 3331
		/// on the function in the current row. The update flag is set even when no index matches.
		/// </summary>
		private void button1_Click_2(object sender, EventArgs e) {
			try {
				if (dgvBusFuncitonDevice.SelectedRows == null)
					return;
				int iIndex = dgvBusFuncitonDevice.CurrentRow.Index;
				string sSid = dgvBusFuncitonDevice[15, iIndex].Value.ToString();
				selectFunction = myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid);
				if (selectFunction != null) {
					if (selectFunction.ProtocolStyle == 0) {
						if (selectFunction.DeviceFunctionType == 8) {
							if (comboBox1.SelectedIndex == 0) {
								myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid).DeviceType = 3328;
							} else if (comboBox1.SelectedIndex == 1) {
								myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid).DeviceType = 3329;
							} else if (comboBox1.SelectedIndex == 2) {
								myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid).DeviceType = 3330;
							} else if (comboBox1.SelectedIndex == 3) {
								myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid).DeviceType = 3331;
							}
							myGvpProject.bIsNeedUpdate[4] = true;
						}
					}
				}
			} catch {

			}
		}



		/// <summary>
		/// When cbFunction index is 8, the two warning checkboxes mirror each other. The pair
		/// handlers stop recursing because setting Checked to its current value does not raise
		/// CheckedChanged again.
		/// </summary>
		private void chbWarningAddress_CheckedChanged(object sender, EventArgs e) {
			try {
				if (cbFunction.SelectedIndex == 1) {
					if (chbWarningAddress.Checked) {
						chbCurrent.Checked = true;
					}
				}

				if (cbFunction.SelectedIndex == 8) {
					if (chbWarningAddress.Checked) {
						chbWarningVAddress.Checked = true;
					} else {
						chbWarningVAddress.Checked = false;
					}
				}

				eibWarningAddress.Enabled = chbWarningAddress.Checked;
			} catch {
			}
		}

		private void chbWarningVAddress_CheckedChanged(object sender, EventArgs e) {
			try {
				if (cbFunction.SelectedIndex == 8) {
					if (chbWarningVAddress.Checked) {
						chbWarningAddress.Checked = true;
					} else {
						chbWarningAddress.Checked = false;
					}
				}
				eibWarningVAddress.Enabled = chbWarningVAddress.Checked;
			} catch {
			}
		}

		/// <summary>
		/// Only acts when cbFunction index is 3, and relabels the controls for the chosen small
		/// type.
		/// </summary>
		private void cbSmallType_SelectedIndexChanged(object sender, EventArgs e) {
			if (cbSmallType.SelectedIndex == -1)
				return;
			if (cbFunction.SelectedIndex != 3)
				return;

			try {
				switch (cbSmallType.SelectedIndex) {
				case 0:
					lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00008", "");
					lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00009", "");
					chbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00011", "");
					lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00012", "");
					lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00013", "");

					chbWarningAddress.Visible = false;
					chbWarningVAddress.Visible = false;
					labelTemp.Visible = false;
					labelTemp1.Visible = false;
					cbdataType1.Visible = false;


					chbWarningAddress.Enabled = true;
					chbWarningVAddress.Enabled = true;
					eibWarningAddress.Visible = false;
					eibWarningVAddress.Visible = false;

					break;
				case 1:
					lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00008", "");
					lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00009", "");
					chbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00011", "");
					lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00012", "");
					lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00013", "");

					chbWarningAddress.Visible = true;
					chbWarningVAddress.Visible = true;
					// If the boxes were unchecked, checking them raises their CheckedChanged
					// handlers. Those enable eibWarningAddress and eibWarningVAddress before the
					// checkboxes are hidden again just below.
					chbWarningVAddress.Checked = true;
					chbWarningAddress.Checked = true;

					chbWarningAddress.Visible = false;
					chbWarningVAddress.Visible = false;
					labelTemp.Visible = true;
					labelTemp1.Visible = true;
					labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00023", "");
					labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00024", "");
					cbdataType1.Visible = true;

					eibWarningAddress.Visible = true;
					eibWarningVAddress.Visible = true;

					break;
				case 2:

					lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00008", "");
					lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00009", "");
					chbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00011", "");
					lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00012", "");
					lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00013", "");

					labelTemp.Visible = true;
					labelTemp1.Visible = true;
					labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00023", "");
					labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00024", "");
					cbdataType1.Visible = true;

					chbWarningAddress.Visible = true;
					chbWarningVAddress.Visible = true;
					chbWarningVAddress.Checked = true;
					chbWarningAddress.Checked = true;

					chbWarningAddress.Visible = false;
					chbWarningVAddress.Visible = false;

					eibWarningAddress.Visible = true;
					eibWarningVAddress.Visible = true;

					break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Toggles DeviceType between 258 and 256; any other value becomes 258. The menu text shows
		/// the LightSmallType name for DeviceType % 256. For example, 258 % 256 = 2 and 256 % 256 =
		/// 0.
		/// </summary>
		private void changeLightTypeToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				int iIndex = dgvBusFuncitonDevice.CurrentRow.Index;
				string sSid = dgvBusFuncitonDevice[15, iIndex].Value.ToString();
				selectFunction = myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sSid);
				if (selectFunction != null) {
					if (selectFunction.DeviceType != 258) {
						selectFunction.DeviceType = 258;
					} else {
						selectFunction.DeviceType = 256;
					}
					currentTypeToolStripMenuItem.Text = "Current Type: " + Enum.GetName(typeof(CommonEnum.DeviceConfigLargeAndSmallType.LightSmallType), selectFunction.DeviceType % 256);
					myGvpProject.bIsNeedUpdate[4] = true;
				}

			} catch {
			}
		}

		private void tbOnePortDevID_TextChanged(object sender, EventArgs e) {

		}

		private void label11_Click(object sender, EventArgs e) {

		}

		private void frmGraphicalMonitoring_FormClosing(object sender, FormClosingEventArgs e) {
			// Clears the token when the form closes.
			UserHelper.Token_Value = "";
		}

		/// <summary>
		/// Rebuilds dgvModbusA from the reply objects of mySpkType, which comboBox2 loaded.
		/// </summary>
		private void btnAddModbus_Click(object sender, EventArgs e) {
			try {
				selectFunction = null;
				if (cbModbusWirteOrRead.SelectedIndex < 0) {
					MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("GVP", "00028", ""));
					return;
				}
				string wgType = "READ";
				// The start address is read as hexadecimal. If it is not valid, this throws before
				// the grid is cleared, and the catch leaves the existing rows in place.
				int staFuncValue = Convert.ToInt32(tbStartAddress.Text.ToString(), 16);

				if (cbModbusWirteOrRead.SelectedIndex == 0) {
					wgType = "READ";
				} else if (cbModbusWirteOrRead.SelectedIndex == 1) {
					wgType = "WRITE";
				}
				int beginNum = 0;

				dgvModbusA.Rows.Clear();

				// With comboBox2 index 0, each reply object gets rows A, B and C. With any other
				// index it gets a single row marked "1".
				bool bIsMostModbusSpkType = false;
				if (comboBox2.SelectedIndex == 0)
					bIsMostModbusSpkType = true;

				foreach (DeviceCommon.GVP.SpkTypeReplyObj obj in mySpkType.ReplyObject) {
					if (obj != null) {
						string sABCOrInt = "A";
						if (bIsMostModbusSpkType == false)
							sABCOrInt = "1";
						Object[] dgvDatas = new Object[] { obj.spkName, sABCOrInt, obj.spkValue, wgType, staFuncValue.ToString("X2"), "2" };
						dgvModbusA.Rows.Add(dgvDatas);
						// Each row takes the next address, printed in hex with at least two
						// digits. For example, start "10" with three phases gives 10, 11 and 12,
						// and the next object starts at 13.
						staFuncValue++;

						if (bIsMostModbusSpkType) {
							dgvDatas = new Object[] { obj.spkName, "B", obj.spkValue, wgType, staFuncValue.ToString("X2"), "2" };
							dgvModbusA.Rows.Add(dgvDatas);
							staFuncValue++;

							dgvDatas = new Object[] { obj.spkName, "C", obj.spkValue, wgType, staFuncValue.ToString("X2"), "2" };
							dgvModbusA.Rows.Add(dgvDatas);
							staFuncValue++;
						}


					}
				}
				dgvModbusA.MergeColumnNames.Add("clModbusSpkName");
			} catch {
			}
		}

		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e) {

		}



		/// <summary>
		/// Picks the Modbus type code (3332 for index 0, 3333 for index 1, and 3332 otherwise) and
		/// loads it into mySpkType. The function combo box is then refilled with its names, and the
		/// first one is selected when any exist.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e) {

			int iSpkType = 3332;
			if (comboBox2.SelectedIndex == 0)
				iSpkType = 3332;
			else if (comboBox2.SelectedIndex == 1)
				iSpkType = 3333;
			mySpkType = myGvpProject.GetModbusBaseSpkByType(iSpkType);
			cbSpkTypeFunctions.Items.Clear();
			if (mySpkType != null) {
				if (mySpkType.ReplyObject != null) {
					for (int i = 0; i < mySpkType.ReplyObject.Count; i++) {
						cbSpkTypeFunctions.Items.Add(mySpkType.ReplyObject[i].spkName);
					}
					if (cbSpkTypeFunctions.Items.Count > 0) {
						cbSpkTypeFunctions.SelectedIndex = 0;
					}
				}
			}
		}

		#endregion
	}
}
