namespace ZalteRo
{
    partial class FrmSearchRJ45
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P1 = new System.Windows.Forms.Panel();
            this.btnSearchA = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.btnThirdSDK = new System.Windows.Forms.Button();
            this.lbHint = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IpMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMachineCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTest = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsExport = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.P1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnSearchA);
            this.P1.Controls.Add(this.btnLock);
            this.P1.Controls.Add(this.btnThirdSDK);
            this.P1.Controls.Add(this.lbHint);
            this.P1.Controls.Add(this.btnSearch);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1139, 43);
            this.P1.TabIndex = 0;
            // 
            // btnSearchA
            // 
            this.btnSearchA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchA.Location = new System.Drawing.Point(882, 7);
            this.btnSearchA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchA.Name = "btnSearchA";
            this.btnSearchA.Size = new System.Drawing.Size(126, 30);
            this.btnSearchA.TabIndex = 3;
            this.btnSearchA.Tag = "6000";
            this.btnSearchA.Text = "Search Gateway A";
            this.btnSearchA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearchA.UseVisualStyleBackColor = true;
            this.btnSearchA.Click += new System.EventHandler(this.btnSearchA_Click);
            // 
            // btnLock
            // 
            this.btnLock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLock.Location = new System.Drawing.Point(1014, 7);
            this.btnLock.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(104, 30);
            this.btnLock.TabIndex = 5;
            this.btnLock.Tag = "6008";
            this.btnLock.Text = "Lock";
            this.btnLock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Visible = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnThirdSDK
            // 
            this.btnThirdSDK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThirdSDK.Location = new System.Drawing.Point(770, 7);
            this.btnThirdSDK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnThirdSDK.Name = "btnThirdSDK";
            this.btnThirdSDK.Size = new System.Drawing.Size(104, 30);
            this.btnThirdSDK.TabIndex = 4;
            this.btnThirdSDK.Tag = "6008";
            this.btnThirdSDK.Text = "Third part";
            this.btnThirdSDK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnThirdSDK.UseVisualStyleBackColor = true;
            this.btnThirdSDK.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHint.Location = new System.Drawing.Point(12, 15);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(609, 17);
            this.lbHint.TabIndex = 3;
            this.lbHint.Text = "Search all modules with RJ45 no matter which ip segment it is in. Double click the device and modify if need.";
            // 
            // btnSearch
            // 
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(649, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(104, 30);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Tag = "6000";
            this.btnSearch.Text = "Search";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvResult);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1139, 350);
            this.panel2.TabIndex = 1;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.AllowUserToResizeRows = false;
            this.dgvResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResult.BackgroundColor = System.Drawing.Color.White;
            this.dgvResult.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl7,
            this.cl8,
            this.cl9,
            this.IpMac,
            this.cl6,
            this.cl5,
            this.cl10,
            this.cl11,
            this.clMachineCode,
            this.clLock});
            this.dgvResult.ContextMenuStrip = this.cms;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResult.EnableHeadersVisualStyles = false;
            this.dgvResult.Location = new System.Drawing.Point(0, 0);
            this.dgvResult.Margin = new System.Windows.Forms.Padding(4);
            this.dgvResult.MultiSelect = false;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersWidth = 10;
            this.dgvResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResult.Size = new System.Drawing.Size(1139, 350);
            this.dgvResult.TabIndex = 1;
            this.dgvResult.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvResult_CellMouseDoubleClick);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 45.11278F;
            this.cl1.HeaderText = "Index";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            this.cl2.FillWeight = 68.32265F;
            this.cl2.HeaderText = "Subnet ID";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            this.cl3.FillWeight = 69.16531F;
            this.cl3.HeaderText = "Device ID";
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            this.cl4.FillWeight = 131.2256F;
            this.cl4.HeaderText = "Name";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl7
            // 
            this.cl7.FillWeight = 105.0988F;
            this.cl7.HeaderText = "IP";
            this.cl7.Name = "cl7";
            this.cl7.ReadOnly = true;
            this.cl7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl8
            // 
            this.cl8.FillWeight = 103.2541F;
            this.cl8.HeaderText = "Router IP";
            this.cl8.Name = "cl8";
            this.cl8.ReadOnly = true;
            this.cl8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl9
            // 
            this.cl9.FillWeight = 102.8694F;
            this.cl9.HeaderText = "Mask IP";
            this.cl9.Name = "cl9";
            this.cl9.ReadOnly = true;
            this.cl9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IpMac
            // 
            this.IpMac.HeaderText = "IP MAC";
            this.IpMac.Name = "IpMac";
            this.IpMac.ReadOnly = true;
            // 
            // cl6
            // 
            this.cl6.FillWeight = 117.0251F;
            this.cl6.HeaderText = "Model";
            this.cl6.Name = "cl6";
            this.cl6.ReadOnly = true;
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl5
            // 
            this.cl5.FillWeight = 157.9262F;
            this.cl5.HeaderText = "Description";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl10
            // 
            this.cl10.HeaderText = "DeviceType";
            this.cl10.Name = "cl10";
            this.cl10.ReadOnly = true;
            this.cl10.Visible = false;
            // 
            // cl11
            // 
            this.cl11.HeaderText = "DIndex";
            this.cl11.Name = "cl11";
            this.cl11.ReadOnly = true;
            this.cl11.Visible = false;
            // 
            // clMachineCode
            // 
            this.clMachineCode.HeaderText = "Machine code";
            this.clMachineCode.Name = "clMachineCode";
            this.clMachineCode.ReadOnly = true;
            // 
            // clLock
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.clLock.DefaultCellStyle = dataGridViewCellStyle2;
            this.clLock.HeaderText = "Lock";
            this.clLock.Name = "clLock";
            this.clLock.ReadOnly = true;
            this.clLock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clLock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cms
            // 
            this.cms.Font = new System.Drawing.Font("Calibri", 10F);
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmClear,
            this.tsmTest,
            this.cmsExport});
            this.cms.Name = "contextMenuStrip1";
            this.cms.Size = new System.Drawing.Size(122, 70);
            this.cms.Text = "Export";
            this.cms.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Opening);
            // 
            // tsmClear
            // 
            this.tsmClear.Name = "tsmClear";
            this.tsmClear.Size = new System.Drawing.Size(121, 22);
            this.tsmClear.Text = "Clear all";
            this.tsmClear.Click += new System.EventHandler(this.tsmClear_Click);
            // 
            // tsmTest
            // 
            this.tsmTest.Name = "tsmTest";
            this.tsmTest.Size = new System.Drawing.Size(121, 22);
            this.tsmTest.Text = "Test";
            this.tsmTest.Visible = false;
            this.tsmTest.Click += new System.EventHandler(this.tsmTest_Click);
            // 
            // cmsExport
            // 
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.Size = new System.Drawing.Size(121, 22);
            this.cmsExport.Text = "Export";
            this.cmsExport.Click += new System.EventHandler(this.cmsExport_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Excel File|*.xls";
            // 
            // FrmSearchRJ45
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1139, 393);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmSearchRJ45";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search network device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearchRJ45_FormClosing);
            this.Load += new System.EventHandler(this.FrmSearchRJ45_Load);
            this.Shown += new System.EventHandler(this.FrmSearchRJ45_Shown);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsmClear;
        private System.Windows.Forms.ToolStripMenuItem tsmTest;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Button btnThirdSDK;
        private System.Windows.Forms.ToolStripMenuItem cmsExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl9;
        private System.Windows.Forms.DataGridViewTextBoxColumn IpMac;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl10;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl11;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMachineCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clLock;
        private System.Windows.Forms.Button btnSearchA;
    }
}
