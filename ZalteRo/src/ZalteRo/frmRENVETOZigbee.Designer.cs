namespace ZalteRo
{
    partial class frmRENVETOZigbee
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.HintScene = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabChannel = new System.Windows.Forms.TabPage();
            this.pnlTargets = new System.Windows.Forms.Panel();
            this.tbKeys = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.gpBasicSetup = new System.Windows.Forms.Panel();
            this.pnlFindDevice = new System.Windows.Forms.Panel();
            this.btnFind = new System.Windows.Forms.Button();
            this.pnlBattery = new System.Windows.Forms.Panel();
            this.btnReadBattery = new System.Windows.Forms.Button();
            this.pnlReadStatus = new System.Windows.Forms.Panel();
            this.btnReadDeviceStatus = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlStartRemove = new System.Windows.Forms.Panel();
            this.pbRemoval = new System.Windows.Forms.PictureBox();
            this.btnTurnOnDeviceRemoval = new System.Windows.Forms.Button();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.tbChannel = new System.Windows.Forms.TextBox();
            this.btnChannelChange = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.btnInOutNet = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.btnCMD = new System.Windows.Forms.Button();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.btnUpdateMcu = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.GroupBox();
            this.btnSaveSysTime = new System.Windows.Forms.Button();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.lbTimeHint = new System.Windows.Forms.Label();
            this.lbWeek = new System.Windows.Forms.Label();
            this.numTime3 = new System.Windows.Forms.NumericUpDown();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.numTime2 = new System.Windows.Forms.NumericUpDown();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.numTime1 = new System.Windows.Forms.NumericUpDown();
            this.btnPC = new System.Windows.Forms.Button();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.pnlBottom = new BottomPanel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.clK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabChannel.SuspendLayout();
            this.pnlTargets.SuspendLayout();
            this.tbKeys.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.gpBasicSetup.SuspendLayout();
            this.pnlFindDevice.SuspendLayout();
            this.pnlBattery.SuspendLayout();
            this.pnlReadStatus.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlStartRemove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoval)).BeginInit();
            this.pnlChannel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.P1.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 656);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1058, 26);
            this.statusStrip1.TabIndex = 46;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 21);
            this.tsl1.Text = "Device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 21);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(83, 21);
            this.tsl3.Text = "                         ";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 20);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 21);
            // 
            // HintScene
            // 
            this.HintScene.Name = "HintScene";
            this.HintScene.Size = new System.Drawing.Size(0, 21);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabChannel);
            this.tabControl1.Controls.Add(this.tabBasic);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1058, 624);
            this.tabControl1.TabIndex = 48;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabChannel
            // 
            this.tabChannel.Controls.Add(this.pnlTargets);
            this.tabChannel.Location = new System.Drawing.Point(4, 24);
            this.tabChannel.Name = "tabChannel";
            this.tabChannel.Padding = new System.Windows.Forms.Padding(3);
            this.tabChannel.Size = new System.Drawing.Size(1050, 596);
            this.tabChannel.TabIndex = 0;
            this.tabChannel.Text = "Channel";
            this.tabChannel.UseVisualStyleBackColor = true;
            // 
            // pnlTargets
            // 
            this.pnlTargets.Controls.Add(this.tbKeys);
            this.pnlTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTargets.Location = new System.Drawing.Point(3, 3);
            this.pnlTargets.Name = "pnlTargets";
            this.pnlTargets.Size = new System.Drawing.Size(1044, 590);
            this.pnlTargets.TabIndex = 1;
            // 
            // tbKeys
            // 
            this.tbKeys.BackColor = System.Drawing.Color.White;
            this.tbKeys.Controls.Add(this.panel11);
            this.tbKeys.Controls.Add(this.gpBasicSetup);
            this.tbKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbKeys.Location = new System.Drawing.Point(0, 0);
            this.tbKeys.Name = "tbKeys";
            this.tbKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tbKeys.Size = new System.Drawing.Size(1044, 590);
            this.tbKeys.TabIndex = 3;
            this.tbKeys.Text = "Dry contact";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel16);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(818, 584);
            this.panel11.TabIndex = 67;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.dgvKey);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(818, 584);
            this.panel16.TabIndex = 69;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clType,
            this.clStatus,
            this.clPercent});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 0);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.RowTemplate.Height = 29;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(818, 584);
            this.dgvKey.TabIndex = 15;
            this.dgvKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellClick);
            this.dgvKey.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellDoubleClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            // 
            // gpBasicSetup
            // 
            this.gpBasicSetup.Controls.Add(this.pnlFindDevice);
            this.gpBasicSetup.Controls.Add(this.pnlBattery);
            this.gpBasicSetup.Controls.Add(this.pnlReadStatus);
            this.gpBasicSetup.Controls.Add(this.panel3);
            this.gpBasicSetup.Controls.Add(this.pnlStartRemove);
            this.gpBasicSetup.Controls.Add(this.pnlChannel);
            this.gpBasicSetup.Controls.Add(this.panel1);
            this.gpBasicSetup.Controls.Add(this.P1);
            this.gpBasicSetup.Dock = System.Windows.Forms.DockStyle.Right;
            this.gpBasicSetup.Font = new System.Drawing.Font("Calibri", 10F);
            this.gpBasicSetup.Location = new System.Drawing.Point(821, 3);
            this.gpBasicSetup.Name = "gpBasicSetup";
            this.gpBasicSetup.Size = new System.Drawing.Size(220, 584);
            this.gpBasicSetup.TabIndex = 65;
            // 
            // pnlFindDevice
            // 
            this.pnlFindDevice.Controls.Add(this.btnFind);
            this.pnlFindDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFindDevice.Location = new System.Drawing.Point(0, 362);
            this.pnlFindDevice.Name = "pnlFindDevice";
            this.pnlFindDevice.Size = new System.Drawing.Size(220, 50);
            this.pnlFindDevice.TabIndex = 79;
            this.pnlFindDevice.Visible = false;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(20, 9);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(191, 30);
            this.btnFind.TabIndex = 17;
            this.btnFind.Tag = "1";
            this.btnFind.Text = "Find it";
            this.btnFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // pnlBattery
            // 
            this.pnlBattery.Controls.Add(this.btnReadBattery);
            this.pnlBattery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBattery.Location = new System.Drawing.Point(0, 312);
            this.pnlBattery.Name = "pnlBattery";
            this.pnlBattery.Size = new System.Drawing.Size(220, 50);
            this.pnlBattery.TabIndex = 78;
            this.pnlBattery.Visible = false;
            // 
            // btnReadBattery
            // 
            this.btnReadBattery.Location = new System.Drawing.Point(20, 9);
            this.btnReadBattery.Name = "btnReadBattery";
            this.btnReadBattery.Size = new System.Drawing.Size(191, 30);
            this.btnReadBattery.TabIndex = 17;
            this.btnReadBattery.Tag = "1";
            this.btnReadBattery.Text = "Read this device battery value";
            this.btnReadBattery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadBattery.UseVisualStyleBackColor = true;
            this.btnReadBattery.Click += new System.EventHandler(this.btnReadBattery_Click);
            // 
            // pnlReadStatus
            // 
            this.pnlReadStatus.Controls.Add(this.btnReadDeviceStatus);
            this.pnlReadStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReadStatus.Location = new System.Drawing.Point(0, 262);
            this.pnlReadStatus.Name = "pnlReadStatus";
            this.pnlReadStatus.Size = new System.Drawing.Size(220, 50);
            this.pnlReadStatus.TabIndex = 77;
            this.pnlReadStatus.Visible = false;
            // 
            // btnReadDeviceStatus
            // 
            this.btnReadDeviceStatus.Location = new System.Drawing.Point(20, 9);
            this.btnReadDeviceStatus.Name = "btnReadDeviceStatus";
            this.btnReadDeviceStatus.Size = new System.Drawing.Size(191, 30);
            this.btnReadDeviceStatus.TabIndex = 17;
            this.btnReadDeviceStatus.Tag = "1";
            this.btnReadDeviceStatus.Text = "Read this device status";
            this.btnReadDeviceStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadDeviceStatus.UseVisualStyleBackColor = true;
            this.btnReadDeviceStatus.Click += new System.EventHandler(this.btnReadDeviceStatus_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 212);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 50);
            this.panel3.TabIndex = 74;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(20, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(191, 30);
            this.button1.TabIndex = 17;
            this.button1.Tag = "1";
            this.button1.Text = "Clear this device only";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlStartRemove
            // 
            this.pnlStartRemove.Controls.Add(this.pbRemoval);
            this.pnlStartRemove.Controls.Add(this.btnTurnOnDeviceRemoval);
            this.pnlStartRemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStartRemove.Location = new System.Drawing.Point(0, 150);
            this.pnlStartRemove.Name = "pnlStartRemove";
            this.pnlStartRemove.Size = new System.Drawing.Size(220, 62);
            this.pnlStartRemove.TabIndex = 76;
            // 
            // pbRemoval
            // 
            this.pbRemoval.BackColor = System.Drawing.Color.Green;
            this.pbRemoval.Location = new System.Drawing.Point(20, 14);
            this.pbRemoval.Name = "pbRemoval";
            this.pbRemoval.Size = new System.Drawing.Size(55, 34);
            this.pbRemoval.TabIndex = 19;
            this.pbRemoval.TabStop = false;
            // 
            // btnTurnOnDeviceRemoval
            // 
            this.btnTurnOnDeviceRemoval.Location = new System.Drawing.Point(90, 9);
            this.btnTurnOnDeviceRemoval.Name = "btnTurnOnDeviceRemoval";
            this.btnTurnOnDeviceRemoval.Size = new System.Drawing.Size(121, 43);
            this.btnTurnOnDeviceRemoval.TabIndex = 17;
            this.btnTurnOnDeviceRemoval.Tag = "1";
            this.btnTurnOnDeviceRemoval.Text = "Turn on device removal";
            this.btnTurnOnDeviceRemoval.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTurnOnDeviceRemoval.UseVisualStyleBackColor = true;
            this.btnTurnOnDeviceRemoval.Click += new System.EventHandler(this.btnTurnOnDeviceRemoval_Click);
            // 
            // pnlChannel
            // 
            this.pnlChannel.Controls.Add(this.tbChannel);
            this.pnlChannel.Controls.Add(this.btnChannelChange);
            this.pnlChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChannel.Location = new System.Drawing.Point(0, 100);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new System.Drawing.Size(220, 50);
            this.pnlChannel.TabIndex = 73;
            // 
            // tbChannel
            // 
            this.tbChannel.Location = new System.Drawing.Point(20, 12);
            this.tbChannel.MaxLength = 2;
            this.tbChannel.Name = "tbChannel";
            this.tbChannel.Size = new System.Drawing.Size(55, 24);
            this.tbChannel.TabIndex = 18;
            this.tbChannel.TextChanged += new System.EventHandler(this.tbChannel_TextChanged);
            this.tbChannel.Leave += new System.EventHandler(this.tbChannel_Leave);
            // 
            // btnChannelChange
            // 
            this.btnChannelChange.Location = new System.Drawing.Point(90, 9);
            this.btnChannelChange.Name = "btnChannelChange";
            this.btnChannelChange.Size = new System.Drawing.Size(121, 25);
            this.btnChannelChange.TabIndex = 17;
            this.btnChannelChange.Tag = "1";
            this.btnChannelChange.Text = "Channel Change";
            this.btnChannelChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChannelChange.UseVisualStyleBackColor = true;
            this.btnChannelChange.Click += new System.EventHandler(this.btnChannelChange_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbStatus);
            this.panel1.Controls.Add(this.btnInOutNet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 50);
            this.panel1.TabIndex = 72;
            // 
            // pbStatus
            // 
            this.pbStatus.BackColor = System.Drawing.Color.Green;
            this.pbStatus.Location = new System.Drawing.Point(20, 6);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(55, 34);
            this.pbStatus.TabIndex = 18;
            this.pbStatus.TabStop = false;
            // 
            // btnInOutNet
            // 
            this.btnInOutNet.Location = new System.Drawing.Point(90, 9);
            this.btnInOutNet.Name = "btnInOutNet";
            this.btnInOutNet.Size = new System.Drawing.Size(121, 25);
            this.btnInOutNet.TabIndex = 17;
            this.btnInOutNet.Tag = "1";
            this.btnInOutNet.Text = "Join/Leave Req";
            this.btnInOutNet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInOutNet.UseVisualStyleBackColor = true;
            this.btnInOutNet.Click += new System.EventHandler(this.btnInOutNet_Click);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnCMD);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(220, 50);
            this.P1.TabIndex = 71;
            // 
            // btnCMD
            // 
            this.btnCMD.Location = new System.Drawing.Point(11, 9);
            this.btnCMD.Name = "btnCMD";
            this.btnCMD.Size = new System.Drawing.Size(200, 25);
            this.btnCMD.TabIndex = 17;
            this.btnCMD.Tag = "1";
            this.btnCMD.Text = "Targets setting";
            this.btnCMD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCMD.UseVisualStyleBackColor = true;
            this.btnCMD.Click += new System.EventHandler(this.btnCMD_Click);
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.btnUpdateMcu);
            this.tabBasic.Controls.Add(this.panel5);
            this.tabBasic.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(1050, 596);
            this.tabBasic.TabIndex = 1;
            this.tabBasic.Text = "Basic information";
            // 
            // btnUpdateMcu
            // 
            this.btnUpdateMcu.Location = new System.Drawing.Point(19, 132);
            this.btnUpdateMcu.Name = "btnUpdateMcu";
            this.btnUpdateMcu.Size = new System.Drawing.Size(156, 23);
            this.btnUpdateMcu.TabIndex = 116;
            this.btnUpdateMcu.Text = "Update MCU";
            this.btnUpdateMcu.UseVisualStyleBackColor = true;
            this.btnUpdateMcu.Click += new System.EventHandler(this.btnUpdateMcu_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnSaveSysTime);
            this.panel5.Controls.Add(this.DatePicker);
            this.panel5.Controls.Add(this.lbTimeHint);
            this.panel5.Controls.Add(this.lbWeek);
            this.panel5.Controls.Add(this.numTime3);
            this.panel5.Controls.Add(this.lbTime2);
            this.panel5.Controls.Add(this.numTime2);
            this.panel5.Controls.Add(this.lbTime1);
            this.panel5.Controls.Add(this.numTime1);
            this.panel5.Controls.Add(this.btnPC);
            this.panel5.Controls.Add(this.lbTime);
            this.panel5.Controls.Add(this.lbDate);
            this.panel5.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(441, 114);
            this.panel5.TabIndex = 1;
            this.panel5.TabStop = false;
            this.panel5.Text = "Date setting for timer";
            // 
            // btnSaveSysTime
            // 
            this.btnSaveSysTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveSysTime.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveSysTime.Location = new System.Drawing.Point(221, 83);
            this.btnSaveSysTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveSysTime.Name = "btnSaveSysTime";
            this.btnSaveSysTime.Size = new System.Drawing.Size(100, 24);
            this.btnSaveSysTime.TabIndex = 114;
            this.btnSaveSysTime.UseVisualStyleBackColor = true;
            this.btnSaveSysTime.Click += new System.EventHandler(this.btnSaveSysTime_Click_1);
            // 
            // DatePicker
            // 
            this.DatePicker.CustomFormat = "";
            this.DatePicker.Location = new System.Drawing.Point(94, 21);
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.Size = new System.Drawing.Size(200, 24);
            this.DatePicker.TabIndex = 13;
            this.DatePicker.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged_1);
            // 
            // lbTimeHint
            // 
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Location = new System.Drawing.Point(329, 58);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new System.Drawing.Size(70, 17);
            this.lbTimeHint.TabIndex = 12;
            this.lbTimeHint.Text = "(hh:mm:ss)";
            // 
            // lbWeek
            // 
            this.lbWeek.AutoSize = true;
            this.lbWeek.ForeColor = System.Drawing.Color.Blue;
            this.lbWeek.Location = new System.Drawing.Point(340, 27);
            this.lbWeek.Name = "lbWeek";
            this.lbWeek.Size = new System.Drawing.Size(15, 17);
            this.lbWeek.TabIndex = 11;
            this.lbWeek.Text = "0";
            // 
            // numTime3
            // 
            this.numTime3.Location = new System.Drawing.Point(242, 52);
            this.numTime3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime3.Name = "numTime3";
            this.numTime3.Size = new System.Drawing.Size(51, 24);
            this.numTime3.TabIndex = 10;
            this.numTime3.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            // 
            // lbTime2
            // 
            this.lbTime2.AutoSize = true;
            this.lbTime2.Location = new System.Drawing.Point(225, 58);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(12, 17);
            this.lbTime2.TabIndex = 9;
            this.lbTime2.Text = ":";
            // 
            // numTime2
            // 
            this.numTime2.Location = new System.Drawing.Point(168, 52);
            this.numTime2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime2.Name = "numTime2";
            this.numTime2.Size = new System.Drawing.Size(51, 24);
            this.numTime2.TabIndex = 8;
            this.numTime2.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(151, 58);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(12, 17);
            this.lbTime1.TabIndex = 7;
            this.lbTime1.Text = ":";
            // 
            // numTime1
            // 
            this.numTime1.Location = new System.Drawing.Point(94, 52);
            this.numTime1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numTime1.Name = "numTime1";
            this.numTime1.Size = new System.Drawing.Size(51, 24);
            this.numTime1.TabIndex = 6;
            this.numTime1.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            // 
            // btnPC
            // 
            this.btnPC.Location = new System.Drawing.Point(22, 82);
            this.btnPC.Name = "btnPC";
            this.btnPC.Size = new System.Drawing.Size(75, 24);
            this.btnPC.TabIndex = 3;
            this.btnPC.Text = "PC Time";
            this.btnPC.UseVisualStyleBackColor = true;
            this.btnPC.Click += new System.EventHandler(this.btnPC_Click_1);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(19, 58);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 1;
            this.lbTime.Text = "Time:";
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new System.Drawing.Point(19, 23);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(40, 17);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "Date:";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnRef1);
            this.pnlBottom.Controls.Add(this.btnSaveAndClose1);
            this.pnlBottom.Controls.Add(this.btnSave1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 624);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1058, 32);
            this.pnlBottom.TabIndex = 47;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(289, 3);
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
            this.btnSaveAndClose1.Location = new System.Drawing.Point(609, 3);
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
            this.btnSave1.Location = new System.Drawing.Point(449, 3);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 25);
            this.btnSave1.TabIndex = 18;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // clK1
            // 
            this.clK1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.clK1.FillWeight = 33.89831F;
            this.clK1.HeaderText = "ID";
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK1.Width = 27;
            // 
            // clK2
            // 
            this.clK2.FillWeight = 139.4978F;
            this.clK2.HeaderText = "Remark";
            this.clK2.MaxInputLength = 20;
            this.clK2.Name = "clK2";
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clType
            // 
            this.clType.HeaderText = "Type";
            this.clType.Name = "clType";
            this.clType.ReadOnly = true;
            this.clType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clStatus
            // 
            this.clStatus.HeaderText = "Status";
            this.clStatus.Name = "clStatus";
            this.clStatus.ReadOnly = true;
            this.clStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clStatus.Visible = false;
            // 
            // clPercent
            // 
            this.clPercent.HeaderText = "Battery value";
            this.clPercent.Name = "clPercent";
            this.clPercent.ReadOnly = true;
            this.clPercent.Visible = false;
            // 
            // frmRENVETOZigbee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1058, 682);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmRENVETOZigbee";
            this.Text = "frmRENVETOZigbee";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRENVETOZigbee_FormClosing);
            this.Load += new System.EventHandler(this.frmRENVETOZigbee_Load);
            this.Shown += new System.EventHandler(this.frmRENVETOZigbee_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabChannel.ResumeLayout(false);
            this.pnlTargets.ResumeLayout(false);
            this.tbKeys.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.gpBasicSetup.ResumeLayout(false);
            this.pnlFindDevice.ResumeLayout(false);
            this.pnlBattery.ResumeLayout(false);
            this.pnlReadStatus.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlStartRemove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoval)).EndInit();
            this.pnlChannel.ResumeLayout(false);
            this.pnlChannel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.P1.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BottomPanel pnlBottom;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSaveAndClose1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel HintScene;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabChannel;
        private System.Windows.Forms.Panel pnlTargets;
        private System.Windows.Forms.Panel tbKeys;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.Panel gpBasicSetup;
        private System.Windows.Forms.Panel pnlChannel;
        private System.Windows.Forms.TextBox tbChannel;
        private System.Windows.Forms.Button btnChannelChange;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.Button btnInOutNet;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Button btnCMD;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.GroupBox panel5;
        private System.Windows.Forms.Button btnSaveSysTime;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label lbTimeHint;
        private System.Windows.Forms.Label lbWeek;
        private System.Windows.Forms.NumericUpDown numTime3;
        private System.Windows.Forms.Label lbTime2;
        private System.Windows.Forms.NumericUpDown numTime2;
        private System.Windows.Forms.Label lbTime1;
        private System.Windows.Forms.NumericUpDown numTime1;
        private System.Windows.Forms.Button btnPC;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnUpdateMcu;
        private System.Windows.Forms.Panel pnlStartRemove;
        private System.Windows.Forms.Button btnTurnOnDeviceRemoval;
        private System.Windows.Forms.PictureBox pbRemoval;
        private System.Windows.Forms.Panel pnlReadStatus;
        private System.Windows.Forms.Button btnReadDeviceStatus;
        private System.Windows.Forms.Panel pnlBattery;
        private System.Windows.Forms.Button btnReadBattery;
        private System.Windows.Forms.Panel pnlFindDevice;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPercent;
    }
}
