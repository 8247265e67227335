using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// System upgrade (frmMain's sysUpdaToolStripMenuItem_Click). The constructor and layout its
    /// pieces (frmQCUpgrade.cs, .2) imply: the device list dgvListA, the rooms' list
    /// dgvBulkUpgrade (tick, room, IP, subnet, device, remark, status, firmware file, model) and
    /// the remote way cboType (LAN, P2P, SSL).
    /// </summary>
    public partial class frmQCUpgrade : Form
    {
        // state the pieces share
        private string MystrPath = "";
        private int iCheckValueChangeCount = 0;
        private List<UpgradeHistoryOfGW> myUpgradeHistoryOfGWs = new List<UpgradeHistoryOfGW>();

        public frmQCUpgrade()
        {
            InitializeComponent();
            cboType.SelectedIndex = 0;
        }

        // The SSL link the P2P/SSL way opens, as frmQCOTAUpgrade opens it (its
        // calculationWorker_ProgressChanged3/RunWorkerCompleted3 stand in frmQCUpgrade.cs).
        private void PTPConnectionWithSSL(string strIp)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();

            backgroundWorker.DoWork += (object o, DoWorkEventArgs ea) =>
            {
                calculationWorker_DoWork3(strIp, null);
            };
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged3);

            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted3);
            backgroundWorker.RunWorkerAsync();
        }

        private void calculationWorker_DoWork3(object sender, DoWorkEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                HDLUDP.ConnectToTCPSSL(sender.ToString());
                HDLUDP.TimeBetwnNext(300);
            }
            catch
            {
            }
        }

        private System.ComponentModel.IContainer components = null;
        private ComboBox cboType;
        private DataGridView dgvListA;
        private DataGridView dgvBulkUpgrade;
        private Button btnFile;
        private Button btnStart;
        private OpenFileDialog openFileDialog1;

        private void InitializeComponent()
        {
            this.cboType = new ComboBox();
            this.dgvListA = new DataGridView();
            this.dgvBulkUpgrade = new DataGridView();
            this.btnFile = new Button();
            this.btnStart = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBulkUpgrade)).BeginInit();
            this.SuspendLayout();
            //
            // cboType
            //
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] { "LAN", "P2P", "SSL" });
            this.cboType.Location = new System.Drawing.Point(12, 12);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(90, 21);
            //
            // btnFile: the firmware file of the ticked rows; btnStart: upgrade them
            //
            this.btnFile.Location = new System.Drawing.Point(110, 10);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(80, 24);
            this.btnFile.Text = "Firmware";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            this.btnStart.Location = new System.Drawing.Point(195, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 24);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.openFileDialog1.Filter = "*.*|*.*";
            //
            // dgvListA: devices (tick, remark, IP, subnet, device, model, status, firmware file)
            //
            this.dgvListA.AllowUserToAddRows = false;
            this.dgvListA.Location = new System.Drawing.Point(12, 42);
            this.dgvListA.Name = "dgvListA";
            this.dgvListA.RowHeadersVisible = false;
            this.dgvListA.Size = new System.Drawing.Size(760, 200);
            this.dgvListA.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clSelectA", HeaderText = "", Width = 30 });
            foreach (string strColumn in new[] { "Remark", "IP", "Subnet", "Device", "Model", "Status", "File" })
                this.dgvListA.Columns.Add("clA" + strColumn, strColumn);
            //
            // dgvBulkUpgrade: rooms
            //
            this.dgvBulkUpgrade.AllowUserToAddRows = false;
            this.dgvBulkUpgrade.Location = new System.Drawing.Point(12, 250);
            this.dgvBulkUpgrade.Name = "dgvBulkUpgrade";
            this.dgvBulkUpgrade.RowHeadersVisible = false;
            this.dgvBulkUpgrade.Size = new System.Drawing.Size(760, 200);
            this.dgvBulkUpgrade.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clSelect", HeaderText = "", Width = 30 });
            foreach (string strColumn in new[] { "Room", "IP", "Subnet", "Device", "Remark", "Status", "File", "Model" })
                this.dgvBulkUpgrade.Columns.Add("cl" + strColumn, strColumn);
            //
            // frmQCUpgrade
            //
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.AddRange(new Control[] { this.cboType, this.btnFile, this.btnStart, this.dgvListA, this.dgvBulkUpgrade });
            this.Name = "frmQCUpgrade";
            this.Text = "System Upgrade";
            this.Load += new System.EventHandler(this.frmQCUpgrade_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmQCUpgrade_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBulkUpgrade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
