namespace ZalteRo
{
    partial class FrmWireLessReceiverButtonStatus
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvStatus;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvStatus = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            // 
            // dgvStatus
            // 
            this.dgvStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStatus.Name = "dgvStatus";
            this.dgvStatus.AllowUserToAddRows = false;
            this.dgvStatus.Columns.Add("clID", "ID");
            this.dgvStatus.Columns.Add("clRemark", "Remark");
            this.dgvStatus.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "clDimmer", HeaderText = "Dimming" });
            this.dgvStatus.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "clSaveDimmer", HeaderText = "Save dimming" });
            this.dgvStatus.Columns[0].ReadOnly = true;
            this.dgvStatus.Columns[1].ReadOnly = true;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 36;
            this.pnlTop.Controls.Add(this.btnRead);
            this.pnlTop.Controls.Add(this.btnSave);
            this.btnRead.Text = "Read";
            this.btnRead.Name = "btnRead";
            this.btnRead.Location = new System.Drawing.Point(8, 6);
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(88, 6);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmWireLessReceiverButtonStatus
            // 
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.dgvStatus);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmWireLessReceiverButtonStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmWireLessReceiverButtonStatus_Load);
        }
    }
}
