/*
 * A WinForms control that shows and edits four fans held in a HotelModule2nd. On load it finds
 * each fan by ID 1 to 4 and fills that fan's block of controls, with isLoad raised so the change
 * handlers write nothing back. After that, each edit control's Tag (1 to 4) tells one shared
 * handler which entry of Fans to update, and the handler sets that fan's isSaveFanInfo. Channel
 * choice runs through the shared DataGridView: a gray column-0 cell marks a channel as taken, the
 * DropDown handlers build each list from those marks, and the SelectedIndexChanged handler moves
 * the mark and sets ChannelType in Channels for the first 24 channels. The show buttons fold each
 * fan's detail panel open or shut.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace ZalteRo
{
    /// <summary>
    /// JT 风机模块
    /// </summary>
    public class _2ndFanUc : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Source of Fans and Channels for every handler, set once by the constructor. The change
        /// handlers return early when it is null. Load does no null check and relies on its catch
        /// instead.
        /// </summary>
        public HotelModule2nd oHotelModule2nd;
        /// <summary>
        /// Shared channel grid. Row i stands for channel i + 1, the text in column 0 is the name
        /// offered in the lists, and that cell's background color is the taken mark.
        /// </summary>
        public DataGridView dgv;
        /// <summary>
        /// True only while Load is copying fan data into the controls. Every handler that writes to
        /// Fans returns at once while it is set. The DropDown and show-button handlers do not check
        /// it because they change no fan.
        /// </summary>
        public bool isLoad = false;

        /// <summary>
        /// Owns imageList2, and is released in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds image 0 and image 1, which the show buttons switch between to mark a folded or an
        /// open detail panel.
        /// </summary>
        private ImageList imageList2;
        /// <summary>
        /// Detail panel for fan 1, hidden at start. Each pnlFanN2 holds the channel, cycle, loop
        /// and UV controls for fan N, and only btnShowN toggles it.
        /// </summary>
        private Panel pnlFan12;
        /// <summary>
        /// Header row for fan 1, holding the fan label, the remark box and the show button. It
        /// stays visible at all times.
        /// </summary>
        private Panel pnlFan11;
        public Button btnShow1;
        private Panel pnlRemark;
        private Label lbRemark;
        private TextBox txtRemark1;
        private Panel pnlLable;
        public Label lblNo;
        private Panel pnlFan22;
        private Panel pnlFan21;
        public Button btnShow2;
        private Panel panel4;
        private Label label8;
        private TextBox txtRemark2;
        private Panel panel6;
        public Label label9;
        private Panel pnlFan32;
        private Panel pnlFan31;
        public Button btnShow3;
        private Panel panel10;
        private Label label17;
        private TextBox txtRemark3;
        private Panel panel12;
        public Label label18;
        private Panel pnlFan42;
        private ComboBox cbChannel4;
        private Label label21;
        private NumericUpDown numLoopControls4;
        private Label label22;
        private NumericUpDown numCycleTime4;
        private Label label23;
        private NumericUpDown numCycleOffTime4;
        private Label label25;
        private Panel pnlFan41;
        public Button btnShow4;
        private Panel panel16;
        private Label label27;
        private TextBox txtRemark4;
        private Panel panel18;
        public Label label28;
        /// <summary>
        /// UV number for fan 1, from 0 to 255, written to Fans[0].UVNo by numUVNo1_ValueChanged.
        /// </summary>
        private NumericUpDown numUVNo1;
        private Label label1;
        private ComboBox cbChannel1;
        private Label label19;
        private NumericUpDown numLoopControls1;
        private Label label24;
        private NumericUpDown numCycleTime1;
        private Label label29;
        private NumericUpDown numCycleOffTime1;
        private Label label30;
        private NumericUpDown numUVNo2;
        private Label label2;
        private ComboBox cbChannel2;
        private Label label4;
        private NumericUpDown numLoopControls2;
        private Label label5;
        private NumericUpDown numCycleTime2;
        private Label label6;
        private NumericUpDown numCycleOffTime2;
        private Label label7;
        private NumericUpDown numUVNo3;
        private Label label11;
        private ComboBox cbChannel3;
        private Label label13;
        private NumericUpDown numLoopControls3;
        private Label label14;
        private NumericUpDown numCycleTime3;
        private Label label15;
        private NumericUpDown numCycleOffTime3;
        private Label label16;
        private NumericUpDown numUVNo4;
        private Label label26;
        private Label label3;
        private Label label10;
        private Label label12;
        private Label label20;

        /// <summary>
        /// First 建构函式 初始化
        /// </summary>
        /// <param name="temp"></param>
        public _2ndFanUc(HotelModule2nd temp, DataGridView tempdgv)
        {
            // Both references are stored before the designer code runs, because the Load handler
            // and every change handler read them. The grid is shared with other pages and is
            // changed here by recoloring cells.
            oHotelModule2nd = temp;
            dgv = tempdgv;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the fan settings when the control is loaded.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void _2ndFanUc_Load(object sender, EventArgs e)
        {
            // One try covers all four fans, so a throw at any fan stops the fill for every fan
            // after it.
            try
            {

                // Filling the controls is skipped when there are no fans. A fan ID from 1 to 4
                // with no matching entry keeps its controls at their designer defaults.
                if (oHotelModule2nd.Fans != null && oHotelModule2nd.Fans.Count != 0)
                {
                    // Raised before any control is filled, so the ValueChanged and TextChanged
                    // handlers return at once and do not write back to the fans or set
                    // isSaveFanInfo while values are only being shown.
                    isLoad = true;
                    // This runs while isLoad is already true, so any change events it raises on
                    // these controls are ignored as well.
                    LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                    // Fans are matched by their ID here rather than by their place in the list, so
                    // Load shows the right fan even when the change handlers, which index by
                    // position, would not. Fans with IDs outside 1 to 4 are never shown.
                    foreach (var temp in Enumerable.Range(1, 4))
                    {
                        // If two fans share an ID the first one is shown. A missing ID gives null,
                        // and that fan is skipped.
                        var oFanProperty = (from p in oHotelModule2nd.Fans
                                            where p.ID == temp
                                            select p).FirstOrDefault();
                        if (oFanProperty != null)
                        {
                            if (temp == 1)
                            {
                                // MaxLength 20 limits only what the user types, so a longer stored
                                // remark is shown in full.
                                txtRemark1.Text = oFanProperty.Remark;
                                // Setting a value outside 0 to 255 throws
                                // ArgumentOutOfRangeException, which ends the whole fill at this
                                // fan.
                                numCycleTime1.Value = oFanProperty.CycleOpenTime;
                                numCycleOffTime1.Value = oFanProperty.CycleCloseTime;
                                // Per the label beside this box, a stored 0 means the cycle
                                // repeats without limit.
                                numLoopControls1.Value = oFanProperty.bytLoopControls;
                                if (oFanProperty.Enable)
                                {
                                    // FanChannelNo is 1-based and the grid is 0-based, so channel
                                    // 7 is row 6. Any value outside 1 to 48, including 0, shows
                                    // the "no channel" text and leaves the grid untouched.
                                    if (oFanProperty.FanChannelNo >= 1 &&
                                        oFanProperty.FanChannelNo <= 48)
                                    {
                                        // The grid must have at least FanChannelNo rows, each with
                                        // a value in column 0. Otherwise this throws and the catch
                                        // ends the fill early.
                                        cbChannel1.Text = dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Value.ToString();
                                        // Load only adds gray marks and never turns a cell white,
                                        // so any marks already on the shared grid are kept.
                                        dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                                    }
                                    else
                                    {
                                        // This INI value is the same text the change handler
                                        // compares against to clear a fan's channel, so both
                                        // places must read the same key.
                                        this.cbChannel1.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                    }
                                }
                                else
                                {
                                    this.cbChannel1.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                }
                                // UVNo is shown whether or not the fan is enabled, but only if
                                // none of the lines above it threw.
                                this.numUVNo1.Value = oFanProperty.UVNo;
                            }
                            else if (temp == 2)
                            {
                                // Fans 2 to 4 repeat the fan 1 steps with their own controls.
                                txtRemark2.Text = oFanProperty.Remark;
                                numCycleTime2.Value = oFanProperty.CycleOpenTime;
                                numCycleOffTime2.Value = oFanProperty.CycleCloseTime;
                                numLoopControls2.Value = oFanProperty.bytLoopControls;
                                if (oFanProperty.Enable)
                                {
                                    if (oFanProperty.FanChannelNo >= 1 &&
                                        oFanProperty.FanChannelNo <= 48)
                                    {
                                        cbChannel2.Text = dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Value.ToString();
                                        dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                                    }
                                    else
                                    {
                                        this.cbChannel2.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                    }
                                }
                                else
                                {
                                    this.cbChannel2.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                }
                                this.numUVNo2.Value = oFanProperty.UVNo;
                            }
                            else if (temp == 3)
                            {
                                txtRemark3.Text = oFanProperty.Remark;
                                numCycleTime3.Value = oFanProperty.CycleOpenTime;
                                numCycleOffTime3.Value = oFanProperty.CycleCloseTime;
                                numLoopControls3.Value = oFanProperty.bytLoopControls;
                                if (oFanProperty.Enable)
                                {
                                    if (oFanProperty.FanChannelNo >= 1 &&
                                        oFanProperty.FanChannelNo <= 48)
                                    {
                                        cbChannel3.Text = dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Value.ToString();
                                        dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                                    }
                                    else
                                    {
                                        this.cbChannel3.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                    }
                                }
                                else
                                {
                                    this.cbChannel3.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                }
                                this.numUVNo3.Value = oFanProperty.UVNo;
                            }
                            else if (temp == 4)
                            {
                                txtRemark4.Text = oFanProperty.Remark;
                                numCycleTime4.Value = oFanProperty.CycleOpenTime;
                                numCycleOffTime4.Value = oFanProperty.CycleCloseTime;
                                numLoopControls4.Value = oFanProperty.bytLoopControls;
                                if (oFanProperty.Enable)
                                {
                                    if (oFanProperty.FanChannelNo >= 1 &&
                                        oFanProperty.FanChannelNo <= 48)
                                    {
                                        cbChannel4.Text = dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Value.ToString();
                                        dgv.Rows[oFanProperty.FanChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                                    }
                                    else
                                    {
                                        this.cbChannel4.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                    }
                                }
                                else
                                {
                                    this.cbChannel4.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");

                                }
                                this.numUVNo4.Value = oFanProperty.UVNo;
                            }
                        }
                    }
                    // When Fans is null or empty the flag was never raised, so there is nothing to
                    // clear.
                    isLoad = false;
                }
            }
            catch
            {
                // A failed fill still clears the flag, otherwise every later edit by the user
                // would be ignored. Fans filled before the failure keep their shown values and the
                // rest stay at their defaults.
                isLoad = false;
            }
        }

        #region 1~4 show/hide button
        /// <summary>
        /// The btn show_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnShow1_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves all four show buttons. Each button's Tag picks its panel.
                var oBtn = (sender as Button);
                // A Tag outside 1 to 4 matches no branch and does nothing. A non-numeric Tag
                // throws, and the empty catch swallows it.
                var index = Convert.ToInt16(oBtn.Tag);

                if (index == 1)
                {
                    // ImageIndex 0 means the detail panel is hidden and 1 means it is shown. The
                    // Tag picks which of the four detail panels to toggle.
                    if ((sender as Button).ImageIndex == 0)
                    {
                        (sender as Button).ImageIndex = 1;
                        // The panels are docked to the top, so opening a detail panel pushes the
                        // header rows below it downward.
                        pnlFan12.Visible = true;
                    }
                    else
                    {
                        (sender as Button).ImageIndex = 0;
                        pnlFan12.Visible = false;
                    }
                }
                else if (index == 2)
                {
                    if ((sender as Button).ImageIndex == 0)
                    {
                        (sender as Button).ImageIndex = 1;
                        pnlFan22.Visible = true;
                    }
                    else
                    {
                        (sender as Button).ImageIndex = 0;
                        pnlFan22.Visible = false;
                    }
                }
                else if (index == 3)
                {
                    if ((sender as Button).ImageIndex == 0)
                    {
                        (sender as Button).ImageIndex = 1;
                        pnlFan32.Visible = true;
                    }
                    else
                    {
                        (sender as Button).ImageIndex = 0;
                        pnlFan32.Visible = false;
                    }
                }
                else if (index == 4)
                {
                    if ((sender as Button).ImageIndex == 0)
                    {
                        (sender as Button).ImageIndex = 1;
                        pnlFan42.Visible = true;
                    }
                    else
                    {
                        (sender as Button).ImageIndex = 0;
                        pnlFan42.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region (1~4)
        private void chbEnable1_CheckedChanged(object sender, EventArgs e)
        {
            // Load fills the controls under isLoad, so this return keeps a shown value from being
            // written back and flagged as changed.
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                // The four fans share each handler, and the control's Tag "1" to "4" picks the
                // fan. Fans[n - 1] is taken to be fan n, so Fans must hold the fans in ID order
                // from the first slot on.
                int iIndex = Convert.ToInt16((sender as CheckBox).Tag);
                // This is attached to no control here; it only changes the fan when a CheckBox
                // with a numeric Tag is wired to it.
                this.oHotelModule2nd.Fans[iIndex - 1].Enable = (sender as CheckBox).Checked;
                this.oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the four remark boxes. It fires on every keystroke, so the fan's Remark
        /// follows the text one character at a time.
        /// </summary>
        private void txtRemark1_TextChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                // If Fans has fewer entries than the Tag number, the index throws and the edit is
                // dropped without notice.
                int iIndex = Convert.ToInt16((sender as TextBox).Tag);
                this.oHotelModule2nd.Fans[iIndex - 1].Remark = (sender as TextBox).Text;
                this.oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the four cycle-time boxes through their Tags.
        /// </summary>
        private void numCycleTime1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                int iIndex = Convert.ToInt16((sender as NumericUpDown).Tag);
                // NumericUpDown Maximum is 255 and Minimum is 0, so the value always fits a byte.
                // An OverflowException would be caught, and the fan would then stay unchanged and
                // unflagged.
                this.oHotelModule2nd.Fans[iIndex - 1].CycleOpenTime = Convert.ToByte((sender as NumericUpDown).Value);
                this.oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the four cycle-off-time boxes. It stores the value in CycleCloseTime in the
        /// same way.
        /// </summary>
        private void numCycleOffTime1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                int iIndex = Convert.ToInt16((sender as NumericUpDown).Tag);
                this.oHotelModule2nd.Fans[iIndex - 1].CycleCloseTime = Convert.ToByte((sender as NumericUpDown).Value);
                this.oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the four loop-count boxes. Per the label beside each box, 0 means the cycle
        /// repeats without limit.
        /// </summary>
        private void numLoopControls1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                int iIndex = Convert.ToInt16((sender as NumericUpDown).Tag);
                this.oHotelModule2nd.Fans[iIndex - 1].bytLoopControls = Convert.ToByte((sender as NumericUpDown).Value);
                this.oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the four channel lists through their Tags. It reads the combo's Text rather
        /// than its selected item, so the entries must be the grid texts that the DropDown handler
        /// put there.
        /// </summary>
        private void cbChannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                int iIndex = Convert.ToInt16((sender as ComboBox).Tag);
                // The chosen row is found by matching display text, so if two rows share a text
                // the first one wins. Text matching no row leaves the fan's channel as it was,
                // unless it is the "no channel" entry.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // A null cell in column 0 throws here, and the whole change is dropped before
                    // anything is marked.
                    var value = dgv.Rows[i].Cells[0].Value.ToString();
                    if (value == (sender as ComboBox).Text)
                    {
                        // The old channel is released before the new one is marked: its grid cell
                        // goes back to white and, for channels 1 to 24, its ChannelType to 0x00.
                        // If the same channel is chosen again, it is released and then marked
                        // again straight away.
                        if (oHotelModule2nd.Fans[iIndex - 1].FanChannelNo != 0 &&
                             oHotelModule2nd.Fans[iIndex - 1].FanChannelNo <= 48)
                        {
                            // Channel numbers up to 48 are taken to have a grid row. A shorter
                            // grid throws here, after the loop has already matched a row.
                            dgv.Rows[oHotelModule2nd.Fans[iIndex - 1].FanChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Fans[iIndex - 1].FanChannelNo <= 24)
                            {
                                // Channels must hold at least 24 entries, in channel order
                                // starting at index 0.
                                oHotelModule2nd.Channels[oHotelModule2nd.Fans[iIndex - 1].FanChannelNo - 1].ChannelType = 0x00;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fans[iIndex - 1].FanChannelNo - 1].isSaveChannelValue = true;
                            }
                        }

                        // A gray cell in column 0 is the only shared sign that a channel is taken.
                        // The DropDown handlers of every fan read it to leave that channel out of
                        // their lists.
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        // The stored channel number is one more than the grid row index, for
                        // example row 0 becomes channel 1.
                        oHotelModule2nd.Fans[iIndex - 1].FanChannelNo = (byte)(i + 1);
                        oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;

                        // Only the first 24 grid rows have an entry in Channels. Row index i
                        // stands for channel i + 1, so for example row 5 sets Channels[5], which
                        // is channel 6, to type 0x05.
                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 0x05;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }

                        // Picking any grid channel enables the fan, so Enable follows the channel
                        // choice rather than a separate switch.
                        oHotelModule2nd.Fans[iIndex - 1].Enable = true;
                        break;
                    }
                }
                // This is checked after the loop, so choosing the "no channel" entry from the INI
                // file always leaves the fan with channel 0 and disabled, whatever the loop did.
                if ((sender as ComboBox).Text ==
                    CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    // For example, when a fan on channel 30 picks the "no channel" entry, row 29
                    // turns white, Channels is left alone because 30 is above 24, and the fan ends
                    // up with channel 0.
                    if (oHotelModule2nd.Fans[iIndex - 1].FanChannelNo != 0 &&
                         oHotelModule2nd.Fans[iIndex - 1].FanChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fans[iIndex - 1].FanChannelNo - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                        if (oHotelModule2nd.Fans[iIndex - 1].FanChannelNo <= 24)
                        {
                            oHotelModule2nd.Channels[oHotelModule2nd.Fans[iIndex - 1].FanChannelNo - 1].ChannelType = 0x00;
                            oHotelModule2nd.Channels[oHotelModule2nd.Fans[iIndex - 1].FanChannelNo - 1].isSaveChannelValue = true;
                        }
                    }
                    oHotelModule2nd.Fans[iIndex - 1].FanChannelNo = 0;
                    oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
                    oHotelModule2nd.Fans[iIndex - 1].Enable = false;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// All flags are cleared first, so a channel no longer used by any fan loses its mark. A
        /// channel is marked only when its ID equals a fan's FanChannelNo and its type is 0x05, so
        /// unassigned fans (channel 0) mark nothing unless a channel has ID 0.
        /// </summary>
        private void GetsFansUsed()
        {
            try
            {
                // A null Channels list throws here, and the catch then leaves every flag as it
                // was.
                foreach (var temp in oHotelModule2nd.Channels)
                {
                    temp.isSelectded = false;
                }
                if (oHotelModule2nd.Fans != null && oHotelModule2nd.Fans.Count != 0)
                {
                    for (int i = 0; i < oHotelModule2nd.Fans.Count; i++)
                    {
                        var tt = oHotelModule2nd.Fans[i];
                        HotelModule2nd.RCU2ndChannel oChannel = null;

                        // Channels are matched by ID, not by position. If two channels share an
                        // ID, only the first can be marked.
                        oChannel = (from p in oHotelModule2nd.Channels
                                    where p.ID == tt.FanChannelNo
                                    select p).FirstOrDefault();

                        if (oChannel != null)
                        {
                            // For example, a fan on channel 6 whose Channels entry with ID 6 has
                            // type 0x05, as the change handler sets it, gets that entry marked.
                            // Any other type leaves the entry unmarked.
                            if (oChannel.ChannelType == 0x05)
                            {
                                oChannel.isSelectded = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// The list is built only when it opens, so the two items the designer adds are replaced
        /// the first time. This handler changes no fan and so ignores isLoad.
        /// </summary>
        private void cbChannel1_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt on every open, so it reflects gray marks set by the other
                // fans since it was last opened. The first entry is always the "no channel" text.
                cbChannel1.Items.Clear();
                this.cbChannel1.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // A null cell in column 0 throws here, and the list is left with only the
                    // entries added so far.
                    var value = dgv.Rows[i].Cells[0].Value.ToString();

                    // Free rows are offered unless their text contains 调光器. A gray row is offered
                    // only when it is this fan's own channel, so the current choice stays
                    // selectable while channels taken by other fans do not appear.
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (value.Contains("调光器"))
                        { }
                        else
                        {
                            this.cbChannel1.Items.Add(value);
                        }
                    }
                    else
                    {
                        // Fans[0] is fan 1 only under the same ID-order rule the change handlers
                        // rely on.
                        if (i + 1 == oHotelModule2nd.Fans[0].FanChannelNo)
                        {
                            this.cbChannel1.Items.Add(value);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same list building as for fan 1, except that the gray row kept in the list is the
        /// channel of Fans[1].
        /// </summary>
        private void cbChannel2_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbChannel2.Items.Clear();
                this.cbChannel2.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    var value = dgv.Rows[i].Cells[0].Value.ToString();

                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (value.Contains("调光器"))
                        { }
                        else
                        {
                            this.cbChannel2.Items.Add(value);
                        }
                    }
                    else
                    {
                        // If Fans has fewer than two entries, this throws at the first gray row,
                        // and the rest of the list is not built.
                        if (i + 1 == oHotelModule2nd.Fans[1].FanChannelNo)
                        {
                            this.cbChannel2.Items.Add(value);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same list building as for fan 1, using Fans[2] for the channel kept in the list.
        /// </summary>
        private void cbChannel3_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbChannel3.Items.Clear();
                this.cbChannel3.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    var value = dgv.Rows[i].Cells[0].Value.ToString();

                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (value.Contains("调光器"))
                        { }
                        else
                        {
                            this.cbChannel3.Items.Add(value);
                        }
                    }
                    else
                    {
                        // If Fans has fewer than three entries, this throws at the first gray row
                        // and cuts the list short.
                        if (i + 1 == oHotelModule2nd.Fans[2].FanChannelNo)
                        {
                            this.cbChannel3.Items.Add(value);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same list building as for fan 1, using Fans[3] for the channel kept in the list.
        /// </summary>
        private void cbChannel4_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbChannel4.Items.Clear();
                this.cbChannel4.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    var value = dgv.Rows[i].Cells[0].Value.ToString();

                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (value.Contains("调光器"))
                        { }
                        else
                        {
                            this.cbChannel4.Items.Add(value);
                        }
                    }
                    else
                    {
                        // If Fans has fewer than four entries, this throws at the first gray row
                        // and cuts the list short.
                        if (i + 1 == oHotelModule2nd.Fans[3].FanChannelNo)
                        {
                            this.cbChannel4.Items.Add(value);
                        }
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Shared by the four UV number boxes through their Tags. It follows the same isLoad, null
        /// and index rules as the other value handlers.
        /// </summary>
        private void numUVNo1_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (oHotelModule2nd == null) return;
            try
            {
                int iIndex = Convert.ToInt16((sender as NumericUpDown).Tag);
                // The box's range of 0 to 255 keeps this conversion inside a byte.
                this.oHotelModule2nd.Fans[iIndex - 1].UVNo = Convert.ToByte((sender as NumericUpDown).Value);
                this.oHotelModule2nd.Fans[iIndex - 1].isSaveFanInfo = true;
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer-made components container is released here. The fan module and the
            // grid belong to the caller and are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes the child controls that InitializeComponent added.
            base.Dispose(disposing);
        }

        #region Designer layout
        /// <summary>
        /// Builds the layout: four header panels and four detail panels, all docked to the top.
        /// They are added from fan 4's detail panel up to fan 1's header, so the fan 1 header lands
        /// at the top, as the Location values also show. Every detail panel starts hidden, every
        /// number box runs from 0 to 255, and every edit control carries its fan number as a Tag
        /// string for the shared handlers. Each channel list starts with two items that its
        /// DropDown handler clears.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_2ndFanUc));
            this.imageList2 = new ImageList(this.components);
            this.pnlFan12 = new Panel();
            this.numUVNo1 = new NumericUpDown();
            this.label1 = new Label();
            this.cbChannel1 = new ComboBox();
            this.label19 = new Label();
            this.numLoopControls1 = new NumericUpDown();
            this.label24 = new Label();
            this.numCycleTime1 = new NumericUpDown();
            this.label29 = new Label();
            this.numCycleOffTime1 = new NumericUpDown();
            this.label30 = new Label();
            this.pnlFan11 = new Panel();
            this.btnShow1 = new Button();
            this.pnlRemark = new Panel();
            this.lbRemark = new Label();
            this.txtRemark1 = new TextBox();
            this.pnlLable = new Panel();
            this.lblNo = new Label();
            this.pnlFan22 = new Panel();
            this.numUVNo2 = new NumericUpDown();
            this.label2 = new Label();
            this.cbChannel2 = new ComboBox();
            this.label4 = new Label();
            this.numLoopControls2 = new NumericUpDown();
            this.label5 = new Label();
            this.numCycleTime2 = new NumericUpDown();
            this.label6 = new Label();
            this.numCycleOffTime2 = new NumericUpDown();
            this.label7 = new Label();
            this.pnlFan21 = new Panel();
            this.btnShow2 = new Button();
            this.panel4 = new Panel();
            this.label8 = new Label();
            this.txtRemark2 = new TextBox();
            this.panel6 = new Panel();
            this.label9 = new Label();
            this.pnlFan32 = new Panel();
            this.numUVNo3 = new NumericUpDown();
            this.label11 = new Label();
            this.cbChannel3 = new ComboBox();
            this.label13 = new Label();
            this.numLoopControls3 = new NumericUpDown();
            this.label14 = new Label();
            this.numCycleTime3 = new NumericUpDown();
            this.label15 = new Label();
            this.numCycleOffTime3 = new NumericUpDown();
            this.label16 = new Label();
            this.pnlFan31 = new Panel();
            this.btnShow3 = new Button();
            this.panel10 = new Panel();
            this.label17 = new Label();
            this.txtRemark3 = new TextBox();
            this.panel12 = new Panel();
            this.label18 = new Label();
            this.pnlFan42 = new Panel();
            this.numUVNo4 = new NumericUpDown();
            this.label26 = new Label();
            this.cbChannel4 = new ComboBox();
            this.label21 = new Label();
            this.numLoopControls4 = new NumericUpDown();
            this.label22 = new Label();
            this.numCycleTime4 = new NumericUpDown();
            this.label23 = new Label();
            this.numCycleOffTime4 = new NumericUpDown();
            this.label25 = new Label();
            this.pnlFan41 = new Panel();
            this.btnShow4 = new Button();
            this.panel16 = new Panel();
            this.label27 = new Label();
            this.txtRemark4 = new TextBox();
            this.panel18 = new Panel();
            this.label28 = new Label();
            this.label3 = new Label();
            this.label10 = new Label();
            this.label12 = new Label();
            this.label20 = new Label();
            this.pnlFan12.SuspendLayout();
            ((ISupportInitialize)(this.numUVNo1)).BeginInit();
            ((ISupportInitialize)(this.numLoopControls1)).BeginInit();
            ((ISupportInitialize)(this.numCycleTime1)).BeginInit();
            ((ISupportInitialize)(this.numCycleOffTime1)).BeginInit();
            this.pnlFan11.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlLable.SuspendLayout();
            this.pnlFan22.SuspendLayout();
            ((ISupportInitialize)(this.numUVNo2)).BeginInit();
            ((ISupportInitialize)(this.numLoopControls2)).BeginInit();
            ((ISupportInitialize)(this.numCycleTime2)).BeginInit();
            ((ISupportInitialize)(this.numCycleOffTime2)).BeginInit();
            this.pnlFan21.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlFan32.SuspendLayout();
            ((ISupportInitialize)(this.numUVNo3)).BeginInit();
            ((ISupportInitialize)(this.numLoopControls3)).BeginInit();
            ((ISupportInitialize)(this.numCycleTime3)).BeginInit();
            ((ISupportInitialize)(this.numCycleOffTime3)).BeginInit();
            this.pnlFan31.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel12.SuspendLayout();
            this.pnlFan42.SuspendLayout();
            ((ISupportInitialize)(this.numUVNo4)).BeginInit();
            ((ISupportInitialize)(this.numLoopControls4)).BeginInit();
            ((ISupportInitialize)(this.numCycleTime4)).BeginInit();
            ((ISupportInitialize)(this.numCycleOffTime4)).BeginInit();
            this.pnlFan41.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "1");
            this.imageList2.Images.SetKeyName(1, "2");
            // 
            // pnlFan12
            // 
            this.pnlFan12.Controls.Add(this.label3);
            this.pnlFan12.Controls.Add(this.numUVNo1);
            this.pnlFan12.Controls.Add(this.label1);
            this.pnlFan12.Controls.Add(this.cbChannel1);
            this.pnlFan12.Controls.Add(this.label19);
            this.pnlFan12.Controls.Add(this.numLoopControls1);
            this.pnlFan12.Controls.Add(this.label24);
            this.pnlFan12.Controls.Add(this.numCycleTime1);
            this.pnlFan12.Controls.Add(this.label29);
            this.pnlFan12.Controls.Add(this.numCycleOffTime1);
            this.pnlFan12.Controls.Add(this.label30);
            this.pnlFan12.Dock = DockStyle.Top;
            this.pnlFan12.Location = new Point(0, 33);
            this.pnlFan12.Name = "pnlFan12";
            this.pnlFan12.Size = new Size(799, 82);
            this.pnlFan12.TabIndex = 5;
            this.pnlFan12.Visible = false;
            // 
            // numUVNo1
            // 
            this.numUVNo1.Location = new Point(614, 46);
            this.numUVNo1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUVNo1.Name = "numUVNo1";
            this.numUVNo1.Size = new Size(60, 24);
            this.numUVNo1.TabIndex = 164;
            this.numUVNo1.Tag = "1";
            this.numUVNo1.ValueChanged += new EventHandler(this.numUVNo1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(459, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 17);
            this.label1.TabIndex = 163;
            this.label1.Text = "UV No.:";
            // 
            // cbChannel1
            // 
            this.cbChannel1.Font = new Font("Calibri", 10F);
            this.cbChannel1.FormattingEnabled = true;
            this.cbChannel1.Items.AddRange(new object[] { "C", "F" });
            this.cbChannel1.Location = new Point(150, 9);
            this.cbChannel1.Name = "cbChannel1";
            this.cbChannel1.Size = new Size(79, 23);
            this.cbChannel1.TabIndex = 161;
            this.cbChannel1.Tag = "1";
            this.cbChannel1.DropDown += new EventHandler(this.cbChannel1_DropDown);
            this.cbChannel1.SelectedIndexChanged += new EventHandler(this.cbChannel1_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(69, 12);
            this.label19.Name = "label19";
            this.label19.Size = new Size(76, 17);
            this.label19.TabIndex = 160;
            this.label19.Text = "Channel No:";
            // 
            // numLoopControls1
            // 
            this.numLoopControls1.Location = new Point(238, 44);
            this.numLoopControls1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLoopControls1.Name = "numLoopControls1";
            this.numLoopControls1.Size = new Size(60, 24);
            this.numLoopControls1.TabIndex = 159;
            this.numLoopControls1.Tag = "1";
            this.numLoopControls1.ValueChanged += new EventHandler(this.numLoopControls1_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(71, 46);
            this.label24.Name = "label24";
            this.label24.Size = new Size(147, 17);
            this.label24.TabIndex = 158;
            this.label24.Text = "Number of loop controls:";
            // 
            // numCycleTime1
            // 
            this.numCycleTime1.Location = new Point(382, 10);
            this.numCycleTime1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleTime1.Name = "numCycleTime1";
            this.numCycleTime1.Size = new Size(60, 24);
            this.numCycleTime1.TabIndex = 157;
            this.numCycleTime1.Tag = "1";
            this.numCycleTime1.ValueChanged += new EventHandler(this.numCycleTime1_ValueChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(235, 12);
            this.label29.Name = "label29";
            this.label29.Size = new Size(99, 17);
            this.label29.TabIndex = 156;
            this.label29.Text = "Cycle time(min):";
            // 
            // numCycleOffTime1
            // 
            this.numCycleOffTime1.Location = new Point(614, 10);
            this.numCycleOffTime1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleOffTime1.Name = "numCycleOffTime1";
            this.numCycleOffTime1.Size = new Size(60, 24);
            this.numCycleOffTime1.TabIndex = 155;
            this.numCycleOffTime1.Tag = "1";
            this.numCycleOffTime1.ValueChanged += new EventHandler(this.numCycleOffTime1_ValueChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(459, 12);
            this.label30.Name = "label30";
            this.label30.Size = new Size(117, 17);
            this.label30.TabIndex = 154;
            this.label30.Text = "Cycle off time(min):";
            // 
            // pnlFan11
            // 
            this.pnlFan11.Controls.Add(this.btnShow1);
            this.pnlFan11.Controls.Add(this.pnlRemark);
            this.pnlFan11.Controls.Add(this.pnlLable);
            this.pnlFan11.Dock = DockStyle.Top;
            this.pnlFan11.Location = new Point(0, 0);
            this.pnlFan11.Name = "pnlFan11";
            this.pnlFan11.Size = new Size(799, 33);
            this.pnlFan11.TabIndex = 4;
            // 
            // btnShow1
            // 
            this.btnShow1.Dock = DockStyle.Right;
            this.btnShow1.FlatAppearance.BorderSize = 0;
            this.btnShow1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShow1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnShow1.FlatStyle = FlatStyle.Flat;
            this.btnShow1.ImageIndex = 0;
            this.btnShow1.ImageList = this.imageList2;
            this.btnShow1.Location = new Point(774, 0);
            this.btnShow1.Name = "btnShow1";
            this.btnShow1.Size = new Size(25, 33);
            this.btnShow1.TabIndex = 20;
            this.btnShow1.Tag = "1";
            this.btnShow1.UseVisualStyleBackColor = true;
            this.btnShow1.Click += new EventHandler(this.btnShow1_Click);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark1);
            this.pnlRemark.Dock = DockStyle.Left;
            this.pnlRemark.Location = new Point(65, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new Size(235, 33);
            this.pnlRemark.TabIndex = 17;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new Point(6, 8);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(56, 17);
            this.lbRemark.TabIndex = 1;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark1
            // 
            this.txtRemark1.Location = new Point(71, 5);
            this.txtRemark1.MaxLength = 20;
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new Size(150, 24);
            this.txtRemark1.TabIndex = 2;
            this.txtRemark1.Tag = "1";
            this.txtRemark1.TextChanged += new EventHandler(this.txtRemark1_TextChanged);
            // 
            // pnlLable
            // 
            this.pnlLable.BackColor = Color.FromArgb(98, 148, 224);
            this.pnlLable.Controls.Add(this.lblNo);
            this.pnlLable.Dock = DockStyle.Left;
            this.pnlLable.Location = new Point(0, 0);
            this.pnlLable.Name = "pnlLable";
            this.pnlLable.Size = new Size(65, 33);
            this.pnlLable.TabIndex = 19;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = Color.FromArgb(98, 148, 230);
            this.lblNo.Location = new Point(11, 9);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new Size(38, 17);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "Fan 1";
            // 
            // pnlFan22
            // 
            this.pnlFan22.Controls.Add(this.label10);
            this.pnlFan22.Controls.Add(this.numUVNo2);
            this.pnlFan22.Controls.Add(this.label2);
            this.pnlFan22.Controls.Add(this.cbChannel2);
            this.pnlFan22.Controls.Add(this.label4);
            this.pnlFan22.Controls.Add(this.numLoopControls2);
            this.pnlFan22.Controls.Add(this.label5);
            this.pnlFan22.Controls.Add(this.numCycleTime2);
            this.pnlFan22.Controls.Add(this.label6);
            this.pnlFan22.Controls.Add(this.numCycleOffTime2);
            this.pnlFan22.Controls.Add(this.label7);
            this.pnlFan22.Dock = DockStyle.Top;
            this.pnlFan22.Location = new Point(0, 148);
            this.pnlFan22.Name = "pnlFan22";
            this.pnlFan22.Size = new Size(799, 80);
            this.pnlFan22.TabIndex = 7;
            this.pnlFan22.Visible = false;
            // 
            // numUVNo2
            // 
            this.numUVNo2.Location = new Point(614, 45);
            this.numUVNo2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUVNo2.Name = "numUVNo2";
            this.numUVNo2.Size = new Size(60, 24);
            this.numUVNo2.TabIndex = 164;
            this.numUVNo2.Tag = "2";
            this.numUVNo2.ValueChanged += new EventHandler(this.numUVNo1_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(459, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 17);
            this.label2.TabIndex = 163;
            this.label2.Text = "UV No.:";
            // 
            // cbChannel2
            // 
            this.cbChannel2.Font = new Font("Calibri", 10F);
            this.cbChannel2.FormattingEnabled = true;
            this.cbChannel2.Items.AddRange(new object[] { "C", "F" });
            this.cbChannel2.Location = new Point(150, 8);
            this.cbChannel2.Name = "cbChannel2";
            this.cbChannel2.Size = new Size(79, 23);
            this.cbChannel2.TabIndex = 161;
            this.cbChannel2.Tag = "2";
            this.cbChannel2.DropDown += new EventHandler(this.cbChannel2_DropDown);
            this.cbChannel2.SelectedIndexChanged += new EventHandler(this.cbChannel1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(69, 11);
            this.label4.Name = "label4";
            this.label4.Size = new Size(76, 17);
            this.label4.TabIndex = 160;
            this.label4.Text = "Channel No:";
            // 
            // numLoopControls2
            // 
            this.numLoopControls2.Location = new Point(238, 43);
            this.numLoopControls2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLoopControls2.Name = "numLoopControls2";
            this.numLoopControls2.Size = new Size(60, 24);
            this.numLoopControls2.TabIndex = 159;
            this.numLoopControls2.Tag = "2";
            this.numLoopControls2.ValueChanged += new EventHandler(this.numLoopControls1_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(71, 45);
            this.label5.Name = "label5";
            this.label5.Size = new Size(147, 17);
            this.label5.TabIndex = 158;
            this.label5.Text = "Number of loop controls:";
            // 
            // numCycleTime2
            // 
            this.numCycleTime2.Location = new Point(382, 9);
            this.numCycleTime2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleTime2.Name = "numCycleTime2";
            this.numCycleTime2.Size = new Size(60, 24);
            this.numCycleTime2.TabIndex = 157;
            this.numCycleTime2.Tag = "2";
            this.numCycleTime2.ValueChanged += new EventHandler(this.numCycleTime1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(235, 11);
            this.label6.Name = "label6";
            this.label6.Size = new Size(99, 17);
            this.label6.TabIndex = 156;
            this.label6.Text = "Cycle time(min):";
            // 
            // numCycleOffTime2
            // 
            this.numCycleOffTime2.Location = new Point(614, 9);
            this.numCycleOffTime2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleOffTime2.Name = "numCycleOffTime2";
            this.numCycleOffTime2.Size = new Size(60, 24);
            this.numCycleOffTime2.TabIndex = 155;
            this.numCycleOffTime2.Tag = "2";
            this.numCycleOffTime2.ValueChanged += new EventHandler(this.numCycleOffTime1_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(459, 9);
            this.label7.Name = "label7";
            this.label7.Size = new Size(117, 17);
            this.label7.TabIndex = 154;
            this.label7.Text = "Cycle off time(min):";
            // 
            // pnlFan21
            // 
            this.pnlFan21.Controls.Add(this.btnShow2);
            this.pnlFan21.Controls.Add(this.panel4);
            this.pnlFan21.Controls.Add(this.panel6);
            this.pnlFan21.Dock = DockStyle.Top;
            this.pnlFan21.Location = new Point(0, 115);
            this.pnlFan21.Name = "pnlFan21";
            this.pnlFan21.Size = new Size(799, 33);
            this.pnlFan21.TabIndex = 6;
            // 
            // btnShow2
            // 
            this.btnShow2.Dock = DockStyle.Right;
            this.btnShow2.FlatAppearance.BorderSize = 0;
            this.btnShow2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShow2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnShow2.FlatStyle = FlatStyle.Flat;
            this.btnShow2.ImageIndex = 0;
            this.btnShow2.ImageList = this.imageList2;
            this.btnShow2.Location = new Point(774, 0);
            this.btnShow2.Name = "btnShow2";
            this.btnShow2.Size = new Size(25, 33);
            this.btnShow2.TabIndex = 20;
            this.btnShow2.Tag = "2";
            this.btnShow2.UseVisualStyleBackColor = true;
            this.btnShow2.Click += new EventHandler(this.btnShow1_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.txtRemark2);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(65, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(235, 33);
            this.panel4.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 8);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "Remark:";
            // 
            // txtRemark2
            // 
            this.txtRemark2.Location = new Point(71, 5);
            this.txtRemark2.MaxLength = 20;
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Size = new Size(150, 24);
            this.txtRemark2.TabIndex = 2;
            this.txtRemark2.Tag = "2";
            this.txtRemark2.TextChanged += new EventHandler(this.txtRemark1_TextChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.FromArgb(98, 148, 224);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Dock = DockStyle.Left;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(65, 33);
            this.panel6.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.FromArgb(98, 148, 230);
            this.label9.Location = new Point(11, 9);
            this.label9.Name = "label9";
            this.label9.Size = new Size(38, 17);
            this.label9.TabIndex = 1;
            this.label9.Text = "Fan 2";
            // 
            // pnlFan32
            // 
            this.pnlFan32.Controls.Add(this.label12);
            this.pnlFan32.Controls.Add(this.numUVNo3);
            this.pnlFan32.Controls.Add(this.label11);
            this.pnlFan32.Controls.Add(this.cbChannel3);
            this.pnlFan32.Controls.Add(this.label13);
            this.pnlFan32.Controls.Add(this.numLoopControls3);
            this.pnlFan32.Controls.Add(this.label14);
            this.pnlFan32.Controls.Add(this.numCycleTime3);
            this.pnlFan32.Controls.Add(this.label15);
            this.pnlFan32.Controls.Add(this.numCycleOffTime3);
            this.pnlFan32.Controls.Add(this.label16);
            this.pnlFan32.Dock = DockStyle.Top;
            this.pnlFan32.Location = new Point(0, 261);
            this.pnlFan32.Name = "pnlFan32";
            this.pnlFan32.Size = new Size(799, 85);
            this.pnlFan32.TabIndex = 9;
            this.pnlFan32.Visible = false;
            // 
            // numUVNo3
            // 
            this.numUVNo3.Location = new Point(614, 46);
            this.numUVNo3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUVNo3.Name = "numUVNo3";
            this.numUVNo3.Size = new Size(60, 24);
            this.numUVNo3.TabIndex = 164;
            this.numUVNo3.Tag = "3";
            this.numUVNo3.ValueChanged += new EventHandler(this.numUVNo1_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(459, 48);
            this.label11.Name = "label11";
            this.label11.Size = new Size(52, 17);
            this.label11.TabIndex = 163;
            this.label11.Text = "UV No.:";
            // 
            // cbChannel3
            // 
            this.cbChannel3.Font = new Font("Calibri", 10F);
            this.cbChannel3.FormattingEnabled = true;
            this.cbChannel3.Items.AddRange(new object[] { "C", "F" });
            this.cbChannel3.Location = new Point(150, 9);
            this.cbChannel3.Name = "cbChannel3";
            this.cbChannel3.Size = new Size(79, 23);
            this.cbChannel3.TabIndex = 161;
            this.cbChannel3.Tag = "3";
            this.cbChannel3.DropDown += new EventHandler(this.cbChannel3_DropDown);
            this.cbChannel3.SelectedIndexChanged += new EventHandler(this.cbChannel1_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(69, 12);
            this.label13.Name = "label13";
            this.label13.Size = new Size(76, 17);
            this.label13.TabIndex = 160;
            this.label13.Text = "Channel No:";
            // 
            // numLoopControls3
            // 
            this.numLoopControls3.Location = new Point(238, 44);
            this.numLoopControls3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLoopControls3.Name = "numLoopControls3";
            this.numLoopControls3.Size = new Size(60, 24);
            this.numLoopControls3.TabIndex = 159;
            this.numLoopControls3.Tag = "3";
            this.numLoopControls3.ValueChanged += new EventHandler(this.numLoopControls1_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(69, 46);
            this.label14.Name = "label14";
            this.label14.Size = new Size(147, 17);
            this.label14.TabIndex = 158;
            this.label14.Text = "Number of loop controls:";
            // 
            // numCycleTime3
            // 
            this.numCycleTime3.Location = new Point(382, 10);
            this.numCycleTime3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleTime3.Name = "numCycleTime3";
            this.numCycleTime3.Size = new Size(60, 24);
            this.numCycleTime3.TabIndex = 157;
            this.numCycleTime3.Tag = "3";
            this.numCycleTime3.ValueChanged += new EventHandler(this.numCycleTime1_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(235, 12);
            this.label15.Name = "label15";
            this.label15.Size = new Size(99, 17);
            this.label15.TabIndex = 156;
            this.label15.Text = "Cycle time(min):";
            // 
            // numCycleOffTime3
            // 
            this.numCycleOffTime3.Location = new Point(614, 10);
            this.numCycleOffTime3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleOffTime3.Name = "numCycleOffTime3";
            this.numCycleOffTime3.Size = new Size(60, 24);
            this.numCycleOffTime3.TabIndex = 155;
            this.numCycleOffTime3.Tag = "3";
            this.numCycleOffTime3.ValueChanged += new EventHandler(this.numCycleOffTime1_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(459, 12);
            this.label16.Name = "label16";
            this.label16.Size = new Size(117, 17);
            this.label16.TabIndex = 154;
            this.label16.Text = "Cycle off time(min):";
            // 
            // pnlFan31
            // 
            this.pnlFan31.Controls.Add(this.btnShow3);
            this.pnlFan31.Controls.Add(this.panel10);
            this.pnlFan31.Controls.Add(this.panel12);
            this.pnlFan31.Dock = DockStyle.Top;
            this.pnlFan31.Location = new Point(0, 228);
            this.pnlFan31.Name = "pnlFan31";
            this.pnlFan31.Size = new Size(799, 33);
            this.pnlFan31.TabIndex = 8;
            // 
            // btnShow3
            // 
            this.btnShow3.Dock = DockStyle.Right;
            this.btnShow3.FlatAppearance.BorderSize = 0;
            this.btnShow3.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShow3.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnShow3.FlatStyle = FlatStyle.Flat;
            this.btnShow3.ImageIndex = 0;
            this.btnShow3.ImageList = this.imageList2;
            this.btnShow3.Location = new Point(774, 0);
            this.btnShow3.Name = "btnShow3";
            this.btnShow3.Size = new Size(25, 33);
            this.btnShow3.TabIndex = 20;
            this.btnShow3.Tag = "3";
            this.btnShow3.UseVisualStyleBackColor = true;
            this.btnShow3.Click += new EventHandler(this.btnShow1_Click);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label17);
            this.panel10.Controls.Add(this.txtRemark3);
            this.panel10.Dock = DockStyle.Left;
            this.panel10.Location = new Point(65, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(235, 33);
            this.panel10.TabIndex = 17;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(6, 8);
            this.label17.Name = "label17";
            this.label17.Size = new Size(56, 17);
            this.label17.TabIndex = 1;
            this.label17.Text = "Remark:";
            // 
            // txtRemark3
            // 
            this.txtRemark3.Location = new Point(71, 5);
            this.txtRemark3.MaxLength = 20;
            this.txtRemark3.Name = "txtRemark3";
            this.txtRemark3.Size = new Size(150, 24);
            this.txtRemark3.TabIndex = 2;
            this.txtRemark3.Tag = "3";
            this.txtRemark3.TextChanged += new EventHandler(this.txtRemark1_TextChanged);
            // 
            // panel12
            // 
            this.panel12.BackColor = Color.FromArgb(98, 148, 224);
            this.panel12.Controls.Add(this.label18);
            this.panel12.Dock = DockStyle.Left;
            this.panel12.Location = new Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(65, 33);
            this.panel12.TabIndex = 19;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.FromArgb(98, 148, 230);
            this.label18.Location = new Point(11, 9);
            this.label18.Name = "label18";
            this.label18.Size = new Size(38, 17);
            this.label18.TabIndex = 1;
            this.label18.Text = "Fan 3";
            // 
            // pnlFan42
            // 
            this.pnlFan42.Controls.Add(this.label20);
            this.pnlFan42.Controls.Add(this.numUVNo4);
            this.pnlFan42.Controls.Add(this.label26);
            this.pnlFan42.Controls.Add(this.cbChannel4);
            this.pnlFan42.Controls.Add(this.label21);
            this.pnlFan42.Controls.Add(this.numLoopControls4);
            this.pnlFan42.Controls.Add(this.label22);
            this.pnlFan42.Controls.Add(this.numCycleTime4);
            this.pnlFan42.Controls.Add(this.label23);
            this.pnlFan42.Controls.Add(this.numCycleOffTime4);
            this.pnlFan42.Controls.Add(this.label25);
            this.pnlFan42.Dock = DockStyle.Top;
            this.pnlFan42.Location = new Point(0, 379);
            this.pnlFan42.Name = "pnlFan42";
            this.pnlFan42.Size = new Size(799, 83);
            this.pnlFan42.TabIndex = 11;
            this.pnlFan42.Visible = false;
            // 
            // numUVNo4
            // 
            this.numUVNo4.Location = new Point(614, 46);
            this.numUVNo4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUVNo4.Name = "numUVNo4";
            this.numUVNo4.Size = new Size(60, 24);
            this.numUVNo4.TabIndex = 153;
            this.numUVNo4.Tag = "4";
            this.numUVNo4.ValueChanged += new EventHandler(this.numUVNo1_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(459, 48);
            this.label26.Name = "label26";
            this.label26.Size = new Size(52, 17);
            this.label26.TabIndex = 152;
            this.label26.Text = "UV No.:";
            // 
            // cbChannel4
            // 
            this.cbChannel4.Font = new Font("Calibri", 10F);
            this.cbChannel4.FormattingEnabled = true;
            this.cbChannel4.Items.AddRange(new object[] { "C", "F" });
            this.cbChannel4.Location = new Point(150, 9);
            this.cbChannel4.Name = "cbChannel4";
            this.cbChannel4.Size = new Size(79, 23);
            this.cbChannel4.TabIndex = 150;
            this.cbChannel4.Tag = "4";
            this.cbChannel4.DropDown += new EventHandler(this.cbChannel4_DropDown);
            this.cbChannel4.SelectedIndexChanged += new EventHandler(this.cbChannel1_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(69, 12);
            this.label21.Name = "label21";
            this.label21.Size = new Size(76, 17);
            this.label21.TabIndex = 149;
            this.label21.Text = "Channel No:";
            // 
            // numLoopControls4
            // 
            this.numLoopControls4.Location = new Point(238, 46);
            this.numLoopControls4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLoopControls4.Name = "numLoopControls4";
            this.numLoopControls4.Size = new Size(60, 24);
            this.numLoopControls4.TabIndex = 148;
            this.numLoopControls4.Tag = "4";
            this.numLoopControls4.ValueChanged += new EventHandler(this.numLoopControls1_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(69, 48);
            this.label22.Name = "label22";
            this.label22.Size = new Size(147, 17);
            this.label22.TabIndex = 147;
            this.label22.Text = "Number of loop controls:";
            // 
            // numCycleTime4
            // 
            this.numCycleTime4.Location = new Point(382, 10);
            this.numCycleTime4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleTime4.Name = "numCycleTime4";
            this.numCycleTime4.Size = new Size(60, 24);
            this.numCycleTime4.TabIndex = 146;
            this.numCycleTime4.Tag = "4";
            this.numCycleTime4.ValueChanged += new EventHandler(this.numCycleTime1_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(235, 12);
            this.label23.Name = "label23";
            this.label23.Size = new Size(99, 17);
            this.label23.TabIndex = 145;
            this.label23.Text = "Cycle time(min):";
            // 
            // numCycleOffTime4
            // 
            this.numCycleOffTime4.Location = new Point(614, 10);
            this.numCycleOffTime4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numCycleOffTime4.Name = "numCycleOffTime4";
            this.numCycleOffTime4.Size = new Size(60, 24);
            this.numCycleOffTime4.TabIndex = 144;
            this.numCycleOffTime4.Tag = "4";
            this.numCycleOffTime4.ValueChanged += new EventHandler(this.numCycleOffTime1_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(459, 12);
            this.label25.Name = "label25";
            this.label25.Size = new Size(117, 17);
            this.label25.TabIndex = 143;
            this.label25.Text = "Cycle off time(min):";
            // 
            // pnlFan41
            // 
            this.pnlFan41.Controls.Add(this.btnShow4);
            this.pnlFan41.Controls.Add(this.panel16);
            this.pnlFan41.Controls.Add(this.panel18);
            this.pnlFan41.Dock = DockStyle.Top;
            this.pnlFan41.Location = new Point(0, 346);
            this.pnlFan41.Name = "pnlFan41";
            this.pnlFan41.Size = new Size(799, 33);
            this.pnlFan41.TabIndex = 10;
            // 
            // btnShow4
            // 
            this.btnShow4.Dock = DockStyle.Right;
            this.btnShow4.FlatAppearance.BorderSize = 0;
            this.btnShow4.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShow4.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnShow4.FlatStyle = FlatStyle.Flat;
            this.btnShow4.ImageIndex = 0;
            this.btnShow4.ImageList = this.imageList2;
            this.btnShow4.Location = new Point(774, 0);
            this.btnShow4.Name = "btnShow4";
            this.btnShow4.Size = new Size(25, 33);
            this.btnShow4.TabIndex = 20;
            this.btnShow4.Tag = "4";
            this.btnShow4.UseVisualStyleBackColor = true;
            this.btnShow4.Click += new EventHandler(this.btnShow1_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label27);
            this.panel16.Controls.Add(this.txtRemark4);
            this.panel16.Dock = DockStyle.Left;
            this.panel16.Location = new Point(65, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(235, 33);
            this.panel16.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(6, 8);
            this.label27.Name = "label27";
            this.label27.Size = new Size(56, 17);
            this.label27.TabIndex = 1;
            this.label27.Text = "Remark:";
            // 
            // txtRemark4
            // 
            this.txtRemark4.Location = new Point(71, 5);
            this.txtRemark4.MaxLength = 20;
            this.txtRemark4.Name = "txtRemark4";
            this.txtRemark4.Size = new Size(150, 24);
            this.txtRemark4.TabIndex = 2;
            this.txtRemark4.Tag = "4";
            this.txtRemark4.TextChanged += new EventHandler(this.txtRemark1_TextChanged);
            // 
            // panel18
            // 
            this.panel18.BackColor = Color.FromArgb(98, 148, 224);
            this.panel18.Controls.Add(this.label28);
            this.panel18.Dock = DockStyle.Left;
            this.panel18.Location = new Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(65, 33);
            this.panel18.TabIndex = 19;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.FromArgb(98, 148, 230);
            this.label28.Location = new Point(11, 9);
            this.label28.Name = "label28";
            this.label28.Size = new Size(38, 17);
            this.label28.TabIndex = 1;
            this.label28.Text = "Fan 4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 8F);
            this.label3.Location = new Point(71, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(155, 13);
            this.label3.TabIndex = 165;
            this.label3.Text = "(0 means cycle countless times)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Calibri", 8F);
            this.label10.Location = new Point(71, 62);
            this.label10.Name = "label10";
            this.label10.Size = new Size(155, 13);
            this.label10.TabIndex = 166;
            this.label10.Text = "(0 means cycle countless times)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Calibri", 8F);
            this.label12.Location = new Point(71, 63);
            this.label12.Name = "label12";
            this.label12.Size = new Size(155, 13);
            this.label12.TabIndex = 166;
            this.label12.Text = "(0 means cycle countless times)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Calibri", 8F);
            this.label20.Location = new Point(71, 65);
            this.label20.Name = "label20";
            this.label20.Size = new Size(155, 13);
            this.label20.TabIndex = 166;
            this.label20.Text = "(0 means cycle countless times)";
            // 
            // _2ndFanUc
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlFan42);
            this.Controls.Add(this.pnlFan41);
            this.Controls.Add(this.pnlFan32);
            this.Controls.Add(this.pnlFan31);
            this.Controls.Add(this.pnlFan22);
            this.Controls.Add(this.pnlFan21);
            this.Controls.Add(this.pnlFan12);
            this.Controls.Add(this.pnlFan11);
            this.Font = new Font("Calibri", 10F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "_2ndFanUc";
            this.Size = new Size(799, 469);
            this.Load += new EventHandler(this._2ndFanUc_Load);
            this.pnlFan12.ResumeLayout(false);
            this.pnlFan12.PerformLayout();
            ((ISupportInitialize)(this.numUVNo1)).EndInit();
            ((ISupportInitialize)(this.numLoopControls1)).EndInit();
            ((ISupportInitialize)(this.numCycleTime1)).EndInit();
            ((ISupportInitialize)(this.numCycleOffTime1)).EndInit();
            this.pnlFan11.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlLable.ResumeLayout(false);
            this.pnlLable.PerformLayout();
            this.pnlFan22.ResumeLayout(false);
            this.pnlFan22.PerformLayout();
            ((ISupportInitialize)(this.numUVNo2)).EndInit();
            ((ISupportInitialize)(this.numLoopControls2)).EndInit();
            ((ISupportInitialize)(this.numCycleTime2)).EndInit();
            ((ISupportInitialize)(this.numCycleOffTime2)).EndInit();
            this.pnlFan21.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlFan32.ResumeLayout(false);
            this.pnlFan32.PerformLayout();
            ((ISupportInitialize)(this.numUVNo3)).EndInit();
            ((ISupportInitialize)(this.numLoopControls3)).EndInit();
            ((ISupportInitialize)(this.numCycleTime3)).EndInit();
            ((ISupportInitialize)(this.numCycleOffTime3)).EndInit();
            this.pnlFan31.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.pnlFan42.ResumeLayout(false);
            this.pnlFan42.PerformLayout();
            ((ISupportInitialize)(this.numUVNo4)).EndInit();
            ((ISupportInitialize)(this.numLoopControls4)).EndInit();
            ((ISupportInitialize)(this.numCycleTime4)).EndInit();
            ((ISupportInitialize)(this.numCycleOffTime4)).EndInit();
            this.pnlFan41.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
