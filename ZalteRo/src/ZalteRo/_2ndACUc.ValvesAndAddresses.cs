/*
 * Keeps one air-conditioner entry of oHotelModule2nd, the one at iIndex in Acs, in step with the
 * combo boxes and input fields of this control. Channel assignment works through the grid dgv,
 * where a row whose first cell is gray counts as taken. The DropDown handlers build each combo's
 * list from the rows that are not gray, plus the row that combo already holds. The
 * SelectedIndexChanged handlers move the gray mark and store the chosen 1-based channel number,
 * and GetsAcUsed recomputes isSelectded on every channel from the numbers stored in all AC
 * entries. The other handlers copy one value each into the entry, and each successful change sets
 * isSaveAcInfo.
 */
using System;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Resources;
namespace ZalteRo
{
    public partial class _2ndACUc : UserControl
    {
        /// <summary>
        /// Moves the cold valve close assignment of the current FPAC2 entry to the grid row whose
        /// first-cell text equals the combo text. The old row is released and the new row is grayed
        /// and stored. Example: the old number is 30 and the choice is at row index 4. Row 29 turns
        /// white with no channel reset, row 4 turns gray, the stored number becomes 5 and
        /// Channels[4].ChannelType becomes 3.
        /// </summary>
        private void cbColdValveClose42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While isLoading is set the event writes nothing, and with no module there is
                // nothing to write to.
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                // Row index i is the channel number minus one. The first row whose name matches
                // wins, and the loop stops there.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // A first cell with a null Value throws here, and the empty catch ends the
                    // whole handler with nothing further changed.
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();

