namespace ZalteRo
{
    partial class frmHilink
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHilink));
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlDeviceAll = new System.Windows.Forms.Panel();
            this.btnDownload = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddDeviceType = new System.Windows.Forms.Button();
            this.pnlDevices = new System.Windows.Forms.Panel();
            this.dgvDevices = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clsub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cldev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.pFill = new System.Windows.Forms.Panel();
            this.pUp = new System.Windows.Forms.Panel();
            this.ipAddressNew1 = new IPAddressNew();
            this.tbMACMask = new System.Windows.Forms.MaskedTextBox();
            this.btnAddDeviceService = new System.Windows.Forms.Button();
            this.lbIP = new System.Windows.Forms.Label();
            this.lbMAC = new System.Windows.Forms.Label();
            this.tbDevID = new System.Windows.Forms.TextBox();
            this.lbDev = new System.Windows.Forms.Label();
            this.tbSubID = new System.Windows.Forms.TextBox();
            this.lbSub = new System.Windows.Forms.Label();
            this.tbDeviceName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.P9 = new System.Windows.Forms.Panel();
            this.P9Item2 = new System.Windows.Forms.Panel();
            this.P9Item1 = new System.Windows.Forms.Panel();
            this.P1.SuspendLayout();
            this.pnlDeviceAll.SuspendLayout();
            this.pnlDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).BeginInit();
            this.P3.SuspendLayout();
            this.pUp.SuspendLayout();
            this.pnlTarget.SuspendLayout();
            this.P9.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.pnlDeviceAll);
            this.P1.Controls.Add(this.pnlNet);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(632, 712);
            this.P1.TabIndex = 0;
            // 
            // pnlDeviceAll
            // 
            this.pnlDeviceAll.Controls.Add(this.btnDownload);
            this.pnlDeviceAll.Controls.Add(this.textBox6);
            this.pnlDeviceAll.Controls.Add(this.label1);
            this.pnlDeviceAll.Controls.Add(this.btnAddDeviceType);
            this.pnlDeviceAll.Controls.Add(this.pnlDevices);
            this.pnlDeviceAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceAll.Location = new System.Drawing.Point(263, 0);
            this.pnlDeviceAll.Name = "pnlDeviceAll";
            this.pnlDeviceAll.Size = new System.Drawing.Size(369, 712);
            this.pnlDeviceAll.TabIndex = 8;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(26, 12);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(94, 33);
            this.btnDownload.TabIndex = 13;
            this.btnDownload.Text = "Upgrade File";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.Location = new System.Drawing.Point(26, 75);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(301, 24);
            this.textBox6.TabIndex = 4;
            this.textBox6.Text = "hilink_knx";
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Project name ";
            // 
            // btnAddDeviceType
            // 
            this.btnAddDeviceType.Location = new System.Drawing.Point(26, 113);
            this.btnAddDeviceType.Name = "btnAddDeviceType";
            this.btnAddDeviceType.Size = new System.Drawing.Size(94, 33);
            this.btnAddDeviceType.TabIndex = 2;
            this.btnAddDeviceType.Text = "Add new";
            this.btnAddDeviceType.UseVisualStyleBackColor = true;
            this.btnAddDeviceType.Click += new System.EventHandler(this.btnAddDeviceType_Click);
            // 
            // pnlDevices
            // 
            this.pnlDevices.Controls.Add(this.dgvDevices);
            this.pnlDevices.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDevices.Location = new System.Drawing.Point(0, 156);
            this.pnlDevices.Name = "pnlDevices";
            this.pnlDevices.Size = new System.Drawing.Size(369, 556);
            this.pnlDevices.TabIndex = 2;
            // 
            // dgvDevices
            // 
            this.dgvDevices.AllowDrop = true;
            this.dgvDevices.AllowUserToAddRows = false;
            this.dgvDevices.AllowUserToDeleteRows = false;
            this.dgvDevices.AllowUserToResizeRows = false;
            this.dgvDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDevices.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.clRemark,
            this.clsub,
            this.cldev});
            this.dgvDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDevices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDevices.Location = new System.Drawing.Point(0, 0);
            this.dgvDevices.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.RowHeadersVisible = false;
            this.dgvDevices.RowTemplate.Height = 23;
            this.dgvDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevices.Size = new System.Drawing.Size(369, 556);
            this.dgvDevices.TabIndex = 3;
            this.dgvDevices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevices_CellClick);
            this.dgvDevices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevices_CellValueChanged);
            this.dgvDevices.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDevices_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 20F;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 48;
            // 
            // clRemark
            // 
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            // 
            // clsub
            // 
            this.clsub.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clsub.FillWeight = 40F;
            this.clsub.HeaderText = "SubNet ID";
            this.clsub.MaxInputLength = 3;
            this.clsub.Name = "clsub";
            this.clsub.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cldev
            // 
            this.cldev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cldev.FillWeight = 40F;
            this.cldev.HeaderText = "Device ID";
            this.cldev.MaxInputLength = 3;
            this.cldev.Name = "cldev";
            this.cldev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlNet
            // 
            this.pnlNet.BackColor = System.Drawing.Color.White;
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNet.Location = new System.Drawing.Point(0, 0);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new System.Drawing.Size(263, 712);
            this.pnlNet.TabIndex = 7;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pFill);
            this.P3.Controls.Add(this.pUp);
            this.P3.Controls.Add(this.splitter1);
            this.P3.Dock = System.Windows.Forms.DockStyle.Right;
            this.P3.Location = new System.Drawing.Point(632, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(478, 712);
            this.P3.TabIndex = 2;
            // 
            // pFill
            // 
            this.pFill.AutoScroll = true;
            this.pFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFill.Location = new System.Drawing.Point(3, 221);
            this.pFill.Name = "pFill";
            this.pFill.Size = new System.Drawing.Size(475, 491);
            this.pFill.TabIndex = 1;
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.ipAddressNew1);
            this.pUp.Controls.Add(this.tbMACMask);
            this.pUp.Controls.Add(this.btnAddDeviceService);
            this.pUp.Controls.Add(this.lbIP);
            this.pUp.Controls.Add(this.lbMAC);
            this.pUp.Controls.Add(this.tbDevID);
            this.pUp.Controls.Add(this.lbDev);
            this.pUp.Controls.Add(this.tbSubID);
            this.pUp.Controls.Add(this.lbSub);
            this.pUp.Controls.Add(this.tbDeviceName);
            this.pUp.Controls.Add(this.lbName);
            this.pUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pUp.Location = new System.Drawing.Point(3, 0);
            this.pUp.Name = "pUp";
            this.pUp.Size = new System.Drawing.Size(475, 221);
            this.pUp.TabIndex = 0;
            // 
            // ipAddressNew1
            // 
            this.ipAddressNew1.Font = new System.Drawing.Font("Calibri", 10F);
            this.ipAddressNew1.Location = new System.Drawing.Point(195, 138);
            this.ipAddressNew1.Name = "ipAddressNew1";
            this.ipAddressNew1.Size = new System.Drawing.Size(199, 25);
            this.ipAddressNew1.TabIndex = 159;
            this.ipAddressNew1.UserControlText = "0.0.0.0";
            this.ipAddressNew1.Load += new System.EventHandler(this.ipAddressNew1_Load);
            // 
            // tbMACMask
            // 
            this.tbMACMask.Location = new System.Drawing.Point(195, 98);
            this.tbMACMask.Mask = "AA.AA.AA.AA.AA.AA.AA.AA";
            this.tbMACMask.Name = "tbMACMask";
            this.tbMACMask.PromptChar = ' ';
            this.tbMACMask.Size = new System.Drawing.Size(199, 24);
            this.tbMACMask.TabIndex = 158;
            this.tbMACMask.Text = "0000000000000000";
            this.tbMACMask.TextChanged += new System.EventHandler(this.tbMACMask_TextChanged);
            // 
            // btnAddDeviceService
            // 
            this.btnAddDeviceService.Location = new System.Drawing.Point(88, 172);
            this.btnAddDeviceService.Name = "btnAddDeviceService";
            this.btnAddDeviceService.Size = new System.Drawing.Size(94, 33);
            this.btnAddDeviceService.TabIndex = 12;
            this.btnAddDeviceService.Text = "Add";
            this.btnAddDeviceService.UseVisualStyleBackColor = true;
            this.btnAddDeviceService.Click += new System.EventHandler(this.btnAddDeviceService_Click);
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Location = new System.Drawing.Point(85, 142);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(104, 17);
            this.lbIP.TabIndex = 10;
            this.lbIP.Text = "Remote Address:";
            // 
            // lbMAC
            // 
            this.lbMAC.AutoSize = true;
            this.lbMAC.Location = new System.Drawing.Point(85, 101);
            this.lbMAC.Name = "lbMAC";
            this.lbMAC.Size = new System.Drawing.Size(37, 17);
            this.lbMAC.TabIndex = 8;
            this.lbMAC.Text = "Mac:";
            // 
            // tbDevID
            // 
            this.tbDevID.Location = new System.Drawing.Point(315, 55);
            this.tbDevID.Name = "tbDevID";
            this.tbDevID.Size = new System.Drawing.Size(79, 24);
            this.tbDevID.TabIndex = 7;
            // 
            // lbDev
            // 
            this.lbDev.AutoSize = true;
            this.lbDev.Location = new System.Drawing.Point(243, 58);
            this.lbDev.Name = "lbDev";
            this.lbDev.Size = new System.Drawing.Size(66, 17);
            this.lbDev.TabIndex = 6;
            this.lbDev.Text = "Device ID:";
            // 
            // tbSubID
            // 
            this.tbSubID.Location = new System.Drawing.Point(158, 55);
            this.tbSubID.Name = "tbSubID";
            this.tbSubID.Size = new System.Drawing.Size(79, 24);
            this.tbSubID.TabIndex = 5;
            // 
            // lbSub
            // 
            this.lbSub.AutoSize = true;
            this.lbSub.Location = new System.Drawing.Point(85, 58);
            this.lbSub.Name = "lbSub";
            this.lbSub.Size = new System.Drawing.Size(67, 17);
            this.lbSub.TabIndex = 4;
            this.lbSub.Text = "Subnet ID:";
            // 
            // tbDeviceName
            // 
            this.tbDeviceName.Location = new System.Drawing.Point(158, 12);
            this.tbDeviceName.Name = "tbDeviceName";
            this.tbDeviceName.Size = new System.Drawing.Size(236, 24);
            this.tbDeviceName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(85, 15);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(46, 17);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Name:";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 712);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pnlTarget
            // 
            this.pnlTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTarget.Controls.Add(this.P10);
            this.pnlTarget.Controls.Add(this.P9);
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTarget.Location = new System.Drawing.Point(1110, 0);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(315, 712);
            this.pnlTarget.TabIndex = 20;
            this.pnlTarget.Visible = false;
            // 
            // P10
            // 
            this.P10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P10.Location = new System.Drawing.Point(0, 30);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(313, 680);
            this.P10.TabIndex = 3;
            // 
            // P9
            // 
            this.P9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P9.Controls.Add(this.P9Item2);
            this.P9.Controls.Add(this.P9Item1);
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(313, 30);
            this.P9.TabIndex = 2;
            // 
            // P9Item2
            // 
            this.P9Item2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P9Item2.Location = new System.Drawing.Point(0, 0);
            this.P9Item2.Name = "P9Item2";
            this.P9Item2.Size = new System.Drawing.Size(283, 28);
            this.P9Item2.TabIndex = 1;
            // 
            // P9Item1
            // 
            this.P9Item1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P9Item1.BackgroundImage")));
            this.P9Item1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.P9Item1.Dock = System.Windows.Forms.DockStyle.Right;
            this.P9Item1.Location = new System.Drawing.Point(283, 0);
            this.P9Item1.Name = "P9Item1";
            this.P9Item1.Size = new System.Drawing.Size(28, 28);
            this.P9Item1.TabIndex = 0;
            this.P9Item1.Visible = false;
            // 
            // frmHilink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1425, 712);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.pnlTarget);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmHilink";
            this.Text = "frmHilink";
            this.Shown += new System.EventHandler(this.frmHilink_Shown);
            this.P1.ResumeLayout(false);
            this.pnlDeviceAll.ResumeLayout(false);
            this.pnlDeviceAll.PerformLayout();
            this.pnlDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).EndInit();
            this.P3.ResumeLayout(false);
            this.pUp.ResumeLayout(false);
            this.pUp.PerformLayout();
            this.pnlTarget.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pFill;
        private System.Windows.Forms.Panel pUp;
        private System.Windows.Forms.TextBox tbDevID;
        private System.Windows.Forms.Label lbDev;
        private System.Windows.Forms.TextBox tbSubID;
        private System.Windows.Forms.Label lbSub;
        private System.Windows.Forms.TextBox tbDeviceName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Panel pnlTarget;
        public System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel P9Item2;
        private System.Windows.Forms.Panel P9Item1;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.Label lbMAC;
        private System.Windows.Forms.Button btnAddDeviceType;
        private System.Windows.Forms.Button btnAddDeviceService;
        private System.Windows.Forms.Panel pnlDeviceAll;
        private System.Windows.Forms.Panel pnlDevices;
        private System.Windows.Forms.DataGridView dgvDevices;
        private System.Windows.Forms.Panel pnlNet;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.MaskedTextBox tbMACMask;
        private IPAddressNew ipAddressNew1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clsub;
        private System.Windows.Forms.DataGridViewTextBoxColumn cldev;
    }
}
