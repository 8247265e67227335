namespace ZalteRo
{
    partial class frmMotion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl31 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.lbGrade = new System.Windows.Forms.Label();
            this.numSensitivity = new System.Windows.Forms.NumericUpDown();
            this.lbSensitivity = new System.Windows.Forms.Label();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.cbEnable2 = new System.Windows.Forms.ComboBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.lbHint2 = new System.Windows.Forms.Label();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.cbEnable1 = new System.Windows.Forms.ComboBox();
            this.lb1 = new System.Windows.Forms.Label();
            this.lbHint1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnl = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSure = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbFrm = new System.Windows.Forms.Label();
            this.lbTarget = new System.Windows.Forms.Label();
            this.pnlDelay = new System.Windows.Forms.Panel();
            this.grpDelay2 = new System.Windows.Forms.GroupBox();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.numTrue3 = new System.Windows.Forms.NumericUpDown();
            this.lbDay2 = new System.Windows.Forms.Label();
            this.numTrue2 = new System.Windows.Forms.NumericUpDown();
            this.lbDay1 = new System.Windows.Forms.Label();
            this.numTrue1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.lbD2 = new System.Windows.Forms.Label();
            this.grpDelay1 = new System.Windows.Forms.GroupBox();
            this.lbS1 = new System.Windows.Forms.Label();
            this.txtDelay1 = new System.Windows.Forms.TextBox();
            this.lbDelay1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpShort = new System.Windows.Forms.GroupBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lbS2 = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.cbDurative = new System.Windows.Forms.ComboBox();
            this.lbDurative = new System.Windows.Forms.Label();
            this.grpRight1 = new System.Windows.Forms.GroupBox();
            this.lbCurStatus = new System.Windows.Forms.Label();
            this.btnReadStatus = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbActionType = new System.Windows.Forms.ComboBox();
            this.lbActionType = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlPreset = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numPreset3 = new System.Windows.Forms.NumericUpDown();
            this.lbPreset2 = new System.Windows.Forms.Label();
            this.numPreset2 = new System.Windows.Forms.NumericUpDown();
            this.lbPreset1 = new System.Windows.Forms.Label();
            this.numPreset1 = new System.Windows.Forms.NumericUpDown();
            this.lbPreset3 = new System.Windows.Forms.Label();
            this.lbPresetDelay = new System.Windows.Forms.Label();
            this.chbPreset = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.pnlParty3 = new System.Windows.Forms.Panel();
            this.pnlParty2 = new System.Windows.Forms.Panel();
            this.cbChooseMasterType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlParty1 = new System.Windows.Forms.Panel();
            this.dgvParty = new System.Windows.Forms.DataGridView();
            this.clParty1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clParty2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clParty3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clParty4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lbMode = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bottomPanel = new BottomPanel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSensitivity)).BeginInit();
            this.grp2.SuspendLayout();
            this.grp1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnl.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlDelay.SuspendLayout();
            this.grpDelay2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrue3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrue1)).BeginInit();
            this.grpDelay1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpShort.SuspendLayout();
            this.grpRight1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPreset3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreset2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreset1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.pnlParty.SuspendLayout();
            this.pnlParty2.SuspendLayout();
            this.pnlParty1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParty)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(1101, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 655);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.tsl31,
            this.tsbar,
            this.toolStripStatusLabel5,
            this.tsbl4,
            this.tsbHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 655);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1104, 27);
            this.statusStrip1.TabIndex = 75;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(150, 22);
            this.toolStripStatusLabel2.Text = "Current Device:";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(14, 22);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // tsl31
            // 
            this.tsl31.AutoSize = false;
            this.tsl31.Name = "tsl31";
            this.tsl31.Size = new System.Drawing.Size(160, 22);
            this.tsl31.Text = "toolStripStatusLabel1";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(117, 21);
            this.tsbar.Visible = false;
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(0, 22);
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 22);
            // 
            // tsbHint
            // 
            this.tsbHint.Name = "tsbHint";
            this.tsbHint.Size = new System.Drawing.Size(0, 22);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1101, 621);
            this.tabControl1.TabIndex = 76;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.grp3);
            this.tabPage1.Controls.Add(this.grp2);
            this.tabPage1.Controls.Add(this.grp1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1093, 593);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basic information";
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.lbGrade);
            this.grp3.Controls.Add(this.numSensitivity);
            this.grp3.Controls.Add(this.lbSensitivity);
            this.grp3.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp3.Location = new System.Drawing.Point(3, 198);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(1087, 70);
            this.grp3.TabIndex = 2;
            this.grp3.TabStop = false;
            this.grp3.Text = "Sensitivity adjustment(the higher the grade is,the higher the sensitivity is)";
            // 
            // lbGrade
            // 
            this.lbGrade.AutoSize = true;
            this.lbGrade.Location = new System.Drawing.Point(241, 33);
            this.lbGrade.Name = "lbGrade";
            this.lbGrade.Size = new System.Drawing.Size(43, 17);
            this.lbGrade.TabIndex = 2;
            this.lbGrade.Text = "Grade";
            // 
            // numSensitivity
            // 
            this.numSensitivity.Location = new System.Drawing.Point(93, 31);
            this.numSensitivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSensitivity.Name = "numSensitivity";
            this.numSensitivity.Size = new System.Drawing.Size(120, 24);
            this.numSensitivity.TabIndex = 1;
            this.numSensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSensitivity.ValueChanged += new System.EventHandler(this.numSensitivity_ValueChanged);
            this.numSensitivity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbSensitivity
            // 
            this.lbSensitivity.AutoSize = true;
            this.lbSensitivity.Location = new System.Drawing.Point(6, 33);
            this.lbSensitivity.Name = "lbSensitivity";
            this.lbSensitivity.Size = new System.Drawing.Size(68, 17);
            this.lbSensitivity.TabIndex = 0;
            this.lbSensitivity.Text = "Sensitivity:";
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.cbEnable2);
            this.grp2.Controls.Add(this.lb2);
            this.grp2.Controls.Add(this.lbHint2);
            this.grp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp2.Location = new System.Drawing.Point(3, 104);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(1087, 94);
            this.grp2.TabIndex = 1;
            this.grp2.TabStop = false;
            this.grp2.Text = "Enable setup of device local control";
            // 
            // cbEnable2
            // 
            this.cbEnable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnable2.FormattingEnabled = true;
            this.cbEnable2.Location = new System.Drawing.Point(93, 52);
            this.cbEnable2.Name = "cbEnable2";
            this.cbEnable2.Size = new System.Drawing.Size(282, 23);
            this.cbEnable2.TabIndex = 4;
            this.cbEnable2.SelectedIndexChanged += new System.EventHandler(this.cbEnable2_SelectedIndexChanged);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(6, 52);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(50, 17);
            this.lb2.TabIndex = 3;
            this.lb2.Text = "Enable:";
            // 
            // lbHint2
            // 
            this.lbHint2.AutoSize = true;
            this.lbHint2.Location = new System.Drawing.Point(6, 20);
            this.lbHint2.Name = "lbHint2";
            this.lbHint2.Size = new System.Drawing.Size(883, 17);
            this.lbHint2.TabIndex = 1;
            this.lbHint2.Text = "If needs to close this sensor, available switch number  255, on-off state is  Closes (0), opening, this sensor, the switch number is  255, on-off state is  Opens (1).";
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.cbEnable1);
            this.grp1.Controls.Add(this.lb1);
            this.grp1.Controls.Add(this.lbHint1);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp1.Location = new System.Drawing.Point(3, 3);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(1087, 101);
            this.grp1.TabIndex = 0;
            this.grp1.TabStop = false;
            this.grp1.Text = "Enable setup of re-trigger";
            // 
            // cbEnable1
            // 
            this.cbEnable1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnable1.FormattingEnabled = true;
            this.cbEnable1.Location = new System.Drawing.Point(93, 65);
            this.cbEnable1.Name = "cbEnable1";
            this.cbEnable1.Size = new System.Drawing.Size(282, 23);
            this.cbEnable1.TabIndex = 2;
            this.cbEnable1.SelectedIndexChanged += new System.EventHandler(this.cbEnable1_SelectedIndexChanged);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(6, 68);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(50, 17);
            this.lb1.TabIndex = 1;
            this.lb1.Text = "Enable:";
            // 
            // lbHint1
            // 
            this.lbHint1.AutoSize = true;
            this.lbHint1.Location = new System.Drawing.Point(6, 20);
            this.lbHint1.Name = "lbHint1";
            this.lbHint1.Size = new System.Drawing.Size(780, 34);
            this.lbHint1.TabIndex = 0;
            this.lbHint1.Text = "The target moves before succeeding in sending the control target \"motionless\",If it doesn't require to resend the control target \"motion\",\r\nplease turn donw this function ; otherwise please turn on.";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1093, 593);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Configuration";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1087, 552);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.pnlDelay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(924, 552);
            this.panel4.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnl);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(924, 498);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Targets";
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.pnlTarget);
            this.pnl.Controls.Add(this.panel7);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(3, 20);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(918, 475);
            this.pnl.TabIndex = 1;
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 35);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(918, 440);
            this.pnlTarget.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnSure);
            this.panel7.Controls.Add(this.txtTo);
            this.panel7.Controls.Add(this.txtFrm);
            this.panel7.Controls.Add(this.lbTo);
            this.panel7.Controls.Add(this.lbFrm);
            this.panel7.Controls.Add(this.lbTarget);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(918, 35);
            this.panel7.TabIndex = 0;
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(480, 4);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(120, 28);
            this.btnSure.TabIndex = 14;
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(376, 6);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(75, 24);
            this.txtTo.TabIndex = 13;
            this.txtTo.Text = "1";
            this.txtTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            this.txtTo.Leave += new System.EventHandler(this.txtTo_Leave);
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(241, 6);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(75, 24);
            this.txtFrm.TabIndex = 12;
            this.txtFrm.Text = "1";
            this.txtFrm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            this.txtFrm.Leave += new System.EventHandler(this.txtFrm_Leave);
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(333, 9);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(21, 17);
            this.lbTo.TabIndex = 11;
            this.lbTo.Text = "To";
            // 
            // lbFrm
            // 
            this.lbFrm.AutoSize = true;
            this.lbFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFrm.Location = new System.Drawing.Point(195, 9);
            this.lbFrm.Name = "lbFrm";
            this.lbFrm.Size = new System.Drawing.Size(37, 17);
            this.lbFrm.TabIndex = 10;
            this.lbFrm.Text = "From";
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(5, 9);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(161, 17);
            this.lbTarget.TabIndex = 9;
            this.lbTarget.Text = "Input target number(1-99):";
            // 
            // pnlDelay
            // 
            this.pnlDelay.Controls.Add(this.grpDelay2);
            this.pnlDelay.Controls.Add(this.grpDelay1);
            this.pnlDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDelay.Location = new System.Drawing.Point(0, 0);
            this.pnlDelay.Name = "pnlDelay";
            this.pnlDelay.Size = new System.Drawing.Size(924, 54);
            this.pnlDelay.TabIndex = 0;
            // 
            // grpDelay2
            // 
            this.grpDelay2.Controls.Add(this.txtDelay);
            this.grpDelay2.Controls.Add(this.numTrue3);
            this.grpDelay2.Controls.Add(this.lbDay2);
            this.grpDelay2.Controls.Add(this.numTrue2);
            this.grpDelay2.Controls.Add(this.lbDay1);
            this.grpDelay2.Controls.Add(this.numTrue1);
            this.grpDelay2.Controls.Add(this.lbTime1);
            this.grpDelay2.Controls.Add(this.lbD2);
            this.grpDelay2.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpDelay2.Location = new System.Drawing.Point(454, 0);
            this.grpDelay2.Name = "grpDelay2";
            this.grpDelay2.Size = new System.Drawing.Size(390, 54);
            this.grpDelay2.TabIndex = 1;
            this.grpDelay2.TabStop = false;
            this.grpDelay2.Text = "Set action time delay";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(62, 23);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(100, 24);
            this.txtDelay.TabIndex = 145;
            this.txtDelay.Visible = false;
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            this.txtDelay.Leave += new System.EventHandler(this.txtDelay_Leave);
            // 
            // numTrue3
            // 
            this.numTrue3.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTrue3.Location = new System.Drawing.Point(219, 23);
            this.numTrue3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTrue3.Name = "numTrue3";
            this.numTrue3.Size = new System.Drawing.Size(60, 24);
            this.numTrue3.TabIndex = 144;
            this.numTrue3.ValueChanged += new System.EventHandler(this.numTrue3_ValueChanged);
            this.numTrue3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbDay2
            // 
            this.lbDay2.AutoSize = true;
            this.lbDay2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDay2.Location = new System.Drawing.Point(203, 27);
            this.lbDay2.Name = "lbDay2";
            this.lbDay2.Size = new System.Drawing.Size(12, 17);
            this.lbDay2.TabIndex = 143;
            this.lbDay2.Text = ":";
            // 
            // numTrue2
            // 
            this.numTrue2.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTrue2.Location = new System.Drawing.Point(142, 23);
            this.numTrue2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTrue2.Name = "numTrue2";
            this.numTrue2.Size = new System.Drawing.Size(60, 24);
            this.numTrue2.TabIndex = 142;
            this.numTrue2.ValueChanged += new System.EventHandler(this.numTrue2_ValueChanged);
            this.numTrue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbDay1
            // 
            this.lbDay1.AutoSize = true;
            this.lbDay1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDay1.Location = new System.Drawing.Point(125, 27);
            this.lbDay1.Name = "lbDay1";
            this.lbDay1.Size = new System.Drawing.Size(12, 17);
            this.lbDay1.TabIndex = 141;
            this.lbDay1.Text = ":";
            // 
            // numTrue1
            // 
            this.numTrue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTrue1.Location = new System.Drawing.Point(61, 23);
            this.numTrue1.Maximum = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.numTrue1.Name = "numTrue1";
            this.numTrue1.Size = new System.Drawing.Size(60, 24);
            this.numTrue1.TabIndex = 140;
            this.numTrue1.ValueChanged += new System.EventHandler(this.numTrue1_ValueChanged);
            this.numTrue1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(295, 25);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(78, 17);
            this.lbTime1.TabIndex = 139;
            this.lbTime1.Text = "(HH:MM:SS)";
            // 
            // lbD2
            // 
            this.lbD2.AutoSize = true;
            this.lbD2.Location = new System.Drawing.Point(6, 26);
            this.lbD2.Name = "lbD2";
            this.lbD2.Size = new System.Drawing.Size(44, 17);
            this.lbD2.TabIndex = 0;
            this.lbD2.Text = "Delay:";
            // 
            // grpDelay1
            // 
            this.grpDelay1.Controls.Add(this.lbS1);
            this.grpDelay1.Controls.Add(this.txtDelay1);
            this.grpDelay1.Controls.Add(this.lbDelay1);
            this.grpDelay1.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpDelay1.Location = new System.Drawing.Point(0, 0);
            this.grpDelay1.Name = "grpDelay1";
            this.grpDelay1.Size = new System.Drawing.Size(454, 54);
            this.grpDelay1.TabIndex = 0;
            this.grpDelay1.TabStop = false;
            this.grpDelay1.Text = "Set report time delay";
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.Location = new System.Drawing.Point(241, 25);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(61, 17);
            this.lbS1.TabIndex = 2;
            this.lbS1.Text = "(0-3600S)";
            // 
            // txtDelay1
            // 
            this.txtDelay1.Location = new System.Drawing.Point(78, 23);
            this.txtDelay1.Name = "txtDelay1";
            this.txtDelay1.Size = new System.Drawing.Size(145, 24);
            this.txtDelay1.TabIndex = 1;
            this.txtDelay1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            this.txtDelay1.Leave += new System.EventHandler(this.txtDelay1_Leave);
            // 
            // lbDelay1
            // 
            this.lbDelay1.AutoSize = true;
            this.lbDelay1.Location = new System.Drawing.Point(6, 26);
            this.lbDelay1.Name = "lbDelay1";
            this.lbDelay1.Size = new System.Drawing.Size(44, 17);
            this.lbDelay1.TabIndex = 0;
            this.lbDelay1.Text = "Delay:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grpShort);
            this.panel3.Controls.Add(this.grpRight1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(924, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(163, 552);
            this.panel3.TabIndex = 0;
            // 
            // grpShort
            // 
            this.grpShort.Controls.Add(this.txtTime);
            this.grpShort.Controls.Add(this.lbS2);
            this.grpShort.Controls.Add(this.lbTime);
            this.grpShort.Controls.Add(this.cbDurative);
            this.grpShort.Controls.Add(this.lbDurative);
            this.grpShort.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpShort.Location = new System.Drawing.Point(0, 80);
            this.grpShort.Name = "grpShort";
            this.grpShort.Size = new System.Drawing.Size(163, 104);
            this.grpShort.TabIndex = 1;
            this.grpShort.TabStop = false;
            this.grpShort.Text = "Durative time of light";
            // 
            // txtTime
            // 
            this.txtTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTime.Location = new System.Drawing.Point(52, 69);
            this.txtTime.MaxLength = 3;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(57, 24);
            this.txtTime.TabIndex = 14;
            this.txtTime.Text = "0";
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // lbS2
            // 
            this.lbS2.AutoSize = true;
            this.lbS2.Location = new System.Drawing.Point(110, 72);
            this.lbS2.Name = "lbS2";
            this.lbS2.Size = new System.Drawing.Size(54, 17);
            this.lbS2.TabIndex = 15;
            this.lbS2.Text = "(0-255S)";
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(6, 72);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 3;
            this.lbTime.Text = "Time:";
            // 
            // cbDurative
            // 
            this.cbDurative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDurative.FormattingEnabled = true;
            this.cbDurative.Location = new System.Drawing.Point(66, 30);
            this.cbDurative.Name = "cbDurative";
            this.cbDurative.Size = new System.Drawing.Size(91, 23);
            this.cbDurative.TabIndex = 2;
            this.cbDurative.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lbDurative
            // 
            this.lbDurative.AutoSize = true;
            this.lbDurative.Location = new System.Drawing.Point(5, 33);
            this.lbDurative.Name = "lbDurative";
            this.lbDurative.Size = new System.Drawing.Size(53, 17);
            this.lbDurative.TabIndex = 0;
            this.lbDurative.Text = "Validity:";
            // 
            // grpRight1
            // 
            this.grpRight1.Controls.Add(this.lbCurStatus);
            this.grpRight1.Controls.Add(this.btnReadStatus);
            this.grpRight1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRight1.Location = new System.Drawing.Point(0, 0);
            this.grpRight1.Name = "grpRight1";
            this.grpRight1.Size = new System.Drawing.Size(163, 80);
            this.grpRight1.TabIndex = 0;
            this.grpRight1.TabStop = false;
            this.grpRight1.Text = "Current status";
            // 
            // lbCurStatus
            // 
            this.lbCurStatus.AutoSize = true;
            this.lbCurStatus.Location = new System.Drawing.Point(20, 23);
            this.lbCurStatus.Name = "lbCurStatus";
            this.lbCurStatus.Size = new System.Drawing.Size(56, 17);
            this.lbCurStatus.TabIndex = 1;
            this.lbCurStatus.Text = "                ";
            // 
            // btnReadStatus
            // 
            this.btnReadStatus.Location = new System.Drawing.Point(8, 49);
            this.btnReadStatus.Name = "btnReadStatus";
            this.btnReadStatus.Size = new System.Drawing.Size(149, 23);
            this.btnReadStatus.TabIndex = 0;
            this.btnReadStatus.Text = "Read";
            this.btnReadStatus.UseVisualStyleBackColor = true;
            this.btnReadStatus.Click += new System.EventHandler(this.btnReadStatus_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbActionType);
            this.panel1.Controls.Add(this.lbActionType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1087, 35);
            this.panel1.TabIndex = 0;
            // 
            // cbActionType
            // 
            this.cbActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActionType.FormattingEnabled = true;
            this.cbActionType.Location = new System.Drawing.Point(138, 6);
            this.cbActionType.Name = "cbActionType";
            this.cbActionType.Size = new System.Drawing.Size(316, 23);
            this.cbActionType.TabIndex = 1;
            this.cbActionType.SelectedIndexChanged += new System.EventHandler(this.cbActionType_SelectedIndexChanged);
            // 
            // lbActionType
            // 
            this.lbActionType.AutoSize = true;
            this.lbActionType.Location = new System.Drawing.Point(5, 9);
            this.lbActionType.Name = "lbActionType";
            this.lbActionType.Size = new System.Drawing.Size(118, 17);
            this.lbActionType.TabIndex = 0;
            this.lbActionType.Text = "Choose action type:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnlPreset);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1093, 593);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Preset device mode";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnlPreset
            // 
            this.pnlPreset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreset.Location = new System.Drawing.Point(3, 38);
            this.pnlPreset.Name = "pnlPreset";
            this.pnlPreset.Size = new System.Drawing.Size(1087, 552);
            this.pnlPreset.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.numPreset3);
            this.panel5.Controls.Add(this.lbPreset2);
            this.panel5.Controls.Add(this.numPreset2);
            this.panel5.Controls.Add(this.lbPreset1);
            this.panel5.Controls.Add(this.numPreset1);
            this.panel5.Controls.Add(this.lbPreset3);
            this.panel5.Controls.Add(this.lbPresetDelay);
            this.panel5.Controls.Add(this.chbPreset);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1087, 35);
            this.panel5.TabIndex = 0;
            // 
            // numPreset3
            // 
            this.numPreset3.Font = new System.Drawing.Font("Calibri", 10F);
            this.numPreset3.Location = new System.Drawing.Point(606, 5);
            this.numPreset3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numPreset3.Name = "numPreset3";
            this.numPreset3.Size = new System.Drawing.Size(60, 24);
            this.numPreset3.TabIndex = 150;
            this.numPreset3.ValueChanged += new System.EventHandler(this.numPreset3_ValueChanged);
            this.numPreset3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbPreset2
            // 
            this.lbPreset2.AutoSize = true;
            this.lbPreset2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbPreset2.Location = new System.Drawing.Point(590, 9);
            this.lbPreset2.Name = "lbPreset2";
            this.lbPreset2.Size = new System.Drawing.Size(12, 17);
            this.lbPreset2.TabIndex = 149;
            this.lbPreset2.Text = ":";
            // 
            // numPreset2
            // 
            this.numPreset2.Font = new System.Drawing.Font("Calibri", 10F);
            this.numPreset2.Location = new System.Drawing.Point(529, 5);
            this.numPreset2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numPreset2.Name = "numPreset2";
            this.numPreset2.Size = new System.Drawing.Size(60, 24);
            this.numPreset2.TabIndex = 148;
            this.numPreset2.ValueChanged += new System.EventHandler(this.numPreset2_ValueChanged);
            this.numPreset2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbPreset1
            // 
            this.lbPreset1.AutoSize = true;
            this.lbPreset1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbPreset1.Location = new System.Drawing.Point(512, 9);
            this.lbPreset1.Name = "lbPreset1";
            this.lbPreset1.Size = new System.Drawing.Size(12, 17);
            this.lbPreset1.TabIndex = 147;
            this.lbPreset1.Text = ":";
            // 
            // numPreset1
            // 
            this.numPreset1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numPreset1.Location = new System.Drawing.Point(448, 5);
            this.numPreset1.Maximum = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.numPreset1.Name = "numPreset1";
            this.numPreset1.Size = new System.Drawing.Size(60, 24);
            this.numPreset1.TabIndex = 146;
            this.numPreset1.ValueChanged += new System.EventHandler(this.numPreset1_ValueChanged);
            this.numPreset1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay1_KeyPress);
            // 
            // lbPreset3
            // 
            this.lbPreset3.AutoSize = true;
            this.lbPreset3.Location = new System.Drawing.Point(685, 7);
            this.lbPreset3.Name = "lbPreset3";
            this.lbPreset3.Size = new System.Drawing.Size(78, 17);
            this.lbPreset3.TabIndex = 145;
            this.lbPreset3.Text = "(HH:MM:SS)";
            // 
            // lbPresetDelay
            // 
            this.lbPresetDelay.AutoSize = true;
            this.lbPresetDelay.Location = new System.Drawing.Point(388, 7);
            this.lbPresetDelay.Name = "lbPresetDelay";
            this.lbPresetDelay.Size = new System.Drawing.Size(44, 17);
            this.lbPresetDelay.TabIndex = 1;
            this.lbPresetDelay.Text = "Delay:";
            // 
            // chbPreset
            // 
            this.chbPreset.AutoSize = true;
            this.chbPreset.Location = new System.Drawing.Point(8, 6);
            this.chbPreset.Name = "chbPreset";
            this.chbPreset.Size = new System.Drawing.Size(175, 21);
            this.chbPreset.TabIndex = 0;
            this.chbPreset.Text = "Enable pre-action function";
            this.chbPreset.UseVisualStyleBackColor = true;
            this.chbPreset.CheckedChanged += new System.EventHandler(this.chbPreset_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pnlParty);
            this.tabPage4.Controls.Add(this.panel8);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1093, 593);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "Party master and slave";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pnlParty
            // 
            this.pnlParty.Controls.Add(this.pnlParty3);
            this.pnlParty.Controls.Add(this.pnlParty2);
            this.pnlParty.Controls.Add(this.pnlParty1);
            this.pnlParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParty.Location = new System.Drawing.Point(3, 37);
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Size = new System.Drawing.Size(1087, 555);
            this.pnlParty.TabIndex = 2;
            // 
            // pnlParty3
            // 
            this.pnlParty3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParty3.Location = new System.Drawing.Point(375, 35);
            this.pnlParty3.Name = "pnlParty3";
            this.pnlParty3.Size = new System.Drawing.Size(712, 520);
            this.pnlParty3.TabIndex = 2;
            // 
            // pnlParty2
            // 
            this.pnlParty2.Controls.Add(this.cbChooseMasterType);
            this.pnlParty2.Controls.Add(this.label1);
            this.pnlParty2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlParty2.Location = new System.Drawing.Point(375, 0);
            this.pnlParty2.Name = "pnlParty2";
            this.pnlParty2.Size = new System.Drawing.Size(712, 35);
            this.pnlParty2.TabIndex = 0;
            // 
            // cbChooseMasterType
            // 
            this.cbChooseMasterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChooseMasterType.FormattingEnabled = true;
            this.cbChooseMasterType.Location = new System.Drawing.Point(142, 5);
            this.cbChooseMasterType.Name = "cbChooseMasterType";
            this.cbChooseMasterType.Size = new System.Drawing.Size(265, 23);
            this.cbChooseMasterType.TabIndex = 3;
            this.cbChooseMasterType.SelectedIndexChanged += new System.EventHandler(this.cbChooseMasterType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Choose action type:";
            // 
            // pnlParty1
            // 
            this.pnlParty1.Controls.Add(this.dgvParty);
            this.pnlParty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlParty1.Location = new System.Drawing.Point(0, 0);
            this.pnlParty1.Name = "pnlParty1";
            this.pnlParty1.Size = new System.Drawing.Size(375, 555);
            this.pnlParty1.TabIndex = 1;
            // 
            // dgvParty
            // 
            this.dgvParty.AllowUserToAddRows = false;
            this.dgvParty.AllowUserToDeleteRows = false;
            this.dgvParty.AllowUserToResizeRows = false;
            this.dgvParty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParty.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvParty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clParty1,
            this.clParty2,
            this.clParty3,
            this.clParty4});
            this.dgvParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParty.EnableHeadersVisualStyles = false;
            this.dgvParty.Location = new System.Drawing.Point(0, 0);
            this.dgvParty.Name = "dgvParty";
            this.dgvParty.RowHeadersVisible = false;
            this.dgvParty.RowTemplate.Height = 23;
            this.dgvParty.Size = new System.Drawing.Size(375, 555);
            this.dgvParty.TabIndex = 0;
            this.dgvParty.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParty_CellValueChanged);
            this.dgvParty.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvParty_CurrentCellDirtyStateChanged);
            // 
            // clParty1
            // 
            this.clParty1.FillWeight = 64.51614F;
            this.clParty1.HeaderText = "Index";
            this.clParty1.Name = "clParty1";
            this.clParty1.ReadOnly = true;
            this.clParty1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clParty2
            // 
            this.clParty2.FillWeight = 79.94979F;
            this.clParty2.HeaderText = "Enable";
            this.clParty2.Name = "clParty2";
            // 
            // clParty3
            // 
            this.clParty3.FillWeight = 123.8589F;
            this.clParty3.HeaderText = "Subnet ID";
            this.clParty3.Name = "clParty3";
            this.clParty3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clParty3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clParty4
            // 
            this.clParty4.FillWeight = 131.6752F;
            this.clParty4.HeaderText = "Device ID";
            this.clParty4.Name = "clParty4";
            this.clParty4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cbMode);
            this.panel8.Controls.Add(this.lbMode);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1087, 34);
            this.panel8.TabIndex = 0;
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(110, 5);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(265, 23);
            this.cbMode.TabIndex = 1;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Location = new System.Drawing.Point(9, 8);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(90, 17);
            this.lbMode.TabIndex = 0;
            this.lbMode.Text = "Current mode:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tabControl1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1101, 621);
            this.panel6.TabIndex = 78;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.btnRef1);
            this.bottomPanel.Controls.Add(this.btnSaveAndClose1);
            this.bottomPanel.Controls.Add(this.btnSave1);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 621);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1101, 34);
            this.bottomPanel.TabIndex = 77;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(310, 3);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 28);
            this.btnRef1.TabIndex = 14;
            this.btnRef1.Tag = "0";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(630, 3);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 28);
            this.btnSaveAndClose1.TabIndex = 13;
            this.btnSaveAndClose1.Tag = "2";
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            this.btnSaveAndClose1.Click += new System.EventHandler(this.btnSaveAndClose1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(470, 3);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 28);
            this.btnSave1.TabIndex = 12;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // frmMotion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1104, 682);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmMotion";
            this.Text = "frmMotion";
            this.Load += new System.EventHandler(this.frmMotion_Load);
            this.Shown += new System.EventHandler(this.frmMotion_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSensitivity)).EndInit();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pnlDelay.ResumeLayout(false);
            this.grpDelay2.ResumeLayout(false);
            this.grpDelay2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrue3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrue1)).EndInit();
            this.grpDelay1.ResumeLayout(false);
            this.grpDelay1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.grpShort.ResumeLayout(false);
            this.grpShort.PerformLayout();
            this.grpRight1.ResumeLayout(false);
            this.grpRight1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPreset3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreset1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.pnlParty.ResumeLayout(false);
            this.pnlParty2.ResumeLayout(false);
            this.pnlParty2.PerformLayout();
            this.pnlParty1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParty)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tsl31;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grp3;
        private System.Windows.Forms.Label lbGrade;
        private System.Windows.Forms.NumericUpDown numSensitivity;
        private System.Windows.Forms.Label lbSensitivity;
        private System.Windows.Forms.GroupBox grp2;
        private System.Windows.Forms.ComboBox cbEnable2;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lbHint2;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.ComboBox cbEnable1;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lbHint1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Panel pnlDelay;
        private System.Windows.Forms.GroupBox grpDelay2;
        private System.Windows.Forms.Label lbD2;
        private System.Windows.Forms.GroupBox grpDelay1;
        private System.Windows.Forms.Label lbS1;
        private System.Windows.Forms.TextBox txtDelay1;
        private System.Windows.Forms.Label lbDelay1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbActionType;
        private System.Windows.Forms.Label lbActionType;
        private System.Windows.Forms.NumericUpDown numTrue3;
        private System.Windows.Forms.Label lbDay2;
        private System.Windows.Forms.NumericUpDown numTrue2;
        private System.Windows.Forms.Label lbDay1;
        private System.Windows.Forms.NumericUpDown numTrue1;
        private System.Windows.Forms.Label lbTime1;
        private BottomPanel bottomPanel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSaveAndClose1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.GroupBox grpShort;
        private System.Windows.Forms.GroupBox grpRight1;
        private System.Windows.Forms.Label lbCurStatus;
        private System.Windows.Forms.Button btnReadStatus;
        private System.Windows.Forms.ComboBox cbDurative;
        private System.Windows.Forms.Label lbDurative;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtFrm;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Label lbFrm;
        private System.Windows.Forms.Label lbTarget;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label lbS2;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel pnlParty;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Panel pnlParty1;
        private System.Windows.Forms.Panel pnlParty2;
        private System.Windows.Forms.ComboBox cbChooseMasterType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlPreset;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbPresetDelay;
        private System.Windows.Forms.CheckBox chbPreset;
        private System.Windows.Forms.NumericUpDown numPreset3;
        private System.Windows.Forms.Label lbPreset2;
        private System.Windows.Forms.NumericUpDown numPreset2;
        private System.Windows.Forms.Label lbPreset1;
        private System.Windows.Forms.NumericUpDown numPreset1;
        private System.Windows.Forms.Label lbPreset3;
        private System.Windows.Forms.Panel pnlParty3;
        private System.Windows.Forms.DataGridView dgvParty;
        private System.Windows.Forms.DataGridViewTextBoxColumn clParty1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clParty2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clParty3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clParty4;
        private System.Windows.Forms.TextBox txtDelay;
    }
}
