using System.Windows.Forms;

namespace ZalteRo
{
    partial class ucIOTGatewayDriverListShow
    {
        private DataGridView dgvDrivers;
        private DataGridViewTextBoxColumn clVersion;
        private DataGridViewTextBoxColumn clVersionCode;
        private DataGridViewTextBoxColumn clFileUrl;
        private Panel pnlBottom;
        public Button btnSure;

        private void InitializeComponent()
        {
            this.dgvDrivers = new DataGridView();
            this.clVersion = new DataGridViewTextBoxColumn();
            this.clVersionCode = new DataGridViewTextBoxColumn();
            this.clFileUrl = new DataGridViewTextBoxColumn();
            this.pnlBottom = new Panel();
            this.btnSure = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDrivers
            // 
            this.dgvDrivers.AllowUserToAddRows = false;
            this.dgvDrivers.AllowUserToDeleteRows = false;
            this.dgvDrivers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDrivers.Columns.AddRange(new DataGridViewColumn[] { this.clVersion, this.clVersionCode, this.clFileUrl });
            this.dgvDrivers.Dock = DockStyle.Fill;
            this.dgvDrivers.MultiSelect = false;
            this.dgvDrivers.Name = "dgvDrivers";
            this.dgvDrivers.ReadOnly = true;
            this.dgvDrivers.RowHeadersVisible = false;
            this.dgvDrivers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // columns
            // 
            this.clVersion.HeaderText = "Version";
            this.clVersion.Name = "clVersion";
            this.clVersionCode.HeaderText = "Version Code";
            this.clVersionCode.Name = "clVersionCode";
            this.clFileUrl.HeaderText = "File";
            this.clFileUrl.Name = "clFileUrl";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSure);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 40;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnSure
            // 
            this.btnSure.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnSure.Location = new System.Drawing.Point(400, 8);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(90, 26);
            this.btnSure.Text = "OK";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // ucIOTGatewayDriverListShow
            // 
            this.Controls.Add(this.dgvDrivers);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ucIOTGatewayDriverListShow";
            this.Size = new System.Drawing.Size(500, 320);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
