namespace ZalteRo
{
    partial class FrmDownloadPicture
    {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbType = new System.Windows.Forms.Label();
            this.lbPanletyleValue = new System.Windows.Forms.Label();
            this.btnSure = new System.Windows.Forms.Button();
            this.dgvPic = new System.Windows.Forms.DataGridView();
            this.clAC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPic)).BeginInit();
            this.SuspendLayout();
            // panel1: panel style
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 36;
            this.panel1.Name = "panel1";
            this.lbType.Location = new System.Drawing.Point(8, 8);
            this.lbType.Size = new System.Drawing.Size(90, 20);
            this.lbType.Name = "lbType";
            this.lbPanletyleValue.Location = new System.Drawing.Point(100, 8);
            this.lbPanletyleValue.Size = new System.Drawing.Size(560, 20);
            this.lbPanletyleValue.Name = "lbPanletyleValue";
            this.panel1.Controls.Add(this.lbType);
            this.panel1.Controls.Add(this.lbPanletyleValue);
            // panel2: button
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 40;
            this.panel2.Name = "panel2";
            this.btnSure.Location = new System.Drawing.Point(680, 7);
            this.btnSure.Size = new System.Drawing.Size(90, 26);
            this.btnSure.Name = "btnSure";
            this.panel2.Controls.Add(this.btnSure);
            // dgvPic: picture slots (column 3 set by cbEnable)
            this.dgvPic.AllowUserToAddRows = false;
            this.dgvPic.AllowUserToDeleteRows = false;
            this.dgvPic.RowHeadersVisible = false;
            this.dgvPic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clAC1, this.clAC2, this.clAC3, this.clAC4, this.clAC5, this.clAC6,
            this.clAC7, this.clAC8, this.clAC9, this.clAC10, this.clAC11});
            this.dgvPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPic.Name = "dgvPic";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Controls.Add(this.dgvPic);
            // FrmDownloadPicture
            this.ClientSize = new System.Drawing.Size(780, 420);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmDownloadPicture";
            this.Load += new System.EventHandler(this.FrmDownloadPicture_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
