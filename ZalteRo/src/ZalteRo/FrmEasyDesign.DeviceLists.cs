/*
 * Builds the device channel grids (lighting, relay, DMX, curtain, music and button panels) from
 * the shared online-device list CsConst.myOnlines, and turns edits in the lighting and curtain
 * grids into stored channel remarks and queued send buffers. Each list handler clears its grid and
 * adds one row per channel, or one row per device for music. Rows share one column layout:
 * channel, subnet, device, remark, short type, title, image, device index, tag, device type.
 * Column 7 links a row back to its DevOnLine by intDIndex. The edit handlers use that link to find
 * the remark array and target IP. Tab changes load a grid only on its first visit, tracked in
 * MyRead2UpFlags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValdaRix;
using System.IO;
using System.Linq;

namespace ZalteRo
{
    public partial class FrmEasyDesign : Form
    {
        /// <summary>
        /// Accepts a drop only when the payload holds a DataGridView or a RowMergeView, and shows
        /// it as a copy. For any other payload the effect is None, so the grid will not take the
        /// drop.
        /// </summary>
        private void dgvButton_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// While rows from another grid hover over dgvButton, moves its current cell to follow the
        /// cursor, which marks the row a drop would land on. Drags that start in dgvButton itself
        /// leave the current cell alone.
        /// </summary>
        private void dgvButton_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                DataGridView dgv = null;
                // Looks for a DataGridView payload first and then a RowMergeView. The RowMergeView
                // payload is cast to DataGridView, so the reference check below works for both
                // kinds.
                if (e.Data.GetDataPresent(typeof(DataGridView)))
                    dgv = (DataGridView)e.Data.GetData(typeof(DataGridView));
                else if (e.Data.GetDataPresent(typeof(RowMergeView)))
                    dgv = (DataGridView)e.Data.GetData(typeof(RowMergeView));
                // This is a reference comparison, so only a drag coming from a different grid
                // instance moves the current cell.
                if (dgv != this.dgvButton)
                {
                    // DragEventArgs gives screen coordinates, and HitTest needs client
                    // coordinates, so the point is converted first.
                    Point p = this.dgvButton.PointToClient(new Point(e.X, e.Y));
                    DataGridView.HitTestInfo hit = this.dgvButton.HitTest(p.X, p.Y);
                    int rowIndex = hit.RowIndex;
                    // Over a data row, column 0 of that row becomes current. Off the rows, HitTest
                    // gives -1, and the current row steps up by one unless it is already row 0.
                    // For example, with row 5 current and the cursor below the last row, one such
                    // event makes row 4 current.
                    if (rowIndex >= 0)
                    {
                        this.dgvButton.CurrentCell = this.dgvButton.Rows[rowIndex].Cells[0];
                    }
                    else
                    {
                        if (this.dgvButton.CurrentRow != null && this.dgvButton.CurrentRow.Index > 0)
                        {
                            this.dgvButton.CurrentCell = this.dgvButton.Rows[this.dgvButton.CurrentRow.Index - 1].Cells[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles edits in the lighting-type grids. Column 3 edits are saved into the device's
        /// remark array, and column 6 edits queue a level command to the device.
        /// </summary>
        private void dgvLighting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing runs while isDimming is set, so no remark is stored and no command is queued
            // for changes made during that time.
            if (isDimming)
            {
                return;
            }

            // An index of -1 means a header cell, which has no value to act on.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // A null value is turned into an empty string so the ToString calls below cannot
            // throw. Setting Value raises this handler again for the same cell, and that nested
            // call sees the empty string.
            if ((sender as DataGridView)[e.ColumnIndex, e.RowIndex].Value == null)
            {
                (sender as DataGridView)[e.ColumnIndex, e.RowIndex].Value = "";
            }
            // Column 3 holds the channel remark. The text goes into myEasyDesignChannelRemark[0]
            // of the first device whose intDIndex equals column 7, at slot channel minus one, with
            // the channel read from column 0, which starts at 1. For example, channel "3" writes
            // slot 2.
            if (e.ColumnIndex == 3)
            {
                int intDIndex = Convert.ToInt32((sender as DataGridView)[7, e.RowIndex].Value.ToString());
                //修改通道说明数组
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    if (CsConst.myOnlines[i].intDIndex == intDIndex)
                    {
                        int channelNoOld = Convert.ToInt32((sender as DataGridView)[0, e.RowIndex].Value.ToString());
                        CsConst.myOnlines[i].myEasyDesignChannelRemark[0][channelNoOld - 1] = (sender as DataGridView)[e.ColumnIndex, e.RowIndex].Value.ToString();
                        break;
                    }
                }
            }
            // Column 6 holds the image cell. Its new value is copied into column 6 of every
            // selected row, but a command is queued only for the edited row e.RowIndex.
            if (e.ColumnIndex == 6)
            {
                foreach (DataGridViewRow item in (sender as DataGridView).SelectedRows)
                {
                    item.Cells[e.ColumnIndex].Value = (sender as DataGridView)[e.ColumnIndex, e.RowIndex].Value;
                }
                // The subnet and device IDs come from columns 1 and 2. Column 7 finds the matching
                // online device to get its IP. If no device matches, strIP stays empty.
                byte bytSubnetID = Convert.ToByte((sender as DataGridView)[1, e.RowIndex].Value.ToString());
                byte bytDeviceID = Convert.ToByte((sender as DataGridView)[2, e.RowIndex].Value.ToString());
                int DIndex = Convert.ToInt32((sender as DataGridView)[7, e.RowIndex].Value.ToString());
                string strIP = "";
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    if (CsConst.myOnlines[i].intDIndex == DIndex)
                    {
                        strIP = CsConst.myOnlines[i].strIP;
                        break;
                    }
                }

                // The four-byte payload is: the channel from column 0, a level byte, and two zero
                // bytes. The level comes from the Tag of the cell's Image. A Tag of 100 gives 0x64
                // and a Tag of 0 gives 0x00. Any other Tag leaves the byte at its default of 0.
                byte[] bytHeader = new byte[4];
                bytHeader[0] = Convert.ToByte((sender as DataGridView)[0, e.RowIndex].Value.ToString());
                bytHeader[2] = 0;
                bytHeader[3] = 0;
                Image img = (Image)(sender as DataGridView)[6, e.RowIndex].Value;
                // When the Image has no Tag yet, it gets 0, so this row is treated as level 0 from
                // here on.
                if (img.Tag == null)
                    img.Tag = 0;
                if (Convert.ToInt32(img.Tag) == 100)
                {
                    bytHeader[1] = 0x64;
                }
                else if (Convert.ToInt32(img.Tag) == 0)
                {
                    bytHeader[1] = 0x00;
                }
                // Column 8 is updated with the level as decimal text, such as "100" for Tag 100,
                // unless the cell reads "N/A". The list builders put "0" there only for dimmer and
                // DMX types.
                if ((sender as DataGridView)[8, e.RowIndex].Value.ToString() != "N/A")
                    (sender as DataGridView)[8, e.RowIndex].Value = bytHeader[1].ToString();

                // Queues the payload with operation code 49 for the row's subnet/device pair,
                // addressed to the IP found above.
                CsConst.mySends.AddBufToSndList(bytHeader, 49, bytSubnetID, bytDeviceID, false, false, false, false, strIP,0);
            }

        }
        /// <summary>
        /// Commits the edit as soon as the cell becomes dirty, so dgvCurtain_CellValueChanged runs
        /// right after the change instead of after the cell loses focus.
        /// </summary>
        private void dgvCurtain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.dgvCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Handles curtain grid edits: column 3 saves the channel remark, and column 6 queues a
        /// two-byte state command. Unlike the lighting handler, there is no isDimming guard.
        /// </summary>
        private void dgvCurtain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // Turns a null value into an empty string before any ToString call. This assignment
            // raises this handler again for the same cell.
            if (dgvCurtain[e.ColumnIndex, e.RowIndex].Value == null)
            {
                dgvCurtain[e.ColumnIndex, e.RowIndex].Value = "";
            }
            // A remark equal to CsConst.mstrInvalid locks the cell as read-only and stores
            // nothing.
            if (e.ColumnIndex == 3)
            {
                if (this.dgvCurtain[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid)
                {
                    this.dgvCurtain[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                }
                else
                {
                    // Finds the first online device whose intDIndex equals column 7. Only that
                    // device's remark array is updated.
                    int intDIndex = Convert.ToInt32(dgvCurtain[7, e.RowIndex].Value.ToString());
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == intDIndex)
                        {
                            // Column 0 holds either a plain channel number or a label of the form
                            // "<n>-<flag>". The flag text is read from INI section CurtainFlags,
                            // keys 00000 and 00001, and the INI is read again for each comparison.
                            // Label n with flag 00000 maps to channel 2n-1, and with flag 00001 to
                            // channel 2n. For example, "2-" followed by the 00001 flag gives "4".
                            // Any other text is kept and must parse as an integer.
                            string strChannelNo = this.dgvCurtain[0, e.RowIndex].Value.ToString();
                            if (strChannelNo == "1-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) strChannelNo = "1";
                            else if (strChannelNo == "1-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) strChannelNo = "2";
                            else if (strChannelNo == "2-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) strChannelNo = "3";
                            else if (strChannelNo == "2-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) strChannelNo = "4";
                            else if (strChannelNo == "3-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) strChannelNo = "5";
                            else if (strChannelNo == "3-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) strChannelNo = "6";
                            else if (strChannelNo == "4-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) strChannelNo = "7";
                            else if (strChannelNo == "4-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) strChannelNo = "8";
                            // The mapped channel starts at 1, so the remark goes into slot channel
                            // minus one. For example, label "1-" with the 00000 flag is slot 0.
                            int channelNoOld = Convert.ToInt32(strChannelNo);
                            CsConst.myOnlines[i].myEasyDesignChannelRemark[0][channelNoOld-1] = dgvCurtain[e.ColumnIndex, e.RowIndex].Value.ToString();
                            break;
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 6)
            {
                foreach (DataGridViewRow item in dgvCurtain.SelectedRows)
                {
                    item.Cells[e.ColumnIndex].Value = dgvCurtain[e.ColumnIndex, e.RowIndex].Value;
                }
                byte bytSubnetID = Convert.ToByte(dgvCurtain[1, e.RowIndex].Value.ToString());
                byte bytDeviceID = Convert.ToByte(dgvCurtain[2, e.RowIndex].Value.ToString());
                int DIndex = Convert.ToInt32(dgvCurtain[7, e.RowIndex].Value.ToString());
                string strIP = "";
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    if (CsConst.myOnlines[i].intDIndex == DIndex)
                    {
                        strIP = CsConst.myOnlines[i].strIP;
                        break;
                    }
                }
                // The payload is the channel byte plus a state byte taken from the Image Tag. Tags
                // 1, 2 and 0 map to the same byte values. A missing Tag is set to 1 first. Any
                // other Tag leaves the state byte at 0.
                byte[] bytHeader = new byte[2];
                bytHeader[0] = Convert.ToByte(dgvCurtain[0, e.RowIndex].Value.ToString());
                Image img = (Image)dgvCurtain[6, e.RowIndex].Value;
                if (img.Tag == null)
                    img.Tag = 1;
                if (Convert.ToInt32(img.Tag) == 1)
                {
                    bytHeader[1] = 0x01;
                }
                else if (Convert.ToInt32(img.Tag) == 2)
                {
                    bytHeader[1] = 0x02;
                }
                else if (Convert.ToInt32(img.Tag) == 0)
                {
                    bytHeader[1] = 0x00;
                }
                // Queues the two-byte payload with operation code 0xE3E0 to the row's
                // subnet/device pair at the looked-up IP.
                CsConst.mySends.AddBufToSndList(bytHeader, 0xE3E0, bytSubnetID, bytDeviceID, false, false, false, false, strIP,0);
            }


        }
        /// <summary>
        /// Reloads through getLightingList with argument 1. tsR1 and tsD1 pass 2 and 3.
        /// </summary>
        private void tsL1_Click(object sender, EventArgs e)
        {
            getLightingList(1);
        }

        /// <summary>
        /// Rebuilds one of three grids from a drop-down filter. The button's Tag picks the grid: 1
        /// and 2 use dgvLighting, 3 and 4 use dgvRelay, 5 and 6 use dgvDMX. Odd Tags match the
        /// clicked text against the device's short type, and even Tags match it against the full
        /// DevName. Any other Tag leaves dgv null, and no grid changes.
        /// </summary>
        private void tsL2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Runs on every click, before the grid is cleared and the remark arrays are read.
            RENVETOSysPF.IniDeviceChannelRemark();
            DataGridView dgv = null;
            int clickIndex = Convert.ToInt32((sender as ToolStripDropDownButton).Tag);
            if (clickIndex == 1 || clickIndex == 2)
                dgv = dgvLighting;
            else if (clickIndex == 3 || clickIndex == 4)
                dgv = dgvRelay;
            else if (clickIndex == 5 || clickIndex == 6)
                dgv = dgvDMX;
            string strDeviceTypeShort = e.ClickedItem.Text;
            // iColorSet restarts at 0 on each rebuild, so the color sequence always begins with
            // the first entry of colorAry.
            int iColorSet = 0;
            if (dgv != null)
            {
                dgv.Rows.Clear();
                for (int i1 = 0; i1 < CsConst.myOnlines.Count; i1++)
                {
                    DevOnLine devOnLine = CsConst.myOnlines[i1];
                    string[] strDeviceDispay = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(devOnLine.DeviceType);
                    string strShort = strDeviceDispay[0];
                    string strName = devOnLine.DevName;
                    string strSceneRemark = CsConst.mstrUnRead;
                    // For devices with the simple-design flag, bytSimpleParam is read as
                    // three-byte groups. If the array is null, shorter than 3, or not a multiple
                    // of 3, the device is skipped. No dimmer, relay or DMX type check applies on
                    // this path.
                    if (devOnLine.isHasSimpleDesign)
                    {
                        if (devOnLine.bytSimpleParam == null
                            || devOnLine.bytSimpleParam.Length < 3
                            || devOnLine.bytSimpleParam.Length % 3 != 0) continue;
                        // Each group whose first byte is 0x01 adds channels 1 to N, where N is its
                        // third byte, and the second byte is not checked. For example, {01,00,04,
                        // 04,01,08} adds four rows numbered 1 to 4 from the first group only.
                        for (int i = 0; i < devOnLine.bytSimpleParam.Length / 3; i++)
                        {
                            if (devOnLine.bytSimpleParam[i * 3] == 0x01)
                            {
                                if (clickIndex == 1 && strDeviceTypeShort == strShort
                                    || clickIndex == 2 && strName == strDeviceTypeShort
                                    || clickIndex == 3 && strDeviceTypeShort == strShort
                                    || clickIndex == 4 && strName == strDeviceTypeShort
                                    || clickIndex == 5 && strDeviceTypeShort == strShort
                                    || clickIndex == 6 && strName == strDeviceTypeShort)
                                {
                                    // Channel numbering restarts at 1 for each matching group. A
                                    // device with two matching groups therefore shows channel 1
                                    // twice, in two colors.
                                    for (int i2 = 1; i2 <= devOnLine.bytSimpleParam[2 + i * 3]; i2++)
                                    {
                                        strSceneRemark = CsConst.mstrUnRead;
                                        // A stored remark is used only when the first remark array
                                        // has at least N entries, with N from this group's third
                                        // byte. Otherwise, or when the slot is null, the row shows
                                        // CsConst.mstrUnRead.
                                        if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0)
                                        {
                                            string[] sRemark = devOnLine.myEasyDesignChannelRemark[0];
                                            if (sRemark != null && sRemark.Length >= devOnLine.bytSimpleParam[2 + i * 3])
                                            {
                                                if (sRemark[i2 - 1] != null)
                                                    strSceneRemark = sRemark[i2 - 1];
                                            }
                                        }

                                        // Column 8 gets "0" only for dimmer and DMX types. Other
                                        // types, such as relays, get CsConst.mstrInvalid, which
                                        // the lighting edit handler uses to decide whether to
                                        // write the level back into column 8.
                                        string strTag = CsConst.mstrInvalid;
                                        if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(devOnLine.DeviceType) ||
                                            DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(devOnLine.DeviceType))
                                        {
                                            strTag = "0";
                                        }
                                        // DevName must contain a backslash. The title is the text
                                        // between the first and second backslash, then a line
                                        // break and the short type in brackets. Trim removes outer
                                        // whitespace but keeps the inner line break.
                                        string strDisplayTitle = devOnLine.DevName.Split('\\')[1].ToString() + "\r\n[" + strShort + "]";
                                        // Values are in column order: channel, subnet, device,
                                        // remark, short type, title, image, device index, tag,
                                        // device type, title. The edit handlers read columns 0, 1,
                                        // 2, 3, 6, 7 and 8 by these positions.
                                        object[] objValues = { i2.ToString(), devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), strSceneRemark, strShort, strDisplayTitle.Trim(), imgList.Images[0], devOnLine.intDIndex.ToString(), strTag, devOnLine.DeviceType.ToString(),strDisplayTitle.Trim() };
                                        dgv.Rows.Add(objValues);
                                        // All rows from one matched group share a color in column
                                        // 0 and in column intChannelIndex. The selection color is
                                        // set to the same value, so the grouping stays visible on
                                        // selected rows.
                                        dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                                        dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                                        dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[iColorSet];
                                        dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                                    }
                                    // The color moves to the next entry once per matched group and
                                    // wraps to 0 at the end of colorAry. With three colors, the
                                    // fourth group reuses the first color.
                                    iColorSet++;
                                    if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Devices without the simple-design flag appear only if they are dimmer,
                        // relay or DMX types. The type filter does not check which of the three
                        // grids is the target.
                        if (!DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(devOnLine.DeviceType) 
                            && !RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(devOnLine.DeviceType) 
                            && !DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(devOnLine.DeviceType)) continue;
                        if (clickIndex == 1 && strDeviceTypeShort == strShort
                            || clickIndex == 2 && strName == strDeviceTypeShort
                            || clickIndex == 3 && strDeviceTypeShort == strShort
                            || clickIndex == 4 && strName == strDeviceTypeShort
                            || clickIndex == 5 && strDeviceTypeShort == strShort
                            || clickIndex == 6 && strName == strDeviceTypeShort)
                        {
                            // The channel count comes from the device type's maximum value.
                            // Remarks are used only if the remark array is at least that long.
                            int iMaxValue = Convert.ToInt32(DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLine.DeviceType));
                            for (int i2 = 1; i2 <= iMaxValue; i2++)
                            {
                                strSceneRemark = CsConst.mstrUnRead;
                                if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0)
                                {
                                    string[] sRemark = devOnLine.myEasyDesignChannelRemark[0];
                                    if (sRemark != null && sRemark.Length >= iMaxValue)
                                    {
                                        if (sRemark[i2 - 1] != null)
                                            strSceneRemark = sRemark[i2 - 1];
                                    }
                                }
                                // Column 8 is tagged the same way as on the simple-design path:
                                // "0" for dimmer or DMX, CsConst.mstrInvalid otherwise.
                                string strTag = CsConst.mstrInvalid;
                                if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(devOnLine.DeviceType) ||
                                    DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(devOnLine.DeviceType))
                                {
                                    strTag = "0";
                                }
                                string strDisplayTitle = devOnLine.DevName.Split('\\')[1].ToString() + "\r\n[" + strShort + "]";
                                object[] objValues = { i2.ToString(), devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), strSceneRemark, strShort, strDisplayTitle.Trim(), imgList.Images[0], devOnLine.intDIndex.ToString(), strTag,devOnLine.DeviceType.ToString(), strDisplayTitle.Trim() };
                                dgv.Rows.Add(objValues);
                                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                                dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[iColorSet];
                                dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                            }
                            // The color advances once per matched device, so all channels of a
                            // device share one color.
                            iColorSet++;
                            if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reloads the curtain grid through getCurtainDevice.
        /// </summary>
        private void tsC1_Click(object sender, EventArgs e)
        {
            getCurtainDevice();
        }
        /// <summary>
        /// Rebuilds dgvCurtain from a drop-down filter. Only devices in
        /// RENVETOCurtainModuleDeviceType are listed. Tag 1 matches the clicked text against the
        /// short type and Tag 2 against the full DevName.
        /// </summary>
        private void tsC2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            int clickIndex = Convert.ToInt32((sender as ToolStripDropDownButton).Tag);
            string strDeviceTypeShort = e.ClickedItem.Text;
            int iColorSet = 0;
            dgvCurtain.Rows.Clear();
            for (int i1 = 0; i1 < CsConst.myOnlines.Count; i1++)
            {
                DevOnLine devOnLine = CsConst.myOnlines[i1];
                string[] strDeviceDispay = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(devOnLine.DeviceType);
                string strSceneRemark = CsConst.mstrUnRead;
                if (!CurtainDeviceTypeList.NormalMotorCurtainDeviceType.Contains(devOnLine.DeviceType)
                 && !CurtainDeviceTypeList.RollerCurtainDeviceType.Contains(devOnLine.DeviceType)
                 || CurtainDeviceTypeList.CMCurtainModuleDeviceType.Contains(devOnLine.DeviceType))
                    strSceneRemark = CsConst.mstrInvalid;
                string strShort = strDeviceDispay[0];
                string strName = devOnLine.DevName;
                if (CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(devOnLine.DeviceType))
                {
                    if (clickIndex == 1 && strDeviceTypeShort == strShort
                        || clickIndex == 2 && strName == strDeviceTypeShort)
                    {
                        // Adds one row per channel, up to the type's maximum value. Column 8 is
                        // always CsConst.mstrInvalid, and the image comes from img2.
                        int iMaxValue = Convert.ToInt32(DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLine.DeviceType));
                        for (int i2 = 1; i2 <= iMaxValue; i2++)
                        {
                            strSceneRemark = CsConst.mstrUnRead;
                            // Stored remarks are read only for NormalCurtainDeviceType. Other
                            // curtain modules show CsConst.mstrUnRead in column 3.
                            if (CurtainDeviceTypeList.NormalCurtainDeviceType.Contains(devOnLine.DeviceType))
                            {
                                if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0)
                                {
                                    string[] sRemark = devOnLine.myEasyDesignChannelRemark[0];
                                    if (sRemark != null && sRemark.Length >= iMaxValue)
                                    {
                                        if (sRemark[i2 - 1] != null)
                                            strSceneRemark = sRemark[i2 - 1];
                                    }
                                }
                            }
                            string strDisplayTitle = devOnLine.DevName.Split('\\')[1].ToString() + "\r\n[" + strShort + "]";
                            object[] objValues = { i2.ToString(), devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), strSceneRemark, strShort, strDisplayTitle.Trim(), img2.Images[0], devOnLine.intDIndex.ToString(), CsConst.mstrInvalid, devOnLine.DeviceType.ToString(), strDisplayTitle.Trim() };//窗帘来源
                            dgvCurtain.Rows.Add(objValues);
                            dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                            dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                            dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[iColorSet];
                            dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                        }
                        // The color advances once per matched device and wraps at the end of
                        // colorAry.
                        iColorSet++;
                        if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Reloads the music grid through getMusicDevice.
        /// </summary>
        private void tsM1_Click(object sender, EventArgs e)
        {
            getMusicDevice();
        }
        /// <summary>
        /// Rebuilds dgvMusic with one row per matching device, not per channel. Column 0 is
        /// RowCount + 1, so rows are numbered 1, 2, 3 in the order they are added.
        /// </summary>
        private void tsM2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            int clickIndex = Convert.ToInt32((sender as ToolStripDropDownButton).Tag);
            string strDeviceTypeShort = e.ClickedItem.Text;
            int iColorSet = 0;
            dgvMusic.Rows.Clear();
            for (int i1 = 0; i1 < CsConst.myOnlines.Count; i1++)
            {
                DevOnLine devOnLine = CsConst.myOnlines[i1];
                string[] strDeviceDispay = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(devOnLine.DeviceType);
                string strShort = strDeviceDispay[0];
                string strName = devOnLine.DevName;
                if (devOnLine.isHasSimpleDesign)
                {
                    // For simple-design devices, bytSimpleParam needs only three bytes. The length
                    // does not have to be a multiple of 3 here.
                    if (devOnLine.bytSimpleParam == null
                        || devOnLine.bytSimpleParam.Length < 3) continue;
                    // Only the first group is checked, and it must begin 0x09, 0x00. Later groups
                    // are never read.
                    if (devOnLine.bytSimpleParam[0] == 0x09 && devOnLine.bytSimpleParam[1] == 0x00)
                    {
                        if (clickIndex == 1 && strDeviceTypeShort == strShort
                                || clickIndex == 2 && strName == strDeviceTypeShort)
                        {
                            // The title column is the DevName segment after the first backslash,
                            // without the bracketed short type that the channel grids add.
                            object[] objValues = { dgvMusic.RowCount + 1, devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), CsConst.mstrUnRead, strShort, devOnLine.DevName.Split('\\')[1].ToString(),
                            img3.Images[0],devOnLine.intDIndex.ToString(),CsConst.mstrInvalid, devOnLine.DeviceType.ToString(), devOnLine.DevName.Split('\\')[1].ToString() };
                            dgvMusic.Rows.Add(objValues);
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[iColorSet];
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[iColorSet];

                            iColorSet++;
                            if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                        }
                    }
                }
                else
                {
                    // Devices without the simple-design flag are listed only if they are audio box
                    // types. Their rows put false in column 6 instead of an image and supply ten
                    // values.
                    if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(devOnLine.DeviceType))
                    {
                        if (clickIndex == 1 && strDeviceTypeShort == strShort
                                || clickIndex == 2 && strName == strDeviceTypeShort)
                        {
                            object[] objValues = { dgvMusic.RowCount + 1, devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), CsConst.mstrUnRead, strShort, devOnLine.DevName.Split('\\')[1].ToString(), false,
                        devOnLine.intDIndex.ToString(),CsConst.mstrInvalid,devOnLine.DeviceType.ToString() };
                            dgvMusic.Rows.Add(objValues);
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[iColorSet];
                            dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                            iColorSet++;
                            if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Reloads the button grid through getButtonDevice.
        /// </summary>
        private void tsB1_Click_1(object sender, EventArgs e)
        {
            getButtonDevice();
        }
        /// <summary>
        /// Rebuilds dgvButton with one row per panel key. Tag 1 filters by short type and Tag 2 by
        /// full DevName. Unlike the other grids, only column 0 is colored.
        /// </summary>
        private void tsB2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            int clickIndex = Convert.ToInt32((sender as ToolStripDropDownButton).Tag);
            string strDeviceTypeShort = e.ClickedItem.Text;
            int iColorSet = 0;
            dgvButton.Rows.Clear();
            for (int i1 = 0; i1 < CsConst.myOnlines.Count; i1++)
            {
                DevOnLine devOnLine = CsConst.myOnlines[i1];
                string[] strDeviceDispay = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(devOnLine.DeviceType);
                string strShort = strDeviceDispay[0];
                string strName = devOnLine.DevName;

                string strSceneRemark = CsConst.mstrUnRead;
                if (devOnLine.isHasSimpleDesign)
                {
                    // Simple-design devices of the RENVETOEnviroDLPPanelDeviceTypeList types are
                    // not listed on either path, because they are excluded here and the else
                    // branch covers only devices without the flag.
                    if (!EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(devOnLine.DeviceType))
                    {
                        if (devOnLine.bytSimpleParam == null
                           || devOnLine.bytSimpleParam.Length < 3
                           || devOnLine.bytSimpleParam.Length % 3 != 0) continue;
                        for (int i = 0; i < devOnLine.bytSimpleParam.Length / 3; i++)
                        {
                            // A group adds keys only when its first two bytes are 0x04 and 0x01.
                            // Its third byte gives the key count, numbered from 1 for each group.
                            if (devOnLine.bytSimpleParam[i * 3] == 0x04 && devOnLine.bytSimpleParam[1 + i * 3] == 0x01)
                            {
                                if (clickIndex == 1 && strDeviceTypeShort == strShort
                                    || clickIndex == 2 && strName == strDeviceTypeShort)
                                {
                                    for (int i2 = 1; i2 <= devOnLine.bytSimpleParam[2 + i * 3]; i2++)
                                    {
                                        strSceneRemark = CsConst.mstrUnRead;
                                        if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0)
                                        {
                                            string[] sRemark = devOnLine.myEasyDesignChannelRemark[0];
                                            // A stored remark is used only when the remark array
                                            // holds at least as many entries as this group's key
                                            // count.
                                            if (sRemark != null && sRemark.Length >= devOnLine.bytSimpleParam[2 + i * 3])
                                            {
                                                if (sRemark[i2 - 1] != null)
                                                    strSceneRemark = sRemark[i2 - 1];
                                            }
                                        }
                                        string strDisplayTitle = devOnLine.DevName.Split('\\')[1].ToString() + "\r\n[" + strShort + "]";
                                        object[] objValues = { i2.ToString(), devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), strSceneRemark, strShort, strDisplayTitle.Trim(),
                            img3.Images[0],devOnLine.intDIndex.ToString(), CsConst.mstrInvalid, devOnLine.DeviceType.ToString(), strDisplayTitle.Trim() };//开关面板来源
                                        dgvButton.Rows.Add(objValues);
                                        dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                                        dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                                    }
                                    // The color advances once per matched group.
                                    iColorSet++;
                                    if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Devices without the simple-design flag are listed if they belong to any of
                    // the five panel type lists.
                    if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(devOnLine.DeviceType)
                    || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(devOnLine.DeviceType)
                    || NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(devOnLine.DeviceType)
                    || VingcardDeviceTypeList.mintVindcardDviceType.Contains(devOnLine.DeviceType)
                    || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(devOnLine.DeviceType))
                    {
                        if (clickIndex == 1 && strDeviceTypeShort == strShort
                              || clickIndex == 2 && strName == strDeviceTypeShort)
                        {
                            // The key count starts at the type's maximum value. Non-colorful DLP
                            // types multiply it by 4 and colorful DLP types by 6. For example, a
                            // maximum of 4 gives 16 or 24 rows.
                            int iMaxValue = Convert.ToInt32(DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLine.DeviceType));
                            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(devOnLine.DeviceType)
                                && !DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devOnLine.DeviceType))
                                iMaxValue *= 4;
                            else if(DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devOnLine.DeviceType))
                                iMaxValue *= 6;
                            for (int i2 = 1; i2 <= iMaxValue; i2++)
                            {
                                strSceneRemark = CsConst.mstrUnRead;
                                if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0)
                                {
                                    string[] sRemark = devOnLine.myEasyDesignChannelRemark[0];
                                    // Remarks need an array at least as long as the multiplied
                                    // count. For example, 24 keys need 24 entries, or every row
                                    // shows CsConst.mstrUnRead.
                                    if (sRemark != null && sRemark.Length >= iMaxValue)
                                    {
                                        if (sRemark[i2 - 1] != null)
                                            strSceneRemark = sRemark[i2 - 1];
                                    }
                                }
                                string strDisplayTitle = devOnLine.DevName.Split('\\')[1].ToString() + "\r\n[" + strShort + "]";
                                object[] objValues = { i2.ToString(), devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), strSceneRemark, strShort,strDisplayTitle.Trim(),
                            img3.Images[0],devOnLine.intDIndex.ToString(), CsConst.mstrInvalid, devOnLine.DeviceType.ToString(), strDisplayTitle.Trim() };//开关面板来源
                                dgvButton.Rows.Add(objValues);
                                dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                                dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                            }
                            iColorSet++;
                            if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Exports through FrmProcess after the user picks a file. Before the modal dialog opens,
        /// the shared static fields are set: a fresh bytAryTmp list, the chosen file name in
        /// mstrInputString, and its folder in mstcurCardID. An existing file at that path is
        /// deleted first.
        /// </summary>
        private void tsbDrag_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    CsConst.bytAryTmp = new List<List<int[]>>();
                    string path = saveFileDialog1.FileName.ToString();
                    CsConst.mstrInputString = Path.GetFileName(path);
                    CsConst.mstcurCardID = Path.GetDirectoryName(path);
                    if (File.Exists(saveFileDialog1.FileName))
                        File.Delete(saveFileDialog1.FileName);
                    FrmProcess frmProcess = new FrmProcess(this);
                    frmProcess.ShowDialog();
                }

            }
            catch (Exception e1)
            {
                // Exceptions are only written to debug output, so a failed export shows nothing to
                // the user.
                System.Diagnostics.Debug.WriteLine(e1.ToString());
            }
            // Runs after the try/catch in every case, including a cancelled dialog or an
            // exception, so bytAryTmp is null once the handler returns.
            CsConst.bytAryTmp = null;
        }





        /// <summary>
        /// 调出目标区编辑菜单按钮事件
        /// </summary>
        private void tsbEditTarget_Click(object sender, EventArgs e)
        {
            //关闭所有的可编辑区域
            this.TargetTemplates.myTagetsView.setAllControlVisible(false);

            // The button's Tag holds its ButtonStatus and toggles between Show and Delete. The
            // image is taken from imgList2 at the enum's integer value, so the image order must
            // follow the enum values. Any other Tag value changes nothing, but the call above has
            // already hidden all controls.
            int tagValue = Convert.ToInt32((sender as ToolStripButton).Tag);
            if (tagValue == (int)ButtonStatus.Show)
            {
                (sender as ToolStripButton).Tag = (int)ButtonStatus.Delete;
                (sender as ToolStripButton).Image = imgList2.Images[(int)ButtonStatus.Delete];
                this.TargetTemplates.myTagetsView.isShowControls = true;

            }
            else if (tagValue == (int)ButtonStatus.Delete)
            {
                (sender as ToolStripButton).Tag = (int)ButtonStatus.Show;
                (sender as ToolStripButton).Image = imgList2.Images[(int)ButtonStatus.Show];
                this.TargetTemplates.myTagetsView.isShowControls = false;
            }

        }

        /// <summary>
        /// Loads the grid through getLightingList with argument 2. tabPage5 makes the same call on
        /// its first visit.
        /// </summary>
        private void tsR1_Click(object sender, EventArgs e)
        {
            getLightingList(2);
        }

        /// <summary>
        /// Loads the grid through getLightingList with argument 3. tabPage6 makes the same call on
        /// its first visit.
        /// </summary>
        private void tsD1_Click(object sender, EventArgs e)
        {
            getLightingList(3);
        }
        /// <summary>
        /// Loads a tab's grid only on its first selection. The selected page maps to 1 through 6,
        /// and MyRead2UpFlags at that number minus one records that the load has run. For example,
        /// selecting tabPage4 first calls getMusicDevice and sets flag 3, so later visits reload
        /// nothing.
        /// </summary>
        private void tabDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any page not listed keeps the default of 1, so it checks and sets the first flag.
            int intTmp = 1;
            if (this.tabDevice.SelectedTab == this.tabPage1)
                intTmp = 1;
            else if (this.tabDevice.SelectedTab == this.tabPage2)
                intTmp = 2;
            else if (this.tabDevice.SelectedTab == this.tabPage3)
                intTmp = 3;
            else if (this.tabDevice.SelectedTab == this.tabPage4)
                intTmp = 4;
            else if (this.tabDevice.SelectedTab == this.tabPage5)
                intTmp = 5;
            else if (this.tabDevice.SelectedTab == this.tabPage6)
                intTmp = 6;
            // tabPage3 and unlisted pages have no load call here, but their flag is still set, so
            // later visits skip them too. MyRead2UpFlags must hold at least six entries.
            if (!MyRead2UpFlags[intTmp - 1])
            {
                if (this.tabDevice.SelectedTab == this.tabPage1)
                    getLightingList(1);
                else if (this.tabDevice.SelectedTab == this.tabPage2)
                    getCurtainDevice();
                else if (this.tabDevice.SelectedTab == this.tabPage4)
                    getMusicDevice();
                else if (this.tabDevice.SelectedTab == this.tabPage5)
                    getLightingList(2);
                else if (this.tabDevice.SelectedTab == this.tabPage6)
                    getLightingList(3);
                MyRead2UpFlags[intTmp - 1] = true;
            }
        }
    }
}
