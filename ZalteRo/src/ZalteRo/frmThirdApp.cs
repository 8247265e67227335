/*
 * Writes edits made in the dgvCMD grid back into the channel objects of the selected device. Rows
 * that the handler itself changes can skip the write-back by setting isLoad. The handler first
 * copies the new value to all selected rows. It then switches on the column, which picks the field
 * to set. Within a column it picks the target object by the runtime class of CurrentDevice, by its
 * bigType, or, for security devices, by the level of the selected tree node. The grid row index is
 * used directly as the index into that device's channel list. Numeric address columns are
 * normalised to a byte, and the cell text is rewritten to match. Some of these columns copy one
 * value to every row and to CurrentDevice. Any exception inside is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// Runs on every committed change to a dgvCMD cell, including changes made from code.
        /// e.RowIndex is used unchanged as the index into the device's channel list, so grid rows
        /// must be in the same order as that list. A row past the end of the list throws, and the
        /// outer catch absorbs it.
        /// </summary>
        private void dgvCMD_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // isLoad is the suppression flag. Code that fills or bulk-updates the grid sets it so
            // that its own cell writes are not written back into the device model. Several loops
            // below set it around their copies for the same reason.
            if (isLoad)
                return;
            // Changes reported for header cells carry -1 as the row or column index. They hold no
            // channel value, and -1 would fail every indexer below.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            // A cleared cell has a null Value. Replacing it with an empty string lets every later
            // Value.ToString() call run. This assignment itself raises the handler again for the
            // same cell, now holding the empty string.
            if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null)//赋空值
                dgvCMD[e.ColumnIndex, e.RowIndex].Value = "";
            // Every failure inside ends up in the empty catch at the end: a cast to the wrong
            // device class, an index past the end of a channel list, text that Convert cannot
            // parse, or a byte overflow. The edit is then dropped silently, and any assignments
            // made before the failure stay in place.
            try
            {
                //快速编辑
                for (int k = 0; k < dgvCMD.SelectedRows.Count; k++)
                {
                    dgvCMD.SelectedRows[k].Cells[e.ColumnIndex].Value = dgvCMD[e.ColumnIndex, e.RowIndex].Value;
                }
                // The column index decides which model field is written. 1 is the security index,
                // 2 the subnet ID, 3 the device ID, 4 the loop or channel number, and 5 a
                // per-device attribute. 6 is the remark or name, 7 a boolean state, and 8 the icon
                // type. 9 and 10 are the off and on texts of universal switches, 11 to 13 the
                // read-status address of relay door locks, and 15 the light icon. Any other column
                // changes nothing.
                switch (e.ColumnIndex)
                {
                    #region 真实的IndexOfScurity
                    case 1://输入框：IndexOfScurity
                        // The typed text goes through HDLPF.IsNumStringMode with the range 0 to
                        // 255 and then through Convert.ToByte. Unlike the address columns that
                        // follow, this column does not rewrite the cell with the normalised value.
                        string sValue1 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                        byte bValue1 = Convert.ToByte(HDLPF.IsNumStringMode(sValue1, 0, 255));
                        // Only a security device viewed at tree level 3 stores this column; for
                        // any other device or level the edit leaves the model untouched. At that
                        // level the grid lists the dry contacts of the module whose tree node is
                        // the parent of the selected node. Parent.Index therefore picks the
                        // module, and e.RowIndex picks the contact.
                        if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)//安防模块
                        {
                            // The cast is not guarded by a type test. If bigType is 10 but
                            // CurrentDevice is some other class, InvalidCastException ends the
                            // handler through the catch.
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;
                            BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                            mybasicHdlsimpSecurityDryconntact.myDryContact.IndexOfScurity = bValue1;
                        }
                        break;
                    #endregion

                    #region 真实subnetID
                    case 2://输入框：SubnetID
                        string sValue2 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                        byte bValue2 = Convert.ToByte(HDLPF.IsNumStringMode(sValue2, 0, 255));
                        // When the normalised byte prints differently from the typed text, the
                        // cell is rewritten. For example, if the helper hands back "007", the byte
                        // is 7 and the cell becomes "7". That write runs this handler again for
                        // the same cell with the cleaned text before this call carries on.
                        if (bValue2.ToString() != sValue2)
                            dgvCMD[e.ColumnIndex, e.RowIndex].Value = bValue2.ToString();
                        // The branch order matters. The security test comes first because it also
                        // depends on the tree level. Then the concrete device classes are tried,
                        // then bigType 19 and 20, and a final else takes everything left. The
                        // branches read the cell again rather than use bValue2, so they see the
                        // text as it stands after the rewrite above.
                        if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)//安防模块
                        {
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;
                            BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                            mybasicHdlsimpSecurityDryconntact.myDryContact.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)//通用 万能开关
                        {
                            // A universal switch keeps one entry in sumUniversalDevice per grid
                            // row; the edited row's entry receives the subnet.
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;

                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversalDevice = sender1.sumUniversalDevice[e.RowIndex];
                            mybasicHdlsimpUniversalDevice.myUniversalDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            // The same value also becomes the device-wide subnetID, so whichever
                            // row was edited last decides the device's subnet.
                            CurrentDevice.subnetID = mybasicHdlsimpUniversalDevice.myUniversalDevice.SubnetID;
                            // For smallType 4, every row shares one subnet, so the value is copied
                            // down column 2. isLoad is not set, so each copy runs this handler for
                            // that row. That pass stores the subnet into that row's entry and into
                            // CurrentDevice.subnetID.
                            if (CurrentDevice.smallType == 4)
                            {
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                }
                            }
                        }//RGB
                        else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                        {
                            // RGB and CCT lights store the subnet on the edited row only;
                            // CurrentDevice.subnetID is not changed for them.
                            RenvetoSimpleRGBLightDevice sender1 = (RenvetoSimpleRGBLightDevice)(object)CurrentDevice;
                            BasicRenvetoRGBLight mybasicHdlsimpRGBLight = sender1.sumRGBLightDevice[e.RowIndex];
                            mybasicHdlsimpRGBLight.myRGBLightDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//CCT
                        else if (CurrentDevice is RenvetoSimpleCCTLightDevice)
                        {
                            RenvetoSimpleCCTLightDevice sender1 = (RenvetoSimpleCCTLightDevice)(object)CurrentDevice;
                            BasicRenvetoCCTLight mybasicHdlsimCCTLight = sender1.sumCCTLightDevice[e.RowIndex];
                            mybasicHdlsimCCTLight.myCCTLightDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//地暖
                        else if (CurrentDevice is RenvetoSimpleFloorHeating)
                        {
                            // Small types 1 and 3 keep one subnet for all channels, so every row's
                            // cell and every sumFloorHeatings entry get the edited value. The loop
                            // indexes sumFloorHeatings by grid row, so that list must have at
                            // least as many entries as the grid has rows.
                            if (CurrentDevice.smallType == 1 || CurrentDevice.smallType == 3)
                            {
                                RenvetoSimpleFloorHeating sender1 = (RenvetoSimpleFloorHeating)(object)CurrentDevice;
                                BasicRenvetoSimpleFloorHeating mybasicHdlsimpFlood = sender1.sumFloorHeatings[e.RowIndex];
                                mybasicHdlsimpFlood.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                    sender1.sumFloorHeatings[i].subnetID = Convert.ToByte(dgvCMD[2, e.RowIndex].Value.ToString());
                                }
                            }
                            else
                            {
                                // Other floor-heating small types only copy the text down the
                                // column here. The device-wide subnetID below is the only model
                                // field this branch sets itself.
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                }
                            }
                            // Convert.ToByte on the cell object parses its string form. At this
                            // point the cell holds text that matches a byte, because the rewrite
                            // above replaced any text that differed from the normalised value.
                            CurrentDevice.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                        }//区域控制器
                        else if (CurrentDevice is LongxiSpecial)
                        {
                            // Area controllers keep one Longxi entry per row; only the edited
                            // row's subnet changes.
                            LongxiSpecial sender1 = (LongxiSpecial)(object)CurrentDevice;
                            BasicRenvetoSimpleSpecialLongxi mybasicHdlsimpLongxi = sender1.Longxi[e.RowIndex];
                            mybasicHdlsimpLongxi.myLongxi.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//机顶盒
                        else if (CurrentDevice is RenvetoSimpleSTBDevice)
                        {
                            RenvetoSimpleSTBDevice sender1 = (RenvetoSimpleSTBDevice)(object)CurrentDevice;
                            // The set-top box has a single sumDevice rather than a per-row list,
                            // so editing any row overwrites the one shared address.
                            sender1.sumDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//电子锁
                        else if (CurrentDevice is RelayDoorLock)
                        {
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            // Relay, Yale and Hutlon locks keep one sumChannel entry per grid row.
                            // The subnet goes to the edited row only, and CurrentDevice.subnetID
                            // is left as it was.
                            sender1.sumChannel[e.RowIndex].SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//耶鲁
                        else if (CurrentDevice is YaleDoorLock)
                        {
                            YaleDoorLock sender1 = (YaleDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//呼伦
                        else if (CurrentDevice is HutlonDoorLock)
                        {
                            HutlonDoorLock sender1 = (HutlonDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        //新风控制器
                        else if (CurrentDevice.bigType == 19)
                        {
                            // Fresh-air controllers are selected by bigType 19 and then cast, so a
                            // bigType 19 object of another class throws here. The subnet is stored
                            // on the edited row, copied to every row's cell and entry, and finally
                            // stored on CurrentDevice. The whole device ends up with one subnet.
                            RenvetoSimpleFreshAir sender1 = ((RenvetoSimpleFreshAir)(object)CurrentDevice);
                            sender1.sumFreshAirs[e.RowIndex].subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            for (int i = 0; i < dgvCMD.RowCount; i++)
                            {
                                dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                sender1.sumFreshAirs[i].subnetID = Convert.ToByte(dgvCMD[2, e.RowIndex].Value.ToString());
                            }
                            CurrentDevice.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                        }//温控阀
                        else if (CurrentDevice.bigType == 20)
                        {
                            // The bigType 20 mixer follows the fresh-air pattern: every cell in
                            // column 2 and every sumThermostaticMixer entry take the edited
                            // subnet.
                            RenvetoSimpleThermostaticMixer sender1 = ((RenvetoSimpleThermostaticMixer)(object)CurrentDevice);
                            sender1.sumThermostaticMixer[e.RowIndex].subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            for (int i = 0; i < dgvCMD.RowCount; i++)
                            {
                                dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                sender1.sumThermostaticMixer[i].subnetID = Convert.ToByte(dgvCMD[2, e.RowIndex].Value.ToString());
                            }
                            CurrentDevice.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                        }//非通用
                        else
                        {
                            // Any device not matched above uses one address for the whole grid.
                            // isLoad is raised around the copy so the copied cells do not come
                            // back through this handler. It is lowered before the device-wide
                            // subnetID is stored. A throw inside the loop skips the reset, and the
                            // catch below does not clear isLoad.
                            isLoad = true;
                            for (int i = 0; i < dgvCMD.RowCount; i++)
                            {
                                dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                            }
                            isLoad = false;
                            CurrentDevice.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);

                        }
                        break;
                    #endregion

                    #region 真实定位ID
                    case 3://输入框：DeviceID
                        string sValue3 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                        // Device IDs take the same path as subnet IDs in column 2: normalise to
                        // 0..255, rewrite the cell if the text changed, then store the value
                        // according to the device kind.
                        byte bValue3 = Convert.ToByte(HDLPF.IsNumStringMode(sValue3, 0, 255));
                        if (bValue3.ToString() != sValue3)
                            dgvCMD[e.ColumnIndex, e.RowIndex].Value = bValue3.ToString();
                        if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)//安防模块
                        {
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;
                            // Same addressing as the subnet case: the parent tree node picks the
                            // security module, and the grid row picks its dry contact.
                            BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                            mybasicHdlsimpSecurityDryconntact.myDryContact.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)//通用 万能开关
                        {
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;

                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversalDevice = sender1.sumUniversalDevice[e.RowIndex];
                            mybasicHdlsimpUniversalDevice.myUniversalDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            // As with the subnet, the edited row's device ID also becomes the
                            // device-wide CurrentDevice.deviceID.
                            CurrentDevice.deviceID = mybasicHdlsimpUniversalDevice.myUniversalDevice.DeviceID;
                            if (CurrentDevice.smallType == 4)
                            {
                                // For smallType 4, the ID is copied down column 3 without isLoad.
                                // Each copied cell then passes through this branch for its own
                                // row.
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                }
                            }
                        }//RGB
                        else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                        {
                            RenvetoSimpleRGBLightDevice sender1 = (RenvetoSimpleRGBLightDevice)(object)CurrentDevice;
                            BasicRenvetoRGBLight mybasicHdlsimpRGBLight = sender1.sumRGBLightDevice[e.RowIndex];
                            mybasicHdlsimpRGBLight.myRGBLightDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//CCT
                        else if (CurrentDevice is RenvetoSimpleCCTLightDevice)
                        {
                            RenvetoSimpleCCTLightDevice sender1 = (RenvetoSimpleCCTLightDevice)(object)CurrentDevice;
                            BasicRenvetoCCTLight mybasicHdlsimCCTLight = sender1.sumCCTLightDevice[e.RowIndex];
                            mybasicHdlsimCCTLight.myCCTLightDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//地暖
                        else if (CurrentDevice is RenvetoSimpleFloorHeating)
                        {
                            if (CurrentDevice.smallType == 1 || CurrentDevice.smallType == 3) //一进多出，一格式多格式
                            {
                                RenvetoSimpleFloorHeating sender1 = (RenvetoSimpleFloorHeating)(object)CurrentDevice;
                                BasicRenvetoSimpleFloorHeating mybasicHdlsimpFlood = sender1.sumFloorHeatings[e.RowIndex];
                                mybasicHdlsimpFlood.deviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                    // Every entry's deviceID gets the edited value, matching the
                                    // subnet handling in column 2 for these small types.
                                    sender1.sumFloorHeatings[i].deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());
                                }
                            }
                            else  //一拖多多格式，一拖多一路
                            {
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                }
                            }
                            // The device-wide ID is read back from column 3 of the edited row,
                            // which is the same cell as e.ColumnIndex in this case.
                            CurrentDevice.deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());
                        }//区域控制器
                        else if (CurrentDevice is LongxiSpecial)
                        {
                            LongxiSpecial sender1 = (LongxiSpecial)(object)CurrentDevice;
                            BasicRenvetoSimpleSpecialLongxi mybasicHdlsimpLongxi = sender1.Longxi[e.RowIndex];
                            // Area controllers, the set-top box and the door locks store the
                            // device ID only where they stored the subnet, and leave
                            // CurrentDevice.deviceID unchanged.
                            mybasicHdlsimpLongxi.myLongxi.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//机顶盒
                        else if (CurrentDevice is RenvetoSimpleSTBDevice)
                        {
                            RenvetoSimpleSTBDevice sender1 = (RenvetoSimpleSTBDevice)(object)CurrentDevice;
                            sender1.sumDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//电子锁
                        else if (CurrentDevice is RelayDoorLock)
                        {
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//耶鲁
                        else if (CurrentDevice is YaleDoorLock)
                        {
                            YaleDoorLock sender1 = (YaleDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }//呼伦
                        else if (CurrentDevice is HutlonDoorLock)
                        {
                            HutlonDoorLock sender1 = (HutlonDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                        }
                        //新风控制器
                        else if (CurrentDevice.bigType == 19)
                        {
                            RenvetoSimpleFreshAir sender1 = ((RenvetoSimpleFreshAir)(object)CurrentDevice);
                            // The fresh-air loop runs without isLoad, so each copied cell also
                            // passes through this branch for its own row. The resulting values are
                            // the same.
                            sender1.sumFreshAirs[e.RowIndex].deviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            for (int i = 0; i < dgvCMD.RowCount; i++)
                            {
                                dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                sender1.sumFreshAirs[i].deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());
                            }
                            CurrentDevice.deviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                        }//温控阀
                        else if (CurrentDevice.bigType == 20)
                        {
                            RenvetoSimpleThermostaticMixer sender1 = ((RenvetoSimpleThermostaticMixer)(object)CurrentDevice);
                            sender1.sumThermostaticMixer[e.RowIndex].deviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            // Unlike the subnet case for this device type, isLoad is raised around
                            // this loop, so the copied cells do not re-enter the handler. The loop
                            // already writes every entry's deviceID itself.
                            isLoad = true;
                            for (int i = 0; i < dgvCMD.RowCount; i++)
                            {
                                dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                sender1.sumThermostaticMixer[i].deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());
                            }
                            isLoad = false;
                            CurrentDevice.deviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                        }//非通用
                        else
                        {
                            // Devices without a per-row address list copy the device ID down
                            // column 3 under isLoad and keep it only as CurrentDevice.deviceID.
                            isLoad = true;
                            for (int i = 0; i < dgvCMD.RowCount; i++)
                            {
                                dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                            }
                            isLoad = false;
                            CurrentDevice.deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());

                        }
                        break;
                    #endregion

                    #region 真实回路ID
                    case 4:
                        string sValue4 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();

                        // The lowest accepted channel number is 1. It drops to 0 for Yale and
                        // Hutlon locks, floor heating and HVAC devices, whose channel 0 is marked
                        // as the central controller.
                        int minValue4 = 1;
                        if (CurrentDevice is YaleDoorLock || CurrentDevice is HutlonDoorLock||CurrentDevice is RenvetoSimpleFloorHeating||CurrentDevice is RenvetoSimpleHVAC)//通道0为中控
                        {
                            minValue4 = 0;
                        }
                        byte bValue4 = Convert.ToByte(HDLPF.IsNumStringMode(sValue4, minValue4, 255));


                        if (bValue4.ToString() != sValue4)
                            dgvCMD[e.ColumnIndex, e.RowIndex].Value = bValue4.ToString();
                        // Channel numbers are stored as the normalised bValue4 and are not read
                        // back from the cell. Device kinds with no branch here, such as IR or
                        // button devices, still get the cell normalised but store nothing.
                        if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)//安防模块
                        {
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;
                            BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                            mybasicHdlsimpSecurityDryconntact.myDryContact.LoopID = bValue4;
                        }//地暖
                        else if (CurrentDevice is RenvetoSimpleFloorHeating)
                        {

                            RenvetoSimpleFloorHeating sender1 = (RenvetoSimpleFloorHeating)(object)CurrentDevice;
                            BasicRenvetoSimpleFloorHeating mybasicHdlsimpFlood = sender1.sumFloorHeatings[e.RowIndex];
                            // Floor heating, lights, curtains, HVAC, sensors, music, fresh air and
                            // mixers all store the channel number in the per-row entry's id field.
                            mybasicHdlsimpFlood.id = bValue4;


                        }//万能开关
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {

                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversal = sender1.sumUniversalDevice[e.RowIndex];
                            mybasicHdlsimpUniversal.myUniversalDevice.LoopID = bValue4;
                            // Changing the loop also rebuilds the universal switch's SendBytes as
                            // a new two-byte list: the new loop number followed by 0x00. The
                            // previous list is replaced, not edited.
                            mybasicHdlsimpUniversal.myUniversalDevice.SendBytes = new List<byte>() { mybasicHdlsimpUniversal.myUniversalDevice.LoopID, 0x00 };

                        }//RGB
                        else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                        {

                            RenvetoSimpleRGBLightDevice sender1 = (RenvetoSimpleRGBLightDevice)(object)CurrentDevice;
                            BasicRenvetoRGBLight mybasicHdlsimpRGBLight = sender1.sumRGBLightDevice[e.RowIndex];
                            mybasicHdlsimpRGBLight.myRGBLightDevice.LoopID = bValue4;

                        }//CCT
                        else if (CurrentDevice is RenvetoSimpleCCTLightDevice)
                        {
                            RenvetoSimpleCCTLightDevice sender1 = (RenvetoSimpleCCTLightDevice)(object)CurrentDevice;
                            BasicRenvetoCCTLight mybasicHdlsimpCCTLight = sender1.sumCCTLightDevice[e.RowIndex];
                            mybasicHdlsimpCCTLight.myCCTLightDevice.LoopID = bValue4;
                        }//区域控制器
                        else if (CurrentDevice is LongxiSpecial)
                        {
                            LongxiSpecial sender1 = (LongxiSpecial)(object)CurrentDevice;
                            BasicRenvetoSimpleSpecialLongxi mybasicHdlsimpLongxi = sender1.Longxi[e.RowIndex];
                            mybasicHdlsimpLongxi.myLongxi.LoopID = bValue4;
                        }//机顶盒
                        else if (CurrentDevice is RenvetoSimpleSTBDevice)
                        {
                            RenvetoSimpleSTBDevice sender1 = (RenvetoSimpleSTBDevice)(object)CurrentDevice;
                            // The set-top box's single shared entry takes the loop number
                            // whichever row was edited.
                            sender1.sumDevice.LoopID = bValue4;
                        }//灯
                        else if (CurrentDevice is RenvetoSimpleLights)
                        {
                            RenvetoSimpleLights sender1 = (RenvetoSimpleLights)(object)CurrentDevice;
                            sender1.sumLightChns[e.RowIndex].id = bValue4;
                        }//窗帘
                        else if (CurrentDevice is RenvetoSimpleCurtains)
                        {
                            RenvetoSimpleCurtains sender1 = (RenvetoSimpleCurtains)(object)CurrentDevice;
                            sender1.sumCurtainChns[e.RowIndex].id = bValue4;
                        }//空调
                        else if (CurrentDevice is RenvetoSimpleHVAC)
                        {
                            RenvetoSimpleHVAC sender1 = (RenvetoSimpleHVAC)(object)CurrentDevice;
                            sender1.sumACChnnels[e.RowIndex].id = bValue4;
                        }//传感器
                        else if (CurrentDevice is RenvetoSimpleSensors)
                        {
                            RenvetoSimpleSensors sender1 = (RenvetoSimpleSensors)(object)CurrentDevice;
                            sender1.sumSensors[e.RowIndex].id = bValue4;
                        }//电子锁
                        else if (CurrentDevice is RelayDoorLock)
                        {
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].LoopID = bValue4;
                        }//耶鲁
                        else if (CurrentDevice is YaleDoorLock)
                        {
                            YaleDoorLock sender1 = (YaleDoorLock)(object)CurrentDevice;
                            // Yale locks store two numbers: PhysicsLoopID is the typed value, and
                            // LoopID is one higher. Channel 0 becomes loop 1, and channel 4
                            // becomes loop 5. Typing 255 gives 256, which Convert.ToByte rejects
                            // with an OverflowException. The catch then leaves PhysicsLoopID at
                            // 255 and LoopID unchanged.
                            sender1.sumChannel[e.RowIndex].PhysicsLoopID = bValue4;
                            sender1.sumChannel[e.RowIndex].LoopID = Convert.ToByte(bValue4 + 1);
                        }//呼伦
                        else if (CurrentDevice is HutlonDoorLock)
                        {
                            HutlonDoorLock sender1 = (HutlonDoorLock)(object)CurrentDevice;
                            // Hutlon locks store only the physical number; this column does not
                            // touch their LoopID.
                            sender1.sumChannel[e.RowIndex].PhysicsLoopID = bValue4;
                        }//音乐
                        else if (CurrentDevice is RenvetoSimpleMusicModel)
                        {
                            RenvetoSimpleMusicModel sender1 = (RenvetoSimpleMusicModel)(object)CurrentDevice;
                            sender1.sumMusicModels[e.RowIndex].id = bValue4;
                        }//新风控制器
                        else if (CurrentDevice is RenvetoSimpleFreshAir)
                        {
                            RenvetoSimpleFreshAir sender1 = ((RenvetoSimpleFreshAir)(object)CurrentDevice);
                            sender1.sumFreshAirs[e.RowIndex].id = bValue4;
                        }//温控阀
                        else if (CurrentDevice is RenvetoSimpleThermostaticMixer)
                        {
                            RenvetoSimpleThermostaticMixer sender1 = ((RenvetoSimpleThermostaticMixer)(object)CurrentDevice);
                            sender1.sumThermostaticMixer[e.RowIndex].id = bValue4;
                        }
                        break;
                    #endregion

                    #region.真实设定通道属性
                    case 5:
                        // Column 5 holds a different attribute for each device kind, usually
                        // picked from a combo box list. The stored code is the text's position in
                        // that combo's Items, so the item order must match the codes the model
                        // expects.
                        string sValue5 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                        if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)//安防模块触点
                        {
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;
                            BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];

                            // Text not found in cbSecurity gives -1, and the sensor type is left
                            // unchanged.
                            if (cbSecurity.Items.IndexOf(sValue5) >= 0)
                                mybasicHdlsimpSecurityDryconntact.myDryContact.SensorType = Convert.ToByte(cbSecurity.Items.IndexOf(sValue5));
                        }//面板通道
                        else if (CurrentDevice.bigType == 1 && CurrentDevice.smallType == 1)
                        {
                            RenvetoSimpleLights sender1 = (RenvetoSimpleLights)(object)CurrentDevice;
                            // Panel lights (bigType 1, smallType 1) are marked as a socket when
                            // the text is the second item of cbConventional, at index 1. Text not
                            // in that list gives -1; Convert.ToByte(-1) throws, and the catch
                            // leaves isSocket unchanged.
                            sender1.sumLightChns[e.RowIndex].isSocket = Convert.ToByte(cbConventional.Items.IndexOf(sValue5)) == 1;
                        }//窗帘
                        else if (CurrentDevice is RenvetoSimpleCurtains)
                        {
                            // Curtain text may carry a suffix in parentheses. Only the part before
                            // the first '(' is parsed as a ':'-separated time, so "01:30(x)" is
                            // read as "01:30". The helper's result becomes runTime.
                            sValue5 = sValue5.Split('(')[0].ToString();
                            RenvetoSimpleCurtains sender1 = (RenvetoSimpleCurtains)(object)CurrentDevice;
                            BasicCurtain curtain = sender1.sumCurtainChns[e.RowIndex];
                            curtain.runTime = Convert.ToInt32(HDLPF.GetTimeFromString(sValue5, ':'));
                        }//万能开关
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversalDevice = sender1.sumUniversalDevice[e.RowIndex];
                            // Only text present in cbUVActionType changes ActionType; its list
                            // position is stored.
                            if (cbUVActionType.Items.IndexOf(sValue5) >= 0)
                                mybasicHdlsimpUniversalDevice.myUniversalDevice.ActionType = Convert.ToByte(cbUVActionType.Items.IndexOf(sValue5));

                        }
                        //音乐
                        else if (CurrentDevice is RenvetoSimpleMusicModel)
                        {
                            RenvetoSimpleMusicModel sender1 = (RenvetoSimpleMusicModel)(object)CurrentDevice;
                            BasicRenvetoSimpleMusicModel mybasicHdlsimpMusicModel = sender1.sumMusicModels[e.RowIndex];
                            // The music type is stored one-based: the first cbMusicType item gives
                            // 1, and the third gives 3.
                            if (cbMusicType.Items.IndexOf(sValue5) >= 0)
                                mybasicHdlsimpMusicModel.bytMusicType = Convert.ToByte(cbMusicType.Items.IndexOf(sValue5) + 1);
                        }//风口
                        else if (CurrentDevice is RenvetoSimpleFan)
                        {
                            RenvetoSimpleFan sender1 = (RenvetoSimpleFan)(object)CurrentDevice;
                            BasicRenvetoSimpleFan myBasicRenvetoSimpleFan = sender1.sumFans[e.RowIndex];

                            try
                            {
                                // The gear count is parsed as a byte. When iAppType is not 1, only
                                // 3 or 8 gears are accepted; anything else becomes 8, and the cell
                                // is rewritten to match. With iAppType 1, any byte value is kept.
                                myBasicRenvetoSimpleFan.GearsCount = Convert.ToByte(sValue5);//档位
                                if (iAppType != 1)//不同的屏
                                {
                                    if ((myBasicRenvetoSimpleFan.GearsCount != 8) && (myBasicRenvetoSimpleFan.GearsCount != 3))
                                    {
                                        dgvCMD[5, e.RowIndex].Value = "8";
                                        myBasicRenvetoSimpleFan.GearsCount = 8;
                                    }
                                }

                            }
                            catch
                            {
                                // Text that is not a number from 0 to 255, for example "abc" or
                                // "300", falls back to 8 gears in both the cell and the model,
                                // whatever iAppType is.
                                dgvCMD[5, e.RowIndex].Value = "8";
                                myBasicRenvetoSimpleFan.GearsCount = 8;
                            }
                        }

                        break;
                    #endregion

                    #region:真实修改备注
                    case 6:
                        string sValue6 = null;
                        if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null)
                            sValue6 = "";
                        else
                            sValue6 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString().Trim();
                        //灯
                        if (CurrentDevice is RenvetoSimpleLights)
                        {
                            RenvetoSimpleLights sender1 = (RenvetoSimpleLights)(object)CurrentDevice;
                            DimmerChannel mydimmerChannel = sender1.sumLightChns[e.RowIndex];
                            mydimmerChannel.remark = sValue6;
                        }//窗帘
                        else if (CurrentDevice.bigType == 2)
                        {
                            RenvetoSimpleCurtains sender1 = (RenvetoSimpleCurtains)(object)CurrentDevice;
                            BasicCurtain curtain = sender1.sumCurtainChns[e.RowIndex];
                            curtain.remark = sValue6;
                        }//红外
                        else if (CurrentDevice.bigType == 3)
                        {
                            // IR devices and button panels are only reachable through their
                            // bigType, 3 and 4, and are then cast to the matching class.
                            RenvetoSimpleIR sender1 = (RenvetoSimpleIR)(object)CurrentDevice;
                            BasicRenvetoSimpleIR mybasichdlsimpIR = sender1.sumIRs[e.RowIndex];
                            mybasichdlsimpIR.remark = sValue6;
                        }//控制屏
                        else if (CurrentDevice.bigType == 4)
                        {
                            RenvetoSimpleButtons sender1 = (RenvetoSimpleButtons)(object)CurrentDevice;
                            RENVETOButton mybasichdlsimpBTN = sender1.sumButtonDrys[e.RowIndex];
                            mybasichdlsimpBTN.Remark = sValue6;
                        }//传感器
                        else if (CurrentDevice.bigType == 5)
                        {
                            RenvetoSimpleSensors sender1 = (RenvetoSimpleSensors)(object)CurrentDevice;

                            BasicRenvetoSensor myBasicRenvetoSensor = sender1.sumSensors[e.RowIndex];
                            myBasicRenvetoSensor.remark = sValue6;
                        }//空调
                        else if (CurrentDevice.bigType == 7)
                        {
                            RenvetoSimpleHVAC sender1 = (RenvetoSimpleHVAC)(object)CurrentDevice;
                            ACChannel myAcChannel = sender1.sumACChnnels[e.RowIndex];
                            myAcChannel.remark = sValue6;
                        }//地暖
                        else if (CurrentDevice.bigType == 8)
                        {
                            RenvetoSimpleFloorHeating sender1 = (RenvetoSimpleFloorHeating)(object)CurrentDevice;
                            BasicRenvetoSimpleFloorHeating mybasicHdlsimpFlood = sender1.sumFloorHeatings[e.RowIndex];
                            mybasicHdlsimpFlood.remark = sValue6;
                        }//音乐
                        else if (CurrentDevice.bigType == 9)
                        {
                            RenvetoSimpleMusicModel sender1 = (RenvetoSimpleMusicModel)(object)CurrentDevice;
                            BasicRenvetoSimpleMusicModel mybasicHdlsimpMusicModel = sender1.sumMusicModels[e.RowIndex];
                            mybasicHdlsimpMusicModel.remark = sValue6;
                        }//安防
                        else if (CurrentDevice.bigType == 10)
                        {
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;
                            // For security devices this column means different things by tree
                            // level. Level 1 sets the whole device's remark, and level 2 the
                            // module picked by the selected node's own index. Level 3 renames a
                            // contact picked by the parent node and the row. Any other level
                            // stores nothing.
                            if (tvAll.SelectedNode.Level == 1)//安防遥控器模块
                                sender1.remark = sValue6;
                            else if (tvAll.SelectedNode.Level == 2)
                            {
                                BasicRenvetoSimpleSecurityModel mybasicHdlsimpSecurity = sender1.sumSecurityModels[tvAll.SelectedNode.Index];
                                mybasicHdlsimpSecurity.remark = sValue6;
                            }
                            else if (tvAll.SelectedNode.Level == 3)//安防触点
                            {
                                BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                mybasicHdlsimpSecurityDryconntact.myDryContact.Name = sValue6;
                            }
                        }//万能开关
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            sender1.sumUniversalDevice[e.RowIndex].myUniversalDevice.Name = sValue6;
                        }//RGB
                        else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                        {
                            RenvetoSimpleRGBLightDevice sender1 = (RenvetoSimpleRGBLightDevice)(object)CurrentDevice;
                            sender1.sumRGBLightDevice[e.RowIndex].myRGBLightDevice.Name = sValue6;
                        }//CCT
                        else if (CurrentDevice is RenvetoSimpleCCTLightDevice)
                        {
                            RenvetoSimpleCCTLightDevice sender1 = (RenvetoSimpleCCTLightDevice)(object)CurrentDevice;
                            sender1.sumCCTLightDevice[e.RowIndex].myCCTLightDevice.Name = sValue6;
                        }//区域控制器
                        else if (CurrentDevice is LongxiSpecial)
                        {
                            LongxiSpecial sender1 = (LongxiSpecial)(object)CurrentDevice;
                            sender1.Longxi[e.RowIndex].myLongxi.Name = sValue6;
                        }//机顶盒
                        else if (CurrentDevice is RenvetoSimpleSTBDevice)
                        {
                            RenvetoSimpleSTBDevice sender1 = (RenvetoSimpleSTBDevice)(object)CurrentDevice;
                            // The set-top box name is shared by all rows, as with its address
                            // fields.
                            sender1.sumDevice.Name = sValue6;
                        }//传感器
                        else if (CurrentDevice is RenvetoSimpleSensors)
                        {
                            RenvetoSimpleSensors sender1 = (RenvetoSimpleSensors)(object)CurrentDevice;
                            sender1.sumSensors[e.RowIndex].remark = sValue6;
                        }
                        //电子锁 
                        else if (CurrentDevice is RelayDoorLock)
                        {
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].Name = sValue6;
                        } //耶鲁
                        else if (CurrentDevice is YaleDoorLock)
                        {
                            YaleDoorLock sender1 = (YaleDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].Name = sValue6;
                        }//呼伦
                        else if (CurrentDevice is HutlonDoorLock)
                        {
                            HutlonDoorLock sender1 = (HutlonDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].Name = sValue6;
                        }//风口
                        else if (CurrentDevice is RenvetoSimpleFan)
                        {
                            RenvetoSimpleFan sender1 = (RenvetoSimpleFan)(object)CurrentDevice;
                            sender1.sumFans[e.RowIndex].remark = sValue6;
                        }//新风控制器
                        else if (CurrentDevice.bigType == 19)
                        {
                            RenvetoSimpleFreshAir sender1 = ((RenvetoSimpleFreshAir)(object)CurrentDevice);
                            sender1.sumFreshAirs[e.RowIndex].remark = sValue6;
                        }
                        //温控阀
                        else if (CurrentDevice.bigType == 20)
                        {
                            RenvetoSimpleThermostaticMixer sender1 = ((RenvetoSimpleThermostaticMixer)(object)CurrentDevice);
                            sender1.sumThermostaticMixer[e.RowIndex].remark = sValue6;
                        }
                        break;
                    #endregion

                    #region:开关式
                    case 7:
                        // Column 7 holds a boolean cell whose text is "True" or "False" and is
                        // parsed by Convert.ToBoolean. The channel's curStatus[1] becomes 0xf8
                        // when true and 0xf5 when false. Any other text, including an empty one,
                        // throws, and the catch leaves curStatus unchanged.
                        if (CurrentDevice is RenvetoSimpleLights)
                        {
                            RenvetoSimpleLights sender1 = (RenvetoSimpleLights)(object)CurrentDevice;
                            DimmerChannel mydimmerChannel = sender1.sumLightChns[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                mydimmerChannel.curStatus[1] = 0xf8;
                            else
                                mydimmerChannel.curStatus[1] = 0xf5;

                        } //窗帘
                        else if (CurrentDevice.bigType == 2)
                        {
                            // From here to bigType 10, the device is chosen by bigType and cast
                            // without a type test, the same routing order as the remark column.
                            RenvetoSimpleCurtains sender1 = (RenvetoSimpleCurtains)(object)CurrentDevice;

                            BasicCurtain curtain = sender1.sumCurtainChns[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                curtain.curStatus[1] = 0xf8;
                            else
                                curtain.curStatus[1] = 0xf5;

                        }//红外
                        else if (CurrentDevice.bigType == 3)
                        {
                            RenvetoSimpleIR sender1 = (RenvetoSimpleIR)(object)CurrentDevice;

                            BasicRenvetoSimpleIR mybasichdlsimpIR = sender1.sumIRs[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                mybasichdlsimpIR.curStatus[1] = 0xf8;
                            else
                                mybasichdlsimpIR.curStatus[1] = 0xf5;

                        }//控制屏
                        else if (CurrentDevice.bigType == 4)
                        {
                            RenvetoSimpleButtons sender1 = (RenvetoSimpleButtons)(object)CurrentDevice;

                            RENVETOButton mybasichdlsimpBTN = sender1.sumButtonDrys[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                mybasichdlsimpBTN.curStatus[1] = 0xf8;
                            else
                                mybasichdlsimpBTN.curStatus[1] = 0xf5;

                        }//传感器
                        else if (CurrentDevice.bigType == 5)
                        {
                            RenvetoSimpleSensors sender1 = (RenvetoSimpleSensors)(object)CurrentDevice;
                            BasicRenvetoSensor myBasicRenvetoSensor = sender1.sumSensors[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                myBasicRenvetoSensor.curStatus[1] = 0xf8;
                            else
                                myBasicRenvetoSensor.curStatus[1] = 0xf5;


                        }//空调
                        else if (CurrentDevice.bigType == 7)
                        {
                            RenvetoSimpleHVAC sender1 = (RenvetoSimpleHVAC)(object)CurrentDevice;
                            ACChannel myAcChannel = sender1.sumACChnnels[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                myAcChannel.curStatus[1] = 0xf8;
                            else
                                myAcChannel.curStatus[1] = 0xf5;

                        }//地暖
                        else if (CurrentDevice.bigType == 8)
                        {
                            RenvetoSimpleFloorHeating sender1 = (RenvetoSimpleFloorHeating)(object)CurrentDevice;
                            BasicRenvetoSimpleFloorHeating mybasicHdlsimpFlood = sender1.sumFloorHeatings[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                mybasicHdlsimpFlood.curStatus[1] = 0xf8;
                            else
                                mybasicHdlsimpFlood.curStatus[1] = 0xf5;

                        }//音乐
                        else if (CurrentDevice.bigType == 9)
                        {

                            RenvetoSimpleMusicModel sender1 = (RenvetoSimpleMusicModel)(object)CurrentDevice;

                            BasicRenvetoSimpleMusicModel mybasicHdlsimpMusicModel = sender1.sumMusicModels[e.RowIndex];
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                mybasicHdlsimpMusicModel.curStatus[1] = 0xf8;
                            else
                                mybasicHdlsimpMusicModel.curStatus[1] = 0xf5;

                        }//安防
                        else if (CurrentDevice.bigType == 10)
                        {
                            RenvetoSimpleSecurityModel sender1 = (RenvetoSimpleSecurityModel)(object)CurrentDevice;

                            // Security devices store this flag only at tree level 2, per module,
                            // or level 3, per contact; at level 1 the edit does not reach the
                            // model.
                            if (tvAll.SelectedNode.Level == 2)//安防遥控器
                            {
                                BasicRenvetoSimpleSecurityModel mybasicHdlsimpSecurity = sender1.sumSecurityModels[tvAll.SelectedNode.Index];
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                    mybasicHdlsimpSecurity.curStatus[1] = 0xf8;
                                else
                                    mybasicHdlsimpSecurity.curStatus[1] = 0xf5;
                            }
                            else if (tvAll.SelectedNode.Level == 3)//安防触点
                            {
                                BasicRenvetoSimpleSecurityModelDrycontact mybasicHdlsimpSecurityDryconntact = sender1.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                    mybasicHdlsimpSecurityDryconntact.curStatus[1] = 0xf8;
                                else
                                    mybasicHdlsimpSecurityDryconntact.curStatus[1] = 0xf5;
                            }
                        }//万能开关
                        else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {
                            // Universal switches, RGB, CCT, area controllers, fans, mixers and
                            // fresh air are matched by class and only when their bigType did not
                            // match an earlier branch.
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.sumUniversalDevice[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.sumUniversalDevice[e.RowIndex].curStatus[1] = 0xf5;
                        }//RGB
                        else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                        {
                            RenvetoSimpleRGBLightDevice sender1 = (RenvetoSimpleRGBLightDevice)(object)CurrentDevice;
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.sumRGBLightDevice[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.sumRGBLightDevice[e.RowIndex].curStatus[1] = 0xf5;
                        }
                        //CCT
                        else if (CurrentDevice is RenvetoSimpleCCTLightDevice)
                        {
                            RenvetoSimpleCCTLightDevice sender1 = (RenvetoSimpleCCTLightDevice)(object)CurrentDevice;
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.sumCCTLightDevice[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.sumCCTLightDevice[e.RowIndex].curStatus[1] = 0xf5;
                        }//区域控制器
                        else if (CurrentDevice is LongxiSpecial)
                        {
                            LongxiSpecial sender1 = (LongxiSpecial)(object)CurrentDevice;
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.Longxi[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.Longxi[e.RowIndex].curStatus[1] = 0xf5;
                        }//风口
                        else if (CurrentDevice is RenvetoSimpleFan)
                        {
                            RenvetoSimpleFan sender1 = (RenvetoSimpleFan)(object)CurrentDevice;
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.sumFans[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.sumFans[e.RowIndex].curStatus[1] = 0xf5;

                        }//温控阀
                        else if (CurrentDevice is RenvetoSimpleThermostaticMixer)
                        {
                            RenvetoSimpleThermostaticMixer sender1 = ((RenvetoSimpleThermostaticMixer)(object)CurrentDevice);
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.sumThermostaticMixer[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.sumThermostaticMixer[e.RowIndex].curStatus[1] = 0xf5;
                        }//新风控制器
                        else if (CurrentDevice is RenvetoSimpleFreshAir)
                        {
                            RenvetoSimpleFreshAir sender1 = ((RenvetoSimpleFreshAir)(object)CurrentDevice);
                            if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                sender1.sumFreshAirs[e.RowIndex].curStatus[1] = 0xf8;
                            else
                                sender1.sumFreshAirs[e.RowIndex].curStatus[1] = 0xf5;
                        }
                        break;
                    #endregion

                    #region 图标
                    case 8:
                        // The icon type is the text's position in cbIconType and is stored only
                        // when the text is found. Universal switches keep it as TargetType, and
                        // curtains as bytIconType; other devices ignore this column.
                        string sValue8 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                        //万能开关
                        if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversal = sender1.sumUniversalDevice[e.RowIndex];
                            if (cbIconType.Items.IndexOf(sValue8) >= 0)
                                mybasicHdlsimpUniversal.myUniversalDevice.TargetType = Convert.ToByte(cbIconType.Items.IndexOf(sValue8));
                        } //窗帘
                        else if (CurrentDevice is RenvetoSimpleCurtains)
                        {
                            RenvetoSimpleCurtains sender1 = (RenvetoSimpleCurtains)(object)CurrentDevice;

                            BasicCurtain curtain = sender1.sumCurtainChns[e.RowIndex];
                            if (cbIconType.Items.IndexOf(sValue8) >= 0)
                                curtain.bytIconType = Convert.ToByte(cbIconType.Items.IndexOf(sValue8));
                        }
                        break;
                    #endregion

                    #region 开命令
                    case 9:
                        if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversal = sender1.sumUniversalDevice[e.RowIndex];
                            // An empty off text is replaced by the default read from the INI file,
                            // section Public, key 00034, so the stored text is empty only if that
                            // key is empty too. The cell itself keeps showing the empty text.
                            string sValue9 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            if (sValue9 == null || sValue9 == "")
                                sValue9 = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");

                            mybasicHdlsimpUniversal.myUniversalDevice.OFF_Text = sValue9;
                        }
                        break;
                    #endregion
                    case 10:
                        if (CurrentDevice is RenvetoSimpleUniversalDevice)
                        {
                            RenvetoSimpleUniversalDevice sender1 = (RenvetoSimpleUniversalDevice)(object)CurrentDevice;
                            BasicRenvetoSimpleUniversal mybasicHdlsimpUniversal = sender1.sumUniversalDevice[e.RowIndex];
                            // The on text falls back to key 00035 of the same Public section when
                            // the cell is empty.
                            string sValue10 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            if (sValue10 == null || sValue10 == "")
                                sValue10 = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");

                            mybasicHdlsimpUniversal.myUniversalDevice.ON_Text = sValue10;
                        }
                        break;
                    #region
                    case 11:
                        if (CurrentDevice is RelayDoorLock)
                        {
                            // Columns 11 to 13 apply only to relay door locks and hold the address
                            // the lock's status is read from: subnet, device and loop. Each is
                            // normalised to 0..255 like the address columns and rewritten if the
                            // text changed.
                            string sValue11 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();

                            byte bValue11 = Convert.ToByte(HDLPF.IsNumStringMode(sValue11, 0, 255));
                            if (bValue11.ToString() != sValue11)
                                dgvCMD[e.ColumnIndex, e.RowIndex].Value = bValue11.ToString();
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].ReadStatusSubnetID = bValue11;
                        }
                        break;
                    case 12:
                        if (CurrentDevice is RelayDoorLock)
                        {
                            string sValue12 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();

                            // The normalised byte is stored directly as ReadStatusDeviceID for the
                            // edited row's channel.
                            byte bValue12 = Convert.ToByte(HDLPF.IsNumStringMode(sValue12, 0, 255));
                            if (bValue12.ToString() != sValue12)
                                dgvCMD[e.ColumnIndex, e.RowIndex].Value = bValue12.ToString();
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].ReadStatusDeviceID = bValue12;
                        }
                        break;
                    case 13:
                        if (CurrentDevice is RelayDoorLock)
                        {
                            string sValue13 = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();

                            // Like the two columns before it, the loop part of the read-status
                            // address is stored per row and never copied to other rows.
                            byte bValue13 = Convert.ToByte(HDLPF.IsNumStringMode(sValue13, 0, 255));
                            if (bValue13.ToString() != sValue13)
                                dgvCMD[e.ColumnIndex, e.RowIndex].Value = bValue13.ToString();
                            RelayDoorLock sender1 = (RelayDoorLock)(object)CurrentDevice;
                            sender1.sumChannel[e.RowIndex].ReadStatusLoopID = bValue13;
                        }
                        break;
                    #endregion


                    #region:修改图标
                    case 15:
                        // Only bigType 1 devices that are RenvetoSimpleLights take an icon from
                        // this column.
                        if (CurrentDevice.bigType == 1)
                        {
                            if (CurrentDevice is RenvetoSimpleLights)
                            {
                                RenvetoSimpleLights sender1 = (RenvetoSimpleLights)(object)CurrentDevice;
                                DimmerChannel mydimmerChannel = sender1.sumLightChns[e.RowIndex];
                                // The cell text is matched against six icon names loaded from the
                                // INI section WallAppLightIcon, keys 00000 to 00005. The matching
                                // key's position becomes ImageIndex, so text equal to key 00003
                                // gives 3. Text that matches none leaves ImageIndex as it was. The
                                // INI file is read again for each comparison until one matches.
                                string sIconName = dgvCMD[15, e.RowIndex].Value.ToString();
                                if (sIconName == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00000", ""))
                                {
                                    mydimmerChannel.ImageIndex = 0;
                                }
                                else if (sIconName == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00001", ""))
                                {
                                    mydimmerChannel.ImageIndex = 1;
                                }
                                else if (sIconName == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00002", ""))
                                {
                                    mydimmerChannel.ImageIndex = 2;
                                }
                                else if (sIconName == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00003", ""))
                                {
                                    mydimmerChannel.ImageIndex = 3;
                                }
                                else if (sIconName == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00004", ""))
                                {
                                    mydimmerChannel.ImageIndex = 4;
                                }
                                else if (sIconName == CsConst.mstrINIDefault.IniReadValue("WallAppLightIcon", "00005", ""))
                                {
                                    mydimmerChannel.ImageIndex = 5;
                                }
                            }
                        }
                        break;
                        #endregion

                }
            }
            catch
            {
            }
        }//dgvCMD_CellValueChanged


    }
}
