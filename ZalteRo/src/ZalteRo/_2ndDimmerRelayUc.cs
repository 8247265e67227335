/*
 * Edits a host module's list of dimmer and relay outputs in the DgChns grid, where row i mirrors
 * entry i of oHotelModule2nd.DimmersAndRelays. The type text in column 2 of a row decides which
 * columns are white and editable, and which model sub-object (iRelay, eRelay, iDimmer or eDimmer)
 * receives the edits. Clicking a cell lays a floating text box or combo box over it through
 * RENVETOSysPF.addcontrols. The editor writes its text back into the cell, and
 * DgChns_CellValueChanged copies the new cell value into the model and sets isSaveDimmerRelayInfo.
 * Binding a row to a local channel also changes the caller's dgv grid, where a gray first cell
 * marks a taken channel, and sets ChannelType on the matching oHotelModule2nd.Channels entry. The
 * isRead flag stops these write-backs while rows are loaded and while a click is placing an
 * editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class _2ndDimmerRelayUc : UserControl
    {
        /// <summary>
        /// Model being edited: row i of DgChns always reads from and writes to DimmersAndRelays[i],
        /// and its Channels list gets ChannelType and isSaveChannelValue updates whenever a row's
        /// local channel changes.
        /// </summary>
        public HotelModule2nd oHotelModule2nd;
        /// <summary>
        /// Channel grid shared with the caller. Row i stands for local channel i+1, and
        /// Cells[0].Value is the label that column 6 shows and matches against. A Gray back color
        /// on Cells[0] means some row here is bound to that channel, so the channel is left out of
        /// other rows' pick lists.
        /// </summary>
        public DataGridView dgv;
        /// <summary>
        /// While true, the four editor handlers return before writing, and DgChns_CellValueChanged
        /// stops right after its type and color block. It skips the copy to selected rows and every
        /// model write from columns 1 and up.
        /// </summary>
        public bool isRead = false;
        /// <summary>
        /// The four floating editors are laid over one cell at a time. Load replaces these
        /// instances with new ones before wiring their events, so only the instances made there
        /// carry the handlers.
        /// </summary>
        ComboBox cbOutputType = new ComboBox();
        ComboBox cbSmallType = new ComboBox();
        TextBox txtRemark = new TextBox();
        ComboBox cbChannel = new ComboBox();
        ComboBox cbLocalChannel = new ComboBox();

        /// <summary>
        /// Only stores the model and the channel grid. Nothing reads them until Load runs, so both
        /// must be set before the control is shown.
        /// </summary>
        public _2ndDimmerRelayUc(HotelModule2nd temp, DataGridView tempdgv)
        {
            oHotelModule2nd = temp;
            dgv = tempdgv;
            InitializeComponent();
        }

        #region view Property
        private void _2ndDimmerRelayUc_Load(object sender, EventArgs e)
        {
            try
            {
                // On builds where CsConst.isBraroren is set, the Index column header text comes
                // from INI section Public, key 00000, and the designer text is replaced.
                if (CsConst.isBraroren)
                {
                    cl1.HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "00000");
                }
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                #region 初始化
                // New editor instances are created here, so a second Load would leave the old ones
                // inside DgChns.Controls while the fields point to the new ones.
                cbOutputType = new ComboBox();
                cbSmallType = new ComboBox();
                txtRemark = new TextBox();
                cbChannel = new ComboBox();
                cbOutputType.Items.Clear();
                // Item 0 is the Public/99610 text and item 1 is the Public/99609 text. These match
                // iDimmer.OutputType 0 and 1 in both the row filling below and the column 5 branch
                // of DgChns_CellValueChanged.
                cbOutputType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99610"));
                cbOutputType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99609"));
                cbOutputType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbSmallType.Items.Clear();
                // i runs from 1 to 4, giving keys 00041 to 00044 in 2ndRCU. Each one is the column
                // 2 text for small types 1 to 4; for example, i = 3 gives "00043", the text used
                // for type 3 dimmer rows.
                for (int i = 1; i < 5; i++)
                {
                    cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "0004" + i));
                }
                // The fifth choice is the FourCunPanleSwitchHint/00000 text. Picking it marks the
                // row's entry as disabled in DgChns_CellValueChanged.
                cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000"));
                cbSmallType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbSmallType.SelectedIndexChanged += new EventHandler(cbSmallType_SelectedIndexChanged);
                cbOutputType.SelectedIndexChanged += new EventHandler(cbOutputType_SelectedIndexChanged);

                cbChannel.SelectedIndexChanged += new EventHandler(cbChannel_SelectedIndexChanged);
                cbChannel.DropDownStyle = ComboBoxStyle.DropDownList;

                txtRemark.MaxLength = 20;
                txtRemark.TextChanged += new EventHandler(txtRemark_TextChanged);
                // The editors become child controls of the grid, so addcontrols can place them
                // over a cell and they move with the grid rather than with the form.
                DgChns.Controls.Add(txtRemark);
                DgChns.Controls.Add(cbSmallType);
                DgChns.Controls.Add(cbOutputType);
                DgChns.Controls.Add(cbChannel);
                #endregion

                // isRead keeps the change handlers from writing to the model while the rows are
                // filled; it is cleared at the end of the try, or in the catch if filling fails.
                setAllVisible(false);
                isRead = true;
                // The grid is cleared first so that row index equals list index. Every handler
                // below indexes DimmersAndRelays with e.RowIndex.
                DgChns.Rows.Clear();
                for (int i = 0; i < oHotelModule2nd.DimmersAndRelays.Count; i++)
                {
                    HotelModule2nd.DimmerRelayChannelProperty channel = oHotelModule2nd.DimmersAndRelays[i];
                    // Default column 2 text for disabled entries. Enabled entries replace it with
                    // their own type text.
                    string str2 = CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000");
                    // If an entry is enabled but its iDeviceSmallType is not 1 to 4, this
                    // one-element array is kept, and the row holds only its ID.
                    object[] value = new object[] { channel.ID };
                    if (!channel.Enable)
                    {
                        // A disabled row shows only index, name, the disabled text and an
                        // unchecked Test box. The other nine cells stay null.
                        value = new object[] { channel.ID, channel.Remark, str2, null, null, null, null, null, null, null, null, null, false }; ;
                    }
                    else
                    {
                        // Type 1 rows show only the local channel and the two delays, taken from
                        // iRelay.
                        if (channel.iDeviceSmallType == 1)
                        {
                            str2 = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041");
                            string str3 = "";
                            // Bound channels 1 to 48 show the label of dgv row channelNo-1 and
                            // mark that row Gray as taken. For example, channelNo 5 reads and
                            // grays dgv.Rows[4]. Any other number shows the
                            // APPControlDeviceType/20000 text, which is the same text column 6
                            // uses for an unbound choice.
                            if ((channel.iRelay.channelNo >= 1) && (channel.iRelay.channelNo <= 48))
                            {
                                str3 = dgv.Rows[(channel.iRelay.channelNo - 1)].Cells[0].Value.ToString();
                                dgv.Rows[(channel.iRelay.channelNo - 1)].Cells[0].Style.BackColor = Color.Gray;
                            }
                            else
                            {
                                str3 = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000");
                            }
                            // The 13 values follow the column order: index, name, type, min, max,
                            // output type, channel, ON delay, close delay, sub, dev, chn, test.
                            value = new object[] { channel.ID, channel.Remark, str2,
                                                   null,null,null,str3,
                                                   channel.iRelay.OpenDelay,channel.iRelay.CloseDelay,
                                                   null,null,null,
                                                   false};
                            // For hosts in RENVETO2nd51ChnHotelHostDeviceTypeLists, the delay
                            // cells are left empty. GetWriteGrayCell also grays columns 7 and 8
                            // for these hosts.
                            if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(oHotelModule2nd.intDeviceType))
                            {
                                value = new object[] { channel.ID, channel.Remark, str2,
                                                         null,null,null,str3,
                                                         null, null,
                                                         null,null,null,
                                                         false};
                            }
                        }
                        else if (channel.iDeviceSmallType == 2)
                        {
                            str2 = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042");
                            // Type 2 rows have no local channel. They carry the delays and the
                            // sub, dev and chn cells from eRelay.
                            value = new object[] { channel.ID, channel.Remark, str2,
                                                   null,null,null,null,
                                                   channel.eRelay.OpenDelay,channel.eRelay.CloseDelay,
                                                   channel.eRelay.subnetID,channel.eRelay.deviceID,channel.eRelay.channelNo,
                                                   false};
                        }
                        else if (channel.iDeviceSmallType == 3)
                        {
                            string str4 = "";
                            // Only OutputType 0 and 1 have a text. Any other value leaves column 5
                            // empty.
                            if (channel.iDimmer.OutputType == 0)
                            {
                                str4 = CsConst.mstrINIDefault.IniReadValue("Public", "99610");
                            }
                            else if (channel.iDimmer.OutputType == 1)
                            {
                                str4 = CsConst.mstrINIDefault.IniReadValue("Public", "99609");
                            }
                            str2 = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043");
                            string str3 = "";
                            // Uses the same 1 to 48 binding rule as type 1, with
                            // iDimmer.channelNo. The channel is grayed in dgv so other rows can't
                            // pick it.
                            if ((channel.iDimmer.channelNo >= 1) && (channel.iDimmer.channelNo <= 48))
                            {
                                str3 = dgv.Rows[(channel.iDimmer.channelNo - 1)].Cells[0].Value.ToString();
                                dgv.Rows[(channel.iDimmer.channelNo - 1)].Cells[0].Style.BackColor = Color.Gray;
                            }
                            else
                            {
                                str3 = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000");
                            }
                            value = new object[] { channel.ID, channel.Remark, str2,
                                                   channel.iDimmer.MinLevel,channel.iDimmer.MaxLevel,str4,
                                                   str3,
                                                   null,null,
                                                   null,null,null,
                                                   false};
                        }
                        else if (channel.iDeviceSmallType == 4)
                        {
                            str2 = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044");
                            // Type 4 rows combine the levels with the delays and the sub, dev and
                            // chn cells from eDimmer. Output type and local channel stay empty.
                            value = new object[] { channel.ID, channel.Remark, str2,
                                                   channel.eDimmer.MinLevel,channel.eDimmer.MaxLevel,null,
                                                   null,
                                                   channel.eDimmer.OpenDelay,channel.eDimmer.CloseDelay,
                                                   channel.eDimmer.subnetID,channel.eDimmer.deviceID,channel.eDimmer.channelNo,
                                                   false};
                        }
                    }
                    // Rows are added in list order, so row i is DimmersAndRelays[i].
                    DgChns.Rows.Add(value);
                }
                // Colors are applied once all rows exist, because GetWriteGrayCell walks the whole
                // grid.
                GetWriteGrayCell();

                // This second pass flags isSelectded on each Channels entry whose ID equals the
                // local channel of a type 1 or type 3 row. FirstOrDefault returns null when no ID
                // matches, and in that case nothing is flagged.
                for (int i = 0; i < oHotelModule2nd.DimmersAndRelays.Count; i++)
                {
                    if (oHotelModule2nd.DimmersAndRelays[i].iDeviceSmallType == 1)
                    {
                        HotelModule2nd.RCU2ndChannel tempChannel = oHotelModule2nd.Channels.Where(P => P.ID == (oHotelModule2nd.DimmersAndRelays[i].iRelay.channelNo)).FirstOrDefault();
                        if (tempChannel != null)
                        {
                            tempChannel.isSelectded = true;
                        }
                    }
                    else if(oHotelModule2nd.DimmersAndRelays[i].iDeviceSmallType == 3)
                    {
                        HotelModule2nd.RCU2ndChannel tempChannel = oHotelModule2nd.Channels.Where(P => P.ID == (oHotelModule2nd.DimmersAndRelays[i].iDimmer.channelNo)).FirstOrDefault();
                        if (tempChannel != null)
                        {
                            tempChannel.isSelectded = true;
                        }
                    }
                }

                isRead = false;
            }
            catch
            {
                // If filling fails partway, the rows added so far stay, and isRead is cleared so
                // the grid still accepts edits.
                isRead = false;
            }
        }
        /// <summary>
        /// 设置灰色块的地方,打开页面时使用
        /// </summary>
        private void GetWriteGrayCell()
        {
            try
            {
                // An empty grid has nothing to color.
                if (DgChns.Rows.Count <= 0)
                {
                    return;
                }
                for (int i = 0; i < DgChns.Rows.Count; i++)
                {
                    // A row whose column 2 is null throws on ToString. The catch then ends
                    // coloring for that row and every row after it.
                    string deviceType = DgChns.Rows[i].Cells[2].Value.ToString();

                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041"))
                    {
                        for (int j = 0; j < DgChns.ColumnCount; j++)
                        {
                            // This test gives the same answer for every j. It is checked inside
                            // the loop, once per column.
                            if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(oHotelModule2nd.iDeviceType))
                            {
                                // On listed hosts, a type 1 row keeps index, name, type, local
                                // channel and Test white, and all other cells turn gray.
                                if (j == 0 || j == 1 || j == 2|| j == 6 || j == 12)
                                {
                                    DgChns.Rows[i].Cells[j].Style.BackColor = Color.White;
                                    continue;
                                }
                                else
                                {
                                    DgChns.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                                }
                            }
                            else
                            {
                                // On other hosts, the ON and close delays (columns 7 and 8) are
                                // white as well.
                                if (j == 0 || j == 1 || j == 2|| j == 6 || j == 7 || j == 8 || j==12)
                                {
                                    DgChns.Rows[i].Cells[j].Style.BackColor = Color.White;
                                    continue;
                                }
                                else
                                {
                                    DgChns.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                                }
                            }
                        }
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                    {
                        for (int j = 0; j < DgChns.ColumnCount; j++)
                        {
                            // Type 2 rows leave the levels, output type and local channel (3 to 6)
                            // gray. The delays, sub, dev, chn and Test stay white.
                            if (j == 0 || j == 1 || j == 2 || j == 9 || j == 10 || j == 11 || j == 12 || j==7 || j==8)
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                            }
                        }
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                    {
                        for (int j = 0; j < DgChns.ColumnCount; j++)
                        {
                            // Type 3 rows keep columns 0 to 6 and Test white. The delays and the
                            // sub, dev and chn cells are gray.
                            if (j == 0 || j == 1 || j == 2 || j == 3|| j == 4|| j == 5||j==6 || j == 12)
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                            }
                        }
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                    {
                        for (int j = 0; j < DgChns.ColumnCount; j++)
                        {
                            // Type 4 rows gray only output type (5) and local channel (6).
                            if (j == 0 || j == 1 || j == 2 || j == 9 || j == 10 || j == 11 || j == 12 || j == 7||j==8 || j == 3 || j == 4)
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                            }
                        }
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000"))
                    {
                        for (int j = 0; j < DgChns.ColumnCount; j++)
                        {
                            // A disabled row keeps only index, name and type white, so the user
                            // can still rename it or pick a type to enable it.
                            if (j == 0 || j == 1 || j == 2)
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                DgChns.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Setting Handled to true drops the key. For example, '-' or '.' never reaches the text,
        /// so only whole non-negative numbers can be typed.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Only numbers and backspace allowed
            if (char.IsDigit(e.KeyChar) || (e.KeyChar == (char)Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }
        #endregion
        #region Control Properity
        /// <summary>
        /// Copies the chosen output type text into column 5 of the current row. That assignment
        /// raises DgChns_CellValueChanged, which maps the text to iDimmer.OutputType.
        /// </summary>
        private void cbOutputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // DgChns_CellClick sets this combo's Text while placing it. The guard stops that
                // preset from being written back as if the user had picked it.
                if (isRead)
                    return;
                if (DgChns.CurrentRow.Index < 0)
                {
                    return;
                }
                if (DgChns.RowCount <= 0)
                {
                    return;
                }
                int rowIndex = DgChns.CurrentRow.Index;
                // The DataGridView indexer takes the column first, then the row.
                DgChns[5, rowIndex].Value = cbOutputType.Text;
                // The new text and its column number are also passed to
                // RENVETOSysPF.ModifyMultilinesIfNeeds.
                RENVETOSysPF.ModifyMultilinesIfNeeds(DgChns, DgChns[5, rowIndex].Value.ToString(), 5);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the chosen channel label into column 6. DgChns_CellValueChanged then looks the
        /// label up in dgv to move the binding.
        /// </summary>
        private void cbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (DgChns.CurrentRow.Index < 0)
                {
                    return;
                }
                if (DgChns.RowCount <= 0)
                {
                    return;
                }
                int rowIndex = DgChns.CurrentRow.Index;
                DgChns[6, rowIndex].Value = cbChannel.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(DgChns, DgChns[6, rowIndex].Value.ToString(), 6);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Set only by a click on column 6. It is reset to 0 first, then parsed from the cell text.
        /// A disabled row, or text that is not a number (such as a label), leaves it at 0 because
        /// the parse throws into the outer catch.
        /// </summary>
        public int iCurrentChannel = 0;
        /// <summary>
        /// Copies the chosen type text into column 2. DgChns_CellValueChanged then sets
        /// iDeviceSmallType, Enable and the save flag, and recolors the row.
        /// </summary>
        private void cbSmallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (DgChns.CurrentRow.Index < 0)
                {
                    return;
                }
                if (DgChns.RowCount <= 0)
                {
                    return;
                }
                // The current row is read again at each change, so the value lands on whichever
                // row the editor was placed over.
                int rowIndex = DgChns.CurrentRow.Index;
                DgChns[2, rowIndex].Value = cbSmallType.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(DgChns, DgChns[2, rowIndex].Value.ToString(), 2);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Each keystroke copies the box text into column 1, and DgChns_CellValueChanged stores it
        /// as the entry's Remark.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Focus is taken back before the isRead guard. This also happens when
                // DgChns_CellClick calls this handler directly, which keeps typing in the box.
                txtRemark.Focus();
                if (isRead)
                    return;
                if (DgChns.CurrentRow.Index < 0)
                {
                    return;
                }
                if (DgChns.RowCount <= 0)
                {
                    return;
                }
                int rowIndex = DgChns.CurrentRow.Index;
                DgChns[1, rowIndex].Value = txtRemark.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(DgChns, DgChns[1, rowIndex].Value.ToString(), 1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows or hides all four editors together. Load, every click and every scroll hide them,
        /// so an editor never stays over a cell that has moved.
        /// </summary>
        private void setAllVisible(Boolean TF)
        {
            try
            {
                txtRemark.Visible = TF;
                cbSmallType.Visible = TF;
                cbOutputType.Visible = TF;
                cbChannel.Visible = TF;
            }
            catch
            {

            }

        }
        #endregion
        #region DataGripView 事件
        /// <summary>
        /// Places the right editor over the clicked cell: the text box for column 1, the type combo
        /// for column 2, the channel combo for column 6, and the output type combo for column 5 on
        /// type 3 rows only. isRead is held for the whole method so that presetting an editor
        /// writes nothing to the model.
        /// </summary>
        private void DgChns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                isRead = true;
                setAllVisible(false);

                // A null cell becomes "" so the ToString calls below can't throw. Setting it
                // raises DgChns_CellValueChanged, but with isRead set only that handler's type and
                // color block runs.
                if (DgChns[e.ColumnIndex, e.RowIndex].Value == null)
                    DgChns[e.ColumnIndex, e.RowIndex].Value = "";
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 1)
                    {
                        txtRemark.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                        // The text is loaded before placing the box, and the caret is moved to the
                        // end so typing appends.
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtRemark, DgChns);
                        txtRemark.SelectionStart = txtRemark.TextLength;
                        txtRemark.Focus();
                    }
                    else if (e.ColumnIndex == 2)
                    {

                        cbSmallType.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbSmallType, DgChns);
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        iCurrentChannel = 0;

                        // Disabled rows get no channel editor. The return leaves through the try,
                        // and isRead is still cleared at the end.
                        if (!oHotelModule2nd.DimmersAndRelays[e.RowIndex].Enable)
                            return;
                        if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDeviceSmallType == 1)
                        {
                            try
                            {
                                // The list starts with the unbound text. It then offers each dgv
                                // channel that is not Gray and whose label does not contain 调光器,
                                // plus the channel this row already holds.
                                cbChannel.Items.Clear();
                                cbChannel.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000"));
                                for (int i = 0; i < dgv.Rows.Count; i++)
                                {
                                    string channel = dgv.Rows[i].Cells[0].Value.ToString();
                                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                                    {
                                        if (!channel.Contains("调光器"))///调光器
                                        {
                                            cbChannel.Items.Add(channel);
                                        }
                                        else
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // A Gray channel is offered only if it is this row's own
                                        // binding. For example, a row bound to channel 3 still
                                        // lists dgv row 2 (i = 2, i + 1 = 3) so the current choice
                                        // stays selectable.
                                        if ((i + 1) == oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo)
                                        {
                                            cbChannel.Items.Add(channel);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // The editor is placed even if filling the list threw partway. It then
                            // offers the items added before the failure.
                            RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbChannel, DgChns);
                        }
                        else if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDeviceSmallType == 3)
                        {
                            try
                            {
                                cbChannel.Items.Clear();
                                cbChannel.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000"));
                                for (int i = 0; i < dgv.Rows.Count; i++)
                                {
                                    string channel = dgv.Rows[i].Cells[0].Value.ToString();
                                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                                    {
                                        // On hosts not in
                                        // RENVETO2nd51ChnHotelHostDeviceTypeLists, rows 0 to 20
                                        // (channels 1 to 21) are offered to a dimmer only if their
                                        // label contains 调光器. From row 21 on, and on hosts in that
                                        // list, every free channel is offered. Example: row 21 is
                                        // channel 22 and is always listed when free.
                                        if (!channel.Contains("调光器") && i < 21 && !_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(oHotelModule2nd.iDeviceType))///调光器
                                        {
                                        }
                                        else
                                        {
                                            cbChannel.Items.Add(channel);
                                        }
                                    }
                                    else
                                    {
                                        // As for relays, a taken channel appears only when it is
                                        // this dimmer's own channelNo.
                                        if ((i + 1) == oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo)
                                        {
                                            cbChannel.Items.Add(channel);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbChannel, DgChns);
                        }
                        // Shows the cell's current choice in the combo. Then it tries to read the
                        // text as a number into iCurrentChannel.
                        cbChannel.Text = DgChns.Rows[e.RowIndex].Cells[6].Value.ToString();
                        iCurrentChannel = Convert.ToInt16(cbChannel.Text);
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        // Only type 3 rows (text 00043) get the output type editor. Clicking
                        // column 5 on any other row shows nothing.
                        if (DgChns.Rows[e.RowIndex].Cells[2].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                        {
                            cbOutputType.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                            RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbOutputType, DgChns);
                        }
                    }
                    // isRead is still true here, so each call stops at its handler's guard. Only
                    // txtRemark_TextChanged has an effect, by focusing the box before its guard.
                    if (txtRemark.Visible)
                        txtRemark_TextChanged(null, null);
                    if (cbSmallType.Visible)
                        cbSmallType_SelectedIndexChanged(null, null);
                    if (cbOutputType.Visible)
                        cbOutputType_SelectedIndexChanged(null, null);
                    if (cbChannel.Visible)
                        cbChannel_SelectedIndexChanged(null, null);
                }
            }
            catch
            {

            }
            // This runs after the try and catch, so isRead is cleared on every path, including an
            // exception or the early return for disabled rows.
            isRead = false;
        }
        /// <summary>
        /// Cancels any edit outside the columns allowed for the row's column 2 text. A row whose
        /// type text matches none of the five cases is not restricted here.
        /// </summary>
        private void DgChns_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string deviceType = DgChns.Rows[e.RowIndex].Cells[2].Value.ToString();

            if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041"))
            {

                // Type 1 rows allow editing of name, type, local channel, both delays and Test.
                if (e.ColumnIndex != 1 && e.ColumnIndex != 2 && e.ColumnIndex != 8 && e.ColumnIndex != 7 && e.ColumnIndex != 6&& e.ColumnIndex != 12)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
            {
                // Type 2 rows allow name, type, both delays, sub, dev, chn and Test.
                if (e.ColumnIndex != 1 && e.ColumnIndex != 2 && e.ColumnIndex != 9 && e.ColumnIndex != 10 && e.ColumnIndex != 11&& e.ColumnIndex != 12 && e.ColumnIndex != 7&& e.ColumnIndex != 8)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
            {
                // Type 3 rows allow name, type, min, max, output type, local channel and Test.
                if (e.ColumnIndex != 1 && e.ColumnIndex != 2 && e.ColumnIndex != 3 && e.ColumnIndex != 4 && e.ColumnIndex != 5&& e.ColumnIndex != 6&& e.ColumnIndex != 12)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
            {
                // Type 4 rows allow name, type, min, max, both delays, sub, dev, chn and Test.
                if (e.ColumnIndex != 1 && e.ColumnIndex != 2 && e.ColumnIndex != 9 && e.ColumnIndex != 10 && e.ColumnIndex != 11&&e.ColumnIndex !=12 && e.ColumnIndex != 7 && e.ColumnIndex != 8 && e.ColumnIndex != 3 && e.ColumnIndex != 4)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (deviceType == CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000"))
            {
                // Disabled rows allow only name and type, so the Test box can't be ticked on them.
                if (e.ColumnIndex != 1 && e.ColumnIndex != 2)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Moves each edited cell into the model. The type and color block runs first, even while
        /// isRead is set. Next come the copy to selected rows and the per-column writes, and each
        /// write sets isSaveDimmerRelayInfo for the entry. Any exception stops the rest of the
        /// handler silently.
        /// </summary>
        private void DgChns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DgChns.Rows.Count <= 0)
                {
                    return;
                }
                #region 处理总线编辑状态
                // The row's current column 2 text decides both the colors and which model
                // sub-object the later column writes go to. After a type change this is already
                // the new text.
                string deviceType = DgChns.Rows[e.RowIndex].Cells[2].Value.ToString();
                if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041"))
                {
                    for (int j = 0; j < DgChns.ColumnCount; j++)
                    {
                        // The type, save flag and Enable are set only when column 2 itself
                        // changed. The same values are assigned again on each pass of the column
                        // loop.
                        if (e.ColumnIndex == 2)
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDeviceSmallType = 1;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].Enable = true;
                        }
                        // Recolors the row with the same white sets as GetWriteGrayCell, so the
                        // LightGray check in the multi-row copy below matches the new type.
                        if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(oHotelModule2nd.iDeviceType))
                        {
                            if (j == 0 || j == 1 || j == 2 || j == 6 || j == 12)
                            {
                                DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.LightGray;
                            }
                        }
                        else
                        {
                            if (j == 0 || j == 1 || j == 2 || j == 6 || j == 7 || j == 8 ||j==12)
                            {
                                DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.LightGray;
                            }
                        }
                    }
                }
                else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                {
                    for (int j = 0; j < DgChns.ColumnCount; j++)
                    {
                        if (e.ColumnIndex == 2)
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDeviceSmallType = 2;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].Enable = true;
                        }
                        if (j == 0 || j == 1 || j == 2 || j == 9 || j == 10 || j == 11 || j == 12 || j==7||j==8)

                        {
                            DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.White;
                            continue;
                        }
                        else
                        {
                            DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.LightGray;
                        }
                    }
                }
                else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                {
                    for (int j = 0; j < DgChns.ColumnCount; j++)
                    {
                        if (e.ColumnIndex == 2)
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDeviceSmallType = 3;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].Enable = true;
                        }
                        if (j == 0 || j == 1 || j == 2 || j == 3 || j == 4 || j==6|| j==5||j==12)
                        {
                            DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.White;
                            continue;
                        }
                        else
                        {
                            DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.LightGray;
                        }

                    }
                }
                else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                {
                    for (int j = 0; j < DgChns.ColumnCount; j++)
                    {
                        if (e.ColumnIndex == 2)
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDeviceSmallType = 4;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].Enable = true;
                        }
                        if (j == 0 || j == 1 || j == 2 || j == 9 || j == 10 || j == 11 ||j ==12 || j==7||j==8 || j == 3 || j == 4)
                        {
                            DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.White;
                            continue;
                        }
                        else
                        {
                            DgChns.Rows[e.RowIndex].Cells[j].Style.BackColor = Color.LightGray;
                        }
                    }
                }
                else if (deviceType == CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000"))
                {
                    // Choosing the disabled text clears Enable and marks the entry for saving. The
                    // row's colors are not changed here.
                    oHotelModule2nd.DimmersAndRelays[e.RowIndex].Enable = false;
                    oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                }
                #endregion
                // Past this point nothing is written while rows are loading or an editor is being
                // placed.
                if (isRead)
                    return;
                // The edited value is copied into the same column of every selected row whose cell
                // there is not LightGray. Each copy raises this handler again for that row, which
                // writes that row's own model entry. Column 6 is left out because each binding
                // grays one dgv channel, and copying it would point several rows at one local
                // channel.
                for (int i = 0; i < DgChns.SelectedRows.Count; i++)
                {
                    if (e.ColumnIndex != 0 && e.ColumnIndex != 6)
                        if (DgChns.SelectedRows[i].Cells[e.ColumnIndex].Style.BackColor != Color.LightGray)
                            DgChns.SelectedRows[i].Cells[e.ColumnIndex].Value = DgChns[e.ColumnIndex, e.RowIndex].Value;
                }
                #region 排除Int型异常
                if (e.ColumnIndex == 1)
                {
                    // The name is stored as typed. The text box limits it to 20 characters.
                    oHotelModule2nd.DimmersAndRelays[e.RowIndex].Remark = DgChns.Rows[e.RowIndex].Cells[1].Value.ToString();
                    oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                }
                if (e.ColumnIndex == 3)
                {
                    if (DgChns.Rows[e.RowIndex].Cells[3].Value != null)
                    {
                        // The level text is passed through HDLPF.IsNumStringMode with bounds 0 and
                        // 255 and put back into the cell before Convert.ToByte reads it. Only type
                        // 3 and type 4 rows store a level.
                        DgChns.Rows[e.RowIndex].Cells[3].Value = HDLPF.IsNumStringMode(DgChns.Rows[e.RowIndex].Cells[3].Value.ToString(), 0, 255);
                        if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.MinLevel = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[3].Value);
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                        }
                        if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.MinLevel = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[3].Value);
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                        }
                    }
                }
                if (e.ColumnIndex == 4)
                {
                    if (DgChns.Rows[e.RowIndex].Cells[4].Value != null)
                    {
                        // Max level follows the same path as min level, into iDimmer or eDimmer by
                        // type.
                        DgChns.Rows[e.RowIndex].Cells[4].Value = HDLPF.IsNumStringMode(DgChns.Rows[e.RowIndex].Cells[4].Value.ToString(), 0, 255);
                        if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.MaxLevel = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[4].Value);
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                        }
                        if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                        {
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.MaxLevel = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[4].Value);
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                        }
                    }
                }
                if (e.ColumnIndex == 5)
                {
                    // Only the two known texts change iDimmer.OutputType, to 0 or 1. Any other
                    // text leaves the model as it was.
                    if (DgChns.Rows[e.RowIndex].Cells[5].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("Public", "99610"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.OutputType = 0;
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (DgChns.Rows[e.RowIndex].Cells[5].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("Public", "99609"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.OutputType = 1;
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                }
                if (e.ColumnIndex == 6)
                {
                    // For a type 1 row, the first dgv row whose label equals the new text becomes
                    // the binding. Example: a row bound to channel 3 picks the label of dgv row 6.
                    // Then dgv row 2 turns White and Channels[2].ChannelType becomes 0. dgv row 6
                    // turns Gray, channelNo becomes 7, and Channels[6].ChannelType becomes 1.
                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041"))
                    {
                        ///设置绑定通道
                        for (int i = 0; i < dgv.Rows.Count; i++)
                        {
                            string channel = dgv.Rows[i].Cells[0].Value.ToString();
                            if (channel == DgChns.Rows[e.RowIndex].Cells[6].Value.ToString())
                            {
                                // The old channel is released only when it is 1 to 48. The
                                // Channels entry is reset only when it exists, that is, when
                                // channelNo is at most Channels.Count.
                                if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo != 0 && oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo <= 48)
                                {
                                    dgv.Rows[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo) - 1].Cells[0].Style.BackColor = Color.White;///把设置过的通道变白色
                                    if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo <= oHotelModule2nd.Channels.Count)
                                    {
                                        oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo) - 1].ChannelType = 0;
                                        oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo) - 1].isSaveChannelValue = true;
                                    }
                                }
                                dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                                oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo = (byte)(i + 1);
                                oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                                if (i < oHotelModule2nd.Channels.Count)
                                {
                                    oHotelModule2nd.Channels[i].ChannelType = 1;
                                    oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                                }
                                // break stops at the first matching label, so if two dgv rows
                                // share a label, the lower channel is bound.
                                break;
                            }
                        }
                        // Choosing the unbound text releases any channel from 1 to 48 and sets
                        // channelNo to 0. That text matches no dgv label, so the loop above
                        // changes nothing first.
                        if (DgChns.Rows[e.RowIndex].Cells[6].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000"))
                        {
                            if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo >= 1 && oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo < 49)
                            {
                                dgv.Rows[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo) - 1].Cells[0].Style.BackColor = Color.White;///把设置过的通道变白色
                                if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo <= oHotelModule2nd.Channels.Count)
                                {
                                    oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo) - 1].ChannelType = 0;
                                    oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo) - 1].isSaveChannelValue = true;
                                }
                            }
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.channelNo = 0;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                        }
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                    {
                        // Type 3 rows follow the same binding steps with iDimmer, but mark the
                        // channel's ChannelType as 2 instead of 1.
                        for (int i = 0; i < dgv.Rows.Count; i++)
                        {
                            string channel = dgv.Rows[i].Cells[0].Value.ToString();
                            if (channel == DgChns.Rows[e.RowIndex].Cells[6].Value.ToString())
                            {
                                if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo != 0 && oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo <= 48)
                                {
                                    dgv.Rows[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo) - 1].Cells[0].Style.BackColor = Color.White;///把设置过的通道变白色
                                    if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo <= oHotelModule2nd.Channels.Count)
                                    {
                                        oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo) - 1].ChannelType = 0;
                                        oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo) - 1].isSaveChannelValue = true;
                                    }
                                }
                                dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                                oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo = (byte)(i + 1);
                                oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                                if (i < oHotelModule2nd.Channels.Count)
                                {
                                    oHotelModule2nd.Channels[i].ChannelType = 2;
                                    oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                                }
                                break;
                            }
                        }
                        // Unbinding a dimmer releases the old channel the same way and leaves
                        // channelNo at 0.
                        if (DgChns.Rows[e.RowIndex].Cells[6].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000"))
                        {
                            if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo >= 1 && oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo < 49)
                            {
                                dgv.Rows[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo) - 1].Cells[0].Style.BackColor = Color.White;///把设置过的通道变白色
                                if (oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo <= oHotelModule2nd.Channels.Count)
                                {
                                    oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo) - 1].ChannelType = 0;
                                    oHotelModule2nd.Channels[(oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo) - 1].isSaveChannelValue = true;
                                }
                            }
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.channelNo = 0;
                            oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                        }
                    }
                }
                if (e.ColumnIndex == 7)
                {
                    try
                    {
                        // This conversion is only a probe. Text that is not a number, or a value
                        // above 255, throws and the cell is reset to 255. For example, "300"
                        // becomes 255, and that assignment raises this handler again, which then
                        // stores 255. A null cell converts to 0 without throwing.
                        Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[7].Value);
                    }
                    catch
                    {
                        DgChns.Rows[e.RowIndex].Cells[7].Value = 255;
                    }
                    // The delay goes to the sub-object that matches the row's type. A disabled row
                    // stores nothing.
                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.OpenDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[7].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eRelay.OpenDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[7].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.OpenDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[7].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.OpenDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[7].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                }
                if (e.ColumnIndex == 8)
                {
                    try
                    {
                        // The close delay is probed and reset to 255 the same way as the ON delay
                        // in column 7.
                        Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[8].Value);
                    }
                    catch
                    {
                        DgChns.Rows[e.RowIndex].Cells[8].Value = 255;
                    }
                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00041"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].iRelay.CloseDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[8].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eRelay.CloseDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[8].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00043"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].iDimmer.CloseDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[8].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.CloseDelay = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[8].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                }
                if (e.ColumnIndex == 9)
                {
                    // Sub, dev and chn are stored only for type 2 and type 4 rows. No probe is
                    // done, so text that is not a byte throws into the outer catch and the model
                    // keeps its old value.
                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eRelay.subnetID = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[9].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.subnetID = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[9].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                }
                if (e.ColumnIndex == 10)
                {
                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eRelay.deviceID = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[10].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.deviceID = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[10].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                }
                if (e.ColumnIndex == 11)
                {
                    if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00042"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eRelay.channelNo = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[11].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                    else if (deviceType == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00044"))
                    {
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].eDimmer.channelNo = Convert.ToByte(DgChns.Rows[e.RowIndex].Cells[11].Value);
                        oHotelModule2nd.DimmersAndRelays[e.RowIndex].isSaveDimmerRelayInfo = true;
                    }
                }
                // A Test tick sends a command only when CsConst.MyEditMode is 1. In any other mode
                // the tick just stays in the grid.
                if (e.ColumnIndex == 12)
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        byte[] data = new byte[4];
                        // Byte 0 is the row's 1-based position, and byte 1 is 0x64 when ticked,
                        // else 0. For example, ticking row index 2 queues {3, 0x64, 0, 0}.
                        data[0] = Convert.ToByte(e.RowIndex + 1);
                        data[2] = 0;
                        data[3] = 0;
                        // The checkbox value is a bool whose ToString gives "True" or "False", so
                        // it is lower-cased before comparing.
                        if (DgChns[12, e.RowIndex].Value.ToString().ToLower() == "true")
                            data[1] = 0x64;
                        else
                            data[1] = 00;
                        // The bytes are queued with command value 49 to the module's subnet and
                        // device IDs. The wireless flag is whether iDeviceType is in
                        // CsConst.minAllWirelessDeviceType, and the module's DevicestrIP is passed
                        // last.
                        CsConst.mySends.AddBufToSndList(data, 49, oHotelModule2nd.bytSubID, oHotelModule2nd.bytDevID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(oHotelModule2nd.iDeviceType), oHotelModule2nd.DevicestrIP);
                        // HDLUDP.TimeBetwnNext(20) is called after each queued packet.
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
                #endregion
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Scrolling moves the cells but not the editors laid over them, so all editors are hidden.
        /// </summary>
        private void DgChns_Scroll(object sender, ScrollEventArgs e)
        {
            setAllVisible(false);
        }
        private void DgChns_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Committing on each dirty change makes a Test checkbox tick raise
            // DgChns_CellValueChanged at once, instead of only when the cell is left.
            DgChns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion
    }
}
