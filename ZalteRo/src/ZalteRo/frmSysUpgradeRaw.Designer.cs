using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmSysUpgradeRaw
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbSubnet;
        private NumericUpDown numSubnet;
        private Label lbDevice;
        private NumericUpDown numDevice;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnUpgrade;
        private ProgressBar progressBar1;
        private Label lbStatus;
        private OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbSubnet = new Label();
            this.numSubnet = new NumericUpDown();
            this.lbDevice = new Label();
            this.numDevice = new NumericUpDown();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnUpgrade = new Button();
            this.progressBar1 = new ProgressBar();
            this.lbStatus = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numSubnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevice)).BeginInit();
            this.SuspendLayout();
            //
            // panel address
            //
            this.lbSubnet.AutoSize = true;
            this.lbSubnet.Location = new System.Drawing.Point(12, 15);
            this.lbSubnet.Name = "lbSubnet";
            this.lbSubnet.Text = "Subnet ID";
            this.numSubnet.Location = new System.Drawing.Point(80, 12);
            this.numSubnet.Maximum = 254;
            this.numSubnet.Value = 1;
            this.numSubnet.Name = "numSubnet";
            this.numSubnet.Size = new System.Drawing.Size(60, 20);
            this.lbDevice.AutoSize = true;
            this.lbDevice.Location = new System.Drawing.Point(160, 15);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Text = "Device ID";
            this.numDevice.Location = new System.Drawing.Point(228, 12);
            this.numDevice.Maximum = 254;
            this.numDevice.Name = "numDevice";
            this.numDevice.Size = new System.Drawing.Size(60, 20);
            //
            // raw file
            //
            this.txtFile.Location = new System.Drawing.Point(12, 44);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(330, 20);
            this.btnBrowse.Location = new System.Drawing.Point(350, 42);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 24);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.openFileDialog1.Filter = "*.raw|*.raw|*.*|*.*";
            //
            // upgrade and progress
            //
            this.btnUpgrade.Location = new System.Drawing.Point(350, 76);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(80, 24);
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            this.progressBar1.Location = new System.Drawing.Point(12, 78);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(270, 20);
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(290, 81);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Text = "";
            //
            // frmSysUpgradeRaw
            //
            this.ClientSize = new System.Drawing.Size(444, 112);
            this.Controls.AddRange(new Control[] { this.lbSubnet, this.numSubnet, this.lbDevice, this.numDevice,
                this.txtFile, this.btnBrowse, this.progressBar1, this.lbStatus, this.btnUpgrade });
            this.Name = "frmSysUpgradeRaw";
            this.Text = "Upgrade Raw";
            ((System.ComponentModel.ISupportInitialize)(this.numSubnet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
