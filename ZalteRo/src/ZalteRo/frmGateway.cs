/*
 * Windows Forms window that edits one gateway's configuration held in an AdvanceGateway object,
 * across six tab pages: devices, scenes, basic info, logic, security and drivers. The constructor
 * takes the subnet and device IDs from the window name. Load prepares the progress timer, the
 * sunrise list, the scene table and two background workers. Shown then reads and fires the
 * tab-change handler. Each tab change sets MyActivePage, which picks the page's data. If that page
 * has not been read yet, btnUpload_Click builds a request and shows a modal progress form, and
 * closing that form redraws the page; otherwise the page is redrawn from data already in
 * myGateway. The isLoad flag is shared by the fill methods and the scene-grid handler, so grid
 * refills are not written back, while user edits in the scene grid go straight into myGateway's
 * scene objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        /// <summary>
        /// Public wrapper over _mintIDIndex; the four-argument constructor sets it, and
        /// btnUpload_Click sends its high and low bytes in the request.
        /// </summary>
        public int mintIDIndex { get { return _mintIDIndex; } set { _mintIDIndex = value; } }
        /// <summary>
        /// Static, so every open frmGateway shares this panel and the one below; each Shown in edit
        /// mode 1 replaces them with new instances.
        /// </summary>
        static Connetion RemoteConnection;
        static NetworkInForm networkinfo;
        /// <summary>
        /// Guard flag: dgvTable_CellValueChanged returns at once while it is true, and the show
        /// methods set it around their grid refills.
        /// </summary>
        public bool isLoad { get; set; }
        public static string strSID { get; set; }
        public static string strNAME { get; set; }
        #region BackGroundWorker
        /// <summary>
        /// Load attaches DoWork and RunWorkerCompleted handlers to both workers and enables
        /// cancellation on them.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
        #endregion


        #region 私有变量定义
        private string mystrName;
        private int mywdDeviceType;
        /// <summary>
        /// Parsed from the window name in the constructor; they become the first two request bytes
        /// and are passed to Connetion, NetworkInForm and FrmDownloadShow.
        /// </summary>
        private byte SubNetID, DevID;
        /// <summary>
        /// Stays -1 when the parameterless constructor is used.
        /// </summary>
        private int _mintIDIndex = -1;
        //主机
        private AdvanceGateway myGateway = new AdvanceGateway();
        private bool isSizeChange = false;
        private bool isOutputSizeChange = false;
        private bool isTimeSizeChange = false;
        int Output_X_Value;
        int Output_Y_Value;
        int Input_X_Value;
        int Input_Y_Value;
        private bool isChooseOther = false;//是否选择同一情景
        private bool isChooseOtherLogic = false;//是否选择同一逻辑关系
        private bool isLoadingScene = false;  //是否正在加载情景列表  
        private bool isLoadingLogic;//是否正在加载逻辑列表
        private bool isStartLoadOtherScene = false;  //是否开始加载另一个情景
        private bool isStartLoadOtherLogic = false; //是否开始加载另一个逻辑关系
        private int CurrentSelOutputObjectIndex = 0;
        /// <summary>
        /// Starts at 0x00FFFFFF, the same value showLogicInfo uses to mean no logic row is chosen.
        /// </summary>
        int CurSelectedIndex = 0x00FFFFFF;
        int CurSelectedLogicIndex = 0x00FFFFFF;
        /// <summary>
        /// 0 until the first tab change; afterwards 1 to 6, matching tabPage1 to tabPage6. It is
        /// sent as the fifth request byte and, minus one, indexes MyRead2UpFlags.
        /// </summary>
        int MyActivePage = 0;
        /// <summary>
        /// Replaced by a new TypeListView on every showDeviceList call.
        /// </summary>
        TypeListView myDriverList = new TypeListView();
        uerAdvPropetrties myProperties = null;
        /// <summary>
        /// Load replaces this instance with a new table and hooks its grid handler there.
        /// </summary>
        AdvGatewaySceneTable myScene = new AdvGatewaySceneTable();
        /// <summary>
        /// showDrivers alternates driver labels between these two colours, using index 0, then 1,
        /// then 0 again.
        /// </summary>
        private List<Color> labelColor = new List<Color> { Color.DimGray, Color.Gray }; 
        #endregion

        #region 安防管理模块及变量
        private List<AdvanceGateway.AdvanceGatewaySecurity.AreaProperties> myAdvanceGatewaySecurity = new List<AdvanceGateway.AdvanceGatewaySecurity.AreaProperties>();             //个人安防管理模块      
         /// <summary>
         /// System.Timers.Timer set up in Load; it runs only while the driver page is selected, and
         /// each tick copies the gateway's progress value to the status bar.
         /// </summary>
         private System.Timers.Timer TimerReflashProgressBar = new System.Timers.Timer(); 
        int iSecurityUid = 0x500E6000;   //默认安防UID  
        #endregion

        #region 模块管理
        private string sDriversListHadBeenShown = string.Empty;
        /// <summary>
        /// Row counter for dgvDrivers; showDrivers resets it to 0 and raises it once per listed
        /// driver.
        /// </summary>
        int iRow = 0;
        /// <summary>
        /// iDriverName, iVersionGW, iEnable, iVersionLocal and iDriverNum are the dgvDrivers column
        /// indexes that showDrivers writes to, so they must match the grid's column order.
        /// </summary>
        int iDriverName = 0;
        int iEnable = 2;
        int iVersionGW = 1;
        int iVersionLocal = 3;
        int iDriverNum = 5;
        string sSelectDriver = string.Empty;
        int iDriver = 0xff;
        #endregion

        #region 窗体控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl31;
        private System.Windows.Forms.ToolStripStatusLabel sbarP2;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.DataGridView dgOnline;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlDriver;
        private System.Windows.Forms.GroupBox grpDeviceInfo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlProperties;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel pnlScene;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Column 3 of the current row holds the scene UID that dgvTable_CellValueChanged uses to
        /// find the scene file to edit.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvScenes;
        private System.Windows.Forms.Button btnAddScene;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button btnUnpinless;
        private System.Windows.Forms.Button btnAddDeviceToScene;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsmDel;
        private System.Windows.Forms.ContextMenuStrip cms2;
        private System.Windows.Forms.ToolStripMenuItem tsmDelScene;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlConn;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel pnlNet;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Button btnAddZone;
        private System.Windows.Forms.ComboBox cbZone;
        private System.Windows.Forms.Label lbChooseZone;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSaveSysTime;
        private System.Windows.Forms.Button btnReadSysTime;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label lbTimeHint;
        private System.Windows.Forms.Label lbWeek;
        private System.Windows.Forms.NumericUpDown numTime3;
        private System.Windows.Forms.Label lbTime2;
        private System.Windows.Forms.NumericUpDown numTime2;
        private System.Windows.Forms.Label lbTime1;
        private System.Windows.Forms.NumericUpDown numTime1;
        private System.Windows.Forms.Button btnPC;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnRestar;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button btnLogic2;
        private System.Windows.Forms.Button btnLogic1;
        private System.Windows.Forms.ContextMenuStrip cms3;
        private System.Windows.Forms.ToolStripMenuItem tsmDelLogic;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel pnlDiagram;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel pnlLogicInfo;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlLogicLeft;
        /// <summary>
        /// showLogicInfo fills each row with a check box, the logic ID, the name and the UID.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvLogic;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Button btnAddLogic;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel pnlLogicInfo3;
        private System.Windows.Forms.RadioButton rbL2;
        private System.Windows.Forms.RadioButton rbL1;
        private System.Windows.Forms.Label lbLogic1;
        private System.Windows.Forms.RadioButton rbL3;
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Panel pnlInputAndRelaytion;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Panel pnlInput2;
        private System.Windows.Forms.Panel pnlInput1;
        private System.Windows.Forms.Button btnAddnewInput;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.Button btnAddNewOutput;
        private System.Windows.Forms.Panel pnlOutput2;
        private System.Windows.Forms.Panel pnlOutInfo2;
        private System.Windows.Forms.Panel pnlOutputInfo1;
        private System.Windows.Forms.Panel pnlOutputInfo3;
        private System.Windows.Forms.Panel pnlOutpuInfo4;
        private System.Windows.Forms.ToolStrip tsOutput;
        private System.Windows.Forms.ToolStripButton tsbOutput;
        private System.Windows.Forms.ContextMenuStrip cms4;
        private System.Windows.Forms.ToolStripMenuItem tsmDelInput;
        private System.Windows.Forms.ContextMenuStrip cms5;
        private System.Windows.Forms.ToolStripMenuItem tsmDelOutput;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pnlLogicInfo2;
        private System.Windows.Forms.Panel pnlLogicInfo1;
        private System.Windows.Forms.ContextMenuStrip cms6;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteOutputGroup;
        private System.Windows.Forms.Panel pnlTime1;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel pnlTime3;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel grpRepeat;
        private System.Windows.Forms.CheckBox chbTime;
        private System.Windows.Forms.Panel pnlTime4;
        private System.Windows.Forms.Panel pnlTime5;
        private System.Windows.Forms.Label lbTimeList;
        private System.Windows.Forms.Button btnAddTime;
        private System.Windows.Forms.ContextMenuStrip cms7;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteTime;
        private System.Windows.Forms.Panel pnlTime6;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.CheckBox chbTriggle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSceneList0;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSceneList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSceneList2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSceneList3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label lbSun;
        /// <summary>
        /// Load fills this with seven INI texts; item positions follow the key order, so
        /// SelectedIndex 0 is the first key.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSunrise;
        private System.Windows.Forms.GroupBox grpJW;
        private System.Windows.Forms.TextBox txtWD;
        /// <summary>
        /// showBasicInfo writes the first float from arayJW here and the second into txtWD.
        /// </summary>
        private System.Windows.Forms.TextBox txtJD;
        private System.Windows.Forms.Label lbWD;
        private System.Windows.Forms.Label lbJD;
        private System.Windows.Forms.Panel panel29;
        public System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.NumericUpDown numSun1;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.NumericUpDown numSun2;
        private System.Windows.Forms.Label lbHint2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel PSecurity2;
        private System.Windows.Forms.Splitter splitter6;
        private System.Windows.Forms.Panel PSecurity3;
        /// <summary>
        /// showSecurity fills this: column 0 gets a text description and column 1 the function's
        /// sid.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvJSONDevices;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.Panel PSecurity1;
        private System.Windows.Forms.Panel plAreaList;
        private System.Windows.Forms.Panel P1Title;
        private System.Windows.Forms.Button btnAddArea;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel p2;
        private System.Windows.Forms.Button btnRefreshSeurity;
        private System.Windows.Forms.Button btnSaveJson;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel PDriversManager2;
        private System.Windows.Forms.OpenFileDialog OFG1;
        private System.Windows.Forms.GroupBox gbDriverManager;
        private System.Windows.Forms.GroupBox GbRf;
        private System.Windows.Forms.Button btnEnterMode;
        private System.Windows.Forms.Button btnSetupMode;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label lbRfState;
        private System.Windows.Forms.Label lbState1;
        private System.Windows.Forms.ComboBox cboAES;
        private System.Windows.Forms.Label lbASE;
        private System.Windows.Forms.ComboBox cboChn;
        private System.Windows.Forms.TextBox tbPSK;
        private System.Windows.Forms.Label lbPSK;
        private System.Windows.Forms.Label lbChn;
        private System.Windows.Forms.ComboBox cboCF;
        private System.Windows.Forms.Label lbCF;
        private System.Windows.Forms.TextBox tbSSID;
        /// <summary>
        /// Rows come only from setup drivers in showDrivers; the column indexes are the iDriverName
        /// to iDriverNum fields.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDrivers;
        private System.Windows.Forms.ContextMenuStrip cmsDgvDrivers;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupDriver;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdateDriver;
        private System.Windows.Forms.ToolStripMenuItem tsmiUninstallDriver;
        /// <summary>
        /// The progress timer's tick sets its value; a tab change to any page other than 6 hides
        /// it.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar HintBar;
        private System.Windows.Forms.ToolStripStatusLabel tslValue;
        private System.Windows.Forms.Panel plButton;
        private System.Windows.Forms.Button btnUploadConfig;
        private System.Windows.Forms.Button btnRefreshDriverList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDriverName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVersionGw;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVersionLocal;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDriversFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn cliDriver;
        private UserTime1 UserTime1;
        private System.Windows.Forms.Label lbLogicDelay;
        #endregion

        #region 窗体自动加载区
        /// <summary>
        /// Parameterless form: SubNetID, DevID and mystrName keep their defaults and myGateway
        /// stays the empty AdvanceGateway created with the field.
        /// </summary>
        public frmGateway()
        {
            InitializeComponent();
        }
        public frmGateway(AdvanceGateway tmpHotelModule, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            mystrName = strName;
            mywdDeviceType = intDeviceType;
            this.mintIDIndex = intDIndex;
            myGateway = tmpHotelModule;
            // strName must start with "subnet-device" before any backslash; both parts must fit in
            // a byte or the constructor throws.
            string subnetid = strName.Split('\\')[0].ToString();
            // For a name "1-20\Hall" the part before the backslash is "1-20", so SubNetID becomes
            // 1 and DevID becomes 20.
            SubNetID = Convert.ToByte(subnetid.Split('-')[0]);
            DevID = Convert.ToByte(subnetid.Split('-')[1]);
            // The full name, not only the parsed IDs, is shown in the status bar and the title.
            tsl31.Text = strName;
            this.Text = strName;
        }

        private void TimerReflashProgressBar_Tick(object sender, System.EventArgs e)
        {
            // The timer's SynchronizingObject (set in Load) raises this on the UI thread.
            HintBar.Value = myGateway.iProgressBarValue;
            // The progress value is copied as is; the bar's Value setter throws if the number lies
            // outside the bar's Minimum to Maximum range.
            tslValue.Text = myGateway.iProgressBarValue + "%";
        }

        private void frmHotelMain_Load(object sender, System.EventArgs e)
        {
            // The refresh timer fires every 500 ms while the driver page is shown.
            TimerReflashProgressBar.Interval = 500;
            TimerReflashProgressBar.SynchronizingObject = this;
            // The handler is attached here, but the timer does not run until a tab change enables
            // it or showDrivers starts it.
            TimerReflashProgressBar.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerReflashProgressBar_Tick);

            // isLoad stays true while the sunrise list, scene table and logic list are built, so
            // their change handlers do nothing.
            isLoad = true;           
            cbSunrise.Items.Clear();
            // All seven reads use the "Public" section with an empty default, so a missing key
            // adds an empty item and keeps the later positions in place.
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03340", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03341", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03342", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03343", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03344", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03345", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03346", ""));

            //初始化情景列表
            pnlScene.Controls.Clear();
            myScene = new AdvGatewaySceneTable();
            myScene.Dock = DockStyle.Fill;
            // The handler is hooked to this new table only; building another AdvGatewaySceneTable
            // needs it hooked again.
            myScene.dgvTable.CellValueChanged += dgvTable_CellValueChanged;
            pnlScene.Controls.Add(myScene);

            // Load runs once per form, so each worker gets exactly one DoWork and one
            // RunWorkerCompleted handler.
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker2.DoWork += new DoWorkEventHandler(backgroundWorker2_DoWork);
            backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker2_RunWorkerCompleted);
            backgroundWorker2.WorkerSupportsCancellation = true;

            //初始化逻辑列表
            btnLogic1_Click(null,null);
            isLoad = false;
        }

        //情景表改变
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any failure below, such as a bad value text, no current row in dgvScenes or an empty
            // scene list, is caught and only written to debug output, so the edit is not stored.
            try
            {
                // Grid refills set isLoad, so cell changes made while loading are not written back
                // into the scene data.
                if (isLoad) return;
                // Header cells report index -1 and are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // An emptied cell is turned into "" so the ToString calls below do not fail on
                // null.
                if (myScene.dgvTable[e.ColumnIndex, e.RowIndex].Value == null) myScene.dgvTable[e.ColumnIndex, e.RowIndex].Value = "";
                //获取此项场景变化后的SID
                string newClM1 = myScene.dgvTable[myScene.SidIndex, e.RowIndex].Value.ToString();

                //获取此项场景变化后的值
                string newClM3 = myScene.dgvTable[myScene.ValueIndex, e.RowIndex].Value.ToString();

                string[] abc = newClM3.Split(',');
                byte b1, b2, b3, b4;
                // Only the first four comma parts are read; any extra parts are ignored.
                b1 = Convert.ToByte(abc[0]);
                b2 = Convert.ToByte(abc[1]);
                b3 = Convert.ToByte(abc[2]);
                b4 = Convert.ToByte(abc[3]);
                // The four comma-separated bytes are packed big-endian into one number, e.g.
                // "1,2,3,4" gives 16909060. Fewer than four parts or a part outside 0-255 throws
                // and the edit is dropped by the catch below.
                newClM3 = (((long)b1 << 24) + (b2 << 16) + (b3 << 8) + b4).ToString();

                //获取此项场景的UID
                string myUID = dgvScenes[3, dgvScenes.CurrentRow.Index].Value.ToString();

                //修改相应JSON的值
                int number = 0;
                // If no scene file has this UID, number stays 0 and the first scene file is edited
                // instead.
                for (int i = 0; i < myGateway.scenesLists.fileNameList.Count; i++)
                {
                    // UIDs are compared as plain strings with the text from dgvScenes column 3.
                    if (myGateway.scenesLists.fileNameList[i].myUIDInfo.strUID == myUID)
                    {
                        number = i;
                        break;
                    }
                }
                // If fileNameList is empty this indexing throws, and the catch ends the update.
                AdvanceGateway.DeviceFileInfo tmpMyUID2Info1 = myGateway.scenesLists.fileNameList[number];
                for (int i = 0; i < tmpMyUID2Info1.myUIDInfo.objects.Count; i++)
                {
                    // The SID column text is matched against each object's sid by exact string
                    // comparison.
                    if (tmpMyUID2Info1.myUIDInfo.objects[i].sid == newClM1)
                    {
                        tmpMyUID2Info1.myUIDInfo.objects[i].value = Convert.ToInt64(newClM3);
                        // isSave marks the scene so it is written back later; only the first
                        // object with a matching sid is changed.
                        tmpMyUID2Info1.myUIDInfo.isSave = true;
                        break;
                    }
                }
                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Shown runs after Load, so the scene table, timer and workers already exist when the
        /// first read and page fill happen.
        /// </summary>
        private void frmHotelMain_Shown(object sender, System.EventArgs e)
        {
            // The connection and network panels are only built in edit mode 1.
            if (CsConst.MyEditMode == 1)
            {
                pnlConn.Controls.Clear();
                // Built from the parsed IDs and device type; docked to fill the connection panel.
                RemoteConnection = new Connetion(SubNetID, DevID, mywdDeviceType, null, "", null);
                pnlConn.Controls.Add(RemoteConnection);
                RemoteConnection.BringToFront();
                RemoteConnection.Dock = DockStyle.Fill;

            }
            if (CsConst.MyEditMode == 1)
            {
                pnlNet.Controls.Clear();
                networkinfo = new NetworkInForm(SubNetID, DevID, mywdDeviceType);
                pnlNet.Controls.Add(networkinfo);
                // The network panel is docked to the top, unlike the connection panel, which fills
                // its host.
                networkinfo.Dock = DockStyle.Top;
                networkinfo.BringToFront();
            }

            // Reading first, then firing the page-change handler by hand, fills the page that is
            // open when the window first shows.
            btnRead_Click(null, null);
            tabControl1_SelectedIndexChanged(null, null);
        }
        #endregion
 
        #region 按钮
        //上传数据
        private void btnUpload_Click(byte bytTag)
        {
            // The request path is used only in edit mode 1; the else branch covers every other
            // mode.
            if (CsConst.MyEditMode == 1)
            {
                // A new list replaces any earlier one, so the shared upload list holds just this
                // one request.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                int Apara = 1;   //因为操作所有都设定为1，如果是单个设置只设置对应的值为1即可
                // Request layout: subnet, device, device type high and low byte, active page, ID
                // index high and low byte, the all-items flag, then 0. MyActivePage sets which
                // page's data is moved, so it must be set before this call.
                byte[] tmpArray = new byte[] { SubNetID, DevID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), (byte)Apara, 0x00 };
                // With SubNetID 1, DevID 20, device type 300, page 2 and index 5 the array is {1,
                // 20, 1, 44, 2, 0, 5, 1, 0}, since 300 / 256 = 1 and 300 % 256 = 44.
                CsConst.MyUPload2DownLists.Add(tmpArray);
                // bytTag is stored in the shared CsConst.MyUpload2Down field before the progress
                // form is created.
                CsConst.MyUpload2Down = bytTag;

                // A new progress form is created for each call, so the FormClosing handler is
                // attached to this instance only.
                FrmDownloadShow tmpDownLoadShowForm = new FrmDownloadShow();
                // Only tag 0 refreshes the open page once the modal progress form closes.
                if (bytTag == 0)
                    tmpDownLoadShowForm.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);//重新刷新窗口信息
                // ShowDialog blocks until the form closes, so the page refresh in FormClosing runs
                // before this method returns.
                tmpDownLoadShowForm.ShowDialog();
            }   //该窗口为模式窗口
            else//在线模式
            {
                // Outside edit mode 1 nothing is sent; tag 0 just redraws the open page from data
                // already held.
                if (bytTag == 0)
                    UpdateDisplayInformationAccordingly(null, null);//导入时直接更新，不更新的话无法显示
            }
        }

        //上传单个
        private void ImportDeviceToList()
        {
          
            // Cancelling the dialog skips the import and the refresh.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                List<string> myFileNameList = new List<string>();
                List<string> mySafeFileNameList = new List<string>();
                // FileNames and SafeFileNames run in parallel, so index i gives the full path and
                // the bare name of the same file.
                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {
                    mySafeFileNameList.Add(openFileDialog1.SafeFileNames[i]);
                    myFileNameList.Add(openFileDialog1.FileNames[i]);
                }
                // Tag 12 has the progress form import the chosen files into myGateway; the refresh
                // with tag 0 then shows them.
                CsConst.MyUpload2Down = 12;
                // The form gets both name lists, the gateway object and the IDs, so the imported
                // data goes into myGateway.
                FrmDownloadShow tmpDownLoadShowForm = new FrmDownloadShow(myFileNameList, mySafeFileNameList, myGateway, SubNetID, DevID);
                tmpDownLoadShowForm.ShowDialog();

                // In edit mode 1 this sends a fresh request with its own progress form; in other
                // modes it only redraws the current page.
                btnUpload_Click(0);

            }
        }
        #endregion

        #region 显示加载信息
        private void showDeviceList()
        {
            // isLoad is raised around the rebuild so grid events fired during it are ignored.
            isLoad = true;
            dgOnline.Rows.Clear();
            // The old list view and any property panel are removed before the new view is added,
            // so only one list view sits in pnlDriver.
            pnlDriver.Controls.Clear();
            pnlProperties.Controls.Clear();
           
            // The device list view is rebuilt from myGateway.deviceLists each time and fills
            // dgOnline itself.
            myDriverList = new TypeListView(myGateway.deviceLists, dgOnline, this);
            myDriverList.Dock = DockStyle.Fill;
            pnlDriver.Controls.Add(myDriverList);
           
            isLoad = false;
        }

        // 显示情景
        private void showSceneInfo()
        {
            // Zone list, scene detail grid, scene controls and scene list are all emptied before
            // the zones are rebuilt.
            cbZone.Items.Clear();

            myScene.dgvTable.Rows.Clear();
            myScene.clearAllSceneControl();
            dgvScenes.Rows.Clear();

            isLoad = true;
            // With no scene data the zone list stays empty, no zone is chosen, and the zone
            // handler is still called at the end.
            if (myGateway.scenesLists != null)
            {
                if (myGateway.scenesLists.fileNameList != null && myGateway.scenesLists.fileNameList.Count > 0)
                {
                    for (int i = 0; i < myGateway.scenesLists.fileNameList.Count; i++)
                    {
                        // Zone IDs are listed once each as text, so several scene files in one
                        // zone give one entry.
                        if (!cbZone.Items.Contains(myGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID.ToString()))
                        {
                            cbZone.Items.Add(myGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID.ToString());
                        }
                    }
                }
            }
            // The first zone is chosen only when none is, so a chosen zone survives a refresh.
            if (cbZone.Items.Count > 0 && cbZone.SelectedIndex < 0) cbZone.SelectedIndex = 0;
            isLoad = false;
            // Called after isLoad is cleared so the zone handler fills the scene grid for the
            // chosen zone.
            cbZone_SelectedIndexChanged(null, null);
        }
        // 显示逻辑
        private void showLogicInfo()
        {
            // Rows are cleared first, so a repeat call does not duplicate entries.
            dgvLogic.Rows.Clear();
            // 0x00FFFFFF stands for no logic row chosen, so the last highlight is reset.
            CurSelectedLogicIndex = 0x00FFFFFF;  //需还原上一个选择的效果

            // A null logic list or file list leaves the grid empty.
            if (myGateway.logicLists != null)
            {
                if (myGateway.logicLists.fileNameList != null && myGateway.logicLists.fileNameList.Count > 0)
                {
                    for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                    {
                        // Row cells: unchecked box, logic ID, name, UID; the UID column is what
                        // finds the logic file.
                        object[] tmpParam = new object[] { false, myGateway.logicLists.fileNameList[i].myUIDInfo.intLogicID.ToString(), myGateway.logicLists.fileNameList[i].myUIDInfo.name, myGateway.logicLists.fileNameList[i].myUIDInfo.strUID };
                        dgvLogic.Rows.Add(tmpParam);
                    }
                }
            }
            

        }
        //重新刷新表内容
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // The signature matches FormClosingEventHandler so btnUpload_Click can attach it to
            // the progress form; other callers pass nulls. Only the selected page is redrawn. For
            // the security page it calls showSecurityInfo alone, while the tab-change handler also
            // calls showSecurity.
            if (tabControl1.SelectedTab == tabPage1)
            {
                showDeviceList();
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                showSceneInfo();
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                showBasicInfo();
            }
            else if (tabControl1.SelectedTab == tabPage4)
            {
                showLogicInfo();
            }
            else if (tabControl1.SelectedTab == tabPage5)
            {
                showSecurityInfo();
            }
            else if (tabControl1.SelectedTab == tabPage6)
            {
                // Redrawing the driver page also restarts the progress timer, since showDrivers
                // calls Start.
                showDrivers();
            }
            // Resets the wait cursor, which may have been set while data was moved.
            Cursor.Current = Cursors.Default;
        }
         
        //显示控制器基本信息
        private void showBasicInfo()
        {
            // isLoad is held while the time and coordinate fields are written, so their change
            // handlers see a load rather than a user edit.
            isLoad = true;
            showTime();
            // arayJW must hold at least eight bytes; a shorter array throws here, and nothing in
            // this method catches it.
            byte[] _floatJD = new byte[4];
            // arayJW holds two 4-byte floats in the machine's byte order: bytes 0-3 are shown in
            // txtJD and bytes 4-7 in txtWD.
            _floatJD[0] = myGateway.arayJW[0];
            _floatJD[1] = myGateway.arayJW[1];
            _floatJD[2] = myGateway.arayJW[2];
            _floatJD[3] = myGateway.arayJW[3];
            // The float is turned into text with the current culture's default format.
            txtJD.Text = BitConverter.ToSingle(_floatJD, 0).ToString();
            _floatJD[0] = myGateway.arayJW[4];
            _floatJD[1] = myGateway.arayJW[5];
            _floatJD[2] = myGateway.arayJW[6];
            _floatJD[3] = myGateway.arayJW[7];
            txtWD.Text = BitConverter.ToSingle(_floatJD, 0).ToString();
            _floatJD = null;
            isLoad = false;
        }        
        #endregion
        /// <summary>
        /// Asks for the current page's data again through the same tag 0 path used on a tab change.
        /// </summary>
        private void btnGetAllDeviceList_Click(object sender, EventArgs e)
        {
            btnUpload_Click(0);
        }

        /// <summary>
        /// 显示模块管理内容
        /// </summary>
        private void showDrivers()
        {
            // Only setup drivers are listed; iRow counts rows added, so each row index matches
            // Rows.Add.
            TimerReflashProgressBar.Start();
            // Rows are cleared before the try, so a failure below leaves the grid partly filled
            // from this call only.
            dgvDrivers.Rows.Clear();
            try
            {
                isLoad = true;
                // With no driver data the grid stays empty.
                if (myGateway.DriversManager != null)
                {
                    int iTag = 0;
                    iRow = 0;
                    // Drivers that are not set up are skipped and take no row, so grid rows are
                    // not in step with DriversManager positions.
                    foreach (AdvanceGateway.AdvanceGatewayDriversManager myDrivers in myGateway.DriversManager)
                    {
                        if (myDrivers.isSetup)
                        {
                            #region 显示出LABEL
                            // The numeric type is cast to the DriverType enum; a number with no
                            // named value prints as its digits.
                            string strDriver = ((AdvanceGateway.DriverType)myDrivers.iDriverType).ToString();
                            Label lb = new Label();
                            lb.Text = strDriver;
                            lb.Dock = DockStyle.Top;
                            lb.TextAlign = ContentAlignment.MiddleCenter;
                            lb.Height = 50;
                            // iTag swaps between 0 and 1 so label colours alternate between the
                            // two labelColor entries.
                            if (iTag > 1)
                                iTag = 0;
                            lb.BackColor = labelColor[iTag];
                            iTag++;
                            // sDriversListHadBeenShown is appended to every time this runs and is
                            // never cleared here.
                            sDriversListHadBeenShown += strDriver;
                            #endregion
                            #region 显示模块信息
                            dgvDrivers.Rows.Add();
                            //名称
                            dgvDrivers.Rows[iRow].Cells[iDriverName].Value = strDriver+"  "+CsConst.mstrINIDefault.IniReadValue("AdvanveGatewayDrivers", "00001", "");
                            //是否安装
                            dgvDrivers.Rows[iRow].Cells[iEnable].Value = myDrivers.isEnable;
                            //信息
                            dgvDrivers.Rows[iRow].Cells[iVersionGW].Value = myDrivers.sVersionAndTime;
                            //类型值
                            dgvDrivers.Rows[iRow].Cells[iDriverNum].Value = myDrivers.iDriverType;
                            // The name cell holds the driver type name, two spaces and an INI
                            // text; the enable cell holds isEnable, the version cell holds
                            // sVersionAndTime, and the type column holds the numeric type.
                            iRow++;
                            #endregion
                        }
                    }
                }
                isLoad = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        #region 页面切换函数
        /// <summary>
        /// Also called by hand from Shown with null arguments, so it must not rely on sender or e.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //注意程序在使用的时候页面的顺序不可修改，MyActivePage与页面的程序是相对应的
            if (tabControl1.SelectedTab == tabPage1) MyActivePage = 1;
            else if (tabControl1.SelectedTab == tabPage2) MyActivePage = 2;
            else if (tabControl1.SelectedTab == tabPage3) MyActivePage = 3;
            else if (tabControl1.SelectedTab == tabPage4) MyActivePage = 4;
            else if (tabControl1.SelectedTab == tabPage5) MyActivePage = 5;
            else if (tabControl1.SelectedTab == tabPage6) MyActivePage = 6;

            // The progress timer runs only on the driver page; elsewhere the bar and value label
            // are hidden.
            if (MyActivePage == 6)
            {
                showDrivers();
                // showDrivers has already started the timer; setting Enabled keeps it running
                // while the page is shown.
                TimerReflashProgressBar.Enabled = true;
            }
            else
            {
                HintBar.Visible = false;
                
                tslValue.Visible = false;

                TimerReflashProgressBar.Enabled = false;
            }
            // Default info is reloaded before the read check below, so every page other than the
            // device list starts from fresh defaults.
            if (tabControl1.SelectedTab != tabPage1)
            {
                // Every page except the device list reloads the default info first.
                myGateway.ReadDefaultInfo();
            }

            #region

            // A page not read yet is fetched from the gateway; otherwise the device, scene and
            // logic pages redraw only when their grid is empty.
            if (!myGateway.MyRead2UpFlags[MyActivePage - 1])
            {
                // Page 1 uses flag 0 and page 6 uses flag 5; for example, a first visit to the
                // scene page with flag 1 unset sends a tag 0 request for page 2.
                btnUpload_Click(0);
            }
            else
            {
                if (tabControl1.SelectedTab == tabPage1 && dgOnline.RowCount <= 0) showDeviceList();
                if (tabControl1.SelectedTab == tabPage2 && dgvScenes.RowCount <= 0) showSceneInfo();
                // Basic info is always redrawn when the page is already read, unlike the grid
                // pages, which redraw only when empty.
                if (tabControl1.SelectedTab == tabPage3) showBasicInfo();
                if (tabControl1.SelectedTab == tabPage4 && dgvLogic.RowCount <= 0) showLogicInfo();

                if (tabControl1.SelectedTab == tabPage5)
                {
                    showSecurityInfo();
                    showSecurity();
                }

                // On the driver page this redraws the drivers a second time after the call above.
                if (MyActivePage == 6) showDrivers();
            }

            #endregion
            // p2 shows on the security page only; p1 shows on every page but security and drivers.
            p2.Visible = (tabControl1.SelectedTab == tabPage5);
            // p2 and p1 switch on the tab alone, whether or not a read happened.
            p1.Visible = (!(tabControl1.SelectedTab == tabPage6) && !(tabControl1.SelectedTab == tabPage5));
        }
        #endregion

        /// <summary>
        /// Lists every function of every object in the device files, so the security page can show
        /// which functions exist.
        /// </summary>
        private void showSecurity()
        {
            try
            {
                // Rows are cleared first, so each call rebuilds the list from the current device
                // data.
                dgvJSONDevices.Rows.Clear();
                int num = 0;
                // One row per function of every object in every device file; num tracks the row
                // just added.
                for (int i = 0; i < myGateway.deviceLists.fileNameList.Count; i++)
                {
                    for (int j = 0; j < myGateway.deviceLists.fileNameList[i].myUIDInfo.objects.Count; j++)
                    {
                        for (int k = 0; k < myGateway.deviceLists.fileNameList[i].myUIDInfo.objects[j].function.Count; k++)
                        {
                            // Rows.Add() appends one empty row, and num is its index because the
                            // grid was just cleared.
                            dgvJSONDevices.Rows.Add();
                            dgvJSONDevices.Rows[num].Cells[1].Value = myGateway.deviceLists.fileNameList[i].myUIDInfo.objects[j].function[k].sid;
                            // The text is the object's name, two spaces, its type, one space, then
                            // the function's attribute type.
                            dgvJSONDevices.Rows[num].Cells[0].Value = myGateway.deviceLists.fileNameList[i].myUIDInfo.objects[j].name + "  " + myGateway.deviceLists.fileNameList[i].myUIDInfo.objects[j].type.ToString() + " " + myGateway.deviceLists.fileNameList[i].myUIDInfo.objects[j].function[k].attr.type.ToString();
                            num++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure, such as a null device list, stops the fill and leaves the rows added
                // so far.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }

   
}
