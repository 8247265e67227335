/*
 * Edits one device's settings in a form with two parts. The first is a grid of channels, each with
 * a remark, an AC number, a slave address and nine four-byte register addresses. The second is a
 * separate group of network values: enable switch, address, port, valid count and destination IP.
 * The grid is filled from hm.bacnetDev and edits are written back into it, while page reads and
 * writes go through a modal transfer dialog fed by a header placed in CsConst.MyUPload2DownLists.
 * The network group lives in myBcakNet and is read and written with direct send calls whose reply
 * bytes are unpacked here. Load reads the network values and builds the template control, then
 * Shown sets isLoadFinish and either reads page 1 or redraws the held data, with device traffic
 * only when CsConst.MyEditMode is 1.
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
    /// Editor for one device's network settings and channel register grid. Only the constructor
    /// taking a RENVETO_Modbus1 sets SubNetID and DevID, which every device request below uses.
    /// </summary>
    public class frmRENVETO_Modbus1 : Form
    {
        /// <summary>
        /// The device model behind the grid and the page header. The constructor that takes a model
        /// replaces it, and the parameterless constructor keeps this fresh instance.
        /// </summary>
        RENVETO_Modbus1 hm = new RENVETO_Modbus1();
        /// <summary>
        /// The template control, null until Load builds it. Refresh, the template combo and the
        /// page redraw all call into it, so they need Load to have run first.
        /// </summary>
        ACValueTypeUserControl1 temp = null;
        /// <summary>
        /// Stays false until Shown, so the cell-change and template-combo handlers ignore
        /// everything raised while the form is being filled.
        /// </summary>
        bool isLoadFinish = false;
        /// <summary>
        /// Starts at 0 and becomes 1 once Shown or setActivePage runs. It is sent as the page byte
        /// of the transfer header, and the redraw acts only when it is 1.
        /// </summary>
        int MyActivePage = 0;
        /// <summary>
        /// Created only in edit mode 1, inside gbBasic.
        /// </summary>
        private NetworkInForm networkinfo;
        private Byte SubNetID;
        private Byte DevID;

        /// <summary>
        /// Copied from hm in the constructor and passed to NetworkInForm. It stays 0 with the
        /// parameterless constructor.
        /// </summary>
        private int MyintDeviceType;
        bool isParse = false;
        /// <summary>
        /// Holds the network settings read and written by the refresh and save buttons, kept apart
        /// from hm.
        /// </summary>
        RENVETO_Modbus1 myBcakNet = new RENVETO_Modbus1();
        private ContextMenuStrip cmsDgvChannel;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private TabControl tabControl;
        private TabPage tabBasic;
        private Panel plright;
        private Panel leftpanel;
        private BottomPanel pnlDownandUpload;
        private Button btnSaveInfo;
        private Button btnRefreshInfo;
        private Button btnSaveAndClose;
        private Panel plchanal;
        private Panel networkpanel;
        private DataGridViewTextBoxColumn clChannel;
        private DataGridViewTextBoxColumn clRemark;
        private DataGridViewComboBoxColumn clACNo;
        private DataGridViewTextBoxColumn clSlaveaddress;
        private DataGridViewTextBoxColumn clSwitchRegister;
        private DataGridViewTextBoxColumn clModeRegister;
        private DataGridViewTextBoxColumn clSpeedRegister;
        private DataGridViewTextBoxColumn clCooltempRegister;
        private DataGridViewTextBoxColumn clHeattempRegister;
        private DataGridViewTextBoxColumn clAutotempRegister;
        private DataGridViewTextBoxColumn clDehumidifytempRegister;
        private DataGridViewTextBoxColumn clIndoorTemperatrueRegister;
        private DataGridViewTextBoxColumn clSwingRegister;
        private Panel templatpanel;
        private GroupBox gbValueTypes;
        private Panel plT2;
        private Panel plT1;
        private Label label3;
        private ComboBox cbTemplateSelect;
        private Panel pltopleft;
        private GroupBox gBbacnetip;
        private Label lbDesIP;
        private IPAddressNew txtSwiIP;
        private Button btnSaveTemp;
        private CheckBox chbEnable;
        private Button btnrefence;
        private Label lbAddress;
        private NumericUpDown numValid;
        private NumericUpDown numAddress;
        private Label lbValid;
        private Label lbBNport;
        private NumericUpDown numPort;
        private GroupBox gbChannel;
        private DataGridView dgvChannel;
        private Panel pltopright;
        private GroupBox gbBasic;
        /// <summary>
        /// Owns the context menu, which Dispose releases along with the container.
        /// </summary>
        IContainer components = null;
        public frmRENVETO_Modbus1(RENVETO_Modbus1 temp)
        {
            InitializeComponent();
            hm = temp;
            // Keeps the device type for NetworkInForm. The header in tsbDown_Click reads
            // hm.intDeviceType directly instead.
            MyintDeviceType = hm.intDeviceType;
            // DeviceName must begin with "subnet-device" before any backslash. For example,
            // "1-25\..." gives SubNetID 1 and DevID 25. A missing dash throws
            // IndexOutOfRangeException, and a part above 255 throws OverflowException.
            string sJustID = hm.DeviceName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(sJustID.Split('-')[0]);
            DevID = Convert.ToByte(sJustID.Split('-')[1]);

        }
        /// <summary>
        /// Leaves SubNetID and DevID at 0 and hm as the fresh instance built at its declaration.
        /// </summary>
        public frmRENVETO_Modbus1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once, from Shown. Calling it again in edit mode 1 would add a second NetworkInForm
        /// to gbBasic.
        /// </summary>
        void SetVisibleAccordingly()
        {
            if (CsConst.MyEditMode == 1)
            {
                // The control receives the IDs parsed in the constructor, so it addresses the same
                // device as the network sends.
                networkinfo = new NetworkInForm(SubNetID, DevID, MyintDeviceType);
                gbBasic.Controls.Add(networkinfo);
                networkinfo.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// The network read runs first. It does not use the template control built after it.
        /// </summary>
        private void frmRENVETO_Modbus_Load(object sender, EventArgs e)
        {
            btnrefence_Click(null, null);
            // 255 matches the index that the page refresh resets to before each read.
            temp = new ACValueTypeUserControl1(hm, 255);
            temp.Dock = DockStyle.Fill;
            plT2.Controls.Add(temp);
            // Cleared first so that a reload does not append a second set of thirteen names.
            cbTemplateSelect.Items.Clear();
            // Thirteen names with keys "00000" to "00012". For example, i = 5 gives "00005". A
            // missing key adds an empty entry so that indexes still line up.
            for (int i = 0; i <= 12; i++)
            {
                cbTemplateSelect.Items.Add(CsConst.mstrINIDefault.IniReadValue("ModbusParameterIndex", "000" + i.ToString("D2"), ""));
            }
            // Must be filled before any row is added. Otherwise every AC number string would fail
            // to match an item in the combo column.
            clACNo.Items.Clear();
            // Holds 65 string items, 0..64, matching the AC number strings the rows carry.
            for (int i = 0; i <= 64; i++)
            {
                clACNo.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Resets the template index to 255, the value the control is built with, before the read.
        /// </summary>
        private void btnRefreshPage1_Click(object sender, EventArgs e)
        {
            // Setting the index before the read means the redraw after the dialog loads the
            // control with index 255.
            temp.TemplateIndex = 255;
            cbTemplateSelect.Items.Clear();
            for (int i = 0; i <= 12; i++)
            {
                cbTemplateSelect.Items.Add(CsConst.mstrINIDefault.IniReadValue("ModbusParameterIndex", "000" + i.ToString("D2"), ""));
            }
            // Tag 0 reads page 1. The redraw happens when the dialog closes.
            tsbDown_Click(0);
        }

        /// <summary>
        /// Tag 1 writes the held page data to the device. No redraw follows a write.
        /// </summary>
        private void btnSavePage1_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }
        /// <summary>
        /// bytTag 0 reads from the device and 1 writes to it. Outside edit mode 1 there is no
        /// traffic, and a read only redraws the held data.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            // Set first so that the page byte in the header and the redraw check match the
            // selected tab.
            setActivePage();
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;

                // A new list each call means the dialog handles only this request.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // Parses DeviceName again with the same "subnet-device" rule as the constructor.
                // Here byte.Parse also throws FormatException on any non-digit text.
                string sJustID = hm.DeviceName.Split('\\')[0].ToString();
                byte subnetid = byte.Parse(sJustID.Split('-')[0]);
                byte devid = byte.Parse(sJustID.Split('-')[1]);

                // Both header index fields are fixed at 1, which gives the bytes 0,1 for each.
                int fdIndex = 1;
                int index = 1;

                // An 11-byte header: subnet, device, type high/low, page, DIndex high/low, then
                // two fields of 1 as high/low pairs. For example, type 1234 gives 4,210.
                byte[] add = new byte[] { subnetid , devid , (byte)(hm.intDeviceType / 256), (byte)(hm.intDeviceType % 256) , (byte)MyActivePage,
                        (byte)(hm.DIndex / 256), (byte)(hm.DIndex % 256), Convert.ToByte(fdIndex / 256), Convert.ToByte(fdIndex % 256) ,Convert.ToByte(index / 256), Convert.ToByte(index % 256) };

                CsConst.MyUPload2DownLists.Add(add);
                // Tells the dialog which direction to run, using the same 0/1 value as bytTag.
                CsConst.MyUpload2Down = bytTag;

                FrmDownloadShow frm = new FrmDownloadShow();
                // Only a read redraws the form, once the transfer dialog closes.
                if (bytTag == 0) frm.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                // Blocks until the transfer dialog closes, so callers continue only after the
                // transfer has ended.
                frm.ShowDialog();
            }
            else
            {
                // Without device access a read just redraws hm as it is now, and a write does
                // nothing.
                if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
            }
        }
        /// <summary>
        /// Rebuilds the grid from hm.bacnetDev. A null or empty list leaves it empty. An exception
        /// stops the loop and keeps the rows already added.
        /// </summary>
        private void DisplayAcList()
        {
            try
            {
                // Clearing first means a second call replaces the rows instead of adding to them.
                dgvChannel.Rows.Clear();
                if (hm.bacnetDev == null || hm.bacnetDev.Count == 0) return;

                for (int j = 0; j < hm.bacnetDev.Count; j++)
                {
                    // The four address bytes are read high first as hex. For example, 00 00 01 2C
                    // gives "0000012c", which is 300.
                    string sj1 = hm.bacnetDev[j].ObjectAddress1[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress1[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress1[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress1[3].ToString("x2");
                    // Eight hex digits always fit in a long, so each value lies in 0..4294967295.
                    long ij1 = Convert.ToInt64(sj1, 16);

                    string sj2 = hm.bacnetDev[j].ObjectAddress2[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress2[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress2[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress2[3].ToString("x2");
                    long ij2 = Convert.ToInt64(sj2, 16);

                    string sj3 = hm.bacnetDev[j].ObjectAddress3[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress3[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress3[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress3[3].ToString("x2");
                    long ij3 = Convert.ToInt64(sj3, 16);

                    string sj4 = hm.bacnetDev[j].ObjectAddress4[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress4[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress4[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress4[3].ToString("x2");
                    long ij4 = Convert.ToInt64(sj4, 16);

                    string sj5 = hm.bacnetDev[j].ObjectAddress5[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress5[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress5[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress5[3].ToString("x2");
                    long ij5 = Convert.ToInt64(sj5, 16);

                    string sj6 = hm.bacnetDev[j].ObjectAddress6[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress6[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress6[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress6[3].ToString("x2");
                    long ij6 = Convert.ToInt64(sj6, 16);

                    string sj7 = hm.bacnetDev[j].ObjectAddress7[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress7[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress7[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress7[3].ToString("x2");
                    long ij7 = Convert.ToInt64(sj7, 16);

                    string sj8 = hm.bacnetDev[j].ObjectAddress8[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress8[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress8[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress8[3].ToString("x2");
                    long ij8 = Convert.ToInt64(sj8, 16);

                    string sj9 = hm.bacnetDev[j].ObjectAddress9[0].ToString("x2") + hm.bacnetDev[j].ObjectAddress9[1].ToString("x2") + hm.bacnetDev[j].ObjectAddress9[2].ToString("x2") + hm.bacnetDev[j].ObjectAddress9[3].ToString("x2");
                    long ij9 = Convert.ToInt64(sj9, 16);
                    

                    // The AC number goes in as a string because the combo column items are
                    // strings. A value outside 0..64 matches no item, and the grid raises
                    // DataError.
                    object[] rowValues = new object[] { hm.bacnetDev[j].ChanelIndex, hm.bacnetDev[j].acremark, hm.bacnetDev[j].acnumber.ToString(),hm.bacnetDev[j].SubnetID,
                        ij1,ij2,ij3,ij4,ij5,ij6,ij7,ij8,ij9 };
                    dgvChannel.Rows.Add(rowValues);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// The signature matches FormClosingEventHandler so the dialog's closing event can call it
        /// directly. The arguments are not used. The grid, the template control and the network
        /// group are redrawn in that order.
        /// </summary>
        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            if (MyActivePage == 1)
            {
                DisplayAcList();
                temp.LoadDGVBasicPart();
                DisplayBasicInformation();
            }
        }
        /// <summary>
        /// MyActivePage must be set before indexing the flags, which are indexed by page - 1. A
        /// true flag means the data is already held, so the form redraws without device traffic.
        /// </summary>
        private void frmRENVETO_Modbus_Shown(object sender, EventArgs e)
        {
            // Adds the network control before the first read, using IDs that the constructor
            // already parsed.
            SetVisibleAccordingly();
            isLoadFinish = true;
            MyActivePage = 1;

            // The flags are indexed by page - 1, so page 1 uses entry 0.
            if (!(hm.MyRead2UpFlags[MyActivePage - 1]))
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }
        /// <summary>
        /// Shows myBcakNet, not the channel data. Each value must be within 0..65535 (the Maximum
        /// of the numeric boxes), or the assignment throws. Setting a control fires its
        /// ValueChanged, which writes the same value back.
        /// </summary>
        void DisplayBasicInformation()
        {
            // Each assignment raises the control's change event, which copies the value back into
            // myBcakNet. Because isLoadFinish is not involved, this happens during Load as well.
            chbEnable.Checked = myBcakNet.blnSwitch;
            numAddress.Value = myBcakNet.Address;
            numPort.Value = myBcakNet.intPort;
            // ValidCount is converted to decimal because NumericUpDown.Value is decimal.
            numValid.Value = Convert.ToDecimal(myBcakNet.ValidCount);
            txtSwiIP.UserControlText = myBcakNet.DesIP;
        }

        /// <summary>
        /// isParse makes the value-change events raised by the paste skip the per-cell model
        /// update. A cell click clears it again.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before the paste so that every change the paste makes is seen with
            // isParse true.
            isParse = true;
            if (MyActivePage == 1)
            {
                // Pasting is handled by the shared helper, and only on page 1.
                RENVETOSysPF.PasteFromClipboardToDataGridView(dgvChannel);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MyActivePage == 1)
            {
                // Copy needs at least one row and a selected row.
                if (!(dgvChannel.RowCount > 0)) return;
                if (!(dgvChannel.SelectedRows.Count > 0)) return;
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvChannel);
            }
        }
        /// <summary>
        /// Applies the same choice as Shown: read the page if its flag is false, otherwise redraw.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            setActivePage();
            if (!(hm.MyRead2UpFlags[MyActivePage - 1]))
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }
        /// <summary>
        /// Only tabBasic maps to a page. Any other tab leaves MyActivePage as it was.
        /// </summary>
        private void setActivePage()
        {
            // With tabBasic as the only page, any selection that reaches here sets page 1.
            if (tabControl.SelectedTab == tabBasic) MyActivePage = 1;
        }

        /// <summary>
        /// The form must sit in a Panel inside a Form, and that outer Form is closed. In edit mode
        /// the save dialog is modal, so the close runs after it ends.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // Outside edit mode 1 the save sends nothing, so the button only closes the host form.
            btnSavePage1_Click(null, null);
            ((this.Parent as Panel).Parent as Form).Close();
        }

        /// <summary>
        /// The model is written back only after Shown sets isLoadFinish, so the row adds in
        /// DisplayAcList do not reach it. Non-numeric or out-of-range text throws, and the catch
        /// drops the edit, leaving the model unchanged.
        /// </summary>
        private void dgvChannel_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // This check comes before anything else, so cell changes raised before Shown never
                // read CurrentCell.
                if (!isLoadFinish) return;
                int iR = dgvChannel.CurrentCell.RowIndex;
                int iC = dgvChannel.CurrentCell.ColumnIndex;
                if (hm.bacnetDev == null) return;
                // Returns when the grid has more rows than the model, so model indexes taken from
                // grid rows stay within the list.
                if (hm.bacnetDev.Count < dgvChannel.Rows.Count) return;
                if (!isParse)
                {
                    // An emptied cell is ignored, and the model keeps its previous value.
                    if (dgvChannel[iC, iR].Value == null) return;
                    string sCellValue = dgvChannel[iC, iR].Value.ToString();
                    // With full-row selection, the edited value is copied into the same column of
                    // every selected row.
                    for (int i = 0; i < dgvChannel.SelectedRows.Count; i++)
                    {
                        iR = dgvChannel.SelectedRows[i].Index;
                        int iRows = Convert.ToInt16(dgvChannel.Rows[iR].Cells[0].Value) - 1;
                        dgvChannel[iC, iR].Value = sCellValue;

                        // The column map must match the row layout in DisplayAcList: 1 remark, 2
                        // AC number, 3 SubnetID, 4..12 ObjectAddress1..9.
                        if (dgvChannel.CurrentCell.ColumnIndex == 1)
                        {
                            hm.bacnetDev[e.RowIndex].acremark = sCellValue;
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 2)
                        {
                            // The combo items are "0".."64", so Convert.ToByte always succeeds on
                            // a chosen item.
                            hm.bacnetDev[e.RowIndex].acnumber = Convert.ToByte(sCellValue);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 3)
                        {
                            // The column is headed Slave Address. Text above 255 makes
                            // Convert.ToByte throw, and the catch drops the edit.
                            hm.bacnetDev[e.RowIndex].SubnetID = Convert.ToByte(sCellValue);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 4)
                        {
                            // A register is stored as four bytes, high first. For example, 300
                            // gives 0,0,1,44.
                            long j1 = Convert.ToInt64(sCellValue);
                            // Only the low 32 bits are kept. For example, -1 gives 255,255,255,255
                            // and 4294967296 gives 0,0,0,0.
                            hm.bacnetDev[e.RowIndex].ObjectAddress1[0] = (byte)((j1 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress1[1] = (byte)((j1 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress1[2] = (byte)((j1 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress1[3] = (byte)(j1 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 5)
                        {
                            long j2 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress2[0] = (byte)((j2 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress2[1] = (byte)((j2 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress2[2] = (byte)((j2 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress2[3] = (byte)(j2 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 6)
                        {
                            long j3 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress3[0] = (byte)((j3 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress3[1] = (byte)((j3 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress3[2] = (byte)((j3 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress3[3] = (byte)(j3 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 7)
                        {
                            long j4 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress4[0] = (byte)((j4 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress4[1] = (byte)((j4 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress4[2] = (byte)((j4 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress4[3] = (byte)(j4 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 8)
                        {
                            long j5 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress5[0] = (byte)((j5 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress5[1] = (byte)((j5 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress5[2] = (byte)((j5 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress5[3] = (byte)(j5 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 9)
                        {
                            long j6 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress6[0] = (byte)((j6 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress6[1] = (byte)((j6 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress6[2] = (byte)((j6 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress6[3] = (byte)(j6 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 10)
                        {
                            long j7 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress7[0] = (byte)((j7 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress7[1] = (byte)((j7 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress7[2] = (byte)((j7 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress7[3] = (byte)(j7 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 11)
                        {
                            long j8 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress8[0] = (byte)((j8 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress8[1] = (byte)((j8 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress8[2] = (byte)((j8 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress8[3] = (byte)(j8 & 0xff);
                        }
                        else if (dgvChannel.CurrentCell.ColumnIndex == 12)
                        {
                            long j9 = Convert.ToInt64(sCellValue);
                            hm.bacnetDev[e.RowIndex].ObjectAddress9[0] = (byte)((j9 >> 24) & 0xff);
                            hm.bacnetDev[e.RowIndex].ObjectAddress9[1] = (byte)((j9 & 0xff0000) >> 16);
                            hm.bacnetDev[e.RowIndex].ObjectAddress9[2] = (byte)((j9 & 0xff00) >> 8);
                            hm.bacnetDev[e.RowIndex].ObjectAddress9[3] = (byte)(j9 & 0xff);
                        }
                        // Marks the model entry as edited once any column has been written for it.
                        hm.bacnetDev[e.RowIndex].isSaveInfo = true;
                    }
                }
                else
                {
                    int iRows = Convert.ToInt16(dgvChannel.Rows[e.RowIndex].Cells[0].Value) - 1;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Committing on every dirty change makes a combo choice raise CellValueChanged at once,
        /// instead of when the cell is left.
        /// </summary>
        private void dgvChannel_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
        {
            // Needed for clACNo, since a combo cell otherwise commits only when the user leaves
            // it.
            dgvChannel.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The menu opens only on a right-click in the No. column. Just that row is selected first,
        /// so Copy takes that row.
        /// </summary>
        private void dgvChannel_CellMouseDown_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right button press on a data row in column 0 opens the menu. Other clicks
            // fall through to the grid's normal handling.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        dgvChannel.ClearSelection();
                        dgvChannel.Rows[e.RowIndex].Selected = true;
                        // Moving CurrentCell to the clicked cell keeps the cell-change handler and
                        // the selection on the same row.
                        dgvChannel.CurrentCell = dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        // The menu opens at the screen cursor position, not relative to the grid.
                        cmsDgvChannel.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                }
            }
        }

        private void dgvChannel_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell click ends paste mode, so the next edit updates the model again.
            isParse = false;
        }

        /// <summary>
        /// Ignored until Shown, so filling Items during Load does not reload the template.
        /// </summary>
        private void cbTemplateSelect_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (isLoadFinish)
            {
                // The combo index 0..12 becomes the template index, replacing the 255 set at load
                // and refresh.
                temp.TemplateIndex = cbTemplateSelect.SelectedIndex;
                temp.LoadDGVBasicPart();
            }
        }


        /// <summary>
        /// Three reads run in a fixed order, and the first failed send returns at once. In that
        /// case myBcakNet keeps the values from the reads that succeeded and the controls are not
        /// redrawn.
        /// </summary>
        private void btnrefence_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The reads send an empty payload. Only the command code changes between the three
                // calls.
                Byte[] sendBuf = new Byte[0];
                // Reply bytes are read from CsConst.myReceiveTmp.myRevBuf only after the call
                // returns true.
                if (CsConst.mySends.AddBufToSndList(sendBuf, 0XBACE, SubNetID, DevID, false, true, true, false,
                    myBcakNet.DevicestrIP,0))
                {
                    // Reply bytes 25..28 form the address, high byte first. For example, 0,0,1,2
                    // gives 258.
                    myBcakNet.Address = CsConst.myReceiveTmp.myRevBuf[25] * 0X100 * 0X100 * 0X100
                        + CsConst.myReceiveTmp.myRevBuf[26] * 0X100 * 0X100
                        + CsConst.myReceiveTmp.myRevBuf[27] * 0X100
                        + CsConst.myReceiveTmp.myRevBuf[28];
                    // The buffer is reset and a wait follows before the next read. The second read
                    // is not followed by this step.
                    HDLPF.InitialBufferAndWait300Mseconds();
                }
                else
                    return;
                if (CsConst.mySends.AddBufToSndList(sendBuf, 0X180D, SubNetID, DevID, false, true, true, false,
                    myBcakNet.DevicestrIP,0))
                {
                    // The switch is on only when byte 26 is exactly 1. Bytes 27..30 become the
                    // dotted destination IP, and bytes 31..32 the port, high byte first. For
                    // example, 23,112 gives 6000.
                    myBcakNet.blnSwitch = (CsConst.myReceiveTmp.myRevBuf[26] == 1);
                    // Each octet comes from one reply byte, so every part lies in 0..255.
                    myBcakNet.DesIP = CsConst.myReceiveTmp.myRevBuf[27].ToString() + "." +
                        CsConst.myReceiveTmp.myRevBuf[28].ToString()
                        + "." + CsConst.myReceiveTmp.myRevBuf[29].ToString() + "." +
                        CsConst.myReceiveTmp.myRevBuf[30].ToString();
                    myBcakNet.intPort = CsConst.myReceiveTmp.myRevBuf[31] * 256
                        + CsConst.myReceiveTmp.myRevBuf[32];

                }
                else
                    return;
                if (CsConst.mySends.AddBufToSndList(sendBuf, 0XBAC6, SubNetID, DevID, false, true, true, false,
                  myBcakNet.DevicestrIP,0))
                {
                    // Bytes 25..26 form the valid count, high byte first. For example, 1,44 gives
                    // 300.
                    myBcakNet.ValidCount = CsConst.myReceiveTmp.myRevBuf[25] * 256
                      + CsConst.myReceiveTmp.myRevBuf[26];
                    HDLPF.InitialBufferAndWait300Mseconds();
                }
                else
                    return;

            

                // Runs only after all three reads succeed. Each early return also skips the cursor
                // reset below.
                DisplayBasicInformation();
            }
            // Outside edit mode only this line runs, so the button does nothing visible.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes in the same order as the refresh: address, then switch, IP and port, then valid
        /// count, with a 50 ms gap after each send.
        /// </summary>
        private void btnSaveTemp_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // A four-byte payload holding the address, high byte first.
                Byte[] send = new Byte[4];
                // Address is split into four bytes, high first. For example, 258 gives 0,0,1,2.
                // The top byte is 0 for any value numAddress can hold.
                send[0] =Convert.ToByte(myBcakNet.Address >> 24) ;
                send[1] = Convert.ToByte(myBcakNet.Address>> 16 & 255);
                send[2] = Convert.ToByte(myBcakNet.Address>> 8 & 255);
                send[3] = Convert.ToByte(myBcakNet.Address % 256);
                if (CsConst.mySends.AddBufToSndList(send, 0XBAD0, SubNetID, DevID, false, true, true, false,
                    myBcakNet.DevicestrIP,0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return;
                // Seven bytes: the switch flag (0 unless blnSwitch), four IP octets, then the port
                // high and low.
                send = new byte[7];
                if (myBcakNet.blnSwitch) send[0] = 1;
                // The IP is taken from the control text, not from myBcakNet.DesIP. Each octet must
                // be 0..255, or Convert.ToByte throws.
                string strIP = txtSwiIP.UserControlText;
                // The text is split again on each pass. An IP with more than four parts would
                // write past send[4] into the port bytes, or throw at index 7.
                for (int i = 0; i < strIP.Split('.').Length; i++)
                {
                    send[1 + i] = Convert.ToByte(strIP.Split('.')[i].ToString());
                }
                // For example, port 6000 gives 23 and 112.
                send[5] = Convert.ToByte(myBcakNet.intPort / 256);
                send[6] = Convert.ToByte(myBcakNet.intPort % 256);

                if (CsConst.mySends.AddBufToSndList(send, 0X180F, SubNetID, DevID, false, true, true, false,
                    myBcakNet.DevicestrIP,0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return;
                // Two bytes, high first. For example, valid count 300 gives 1 and 44.
                send = new byte[2];
                send[0] = Convert.ToByte(myBcakNet.ValidCount / 256);
                send[1] = Convert.ToByte(myBcakNet.ValidCount % 256);

                if (!CsConst.mySends.AddBufToSndList(send, 0XBAC8, SubNetID, DevID, false, true, true, false,
                    myBcakNet.DevicestrIP,0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return;
            }
            // Reached in edit mode only when none of the sends returned early.
            Cursor.Current = Cursors.Default;
        }

        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps myBcakNet in step with the checkbox, both for user clicks and for redraws.
            myBcakNet.blnSwitch = chbEnable.Checked;
        }

        private void numAddress_ValueChanged(object sender, EventArgs e)
        {
            // The value lies in 0..65535, so Convert.ToInt32 cannot overflow.
            myBcakNet.Address = Convert.ToInt32(numAddress.Value.ToString());
        }

        private void numPort_ValueChanged(object sender, EventArgs e)
        {
            // Same 0..65535 range as the address. The save splits it into two bytes.
            myBcakNet.intPort = Convert.ToInt32(numPort.Value.ToString());
        }

        private void numValid_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other two boxes, this one converts the decimal directly, without going
            // through a string.
            myBcakNet.ValidCount = Convert.ToInt32(numValid.Value);
        }
        /// <summary>
        /// DesIP follows the control only when its visibility changes.
        /// </summary>
        private void txtSwiIP_VisibleChanged(object sender, EventArgs e)
        {
            // Edits typed into the IP box reach DesIP only here. The save reads the control text
            // instead.
            myBcakNet.DesIP = txtSwiIP.UserControlText;

        }
        /// <summary>
        /// Releases the container and its components before the base form disposes the controls.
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
        /// Builds the layout and wires every handler. The order of the column AddRange fixes the
        /// column indexes 0..12 that DisplayAcList and the cell-change map depend on. plT1, its
        /// label and the template combo start hidden. The three numeric boxes get a Maximum of
        /// 65535 and keep the default minimum of 0. Load and Shown are hooked at the end, so they
        /// run after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsDgvChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.plright = new System.Windows.Forms.Panel();
            this.plchanal = new System.Windows.Forms.Panel();
            this.gbChannel = new System.Windows.Forms.GroupBox();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.clChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clACNo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clSlaveaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSwitchRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModeRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSpeedRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCooltempRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clHeattempRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAutotempRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDehumidifytempRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIndoorTemperatrueRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSwingRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.networkpanel = new System.Windows.Forms.Panel();
            this.pltopright = new System.Windows.Forms.Panel();
            this.gbBasic = new System.Windows.Forms.GroupBox();
            this.pltopleft = new System.Windows.Forms.Panel();
            this.gBbacnetip = new System.Windows.Forms.GroupBox();
            this.lbDesIP = new System.Windows.Forms.Label();
            this.txtSwiIP = new ZalteRo.IPAddressNew();
            this.btnSaveTemp = new System.Windows.Forms.Button();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.btnrefence = new System.Windows.Forms.Button();
            this.lbAddress = new System.Windows.Forms.Label();
            this.numValid = new System.Windows.Forms.NumericUpDown();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.lbValid = new System.Windows.Forms.Label();
            this.lbBNport = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.leftpanel = new System.Windows.Forms.Panel();
            this.templatpanel = new System.Windows.Forms.Panel();
            this.gbValueTypes = new System.Windows.Forms.GroupBox();
            this.plT2 = new System.Windows.Forms.Panel();
            this.plT1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTemplateSelect = new System.Windows.Forms.ComboBox();
            this.pnlDownandUpload = new BottomPanel();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.btnRefreshInfo = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.cmsDgvChannel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.plright.SuspendLayout();
            this.plchanal.SuspendLayout();
            this.gbChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.networkpanel.SuspendLayout();
            this.pltopright.SuspendLayout();
            this.pltopleft.SuspendLayout();
            this.gBbacnetip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.leftpanel.SuspendLayout();
            this.templatpanel.SuspendLayout();
            this.gbValueTypes.SuspendLayout();
            this.plT1.SuspendLayout();
            this.pnlDownandUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsDgvChannel
            // 
            this.cmsDgvChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.cmsDgvChannel.Name = "cmsDgvChannel";
            this.cmsDgvChannel.Size = new System.Drawing.Size(153, 48);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C);
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V);
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabBasic);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1342, 588);
            this.tabControl.TabIndex = 19;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabBasic
            // 
            this.tabBasic.Controls.Add(this.plright);
            this.tabBasic.Controls.Add(this.leftpanel);
            this.tabBasic.Location = new System.Drawing.Point(4, 26);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(1334, 558);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = "Basic information";
            this.tabBasic.UseVisualStyleBackColor = true;
            // 
            // plright
            // 
            this.plright.Controls.Add(this.plchanal);
            this.plright.Controls.Add(this.networkpanel);
            this.plright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plright.Location = new System.Drawing.Point(366, 3);
            this.plright.Name = "plright";
            this.plright.Size = new System.Drawing.Size(965, 552);
            this.plright.TabIndex = 21;
            // 
            // plchanal
            // 
            this.plchanal.Controls.Add(this.gbChannel);
            this.plchanal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plchanal.Location = new System.Drawing.Point(0, 227);
            this.plchanal.Name = "plchanal";
            this.plchanal.Size = new System.Drawing.Size(965, 325);
            this.plchanal.TabIndex = 20;
            // 
            // gbChannel
            // 
            this.gbChannel.Controls.Add(this.dgvChannel);
            this.gbChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbChannel.Location = new System.Drawing.Point(0, 0);
            this.gbChannel.Name = "gbChannel";
            this.gbChannel.Size = new System.Drawing.Size(965, 325);
            this.gbChannel.TabIndex = 2;
            this.gbChannel.TabStop = false;
            this.gbChannel.Text = "Channel information";
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clChannel,
            this.clRemark,
            this.clACNo,
            this.clSlaveaddress,
            this.clSwitchRegister,
            this.clModeRegister,
            this.clSpeedRegister,
            this.clCooltempRegister,
            this.clHeattempRegister,
            this.clAutotempRegister,
            this.clDehumidifytempRegister,
            this.clIndoorTemperatrueRegister,
            this.clSwingRegister});
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.Location = new System.Drawing.Point(3, 21);
            this.dgvChannel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(959, 301);
            this.dgvChannel.TabIndex = 2;
            this.dgvChannel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellClick_1);
            this.dgvChannel.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvChannel_CellMouseDown_1);
            this.dgvChannel.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged_1);
            this.dgvChannel.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvChannel_CurrentCellDirtyStateChanged_1);
            // 
            // clChannel
            // 
            this.clChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clChannel.FillWeight = 20F;
            this.clChannel.Frozen = true;
            this.clChannel.HeaderText = "No.";
            this.clChannel.Name = "clChannel";
            this.clChannel.ReadOnly = true;
            this.clChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clChannel.Width = 48;
            // 
            // clRemark
            // 
            this.clRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clRemark.FillWeight = 80F;
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            this.clRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clACNo
            // 
            this.clACNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clACNo.FillWeight = 40F;
            this.clACNo.HeaderText = "AC No.";
            this.clACNo.Name = "clACNo";
            this.clACNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clSlaveaddress
            // 
            this.clSlaveaddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clSlaveaddress.FillWeight = 40F;
            this.clSlaveaddress.HeaderText = "Slave Address";
            this.clSlaveaddress.Name = "clSlaveaddress";
            this.clSlaveaddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSwitchRegister
            // 
            this.clSwitchRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clSwitchRegister.FillWeight = 40F;
            this.clSwitchRegister.HeaderText = "Switch";
            this.clSwitchRegister.Name = "clSwitchRegister";
            this.clSwitchRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clModeRegister
            // 
            this.clModeRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clModeRegister.FillWeight = 40F;
            this.clModeRegister.HeaderText = "Mode";
            this.clModeRegister.Name = "clModeRegister";
            this.clModeRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSpeedRegister
            // 
            this.clSpeedRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clSpeedRegister.FillWeight = 40F;
            this.clSpeedRegister.HeaderText = "Fan Speed";
            this.clSpeedRegister.Name = "clSpeedRegister";
            this.clSpeedRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clCooltempRegister
            // 
            this.clCooltempRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clCooltempRegister.FillWeight = 40F;
            this.clCooltempRegister.HeaderText = "Cool temp";
            this.clCooltempRegister.MaxInputLength = 10;
            this.clCooltempRegister.Name = "clCooltempRegister";
            this.clCooltempRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clHeattempRegister
            // 
            this.clHeattempRegister.HeaderText = "Heat temp";
            this.clHeattempRegister.MaxInputLength = 10;
            this.clHeattempRegister.Name = "clHeattempRegister";
            // 
            // clAutotempRegister
            // 
            this.clAutotempRegister.HeaderText = "Auto temp";
            this.clAutotempRegister.MaxInputLength = 10;
            this.clAutotempRegister.Name = "clAutotempRegister";
            // 
            // clDehumidifytempRegister
            // 
            this.clDehumidifytempRegister.HeaderText = "Dehumidify temp";
            this.clDehumidifytempRegister.MaxInputLength = 10;
            this.clDehumidifytempRegister.Name = "clDehumidifytempRegister";
            // 
            // clIndoorTemperatrueRegister
            // 
            this.clIndoorTemperatrueRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clIndoorTemperatrueRegister.FillWeight = 40F;
            this.clIndoorTemperatrueRegister.HeaderText = "Indoor Temperatrue";
            this.clIndoorTemperatrueRegister.Name = "clIndoorTemperatrueRegister";
            this.clIndoorTemperatrueRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSwingRegister
            // 
            this.clSwingRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clSwingRegister.FillWeight = 40F;
            this.clSwingRegister.HeaderText = "Swing";
            this.clSwingRegister.Name = "clSwingRegister";
            this.clSwingRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // networkpanel
            // 
            this.networkpanel.Controls.Add(this.pltopright);
            this.networkpanel.Controls.Add(this.pltopleft);
            this.networkpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.networkpanel.Location = new System.Drawing.Point(0, 0);
            this.networkpanel.Name = "networkpanel";
            this.networkpanel.Size = new System.Drawing.Size(965, 227);
            this.networkpanel.TabIndex = 21;
            // 
            // pltopright
            // 
            this.pltopright.Controls.Add(this.gbBasic);
            this.pltopright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pltopright.Location = new System.Drawing.Point(419, 0);
            this.pltopright.Name = "pltopright";
            this.pltopright.Size = new System.Drawing.Size(546, 227);
            this.pltopright.TabIndex = 17;
            // 
            // gbBasic
            // 
            this.gbBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBasic.Location = new System.Drawing.Point(0, 0);
            this.gbBasic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbBasic.Name = "gbBasic";
            this.gbBasic.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbBasic.Size = new System.Drawing.Size(546, 227);
            this.gbBasic.TabIndex = 16;
            this.gbBasic.TabStop = false;
            // 
            // pltopleft
            // 
            this.pltopleft.Controls.Add(this.gBbacnetip);
            this.pltopleft.Dock = DockStyle.Left;
            this.pltopleft.Location = new System.Drawing.Point(0, 0);
            this.pltopleft.Name = "pltopleft";
            this.pltopleft.Size = new System.Drawing.Size(419, 227);
            this.pltopleft.TabIndex = 16;
            // 
            // gBbacnetip
            // 
            this.gBbacnetip.BackColor = System.Drawing.Color.White;
            this.gBbacnetip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gBbacnetip.Controls.Add(this.lbDesIP);
            this.gBbacnetip.Controls.Add(this.txtSwiIP);
            this.gBbacnetip.Controls.Add(this.btnSaveTemp);
            this.gBbacnetip.Controls.Add(this.chbEnable);
            this.gBbacnetip.Controls.Add(this.btnrefence);
            this.gBbacnetip.Controls.Add(this.lbAddress);
            this.gBbacnetip.Controls.Add(this.numValid);
            this.gBbacnetip.Controls.Add(this.numAddress);
            this.gBbacnetip.Controls.Add(this.lbValid);
            this.gBbacnetip.Controls.Add(this.lbBNport);
            this.gBbacnetip.Controls.Add(this.numPort);
            this.gBbacnetip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBbacnetip.Font = new System.Drawing.Font("Calibri", 10F);
            this.gBbacnetip.Location = new System.Drawing.Point(0, 0);
            this.gBbacnetip.Name = "gBbacnetip";
            this.gBbacnetip.Size = new System.Drawing.Size(419, 227);
            this.gBbacnetip.TabIndex = 75;
            this.gBbacnetip.TabStop = false;
            // 
            // lbDesIP
            // 
            this.lbDesIP.AutoSize = true;
            this.lbDesIP.Location = new System.Drawing.Point(59, 149);
            this.lbDesIP.Name = "lbDesIP";
            this.lbDesIP.Size = new System.Drawing.Size(91, 17);
            this.lbDesIP.TabIndex = 95;
            this.lbDesIP.Text = "Destination IP:";
            // 
            // txtSwiIP
            // 
            this.txtSwiIP.Font = new System.Drawing.Font("Calibri", 12F);
            this.txtSwiIP.Location = new System.Drawing.Point(154, 151);
            this.txtSwiIP.Name = "txtSwiIP";
            this.txtSwiIP.Size = new System.Drawing.Size(154, 22);
            this.txtSwiIP.TabIndex = 94;
            this.txtSwiIP.UserControlText = "0.0.0.0";
            this.txtSwiIP.VisibleChanged += new System.EventHandler(this.txtSwiIP_VisibleChanged);
            // 
            // btnSaveTemp
            // 
            this.btnSaveTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveTemp.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnSaveTemp.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveTemp.Location = new System.Drawing.Point(180, 179);
            this.btnSaveTemp.Name = "btnSaveTemp";
            this.btnSaveTemp.Size = new System.Drawing.Size(100, 28);
            this.btnSaveTemp.TabIndex = 77;
            this.btnSaveTemp.UseVisualStyleBackColor = true;
            this.btnSaveTemp.Click += new System.EventHandler(this.btnSaveTemp_Click);
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbEnable.Location = new System.Drawing.Point(58, 29);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(243, 21);
            this.chbEnable.TabIndex = 78;
            this.chbEnable.Text = "Enable IP gateway(network to Buspro)";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // btnrefence
            // 
            this.btnrefence.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnrefence.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnrefence.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnrefence.Location = new System.Drawing.Point(74, 179);
            this.btnrefence.Name = "btnrefence";
            this.btnrefence.Size = new System.Drawing.Size(100, 28);
            this.btnrefence.TabIndex = 76;
            this.btnrefence.UseVisualStyleBackColor = true;
            this.btnrefence.Click += new System.EventHandler(this.btnrefence_Click);
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbAddress.ForeColor = System.Drawing.Color.Black;
            this.lbAddress.Location = new System.Drawing.Point(59, 59);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(66, 17);
            this.lbAddress.TabIndex = 79;
            this.lbAddress.Text = "Device ID:";
            // 
            // numValid
            // 
            this.numValid.Font = new System.Drawing.Font("Calibri", 10F);
            this.numValid.Location = new System.Drawing.Point(154, 113);
            this.numValid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numValid.Name = "numValid";
            this.numValid.Size = new System.Drawing.Size(126, 24);
            this.numValid.TabIndex = 75;
            this.numValid.ValueChanged += new System.EventHandler(this.numValid_ValueChanged);
            // 
            // numAddress
            // 
            this.numAddress.Font = new System.Drawing.Font("Calibri", 10F);
            this.numAddress.Location = new System.Drawing.Point(154, 53);
            this.numAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(126, 24);
            this.numAddress.TabIndex = 72;
            this.numAddress.ValueChanged += new System.EventHandler(this.numAddress_ValueChanged);
            // 
            // lbValid
            // 
            this.lbValid.AutoSize = true;
            this.lbValid.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbValid.ForeColor = System.Drawing.Color.Black;
            this.lbValid.Location = new System.Drawing.Point(59, 119);
            this.lbValid.Name = "lbValid";
            this.lbValid.Size = new System.Drawing.Size(75, 17);
            this.lbValid.TabIndex = 81;
            this.lbValid.Text = "Valid Count:";
            // 
            // lbBNport
            // 
            this.lbBNport.AutoSize = true;
            this.lbBNport.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbBNport.ForeColor = System.Drawing.Color.Black;
            this.lbBNport.Location = new System.Drawing.Point(59, 90);
            this.lbBNport.Name = "lbBNport";
            this.lbBNport.Size = new System.Drawing.Size(79, 17);
            this.lbBNport.TabIndex = 80;
            this.lbBNport.Text = "Bacnet Port:";
            // 
            // numPort
            // 
            this.numPort.Font = new System.Drawing.Font("Calibri", 10F);
            this.numPort.Location = new System.Drawing.Point(154, 84);
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(126, 24);
            this.numPort.TabIndex = 74;
            this.numPort.ValueChanged += new System.EventHandler(this.numPort_ValueChanged);
            // 
            // leftpanel
            // 
            this.leftpanel.Controls.Add(this.templatpanel);
            this.leftpanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftpanel.Location = new System.Drawing.Point(3, 3);
            this.leftpanel.Name = "leftpanel";
            this.leftpanel.Size = new System.Drawing.Size(363, 552);
            this.leftpanel.TabIndex = 19;
            // 
            // templatpanel
            // 
            this.templatpanel.Controls.Add(this.gbValueTypes);
            this.templatpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatpanel.Location = new System.Drawing.Point(0, 0);
            this.templatpanel.Name = "templatpanel";
            this.templatpanel.Size = new System.Drawing.Size(363, 552);
            this.templatpanel.TabIndex = 20;
            // 
            // gbValueTypes
            // 
            this.gbValueTypes.Controls.Add(this.plT2);
            this.gbValueTypes.Controls.Add(this.plT1);
            this.gbValueTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbValueTypes.Location = new System.Drawing.Point(0, 0);
            this.gbValueTypes.Name = "gbValueTypes";
            this.gbValueTypes.Size = new System.Drawing.Size(363, 552);
            this.gbValueTypes.TabIndex = 17;
            this.gbValueTypes.TabStop = false;
            this.gbValueTypes.Text = "Template";
            // 
            // plT2
            // 
            this.plT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plT2.Location = new System.Drawing.Point(3, 114);
            this.plT2.Name = "plT2";
            this.plT2.Size = new System.Drawing.Size(357, 435);
            this.plT2.TabIndex = 14;
            // 
            // plT1
            // 
            this.plT1.Controls.Add(this.label3);
            this.plT1.Controls.Add(this.cbTemplateSelect);
            this.plT1.Dock = System.Windows.Forms.DockStyle.Top;
            this.plT1.Location = new System.Drawing.Point(3, 21);
            this.plT1.Name = "plT1";
            this.plT1.Size = new System.Drawing.Size(357, 93);
            this.plT1.TabIndex = 13;
            this.plT1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 17);
            this.label3.TabIndex = 12;
            this.label3.Text = "Templates:";
            this.label3.Visible = false;
            // 
            // cbTemplateSelect
            // 
            this.cbTemplateSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplateSelect.FormattingEnabled = true;
            this.cbTemplateSelect.Location = new System.Drawing.Point(121, 16);
            this.cbTemplateSelect.Name = "cbTemplateSelect";
            this.cbTemplateSelect.Size = new System.Drawing.Size(174, 25);
            this.cbTemplateSelect.TabIndex = 0;
            this.cbTemplateSelect.Visible = false;
            this.cbTemplateSelect.SelectedIndexChanged += new System.EventHandler(this.cbTemplateSelect_SelectedIndexChanged_1);
            // 
            // pnlDownandUpload
            // 
            this.pnlDownandUpload.Controls.Add(this.btnSaveInfo);
            this.pnlDownandUpload.Controls.Add(this.btnRefreshInfo);
            this.pnlDownandUpload.Controls.Add(this.btnSaveAndClose);
            this.pnlDownandUpload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDownandUpload.Location = new System.Drawing.Point(0, 588);
            this.pnlDownandUpload.Name = "pnlDownandUpload";
            this.pnlDownandUpload.Size = new System.Drawing.Size(1342, 30);
            this.pnlDownandUpload.TabIndex = 81;
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveInfo.Location = new System.Drawing.Point(591, 3);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(140, 25);
            this.btnSaveInfo.TabIndex = 7;
            this.btnSaveInfo.Tag = "1";
            this.btnSaveInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveInfo.UseVisualStyleBackColor = true;
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSavePage1_Click);
            // 
            // btnRefreshInfo
            // 
            this.btnRefreshInfo.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshInfo.Location = new System.Drawing.Point(431, 3);
            this.btnRefreshInfo.Name = "btnRefreshInfo";
            this.btnRefreshInfo.Size = new System.Drawing.Size(140, 25);
            this.btnRefreshInfo.TabIndex = 9;
            this.btnRefreshInfo.Tag = "0";
            this.btnRefreshInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshInfo.UseVisualStyleBackColor = true;
            this.btnRefreshInfo.Click += new System.EventHandler(this.btnRefreshPage1_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(751, 3);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 25);
            this.btnSaveAndClose.TabIndex = 8;
            this.btnSaveAndClose.Tag = "2";
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // frmRENVETO_Modbus1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1342, 618);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlDownandUpload);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmRENVETO_Modbus1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRENVETO_Modbus1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmRENVETO_Modbus_Load);
            this.Shown += new System.EventHandler(this.frmRENVETO_Modbus_Shown);
            this.cmsDgvChannel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.plright.ResumeLayout(false);
            this.plchanal.ResumeLayout(false);
            this.gbChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.networkpanel.ResumeLayout(false);
            this.pltopright.ResumeLayout(false);
            this.pltopleft.ResumeLayout(false);
            this.gBbacnetip.ResumeLayout(false);
            this.gBbacnetip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.leftpanel.ResumeLayout(false);
            this.templatpanel.ResumeLayout(false);
            this.gbValueTypes.ResumeLayout(false);
            this.plT1.ResumeLayout(false);
            this.plT1.PerformLayout();
            this.pnlDownandUpload.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
