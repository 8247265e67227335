/*
 * Edits the serial-port settings of the device held in oSH5106BG and reads its serial-to-bus
 * targets. The grids for ports 7, 8 and 9 and the fresh-air grid for port 11 write a name and four
 * configuration bytes into matching lists, each entry flagged with isSaveName for saving. The
 * range boxes and the serial-to-bus grids pick an entry; its bus targets are shown from the cached
 * Targets list or read from the device, one slot per request, through the shared CsConst send and
 * receive buffers. The isRead flag is checked by the edit handlers so that filling controls from
 * the model does not write back into it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSH5106BG : Form
    {
        /// <summary>
        /// Grid rows map to myPort9List by row index, so the grid must list entries in the
        /// same order as the list. Column 1 is the remark; columns 2 to 5 are bytes.
        /// </summary>
        private void dgv9_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as a row index past the end of myPort9List or text that
            // Convert.ToByte rejects, is swallowed here. The edit is then dropped without a
            // message, and isSaveName is not set.
            try
            {
                // While the form is filling the grid from the model, isRead is true. Returning
                // here keeps that fill from being written back and from marking entries as
                // changed.
                if (isRead == true)
                {
                    return;
                }
                // Header cells give negative indexes, and the model has no entry for them.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                // A cleared cell holds null. It is replaced with an empty string so that ToString
                // below cannot throw.
                if (dgv9[e.ColumnIndex, e.RowIndex].Value == null)
                    dgv9[e.ColumnIndex, e.RowIndex].Value = "";
                string strValue = dgv9[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Copies the new value into the same column of every selected row, so one edit can
                // fill many rows. Each assignment changes another cell's value, which can raise
                // this handler again for that row, and that call writes the row's own list entry.
                for (int i = 0; i < dgv9.SelectedRows.Count; i++)
                {
                    dgv9.SelectedRows[i].Cells[e.ColumnIndex].Value = dgv9[e.ColumnIndex, e.RowIndex].Value;
                }
                // Column 1 stores the text as typed. Columns 2 to 5 map to ThirdPartConfig[0] to
                // [3], with the text passed through HDLPF.IsNumStringMode with the range 0 to 255
                // before it becomes a byte.
                if (e.ColumnIndex == 1)
                {
                    oSH5106BG.myPort9List[e.RowIndex].Name = strValue;
                }
                else if (e.ColumnIndex == 2)
                {
                    oSH5106BG.myPort9List[e.RowIndex].ThirdPartConfig[0] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 3)
                {
                    oSH5106BG.myPort9List[e.RowIndex].ThirdPartConfig[1] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 4)
                {
                    oSH5106BG.myPort9List[e.RowIndex].ThirdPartConfig[2] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 5)
                {
                    oSH5106BG.myPort9List[e.RowIndex].ThirdPartConfig[3] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                // Set after every accepted column, not only the name column, so a byte edit also
                // marks the entry for saving.
                oSH5106BG.myPort9List[e.RowIndex].isSaveName = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same rules as dgv9_CellValueChanged, writing into myPort8List.
        /// </summary>
        private void dgv8_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Swallows any failure in the same way as the port 9 handler. An edit that throws is
            // lost silently.
            try
            {
                if (isRead == true)
                {
                    return;
                }
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (dgv8[e.ColumnIndex, e.RowIndex].Value == null)
                    dgv8[e.ColumnIndex, e.RowIndex].Value = "";
                string strValue = dgv8[e.ColumnIndex, e.RowIndex].Value.ToString();
                // As in the port 9 grid, this copies the value across the selected rows, and those
                // assignments can re-enter this handler row by row.
                for (int i = 0; i < dgv8.SelectedRows.Count; i++)
                {
                    dgv8.SelectedRows[i].Cells[e.ColumnIndex].Value = dgv8[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    oSH5106BG.myPort8List[e.RowIndex].Name = strValue;
                }
                else if (e.ColumnIndex == 2)
                {
                    oSH5106BG.myPort8List[e.RowIndex].ThirdPartConfig[0] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 3)
                {
                    oSH5106BG.myPort8List[e.RowIndex].ThirdPartConfig[1] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 4)
                {
                    oSH5106BG.myPort8List[e.RowIndex].ThirdPartConfig[2] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 5)
                {
                    oSH5106BG.myPort8List[e.RowIndex].ThirdPartConfig[3] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                // Marks the port 8 entry as changed, whichever of columns 1 to 5 was edited.
                oSH5106BG.myPort8List[e.RowIndex].isSaveName = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same rules as dgv9_CellValueChanged, writing into myPort7List.
        /// </summary>
        private void dgv7_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Failures are swallowed as in the port 9 handler, leaving the myPort7List entry as it
            // was before the failing step.
            try
            {
                if (isRead == true)
                {
                    return;
                }
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (dgv7[e.ColumnIndex, e.RowIndex].Value == null)
                    dgv7[e.ColumnIndex, e.RowIndex].Value = "";
                string strValue = dgv7[e.ColumnIndex, e.RowIndex].Value.ToString();
                // The value fans out to the selected rows, and each changed cell can bring its row
                // back through this handler.
                for (int i = 0; i < dgv7.SelectedRows.Count; i++)
                {
                    dgv7.SelectedRows[i].Cells[e.ColumnIndex].Value = dgv7[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    oSH5106BG.myPort7List[e.RowIndex].Name = strValue;
                }
                else if (e.ColumnIndex == 2)
                {
                    oSH5106BG.myPort7List[e.RowIndex].ThirdPartConfig[0] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 3)
                {
                    oSH5106BG.myPort7List[e.RowIndex].ThirdPartConfig[1] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 4)
                {
                    oSH5106BG.myPort7List[e.RowIndex].ThirdPartConfig[2] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 5)
                {
                    oSH5106BG.myPort7List[e.RowIndex].ThirdPartConfig[3] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                // Marks the port 7 entry as changed, whichever of columns 1 to 5 was edited.
                oSH5106BG.myPort7List[e.RowIndex].isSaveName = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks the start of the range against the end box. The end value is read as an integer
        /// with no try block, so non-numeric text in txt232ToBusTo throws here.
        /// </summary>
        private void txt232ToBusFrm_Leave(object sender, EventArgs e)
        {
            string strValue1 = txt232ToBusFrm.Text;
            int minValue1 = Convert.ToInt32(txt232ToBusTo.Text);
            // HDLPF.IsRightNumStringMode is asked whether the text lies between 1 and the current
            // end value. When it accepts, only the caret is moved to the end of the text.
            if (HDLPF.IsRightNumStringMode(strValue1, 1, minValue1) == true)
            {
                txt232ToBusFrm.SelectionStart = txt232ToBusFrm.Text.Length;
            }
            else
            {
                // When the check rejects the text, an empty box is reset to "1". Otherwise the end
                // box takes the start value and gets focus. For example, if start 5 is rejected
                // against end 3, the end becomes 5, and txt232ToBusTo_Leave later re-checks it
                // against its own bounds.
                if (txt232ToBusFrm.Text == null || txt232ToBusFrm.Text == "")
                {
                    txt232ToBusFrm.Text = "1";
                }
                else
                {
                    txt232ToBusTo.Text = txt232ToBusFrm.Text;
                    txt232ToBusTo.Focus();
                    txt232ToBusTo.SelectionStart = txt232ToBusTo.Text.Length;
                }
            }
        }

        /// <summary>
        /// Enter in the start box runs the same action as the confirm button.
        /// </summary>
        private void txt232ToBusFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn232ToBusSure_Click(btn232ToBusSure, null);
            }
        }

        /// <summary>
        /// Hands the work to tsbDown_Click(0). Any exception it raises is swallowed, so a failed
        /// run shows nothing.
        /// </summary>
        private void btn232ToBusSure_Click(object sender, EventArgs e)
        {
            try
            {
                tsbDown_Click(0);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Enter in the end box also runs the confirm action.
        /// </summary>
        private void txt232ToBusTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn232ToBusSure_Click(btn232ToBusSure, null);
            }
        }

        /// <summary>
        /// Bounds the end of the range from the start value up to 48 or 96. The start text is
        /// parsed with Convert.ToInt32 outside any try, so non-numeric text throws.
        /// </summary>
        private void txt232ToBusTo_Leave(object sender, EventArgs e)
        {
            string strValue1 = txt232ToBusTo.Text;
            int minValue1 = Convert.ToInt32(txt232ToBusFrm.Text);
            #region SH5106BGDeviceType4537
            // The upper bound of 96 applies only to device types in SH5106BGDeviceType4537 other
            // than 4537 itself. Every other type, 4537 included, is limited to 48.
            if (!SH5106BGDeviceType.SH5106BGDeviceType4537.Contains(mintDeviceType)
                || mintDeviceType==4537)
                txt232ToBusTo.Text = HDLPF.IsNumStringMode(strValue1, minValue1, 48);
            else
                txt232ToBusTo.Text = HDLPF.IsNumStringMode(strValue1, minValue1, 96);
            #endregion
            // Keeps the caret after the last character once the text may have been rewritten.
            txt232ToBusTo.SelectionStart = txt232ToBusTo.Text.Length;
        }

        /// <summary>
        /// Column 0 holds the entry ID. A cached, non-empty Targets list is shown from memory; otherwise
        /// the targets are read from the device.
        /// </summary>
        private void dgv232ToBus_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click carries row -1 and is ignored. The entry ID is read from column 0, so
            // that column must hold a number.
            if (e.RowIndex < 0) return;
            try
            {
                int selectIndex = Convert.ToInt32(dgv232ToBus[0, e.RowIndex].Value.ToString());
                #region Smart
                // Checks the cache first. The first entry whose LoopID matches and whose Targets
                // list is non-empty is shown without contacting the device.
                bool isSmartRead = false;
                foreach (RS232ToBus myRS2BUS in oSH5106BG.myRS232ToBus)
                {
                    if (myRS2BUS.LoopID == selectIndex)
                    {
                        if (myRS2BUS.Targets != null && myRS2BUS.Targets.Count > 0)
                        {
                            DisplayRs232BusCommandsGroup(selectIndex);
                            isSmartRead = true;
                            break;
                        }
                    }
                }
                // No cached targets, so slot reads go to the device with Type 1, which refills the
                // cache and the grid. CsConst.bIsSmartReadCommands is a global flag set only for
                // the length of that read. It is cleared afterwards because readRS232BUSTargets
                // catches its own exceptions.
                if(!isSmartRead)
                {
                    CsConst.bIsSmartReadCommands = true;
                    readRS232BUSTargets(selectIndex, 1);
                    CsConst.bIsSmartReadCommands = false;
                }
                #endregion
            }
            catch { }
        }

        /// <summary>
        /// The target grid is cleared first, so a missing entry or an empty Targets list leaves it empty.
        /// </summary>
        private void DisplayRs232BusCommandsGroup(int id)
        {
            // Any failure, such as a null Targets list on a matched entry or a database lookup
            // that throws, ends the display with whatever rows were already added.
            try
            {
                // Cleared before any check, so the old entry's targets never remain beside the new
                // one.
                dgv232ToBusTarget.Rows.Clear();
                if (oSH5106BG.myRS232ToBus == null || oSH5106BG.myRS232ToBus.Count == 0) return;
                // Only the first entry whose LoopID matches is shown, because the loop breaks
                // after it.
                foreach (RS232ToBus myRS2BUS in oSH5106BG.myRS232ToBus)
                {
                    if (myRS2BUS.LoopID == id)
                    {
                        if (myRS2BUS.Targets == null || myRS2BUS.Targets.Count == 0) return;
                        foreach (ControlTargets myController in myRS2BUS.Targets)
                        {
                            // The type byte is turned into a display name through RENVETOSysPF.
                            // For device types in RS232SpecialDeviceTypeAsModbus, the byte is
                            // first mapped through GetIDAccordinglyRightControlType, and the name
                            // is looked up again from that mapped value.
                            string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(myController.Type));
                            #region Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus
                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(mintDeviceType))
                            {
                                strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(RENVETOSysPF.GetIDAccordinglyRightControlType(myController.Type)));
                            }
                            #endregion
                            string strSubNetID = myController.SubnetID.ToString();
                            string strDeviceID = myController.DeviceID.ToString();
                            string param1 = myController.Param1.ToString();
                            string param2 = myController.Param2.ToString();
                            string param3 = myController.Param3.ToString();
                            string param4 = myController.Param4.ToString();
                            // SetParams may rewrite the type name and all four parameter strings
                            // for this device type. Param4 goes through it, but only the first
                            // three parameters become grid columns.
                            RENVETOSysPF.SetParams(ref strType, ref param1, ref param2, ref param3, ref param4, mintDeviceType);
                            // The row order is slot ID, subnet, device, type name, then parameters
                            // 1 to 3. This matches the rows built in readRS232BUSTargets.
                            object[] o1 = { myController.ID.ToString(), strSubNetID,
                                    strDeviceID,
                                    strType,
                                    param1,
                                    param2,
                                    param3
                                    };
                            dgv232ToBusTarget.Rows.Add(o1);
                        }
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the bus targets of one serial-to-bus entry one slot per request. Type 1 first
        /// empties that entry's cached Targets list and the target grid, then stores and shows every
        /// reply; any other Type sends the same requests but keeps nothing.
        /// </summary>
        private void readRS232BUSTargets(int SelectIndex, int Type)
        {
            // The form is kept on top with a wait cursor while requests run. Both are restored
            // after the catch, so they are reset even when a read throws.
            TopMost = true;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The command code defaults to 0xE414. Only a Type 1 read switches it to 0x3130
                // for device types in RS232SpecialDeviceTypeAsModbus.
                int type_addr = 0xE414;
                if (Type == 1)
                {
                    foreach (RS232ToBus myRS2BUS in oSH5106BG.myRS232ToBus)
                    {
                        if (myRS2BUS.LoopID == SelectIndex)
                        {
                            // Clears every entry with this LoopID, so the replies below rebuild
                            // the cache from empty.
                            myRS2BUS.Targets.Clear();
                        }
                    }
                    dgv232ToBusTarget.Rows.Clear();
                    type_addr = 0xE414;
                    #region Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus
                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(mintDeviceType))
                        type_addr = 0x3130;
                    #endregion
                }
                int temp;
                #region Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus
                // The number of slots to request is 20, or 1 for the special Modbus device types.
                temp = 20; 
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(mintDeviceType))
                    temp = 1;
                #endregion
                for (int j = 1; j <= temp; j++)
                {
                    // The payload is the entry ID split into a high byte and a low byte, then the
                    // slot number. For example, ID 300 with slot 3 sends 1, 44, 3. An ID above
                    // 65535 makes Convert.ToByte throw, and the catch ends the whole read.
                    byte[] Command = new byte[3];
                    Command[0] = Convert.ToByte(SelectIndex / 256);
                    Command[1] = Convert.ToByte(SelectIndex % 256);
                    Command[2] = (byte)j;
                    // AddBufToSndList sends the request to SubNetID and DeviceID, over the device
                    // IP when the type is in minAllWirelessDeviceType. A true result leads to the
                    // reply being parsed from CsConst.myReceiveTmp. A false result ends the loop,
                    // so any later slots are not requested.
                    if (CsConst.mySends.AddBufToSndList(Command,
                         type_addr, SubNetID, DeviceID, false, true, true,
                         CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oSH5106BG.DeviceIP, 0))
                    {
                        string param2value = "";
                        string strSubnetIDLast = "0";
                        string strDeviceIDLast = "0";
                        string strType1String = "0";
                        string strType2String = "0";
                        string strType3String = "0";
                        string strType4String = "0";
                        byte mintLenth = 0;
                        // With a fixed offset of 4, the target fields are read from reply bytes 29
                        // to 35: type, subnet, device, then parameters 1 to 4.
                        mintLenth = 4;
                        // Here the name is looked up from the raw type byte, without the Modbus
                        // remapping that DisplayRs232BusCommandsGroup applies.
                        param2value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(CsConst.myReceiveTmp.myRevBuf[(25 + mintLenth)]));
                        ControlTargets myController = new ControlTargets();
                        // The slot number, not a field of the reply, becomes the target ID. Slots
                        // are therefore numbered 1 upward in request order.
                        myController.ID = Convert.ToByte(j);
                        myController.Type = CsConst.myReceiveTmp.myRevBuf[(25 + mintLenth)];
                        myController.SubnetID = CsConst.myReceiveTmp.myRevBuf[(26 + mintLenth)];
                        myController.DeviceID = CsConst.myReceiveTmp.myRevBuf[(27 + mintLenth)];
                        myController.Param1 = CsConst.myReceiveTmp.myRevBuf[(28 + mintLenth)];
                        myController.Param2 = CsConst.myReceiveTmp.myRevBuf[(29 + mintLenth)];
                        myController.Param3 = CsConst.myReceiveTmp.myRevBuf[(30 + mintLenth)];
                        myController.Param4 = CsConst.myReceiveTmp.myRevBuf[(31 + mintLenth)];
                        strSubnetIDLast = CsConst.myReceiveTmp.myRevBuf[(26 + mintLenth)].ToString();
                        strDeviceIDLast = CsConst.myReceiveTmp.myRevBuf[(27 + mintLenth)].ToString();
                        strType1String = CsConst.myReceiveTmp.myRevBuf[(28 + mintLenth)].ToString();
                        strType2String = CsConst.myReceiveTmp.myRevBuf[(29 + mintLenth)].ToString();
                        strType3String = CsConst.myReceiveTmp.myRevBuf[(30 + mintLenth)].ToString();
                        strType4String = CsConst.myReceiveTmp.myRevBuf[(31 + mintLenth)].ToString();
                        // SetParams can rewrite the type name and parameter strings for this
                        // device type before they are shown.
                        RENVETOSysPF.SetParams(ref param2value,
                            ref strType1String,
                             ref strType2String,
                             ref strType3String,
                              ref strType4String, mintDeviceType);
                        object[] o1 = { j.ToString(), strSubnetIDLast,
                                        strDeviceIDLast,
                                        param2value,
                                        strType1String,
                                        strType2String,
                                        strType3String
                                        };
                        // Only Type 1 keeps the result. It adds the target to every entry with
                        // this LoopID and appends a grid row. Other types send and parse the same
                        // requests but discard what they read.
                        if (Type == 1)
                        {
                            foreach (RS232ToBus myRS2BUS in oSH5106BG.myRS232ToBus)
                            {
                                if (myRS2BUS.LoopID == SelectIndex)
                                {
                                    myRS2BUS.Targets.Add(myController);
                                }
                            }
                            dgv232ToBusTarget.Rows.Add(o1);
                        }
                        #region IfNReadThreeInvalidCommands
                        // Stops requesting further slots when
                        // RENVETOSysPF.IfNReadThreeInvalidCommands accepts this reply's type byte.
                        if (RENVETOSysPF.IfNReadThreeInvalidCommands(myController.Type))
                        {
                            break;
                        }
                        #endregion
                        // Waits briefly between consecutive requests.
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        // The global CsConst.IsCheckParam2 flag is cleared on every exit path:
                        // after each slot, on a failed send, and once more after the loop.
                        CsConst.IsCheckParam2 = false;
                        break;
                    }
                    CsConst.IsCheckParam2 = false;
                }
            }
            catch
            {
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            TopMost = false;
            CsConst.IsCheckParam2 = false;
        }

        private void dgv232ToBus_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// When the serial-to-bus editor closes, the entry list is redrawn through showRs232ToBus.
        /// </summary>
        private void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            showRs232ToBus();
        }

        private void dgv232ToBusTarget_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Re-runs the row click for the current entry so the target grid shows the updated cache,
        /// or a fresh read if the cache is empty. Nothing happens when the grid has no rows.
        /// </summary>
        private void FrmRS232BUSTargets_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dgv232ToBus.RowCount > 0)
                dgv232ToBus_CellClick(dgv232ToBus, new DataGridViewCellEventArgs(0, dgv232ToBus.CurrentRow.Index));
        }

        /// <summary>
        /// Opens the serial-to-bus editor as a modal dialog for this device. It is created with a
        /// size of 48, or 96 for every type in SH5106BGDeviceType4537.
        /// </summary>
        private void dgv232ToBus_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex < 0) return;
            FrmRS232BUS frmTmp = new FrmRS232BUS(myDevName, oSH5106BG, mintDeviceType,
                48, 1);
            #region SH5106BGDeviceType4537
            if (SH5106BGDeviceType.SH5106BGDeviceType4537.Contains(mintDeviceType))
            {
                frmTmp = new FrmRS232BUS(myDevName, oSH5106BG, mintDeviceType, 96, 1);
            }
            #endregion
            // Subscribed before ShowDialog so that closing the dialog refreshes this form's list.
            frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
            frmTmp.ShowDialog();
        }

        /// <summary>
        /// Same rules as dgv9_CellValueChanged, writing into myFreshAirList (port 11).
        /// </summary>
        private void dgvDakinFreshAir_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead == true)
                {
                    return;
                }
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (dgvDakinFreshAir[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvDakinFreshAir[e.ColumnIndex, e.RowIndex].Value = "";
                string strValue = dgvDakinFreshAir[e.ColumnIndex, e.RowIndex].Value.ToString();
                for (int i = 0; i < dgvDakinFreshAir.SelectedRows.Count; i++)
                {
                    dgvDakinFreshAir.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvDakinFreshAir[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    oSH5106BG.myFreshAirList[e.RowIndex].Name = strValue;
                }
                else if (e.ColumnIndex == 2)
                {
                    oSH5106BG.myFreshAirList[e.RowIndex].ThirdPartConfig[0] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 3)
                {
                    oSH5106BG.myFreshAirList[e.RowIndex].ThirdPartConfig[1] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 4)
                {
                    oSH5106BG.myFreshAirList[e.RowIndex].ThirdPartConfig[2] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                else if (e.ColumnIndex == 5)
                {
                    oSH5106BG.myFreshAirList[e.RowIndex].ThirdPartConfig[3] = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                }
                oSH5106BG.myFreshAirList[e.RowIndex].isSaveName = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Commits each edit as soon as the cell becomes dirty, so
        /// dgvDakinFreshAir_CellValueChanged runs right away instead of when the cell loses focus.
        /// </summary>
        private void dgvDakinFreshAir_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvDakinFreshAir.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Port 11 holds the fresh-air settings. The interval is stored and flagged for saving only
        /// when not reading, and its value must fit in a byte.
        /// </summary>
        private void numTableDakinFreshAir_ValueChanged(object sender, EventArgs e)
        {
            if (isRead == true)
                return;
            if (oSH5106BG == null) return;
            oSH5106BG.GetPortSetting(11).isSaveThirdPardRefreshInterval = true;
            oSH5106BG.GetPortSetting(11).ThirdPardRefreshInterval = Convert.ToByte(Convert.ToInt32(numTableDakinFreshAir.Value));
        }

        private void txtCountDakinFreshAir_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits and character 8, the backspace. Pasted text is not filtered
            // here, which is why the Leave handler normalizes the value.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) e.Handled = false;
            else e.Handled = true;
        }

        /// <summary>
        /// Normalizes the count text to the range 0 to 8 even during a read. It stores the count on
        /// port 11 and flags it for saving only outside a read.
        /// </summary>
        private void txtCountDakinFreshAir_Leave(object sender, EventArgs e)
        {
            try
            {
                int minVlaue = 8;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, minVlaue);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                if (isRead == true)
                    return;
                if (oSH5106BG == null) return;
                oSH5106BG.GetPortSetting(11).ThirdPardConfigCount = Convert.ToByte((sender as TextBox).Text);
                oSH5106BG.GetPortSetting(11).isSaveThirdPardConfigCount = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Pushes the current interval into port 11 first, because the save sends whatever that
        /// port setting holds.
        /// </summary>
        private void BtnDakinFreshAirTime_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            numTableDakinFreshAir_ValueChanged(null, null);
            // SavePortInterver writes the interval through the RS232ThirPartPage page. Its result
            // is not checked.
            oSH5106BG.SavePortInterver(DeviceBasic.DeviceReadPageDefine.RS232ThirPartPage, oSH5106BG.GetPortSetting(11));
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stores the typed count, then saves it. setPage and tsbDown_Click(0) are called only when
        /// SavePortCount returns true.
        /// </summary>
        private void BtnDakinFreshAirConfig_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                txtCountDakinFreshAir_Leave(txtCountDakinFreshAir, null);
                if (oSH5106BG.SavePortCount(DeviceBasic.DeviceReadPageDefine.RS232ThirPartPage, oSH5106BG.GetPortSetting(11)))
                {

                    setPage();
                    tsbDown_Click(0);
                }
            }
            catch
            {

            }
            // Placed after the catch, so the cursor is reset even when the save throws.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void dgv232ToBusTarget_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // The targets dialog is opened with a limit of 20, which matches the 20 slots
                // requested by readRS232BUSTargets.
                int minMax = 20;
                Form FrmTmp = null;
                bool isNewForm = true;
                // Looks for an open targets form of Type 1 whose DIndex equals mintIDIndex. If one
                // exists, it is raised by briefly setting TopMost and restored from minimized.
                foreach (Form myForm in Application.OpenForms)
                {
                    if (myForm.Name == "FrmRS232BUSTargets")
                    {
                        if ((myForm as FrmRS232BUSTargets).DIndex == mintIDIndex && (myForm as FrmRS232BUSTargets).Type == 1)
                        {
                            FrmTmp = myForm;
                            FrmTmp.TopMost = true;
                            FrmTmp.WindowState = FormWindowState.Normal;
                            FrmTmp.Activate();
                            FrmTmp.TopMost = false;
                            isNewForm = false;
                            break;
                        }
                    }
                }
                if (isNewForm)
                {
                    // Otherwise it opens a modal targets dialog for the entry ID in column 0 of
                    // the current serial-to-bus row, passing this form's target grid.
                    FrmTmp = new FrmRS232BUSTargets(myDevName, oSH5106BG, mintDeviceType,
                           Convert.ToInt32(dgv232ToBus[0, dgv232ToBus.CurrentRow.Index].Value.ToString()), minMax, 1, dgv232ToBusTarget);
                    // On close, the current entry's targets are redisplayed through
                    // FrmRS232BUSTargets_FormClosed.
                    FrmTmp.FormClosed += new FormClosedEventHandler(FrmRS232BUSTargets_FormClosed);
                    FrmTmp.ShowDialog();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Releases the designer's component container only when called with disposing true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
