using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmRENVETOCloundDevicesInfo
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvDevice;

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
            this.dgvDevice.AllowUserToAddRows = false;
            this.dgvDevice.ReadOnly = true;
            this.dgvDevice.Dock = DockStyle.Fill;
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.Columns.Add("clID", "ID");
            this.dgvDevice.Columns.Add("clType", "Type");
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.dgvDevice);
            this.Name = "FrmRENVETOCloundDevicesInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmRENVETOCloundDevicesInfo_Load);
        }
    }
}
