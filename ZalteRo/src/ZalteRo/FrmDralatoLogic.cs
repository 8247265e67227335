/*
 * Edits the logic blocks stored in one sensor object. A strip of buttons lists the enabled blocks,
 * and clicking one fills an input panel with one control per input and a grid with one row per
 * target. The AND/OR radios and grid edits write straight into that block's entry in myLogicInfo
 * and set its save flags. Add, rename, delete and the save buttons change the model in memory and
 * then call tsbDown_Click(1). That call queues one request addressed by subnet, device, device
 * type and block index and shows a progress dialog, while refresh passes 0 and rebuilds the view
 * after that dialog closes. Every handler shares isRead and CurrentSelectedAutoIndex, so a block
 * must be selected before its edits are stored.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// Editor for the logic blocks of one sensor. Each block is a slot in arayLogicEnable and
    /// myLogicInfo, a slot is in use when its enable flag is 1, and each block shows as one button
    /// in tsAuto.
    /// </summary>
    public class FrmDralatoLogic : Form
    {
        /// <summary>
        /// Set while controls are filled from the model, so the change handlers do not write those
        /// values back as user edits.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Parsed from the name in the constructor. These are the first two bytes of every request
        /// built in tsbDown_Click.
        /// </summary>
        byte SubNetID;
        byte DeviceID;
        string myDevName = null;
        /// <summary>
        /// Sent as two bytes in each request, and passed to TargetsView and RENVETOSysPF.SetParams
        /// so parameters are shown for this device type.
        /// </summary>
        int mywdDevicerType;
        /// <summary>
        /// Sent high byte first, after the constant 8, in each request.
        /// </summary>
        int mintIDIndex;
        /// <summary>
        /// All edits made in this form go into the arrays of this object.
        /// </summary>
        SH5106BG myDralaToSensor;

        /// <summary>
        /// Slot index into myLogicInfo, not the position of a button in tsAuto. Buttons are matched
        /// to it through their Tag.
        /// </summary>
        int CurrentSelectedAutoIndex = 0;
        /// <summary>
        /// The Load handler replaces this instance, so the grid events and the docked view belong
        /// only to the replacement.
        /// </summary>
        TargetsView myTagetsView = new TargetsView();

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Panel pnlTarget;
        private Panel panel4;
        private Panel panel3;
        private Panel panel6;
        private Label lbAuto2;
        private ToolStrip tsAuto;
        private ToolStripButton toolStripButton1;
        private Button btnAdd;
        private Panel panel7;
        private RadioButton rbAnd;
        private RadioButton rbOr;
        private Panel pnlInput;
        private Label lbLogic1;
        private ContextMenuStrip cms1;
        private ToolStripMenuItem modifyNameToolStripMenuItem;
        private ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private Button btnRef;
        private Button btnSaveAndClose;
        private Button btnSave;

        /// <summary>
        /// Builds the controls only. The sensor, name and address fields stay unset.
        /// </summary>
        public FrmDralatoLogic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the sensor and the addressing values for later requests. Nothing is read or drawn
        /// until Load.
        /// </summary>
        public FrmDralatoLogic(SH5106BG temp, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            myDralaToSensor = temp;
            myDevName = strName;
            mywdDevicerType = intDeviceType;
            mintIDIndex = intDIndex;
            // strName must start with "subnet-device" before any backslash, e.g. "1-23\Hall" gives
            // SubNetID 1 and DeviceID 23. Each part must fit in a byte, and nothing here catches
            // the exception if it does not.
            string strTemp = strName.Split(new char[] { '\\' })[0].ToString();
            SubNetID = Convert.ToByte(strTemp.Split(new char[] { '-' })[0]);
            DeviceID = Convert.ToByte(strTemp.Split(new char[] { '-' })[1]);
            Text = strName;
        }

        /// <summary>
        /// Closes without a write, so any edit not yet sent exists only in the sensor object.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hides the target controls first. In edit mode 1 it sends a 9-byte request for the
        /// current block, sets the shared direction value and shows FrmDownloadShow modally. Any
        /// exception is swallowed, so a failed request leaves the view as it was.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                setAllVisible(false);
                if (CsConst.MyEditMode == 1)
                {
                    // A new list is created on every call, so it holds only this request when the
                    // dialog opens.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    // Device type and block index go out high byte first, e.g. type 300 is sent as
                    // 1, 44.
                    byte[] bytSend = new byte[] { SubNetID, DeviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), 8,
                        (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256),Convert.ToByte( CurrentSelectedAutoIndex),0x01 };
                    CsConst.MyUPload2DownLists.Add(bytSend);
                    // A tag of 0 reads the blocks back from the device, and 1 writes them. The
                    // refresh button passes 0 and every save path passes 1.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow dlg = new FrmDownloadShow();
                    // Only after a read is the display rebuilt, once the progress dialog closes
                    // and the data has arrived.
                    if (bytTag == 0) dlg.FormClosing += UpdateDisplayInformationAccordingly;
                    // ShowDialog returns only after the dialog has closed.
                    dlg.ShowDialog();
                }
                else
                {
                    // Outside edit mode 1 nothing is sent, so a refresh only rebuilds the view
                    // from the data in memory.
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Its signature lets it serve as the dialog's FormClosing handler. It ignores both
        /// arguments, so callers may pass null for each.
        /// </summary>
        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e) { showPage3Info(); }

        /// <summary>
        /// Takes the first free slot and asks for a name. It then marks the slot enabled, writes
        /// it, fills default inputs and targets, and adds and selects a button for it. For example,
        /// with enable flags 1, 1, 0, 1 the new block takes slot 2.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // At most 32 blocks. After the first load the strip holds exactly one button per
                // enabled slot.
                if (tsAuto.Items.Count == 32)
                {
                    // Both texts come from the INI defaults, and the second is inserted into the
                    // first.
                    MessageBox.Show(string.Format(
                        CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""),
                        CsConst.mstrINIDefault.IniReadValue("Public", "99313", "")),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Uses the first slot whose enable flag is not 1.
                int j = 0;
                for (int i = 0; i < myDralaToSensor.arayLogicEnable.Length; i++)
                    if (myDralaToSensor.arayLogicEnable[i] != 1)
                    {
                        j = i;
                        break;
                    }
                string strHint = CsConst.mstrINIDefault.IniReadValue("Public", "03080", "");
                string strName = CsConst.mstrINIDefault.IniReadValue("Public", "03082", "");
                // The entered name is read back from CsConst.mstrInputString once the dialog
                // closes.
                FrmInputCardNum dlg = new FrmInputCardNum(strHint, strName);
                dlg.ShowDialog();

                // An empty string means no name was entered, and then nothing changes.
                if (CsConst.mstrInputString != "")
                {
                    // The slot is enabled before the lists are checked, so the write below already
                    // sees it as in use.
                    myDralaToSensor.arayLogicEnable[j] = 1;
                    if (myDralaToSensor.myLogicInfo[j].myInputs == null)
                        myDralaToSensor.myLogicInfo[j].myInputs = new List<SH5106BG.LogicInput>();
                    if (myDralaToSensor.myLogicInfo[j].TargetList == null)
                        myDralaToSensor.myLogicInfo[j].TargetList = new List<ControlTargets>();

                    myDralaToSensor.myLogicInfo[j].strRemark = CsConst.mstrInputString;
                    myDralaToSensor.myLogicInfo[j].isSaveRemark = true;
                    // The write is sent at once. The defaults below only fill lists that are still
                    // empty, so a slot freed by delete keeps its old inputs and targets when it is
                    // reused.
                    CurrentSelectedAutoIndex = j;
                    tsbDown_Click(1);
                    if (myDralaToSensor.myLogicInfo[j].myInputs.Count == 0)
                    {
                        // Eight input conditions with IDs 1 to 8, all disabled.
                        for (byte i = 1; i <= 8; i++)
                        {
                            SH5106BG.LogicInput tempInput = new SH5106BG.LogicInput();
                            tempInput.Enable = 0;
                            tempInput.DralatoID = 0;
                            tempInput.ID = i;
                            tempInput.bytType = 1;
                            tempInput.bytLevel = 1;
                            myDralaToSensor.myLogicInfo[j].myInputs.Add(tempInput);
                        }
                    }
                    if (myDralaToSensor.myLogicInfo[j].TargetList.Count == 0)
                    {
                        // Twenty control targets with IDs 1 to 20. This count must match the 20
                        // rows of the target view created in the Load handler.
                        for (byte i = 1; i <= 20; i++)
                        {
                            ControlTargets tempTarget = new ControlTargets();
                            tempTarget.ID = i;
                            tempTarget.Type = 0;
                            tempTarget.SubnetID = 0xff;
                            tempTarget.DeviceID = 0xff;
                            tempTarget.Param1 = 0;
                            tempTarget.Param2 = 0;
                            tempTarget.Param3 = 0;
                            tempTarget.Param4 = 0;
                            myDralaToSensor.myLogicInfo[j].TargetList.Add(tempTarget);
                        }
                    }

                    tsButton tsb = new tsButton();
                    tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsb.ImageTransparentColor = Color.Magenta;
                    // The name is built from the button count, e.g. with three buttons the new one
                    // is tsb4. Lookups use Tag, not Name.
                    tsb.Name = "tsb" + (tsAuto.Items.Count + 1).ToString();
                    tsb.AutoSize = true;
                    tsb.Size = new Size(62, 43);
                    tsb.Text = CsConst.mstrInputString;
                    // The Tag holds the slot index, which every later lookup compares against
                    // CurrentSelectedAutoIndex.
                    tsb.Tag = j;
                    tsb.Click += tsbTmp_Click;
                    tsAuto.Items.Add(tsb);
                    // Selecting the new button draws its inputs and targets and highlights it.
                    // Null is passed because the handler reads only sender.
                    tsbTmp_Click(tsb, null);
                }
            }
            catch { }

        }

        /// <summary>
        /// Shows or hides all controls of the target view. Every rebuild hides them first.
        /// </summary>
        void setAllVisible(bool TF)
        {
            myTagetsView.setAllControlVisible(TF);
        }

        /// <summary>
        /// Makes the clicked button's block current: it highlights the button, sets the radios,
        /// then rebuilds the input controls and target rows. Clicks, Add and showPage3Info all call
        /// it.
        /// </summary>
        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared after the try block, so it is reset even when filling the
                // controls fails.
                isRead = true;
                myTagetsView.dgvTarget.Rows.Clear();
                setAllVisible(false);
                // The slot index must fit in a byte.
                byte index = Convert.ToByte((sender as ToolStripButton).Tag);
                CurrentSelectedAutoIndex = index;
                foreach (ToolStripButton tsb in tsAuto.Items)
                {
                    if (Convert.ToInt32(tsb.Tag) == CurrentSelectedAutoIndex)
                        tsb.BackColor = Color.DeepSkyBlue;
                    else tsb.BackColor = tsAuto.BackColor;
                }
                // The previous block's input controls are dropped before AddButtonList adds the
                // new ones.
                pnlInput.Controls.Clear();
                // A relation value of 1 means AND. Any other value is shown as OR.
                if (myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].LogicRelaytion == 1)
                    rbAnd.Checked = true;
                else rbOr.Checked = true;
                AddButtonList(CurrentSelectedAutoIndex);
                showTargetInfo(CurrentSelectedAutoIndex);
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
            isRead = false;
        }

        /// <summary>
        /// Adds one grid row per target in list order, so row i always shows TargetList[i]. A null
        /// or empty list leaves the grid empty.
        /// </summary>
        void showTargetInfo(int SelectedLogicIndex)
        {
            try
            {
                myTagetsView.dgvTarget.Rows.Clear();
                List<ControlTargets> TargetList = myDralaToSensor.myLogicInfo[SelectedLogicIndex].TargetList;
                if (TargetList != null && TargetList.Count > 0)
                {
                    for (int i = 0; i < TargetList.Count; i++)
                    {
                        ControlTargets temp = TargetList[i];
                        // The function name comes from the target's type code. SetParams then
                        // rewrites the name and the four parameter strings for display for this
                        // device type.
                        string strFunctionName = RENVETOSysPF.InquireKeyFunTypeStringFromDB(temp.Type);
                        string strParam1 = "0";
                        string strParam2 = "0";
                        string strParam3 = "0";
                        string strParam4 = "0";
                        strParam1 = (temp.Param1).ToString();
                        strParam2 = (temp.Param2).ToString();
                        strParam3 = (temp.Param3).ToString();
                        strParam4 = (temp.Param4).ToString();
                        RENVETOSysPF.SetParams(ref strFunctionName, ref strParam1, ref strParam2,ref strParam3, ref strParam4, mywdDevicerType);
                        // The first column is a 1-based row number. The column order here (number,
                        // subnet, device, function, params 1 to 4) must match the indexes read
                        // back in dgvTarget_CellValueChanged.
                        object[] os = new object[] { myTagetsView.dgvTarget.RowCount + 1, temp.SubnetID, temp.DeviceID,
                            strFunctionName, strParam1, strParam2, strParam3, strParam4 };
                        myTagetsView.dgvTarget.Rows.Add(os);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds one UserDralato per input of the block, each built from the sensor, the block index
        /// and the input's position in myInputs.
        /// </summary>
        private void AddButtonList(int SelectedLogicIndex)
        {
            try
            {
                for (int i = 0; i < myDralaToSensor.myLogicInfo[SelectedLogicIndex].myInputs.Count; i++)
                {
                    UserDralato tempUserview = new UserDralato(myDralaToSensor, SelectedLogicIndex, i);
                    tempUserview.Name = "UserDralato" + i.ToString();
                    tempUserview.BackColor = Color.White;
                    tempUserview.Left = 2;
                    // Inputs are stacked with a 5 px gap, e.g. at a height of 40 the tops are 0,
                    // 45 and 90.
                    tempUserview.Top = tempUserview.Height * i + 5 * i;
                    // Leaves a 5 px margin at the panel's right edge.
                    tempUserview.Width = pnlInput.Width - 5;
                    pnlInput.Controls.Add(tempUserview);
                }
            }
            catch { }
        }

        /// <summary>
        /// The order matters here. showPage3Info fills myTagetsView.dgvTarget, so the new view must
        /// be created, hooked and docked before it runs.
        /// </summary>
        private void FrmDralatoLogic_Load(object sender, EventArgs e)
        {
            // This replaces the view created by the field initializer, and the grid handlers are
            // hooked only to this instance.
            myTagetsView = new TargetsView(mywdDevicerType, 20);
            myTagetsView.dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(dgvTarget_CellValueChanged);
            myTagetsView.dgvTarget.CurrentCellDirtyStateChanged += dgvTarget_CurrentCellDirtyStateChanged;
            myTagetsView.setInsertVisble(false);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
            // Control texts are loaded before the blocks are drawn.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            showPage3Info();
        }

        void dgvTarget_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each edit as soon as the cell becomes dirty, so combo and check cells raise
            // CellValueChanged right away rather than when the cell loses focus.
            myTagetsView.dgvTarget.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Reads all eight cells of the edited row, not only the changed one, converts them to
        /// bytes and copies them into the matching target. A cell that does not convert to a byte
        /// throws before the target is touched, and the exception is swallowed.
        /// </summary>
        void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores rows filled from the model.
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A null cell becomes "" so the ToString calls below have a value to work on.
                if (myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value == null)
                    myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value = "";

                // Byte layout: 0 row number, 1 type, 2 subnet, 3 device, 4 to 7 parameters 1 to 4.
                // Only bytes 1 to 7 are copied into the target.
                Byte[] getbytesFT = new Byte[8];
                getbytesFT[0] = Convert.ToByte(myTagetsView.dgvTarget[0, e.RowIndex].Value.ToString());
                getbytesFT[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, e.RowIndex].Value.ToString()));  //Type
                getbytesFT[2] = Convert.ToByte(myTagetsView.dgvTarget[1, e.RowIndex].Value.ToString());         //SubnetID
                getbytesFT[3] = Convert.ToByte(myTagetsView.dgvTarget[2, e.RowIndex].Value.ToString());         //DeviceID
                string Param1 = myTagetsView.dgvTarget[4, e.RowIndex].Value.ToString();
                string Param2 = myTagetsView.dgvTarget[5, e.RowIndex].Value.ToString();
                string Param3 = myTagetsView.dgvTarget[6, e.RowIndex].Value.ToString();
                string Param4 = myTagetsView.dgvTarget[7, e.RowIndex].Value.ToString();
                // A shown parameter may carry text in parentheses after the number. Only the part
                // before the first "(" is parsed, e.g. "100(x)" becomes "100".
                if (Param1.Contains("(")) Param1 = Param1.Split(new char[] { '(' })[0].ToString();
                if (Param2.Contains("(")) Param2 = Param2.Split(new char[] { '(' })[0].ToString();
                if (Param3.Contains("(")) Param3 = Param3.Split(new char[] { '(' })[0].ToString();
                if (Param4.Contains("(")) Param4 = Param4.Split(new char[] { '(' })[0].ToString();

                // Turns the four parameter strings into bytes for the chosen type code, writing
                // them by ref into bytes 4 to 7.
                RENVETOSysPF.GetParamValue(getbytesFT[1], Param1, Param2, Param3, Param4, ref getbytesFT[4], ref getbytesFT[5], ref getbytesFT[6], ref getbytesFT[7]);

                // The grid row index is used directly as the index into TargetList, so rows must
                // stay in list order.
                ControlTargets temp = myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].TargetList[e.RowIndex];
                temp.Type = getbytesFT[1];
                temp.SubnetID = getbytesFT[2];
                temp.DeviceID = getbytesFT[3];
                temp.Param1 = getbytesFT[4];
                temp.Param2 = getbytesFT[5];
                temp.Param3 = getbytesFT[6];
                temp.Param4 = getbytesFT[7];
                // Marks this target as changed. It reaches the device only on the next write.
                temp.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Called from Load and after a read. It is the one place that builds the whole strip from
        /// the model.
        /// </summary>
        private void showPage3Info()
        {
            try
            {
                // Rebuilds everything from the enable flags. The previous selection is kept if
                // that slot is still enabled, otherwise the first block is selected.
                tsAuto.Items.Clear();
                pnlInput.Controls.Clear();
                myTagetsView.dgvTarget.Rows.Clear();
                setAllVisible(false);
                tsButton tsb;
                for (int i = 0; i < myDralaToSensor.arayLogicEnable.Length; i++)
                {
                    if (myDralaToSensor.arayLogicEnable[i] == 1)
                    {
                        tsb = new tsButton();
                        tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsb.ImageTransparentColor = Color.Magenta;
                        tsb.Name = "tsb" + (tsAuto.Items.Count + 1).ToString();
                        tsb.AutoSize = true;
                        string sz = myDralaToSensor.myLogicInfo[i].strRemark.ToString();
                        // A blank name is shown as a single space so the button still has text.
                        if (sz == null || sz == "") sz = " ";
                        tsb.Text = sz;
                        // The Tag is the slot index, e.g. with enable flags 0, 1, 1 the buttons
                        // carry tags 1 and 2.
                        tsb.Tag = i;
                        tsb.Click += tsbTmp_Click;
                        tsAuto.Items.Add(tsb);
                    }
                }
                // Records whether the previous selection still has a button.
                bool YN = false;
                if (tsAuto.Items.Count > 0)
                {
                    foreach (ToolStripButton tsb1 in tsAuto.Items)
                    {
                        if (Convert.ToInt32(tsb1.Tag) == CurrentSelectedAutoIndex)
                        {
                            tsb1.BackColor = Color.DeepSkyBlue;
                            // tsbTmp_Click repaints all buttons itself, so their colours are set
                            // again there.
                            tsbTmp_Click(tsb1, null);
                            YN = true;
                        }
                        else tsb1.BackColor = tsAuto.BackColor;
                    }
                }
                if (!YN)
                {
                    if (tsAuto.Items.Count > 0)
                    {
                        // Falls back to the first button, which belongs to the lowest enabled
                        // slot.
                        tsbTmp_Click(tsAuto.Items[0], null);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Both radio buttons share this handler, so it runs for the one being unchecked as well.
        /// Both calls store the same value.
        /// </summary>
        private void rbOr_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The relation is stored as 0 for OR and 1 for AND.
            if (rbOr.Checked) myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].LogicRelaytion = 0;
            else if (rbAnd.Checked) myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].LogicRelaytion = 1;
            // Marks the relation as changed for the next write. Nothing is sent here.
            myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].isSaveRelaytion = true;
        }

        /// <summary>
        /// Renames the current block's button and remark and writes at once. An empty entry changes
        /// nothing.
        /// </summary>
        private void modifyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no buttons there is no current block to rename.
                if (tsAuto.Items.Count == 0) return;
                string strHint = CsConst.mstrINIDefault.IniReadValue("Public", "03080", "");
                string strName = CsConst.mstrINIDefault.IniReadValue("Public", "03082", "");
                FrmInputCardNum dlg = new FrmInputCardNum(strHint, strName);
                dlg.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    // Changes only the first button whose tag matches the current slot.
                    foreach (ToolStripButton tsb in tsAuto.Items)
                    {
                        if (Convert.ToInt32(tsb.Tag) == CurrentSelectedAutoIndex)
                        {
                            tsb.Text = CsConst.mstrInputString;
                            break;
                        }
                    }
                    myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].strRemark = CsConst.mstrInputString;
                    myDralaToSensor.myLogicInfo[CurrentSelectedAutoIndex].isSaveRemark = true;
                    tsbDown_Click(1);
                }
            }
            catch { }
        }

        /// <summary>
        /// Acts on CurrentSelectedAutoIndex, not on the button under the mouse, because the menu
        /// belongs to the whole strip.
        /// </summary>
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete only clears the enable flag. The block's inputs, targets and name stay in
                // myLogicInfo, and the change is written right away.
                myDralaToSensor.arayLogicEnable[CurrentSelectedAutoIndex] = 0;
                foreach (ToolStripButton tsb in tsAuto.Items)
                {
                    if (Convert.ToInt32(tsb.Tag) == CurrentSelectedAutoIndex)
                    {
                        // The loop breaks right after Remove because changing the collection ends
                        // the enumeration.
                        tsAuto.Items.Remove(tsb);
                        break;
                    }
                }
                // Afterwards no block is shown, yet CurrentSelectedAutoIndex still holds the
                // deleted slot.
                pnlInput.Controls.Clear();
                myTagetsView.dgvTarget.Rows.Clear();
                setAllVisible(false);
                tsbDown_Click(1);
            }
            catch { }
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // Writes before closing, so the form closes even while the progress dialog reports the
            // result.
            tsbDown_Click(1);
            Close();
        }

        /// <summary>
        /// Sends a write and keeps the form open.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        /// <summary>
        /// Requests a read. The view is rebuilt once the dialog closes, or at once outside edit
        /// mode 1.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// Disposes components, which holds cms1, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a bottom bar with refresh, save and save-and-close. On the left is Add above
        /// the block strip, which carries the rename and delete menu, and in the middle the AND/OR
        /// row above the input panel. pnlTarget fills the rest. The placeholder toolStripButton1
        /// stays in the strip until showPage3Info first clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDralatoLogic));
            this.panel1 = new Panel();
            this.btnRef = new Button();
            this.btnSaveAndClose = new Button();
            this.btnSave = new Button();
            this.panel2 = new Panel();
            this.pnlTarget = new Panel();
            this.panel4 = new Panel();
            this.panel6 = new Panel();
            this.pnlInput = new Panel();
            this.panel7 = new Panel();
            this.lbLogic1 = new Label();
            this.rbAnd = new RadioButton();
            this.rbOr = new RadioButton();
            this.lbAuto2 = new Label();
            this.panel3 = new Panel();
            this.tsAuto = new ToolStrip();
            this.cms1 = new ContextMenuStrip(this.components);
            this.modifyNameToolStripMenuItem = new ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripButton1 = new ToolStripButton();
            this.btnAdd = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tsAuto.SuspendLayout();
            this.cms1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRef);
            this.panel1.Controls.Add(this.btnSaveAndClose);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 550);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1146, 31);
            this.panel1.TabIndex = 0;
            // 
            // btnRef
            // 
            this.btnRef.Image = ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new Point(243, 1);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new Size(140, 28);
            this.btnRef.TabIndex = 23;
            this.btnRef.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new EventHandler(this.btnRef_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new Point(614, 1);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new Size(140, 28);
            this.btnSaveAndClose.TabIndex = 22;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new Point(433, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 28);
            this.btnSave.TabIndex = 21;
            this.btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlTarget);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1146, 550);
            this.panel2.TabIndex = 1;
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = DockStyle.Fill;
            this.pnlTarget.Location = new Point(487, 0);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new Size(659, 550);
            this.pnlTarget.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.lbAuto2);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(179, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(308, 550);
            this.panel4.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pnlInput);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(0, 28);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(308, 522);
            this.panel6.TabIndex = 0;
            // 
            // pnlInput
            // 
            this.pnlInput.Dock = DockStyle.Fill;
            this.pnlInput.Location = new Point(0, 35);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new Size(308, 487);
            this.pnlInput.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lbLogic1);
            this.panel7.Controls.Add(this.rbAnd);
            this.panel7.Controls.Add(this.rbOr);
            this.panel7.Dock = DockStyle.Top;
            this.panel7.Location = new Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(308, 35);
            this.panel7.TabIndex = 0;
            // 
            // lbLogic1
            // 
            this.lbLogic1.AutoSize = true;
            this.lbLogic1.Location = new Point(6, 8);
            this.lbLogic1.Name = "lbLogic1";
            this.lbLogic1.Size = new Size(120, 17);
            this.lbLogic1.TabIndex = 98;
            this.lbLogic1.Text = "Logic input relation:";
            // 
            // rbAnd
            // 
            this.rbAnd.AutoSize = true;
            this.rbAnd.Font = new Font("Calibri", 10F);
            this.rbAnd.Location = new Point(243, 5);
            this.rbAnd.Margin = new Padding(3, 4, 3, 4);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Size = new Size(52, 21);
            this.rbAnd.TabIndex = 97;
            this.rbAnd.Text = "AND";
            this.rbAnd.UseVisualStyleBackColor = true;
            this.rbAnd.CheckedChanged += new EventHandler(this.rbOr_CheckedChanged);
            // 
            // rbOr
            // 
            this.rbOr.AutoSize = true;
            this.rbOr.Checked = true;
            this.rbOr.Font = new Font("Calibri", 10F);
            this.rbOr.Location = new Point(157, 5);
            this.rbOr.Margin = new Padding(3, 4, 3, 4);
            this.rbOr.Name = "rbOr";
            this.rbOr.Size = new Size(43, 21);
            this.rbOr.TabIndex = 96;
            this.rbOr.TabStop = true;
            this.rbOr.Text = "OR";
            this.rbOr.UseVisualStyleBackColor = true;
            this.rbOr.CheckedChanged += new EventHandler(this.rbOr_CheckedChanged);
            // 
            // lbAuto2
            // 
            this.lbAuto2.BackColor = Color.Gainsboro;
            this.lbAuto2.Dock = DockStyle.Top;
            this.lbAuto2.Location = new Point(0, 0);
            this.lbAuto2.Name = "lbAuto2";
            this.lbAuto2.Size = new Size(308, 28);
            this.lbAuto2.TabIndex = 2;
            this.lbAuto2.Text = "Conditions list";
            this.lbAuto2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tsAuto);
            this.panel3.Controls.Add(this.btnAdd);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(179, 550);
            this.panel3.TabIndex = 0;
            // 
            // tsAuto
            // 
            this.tsAuto.BackColor = Color.White;
            this.tsAuto.ContextMenuStrip = this.cms1;
            this.tsAuto.Dock = DockStyle.Fill;
            this.tsAuto.Items.AddRange(new ToolStripItem[] { this.toolStripButton1 });
            this.tsAuto.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsAuto.Location = new Point(0, 32);
            this.tsAuto.Name = "tsAuto";
            this.tsAuto.Size = new Size(179, 518);
            this.tsAuto.TabIndex = 3;
            this.tsAuto.Text = "toolStrip1";
            // 
            // cms1
            // 
            this.cms1.Items.AddRange(new ToolStripItem[] { this.modifyNameToolStripMenuItem, this.deleteSelectedToolStripMenuItem });
            this.cms1.Name = "cms1";
            this.cms1.Size = new Size(166, 48);
            // 
            // modifyNameToolStripMenuItem
            // 
            this.modifyNameToolStripMenuItem.Name = "modifyNameToolStripMenuItem";
            this.modifyNameToolStripMenuItem.Size = new Size(165, 22);
            this.modifyNameToolStripMenuItem.Text = "Modify name";
            this.modifyNameToolStripMenuItem.Click += new EventHandler(this.modifyNameToolStripMenuItem_Click);
            // 
            // deleteSelectedToolStripMenuItem
            // 
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Size = new Size(165, 22);
            this.deleteSelectedToolStripMenuItem.Text = "Delete selected";
            this.deleteSelectedToolStripMenuItem.Click += new EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(177, 4);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = DockStyle.Top;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(179, 32);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // FrmDralatoLogic
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1146, 581);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Calibri", 10F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDralatoLogic";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Logic";
            this.Load += new EventHandler(this.FrmDralatoLogic_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tsAuto.ResumeLayout(false);
            this.tsAuto.PerformLayout();
            this.cms1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
