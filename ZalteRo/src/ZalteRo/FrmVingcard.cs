/*
 * Shows and edits one device's settings in two tabs: access time, inquiry cycle, channel and a
 * seven-row lock status list on the basic tab, and a remark and mode for each button on the keys
 * tab. All values live in the Vingcard object passed to the constructor; control handlers write
 * edits straight back into it. When CsConst.MyEditMode is 1, tbDown_Click passes a seven-byte
 * descriptor of the device and active page to FrmDownloadShow, and after a tag-0 run the dialog's
 * closing redraws the selected tab. isDealing is raised while code fills controls, so change
 * handlers do not copy that data back into the object.
 */
using ZalteRo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmVingcard : Form
    {
        /// <summary>
        /// Device data shared with the caller; every display method reads it and every edit handler
        /// writes into it.
        /// </summary>
        private Vingcard myVingcard = null;
        /// <summary>
        /// Expected as "subnet-device\rest"; the text before the first backslash is split on '-' to
        /// get the two address bytes.
        /// </summary>
        private String myDevName = null;
        /// <summary>
        /// Sent in the last two descriptor bytes, and matched against FrmPanelKeyTarget.DIndex to
        /// find an already open target window.
        /// </summary>
        private int _mintIDIndex = -1;
        /// <summary>
        /// Packed high byte then low byte into the descriptor's third and fourth bytes.
        /// </summary>
        private int MyintDeviceType = -1;

        /// <summary>
        /// 1 for the basic tab and 2 for the keys tab; it is the descriptor's fifth byte, and minus
        /// one it indexes MyRead2UpFlags.
        /// </summary>
        private int MyActivePage = 0;
        private Byte SubNetID;
        private Byte DevID;

        public int mintIDIndex
        {
            get
            {
                return _mintIDIndex;
            }
            set
            {
                _mintIDIndex = value;
            }
        }
        /// <summary>
        /// True while code fills controls; the handlers that check it skip writing back into
        /// myVingcard.
        /// </summary>
        bool isDealing = false;
        /// <summary>
        /// Editors created in code, added to dgvKey on Load and laid over the name and mode cells,
        /// since the grid itself is read-only.
        /// </summary>
        TextBox txtKeyRemark = new TextBox();
        ComboBox cbKeyType = new ComboBox();

        /// <summary>
        /// Created anew on each lock status refresh; it only waits for the success flag.
        /// </summary>
        private BackgroundWorker MyBackGroup;

        /// <summary>
        /// Example: strName "1-23\Room" gives str1 "1-23", SubNetID 1 and DevID 23. A name without
        /// '-' or with a part outside 0..255 throws here.
        /// </summary>
        public FrmVingcard(Vingcard myvingcard, String strName, int intDIndex, int intDeviceTyp)
        {
            InitializeComponent();

            myVingcard = myvingcard;
            myDevName = strName;
            mintIDIndex = intDIndex;
            String str1 = strName.Split('\\')[0].ToString();
            MyintDeviceType = intDeviceTyp;

            SubNetID = Convert.ToByte(str1.Split('-')[0]);
            DevID = Convert.ToByte(str1.Split('-')[1]);
            tsl3.Text = strName;
            this.Text = strName;
        }

        /// <summary>
        /// The tag is stored in CsConst.MyUpload2Down for FrmDownloadShow; the save button passes 1
        /// and the refresh paths pass 0. Outside edit mode 1, tag 0 only redraws from memory and
        /// tag 1 does nothing.
        /// </summary>
        private void tbDown_Click(byte bytTag)
        {
            if (CsConst.MyEditMode == 1)
        {
            CsConst.MyUPload2DownLists = new List<byte[]>();
            String[] strSubIds = myDevName.Split('\\');
            String[] strSubId = strSubIds[0].ToString().Split('-');
            Byte SubnetID = byte.Parse(strSubId[0]);
            Byte DeviceID = byte.Parse(strSubId[1]);

            // Example: device type 300, page 1, index 5 gives {SubNetID, DevID, 1, 44, 1, 0, 5},
            // since 300 / 256 = 1 and 300 % 256 = 44.
            byte[] byts = new byte[7] { SubNetID, DevID, (byte)((MyintDeviceType / 256)), (byte)(MyintDeviceType % 256), (byte)MyActivePage, (byte)((mintIDIndex) / 256), (byte)((mintIDIndex) % 256) };
            CsConst.MyUPload2DownLists.Add(byts);

            CsConst.MyUpload2Down = bytTag;
            FrmDownloadShow MyFormDownload = new FrmDownloadShow();
            if (bytTag == 0)
                MyFormDownload.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
            // ShowDialog blocks, so for tag 0 the redraw in the closing handler finishes before
            // this method returns.
            MyFormDownload.ShowDialog();
        }
        else
        {
            if (bytTag == 0)
                UpdateDisplayInformationAccordingly(null, null);
        }
        }

        /// <summary>
        /// Redraws only the selected tab. TopMost is set and then cleared to bring this window back
        /// in front of others without leaving it always on top.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            switch (tab.SelectedTab.Name)
            {
                case "tabBasic":
                    showBasicInfo();
                    break;
                case "tabKeys":
                    ShowKeysInformationPanel();
                    break;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }

        /// <summary>
        /// Rebuilds dgvKey from PanelKey, one row per key in list order; btnSave_Click relies on
        /// row i matching PanelKey[i]. The early returns still pass through finally, so isDealing
        /// is always cleared; an exception stops the fill with the rows added so far kept.
        /// </summary>
        public void ShowKeysInformationPanel()
        {
            try
            {
                isDealing = true;
                if (myVingcard == null)
                    return;
                if (myVingcard.PanelKey == null)
                    return;

                // Hides the overlay editors so they do not sit over rows that are being replaced.
                setAllVisible(false);

                dgvKey.Rows.Clear();
                for (int i = 0; i < myVingcard.PanelKey.Count; i++)
                {
                    RENVETOButton keydata = myVingcard.PanelKey[i];
                    String strTest = CsConst.mstrInvalid;

                    // The INI key is "000" plus the two-digit mode, so mode 3 reads "00003". A
                    // text not among cbKeyType's items, such as mode 6, which Load never adds,
                    // falls back to the first item, and a later save stores that item's mode.
                    String strMode = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + keydata.Mode.ToString("D2"), "");
                    if (!cbKeyType.Items.Contains(strMode))
                        strMode = cbKeyType.Items[0].ToString();

                    String strKid = (dgvKey.RowCount + 1).ToString();
                    // ID cell is the 1-based position plus a label read by index: i = 2 gives "3-"
                    // followed by the value of key "01542".
                    strKid = (i + 1).ToString() + "-" + (CsConst.mstrINIDefault.IniReadValue("Public", "0154" + i.ToString(), ""));

                    // Order matches the grid columns: ID, name, mode, the hidden delay column and
                    // the hidden test column.
                    object[] adgvo = new object[] { strKid, keydata.Remark, strMode, strTest, "Test" };

                    int intIndex = dgvKey.Rows.Add(adgvo);
                }
            }
            catch { }
            finally
            {
                isDealing = false;
            }
        }

        /// <summary>
        /// Fills the basic tab from myVingcard. Setting Checked to its current value raises no
        /// event, so chbCycle_CheckedChanged is called directly; with isDealing true it only syncs
        /// the enabled state of the cycle controls.
        /// </summary>
        private void showBasicInfo()
        {
            try
            {
                isDealing = true;
                chbCycle.Checked = (myVingcard.bytSelecte == 1);
                txtTime.Text = myVingcard.bytTime.ToString();
                txtCycle.Text = myVingcard.bytCycle.ToString();

                chbCycle_CheckedChanged(null, null);

                dgvHistory.Rows.Clear();
                // Seven rows, one per arayLockStatus entry. Entries 0 and 1 each have their own
                // pair of texts, entries 2 to 6 share one pair, and any value other than 0 or 1,
                // such as 255 after a failed refresh, keeps the default text from key "01376".
                for (int i = 0; i < 7; i++)
                {
                    String strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01376", "");
                    if (i == 0)
                    {
                        if (myVingcard.arayLockStatus[0] == 1)
                            strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01370", "");
                        else if (myVingcard.arayLockStatus[0] == 0)
                            strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01371", "");
                    }
                    else if (i == 1)
                    {
                        if (myVingcard.arayLockStatus[1] == 1)
                            strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01372", "");
                        else if (myVingcard.arayLockStatus[1] == 0)
                            strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01373", "");
                    }
                    else
                    {
                        if (myVingcard.arayLockStatus[i] == 1)
                            strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01374", "");
                        else if (myVingcard.arayLockStatus[i] == 0)
                            strFlag = CsConst.mstrINIDefault.IniReadValue("Public", "01375", "");
                    }

                    // Rows were cleared above, so the index cell runs 1 to 7; the name comes from
                    // key "0135" plus i.
                    object[] adgvo = new object[] { dgvHistory.RowCount + 1, CsConst.mstrINIDefault.IniReadValue("Public", "0135" + i.ToString(), ""), strFlag };

                    int intIndex = dgvHistory.Rows.Add(adgvo);

                }
            }
            catch { }
            isDealing = false;
        }

        /// <summary>
        /// Shared by txtTime and txtCycle: lets through digits and backspace (char 8) only. Pasted
        /// text skips this check, and the TextChanged handlers' catch absorbs any conversion
        /// failure.
        /// </summary>
        private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The order of cbKeyType's items is the dropdown order; btnSave_Click maps the same seven
        /// INI texts back to mode numbers, so adding a mode means changing both places.
        /// </summary>
        private void FrmVingcard_Load(object sender, EventArgs e)
        {
            dgvKey.Controls.Add(txtKeyRemark);
            dgvKey.Controls.Add(cbKeyType);
            cbKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbKeyType.Items.Clear();
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""));
            // Handlers are attached after the items are filled, so filling the list does not write
            // into the grid.
            cbKeyType.SelectedIndexChanged += new EventHandler(cbKeyType_SelectedIndexChanged);
            txtKeyRemark.TextChanged += new EventHandler(txtKeyRemark_TextChanged);

            cbType.Items.Clear();
            cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "01380", ""));
            cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "01381", ""));
            cbType.SelectedIndex = 0;
        }
        /// <summary>
        /// Sets the basic page before the first read so the descriptor's page byte is 1.
        /// </summary>
        private void FrmVingcard_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tbDown_Click(0);
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            tbDown_Click(0);
        }

        /// <summary>
        /// On the keys tab, copies the grid back into PanelKey before writing; basic tab values are
        /// already in myVingcard from its edit handlers.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (tab.SelectedTab == tabKeys)
            {
                for (int i = 0; i < dgvKey.RowCount; i++)
                {
                    if (dgvKey[1, i].Value == null)
                        dgvKey[1, i].Value = "";
                    myVingcard.PanelKey[i].Remark = dgvKey[1, i].Value.ToString();

                    // A mode text that matches none of the seven leaves that key's Mode unchanged.
                    String strNowType = dgvKey[2, i].Value.ToString();
                    if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""))
                        myVingcard.PanelKey[i].Mode = 0;
                    else if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""))
                        myVingcard.PanelKey[i].Mode = 2;
                    else if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""))
                        myVingcard.PanelKey[i].Mode = 3;
                    else if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""))
                        myVingcard.PanelKey[i].Mode = 1;
                    else if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""))
                        myVingcard.PanelKey[i].Mode = 4;
                    else if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""))
                        myVingcard.PanelKey[i].Mode = 5;
                    else if (strNowType == CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""))
                        myVingcard.PanelKey[i].Mode = 7;

                    // Reads the hidden delay column through HDLPF.GetTimeFromString with ':' as
                    // separator.
                    myVingcard.PanelKey[i].Delay = Convert.ToInt32(HDLPF.GetTimeFromString(dgvKey[3, i].Value.ToString(), ':'));
                }

            }
            // The write runs on both tabs, after any grid values have been copied.
            tbDown_Click(1);
        }

        /// <summary>
        /// Closes the form that is two parents up, for when this form sits inside a Panel on
        /// another form. If either cast gives null, the exception is swallowed and the window stays
        /// open after saving.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave_Click(null, null);
                ((this.Parent as Panel).Parent as Form).Close();
            }
            catch { }
        }

        /// <summary>
        /// Skipped while filling. Otherwise the text is passed through HDLPF.IsNumStringMode with
        /// bounds 1 and 254, the caret goes to the end, and the result is stored.
        /// </summary>
        private void txtCycle_Leave(object sender, EventArgs e)
        {
            if (isDealing)
                return;
            txtCycle.Text = HDLPF.IsNumStringMode(txtCycle.Text, 1, 254);
            txtCycle.SelectionStart = txtCycle.TextLength;
            myVingcard.bytCycle = Convert.ToByte(txtCycle.Text);
        }

        private void txtTime_Leave(object sender, EventArgs e)
        {
            if (isDealing)
                return;
            txtTime.Text = HDLPF.IsNumStringMode(txtTime.Text, 1, 254);
            txtTime.SelectionStart = txtTime.TextLength;
            myVingcard.bytTime = Convert.ToByte(txtTime.Text);
        }

        /// <summary>
        /// The enabled state is updated even while filling so the display matches the loaded value;
        /// only the write to bytSelecte is skipped.
        /// </summary>
        private void chbCycle_CheckedChanged(object sender, EventArgs e)
        {
            lbCycle.Enabled = chbCycle.Checked;
            txtCycle.Enabled = chbCycle.Checked;
            lb2.Enabled = chbCycle.Checked;

            if (isDealing)
                return;
            if (chbCycle.Checked)
                myVingcard.bytSelecte = 1;
            else
                myVingcard.bytSelecte = 0;
        }

        /// <summary>
        /// After confirmation, where Cancel is the default button, sends a three-byte payload under
        /// command 0x5718 to the device. The third byte depends on cbType: index 0 gives 0x20 and
        /// index 1 gives 0x30. The send result is not used; the form is disabled and a worker waits
        /// for the reply flag.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult rl1 = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99448", ""), "",
                                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (rl1 == DialogResult.OK)
                {
                    byte[] bytSends = new byte[3] { 0x21, 0x58, 0x00 };
                    if (cbType.SelectedIndex == 0)
                        bytSends[2] = 0x20;
                    else if (cbType.SelectedIndex == 1)
                        bytSends[2] = 0x30;
                    if (CsConst.mySends.AddBufToSndList(bytSends, 0x5718, SubNetID, DevID, false, false, false, false, myVingcard.DevicestrIP, 0))
                    {
                    }
                    this.Enabled = false;
                    // Cleared before the worker starts so an earlier success does not end the wait
                    // at once. Nothing in this class sets it to true.
                    CsConst.isReadVingcardLockStatusSucess = false;
                    MyBackGroup = new BackgroundWorker();
                    this.MyBackGroup.DoWork += new System.ComponentModel.DoWorkEventHandler(calculationWorker_DoWork2);
                    this.MyBackGroup.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(calculationWorker_ProgressChanged2);
                    this.MyBackGroup.WorkerReportsProgress = true;
                    this.MyBackGroup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted2);
                    MyBackGroup.RunWorkerAsync();
                    MyBackGroup.WorkerSupportsCancellation = true;
                }
            }
            catch { }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Runs on the UI thread and re-enables the form. On success the device is read again
        /// through tbDown_Click(0); otherwise a warning is shown and all seven statuses are set to
        /// 255, so showBasicInfo shows the default text on every row.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted2(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Enabled = true;
                if (CsConst.isReadVingcardLockStatusSucess)
                {
                    tbDown_Click(0);
                }
                else
                {
                    DialogResult rl1 = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "01376", ""), "",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    for (int i = 0; i < 7; i++)
                        myVingcard.arayLockStatus[i] = 255;
                    showBasicInfo();
                }
            }
            catch { }
        }

        private void calculationWorker_ProgressChanged2(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// Loops on the worker thread until the flag becomes true or RENVETOSysPF.Compare2 of now
        /// and the start time exceeds 60000.
        /// </summary>
        private void calculationWorker_DoWork2(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                DateTime dtTimeStart = DateTime.Now;
                DateTime dtTimeNow = DateTime.Now;
                while (true)
                {
                    dtTimeNow = DateTime.Now;
                    if (RENVETOSysPF.Compare2(dtTimeNow, dtTimeStart) > 60000)
                        break;
                    if (CsConst.isReadVingcardLockStatusSucess)
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Brings forward an open FrmPanelKeyTarget with the same DIndex; otherwise opens a new one
        /// for the row in dgvKey.CurrentRow.
        /// </summary>
        private void btnTargets_Click(object sender, EventArgs e)
        {
            Form MyFrm = null;
            Boolean isNotHave = true;
            foreach (Form MbufForm in Application.OpenForms)
            {
                if (MbufForm.Name == "FrmPanelKeyTarget")
                    if (((FrmPanelKeyTarget)MbufForm).DIndex == mintIDIndex)
                    {
                        MyFrm = MbufForm;
                        MyFrm.TopMost = true;
                        MyFrm.WindowState = FormWindowState.Normal;
                        MyFrm.Activate();
                        MyFrm.TopMost = false;
                        isNotHave = false;
                        break;
                    }
            }
            if (isNotHave)
            {
                FrmPanelKeyTarget MyFormShowKeysButton = new FrmPanelKeyTarget(myDevName, myVingcard, 0, dgvKey.CurrentRow.Index, MyintDeviceType, 0);
                MyFormShowKeysButton.Show();
            }
        }

        /// <summary>
        /// For a data row, copies the name and mode cells into the overlay editors and places them
        /// over columns 1 and 2. A header click (RowIndex -1) leaves them hidden. The final call
        /// writes the combo's current text into the current row's mode cell.
        /// </summary>
        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);

                if (e.RowIndex >= 0)
                {
                    txtKeyRemark.Text = dgvKey[1, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(1, e.RowIndex, txtKeyRemark, dgvKey);

                    cbKeyType.Text = dgvKey[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, cbKeyType, dgvKey);
                }
                cbKeyType_SelectedIndexChanged(null, null);
            }
            catch { }
        }

        /// <summary>
        /// Writes the editor text into the current row's name cell; dgvKey_CellValueChanged then
        /// copies it to every selected row.
        /// </summary>
        private void txtKeyRemark_TextChanged(object sender, EventArgs e)
        {
            if (dgvKey.CurrentRow.Index < 0) return;
            if (!(dgvKey.RowCount > 0)) return;
            int ir = dgvKey.CurrentRow.Index;

            if (txtKeyRemark.Text == null)
                txtKeyRemark.Text = "";
            dgvKey[1, ir].Value = txtKeyRemark.Text;
        }

        private void cbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvKey.CurrentRow.Index < 0) return;
            if (!(dgvKey.RowCount > 0)) return;
            int ir = dgvKey.CurrentRow.Index;
            dgvKey[2, ir].Value = cbKeyType.Text;
        }

        private void setAllVisible(Boolean TF)
        {
            txtKeyRemark.Visible = TF;
            cbKeyType.Visible = TF;
        }

        /// <summary>
        /// Copies an edited value to every selected row in the same column, so one edit applies to
        /// a multi-row selection. Replacing null with "" raises this event again, and that second
        /// pass finds a non-null value.
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isDealing)
                    return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvKey[e.ColumnIndex, e.RowIndex].Value = "";

                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits at once so CellValueChanged fires without waiting for the cell to lose focus.
        /// </summary>
        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// In edit mode 1, reads the device only when MyRead2UpFlags for the page (index 0 basic, 1
        /// keys) is false; otherwise it redraws from memory. In other modes nothing is redrawn.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isDealing)
                return;
            if (tab.SelectedTab == tabBasic)
                MyActivePage = 1;
            else if (tab.SelectedTab == tabKeys)
                MyActivePage = 2;

            if (CsConst.MyEditMode == 1)
            {
                if (!myVingcard.MyRead2UpFlags[MyActivePage - 1])
                {
                    tbDown_Click(0);
                }
                else
                {
                    UpdateDisplayInformationAccordingly(null, null);
                }
            }
        }

        /// <summary>
        /// On success shows the channel value held by myVingcard; on failure its text is not
        /// changed.
        /// </summary>
        private void btnChannelChange_Click(object sender, EventArgs e)
        {
            if (myVingcard.ChannelChange())
            {
                tbChannel.Text = myVingcard.Channel.ToString();
            }
            else { MessageBox.Show("Modify failed"); }
        }

        /// <summary>
        /// Opens the upgrade window only when no open form named "frmQCUpgrade" is found.
        /// </summary>
        private void btnUpdateMcu_Click(object sender, EventArgs e)
        {
            try
            {
                bool IsOpen = RENVETOSysPF.IsAlreadyOpenedForm("frmQCUpgrade");
                if (IsOpen != true)
                {
                    frmQCUpgrade myfrmupgrademcu = new frmQCUpgrade();
                    myfrmupgrademcu.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the typed value into myVingcard on each change, skipping empty text and filling.
        /// Text that is not a number or is outside 0..255 throws inside Convert.ToByte and is
        /// swallowed, keeping the previous value.
        /// </summary>
        private void tbChannel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbChannel.Text != null && tbChannel.Text != "")
                {
                    if (isDealing)
                        return;
                    myVingcard.Channel = Convert.ToByte(tbChannel.Text);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the channel handler: "300" overflows Convert.ToByte, and bytTime keeps its old
        /// value until txtTime_Leave runs.
        /// </summary>
        private void txtTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTime.Text != null && txtTime.Text != "")
                {
                    if (isDealing)
                        return;
                    myVingcard.bytTime = Convert.ToByte(txtTime.Text);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern for bytCycle; txtCycle_Leave later passes the text through the 1 to 254
        /// check.
        /// </summary>
        private void txtCycle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtCycle.Text != null && txtCycle.Text != "")
                {
                    if (isDealing)
                        return;
                    myVingcard.bytCycle = Convert.ToByte(txtCycle.Text);
                }
            }
            catch { }
        
        }
    }
}
