namespace ZalteRo
{
    partial class frmRENVETOZigbeeDoorLock
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUserType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSave1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plain layout: the users grid (type and ID read-only, remark editable) above Refresh and Save.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.clUserType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.clUserType.HeaderText = "Type";
            this.clUserType.ReadOnly = true;
            this.clUserID.HeaderText = "ID";
            this.clUserID.ReadOnly = true;
            this.clRemark.HeaderText = "Remark";
            this.clRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clUserType, this.clUserID, this.clRemark });
            this.dgvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUsers_CellValueChanged);
            this.btnRef1.Location = new System.Drawing.Point(8, 6);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(75, 25);
            this.btnRef1.Text = "Refresh";
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            this.btnSave1.Location = new System.Drawing.Point(92, 6);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(75, 25);
            this.btnSave1.Text = "Save";
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            this.pnlBottom.Controls.Add(this.btnRef1);
            this.pnlBottom.Controls.Add(this.btnSave1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 38;
            this.pnlBottom.Name = "pnlBottom";
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.pnlBottom);
            this.Name = "frmRENVETOZigbeeDoorLock";
            this.Text = "frmRENVETOZigbeeDoorLock";
            this.Load += new System.EventHandler(this.frmRENVETOZigbeeDoorLock_Load);
            this.ResumeLayout(false);
        }
    }
}
