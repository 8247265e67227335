/*
 * Keeps the FPAC1 and FPAC2 settings of one air-conditioner entry, oHotelModule2nd.Acs[iIndex], in
 * step with a set of combo boxes and numeric boxes. The grid dgv is the shared record of which
 * channel rows are taken: row index i stands for channel number i+1, and a gray first cell means
 * some output holds that row while white means it is free. Each DropDown handler rebuilds its
 * combo from the free rows plus the row it already holds. The matching SelectedIndexChanged
 * handler then moves the assignment: it whitens and releases the old row, grays the new one,
 * stores the new number, raises isSaveAcInfo and, for the first 24 channels, also sets
 * Channels[i].ChannelType. Choosing the extra entry read through IniReadValue clears the stored
 * number to 0 instead. Every selection and value handler returns at once while isLoading is true
 * or oHotelModule2nd is null, so the module, iIndex and dgv must be set before the user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class _2ndACUc : UserControl
    {
        /// <summary>
        /// 是否是加载过程中
        /// </summary>
        public bool isLoading;
        /// <summary>
        /// Module whose Acs and Channels lists these handlers edit. While it is null, every
        /// selection and value handler returns at once. The DropDown handlers also read it to find
        /// the row each combo already holds.
        /// </summary>
        public HotelModule2nd oHotelModule2nd;
        /// <summary>
        /// Index into oHotelModule2nd.Acs of the entry this control edits; each handler reads and
        /// writes only Acs[iIndex].
        /// </summary>
        public int iIndex;
        /// <summary>
        /// Channel grid shared by all handlers here. Row i holds channel i+1, and the back color of
        /// its first cell carries the allocation state: gray for taken, white for free. Handlers
        /// match combo text against each row's first cell text, so those texts need to be distinct
        /// for a match to pick the right row.
        /// </summary>
        public DataGridView dgv;

        /// <summary>
        /// Assigns the FPAC1 high-speed output to the row whose text equals the chosen cbHS41 text.
        /// Example: HighWindChannelNo holds 2 and the text of row 4 is chosen. Row 1 turns white
        /// and Channels[1] goes back to type 0, row 4 turns gray, HighWindChannelNo becomes 5 and
        /// Channels[4].ChannelType becomes 3. Any exception is swallowed by the empty catch, so a
        /// move that throws midway stays as far as it got.
        /// </summary>
        private void cbHS41_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips events raised while the control fills its boxes from stored data, so
                // loading does not re-allocate channels.
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                // Linear search for the first row whose first cell text equals the combo text;
                // break stops at that row, so a later row with the same text is never considered.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbHS41.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo <= 48)
                        {
                            // Only a stored number from 1 to 48 whitens its old row, at index
                            // number − 1; a stored 0 stands for no channel held and skips the
                            // release.
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            // Only channel numbers up to 24 touch Channels. A stored number of 1
                            // to 24 resets Channels[0..23] to type 0, which frees that channel.
                            if (oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        // Row index i is stored one-based as channel i+1, which matches the minus
                        // one applied when the number is read back as a row index.
                        oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        // Only the first 24 rows map onto Channels. Rows 24 to 47 change color and
                        // the stored number but leave Channels alone. These handlers write
                        // ChannelType 3 for a taken channel and 0 on release.
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                // Runs after the row search. If the combo shows the entry appended from
                // IniReadValue("APPControlDeviceType", "20000", ""), the output is unassigned: its
                // old row is whitened, its Channels slot is reset for numbers up to 24, and the
                // number is set to 0.
                if (cbHS41.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    // 0 is the value the other handlers treat as no channel. The DropDown handler
                    // then matches no gray row for this combo, and the next selection skips the
                    // release step.
                    oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same move as for cbHS41, applied to FPAC1.MediumWindChannelNo. Example:
        /// MediumWindChannelNo is 30 and the text of row 2 is picked. Row 29 turns white but
        /// Channels is untouched because 30 is above 24; then row 2 turns gray, the number becomes
        /// 3 and Channels[2].ChannelType becomes 3.
        /// </summary>
        private void cbMS41_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                // When no row text equals the combo text, as when the INI entry is chosen, the
                // loop ends without a change and only the check below can act.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbMS41.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            // The Channels reset is nested inside the 1-to-48 test, so a stored 0
                            // never reaches Channels in this branch.
                            if (oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                // The loop and this check can both act in one call if a row text equals the INI
                // entry. The loop claims that row, and this block then releases it and sets the
                // number back to 0.
                if (cbMS41.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves FPAC1.LowWindChannelNo with the same release-then-claim order as cbHS41. The order
        /// matters because the old number is read for the release before it is overwritten.
        /// Reversing the two steps would release the new channel and leave the old row gray.
        /// </summary>
        private void cbLS41_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbLS41.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        // Example: picking row 0 stores 1, the lowest channel number that counts
                        // as assigned.
                        oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                // Clears the low-speed output when the INI entry is chosen. Its old row then reads
                // white and is offered again by every combo's DropDown list, unless its text
                // contains 调光器.
                if (cbLS41.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves FPAC1.ColdValveChannelNo. Valve outputs draw on the same dgv rows and Channels
        /// slots as the fan speeds, so a row grayed here is left out of every other combo's list.
        /// ChannelType 3 is written for a valve just as for a speed.
        /// </summary>
        private void cbColdValve41_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    // The string == operator compares characters exactly, so case or trailing
                    // spaces in either text prevent a match.
                    if (strItem == cbColdValve41.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        // Example: row 23 gives number 24, the highest channel that still writes
                        // Channels[23]; row 24 gives 25 and skips Channels.
                        oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                // IniReadValue is called here and in the DropDown handler with the same arguments.
                // As long as it returns the same string both times, the entry appended to the list
                // is the one recognized here.
                if (cbColdValve41.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves FPAC1.HotValveChannelNo with the same steps as the cold-valve handler. Hot and
        /// cold outputs are kept in separate fields, and the gray marking keeps them from being
        /// offered the same row through the drop-down lists.
        /// </summary>
        private void cbHotValve41_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbHotValve41.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        // i < 24 here matches the number <= 24 test in the release step, since the
                        // stored number is i + 1.
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                if (cbHotValve41.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the numeric box value into FPAC1.SwitchDelay. Convert.ToByte on a decimal rounds
        /// to the nearest whole number, with halves going to even, so 2.5 stores 2 and 3.5 stores
        /// 4. A value outside 0 to 255 throws OverflowException, which the empty catch absorbs,
        /// leaving SwitchDelay and isSaveAcInfo unchanged.
        /// </summary>
        private void numSwitchDelay41_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Acs[iIndex].FPAC1.SwitchDelay = Convert.ToByte(numSwitchDelay41.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same conversion as the switch delay, written into FPAC1.Speeddelay. The byte is written
        /// before isSaveAcInfo is raised, so a failed conversion sets neither.
        /// </summary>
        private void numWindSpeedOnDelay41_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Acs[iIndex].FPAC1.Speeddelay = Convert.ToByte(numWindSpeedOnDelay41.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the cbHS41 list each time it opens, so the list reflects rows other combos have
        /// taken since. A white row is listed unless its text contains 调光器. A gray row is listed
        /// only when it is the row this slot already holds, which keeps the current choice
        /// selectable. Example: with HighWindChannelNo 3 and rows 0 and 2 gray, row 0 is hidden and
        /// row 2 is shown. The INI entry is added last, after all rows.
        /// </summary>
        private void cbHS41_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Clearing first keeps items from earlier openings from piling up.
                cbHS41.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    // System.Drawing.Color equality also compares how the color was made, so only
                    // a back color set to Color.Gray, as these handlers do, counts as taken. The
                    // same ARGB value built with FromArgb compares unequal.
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        // The 调光器 text filter applies only to free rows; a gray row held by this
                        // slot is listed even if its text contains it.
                        if (strItem.Contains("调光器"))
                        {
                            continue;
                        }
                        cbHS41.Items.Add(strItem);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC1.HighWindChannelNo)
                        {
                            cbHS41.Items.Add(strItem);
                        }
                    }
                }
                cbHS41.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// Builds the medium-speed list by the same rules, keyed on MediumWindChannelNo. The lists
        /// differ only in which gray row each keeps, so two combos never both offer the same taken
        /// row, though both can offer the same free row until one claims it.
        /// </summary>
        private void cbMS41_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbMS41.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // A row whose first cell value is null makes ToString throw. The catch then
                    // ends the rebuild with only the items added so far and without the INI entry.
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strItem.Contains("调光器"))
                        {
                            continue;
                        }
                        cbMS41.Items.Add(strItem);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC1.MediumWindChannelNo)
                        {
                            cbMS41.Items.Add(strItem);
                        }
                    }
                }
                cbMS41.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// Same rebuild for the low-speed combo. With LowWindChannelNo 0 no gray row matches, so
        /// only free rows and the INI entry appear.
        /// </summary>
        private void cbLS41_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbLS41.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strItem.Contains("调光器"))
                        {
                            continue;
                        }
                        cbLS41.Items.Add(strItem);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC1.LowWindChannelNo)
                        {
                            cbLS41.Items.Add(strItem);
                        }
                    }
                }
                cbLS41.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// The cold-valve list is not narrowed beyond the speed lists: it applies the same filters,
        /// keyed on ColdValveChannelNo.
        /// </summary>
        private void cbColdValve41_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbColdValve41.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strItem.Contains("调光器"))
                        {
                            continue;
                        }
                        cbColdValve41.Items.Add(strItem);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC1.ColdValveChannelNo)
                        {
                            cbColdValve41.Items.Add(strItem);
                        }
                    }
                }

                cbColdValve41.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// Hot-valve list, keyed on HotValveChannelNo. Opening it changes only its items and no row
        /// colors, so a choice takes effect only when SelectedIndexChanged fires.
        /// </summary>
        private void cbHotValve41_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbHotValve41.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strItem.Contains("调光器"))
                        {
                            continue;
                        }
                        cbHotValve41.Items.Add(strItem);
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC1.HotValveChannelNo)
                        {
                            cbHotValve41.Items.Add(strItem);
                        }
                    }
                }
                cbHotValve41.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// Writes FPAC2.SwitchDelay from numSwitchDelay42, under the same rounding and 0-to-255
        /// limit as the FPAC1 delay.
        /// </summary>
        private void numSwitchDelay42_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Acs[iIndex].FPAC2.SwitchDelay = Convert.ToByte(numSwitchDelay42.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Raises isSaveAcInfo on the same Acs entry as the FPAC1 handlers, so one flag covers
        /// changes to both sets.
        /// </summary>
        private void numWindSpeedOnDelay42_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                // This writes FPAC2.Speeddelay from the value of the fan-start delay control.
                oHotelModule2nd.Acs[iIndex].FPAC2.Speeddelay = Convert.ToByte(numWindSpeedOnDelay42.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// FPAC2 high-speed assignment, using the same dgv rows and Channels slots as the FPAC1
        /// handlers. It releases only the row stored in FPAC2.HighWindChannelNo, so a row held by
        /// an FPAC1 output stays gray.
        /// </summary>
        private void cbHS42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbHS42.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                if (cbHS42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves FPAC2.ColdValveOpenChannelNo. Example: the stored number is 47 and row 10 is
        /// chosen. Row 46 turns white with Channels untouched, since 47 is above 24; row 10 turns
        /// gray, the number becomes 11 and Channels[10].ChannelType becomes 3.
        /// </summary>
        private void cbColdValveOpen42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbColdValveOpen42.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                // For the INI entry the stored number goes to 0, and as with the other slots,
                // Channels is reset only for numbers up to 24.
                if (cbColdValveOpen42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// FPAC2 medium-speed assignment with the release-then-claim steps of cbMS41. Choosing the
        /// text of the row already held whitens and re-grays it in one pass. The number stays the
        /// same, but isSaveAcInfo is still raised and its Channels slot is rewritten to 3.
        /// </summary>
        private void cbMS42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbMS42.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                if (cbMS42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// FPAC2 low-speed assignment. Like every handler here, it finds its row from the combo
        /// text alone and never reads SelectedIndex, so the result depends on the text matching
        /// exactly one row label.
        /// </summary>
        private void cbLS42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strItem = dgv.Rows[i].Cells[0].Value.ToString();
                    if (strItem == cbLS42.Text)
                    {
                        //取消上一个
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        //并选中当前选项
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }

                if (cbLS42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    //取消上一个
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Controls for the FPAC1 set end in 41 and those for FPAC2 end in 42. The handlers above
        /// tie each combo to one ChannelNo field and each numeric box to one delay field.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSwitchDelay41;
        private System.Windows.Forms.NumericUpDown numWindSpeedOnDelay41;
        private System.Windows.Forms.ComboBox cbColdValve41;
        private System.Windows.Forms.ComboBox cbHotValve41;
        private System.Windows.Forms.ComboBox cbLS41;
        private System.Windows.Forms.ComboBox cbMS41;
        private System.Windows.Forms.ComboBox cbHS41;
        /// <summary>
        /// numSwitchDelay42 feeds FPAC2.SwitchDelay. The FPAC2 combos below are read by
        /// cbColdValveOpen42, cbLS42, cbMS42 and cbHS42 SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSwitchDelay42;
        private System.Windows.Forms.ComboBox cbColdValveOpen42;
        private System.Windows.Forms.ComboBox cbLS42;
        private System.Windows.Forms.ComboBox cbMS42;
        private System.Windows.Forms.ComboBox cbHS42;
    }
}
