/*
 * Shows and edits the channels and groups held in an HDLD96 object on two tabs, each backed by
 * DataGridViews. Grid edits are written straight into myD96 and raise isSaveRemark or
 * isSaveBrightness flags, while isLoad is held true whenever code fills a grid so those fills
 * raise no flags. Reading and saving both go through tsbDown_Click. Online, it queues one request
 * buffer in CsConst.MyUPload2DownLists and opens FrmDownloadShow modally, and after a read
 * UpdateDisplayInformationAccordingly redraws the active tab. The Group tab splits myD96.Groups at
 * iGroupHalf into dimmer and relay views. iSelectedGroup picks the group whose brightness list is
 * shown and copied or pasted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// Save &amp; Close expects this form to sit inside a Panel whose parent is a Form, and it
    /// closes that outer Form rather than this one.
    /// </summary>
    public class frmD96 : Form
    {
        #region Variables
        /// <summary>
        /// Shared with the caller by reference, so grid edits change the caller's object directly,
        /// and the save flags set here travel with it.
        /// </summary>
        HDLD96 myD96 = null;
        /// <summary>
        /// Set to 1 or 2 by the tab handler; sent as the page byte of the request buffer and also
        /// used minus one to index MyRead2UpFlags.
        /// </summary>
        int MyActivePage = 0;

        /// <summary>
        /// Kept whole because tsbDown_Click parses the subnet and device numbers out of it again
        /// for every request.
        /// </summary>
        string mystrName = null;
        /// <summary>
        /// Sent as two bytes in every request and also chooses iGroupHalf in frmD96_Load.
        /// </summary>
        int mywdDevicerType = 0;
        /// <summary>
        /// Sent as two bytes, high byte first, in every request buffer.
        /// </summary>
        public int myintDIndex = -1;
        byte SubnetID;
        byte DeviceID;
        /// <summary>
        /// Floating editors placed over grid cells: txtSceneLight over brightness cells and
        /// txtScene over the rise and down time cells.
        /// </summary>
        SingleChn txtSceneLight = new SingleChn();
        TimeText txtScene = new TimeText(":");

        /// <summary>
        /// Shared by all three grids. The show methods and dgvGroup_CellClick clear it in their
        /// catch blocks too, so an exception does not leave later user edits ignored.
        /// </summary>
        public bool isLoad = false;
        /// <summary>
        /// Holds the copied brightness array between Copy and Paste, and stays null until a group
        /// with a non-empty array has been copied.
        /// </summary>
        byte[] tempGroupBrightness = null; ////賦值pan4的temp陣列。
        static NetworkInForm networkinfo;
        #endregion
        /// <summary>
        ///設定區域
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intDIndex"></param>
        public frmD96(HDLD96 temp, string strName, int intDeviceType, int intDIndex) 
        {
            // The name is parsed below only to fill SubnetID and DeviceID for the network panel;
            // requests parse it again themselves.
            myD96 = temp;
            mystrName = strName;
            mywdDevicerType = intDeviceType;
            myintDIndex = intDIndex;

            // The name must start with "subnet-device" before any backslash, e.g. "1-20\Office"
            // gives SubnetID 1 and DeviceID 20; a part above 255 or a missing "-" throws here.
            string strdan = strName.Split('\\')[0].ToString();
            SubnetID = Convert.ToByte(strdan.Split('-')[0]);
            DeviceID = Convert.ToByte(strdan.Split('-')[1]);
            // InitializeComponent runs before Text is set, so the designer's title is replaced by
            // the device name.
            InitializeComponent();

            this.Text = strName;
        }

        private void btnRef1_Click(object sender, EventArgs e)
        {
            // Tag 0 reads the active page from the device online, or only redraws it offline.
            tsbDown_Click(0);
        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            // Tag 1 writes the active page online. Offline it does nothing, because the offline
            // branch of tsbDown_Click only handles reads.
            tsbDown_Click(1);
        }
        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            try
            {
                // Save runs first. Any exception, including the one raised when the form is not
                // inside a Panel, is swallowed and the window stays open.
                btnSave1_Click(null, null);
                (((this.Parent as Panel).Parent) as Form).Close();
            }
            catch 
            {
            }
        }
        private void txtMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are let through to the time editor.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Copies the time editor's value back into the current dgvGroup cell as formatted time
        /// text, which in turn raises dgvGroup_CellValueChanged for that cell.
        /// </summary>
        private void txtScene_TextChanged(object sender, EventArgs e)
        {
            try { 
                // With no rows CurrentCell is null, and that case also ends in the catch.
                if (dgvGroup.CurrentCell.RowIndex < 0) return;
                
                if (txtScene.Visible)
                {
                    // The editor holds a plain number read with int.Parse. Non-numeric text
                    // throws, so the cell keeps its previous value.
                    dgvGroup[dgvGroup.CurrentCell.ColumnIndex, dgvGroup.CurrentCell.RowIndex].Value
                                = HDLPF.GetStringFromTime(int.Parse(txtScene.UserControlText.ToString()), ":");
                }
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvGroup[dgvGroup.CurrentCell.ColumnIndex, dgvGroup.CurrentCell.RowIndex].Value.ToString(), dgvGroup.CurrentCell.ColumnIndex, dgvGroup);
            }
            catch { }
        }


        private void txtSceneLight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvGroupBrightness.CurrentCell.RowIndex < 0) return;
                if (txtSceneLight.Visible)
                {
                    // The brightness text is bounded to 0–100 before it reaches the cell, and from
                    // there it is stored as a byte.
                    dgvGroupBrightness[2, dgvGroupBrightness.CurrentCell.RowIndex].Value = HDLPF.IsNumStringMode(txtSceneLight.UserControlText, 0, 100);
                }
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvGroupBrightness[1, dgvGroupBrightness.CurrentCell.RowIndex].Value.ToString(),1,dgvGroupBrightness);
                
            }
            catch { }
        }

        private void frmD96_Load(object sender, EventArgs e)
        {
            // The editors are hosted inside the grids and stay hidden until a matching cell is
            // clicked; addcontrols places them over that cell.
            txtSceneLight.Visible = false;
            txtSceneLight.UserControlTextChanged += txtSceneLight_TextChanged;
            dgvGroupBrightness.Controls.Add(txtSceneLight);
            //---------Group的Timetext
            txtScene.KeyPress += txtMaxLevel_KeyPress;
            txtScene.UserControlTextChanged += txtScene_TextChanged;
            dgvGroup.Controls.Add(txtScene);
            txtScene.Visible = false;
            // Groups below iGroupHalf are dimmer groups and the rest are relay groups; these two
            // device types split at 48 instead of the default 120.
            if (mywdDevicerType == 851 || mywdDevicerType == 853)
                iGroupHalf = 48;
        }

        private void tabD96_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any other tab leaves MyActivePage at its previous value.
                if (tabD96.SelectedTab == tabChannel)
                {
                    MyActivePage = 1;
                }
                else if (tabD96.SelectedTab == tabGroup)
                {
                    MyActivePage = 2;
                }
                // MyRead2UpFlags is indexed by page minus one. The first visit to a tab reads from
                // the device, and later visits only redraw.
                if (!myD96.MyRead2UpFlags[MyActivePage - 1]) //未讀取過資料，則從裝置中讀取資料
                {
                    tsbDown_Click(0);
                }
                else
                {
                    UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch (Exception)
            {
                // Unlike most handlers here the exception propagates. frmD96_Shown swallows it,
                // while a tab change by the user passes it on to the WinForms event loop.
                throw;
            }
        }

        #region show
        private void cbGroupNo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Rebuilds dgvChannel with one row per channel: its index as stored and its remark. Row
        /// positions match list positions, which dgvChannel_CellValueChanged relies on when writing
        /// back.
        /// </summary>
        private void showChannels()
        {
            try
            {
                if (myD96 != null)
                {
                    if (myD96.Channels != null)
                    {
                        dgvChannel.Rows.Clear();
                        isLoad = true;
                        for (int i = 0; i < myD96.Channels.Count; i++)
                        {
                            object[] o = new object[2] { myD96.Channels[i].index, myD96.Channels[i].remark };
                            dgvChannel.Rows.Add(o);
                        }
                    }
                }
                isLoad = false;
            }
            catch { isLoad = false; }
        }

        /// <summary>
        /// Rows show index+1 in dimmer mode and index+1-iGroupHalf in relay mode. When each index
        /// equals its list position, both views number from 1; with iGroupHalf 48, Groups[48]
        /// appears as relay row 1.
        /// </summary>
        private void showGroups()
        {
            try
            {
                
                if (myD96 != null)
                {
                    if (myD96.Groups != null)
                    {
                        dgvGroup.Rows.Clear();
                        isLoad = true;
                        
                        for (int i = 0; i < myD96.Groups.Count; i++)
                        {
                            if (rbDimmer.Checked)
                            {
                                // Dimmer mode lists only Groups[0..iGroupHalf-1], and relay mode
                                // lists only the rest, so a grid row maps back by adding
                                // iGroupHalf in relay mode.
                                if (i >= iGroupHalf) break;
                            }
                            else if (rbRelay.Checked){
                                
                                if (i < iGroupHalf ) continue;
                            }

                            
                            // Fade times are stored as numbers and shown as ':'-separated text;
                            // dgvGroup_CellValueChanged converts an edited cell back with
                            // GetTimeFromString.
                            string tempRiseTime = HDLPF.GetStringFromTime(myD96.Groups[i].iRiseTime, ":");
                            string tempDownTime = HDLPF.GetStringFromTime(myD96.Groups[i].iDownTime, ":");


                            object[] o = new object[4] { myD96.Groups[i].index + 1, myD96.Groups[i].remark, tempRiseTime, tempDownTime };
                            
                            if (rbRelay.Checked)
                                o = new object[4] { myD96.Groups[i].index+1-iGroupHalf, myD96.Groups[i].remark, tempRiseTime, tempDownTime };

                            dgvGroup.Rows.Add(o);
                        }
                    }
                    isLoad = false;
                }
            }
            catch { isLoad = false; }
            
        }

       

        /// <summary>
        /// Takes a position in myD96.Groups, not a grid row. It lists one row per channel: its
        /// number from 1, the channel remark and the brightness byte. Only the first half of
        /// Brightness is listed, so a 96-byte array gives 48 rows.
        /// </summary>
        private void showGroupBrigthness(int iRowIndex)
        {
            try
            {
                if (iRowIndex == -1) return; //沒有群組就離開
                const string cst0 = "";
                string tempM = cst0;

                HDLD96.Group g = myD96.Groups[iRowIndex];
                // An empty Brightness array leaves the rows of the previously shown group in the
                // grid.
                if (g.Brightness.Length != 0)
                {
                    dgvGroupBrightness.Rows.Clear();
                    isLoad = true;
                    //根據通道群組的Brightness長度進行加載數據
                    for (int i = 0; i < g.Brightness.Length / 2; i++)
                    {
                        tempM = cst0;
                        if (myD96.Channels != null)
                        {
                            // Remarks are looked up by the same position i, so Channels needs at
                            // least Length/2 entries. Otherwise the index error ends in the catch,
                            // keeping the rows added so far.
                            tempM = myD96.Channels[i].remark;
                        }
                        object[] o = new object[3] { i + 1, tempM, g.Brightness[i] };
                        dgvGroupBrightness.Rows.Add(o);
                    }
                }
                isLoad = false;
            }
            catch { isLoad = false; }
        }
        #endregion

        #region D96_Down和D96_Up兩個方法。
        /// <summary>
        /// bytTag 0 reads from the device and 1 writes to it. Only the active page (1 channels, 2
        /// groups) is sent, so the other tab is neither read nor saved.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                // Any MyEditMode other than 1 or 0 makes this method do nothing.
                if (CsConst.MyEditMode == 1)//read
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A new list replaces any earlier queue, so exactly this one request buffer is
                    // handed over.
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    string strSubnetDeviceID = mystrName.Split('\\')[0].ToString();//主要是后面的分开编号单元，方便引用
                    byte SubnetID = byte.Parse(strSubnetDeviceID.Split('-')[0]);
                    byte DeviceID = byte.Parse(strSubnetDeviceID.Split('-')[1]);

                    // Start index, count per read and maximum are each 1 and become the last three
                    // bytes of the buffer.
                    int tempMyStartIndex = 1;
                    int tempMyCurrentReadNum = 1;//此处我是采用一次读取一个组的方法，可以改为一次完成3个组的方法
                    int tempMaxNum = 1;//暂时此页也没有50的情况 48*2/20=5
                    // Two-byte values are split high byte first, e.g. device type 851 gives 3 and
                    // 83 (3*256+83).
                    byte[] buffer = new byte[10] { SubnetID, DeviceID, 
                                Convert.ToByte(mywdDevicerType / 256), Convert.ToByte(mywdDevicerType % 256), Convert.ToByte(MyActivePage), 
                                Convert.ToByte(myintDIndex / 256), Convert.ToByte(myintDIndex % 256), 
                                Convert.ToByte(tempMyStartIndex), Convert.ToByte(tempMyCurrentReadNum), Convert.ToByte(tempMaxNum) };
                    CsConst.MyUPload2DownLists.Add(buffer);
                    // The direction is set before the dialog is created, since both the request
                    // and the direction travel through these static CsConst fields rather than
                    // through the dialog's constructor.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow fd = new FrmDownloadShow();
                    // Only a read redraws the grids when the progress dialog closes, because a
                    // write leaves the local data unchanged.
                    if (bytTag==0)
                        fd.FormClosing += UpdateDisplayInformationAccordingly;
                    
                    // A new dialog is created on each call, so the redraw handler is attached once
                    // per dialog and fires at most once.
                    fd.ShowDialog();
                }
                else if (CsConst.MyEditMode == 0)//offline環境下
                {
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null,null);
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// The signature matches FormClosingEventHandler so it can be attached to the dialog;
        /// direct calls pass null. Only the channel or group grid of the active tab is redrawn, and
        /// the brightness grid is left as it is.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (tabD96.SelectedTab == tabChannel)
                {
                    showChannels();
                }
                else if (tabD96.SelectedTab == tabGroup)
                {
                    showGroups();
                }
                // Restores the wait cursor set in tsbDown_Click.
                Cursor.Current = Cursors.Default;
                // Toggling TopMost brings this window back in front after the modal progress
                // dialog closes, without leaving it on top.
                TopMost = true;
                WindowState = FormWindowState.Normal;
                BringToFront();
                Activate();
                TopMost = false;

                if (CsConst.MyEditMode == 1)
                {
                    // Online, the network panel is rebuilt on every redraw. networkinfo is static,
                    // so the last window to redraw owns it.
                    pnlNet.Controls.Clear();
                    networkinfo = new NetworkInForm(SubnetID, DeviceID, mywdDevicerType);
                    pnlNet.Controls.Add(networkinfo);
                    networkinfo.Dock = DockStyle.Top;
                    networkinfo.BringToFront();
                }
            }
            catch { }
        }
        #endregion
        
        /// <summary>
        /// Column 2 is the only editable column in this grid. The editor is filled with the cell's
        /// text and placed over it, and its later text changes flow back through
        /// txtSceneLight_TextChanged.
        /// </summary>
        private void dgvGroupBrightness_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    txtSceneLight.Visible = true;
                    txtSceneLight.UserControlText = dgvGroupBrightness.Rows[e.RowIndex].Cells[2].Value.ToString();
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtSceneLight, dgvGroupBrightness);
                }
                else
                {
                    txtSceneLight.Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes an edited dgvGroup cell back into the matching group. Column 1 sets the remark,
        /// and columns 2 and 3 set the rise and down times parsed from the ':'-separated text.
        /// </summary>
        private void dgvGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (myD96 == null) return;
                if (myD96.Groups == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // An empty cell becomes "" so the later ToString calls cannot fail. This
                // assignment raises this handler again with a non-null value.
                if (dgvGroup[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvGroup[e.ColumnIndex, e.RowIndex].Value = "";
                // With FullRowSelect, clicking a cell selects its row, so this only stops changes
                // made while no row is selected.
                if (dgvGroup.SelectedRows.Count == 0) return;
                // Grids filled by the show methods run with isLoad set, so redraws never raise
                // save flags; only user edits do.
                if (isLoad) return;

                int i = e.RowIndex;
                // Relay row 0 stands for Groups[iGroupHalf], matching the offset used by
                // showGroups.
                if (rbRelay.Checked)
                    i = e.RowIndex + iGroupHalf;

                if (e.ColumnIndex == 1)
                {
                    String strTemp = dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString();
                    myD96.Groups[i].isSaveRemark = true;
                    myD96.Groups[i].remark = dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
                else if (e.ColumnIndex == 2)
                {
                    // Fade times are saved together with brightness, so they set isSaveBrightness
                    // rather than a separate flag.
                    String strTemp = dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString();
                    myD96.Groups[i].iRiseTime = Convert.ToInt32(HDLPF.GetTimeFromString(strTemp, ':'));
                    myD96.Groups[i].isSaveBrightness = true;
                }
                else if (e.ColumnIndex == 3)
                {
                    String strTemp = dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString();
                    myD96.Groups[i].iDownTime = Convert.ToInt32(HDLPF.GetTimeFromString(strTemp, ':'));
                    myD96.Groups[i].isSaveBrightness = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Grid row equals list position in Channels. Only column 1 can change, because the Index
        /// column is read-only.
        /// </summary>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (myD96 == null) return;
                if (myD96.Channels == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgvChannel[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvChannel[e.ColumnIndex, e.RowIndex].Value = "";
                if (dgvChannel.SelectedRows.Count == 0) return;
                if (isLoad) return;

                if (e.ColumnIndex == 1)
                {
                    String strTemp = dgvChannel[e.ColumnIndex, e.RowIndex].Value.ToString();
                    myD96.Channels[e.RowIndex].isSaveRemark = true;
                    myD96.Channels[e.RowIndex].remark = dgvChannel[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
            }
            catch { }
        }


        private void dgvGroupBrightness_Scroll(object sender, ScrollEventArgs e)
        {
            // The editor is placed over one cell, so scrolling would leave it over the wrong row.
            txtSceneLight.Visible = false;
        }

        private void dgvGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Grid row i is written to Brightness[i] of the group picked in dgvGroup. Convert.ToByte
        /// throws on text that is not a number from 0 to 255, and the edit is then dropped without
        /// raising a flag.
        /// </summary>
        private void dgvGroupBrightness_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (myD96 == null) return;
                if (myD96.Groups == null) return;
                if (isLoad) return;
                
                if (e.ColumnIndex == 2)
                {
                    myD96.Groups[iSelectedGroup].Brightness[e.RowIndex] = Convert.ToByte(dgvGroupBrightness.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    myD96.Groups[iSelectedGroup].isSaveBrightness = true; //寫入Group的Brightness
                    // A relay edit also flags the dimmer group at the same row position, e.g. with
                    // iGroupHalf 48, editing Groups[50] also flags Groups[2].
                    if (rbRelay.Checked)
                    {
                        myD96.Groups[iSelectedGroup - iGroupHalf].isSaveBrightness = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Held per window. It holds the position in
        /// Groups, not the grid row, and stays -1 until an Index cell is clicked.
        /// </summary>
        int iSelectedGroup = -1;
        /// <summary>
        /// Set once in frmD96_Load. showGroups, the dgvGroup handlers and the brightness handler
        /// add or subtract it to map between relay rows and Groups positions.
        /// </summary>
        int iGroupHalf = 120;

        /// <summary>
        /// Columns 2 and 3 open the time editor on that cell, and column 0 chooses the group whose
        /// brightness is listed. A click on column 1 only hides the brightness editor.
        /// </summary>
        private void dgvGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // isLoad stays set while the editor text is filled in. That text change writes
                // back into the cell, and the flag keeps that write from marking the group as
                // changed.
                if (e.RowIndex < 0) return;
                isLoad = true;

                txtSceneLight.Visible = false;

                List<int> li = new List<int>() { 2, 3 };
                if (li.Contains(e.ColumnIndex))
                {
                    // The cell's time text is turned back into the editor's plain-number form, the
                    // reverse of txtScene_TextChanged.
                    txtScene.UserControlText = HDLPF.GetTimeFromString(dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtScene, dgvGroup);
                }
                else if (e.ColumnIndex == 0)
                {
                    if (rbDimmer.Checked)
                    {
                        iSelectedGroup = e.RowIndex;
                    }
                    else if (rbRelay.Checked) {
                        // With iGroupHalf 120, relay row 3 selects Groups[123].
                        iSelectedGroup = e.RowIndex + iGroupHalf;
                    }

                    showGroupBrigthness(iSelectedGroup);
                }
                isLoad = false;
            }
            catch (Exception )
            {
                isLoad = false;
            }
        }

        private void frmD96_Shown(object sender, EventArgs e)
        {
            try
            {
                // Runs the tab handler once so the tab shown first is loaded without the user
                // switching tabs.
                tabD96_SelectedIndexChanged(null, null);
            }
            catch { }
        }

        private void dgvGroupBrightness_CurrentCellChanged(object sender, EventArgs e)
        {
            // Committing on cell change pushes the typed value into the cell, which raises
            // CellValueChanged and stores it in Brightness.
            dgvGroupBrightness.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Wired to both radio buttons, so one switch runs this twice. The brightness grid is
        /// cleared because its rows belong to the group picked in the other mode.
        /// </summary>
        private void rbRelay_CheckedChanged(object sender, EventArgs e)
        {
            // iSelectedGroup is kept across a mode switch. Copy, paste and brightness edits still
            // address the earlier group until a new Index cell is clicked.
            dgvGroupBrightness.Rows.Clear();
            txtSceneLight.Visible = false;
            if (rbDimmer.Checked)
            {
                clRiseTime.Visible = true;
                clDownTime.Visible = true;
            }
            if (rbRelay.Checked)
            {
                clRiseTime.Visible = false;
                clDownTime.Visible = false;
            }

            showGroups();
        }

        /// <summary>
        /// Copies the brightness of iSelectedGroup, the group last picked by an Index click, not
        /// the row under the mouse.
        /// </summary>
        private void tsmCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows CurrentRow is null, so this throws and the catch ends the copy.
                if (dgvGroup.CurrentRow.Index < 0) return;
                if (myD96.Groups == null) return;

                HDLD96.Group g = myD96.Groups[iSelectedGroup];
                if (g.Brightness.Length != 0)
                {
                    // Copied as a clone, so later edits to the source group do not change what is
                    // pasted.
                    tempGroupBrightness = (byte[])g.Brightness.Clone();
                }
            }
            catch { }
        }

        private void tsmPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvGroup.CurrentRow.Index < 0) return;
                if (myD96.Groups == null) return;

                if (tempGroupBrightness == null) return;
                // Cloned again on each paste, so groups pasted from one copy never share an array.
                myD96.Groups[iSelectedGroup].Brightness = tempGroupBrightness == null ? null : (byte[])tempGroupBrightness.Clone();
                // Only the brightness flag is raised; the target group's remark and fade times are
                // left unchanged.
                myD96.Groups[iSelectedGroup].isSaveBrightness = true;
                // Redraws the brightness grid from the pasted array.
                showGroupBrigthness(iSelectedGroup);
            }
            catch { }
        }

        #region InitializeComponent
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TabControl tabD96;
        private System.Windows.Forms.TabPage tabChannel;
        private System.Windows.Forms.TabPage tabGroup;
        /// <summary>
        /// The designer makes the Index column read-only and caps remark input at 20 characters.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvChannel;
        /// <summary>
        /// The designer gives the three buttons tags 0, 1 and 2, but their click handlers pass
        /// fixed values of their own to tsbDown_Click.
        /// </summary>
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSave1;
        private BottomPanel pnlBottom;
        private System.Windows.Forms.Panel plGroupBrightness;
        private System.Windows.Forms.Panel plGroups;
        private System.Windows.Forms.DataGridView dgvGroupBrightness;
        private System.Windows.Forms.DataGridView dgvGroup;
        
        private System.Windows.Forms.Button btnSaveAndClose1;
       
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clU1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clU2;

        private System.Windows.Forms.ToolStripStatusLabel HintScene;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Both time columns are hidden in relay mode by rbRelay_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clRiseTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDownTime;
        private System.Windows.Forms.Panel plRelayDimmer;
        private System.Windows.Forms.RadioButton rbRelay;
        /// <summary>
        /// Checked in the designer, so groups open in dimmer mode. Both radio buttons share
        /// rbRelay_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.RadioButton rbDimmer;
        /// <summary>
        /// Attached to dgvGroup rather than the brightness grid, and offers the Copy and Paste
        /// items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsGroupBrightness;
        private System.Windows.Forms.ToolStripMenuItem tsmCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmPaste;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChannelRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Sits on the Channels tab and holds the NetworkInForm that
        /// UpdateDisplayInformationAccordingly rebuilds while online.
        /// </summary>
        private System.Windows.Forms.Panel pnlNet;
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabD96 = new System.Windows.Forms.TabControl();
            this.tabChannel = new System.Windows.Forms.TabPage();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.clU1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clU2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGroup = new System.Windows.Forms.TabPage();
            this.plGroupBrightness = new System.Windows.Forms.Panel();
            this.dgvGroupBrightness = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChannelRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plGroups = new System.Windows.Forms.Panel();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRiseTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDownTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsGroupBrightness = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.plRelayDimmer = new System.Windows.Forms.Panel();
            this.rbRelay = new System.Windows.Forms.RadioButton();
            this.rbDimmer = new System.Windows.Forms.RadioButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.HintScene = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlBottom = new BottomPanel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.tabD96.SuspendLayout();
            this.tabChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.tabGroup.SuspendLayout();
            this.plGroupBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupBrightness)).BeginInit();
            this.plGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.cmsGroupBrightness.SuspendLayout();
            this.plRelayDimmer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabD96
            // 
            this.tabD96.Controls.Add(this.tabChannel);
            this.tabD96.Controls.Add(this.tabGroup);
            this.tabD96.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabD96.Location = new System.Drawing.Point(0, 0);
            this.tabD96.Name = "tabD96";
            this.tabD96.SelectedIndex = 0;
            this.tabD96.Size = new System.Drawing.Size(1029, 542);
            this.tabD96.TabIndex = 54;
            this.tabD96.SelectedIndexChanged += new System.EventHandler(this.tabD96_SelectedIndexChanged);
            // 
            // tabChannel
            // 
            this.tabChannel.Controls.Add(this.dgvChannel);
            this.tabChannel.Controls.Add(this.pnlNet);
            this.tabChannel.Location = new System.Drawing.Point(4, 24);
            this.tabChannel.Name = "tabChannel";
            this.tabChannel.Padding = new System.Windows.Forms.Padding(3);
            this.tabChannel.Size = new System.Drawing.Size(1021, 514);
            this.tabChannel.TabIndex = 0;
            this.tabChannel.Text = "Channels";
            this.tabChannel.UseVisualStyleBackColor = true;
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clU1,
            this.clU2});
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.Location = new System.Drawing.Point(282, 3);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(736, 508);
            this.dgvChannel.TabIndex = 2;
            this.dgvChannel.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            // 
            // clU1
            // 
            this.clU1.FillWeight = 36.03604F;
            this.clU1.HeaderText = "Index";
            this.clU1.Name = "clU1";
            this.clU1.ReadOnly = true;
            this.clU1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clU2
            // 
            this.clU2.HeaderText = "Remark";
            this.clU2.MaxInputLength = 20;
            this.clU2.Name = "clU2";
            this.clU2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabGroup
            // 
            this.tabGroup.Controls.Add(this.plGroupBrightness);
            this.tabGroup.Controls.Add(this.plGroups);
            this.tabGroup.Controls.Add(this.plRelayDimmer);
            this.tabGroup.Location = new System.Drawing.Point(4, 24);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabGroup.Size = new System.Drawing.Size(971, 514);
            this.tabGroup.TabIndex = 1;
            this.tabGroup.Text = "Group";
            this.tabGroup.UseVisualStyleBackColor = true;
            // 
            // plGroupBrightness
            // 
            this.plGroupBrightness.Controls.Add(this.dgvGroupBrightness);
            this.plGroupBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plGroupBrightness.Location = new System.Drawing.Point(411, 57);
            this.plGroupBrightness.Name = "plGroupBrightness";
            this.plGroupBrightness.Size = new System.Drawing.Size(557, 454);
            this.plGroupBrightness.TabIndex = 5;
            // 
            // dgvGroupBrightness
            // 
            this.dgvGroupBrightness.AllowUserToAddRows = false;
            this.dgvGroupBrightness.AllowUserToDeleteRows = false;
            this.dgvGroupBrightness.AllowUserToResizeRows = false;
            this.dgvGroupBrightness.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGroupBrightness.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroupBrightness.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroupBrightness.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGroupBrightness.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroupBrightness.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.clChannelRemark,
            this.dataGridViewTextBoxColumn4});
            this.dgvGroupBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGroupBrightness.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGroupBrightness.EnableHeadersVisualStyles = false;
            this.dgvGroupBrightness.Location = new System.Drawing.Point(0, 0);
            this.dgvGroupBrightness.Name = "dgvGroupBrightness";
            this.dgvGroupBrightness.RowHeadersVisible = false;
            this.dgvGroupBrightness.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroupBrightness.Size = new System.Drawing.Size(557, 454);
            this.dgvGroupBrightness.TabIndex = 6;
            this.dgvGroupBrightness.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupBrightness_CellClick);
            this.dgvGroupBrightness.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupBrightness_CellValueChanged);
            this.dgvGroupBrightness.CurrentCellChanged += new System.EventHandler(this.dgvGroupBrightness_CurrentCellChanged);
            this.dgvGroupBrightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvGroupBrightness_Scroll);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 36.03604F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Channel No.";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChannelRemark
            // 
            this.clChannelRemark.FillWeight = 30F;
            this.clChannelRemark.HeaderText = "Remark";
            this.clChannelRemark.Name = "clChannelRemark";
            this.clChannelRemark.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Channel Brightness";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // plGroups
            // 
            this.plGroups.Controls.Add(this.dgvGroup);
            this.plGroups.Dock = System.Windows.Forms.DockStyle.Left;
            this.plGroups.Location = new System.Drawing.Point(3, 57);
            this.plGroups.Name = "plGroups";
            this.plGroups.Size = new System.Drawing.Size(408, 454);
            this.plGroups.TabIndex = 4;
            // 
            // dgvGroup
            // 
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroup.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.clRiseTime,
            this.clDownTime});
            this.dgvGroup.ContextMenuStrip = this.cmsGroupBrightness;
            this.dgvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGroup.EnableHeadersVisualStyles = false;
            this.dgvGroup.Location = new System.Drawing.Point(0, 0);
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroup.Size = new System.Drawing.Size(408, 454);
            this.dgvGroup.TabIndex = 3;
            this.dgvGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellClick);
            this.dgvGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellDoubleClick);
            this.dgvGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 10F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clRiseTime
            // 
            this.clRiseTime.HeaderText = "Rise Time";
            this.clRiseTime.Name = "clRiseTime";
            // 
            // clDownTime
            // 
            this.clDownTime.HeaderText = "Down Time";
            this.clDownTime.Name = "clDownTime";
            // 
            // cmsGroupBrightness
            // 
            this.cmsGroupBrightness.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopy,
            this.tsmPaste});
            this.cmsGroupBrightness.Name = "contextMenuStrip1";
            this.cmsGroupBrightness.Size = new System.Drawing.Size(108, 48);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(107, 22);
            this.tsmCopy.Text = "Copy";
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // tsmPaste
            // 
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.Size = new System.Drawing.Size(107, 22);
            this.tsmPaste.Text = "Paste";
            this.tsmPaste.Click += new System.EventHandler(this.tsmPaste_Click);
            // 
            // plRelayDimmer
            // 
            this.plRelayDimmer.Controls.Add(this.rbRelay);
            this.plRelayDimmer.Controls.Add(this.rbDimmer);
            this.plRelayDimmer.Dock = System.Windows.Forms.DockStyle.Top;
            this.plRelayDimmer.Location = new System.Drawing.Point(3, 3);
            this.plRelayDimmer.Name = "plRelayDimmer";
            this.plRelayDimmer.Size = new System.Drawing.Size(965, 54);
            this.plRelayDimmer.TabIndex = 6;
            // 
            // rbRelay
            // 
            this.rbRelay.AutoSize = true;
            this.rbRelay.Location = new System.Drawing.Point(169, 12);
            this.rbRelay.Name = "rbRelay";
            this.rbRelay.Size = new System.Drawing.Size(57, 21);
            this.rbRelay.TabIndex = 1;
            this.rbRelay.Text = "Relay";
            this.rbRelay.UseVisualStyleBackColor = true;
            this.rbRelay.CheckedChanged += new System.EventHandler(this.rbRelay_CheckedChanged);
            // 
            // rbDimmer
            // 
            this.rbDimmer.AutoSize = true;
            this.rbDimmer.Checked = true;
            this.rbDimmer.Location = new System.Drawing.Point(23, 12);
            this.rbDimmer.Name = "rbDimmer";
            this.rbDimmer.Size = new System.Drawing.Size(72, 21);
            this.rbDimmer.TabIndex = 0;
            this.rbDimmer.TabStop = true;
            this.rbDimmer.Text = "Dimmer";
            this.rbDimmer.UseVisualStyleBackColor = true;
            this.rbDimmer.CheckedChanged += new System.EventHandler(this.rbRelay_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbar,
            this.tsbl4,
            this.HintScene});
            this.statusStrip1.Location = new System.Drawing.Point(0, 574);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1029, 29);
            this.statusStrip1.TabIndex = 52;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 24);
            this.tsl1.Text = "Device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 24);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(83, 24);
            this.tsl3.Text = "                         ";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 23);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 24);
            // 
            // HintScene
            // 
            this.HintScene.Name = "HintScene";
            this.HintScene.Size = new System.Drawing.Size(0, 24);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnRef1);
            this.pnlBottom.Controls.Add(this.btnSaveAndClose1);
            this.pnlBottom.Controls.Add(this.btnSave1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 542);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1029, 32);
            this.pnlBottom.TabIndex = 53;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(274, 3);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 25);
            this.btnRef1.TabIndex = 20;
            this.btnRef1.Tag = "0";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(594, 3);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 25);
            this.btnSaveAndClose1.TabIndex = 19;
            this.btnSaveAndClose1.Tag = "2";
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            this.btnSaveAndClose1.Click += new System.EventHandler(this.btnSaveAndClose1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(434, 3);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 25);
            this.btnSave1.TabIndex = 18;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // pnlNet
            // 
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNet.Location = new System.Drawing.Point(3, 3);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new System.Drawing.Size(279, 508);
            this.pnlNet.TabIndex = 3;
            // 
            // frmD96
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1029, 603);
            this.Controls.Add(this.tabD96);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmD96";
            this.Text = "frmD96";
            this.Load += new System.EventHandler(this.frmD96_Load);
            this.Shown += new System.EventHandler(this.frmD96_Shown);
            this.tabD96.ResumeLayout(false);
            this.tabChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.tabGroup.ResumeLayout(false);
            this.plGroupBrightness.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupBrightness)).EndInit();
            this.plGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.cmsGroupBrightness.ResumeLayout(false);
            this.plRelayDimmer.ResumeLayout(false);
            this.plRelayDimmer.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
