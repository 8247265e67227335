using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Batch OTA upgrade of the rooms' devices (frmMain's oTABatchUpgradeToolStripMenuItem_Click).
    /// The constructor and layout its pieces (frmQCOTAUpgrade.cs, .2, .3) imply: a room list read
    /// from Excel (btnImport) shown a page at a time in dgvBulkUpgrade, the remote way in cboType
    /// (kept in [Upgrade] RemoteType), start/stop, and the success/failure records kept in
    /// UpgradeHistory.dat (written on closing, read back here).
    /// </summary>
    public partial class frmQCOTAUpgrade : Form
    {
        // state the pieces share
        private string MystrPath = "";
        private byte[] source;
        private string strFileName = "";
        private string strStartUpgradeTime = "";
        private string strMessage = "";
        private string strErrorMessage = "";
        private int iCheckValueChangeCount = 0;
        private int iCurrentRemoteType = 0;
        private bool isHand = false;
        private bool isHandExitUpgrade = false;
        private bool isUpgrading = false;
        private bool isneed1, isneed2, isneed3, isneed4, isneed5, isneed6, isneed7, isneed8, isneed9, isneed10;
        private List<string> arrayStrValueOfSelectedRows = new List<string>();
        private List<string> updateDeviceList = new List<string>();
        private List<UpgradeHistoryOfGW> myUpgradeHistoryOfGWs = new List<UpgradeHistoryOfGW>();
        private List<UpgradeRecordObj> myUpgradeRecordObjs = new List<UpgradeRecordObj>();
        private System.Windows.Forms.Timer timerToCloseUpgrade;
        private BackgroundWorker UpgradeBackground;
        private BackgroundWorker WaitFor15FEBackground;

        public frmQCOTAUpgrade()
        {
            InitializeComponent();
            iCurrentRemoteType = CsConst.MyEnterProjectWay;
            CsConst.isQCUpgradeFormShow = true;
            frmQCOTAUpgrade.bIsStartQC = true;
            IniFile iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
            int iRemoteType;
            int.TryParse(iniFile.IniReadValue("Upgrade", "RemoteType", "0"), out iRemoteType);
            cboType.SelectedIndex = iRemoteType >= 0 && iRemoteType < cboType.Items.Count ? iRemoteType : 0;
            string strHistory = Application.StartupPath + "\\" + "UpgradeHistory.dat";
            if (File.Exists(strHistory))
            {
                try
                {
                    using (FileStream fileStream = new FileStream(strHistory, FileMode.Open))
                        myUpgradeRecordObjs = (List<UpgradeRecordObj>)new BinaryFormatter().Deserialize(fileStream);
                }
                catch
                {
                    myUpgradeRecordObjs = new List<UpgradeRecordObj>();
                }
            }
            updateTextbox();
        }

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvBulkUpgrade;
        private ComboBox cboType;
        private NumericUpDown numUpgradeCount;
        private Label lbCurrentRoomsPage;
        private Label lbTotalRoomsPage;
        private Label lbTotalRoomsCount;
        private Label lbTotalDevicesCount;
        private Button btnImport;
        private Button btnExportDemo;
        private Button button2;
        private Button btnStart;
        private Button button3;
        private Button button1;
        private Button btnClear;
        private Button btnOutputRecord;
        private RichTextBox rbSuccess;
        private RichTextBox rbError;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tslHint;
        private ToolStripStatusLabel tsbHint1;
        private ToolStripProgressBar HintBar;
        private OpenFileDialog openFileDialog1;

        private void InitializeComponent()
        {
            this.dgvBulkUpgrade = new DataGridView();
            this.cboType = new ComboBox();
            this.numUpgradeCount = new NumericUpDown();
            this.lbCurrentRoomsPage = new Label();
            this.lbTotalRoomsPage = new Label();
            this.lbTotalRoomsCount = new Label();
            this.lbTotalDevicesCount = new Label();
            this.btnImport = new Button();
            this.btnExportDemo = new Button();
            this.button2 = new Button();
            this.btnStart = new Button();
            this.button3 = new Button();
            this.button1 = new Button();
            this.btnClear = new Button();
            this.btnOutputRecord = new Button();
            this.rbSuccess = new RichTextBox();
            this.rbError = new RichTextBox();
            this.statusStrip1 = new StatusStrip();
            this.tslHint = new ToolStripStatusLabel();
            this.tsbHint1 = new ToolStripStatusLabel();
            this.HintBar = new ToolStripProgressBar();
            this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBulkUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpgradeCount)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // top row: remote way, rooms per page, room list, firmware, start/stop
            //
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] { "LAN", "P2P", "SSL" });
            this.cboType.Location = new System.Drawing.Point(12, 12);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(90, 21);
            this.numUpgradeCount.Location = new System.Drawing.Point(110, 12);
            this.numUpgradeCount.Minimum = 1;
            this.numUpgradeCount.Maximum = 10;
            this.numUpgradeCount.Value = 10;
            this.numUpgradeCount.Name = "numUpgradeCount";
            this.numUpgradeCount.Size = new System.Drawing.Size(50, 20);
            this.numUpgradeCount.ValueChanged += new System.EventHandler(this.numUpgradeCount_ValueChanged);
            SetButton(this.btnImport, "btnImport", "Import", 170, this.btnImport_Click);
            SetButton(this.btnExportDemo, "btnExportDemo", "Template", 255, this.btnExportDemo_Click);
            SetButton(this.button2, "button2", "Firmware", 340, this.button2_Click);
            SetButton(this.btnStart, "btnStart", "Start", 425, this.btnStart_Click);
            SetButton(this.button3, "button3", "Stop", 510, this.button3_Click);
            this.button3.Enabled = false;
            //
            // room list
            //
            this.dgvBulkUpgrade.AllowUserToAddRows = false;
            this.dgvBulkUpgrade.Location = new System.Drawing.Point(12, 42);
            this.dgvBulkUpgrade.Name = "dgvBulkUpgrade";
            this.dgvBulkUpgrade.RowHeadersVisible = false;
            this.dgvBulkUpgrade.Size = new System.Drawing.Size(760, 260);
            this.dgvBulkUpgrade.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvBulkUpgrade.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clSelect", HeaderText = "", Width = 30 });
            foreach (string strColumn in new[] { "Room", "IP", "Subnet", "Device", "Remark", "Status", "File", "Model" })
                this.dgvBulkUpgrade.Columns.Add("cl" + strColumn, strColumn);
            this.dgvBulkUpgrade.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvBulkUpgrade_CurrentCellDirtyStateChanged);
            this.dgvBulkUpgrade.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            //
            // paging and counts
            //
            SetLabel(this.lbCurrentRoomsPage, "lbCurrentRoomsPage", "1", 12);
            SetLabel(this.lbTotalRoomsPage, "lbTotalRoomsPage", "1", 62);
            SetLabel(this.lbTotalRoomsCount, "lbTotalRoomsCount", "0", 112);
            SetLabel(this.lbTotalDevicesCount, "lbTotalDevicesCount", "0", 162);
            this.lbTotalRoomsCount.Click += new System.EventHandler(this.lbTotalRoomsCount_Click);
            SetButton(this.button1, "button1", "Next", 220, this.button1_Click);
            this.button1.Top = 308;
            //
            // records
            //
            this.rbSuccess.Location = new System.Drawing.Point(12, 340);
            this.rbSuccess.Name = "rbSuccess";
            this.rbSuccess.Size = new System.Drawing.Size(375, 150);
            this.rbError.Location = new System.Drawing.Point(397, 340);
            this.rbError.Name = "rbError";
            this.rbError.Size = new System.Drawing.Size(375, 150);
            SetButton(this.btnClear, "btnClear", "Clear", 12, this.btnClear_Click);
            this.btnClear.Top = 496;
            SetButton(this.btnOutputRecord, "btnOutputRecord", "Export", 97, this.btnOutputRecord_Click);
            this.btnOutputRecord.Top = 496;
            //
            // status
            //
            this.tslHint.Name = "tslHint";
            this.tsbHint1.Name = "tsbHint1";
            this.HintBar.Name = "HintBar";
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tslHint, this.tsbHint1, this.HintBar });
            this.statusStrip1.Name = "statusStrip1";
            this.openFileDialog1.Filter = "*.*|*.*";
            //
            // frmQCOTAUpgrade
            //
            this.ClientSize = new System.Drawing.Size(784, 552);
            this.Controls.AddRange(new Control[] { this.cboType, this.numUpgradeCount, this.btnImport, this.btnExportDemo, this.button2,
                this.btnStart, this.button3, this.dgvBulkUpgrade, this.lbCurrentRoomsPage, this.lbTotalRoomsPage, this.lbTotalRoomsCount,
                this.lbTotalDevicesCount, this.button1, this.rbSuccess, this.rbError, this.btnClear, this.btnOutputRecord, this.statusStrip1 });
            this.Name = "frmQCOTAUpgrade";
            this.Text = "OTA Batch Upgrade";
            this.FormClosing += new FormClosingEventHandler(this.frmUpgrade_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmQCOTAUpgrade_FormClosed);
            this.Shown += new System.EventHandler(this.frmQCOTAUpgrade_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBulkUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpgradeCount)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static void SetButton(Button button, string name, string text, int left, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Location = new System.Drawing.Point(left, 10);
            button.Size = new System.Drawing.Size(80, 24);
            button.Click += click;
        }

        private static void SetLabel(Label label, string name, string text, int left)
        {
            label.Name = name;
            label.Text = text;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(left, 312);
        }
    }
}