                    if (strDgvName == cbColdValveClose42.Text)
                    {
                        // 0 means no channel is held, so only a held number from 1 to 48 is used
                        // as a row index to whiten.
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;

                            // Channels 1 to 24 have their ChannelType reset here, the same range
                            // as the assignment below (i < 24), and like the new channel the freed
                            // one gets isSaveChannelValue set.
                            if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo - 1].isSaveChannelValue = true;
                            }
                        }

                        // Gray marks the row as taken. The DropDown handlers leave a gray row out
                        // of every list except the one whose own number points at it.
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        // The stored number is 1-based, so row index i becomes i + 1.
                        oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        // Only rows below index 24 have a Channels entry updated. Type 3 is the
                        // value GetsAcUsed requires before it counts a channel as used.
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;                            
                        }
                        break;
                    }
                }
                // The INI text compared here is the last item each DropDown handler appends, and
                // choosing it releases the held channel. The old row turns white, low channels go
                // back to type 0 and the stored number becomes 0.
                if (cbColdValveClose42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;                        
                    }

                    if (oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo - 1].isSaveChannelValue = true;
                    }

                    // 0 means unassigned. No row index i gives i + 1 == 0, so the DropDown list
                    // then shows no gray row as held.
                    oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same steps as the cold valve close handler, applied to HotValveOpenChannelNo and
        /// cbHotValveOpen42. The row that is released is the one this field held, never one held by
        /// another valve or wind field.
        /// </summary>
        private void cbHotValveOpen42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();

                    if (strDgvName == cbHotValveOpen42.Text)
                    {
                        // Only a held number from 1 to 48 is turned back into a row index to
                        // whiten.
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;

                            if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo - 1].isSaveChannelValue = true;
                            }

                        }

                        // Gray the new row before storing it, so the next DropDown of any combo
                        // leaves it out.
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        // Channels with index 24 and above get only the grid color, with no
                        // ChannelType change.
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }
                // Choosing the appended INI entry clears HotValveOpenChannelNo back to 0 and frees
                // its row and channel.
                if (cbHotValveOpen42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }

                    if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo - 1].isSaveChannelValue = true;
                    }

                    oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same steps for HotValveCloseChannelNo and cbHotValveClose42. The combo text must equal a
        /// grid cell's text exactly for the assignment to move.
        /// </summary>
        private void cbHotValveClose42_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();

                    if (strDgvName == cbHotValveClose42.Text)
                    {
                        // Releasing the previous row first keeps only one gray row per field when
                        // the choice changes.
                        if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;

                            if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo - 1].isSaveChannelValue = true;
                            }

                        }

                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        // Stored as a byte, 1-based, so row index 0 becomes channel 1.
                        oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 3;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }
                // The appended INI entry clears the field to 0 and frees its row.
                if (cbHotValveClose42.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo != 0 && oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    }

                    if (oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo - 1].isSaveChannelValue = true;
                    }

                    oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo = 0;
                    oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the high wind list each time it opens, so it reflects grid colors that any
        /// other combo changed since. A row is offered when it is not gray and its name does not
        /// contain the text 调光器. A gray row is offered only when it is the current
        /// HighWindChannelNo of the FPAC2 entry, and the INI entry goes last. Example: rows 1 and 2
        /// are gray and HighWindChannelNo is 2, so row 1 is left out and row 2 is listed.
        /// </summary>
        private void cbHS42_DropDown(object sender, EventArgs e)
        {
            try
            {

                // Clearing first stops items from piling up across openings.
                cbHS42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    // Gray is the taken mark set by the SelectedIndexChanged handlers.
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbHS42.Items.Add(strDgvName);
                        }

                    }
                    else
                    {
                        // A gray row is listed only when it is this combo's own channel, even if
                        // its name contains the excluded text.
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.HighWindChannelNo)
                        {
                            cbHS42.Items.Add(strDgvName);
                        }
                    }
                }

                // Appended after all rows. The valve SelectedIndexChanged handlers in this file
                // treat this same text as the choice that releases the channel.
                cbHS42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        /// <summary>
        /// Same list rule as the high wind list, keyed on MediumWindChannelNo of the FPAC2 entry.
        /// </summary>
        private void cbMS42_DropDown(object sender, EventArgs e)
        {
            try
            {

                cbMS42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbMS42.Items.Add(strDgvName);
                        }
                    }
                    else
                    {
                        // Keeps the row this field already holds selectable, even though it is
                        // gray.
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.MediumWindChannelNo)
                        {
                            cbMS42.Items.Add(strDgvName);
                        }
                    }
                }

                cbMS42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        /// <summary>
        /// Same list rule, keyed on LowWindChannelNo of the FPAC2 entry.
        /// </summary>
        private void cbLS42_DropDown(object sender, EventArgs e)
        {
            try
            {

                cbLS42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbLS42.Items.Add(strDgvName);
                        }
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.LowWindChannelNo)
                        {
                            cbLS42.Items.Add(strDgvName);
                        }
                    }
                }

                cbLS42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// Same list rule, keyed on ColdValveOpenChannelNo of the FPAC2 entry.
        /// </summary>
        private void cbColdValveOpen42_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbColdValveOpen42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbColdValveOpen42.Items.Add(strDgvName);
                        }
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveOpenChannelNo)
                        {
                            cbColdValveOpen42.Items.Add(strDgvName);
                        }
                    }
                }

                cbColdValveOpen42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        /// <summary>
        /// Feeds cbColdValveClose42. Its SelectedIndexChanged handler maps the chosen text back to
        /// a row by name, so the names listed here must equal the grid's cell text.
        /// </summary>
        private void cbColdValveClose42_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbColdValveClose42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbColdValveClose42.Items.Add(strDgvName);
                        }
                    }
                    else
                    {
                        // Only the row matching ColdValveCloseChannelNo is added back from the
                        // gray rows.
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.ColdValveCloseChannelNo)
                        {
                            cbColdValveClose42.Items.Add(strDgvName);
                        }
                    }
                }

                cbColdValveClose42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        /// <summary>
        /// Same list rule, keyed on HotValveOpenChannelNo, for the handler that stores that number.
        /// </summary>
        private void cbHotValveOpen42_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbHotValveOpen42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbHotValveOpen42.Items.Add(strDgvName);
                        }
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.HotValveOpenChannelNo)
                        {
                            cbHotValveOpen42.Items.Add(strDgvName);
                        }
                    }
                }

                cbHotValveOpen42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        /// <summary>
        /// Same list rule, keyed on HotValveCloseChannelNo, for the handler that stores that
        /// number.
        /// </summary>
        private void cbHotValveClose42_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbHotValveClose42.Items.Clear();

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string strDgvName = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (strDgvName.Contains("调光器"))
                        {
                        }
                        else
                        {
                            cbHotValveClose42.Items.Add(strDgvName);
                        }
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Acs[iIndex].FPAC2.HotValveCloseChannelNo)
                        {
                            cbHotValveClose42.Items.Add(strDgvName);
                        }
                    }
                }

                cbHotValveClose42.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }

        /// <summary>
        /// Recomputes isSelectded on every channel from the channel numbers stored in all AC
        /// entries. The structure read depends on iDeviceSmallType: 1 reads four numbers from
        /// TPAC1, 2 reads five from TPAC2, 3 reads five from FPAC1 and 4 reads seven from FPAC2.
        /// Any other type marks nothing. A channel is flagged only if one with a matching ID exists
        /// and its ChannelType is 3.
        /// </summary>
        private void GetsAcUsed()
        {
            try
            {
                // Flags are cleared first, so channels no longer referenced by any AC end up
                // false.
                foreach (HotelModule2nd.RCU2ndChannel oCh in oHotelModule2nd.Channels)
                {
                    oCh.isSelectded = false;
                }

                // With no AC list or an empty one, every channel stays unflagged.
                if (oHotelModule2nd.Acs != null && oHotelModule2nd.Acs.Count != 0)
                {
                    for (int i = 0; i < oHotelModule2nd.Acs.Count; i++)
                    {
                        HotelModule2nd.ACProperty temp = oHotelModule2nd.Acs[i];
                        HotelModule2nd.RCU2ndChannel temp2 = null;
                        if (temp.iDeviceSmallType == 1)
                        {
                            // Lookup is by channel ID, not by list position as in the handlers. A
                            // stored 0 finds a channel only if one has ID 0, and FirstOrDefault
                            // gives null when none matches.
                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC1.HighWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                // Only type 3, the value the valve handlers give a newly assigned
                                // channel, counts as used.
                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC1.MediumWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC1.LowWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            // TPAC1 holds one number for open and close together.
                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC1.OpenAndCloseChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                        }
                        else if (temp.iDeviceSmallType == 2)
                        {
                            // TPAC2 holds separate open and close numbers besides the three wind
                            // speeds.
                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC2.HighWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC2.MediumWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC2.LowWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC2.OpenChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.TPAC2.CloseChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                        }
                        else if (temp.iDeviceSmallType == 3)
                        {
                            // FPAC1 holds one cold valve and one hot valve number.
                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC1.HighWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC1.MediumWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC1.LowWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC1.ColdValveChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC1.HotValveChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }

                        }
                        else if (temp.iDeviceSmallType == 4)
                        {
                            // FPAC2 holds separate open and close numbers for each valve, four of
                            // which are set by the handlers in this file.
                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.HighWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.MediumWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.LowWindChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.ColdValveCloseChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {
                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.HotValveOpenChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.HotValveCloseChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {
                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                            temp2 = null;

                            temp2 = oHotelModule2nd.Channels.Where(p => p.ID == temp.FPAC2.ColdValveOpenChannelNo).FirstOrDefault();
                            if (temp2 != null)
                            {

                                if (temp2.ChannelType == 3)
                                {
                                    temp2.isSelectded = true;
                                }
                            }
                        }
                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// Stores the remark text on each change. Here the guards sit outside the try, and an
        /// iIndex outside Acs throws inside it and is swallowed, leaving isSaveAcInfo unset.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            if (oHotelModule2nd == null) return;
            try
            {
                oHotelModule2nd.Acs[iIndex].Remark = txtRemark.Text;
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Convert.ToByte on a decimal rounds to the nearest whole number, halves to even, and
        /// throws for values outside 0 to 255. The empty catch then leaves QueryInterval and
        /// isSaveAcInfo as they were.
        /// </summary>
        private void numQuery_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].ExternalAc.QueryInterval = Convert.ToByte(numQuery.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }

        /// <summary>
        /// Same conversion rule as the query interval, with a value outside 0 to 255 leaving acNo
        /// unchanged.
        /// </summary>
        private void NumAC_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].ExternalAc.acNo = Convert.ToByte(NumAC.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }

        /// <summary>
        /// Parses the text on every change, so partial or empty input ends in the catch. Typing 2,
        /// 5, 6 stores 2, then 25, then "256" overflows a byte and 25 stays stored. An empty box
        /// raises a FormatException and the old value stays too, and isSaveAcInfo is set only when
        /// parsing succeeds.
        /// </summary>
        private void txtHvacSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].ExternalAc.subnetID = Convert.ToByte(txtHvacSub.Text);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }

        }

        /// <summary>
        /// Same parsing rule as the subnet field. Text that is empty, not a number or above 255
        /// leaves deviceID as it was.
        /// </summary>
        private void txtHvacDev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].ExternalAc.deviceID = Convert.ToByte(txtHvacDev.Text);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }

        /// <summary>
        /// The iRACC address is stored in its own structure, apart from ExternalAc, with the same
        /// byte parsing rule.
        /// </summary>
        private void tbIRACCSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].iRACC.subnetID = Convert.ToByte(tbIRACCSub.Text);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }

        /// <summary>
        /// Same parsing rule, and invalid text leaves iRACC.deviceID unchanged.
        /// </summary>
        private void tbIRACCDev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].iRACC.deviceID = Convert.ToByte(tbIRACCDev.Text);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }

        /// <summary>
        /// Rounded and range-checked like the other numeric boxes before being stored as the iRACC
        /// unit number.
        /// </summary>
        private void numIRACCAcNo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Acs[iIndex].iRACC.acNo = Convert.ToByte(numIRACCAcNo.Value);
                oHotelModule2nd.Acs[iIndex].isSaveAcInfo = true;
            }
            catch { }
        }
    }
}
