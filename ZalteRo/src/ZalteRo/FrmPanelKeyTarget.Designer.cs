namespace ZalteRo
{
    partial class FrmPanelKeyTarget
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvTargets;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.NumericUpDown numCount;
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
            this.dgvTargets = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbCount = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            // 
            // dgvTargets
            // 
            this.dgvTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTargets.Name = "dgvTargets";
            this.dgvTargets.AllowUserToAddRows = true;
            foreach (string strCol in new string[] { "ID", "Type", "Subnet ID", "Device ID", "Param1", "Param2", "Param3", "Param4" })
                this.dgvTargets.Columns.Add(strCol.Replace(" ", ""), strCol);
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 36;
            this.pnlTop.Controls.Add(this.lbCount);
            this.pnlTop.Controls.Add(this.numCount);
            this.pnlTop.Controls.Add(this.btnRead);
            this.pnlTop.Controls.Add(this.btnSave);
            this.lbCount.Text = "Count";
            this.lbCount.Location = new System.Drawing.Point(8, 10);
            this.lbCount.AutoSize = true;
            this.numCount.Location = new System.Drawing.Point(60, 7);
            this.numCount.Width = 60;
            this.numCount.Minimum = 1;
            this.numCount.Maximum = 99;
            this.numCount.Value = 1;
            this.btnRead.Text = "Read";
            this.btnRead.Name = "btnRead";
            this.btnRead.Location = new System.Drawing.Point(130, 6);
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(210, 6);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmPanelKeyTarget
            // 
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.dgvTargets);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmPanelKeyTarget";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmPanelKeyTarget_Load);
        }
    }
}
