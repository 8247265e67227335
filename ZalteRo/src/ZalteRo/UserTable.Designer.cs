namespace ZalteRo
{
    partial class UserTable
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
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.clSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOpType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clBlank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clObjectId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLoop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.SuspendLayout();
            //
            // dgvTable
            //
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.BackgroundColor = System.Drawing.Color.White;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelect,
            this.clName,
            this.clDevType,
            this.clMac,
            this.clOpType,
            this.clBlank,
            this.clObjectId,
            this.clData,
            this.clLoop,
            this.clDeviceId});
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.TabIndex = 0;
            this.dgvTable.SizeChanged += new System.EventHandler(this.dgvTable_SizeChanged);
            //
            // columns
            //
            this.clSelect.HeaderText = "";
            this.clSelect.Name = "clSelect";
            this.clSelect.Width = 30;
            this.clName.HeaderText = "Name";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            this.clDevType.HeaderText = "Device type";
            this.clDevType.Name = "clDevType";
            this.clDevType.ReadOnly = true;
            this.clMac.HeaderText = "MAC";
            this.clMac.Name = "clMac";
            this.clMac.ReadOnly = true;
            this.clOpType.HeaderText = "Control type";
            this.clOpType.Name = "clOpType";
            this.clOpType.ReadOnly = true;
            this.clBlank.HeaderText = "";
            this.clBlank.Name = "clBlank";
            this.clBlank.ReadOnly = true;
            this.clObjectId.HeaderText = "Object id";
            this.clObjectId.Name = "clObjectId";
            this.clObjectId.ReadOnly = true;
            this.clObjectId.Visible = false;
            this.clData.HeaderText = "Data";
            this.clData.Name = "clData";
            this.clLoop.HeaderText = "Loop";
            this.clLoop.Name = "clLoop";
            this.clLoop.ReadOnly = true;
            this.clDeviceId.HeaderText = "Device id";
            this.clDeviceId.Name = "clDeviceId";
            this.clDeviceId.ReadOnly = true;
            //
            // UserTable
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvTable);
            this.Name = "UserTable";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dgvTable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMac;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOpType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBlank;
        private System.Windows.Forms.DataGridViewTextBoxColumn clObjectId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clData;
        private System.Windows.Forms.DataGridViewTextBoxColumn clLoop;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceId;
    }
}
