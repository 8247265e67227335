/*
 * Shows one device's third-party RS232 channels in a grid and writes the user's cell edits back
 * into CommonRS232 records held by the shared CommonConfig. On Load, the ID1 to ID4 columns are
 * shown only for listed device types. LoadAllChannelsInfoTodgv then adds one row per channel and
 * fills row n from the n-th record that matches LargeType and SmallType. CellValueChanged and
 * CellClick rebuild that same filtered list and select the edited row's record into
 * tempCommonRS232. CellValueChanged sets the changed field and its isSave flag.
 * EditingControlShowing attaches Cells_KeyPress to the cell editor so that ID and Levels cells
 * take only limited keys, and values that fail to parse paint the cell red.
 */
using ValdaRix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserThirdPartyControl : UserControl
    {
        /// <summary>
        /// Config whose myCommonRS232 list is filtered, and whose RS232TheThirdPartCount sets how
        /// many rows the grid gets.
        /// </summary>
        private CommonConfig myCommonConfig;
        /// <summary>
        /// LargeType and SmallType pick which records of myCommonRS232 belong to this control;
        /// every lookup here filters on both bytes.
        /// </summary>
        private byte LargeType;
        private byte SmallType;
        /// <summary>
        /// Checked against FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType on Load to
        /// decide whether the four ID columns are visible.
        /// </summary>
        private int iDeviceType;

        /// <summary>
        /// False while the grid is being filled, so CellValueChanged skips the cell writes made by
        /// the loader itself. It stays false if loading throws, and then every later edit is
        /// ignored as well.
        /// </summary>
        public bool isLoadFinished { get; set; }

        /// <summary>
        /// Edits go to whichever record this holds. A value change selects the edited row's record,
        /// or a fresh record not taken from myCommonConfig when that row has none.
        /// </summary>
        CommonRS232 tempCommonRS232 = new CommonRS232();

        /// <summary>
        /// Column positions match the order in which the designer adds the columns: ID, Enable,
        /// Remark, ID1 to ID4, Levels. Reordering the designer columns means changing these values
        /// too.
        /// </summary>
        public readonly int iColumnID = 0;
        public readonly int iColumnEnable = 1;
        public readonly int iColumnRemark = 2;
        public readonly int iColumnID1 = 3;
        public readonly int iColumnID2 = 4;
        public readonly int iColumnID3 = 5;
        public readonly int iColumnID4 = 6;
        public readonly int iColumnLevels = 7;

        /// <summary>
        /// The last text editor shown for an ID or Levels cell, kept so that Cells_KeyPress can be
        /// attached to it.
        /// </summary>
        DataGridViewTextBoxEditingControl CellEdit = null;

        /// <summary>
        /// Only stores the filter bytes and the config; rows are added later, by the Load event.
        /// </summary>
        public UserThirdPartyControl(CommonConfig oCommonConfig, byte bLargetype, byte bSmalltype,int devicetype)
        {
            LargeType = bLargetype;
            SmallType = bSmalltype;
            myCommonConfig = oCommonConfig;
            InitializeComponent();
            this.iDeviceType = devicetype;
        }


        /// <summary>
        /// Rebuilds the grid in two passes: first one numbered row per channel, then the matching
        /// records fill rows in list order. Example: with a count of 4 and two matching records,
        /// rows 1 and 2 get record data, and rows 3 and 4 keep only their number and no colour. Any
        /// exception, such as more matching records than rows, is shown in a message box and stops
        /// the load.
        /// </summary>
        private void LoadAllChannelsInfoTodgv(byte bytLarge, byte bytSmall)
        {
            try
            {
                // Cleared first so that the cell writes below are not treated as user edits by
                // CellValueChanged.
                isLoadFinished = false;
                dgvChannels.Rows.Clear();

                for (int i = 0; i < myCommonConfig.RS232TheThirdPartCount; i++)
                {
                    dgvChannels.Rows.Add();
                    // IDs are one-based, so row 0 shows 1.
                    dgvChannels.Rows[i].Cells[this.iColumnID].Value = (Byte)(i + 1);

                }

                // Keeps only records whose two type bytes both match, in their myCommonRS232
                // order; the i-th of them is shown in row i.
                List<CommonRS232> m_CommonRS232List = (from P in myCommonConfig.myCommonRS232
                                                       where P.bytLargeType == bytLarge &&
                                                             P.byteSmalType == bytSmall
                                                       select P).ToList();

                for (int i = 0; i < m_CommonRS232List.Count; i++)
                {
                    // Type 0x01 counts as enabled: the whole row turns light green and the box is
                    // ticked. Any other Type value turns the row light gray and clears the box.
                    // SelectionBackColor is set too, so the colour stays visible while the row is
                    // selected.
                    if (m_CommonRS232List[i].theThirdPartAddress.Type == 0x01)
                    {

                        for (int j = 0; j < dgvChannels.Rows[i].Cells.Count; j++)
                        {
                            dgvChannels.Rows[i].Cells[j].Style.BackColor = Color.LightGreen;
                            dgvChannels.Rows[i].Cells[j].Style.SelectionBackColor = Color.LightGreen;

                        }
                        dgvChannels.Rows[i].Cells[this.iColumnEnable].Value = true;
                    }
                    else
                    {
                        for (int j = 0; j < dgvChannels.Rows[i].Cells.Count; j++)
                        {
                            dgvChannels.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                            dgvChannels.Rows[i].Cells[j].Style.SelectionBackColor = Color.LightGray;
                        }
                        dgvChannels.Rows[i].Cells[this.iColumnEnable].Value = false;

                    }
                    dgvChannels.Rows[i].Cells[this.iColumnRemark].Value = HDLPF.Byte2String(m_CommonRS232List[i].aryRemark);
                    // The four stored address entries are shown as they are, one per ID column.
                    dgvChannels.Rows[i].Cells[this.iColumnID1].Value = m_CommonRS232List[i].theThirdPartAddress.TheThirdPartAddress[0];
                    dgvChannels.Rows[i].Cells[this.iColumnID2].Value = m_CommonRS232List[i].theThirdPartAddress.TheThirdPartAddress[1];
                    dgvChannels.Rows[i].Cells[this.iColumnID3].Value = m_CommonRS232List[i].theThirdPartAddress.TheThirdPartAddress[2];
                    dgvChannels.Rows[i].Cells[this.iColumnID4].Value = m_CommonRS232List[i].theThirdPartAddress.TheThirdPartAddress[3];

                    // Joins the first LevelCount entries of LevelOutput with commas. For example,
                    // LevelCount 3 with outputs 10, 20, 30 gives "10,20,30"; a LevelCount of 0
                    // leaves the cell empty.
                    string levels = string.Empty;
                    for (int j = 0; j < m_CommonRS232List[i].LevelCount; j++)
                    {
                        if (j == (m_CommonRS232List[i].LevelCount - 1))
                        {
                            levels += m_CommonRS232List[i].LevelOutput[j];
                        }
                        else
                        {
                            levels += m_CommonRS232List[i].LevelOutput[j] + ",";
                        }
                    }
                    dgvChannels.Rows[i].Cells[this.iColumnLevels].Value = levels;
                }

                // Set only after every row is written, which turns on edit handling in
                // CellValueChanged.
                isLoadFinished = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Localizes the control's texts and fills lblbit from the default INI file before the grid
        /// is loaded.
        /// </summary>
        private void UserThirdPartyControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            lblbit.Text = CsConst.mstrINIDefault.IniReadValue("public", "00190", "");
            // The ID columns start hidden and are shown only when iDeviceType is in the listed
            // third-party RS232 device types.
            clID1.Visible = clID2.Visible= clID3.Visible = clID4.Visible = false;
            if (FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(this.iDeviceType))
            {
                this.clID1.Visible = this.clID2.Visible = this.clID3.Visible = this.clID4.Visible = true;
                clID1.HeaderText = "ID1";
                clID2.HeaderText = "ID2";
                clID3.HeaderText = "ID3";
                clID4.HeaderText = "ID4";
            }
            LoadAllChannelsInfoTodgv(LargeType, SmallType);
            

        }

        /// <summary>
        /// Writes one edited cell back to its row's record. Each call reselects tempCommonRS232
        /// from a freshly filtered list, so a row with no matching record edits a new CommonRS232
        /// that is not in myCommonConfig. The column index decides which field is set, and the
        /// matching isSave flag marks that field as changed.
        /// </summary>
        private void dgvChannels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isLoadFinished)
            {
                int rowindex = e.RowIndex;
                List<CommonRS232> m_CommonRS232List = (from P in myCommonConfig.myCommonRS232
                                                       where P.bytLargeType == LargeType &&
                                                             P.byteSmalType == SmallType
                                                       select P).ToList();
                // A header row (index -1), or a row past the last record, gets a new record.
                this.tempCommonRS232 = (rowindex >= 0 && rowindex < m_CommonRS232List.Count) ? m_CommonRS232List[rowindex] : new CommonRS232();
                // Enable only switches Type between 0x01 and 0; the row colours are not repainted
                // here and stay as the last load set them.
                if (e.ColumnIndex == iColumnEnable)
                {//enable
                    this.tempCommonRS232.isSavedTheThirdPartAddress = true;
                    if ((bool)dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == true)
                    {
                        this.tempCommonRS232.theThirdPartAddress.Type = 0x01;
                    }
                    else
                    {
                        this.tempCommonRS232.theThirdPartAddress.Type = 0;
                    }
                }
                if (e.ColumnIndex == iColumnRemark)
                {//Remark
                    this.tempCommonRS232.isSaveRemark = true;
                    // Remark is rebuilt as a 20-byte buffer, with zeros after the converted text;
                    // the column's MaxInputLength is also 20.
                    this.tempCommonRS232.aryRemark = new byte[20];
                    byte[] remark = HDLUDP.StringToByte(dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    Array.Copy(remark, 0, this.tempCommonRS232.aryRemark, 0, remark.Length);
                }
                if (e.ColumnIndex == iColumnID1 || e.ColumnIndex == iColumnID2 || e.ColumnIndex == iColumnID3 || e.ColumnIndex == iColumnID4)
                {

                    // ID text is padded to two characters and upper-cased before it is stored. For
                    // example, "a" becomes "0A" and "7f" becomes "7F".
                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().PadLeft(2, '0').ToUpper();
                }
                if (e.ColumnIndex == iColumnID1)
                {//ID1
                    try
                    {
                        // The formatted text is stored as a string. If the write throws, the cell
                        // turns red, and this branch does not set isSavedTheThirdPartAddress.
                        this.tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[0] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        this.tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }

                if (e.ColumnIndex == iColumnID2)
                {//ID2
                    try
                    {
                        this.tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[1] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        this.tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }
                if (e.ColumnIndex == iColumnID3)
                {//ID3
                    try
                    {
                        this.tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[2] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        this.tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }
                if (e.ColumnIndex == iColumnID4)
                {//ID4
                    try
                    {
                        this.tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[3] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        this.tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }
                if (e.ColumnIndex == this.iColumnLevels)
                {//Levels
                    bool errFlag = false;
                    // The Levels cell first takes the colour of the ID4 cell to its left, which
                    // clears an earlier red mark; a bad value below paints it red again.
                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Style.BackColor;
                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Style.BackColor;
                    if (dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        string levels = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        // Holds up to 16 level bytes; positions past the typed values stay 0.
                        byte[] bRelayStatus = new byte[16];

                        try
                        {
                            // Comma-separated input with more than 16 parts paints the cell red
                            // and leaves the record unchanged. Each part must parse as a decimal
                            // byte from 0 to 255. For example, "5,10" stores 5, 10 and fourteen
                            // zeros, while "5,300", a hex "1A" or a trailing comma fails, paints
                            // the cell red and stores nothing.
                            if (levels.Contains(","))
                            {
                                string[] strArray = levels.Split(',');
                                if (strArray.Length > 16)
                                {
                                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.Red;
                                    return;
                                }
                                for (int i = 0; i < strArray.Length; i++)
                                {
                                    try
                                    {
                                        byte b = Convert.ToByte(strArray[i]);
                                        bRelayStatus[i] = b;
                                    }
                                    catch
                                    {
                                        errFlag = true;
                                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.Red;
                                    }
                                }
                                // LevelOutput is replaced only when every part parsed; LevelCount
                                // is not changed here.
                                if (errFlag == false)
                                {
                                    tempCommonRS232.isSaveLevelOutput = true;
                                    tempCommonRS232.LevelOutput = bRelayStatus;
                                }
                            }
                            else
                            {
                                // Without a comma the text is split on spaces, so a single number
                                // such as "42" stores 42 followed by zeros. More than 17 parts
                                // returns without colouring the cell or storing anything.
                                string[] strArray = levels.Split(' ');

                                if (strArray.Length > 17)
                                {
                                    return;
                                }
                                for (int i = 0; i < strArray.Length; i++)
                                {
                                    try
                                    {
                                        byte b = Convert.ToByte(strArray[i]);
                                        bRelayStatus[i] = b;
                                    }
                                    catch
                                    {
                                        errFlag = true;
                                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.Red;
                                    }
                                }
                                if (errFlag == false)
                                {
                                    tempCommonRS232.isSaveLevelOutput = true;
                                    tempCommonRS232.LevelOutput = bRelayStatus;
                                }
                            }
                        }
                        catch
                        {
                            // Any other failure leaves the level output unmarked for saving.
                            tempCommonRS232.isSaveLevelOutput = false;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// For ID and Levels cells, hooks key filtering onto the text editor the grid shows. If the
        /// editor starts out red, it takes the colour of that row's ID cell instead.
        /// </summary>
        private void dgvChannels_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (dgvChannels.CurrentCellAddress.X == iColumnID1 || dgvChannels.CurrentCellAddress.X == iColumnID2 || dgvChannels.CurrentCellAddress.X == iColumnID3 || dgvChannels.CurrentCellAddress.X == iColumnID4 || dgvChannels.CurrentCellAddress.X == iColumnLevels)
            {
                if (e.CellStyle.BackColor == Color.Red)
                {
                    e.CellStyle.BackColor = dgvChannels.Rows[dgvChannels.CurrentCellAddress.Y].Cells[iColumnID].Style.BackColor;
                }
                this.CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                this.CellEdit.SelectAll();
                // The handler is added each time an editor is shown for these columns. It reads
                // the current column on every key, so keys typed in other columns pass through
                // unfiltered.
                this.CellEdit.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
            }
        }

        /// <summary>
        /// Drops a key by setting Handled. ID cells accept 0-9, a-f, A-F and Backspace (code 8);
        /// Levels cells also accept a comma. Other columns are not filtered. Hex letters pass in
        /// Levels but then fail the decimal parse in CellValueChanged.
        /// </summary>
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvChannels.CurrentCellAddress.X == iColumnID1 || dgvChannels.CurrentCellAddress.X == iColumnID2 || dgvChannels.CurrentCellAddress.X == iColumnID3 || dgvChannels.CurrentCellAddress.X == iColumnID4)
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && (e.KeyChar < 97 || e.KeyChar > 102) && (e.KeyChar < 65 || e.KeyChar > 70))
                    e.Handled = true;
            }
            else if (dgvChannels.CurrentCellAddress.X == iColumnLevels)
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar!=',' && (e.KeyChar < 97 || e.KeyChar > 102) && (e.KeyChar < 65 || e.KeyChar > 70))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Checks every part of the current Levels cell, split on commas or else on spaces. It
        /// shows a message box for each part outside 0 to 255, or that Convert.ToInt16 cannot
        /// convert. For example, "10,256" warns once for 256, "10,,20" warns for the empty part,
        /// and "70000" fails the Int16 conversion. Nothing is written to the cell or the record.
        /// </summary>
        private void OutputLevelsChecked()
        {
            if (dgvChannels.CurrentCellAddress.X == iColumnLevels)
            {
                if (dgvChannels.Rows[dgvChannels.CurrentCellAddress.Y].Cells[dgvChannels.CurrentCellAddress.X].Value != null)
                {
                    string levels = dgvChannels.Rows[dgvChannels.CurrentCellAddress.Y].Cells[dgvChannels.CurrentCellAddress.X].Value.ToString();
                    try
                    {
                        if (levels.Contains(","))
                        {
                            string[] strArray = levels.Split(',');
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                try
                                {
                                    if (Convert.ToInt16(strArray[i]) > 255 || Convert.ToInt16(strArray[i]) < 0)
                                        MessageBox.Show("值没有在0-255内");
                                }
                                catch
                                {
                                    MessageBox.Show("输入的值无法转换为整数");
                                }
                            }
                        }
                        else
                        {
                            string[] strArray = levels.Split(' ');
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                try
                                {
                                    if (Convert.ToInt16(strArray[i]) > 255 || Convert.ToInt16(strArray[i]) < 0)
                                        MessageBox.Show("值没有在0-255内");
                                }
                                catch
                                {
                                    MessageBox.Show("输入的值无法转换为整数");
                                }
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("输入的值无法转换为整数");
                    }
                }
            }
        }

        /// <summary>
        /// Selects the current row's record into tempCommonRS232, using the same filter and
        /// row-to-record pairing as the loader; rows past the last record get a new CommonRS232.
        /// </summary>
        private void dgvChannels_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int l = dgvChannels.CurrentRow.Index;
            List<CommonRS232> m_CommonRS232List = (from P in myCommonConfig.myCommonRS232
                                                   where P.bytLargeType == LargeType &&
                                                         P.byteSmalType == SmallType
                                                   select P).ToList();
            tempCommonRS232 = (l < m_CommonRS232List.Count) ? m_CommonRS232List[l] : new CommonRS232();
        }
    }
}
