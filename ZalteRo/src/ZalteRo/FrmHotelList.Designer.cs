namespace ZalteRo
{
    partial class FrmHotelList
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabSim = new System.Windows.Forms.TabControl();
            this.tabDev = new System.Windows.Forms.TabPage();
            this.dgOnline = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Floor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Building = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndexID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbFast = new System.Windows.Forms.ToolStripMenuItem();
            this.panNetWork = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tbRoom = new System.Windows.Forms.TextBox();
            this.lbRoom = new System.Windows.Forms.Label();
            this.RouteIp = new IPAddressNew();
            this.lbRoute = new System.Windows.Forms.Label();
            this.MaskIp = new IPAddressNew();
            this.lbMask = new System.Windows.Forms.Label();
            this.IpAddress = new IPAddressNew();
            this.lbIP = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.P1 = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.cbSort = new System.Windows.Forms.ComboBox();
            this.lbSort = new System.Windows.Forms.Label();
            this.lbCountValue = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.chb1 = new System.Windows.Forms.CheckBox();
            this.P5 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.lb1 = new System.Windows.Forms.Label();
            this.sysMaskIP = new IPAddressNew();
            this.btnStart = new System.Windows.Forms.Button();
            this.tabSim.SuspendLayout();
            this.tabDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).BeginInit();
            this.cms.SuspendLayout();
            this.panNetWork.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P3.SuspendLayout();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.P5.SuspendLayout();
            this.P4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSim
            // 
            this.tabSim.Controls.Add(this.tabDev);
            this.tabSim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSim.Font = new System.Drawing.Font("Calibri", 10F);
            this.tabSim.Location = new System.Drawing.Point(0, 0);
            this.tabSim.Name = "tabSim";
            this.tabSim.SelectedIndex = 0;
            this.tabSim.Size = new System.Drawing.Size(710, 602);
            this.tabSim.TabIndex = 40;
            // 
            // tabDev
            // 
            this.tabDev.Controls.Add(this.dgOnline);
            this.tabDev.Location = new System.Drawing.Point(4, 24);
            this.tabDev.Name = "tabDev";
            this.tabDev.Padding = new System.Windows.Forms.Padding(3);
            this.tabDev.Size = new System.Drawing.Size(702, 574);
            this.tabDev.TabIndex = 1;
            this.tabDev.Text = "Device list";
            this.tabDev.UseVisualStyleBackColor = true;
            // 
            // dgOnline
            // 
            this.dgOnline.AllowDrop = true;
            this.dgOnline.AllowUserToAddRows = false;
            this.dgOnline.AllowUserToDeleteRows = false;
            this.dgOnline.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgOnline.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOnline.BackgroundColor = System.Drawing.Color.White;
            this.dgOnline.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOnline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgOnline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5,
            this.Floor,
            this.Building,
            this.cl6,
            this.cl7,
            this.IndexID});
            this.dgOnline.ContextMenuStrip = this.cms;
            this.dgOnline.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOnline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgOnline.EnableHeadersVisualStyles = false;
            this.dgOnline.Location = new System.Drawing.Point(3, 3);
            this.dgOnline.MultiSelect = false;
            this.dgOnline.Name = "dgOnline";
            this.dgOnline.ReadOnly = true;
            this.dgOnline.RowHeadersVisible = false;
            this.dgOnline.RowHeadersWidth = 10;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgOnline.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowTemplate.Height = 23;
            this.dgOnline.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOnline.Size = new System.Drawing.Size(696, 568);
            this.dgOnline.TabIndex = 49;
            this.dgOnline.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOnline_CellClick);
            this.dgOnline.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgOnline_RowsAdded);
            this.dgOnline.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgOnline_RowsRemoved);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 54.20937F;
            this.cl1.HeaderText = "Status";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl2
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl2.FillWeight = 73.57985F;
            this.cl2.HeaderText = "Subnet ID";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            // 
            // cl3
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl3.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl3.FillWeight = 73.59499F;
            this.cl3.HeaderText = "Device ID";
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            // 
            // cl4
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl4.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl4.FillWeight = 80.74661F;
            this.cl4.HeaderText = "Name";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            // 
            // cl5
            // 
            this.cl5.FillWeight = 156.7002F;
            this.cl5.HeaderText = "IP";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            // 
            // Floor
            // 
            this.Floor.HeaderText = "Floor ID";
            this.Floor.Name = "Floor";
            this.Floor.ReadOnly = true;
            this.Floor.Visible = false;
            // 
            // Building
            // 
            this.Building.HeaderText = "Building";
            this.Building.Name = "Building";
            this.Building.ReadOnly = true;
            this.Building.Visible = false;
            // 
            // cl6
            // 
            this.cl6.FillWeight = 147.7523F;
            this.cl6.HeaderText = "Version";
            this.cl6.Name = "cl6";
            this.cl6.ReadOnly = true;
            // 
            // cl7
            // 
            this.cl7.FillWeight = 140.1853F;
            this.cl7.HeaderText = "MAC";
            this.cl7.Name = "cl7";
            this.cl7.ReadOnly = true;
            // 
            // IndexID
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.IndexID.DefaultCellStyle = dataGridViewCellStyle7;
            this.IndexID.HeaderText = "ID";
            this.IndexID.Name = "IndexID";
            this.IndexID.ReadOnly = true;
            this.IndexID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IndexID.Visible = false;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFast});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(116, 26);
            // 
            // tbFast
            // 
            this.tbFast.Name = "tbFast";
            this.tbFast.Size = new System.Drawing.Size(115, 22);
            this.tbFast.Text = "Search";
            this.tbFast.Click += new System.EventHandler(this.tmSearch_Click);
            // 
            // panNetWork
            // 
            this.panNetWork.Controls.Add(this.P4);
            this.panNetWork.Controls.Add(this.P5);
            this.panNetWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panNetWork.Location = new System.Drawing.Point(0, 0);
            this.panNetWork.Name = "panNetWork";
            this.panNetWork.Size = new System.Drawing.Size(294, 632);
            this.panNetWork.TabIndex = 41;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(19, 238);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(243, 30);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(144, 202);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 30);
            this.btnSave.TabIndex = 9;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh.Location = new System.Drawing.Point(19, 202);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(118, 30);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tbRoom
            // 
            this.tbRoom.Location = new System.Drawing.Point(82, 153);
            this.tbRoom.MaxLength = 20;
            this.tbRoom.Name = "tbRoom";
            this.tbRoom.Size = new System.Drawing.Size(179, 24);
            this.tbRoom.TabIndex = 7;
            // 
            // lbRoom
            // 
            this.lbRoom.AutoSize = true;
            this.lbRoom.Location = new System.Drawing.Point(3, 161);
            this.lbRoom.Name = "lbRoom";
            this.lbRoom.Size = new System.Drawing.Size(68, 17);
            this.lbRoom.TabIndex = 6;
            this.lbRoom.Text = "Room No.:";
            // 
            // RouteIp
            // 
            this.RouteIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RouteIp.Font = new System.Drawing.Font("Calibri", 10F);
            this.RouteIp.Location = new System.Drawing.Point(82, 104);
            this.RouteIp.Name = "RouteIp";
            this.RouteIp.Size = new System.Drawing.Size(179, 28);
            this.RouteIp.TabIndex = 5;
            // 
            // lbRoute
            // 
            this.lbRoute.AutoSize = true;
            this.lbRoute.Location = new System.Drawing.Point(3, 113);
            this.lbRoute.Name = "lbRoute";
            this.lbRoute.Size = new System.Drawing.Size(60, 17);
            this.lbRoute.TabIndex = 4;
            this.lbRoute.Text = "Route IP:";
            // 
            // MaskIp
            // 
            this.MaskIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaskIp.Font = new System.Drawing.Font("Calibri", 10F);
            this.MaskIp.Location = new System.Drawing.Point(82, 55);
            this.MaskIp.Name = "MaskIp";
            this.MaskIp.Size = new System.Drawing.Size(179, 28);
            this.MaskIp.TabIndex = 3;
            // 
            // lbMask
            // 
            this.lbMask.AutoSize = true;
            this.lbMask.Location = new System.Drawing.Point(3, 64);
            this.lbMask.Name = "lbMask";
            this.lbMask.Size = new System.Drawing.Size(56, 17);
            this.lbMask.TabIndex = 2;
            this.lbMask.Text = "Mask IP:";
            // 
            // IpAddress
            // 
            this.IpAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IpAddress.Font = new System.Drawing.Font("Calibri", 10F);
            this.IpAddress.Location = new System.Drawing.Point(82, 7);
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.Size = new System.Drawing.Size(179, 28);
            this.IpAddress.TabIndex = 1;
            // 
            // lbIP
            // 
            this.lbIP.Location = new System.Drawing.Point(3, 16);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(48, 15);
            this.lbIP.TabIndex = 0;
            this.lbIP.Text = "IP:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panNetWork);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(710, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(294, 632);
            this.panel1.TabIndex = 42;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P2);
            this.P3.Controls.Add(this.P1);
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(710, 632);
            this.P3.TabIndex = 43;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.tabSim);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(710, 602);
            this.P2.TabIndex = 42;
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnStop);
            this.P1.Controls.Add(this.cbSort);
            this.P1.Controls.Add(this.lbSort);
            this.P1.Controls.Add(this.lbCountValue);
            this.P1.Controls.Add(this.lbCount);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(710, 30);
            this.P1.TabIndex = 41;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(291, 4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(102, 23);
            this.btnStop.TabIndex = 4;
            this.btnStop.Tag = "0";
            this.btnStop.Text = "Stop search";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // cbSort
            // 
            this.cbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSort.Enabled = false;
            this.cbSort.FormattingEnabled = true;
            this.cbSort.Location = new System.Drawing.Point(58, 4);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(209, 23);
            this.cbSort.TabIndex = 3;
            this.cbSort.SelectedIndexChanged += new System.EventHandler(this.cbSort_SelectedIndexChanged);
            // 
            // lbSort
            // 
            this.lbSort.AutoSize = true;
            this.lbSort.Location = new System.Drawing.Point(15, 7);
            this.lbSort.Name = "lbSort";
            this.lbSort.Size = new System.Drawing.Size(35, 17);
            this.lbSort.TabIndex = 2;
            this.lbSort.Text = "Sort:";
            // 
            // lbCountValue
            // 
            this.lbCountValue.AutoSize = true;
            this.lbCountValue.Location = new System.Drawing.Point(528, 10);
            this.lbCountValue.Name = "lbCountValue";
            this.lbCountValue.Size = new System.Drawing.Size(15, 17);
            this.lbCountValue.TabIndex = 1;
            this.lbCountValue.Text = "0";
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(462, 10);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(45, 17);
            this.lbCount.TabIndex = 0;
            this.lbCount.Text = "Count:";
            // 
            // chb1
            // 
            this.chb1.AutoSize = true;
            this.chb1.Location = new System.Drawing.Point(6, 10);
            this.chb1.Name = "chb1";
            this.chb1.Size = new System.Drawing.Size(193, 21);
            this.chb1.TabIndex = 12;
            this.chb1.Text = "Modify mask IP synchronously";
            this.chb1.UseVisualStyleBackColor = true;
            this.chb1.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.lbIP);
            this.P5.Controls.Add(this.IpAddress);
            this.P5.Controls.Add(this.btnReset);
            this.P5.Controls.Add(this.lbMask);
            this.P5.Controls.Add(this.btnSave);
            this.P5.Controls.Add(this.MaskIp);
            this.P5.Controls.Add(this.btnRefresh);
            this.P5.Controls.Add(this.lbRoute);
            this.P5.Controls.Add(this.tbRoom);
            this.P5.Controls.Add(this.RouteIp);
            this.P5.Controls.Add(this.lbRoom);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(294, 298);
            this.P5.TabIndex = 13;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.btnStart);
            this.P4.Controls.Add(this.sysMaskIP);
            this.P4.Controls.Add(this.lb1);
            this.P4.Controls.Add(this.chb1);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 298);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(294, 334);
            this.P4.TabIndex = 14;
            this.P4.Visible = false;
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(9, 44);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(56, 17);
            this.lb1.TabIndex = 13;
            this.lb1.Text = "Mask IP:";
            this.lb1.Visible = false;
            // 
            // sysMaskIP
            // 
            this.sysMaskIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sysMaskIP.Font = new System.Drawing.Font("Calibri", 10F);
            this.sysMaskIP.Location = new System.Drawing.Point(82, 39);
            this.sysMaskIP.Name = "sysMaskIP";
            this.sysMaskIP.Size = new System.Drawing.Size(179, 28);
            this.sysMaskIP.TabIndex = 14;
            this.sysMaskIP.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(19, 83);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(242, 30);
            this.btnStart.TabIndex = 15;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Visible = false;
            this.btnStart.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmHotelList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 632);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmHotelList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hotel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHoteMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmHoteMain_Load);
            this.Shown += new System.EventHandler(this.FrmHoteMain_Shown);
            this.tabSim.ResumeLayout(false);
            this.tabDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).EndInit();
            this.cms.ResumeLayout(false);
            this.panNetWork.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabSim;
        private System.Windows.Forms.TabPage tabDev;
        private System.Windows.Forms.DataGridView dgOnline;
        private System.Windows.Forms.Panel panNetWork;
        private System.Windows.Forms.TextBox tbRoom;
        private System.Windows.Forms.Label lbRoom;
        private IPAddressNew RouteIp;
        private System.Windows.Forms.Label lbRoute;
        private IPAddressNew MaskIp;
        private System.Windows.Forms.Label lbMask;
        private IPAddressNew IpAddress;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tbFast;
        private System.Windows.Forms.DataGridViewImageColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Floor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Building;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndexID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbCountValue;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.ComboBox cbSort;
        private System.Windows.Forms.Label lbSort;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.CheckBox chb1;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Button btnStart;
        private IPAddressNew sysMaskIP;
        private System.Windows.Forms.Label lb1;
    }
}
