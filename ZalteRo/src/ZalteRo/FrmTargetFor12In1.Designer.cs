namespace ZalteRo
{
    partial class FrmTargetFor12In1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvTarget;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 布局：目标表(编号、类型、子网、设备、参数 1 到 4)，底部保存
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvTarget = new System.Windows.Forms.DataGridView();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.dgvTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTarget.Name = "dgvTarget";
            this.dgvTarget.AllowUserToAddRows = false;
            this.dgvTarget.RowHeadersVisible = false;
            this.dgvTarget.Columns.Add("clID", "No.");
            this.dgvTarget.Columns.Add("clType", "Type");
            this.dgvTarget.Columns.Add("clSubnet", "Subnet ID");
            this.dgvTarget.Columns.Add("clDevice", "Device ID");
            this.dgvTarget.Columns.Add("clParam1", "Param 1");
            this.dgvTarget.Columns.Add("clParam2", "Param 2");
            this.dgvTarget.Columns.Add("clParam3", "Param 3");
            this.dgvTarget.Columns.Add("clParam4", "Param 4");
            this.dgvTarget.Columns[0].ReadOnly = true;
            this.dgvTarget.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTarget_CellValueChanged);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 36;
            this.pnlBottom.Name = "pnlBottom";
            this.btnSave.Location = new System.Drawing.Point(8, 6);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.ClientSize = new System.Drawing.Size(600, 520);
            this.Controls.Add(this.dgvTarget);
            this.Controls.Add(this.pnlBottom);
            this.Name = "FrmTargetFor12In1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmTargetFor12In1_Load);
            this.ResumeLayout(false);
        }
    }
}
