using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmAddBindDevice
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvDevice;
        private Panel pnlButtons;
        private Button btnSave;
        private Button btnCancel;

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
            this.dgvDevice = new DataGridView();
            this.pnlButtons = new Panel();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.dgvDevice.AllowUserToAddRows = false;
            this.dgvDevice.Dock = DockStyle.Fill;
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clSelect", HeaderText = "" });
            this.dgvDevice.Columns.Add(new DataGridViewTextBoxColumn { Name = "clType", HeaderText = "Type", ReadOnly = true });
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "OK";
            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 30;
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.dgvDevice);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FrmAddBindDevice";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmAddBindDevice_Load);
        }
    }
}
