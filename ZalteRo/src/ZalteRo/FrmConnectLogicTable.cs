/*
 * Edits which of a logic table's four end points link to another table, then sends that table to a
 * device. The constructor takes the device's subnet and device numbers from a name string. On
 * load, SetValue reads the table's pin bytes and shows each end point as free or linked, and a
 * linked one can be picked again only after its Disconnect box is ticked. Confirm writes the
 * choices back into the shared Logic model and queues one 53-byte frame, closing the form only if
 * queuing succeeds. The isRead flag keeps both change handlers idle while SetValue resets
 * controls.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public class FrmConnectLogicTable : Form
    {
        /// <summary>
        /// Shared model that Confirm edits in place; other holders of the same Logic see the
        /// change.
        /// </summary>
        private Logic oLogic;
        private byte SubnetID;
        private byte DeviceID;
        /// <summary>
        /// Zero-based index into myLogicBlock; it is sent as LogicID + 1.
        /// </summary>
        private int LogicID;
        /// <summary>
        /// Zero-based index into the block's MyPins; it is sent as TableID + 1.
        /// </summary>
        private int TableID;
        /// <summary>
        /// Zero-based number of the table the chosen end point links to.
        /// </summary>
        private int ConnectTableID;
        private GroupBox groupBox1;
        private RadioButton rb4;
        private RadioButton rb3;
        private RadioButton rb2;
        private RadioButton rb1;
        private CheckBox chb4;
        private CheckBox chb3;
        private CheckBox chb2;
        private CheckBox chb1;
        private Label lbH4;
        private Label lbH3;
        private Label lbH2;
        private Label lbH1;
        private Button btnConfirm;
        private Button btnCancel;
        private byte[] arayOldData = new byte[50];
        /// <summary>
        /// Starts true, so no handler acts before SetValue has run.
        /// </summary>
        private bool isRead = true;
        private IContainer components = null;

        /// <summary>
        /// With this constructor oLogic stays null, so SetValue returns at its guard and the
        /// controls keep their designer defaults.
        /// </summary>
        public FrmConnectLogicTable()
        {
            InitializeComponent();
        }

        public FrmConnectLogicTable(Logic logic, string strname, int logicid, int tableid, int connecttable)
        {
            InitializeComponent();

            // strname must start with "subnet-device", e.g. "1-25\x" gives subnet 1 and device 25.
            // Anything else throws here.
            string strID = strname.Split('\\')[0].ToString();
            SubnetID = System.Convert.ToByte(strID.Split('-')[0]);
            DeviceID = System.Convert.ToByte(strID.Split('-')[1]);

            oLogic = logic;
            LogicID = logicid; TableID = tableid; ConnectTableID = connecttable;
        }

        private void FrmConnectLogicTable_Load(object sender, System.EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // SetValue runs after the shared text loader, so the header texts it sets are the ones
            // shown.
            SetValue();
        }

        private void SetValue()
        {
            try
            {
                // Any of these early returns skips the reset at the end, so isRead stays true and
                // both handlers keep doing nothing.
                if (LogicID < 0)
                    return;
                if (oLogic == null)
                    return;
                if (oLogic.myLogicBlock[LogicID].TableIDs == null)
                    return;
                if (oLogic.myLogicBlock[LogicID].TableIDs[0] == 0)
                    return;
                if (oLogic.myLogicBlock[LogicID].MyPins == null || oLogic.myLogicBlock[LogicID].MyPins.Count == 0)
                    return;

                // This blocks both CheckedChanged handlers while the controls are reset.
                isRead = true;
                // Row TableID of the block's pins holds the flag and target bytes for all four end
                // points.
                byte[] arayData = oLogic.myLogicBlock[LogicID].MyPins[TableID].ToArray();
                arayOldData = arayData;
                for (byte i = 0; i <= 3; i++)
                {
                    // Find searches children because the controls sit inside groupBox1. The names
                    // must exist, or [0] throws.
                    RadioButton oRadioButton = (RadioButton)this.Controls.Find("rb" + (i + 1).ToString(), true)[0];
                    // Unchecking here raises rb1_CheckedChanged, which returns at once because
                    // isRead is true.
                    oRadioButton.Checked = false;
                    //header
                    byte byteH = (byte)(18 + i * 8);
                    // Flag 1 means linked: the radio is disabled, the header takes text key 01321
                    // and the Disconnect box is shown. Any other value means free, with text key
                    // 01320 and no box.
                    if (arayData[byteH] == 1)
                    {
                        oRadioButton.Enabled = false;
                        Label oLablHeader = (Label)this.Controls.Find("lbH" + (i + 1).ToString(), true)[0];
                        oLablHeader.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01321", "");
                        CheckBox oCheckbox = (CheckBox)this.Controls.Find("chb" + (i + 1).ToString(), true)[0];
                        oCheckbox.Visible = true;
                    }
                    else
                    {
                        oRadioButton.Enabled = true;
                        Label oLablHeader = (Label)this.Controls.Find("lbH" + (i + 1).ToString(), true)[0];
                        oLablHeader.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01320", "");
                        CheckBox oCheckbox = (CheckBox)this.Controls.Find("chb" + (i + 1).ToString(), true)[0];
                        oCheckbox.Visible = false;
                    }
                }
            }
            catch
            {

            }
            // Cleared only after the controls are set, so from now on the user's clicks reach the
            // handlers.
            isRead = false;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The catch below swallows every error, so the cursor is always reset at the end.
                Cursor.Current = Cursors.WaitCursor;
                for (int j = 1; j <= 4; j++)
                {
                    // Each end point owns an 8-byte block starting at offset 18, so end points 1
                    // to 4 start at 18, 26, 34 and 42. The first byte is 1 when linked, and the
                    // next holds the target table.
                    byte byteh = (byte)(18 + (j - 1) * 8);
                    RadioButton oRadioButton = (RadioButton)this.Controls.Find("rb" + j.ToString(), true)[0];
                    // The radios share one group box, so at most one end point is linked per
                    // confirm. Disabled ones, still linked, are left alone.
                    if (oRadioButton.Enabled)
                    {
                        if (oRadioButton.Checked)
                        {
                            // This changes the shared Logic model before sending, so a failed send
                            // still leaves the change in memory.
                            oLogic.myLogicBlock[LogicID].MyPins[TableID][byteh] = 1;
                            // The target table is stored 1-based, so ConnectTableID 0 is written
                            // as 1. A value above 254 makes ToByte throw, and the form stays open.
                            oLogic.myLogicBlock[LogicID].MyPins[TableID][byteh + 1] = System.Convert.ToByte(ConnectTableID + 1);
                        }
                        else
                        {
                            // An enabled end point with flag 1 was freed through its Disconnect
                            // box. Only the flag is cleared; the target byte is kept.
                            if (oLogic.myLogicBlock[LogicID].MyPins[TableID][byteh] == 1)
                                oLogic.myLogicBlock[LogicID].MyPins[TableID][byteh] = 0;
                        }
                    }
                }

                // Byte 0 is 0 and bytes 1 and 2 hold the 1-based block and table numbers. For
                // example, LogicID 0 and TableID 2 give bytes 1 and 3.
                byte[] arayDataSnd = new byte[53];
                arayDataSnd[0] = 0x00;
                arayDataSnd[1] = System.Convert.ToByte((LogicID + 1));
                arayDataSnd[2] = System.Convert.ToByte((TableID + 1));
                // 3 header bytes plus 0x32 (50) table bytes fill the 53-byte payload. The table
                // array must hold at least 50 bytes.
                System.Array.Copy(oLogic.myLogicBlock[LogicID].MyPins[TableID].ToArray(), 0, arayDataSnd, 3, 0x32);
                // The form closes only once the frame is queued. Otherwise it stays open.
                if (CsConst.mySends.AddBufToSndList(arayDataSnd, 0xDA1A, SubnetID, DeviceID, false, true, true, false, oLogic.DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(20);
                    Close();
                }
            }
            catch
            {

            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shared by all four radios. The Tag value 1 to 4 picks the Disconnect box on the same
        /// row.
        /// </summary>
        private void rb1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (((RadioButton)sender).Checked)
            {
                CheckBox oCheckbox = (CheckBox)this.Controls.Find("chb" + ((RadioButton)sender).Tag.ToString(), true)[0];
                oCheckbox.Visible = false;
            }
        }

        /// <summary>
        /// Shared by all four Disconnect boxes. The Tag value picks the radio and header on the
        /// same row. Once ticked, the box hides itself, so it cannot be unticked.
        /// </summary>
        private void chb1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (isRead)
                return;
            if (((CheckBox)sender).Checked)
            {
                RadioButton oRadioButton = (RadioButton)this.Controls.Find("rb" + ((CheckBox)sender).Tag.ToString(), true)[0];
                // Re-enabling the radio is what lets Confirm clear this end point's link flag.
                oRadioButton.Enabled = true;
                Label oLablHeader = (Label)this.Controls.Find("lbH" + ((CheckBox)sender).Tag.ToString(), true)[0];
                // The header reverts to the free text that SetValue uses for unlinked end points.
                oLablHeader.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01320", "");
                ((CheckBox)sender).Visible = false;
            }
        }

        /// <summary>
        /// Frees the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each row N has the radio rbN, the header lbHN and the box chbN, all
        /// tagged N, and each kind shares one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb4 = new System.Windows.Forms.CheckBox();
            this.chb3 = new System.Windows.Forms.CheckBox();
            this.chb2 = new System.Windows.Forms.CheckBox();
            this.chb1 = new System.Windows.Forms.CheckBox();
            this.lbH4 = new System.Windows.Forms.Label();
            this.lbH3 = new System.Windows.Forms.Label();
            this.lbH2 = new System.Windows.Forms.Label();
            this.lbH1 = new System.Windows.Forms.Label();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chb4);
            this.groupBox1.Controls.Add(this.chb3);
            this.groupBox1.Controls.Add(this.chb2);
            this.groupBox1.Controls.Add(this.chb1);
            this.groupBox1.Controls.Add(this.lbH4);
            this.groupBox1.Controls.Add(this.lbH3);
            this.groupBox1.Controls.Add(this.lbH2);
            this.groupBox1.Controls.Add(this.lbH1);
            this.groupBox1.Controls.Add(this.rb4);
            this.groupBox1.Controls.Add(this.rb3);
            this.groupBox1.Controls.Add(this.rb2);
            this.groupBox1.Controls.Add(this.rb1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 187);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select end point";
            // 
            // chb4
            // 
            this.chb4.AutoSize = true;
            this.chb4.Location = new System.Drawing.Point(248, 148);
            this.chb4.Name = "chb4";
            this.chb4.Size = new System.Drawing.Size(89, 21);
            this.chb4.TabIndex = 11;
            this.chb4.Tag = "4";
            this.chb4.Text = "Disconnect";
            this.chb4.UseVisualStyleBackColor = true;
            this.chb4.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // chb3
            // 
            this.chb3.AutoSize = true;
            this.chb3.Location = new System.Drawing.Point(248, 107);
            this.chb3.Name = "chb3";
            this.chb3.Size = new System.Drawing.Size(89, 21);
            this.chb3.TabIndex = 10;
            this.chb3.Tag = "3";
            this.chb3.Text = "Disconnect";
            this.chb3.UseVisualStyleBackColor = true;
            this.chb3.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // chb2
            // 
            this.chb2.AutoSize = true;
            this.chb2.Location = new System.Drawing.Point(248, 66);
            this.chb2.Name = "chb2";
            this.chb2.Size = new System.Drawing.Size(89, 21);
            this.chb2.TabIndex = 9;
            this.chb2.Tag = "2";
            this.chb2.Text = "Disconnect";
            this.chb2.UseVisualStyleBackColor = true;
            this.chb2.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // chb1
            // 
            this.chb1.AutoSize = true;
            this.chb1.Location = new System.Drawing.Point(248, 23);
            this.chb1.Name = "chb1";
            this.chb1.Size = new System.Drawing.Size(89, 21);
            this.chb1.TabIndex = 8;
            this.chb1.Tag = "1";
            this.chb1.Text = "Disconnect";
            this.chb1.UseVisualStyleBackColor = true;
            this.chb1.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // lbH4
            // 
            this.lbH4.AutoSize = true;
            this.lbH4.Location = new System.Drawing.Point(116, 150);
            this.lbH4.Name = "lbH4";
            this.lbH4.Size = new System.Drawing.Size(46, 17);
            this.lbH4.TabIndex = 7;
            this.lbH4.Text = "Usable";
            // 
            // lbH3
            // 
            this.lbH3.AutoSize = true;
            this.lbH3.Location = new System.Drawing.Point(116, 109);
            this.lbH3.Name = "lbH3";
            this.lbH3.Size = new System.Drawing.Size(46, 17);
            this.lbH3.TabIndex = 6;
            this.lbH3.Text = "Usable";
            // 
            // lbH2
            // 
            this.lbH2.AutoSize = true;
            this.lbH2.Location = new System.Drawing.Point(116, 66);
            this.lbH2.Name = "lbH2";
            this.lbH2.Size = new System.Drawing.Size(46, 17);
            this.lbH2.TabIndex = 5;
            this.lbH2.Text = "Usable";
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Location = new System.Drawing.Point(116, 26);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(46, 17);
            this.lbH1.TabIndex = 4;
            this.lbH1.Text = "Usable";
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(12, 147);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(33, 21);
            this.rb4.TabIndex = 3;
            this.rb4.Tag = "4";
            this.rb4.Text = "4";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(12, 106);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(33, 21);
            this.rb3.TabIndex = 2;
            this.rb3.Tag = "3";
            this.rb3.Text = "3";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(12, 63);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(33, 21);
            this.rb2.TabIndex = 1;
            this.rb2.Tag = "2";
            this.rb2.Text = "2";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(12, 23);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(33, 21);
            this.rb1.TabIndex = 0;
            this.rb1.Tag = "1";
            this.rb1.Text = "1";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(12, 193);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(120, 28);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "Comfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmConnectLogicTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(350, 225);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectLogicTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmConnectLogicTable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
