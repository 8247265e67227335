/*
 * Checks the chosen file and runs UpgradeRaw on a BackgroundWorker so the UI stays responsive.
 * Progress from the panel flows through ReportProgress to the bar and label. When the worker
 * completes, it shows either 100% or the failure text. UpgradeRaw is static and accepts a null
 * worker, so it can run without this form.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Raw 升级(frmMain 的 upgradeEnviroRawToolStripMenuItem_Click，放在 FrmBorder 里)：
    /// 选 Raw 文件，按子网ID/设备ID 发给 Enviro 面板(EnviroPanel.UploadEnviroPanleRawFile：
    /// 每包 3 字节地址 + 64 字节数据，设备应答后发下一包)，显示进度与结果。
    /// </summary>
    public partial class frmSysUpgradeRaw : Form
    {
        /// <summary>
        /// Kept so that a second click while the upgrade is busy is ignored.
        /// </summary>
        private BackgroundWorker UpgradeBackground;

        public frmSysUpgradeRaw()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtFile.Text = openFileDialog1.FileName;
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            if (UpgradeBackground != null && UpgradeBackground.IsBusy)
                return;
            // A missing or empty path returns silently and the button stays enabled.
            if (!File.Exists(txtFile.Text))
                return;
            btnUpgrade.Enabled = false;
            progressBar1.Value = 0;
            lbStatus.Text = "0%";
            // The address and path are read here on the UI thread, so DoWork never touches the
            // controls.
            byte bytSubnetID = Convert.ToByte(numSubnet.Value);
            byte bytDeviceID = Convert.ToByte(numDevice.Value);
            string strFile = txtFile.Text;
            UpgradeBackground = new BackgroundWorker();
            UpgradeBackground.WorkerReportsProgress = true;
            // The result is true only when UploadEnviroPanleRawFile returned true.
            UpgradeBackground.DoWork += (o, ea) => ea.Result = UpgradeRaw(bytSubnetID, bytDeviceID, strFile, UpgradeBackground);
            UpgradeBackground.ProgressChanged += (o, ea) =>
            {
                // ProgressChanged runs on the UI thread, so the controls can be set here.
                progressBar1.Value = ea.ProgressPercentage;
                lbStatus.Text = ea.ProgressPercentage.ToString() + "%";
            };
            UpgradeBackground.RunWorkerCompleted += (o, ea) =>
            {
                btnUpgrade.Enabled = true;
                // Error is checked first because reading Result after DoWork has thrown raises an
                // exception.
                if (ea.Error == null && (bool)ea.Result)
                {
                    progressBar1.Value = 100;
                    lbStatus.Text = "100%";
                }
                else
                    lbStatus.Text = CsConst.mstrINIDefault.IniReadValue("public", "99928", "");
            };
            UpgradeBackground.RunWorkerAsync();
        }

        /// <summary>
        /// 把 Raw 文件发给面板 bytSubnetID-bytDeviceID，进度经 worker 报告(可为 null)
        /// </summary>
        public static bool UpgradeRaw(byte bytSubnetID, byte bytDeviceID, string strFile, BackgroundWorker worker)
        {
            EnviroPanel panel = new EnviroPanel();
            panel.SubnetID = bytSubnetID;
            panel.DeviceID = bytDeviceID;
            panel.OldSubnetID = bytSubnetID;
            panel.OldDeviceID = bytDeviceID;
            panel.UploadRawFilePath = strFile;
            panel.isUploadRawFile = true;
            if (worker != null)
                panel.ProcessChanged += (sender, process) => worker.ReportProgress(process);
            return panel.UploadEnviroPanleRawFile();
        }
    }
}
