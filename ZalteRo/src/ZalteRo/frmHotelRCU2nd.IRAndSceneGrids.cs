/*
 * Sends infrared codes to a hotel room controller and writes edits from the scene grids and option
 * controls back into `oHotelModule2nd`. The background worker collects the checked keys in `tvIR`
 * and finds each key's code string in `tempSend.IRCodes`. It then sends one key per `dgvKey` row,
 * starting at the selected row, in three frames: a 0xDB6E header, one 0xDB70 frame per 16-byte
 * code group, and a 0xDB74 name frame. The cell handlers all read `dgvScenes.CurrentRow` to choose
 * the scene, return early while `isLoading` is set, and raise an `isSave...` flag beside each
 * value they change. `btnStop_Click` and the worker share `isStopDownloadCodes`, which the worker
 * checks only after a key has been fully sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class frmHotelRCU2nd : System.Windows.Forms.Form
    {
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Without loaded codes there is nothing to look up, so the worker ends before
                // touching the grid or the tree.
                if (tempSend.IRCodes == null) return;
                Cursor.Current = Cursors.WaitCursor;
                List<string> codes = new List<string>();
                List<string> keyNames = new List<string>();
                // The download starts at the selected key row. Without a current row there is no
                // starting point.
                if (dgvKey.CurrentRow == null) return;
                int rowofSelect = dgvKey.CurrentRow.Index;
                int rowcount = dgvKey.RowCount;

                // Top-level nodes carry the load id in `Name` and child nodes carry the key id. A
                // checked parent takes all of its children, while an unchecked parent takes only
                // its checked children. `codes` and `keyNames` therefore grow in tree order and
                // stay index-aligned.
                for (int i = 0; i < tvIR.Nodes.Count; i++)
                {
                    if (tvIR.Nodes[i].Checked)
                    {
                        for (int j = 0; j < tvIR.Nodes[i].Nodes.Count; j++)
                        {   //所有子节点全选中
                            int loadId = Convert.ToInt32(tvIR.Nodes[i].Name);
                            int keyID = Convert.ToInt32(tvIR.Nodes[i].Nodes[j].Name);
                            string iRCode = "";
                            // Linear search for the first entry whose key id and location both
                            // match. If no entry matches, `iRCode` stays empty and the key is
                            // skipped.
                            for (int k = 0; k < tempSend.IRCodes.Count; k++)
                            {
                                if (tempSend.IRCodes[k].KeyID == keyID && tempSend.IRCodes[k].IRLoation == loadId)
                                {
                                    iRCode = tempSend.IRCodes[k].Codes;
                                    break;
                                }
                            }

                            if (iRCode != "")
                            {
                                codes.Add(iRCode);
                                keyNames.Add(tvIR.Nodes[i].Text.ToString() + "-" + tvIR.Nodes[i].Nodes[j].Text.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Same lookup as the branch above, applied only to child nodes that are
                        // checked one by one.
                        for (int j = 0; j < tvIR.Nodes[i].Nodes.Count; j++)
                        {
                            if (tvIR.Nodes[i].Nodes[j].Checked)
                            {
                                int loadId = Convert.ToInt32(tvIR.Nodes[i].Name);
                                int keyID = Convert.ToInt32(tvIR.Nodes[i].Nodes[j].Name);
                                string iRCode = "";
                                for (int k = 0; k < tempSend.IRCodes.Count; k++)
                                {
                                    if (tempSend.IRCodes[k].KeyID == keyID && tempSend.IRCodes[k].IRLoation == loadId)
                                    {
                                        iRCode = tempSend.IRCodes[k].Codes;
                                        break;
                                    }
                                }

                                if (iRCode != "")
                                {
                                    codes.Add(iRCode);
                                    keyNames.Add(tvIR.Nodes[i].Text.ToString() + "-" + tvIR.Nodes[i].Nodes[j].Text.ToString());
                                }
                            }
                        }
                    }
                }
                // `k0` indexes `codes`/`keyNames` and moves forward only inside the UI delegate
                // below, once a key's name frame has gone out. `k1` stays at the start row, so `k1
                // + k0` is the grid row for the current key.
                int k0 = 0;   //codes内容个数统计
                int k1 = dgvKey.CurrentRow.Index;
                if (this.MyBackGroup != null && this.MyBackGroup.IsBusy)
                    this.MyBackGroup.ReportProgress(0);

                // One pass per grid row from the selection down. The loop also ends early on stop,
                // on a refused frame, or once every collected code has been sent. If no code was
                // collected, `codes[0]` throws and the outer catch ends the work.
                for (int i = rowofSelect; i < rowcount; i++)
                {
                    string iRCodes = codes[k0];
                    string[] iRCodeStr = new string[] { };
                    // A code string may hold several hex groups separated by ';'. For example,
                    // "A;B" gives two groups, a 32-byte `content`, and two 0xDB70 frames.
                    if (iRCodes.Contains(';'))
                        iRCodeStr = iRCodes.Split(';');
                    else
                        iRCodeStr = new string[] { iRCodes };
                    byte[] content = new byte[iRCodeStr.Length * 16];    //每16个字节是一组红外码

                    for (int j = 0; j < iRCodeStr.Length; j++)
                    {
                        // Each group is copied as exactly 16 bytes into its slot at offset 16*j,
                        // so every hex group must decode to at least 16 bytes for the copy to
                        // succeed.
                        byte[] item = GlobalClass.HexToByte(iRCodeStr[j]);
                        Array.Copy(item, 0, content, 16 * j, 16);
                    }

                    // Header frame: 0x0B, then the key number read from column 0 of the current
                    // row, then bytes 2 and 3 of the first code group.
                    byte[] byteSend = new byte[4];
                    byteSend[0] = 0x0B;
                    // The key number is re-read from `CurrentRow` on each pass. The delegate below
                    // moves the current cell one row down after each key, so each pass addresses
                    // the next row's key.
                    byteSend[1] = Convert.ToByte(Convert.ToInt32(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString()));
                    byteSend[2] = content[2];
                    byteSend[3] = content[3];
                    if (CsConst.mySends.AddBufToSndList(byteSend, 0xDB6E,
                            SubNetID, DeviceID, false, true, true, false, this.oHotelModule2nd.DevicestrIP))
                    {
                        // The code frames are sent only when byte 27 of the last received buffer
                        // is 0xF8. Otherwise nothing more is sent for this row and the loop goes
                        // on to its progress report.
                        if (CsConst.myReceiveTmp.myRevBuf[27] == 0xF8)
                        {
                            for (int m = 0; m < iRCodeStr.Length; m++)     //每循环一次发一组16位的红外码
                            {
                                // Each 18-byte data frame is 0x0B, the key number, then one
                                // 16-byte group. A refused frame restores the cursor and ends the
                                // whole download.
                                byteSend = new byte[18];
                                byteSend[0] = 0x0B;
                                byteSend[1] = Convert.ToByte(Convert.ToInt32(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString()));
                                Array.Copy(content, m * 16, byteSend, 2, 16);
                                if (CsConst.mySends.AddBufToSndList(byteSend, 0xDB70,
                                    SubNetID, DeviceID, false, true, true, false, this.oHotelModule2nd.DevicestrIP))
                                {
                                }
                                else
                                {
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                                // Waits between consecutive data frames so they are not sent back
                                // to back.
                                HDLUDP.TimeBetwnNext(20);
                            }
                            // Name frame of 24 bytes: 0x0B, the key number, up to 20 name bytes
                            // from offset 2 (zero-padded when shorter, cut to 20 when longer), and
                            // 0xFF in the last two bytes.
                            byteSend = new byte[24];
                            byteSend[22] = 0xFF;
                            byteSend[23] = 0xFF;
                            byteSend[0] = 0x0B;
                            byteSend[1] = Convert.ToByte(Convert.ToInt32(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString()));
                            // The name is "parent text-child text" from the tree, taken at the
                            // same index as the code just sent.
                            string name = keyNames[k0];
                            byte[] nameBuffer = HDLUDP.StringToByte(name);
                            if (nameBuffer.Length >= 20)
                                Array.Copy(nameBuffer, 0, byteSend, 2, 20);
                            else
                                Array.Copy(nameBuffer, 0, byteSend, 2, nameBuffer.Length);
                            if (CsConst.mySends.AddBufToSndList(byteSend, 0xDB74,
                                SubNetID, DeviceID, false, true, true, false, this.oHotelModule2nd.DevicestrIP))
                            {
                            }
                            else
                            {
                                Cursor.Current = Cursors.Default;
                                return;

                            }
                            // Grid cells can only be changed on the UI thread, so the row update
                            // and the step to the next row run through `Invoke`. `k0` is
                            // incremented in there, and the checks below read it after `Invoke`
                            // returns.
                            this.Invoke((MethodInvoker)delegate
                            {
                                dgvKey.Rows[k1 + k0].Cells[1].Value = name;
                                // Marks the row with the second entry of `CsConst.InvalidAndValid`
                                // once its code and name have been sent.
                                dgvKey.Rows[k1 + k0].Cells[2].Value = CsConst.InvalidAndValid[1];
                                k0 += 1;

                                //强行跳下一行信息
                                dgvKey.Rows[k1 + k0].Selected = true;
                                dgvKey.CurrentCell = dgvKey.Rows[k1 + k0].Cells[0];
                            });


                            // The stop flag is read only here, after a key's frames are all out,
                            // so a key is never left half sent.
                            if (isStopDownloadCodes)
                            {
                                break;
                            }

                            // Stops once every collected code has gone out, even if rows remain
                            // below. With 3 codes starting at row 5, rows 5, 6 and 7 are filled.
                            if (k0 >= codes.Count)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A refused header frame ends the download for all remaining rows.
                        break;
                    }
                    if (this.MyBackGroup != null && this.MyBackGroup.IsBusy)
                        this.MyBackGroup.ReportProgress((i) * 90 / rowcount);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Raises the stop flag for the worker loop and asks the background worker to cancel. The
        /// worker itself checks only the flag.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                isStopDownloadCodes = true;
                if (this.MyBackGroup != null && this.MyBackGroup.IsBusy)
                    this.MyBackGroup.CancelAsync();
            }
            catch { }
        }
        /// <summary>
        /// Sends a 0xDB90 frame for the key number currently shown in `lbCurSelValue`, on the
        /// channel picked in `cbChn`.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            byte[] send = new byte[4];
            int sitedata = 0;
            // Channel numbers start at 1, so combo index 0 maps to channel 1.
            int buttondate = cbChn.SelectedIndex + 1;

            // A zero and the channel number are converted with widths 2 and 6 and joined, zero
            // first, before `BitToInt` turns the result into `send[0]`.
            string mm1 = GlobalClass.IntToBit(sitedata, 2);
            string mm2 = GlobalClass.IntToBit(buttondate, 6);
            string mm = mm1 + mm2;
            send[0] = Convert.ToByte(GlobalClass.BitToInt(mm));
            send[1] = 0x0B;
            // `lbCurSelValue` holds column 0 of the selected key row, as set by
            // `dgvKey_SelectionChanged`. `send[3]` stays 0.
            send[2] = Convert.ToByte(Convert.ToByte(this.lbCurSelValue.Text));
            // The eighth argument depends on whether the device type is in the wireless device
            // list.
            if (CsConst.mySends.AddBufToSndList(send, 0xDB90, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), this.oHotelModule2nd.DevicestrIP))
            {
            }
        }

        /// <summary>
        /// Copies the selected row's key number into the label that `button2_Click` sends.
        /// </summary>
        private void dgvKey_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvKey.CurrentRow == null) return;
            lbCurSelValue.Text = dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString();
        }

        private void tvIR_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void tvIR_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only mouse-driven changes are propagated. Checks set by the helper calls arrive with
            // a different action and stop here, so there is no recursion.
            if (e.Action == TreeViewAction.ByMouse)       //由鼠标引起的检查,取消勾节点时清除全部子节点
            {
                // Checking a node checks all of its children, then checks the parent only if every
                // sibling is now checked.
                if (e.Node.Checked)
                {
                    HDLPF.setChildNodeCheckedState(e.Node, true);
                    if (e.Node.Parent != null)
                    {
                        Boolean isok = true;
                        for (int i = 0; i < e.Node.Parent.Nodes.Count; i++)
                        {
                            if (!e.Node.Parent.Nodes[i].Checked)
                            {
                                isok = false;
                                break;
                            }

                        }
                        if (isok)
                            HDLPF.setParentNodeCheckedState(e.Node, true);
                    }
                }
                else
                {


                    // Unchecking a node clears all of its children and its parent, so a parent is
                    // never left checked with an unchecked child.
                    HDLPF.setChildNodeCheckedState(e.Node, false);
                    if (e.Node.Parent != null)
                    {
                        HDLPF.setParentNodeCheckedState(e.Node, false);
                    }
                }

            }
        }

        private void cbBrandModel1_Click(object sender, EventArgs e)
        {

        }

        private void cbBrandModel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Committing on the dirty event lets checkbox and combo edits raise CellValueChanged at
        /// once, instead of when the cell loses focus.
        /// </summary>
        private void dgvShieldingRestoreSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvShieldingRestoreSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgRecovery_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgRecovery.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Edits to the bell text boxes rewrite the first three bytes of `DoorbellInformation`:
        /// subnet, device, and enable flag.
        /// </summary>
        private void tbBellSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoading) return;

                if (this.oHotelModule2nd.DoorbellInformation != null)
                {

                    try
                    {
                        // Text that is not a number from 0 to 255 (for example "300" overflows) is
                        // stored as 0xFF, and the box is reset to "255".
                        this.oHotelModule2nd.DoorbellInformation[0] = Convert.ToByte(tbBellSub.Text.ToString());
                    }
                    catch
                    {
                        this.oHotelModule2nd.DoorbellInformation[0] = 0xFF;
                        tbBellSub.Text = "255";

                    }
                    try
                    {
                        this.oHotelModule2nd.DoorbellInformation[1] = Convert.ToByte(tbBellDev.Text.ToString());

                    }
                    catch
                    {
                        this.oHotelModule2nd.DoorbellInformation[1] = 0xFF;
                        tbBellDev.Text = "255";
                    }
                    // Byte 2 is 1 when the bell is enabled and 0 otherwise.
                    if (chbBellEnable.Checked)
                        this.oHotelModule2nd.DoorbellInformation[2] = 0x01;
                    else
                        this.oHotelModule2nd.DoorbellInformation[2] = 0x00;

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes a lighting grid edit into the current scene. Column 2 is the per-channel enable
        /// bit, column 4 the level and column 5 the delay.
        /// </summary>
        private void dgvLighting_CellValueChanged(object sender, DataGridViewCellEventArgs e)//控制照明
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;
                // Copies the edited value to every selected row so one edit can apply to many
                // channels. Column 3 is left out of this copy.
                if (e.ColumnIndex != 3)
                {
                    for (int i = 0; i < dgvLighting.SelectedRows.Count; i++)
                    {
                        dgvLighting.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLighting[e.ColumnIndex, e.RowIndex].Value;
                    }
                }


                if (e.ColumnIndex == 2)
                {
                    // Channels are packed 8 per byte. For example, row 10 maps to byte 1, bit 2 of
                    // `InternalLight`.
                    if (Convert.ToBoolean(dgvLighting.Rows[e.RowIndex].Cells[2].Value))
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalLight[e.RowIndex / 8] = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalLight[e.RowIndex / 8], e.RowIndex % 8);
                    }
                    else
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalLight[e.RowIndex / 8] = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalLight[e.RowIndex / 8], e.RowIndex % 8);
                    }
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].isSaveInternalEnable = true;
                }
                else if (e.ColumnIndex == 4)
                {
                    // The level and delay arrays are indexed directly by row, one byte per
                    // channel.
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.chnLevels[e.RowIndex] = Convert.ToByte(dgvLighting.Rows[e.RowIndex].Cells[4].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.isSaveChnLevel = true;
                }
                else if (e.ColumnIndex == 5)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.chnDelays[e.RowIndex] = Convert.ToByte(dgvLighting.Rows[e.RowIndex].Cells[5].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.isSaveChnDelay = true;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes an air-conditioner grid edit into the current scene's `acInfos` entry for that
        /// row, and sets its `isSaveInfo` flag.
        /// </summary>
        private void dgAc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                // Here the edit is copied to the selected rows before the internal target is
                // checked.
                for (int i = 0; i < dgAc.SelectedRows.Count; i++)
                {
                    dgAc.SelectedRows[i].Cells[e.ColumnIndex].Value = dgAc[e.ColumnIndex, e.RowIndex].Value;
                }
                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;
                if (e.ColumnIndex == 2)
                {
                    // The enable bit goes into the single byte `InternalAcEnable` at bit row % 8.
                    // The same value is also stored in the row's `acEnable` byte.
                    if (Convert.ToBoolean(dgAc.Rows[e.RowIndex].Cells[2].Value))
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalAcEnable = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalAcEnable, e.RowIndex % 8);
                    }
                    else
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalAcEnable = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalAcEnable, e.RowIndex % 8);
                    }
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].isSaveInternalEnable = true;

                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].acEnable = Convert.ToByte(dgAc.Rows[e.RowIndex].Cells[2].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 3)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].acSwitch = Convert.ToByte(dgAc.Rows[e.RowIndex].Cells[3].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 4)
                {
                    // Columns 4 to 9 store the selected item's position in the column's item list.
                    // A value not in the list gives -1, which the byte cast turns into 255.
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].mode = (byte)dgMode.Items.IndexOf(dgAc.Rows[e.RowIndex].Cells[4].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 5)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].fanSpeed = (byte)dgFan.Items.IndexOf(dgAc.Rows[e.RowIndex].Cells[5].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 6)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].coolTemp = (byte)clCoolingT.Items.IndexOf(dgAc.Rows[e.RowIndex].Cells[6].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 7)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].heatTemp = (byte)clheatingT.Items.IndexOf(dgAc.Rows[e.RowIndex].Cells[7].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 8)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].autoTemp = (byte)clAutoT.Items.IndexOf(dgAc.Rows[e.RowIndex].Cells[8].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 9)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].dryTemp = (byte)clDryT.Items.IndexOf(dgAc.Rows[e.RowIndex].Cells[9].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
                else if (e.ColumnIndex == 10)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].acLock = Convert.ToByte(dgAc.Rows[e.RowIndex].Cells[10].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.acInfos[e.RowIndex].isSaveInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes a curtain grid edit into the current scene: column 2 is the enable bit in
        /// `InternalCurtain`, column 3 the mode index.
        /// </summary>
        private void dgvCurtain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                for (int i = 0; i < dgvCurtain.SelectedRows.Count; i++)
                {
                    dgvCurtain.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvCurtain[e.ColumnIndex, e.RowIndex].Value;
                }

                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;
                if (e.ColumnIndex == 2)
                {
                    if (Convert.ToBoolean(dgvCurtain.Rows[e.RowIndex].Cells[2].Value))
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalCurtain = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalCurtain, e.RowIndex % 8);
                    }
                    else
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalCurtain = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalCurtain, e.RowIndex % 8);
                    }
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].isSaveInternalEnable = true;
                }
                else if (e.ColumnIndex == 3)
                {
                    // The mode is stored as the item's position in `dgCurtainMode`.
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.CurtainMode[e.RowIndex] = (byte)dgCurtainMode.Items.IndexOf(dgvCurtain.Rows[e.RowIndex].Cells[3].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.isSaveCurtain = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the curtain handler, for fans: the enable bit goes in
        /// `InternalFanEnable`, the mode index in `FanMode`.
        /// </summary>
        private void dgSceneFan_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;
                for (int i = 0; i < dgSceneFan.SelectedRows.Count; i++)
                {
                    dgSceneFan.SelectedRows[i].Cells[e.ColumnIndex].Value = dgSceneFan[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 2)
                {
                    if (Convert.ToBoolean(dgSceneFan.Rows[e.RowIndex].Cells[2].Value))
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalFanEnable = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalFanEnable, e.RowIndex % 8);
                    }
                    else
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalFanEnable = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalFanEnable, e.RowIndex % 8);
                    }
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].isSaveInternalEnable = true;
                }
                else if (e.ColumnIndex == 3)
                {
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.FanMode[e.RowIndex] = (byte)dgModeFan.Items.IndexOf(dgSceneFan.Rows[e.RowIndex].Cells[3].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.isSaveFan = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the LED/doorbell grid edits. Column 1 is an enable bit, column 2 a per-row state
        /// byte.
        /// </summary>
        private void dgvLed_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;
                for (int i = 0; i < dgvLed.SelectedRows.Count; i++)
                {
                    dgvLed.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLed[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    if (Convert.ToBoolean(dgvLed.Rows[e.RowIndex].Cells[1].Value))
                    {
                        // Rows 0 to 7 use bits of `InternalDoorBell1`, and rows from 8 up use
                        // `InternalDoorBell2` at bit row % 8. For example, row 9 is bit 1 of the
                        // second byte.
                        if (e.RowIndex < 8)
                            this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell1 = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell1, e.RowIndex % 8);
                        else
                            this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell2 = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell2, e.RowIndex % 8);
                    }
                    else
                    {
                        if (e.RowIndex < 8)
                            this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell1 = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell1, e.RowIndex % 8);
                        else
                            this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell2 = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDoorBell2, e.RowIndex % 8);
                    }
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].isSaveInternalEnable = true;
                }
                else if (e.ColumnIndex == 2)
                {
                    // The state array is indexed directly by row.
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.DoorBellState[e.RowIndex] = Convert.ToByte(dgvLed.Rows[e.RowIndex].Cells[2].Value);
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.isSaveDoorbell = true;
                }

            }
            catch { }
        }

        /// <summary>
        /// Stores each dry contact's checkbox as one bit in `DryContactState`, 8 contacts per byte
        /// (row 12 is byte 1, bit 4). The save flag is set on the internal target, not on the
        /// scene.
        /// </summary>
        private void dgDryContact_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;

                for (int i = 0; i < dgDryContact.SelectedRows.Count; i++)
                {
                    dgDryContact.SelectedRows[i].Cells[e.ColumnIndex].Value = dgDryContact[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    if (Convert.ToBoolean(dgDryContact.Rows[e.RowIndex].Cells[1].Value))
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.DryContactState[e.RowIndex / 8] = RENVETOSysPF.SetBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.DryContactState[e.RowIndex / 8], e.RowIndex % 8);
                    }
                    else
                    {
                        this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.DryContactState[e.RowIndex / 8] = RENVETOSysPF.ClearBit(this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.DryContactState[e.RowIndex / 8], e.RowIndex % 8);
                    }
                    this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget.isSaveDryContact = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the checkbox as 1 or 0 in the scene's `InternalDryContactEnable` and marks the
        /// scene's enables for saving.
        /// </summary>
        private void chbShieldEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoading) return;
                if (this.oHotelModule2nd == null) return;
                if (this.oHotelModule2nd.myArea == null) return;
                if (this.oHotelModule2nd.myArea[0].myScenes == null) return;
                if (dgvScenes.CurrentRow == null) return;
                int curRow = dgvScenes.CurrentRow.Index;
                if (this.oHotelModule2nd.myArea[0].myScenes[curRow].myInternalTarget == null) return;
                this.oHotelModule2nd.myArea[0].myScenes[curRow].InternalDryContactEnable = Convert.ToByte(chbShieldEnable.Checked);

                this.oHotelModule2nd.myArea[0].myScenes[curRow].isSaveInternalEnable = true;

            }
            catch { }
        }
        /// <summary>
        /// Hides the level editor first, then shows it over column 4 of the clicked row only when
        /// that cell is not "N/A". Header clicks have row -1 and are ignored.
        /// </summary>
        private void dgvLighting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtLight.Visible = false;
            if (e.RowIndex < 0) return;

            if (dgvLighting[4, e.RowIndex].Value.ToString() != "N/A")
            {
                // The editor starts with the cell's current level text before it is placed over
                // that cell.
                txtLight.UserControlText = dgvLighting[4, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(4, e.RowIndex, txtLight, dgvLighting);

            }
        }

        private void dgvCurtain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        private void dgSceneFan_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgSceneFan.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        private void dgvLed_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLed.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvLighting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLighting.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        private void dgAc_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgAc.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgDryContact_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgDryContact.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The dependent control follows the checkbox even while loading, but the model is changed
        /// only after loading. This box drives bit 0 of port 0's `bitEnable`.
        /// </summary>
        private void chkbThirdPartPort1Panel_CheckedChanged(object sender, EventArgs e)
        {
            chPanel1.Enabled = chkbThirdPartPort1Panel.Checked;
            if (this.isLoading) return;
            if (this.oHotelModule2nd != null)
            {
                if (this.oHotelModule2nd.thirdPartConfig != null)
                {
                    if (this.oHotelModule2nd.thirdPartConfig.my485 != null)
                    {
                        if (chkbThirdPartPort1Panel.Checked)
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable = RENVETOSysPF.SetBit(this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable, 0);
                        }
                        else
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable = RENVETOSysPF.ClearBit(this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables `cbCurtain1` from the port 1 curtain checkbox and sets or clears bit 1 of port
        /// 0's `bitEnable` from that same checkbox.
        /// </summary>
        private void chkbThirdPartPort1Ac_CheckedChanged(object sender, EventArgs e)
        {
            cbCurtain1.Enabled = chkbThirdPartPort1Curtain.Checked;
            if (this.isLoading) return;
            if (this.oHotelModule2nd != null)
            {
                if (this.oHotelModule2nd.thirdPartConfig != null)
                {
                    if (this.oHotelModule2nd.thirdPartConfig.my485 != null)
                    {
                        if (chkbThirdPartPort1Curtain.Checked)
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable = RENVETOSysPF.SetBit(this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable, 1);
                        }
                        else
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable = RENVETOSysPF.ClearBit(this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables `chDoorlock1` from the port 1 door-lock checkbox and sets or clears bit 2 of
        /// port 0's `bitEnable` from it.
        /// </summary>
        private void chkbThirdPartPort1Curtain_CheckedChanged(object sender, EventArgs e)
        {
            chDoorlock1.Enabled = chkbThirdPartPort1DoorLock.Checked;
            if (this.isLoading) return;
            if (this.oHotelModule2nd != null)
            {
                if (this.oHotelModule2nd.thirdPartConfig != null)
                {
                    if (this.oHotelModule2nd.thirdPartConfig.my485 != null)
                    {
                        if (chkbThirdPartPort1DoorLock.Checked)
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable = RENVETOSysPF.SetBit(this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable, 2);
                        }
                        else
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable = RENVETOSysPF.ClearBit(this.oHotelModule2nd.thirdPartConfig.my485[0].bitEnable, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the port 1 panel handler, but acts on the second 485 entry: bit 0 of
        /// `my485[1].bitEnable`.
        /// </summary>
        private void chkbThirdPartPort2Panel_CheckedChanged(object sender, EventArgs e)
        {
            chPanel2.Enabled = chkbThirdPartPort2Panel.Checked;
            if (this.isLoading) return;
            if (this.oHotelModule2nd != null)
            {
                if (this.oHotelModule2nd.thirdPartConfig != null)
                {
                    if (this.oHotelModule2nd.thirdPartConfig.my485 != null)
                    {
                        if (chkbThirdPartPort2Panel.Checked)
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[1].bitEnable = RENVETOSysPF.SetBit(this.oHotelModule2nd.thirdPartConfig.my485[1].bitEnable, 0);
                        }
                        else
                        {
                            this.oHotelModule2nd.thirdPartConfig.my485[1].bitEnable = RENVETOSysPF.ClearBit(this.oHotelModule2nd.thirdPartConfig.my485[1].bitEnable, 0);
                        }
                    }
                }
            }
        }
    }
}
