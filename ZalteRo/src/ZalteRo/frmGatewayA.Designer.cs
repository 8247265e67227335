using System.Windows.Forms;

namespace ZalteRo
{
    partial class frmGatewayA
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Devices(Oid)");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Functions(Sid)");
            this.tbBasic = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgvDevices = new System.Windows.Forms.DataGridView();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subnetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channelID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clManufacturer = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clCommunicationMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.largeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smallType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOidOrSid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkbTest = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clAreano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.cmsDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeleteAllOid = new System.Windows.Forms.ToolStripMenuItem();
            this.importRemarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.sWillSetRoomTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sCurrentRoomTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.readStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCurrentRelayType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRelayTypeWillChange = new System.Windows.Forms.ToolStripMenuItem();
            this.普通继电器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.electricalSocketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnReadAttr = new System.Windows.Forms.Button();
            this.cbWillSetValue = new System.Windows.Forms.ComboBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.cbTestValue = new System.Windows.Forms.ComboBox();
            this.cbTestType = new System.Windows.Forms.ComboBox();
            this.lbTestSid = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.pnDevice = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabArea = new System.Windows.Forms.TabPage();
            this.tvSpace = new System.Windows.Forms.TreeView();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnAddZone = new System.Windows.Forms.Button();
            this.btnDeleteZone = new System.Windows.Forms.Button();
            this.btnAddParamName = new System.Windows.Forms.Button();
            this.btnSpace = new System.Windows.Forms.Button();
            this.tabDevices = new System.Windows.Forms.TabPage();
            this.tvOidAndSid = new System.Windows.Forms.TreeView();
            this.cmsImportDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnUpLoadDevices = new System.Windows.Forms.Button();
            this.chkbUploadAIplus = new System.Windows.Forms.CheckBox();
            this.btnGetDeviceFromGateWay = new System.Windows.Forms.Button();
            this.btnSynOidSid = new System.Windows.Forms.Button();
            this.cmsAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbWifiSetting = new System.Windows.Forms.GroupBox();
            this.tbwifiPWD = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSetWifi = new System.Windows.Forms.Button();
            this.tbwifiSSID = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnMasterBroadcast = new System.Windows.Forms.Button();
            this.btnSaveDataToLocal = new System.Windows.Forms.Button();
            this.PnlLocation = new System.Windows.Forms.GroupBox();
            this.btnLocation = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.tbLatitude = new System.Windows.Forms.TextBox();
            this.tbLongitude = new System.Windows.Forms.TextBox();
            this.lbLongitude = new System.Windows.Forms.Label();
            this.lbLatitude = new System.Windows.Forms.Label();
            this.btnSaveLocation = new System.Windows.Forms.Button();
            this.btnReadLocation = new System.Windows.Forms.Button();
            this.gbAi = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbRoomUuid = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSaveAIplusProjectId = new System.Windows.Forms.Button();
            this.tbProjectId = new System.Windows.Forms.TextBox();
            this.btnGetDataFromCloud = new System.Windows.Forms.Button();
            this.pnlBottom = new BottomPanel();
            this.button17 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.lbBackupRestorePercent = new System.Windows.Forms.Label();
            this.lbBackupRestoreTest = new System.Windows.Forms.Label();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.gbMac = new System.Windows.Forms.GroupBox();
            this.btnModifyMac = new System.Windows.Forms.Button();
            this.tbMac = new System.Windows.Forms.TextBox();
            this.tbGwName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.PnlTime = new System.Windows.Forms.GroupBox();
            this.cbBroadcastTime = new System.Windows.Forms.CheckBox();
            this.btnSaveSysTime = new System.Windows.Forms.Button();
            this.btnReadSysTime = new System.Windows.Forms.Button();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.lbTimeHint = new System.Windows.Forms.Label();
            this.lbWeek = new System.Windows.Forms.Label();
            this.numTime3 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numTime2 = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numTime1 = new System.Windows.Forms.NumericUpDown();
            this.btnPC = new System.Windows.Forms.Button();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.btnFindDevice = new System.Windows.Forms.Button();
            this.cbEncodeType = new System.Windows.Forms.ComboBox();
            this.ckbDataEncode = new System.Windows.Forms.CheckBox();
            this.cbGatewayType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpSetup = new System.Windows.Forms.GroupBox();
            this.cbMaster = new System.Windows.Forms.ComboBox();
            this.lbSelectHome = new System.Windows.Forms.Label();
            this.cbHomeInfos = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlCloundState = new System.Windows.Forms.Panel();
            this.btnWriteRemote = new System.Windows.Forms.Button();
            this.btnReadRemote = new System.Windows.Forms.Button();
            this.pnlConnectState = new System.Windows.Forms.Panel();
            this.cbServers = new System.Windows.Forms.ComboBox();
            this.tbUserAccount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbServerEmq = new System.Windows.Forms.Label();
            this.cbTypeOnlyWithLocalAndMQTT = new System.Windows.Forms.ComboBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbProject = new System.Windows.Forms.TextBox();
            this.lbProject = new System.Windows.Forms.Label();
            this.tbGroup = new System.Windows.Forms.TextBox();
            this.lbGroup = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.lbhint = new System.Windows.Forms.Label();
            this.img = new System.Windows.Forms.PictureBox();
            this.URL = new System.Windows.Forms.RichTextBox();
            this.cbGateWayList = new System.Windows.Forms.ComboBox();
            this.lblGWip = new System.Windows.Forms.Label();
            this.btncnn = new System.Windows.Forms.Button();
            this.btnbreak = new System.Windows.Forms.Button();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.pnlDNS = new System.Windows.Forms.Panel();
            this.DNS2 = new IPAddressNew();
            this.DNS1 = new IPAddressNew();
            this.lbDns2 = new System.Windows.Forms.Label();
            this.lbDns1 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.chbAuto = new System.Windows.Forms.CheckBox();
            this.lbAuto = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.txt6 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt5 = new System.Windows.Forms.TextBox();
            this.lbMac4 = new System.Windows.Forms.Label();
            this.txt4 = new System.Windows.Forms.TextBox();
            this.lbMac3 = new System.Windows.Forms.Label();
            this.txt3 = new System.Windows.Forms.TextBox();
            this.lbMac2 = new System.Windows.Forms.Label();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.lbMAC1 = new System.Windows.Forms.Label();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.MaskIP = new IPAddressNew();
            this.txtSwRoutIP = new IPAddressNew();
            this.lbRouterIP = new System.Windows.Forms.Label();
            this.txtSwiIP = new IPAddressNew();
            this.lbMAC = new System.Windows.Forms.Label();
            this.lbMask = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlSpeakerBasic = new System.Windows.Forms.Panel();
            this.tabScenes = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvSceneTargets = new System.Windows.Forms.DataGridView();
            this.clSceneTargetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSceneTargetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSceneDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsDeleteSceneTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeToOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeToOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSceneLeft = new System.Windows.Forms.Panel();
            this.dgvScenes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSceneid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDelaySTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGroupID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clTrueSceneID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsScene = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnSynSence = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSceneValueTest = new System.Windows.Forms.ComboBox();
            this.cbSceneGroupID = new System.Windows.Forms.ComboBox();
            this.btnTestScene = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnUploadScene = new System.Windows.Forms.Button();
            this.btnCreatScene = new System.Windows.Forms.Button();
            this.btnGetScene = new System.Windows.Forms.Button();
            this.tabLogic = new System.Windows.Forms.TabPage();
            this.panel24 = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.pnlOutInfo2 = new System.Windows.Forms.Panel();
            this.pnlOutpuInfo4 = new System.Windows.Forms.Panel();
            this.dgvLogicOutput = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLogicOutputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsLogics = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteOutputSid = new System.Windows.Forms.ToolStripMenuItem();
            this.cbLogicOutputDataType = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.cbLogicOutputValue = new System.Windows.Forms.ComboBox();
            this.cbLogicOutputType = new System.Windows.Forms.ComboBox();
            this.lbLogicOutputSid = new System.Windows.Forms.Label();
            this.pnlInput3 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.outputDelay = new TimeText();
            this.lbLogicDelay = new System.Windows.Forms.Label();
            this.gbCycle = new System.Windows.Forms.GroupBox();
            this.dgvCycle = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnNotify = new System.Windows.Forms.Panel();
            this.button9 = new System.Windows.Forms.Button();
            this.tbApp = new System.Windows.Forms.TextBox();
            this.tbMail = new System.Windows.Forms.TextBox();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chbApp = new System.Windows.Forms.CheckBox();
            this.chbMail = new System.Windows.Forms.CheckBox();
            this.chbMessage = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.pnlInput2 = new System.Windows.Forms.Panel();
            this.dgvLogicInput = new System.Windows.Forms.DataGridView();
            this.cldgvLogicInput1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLogicInputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cldgvLogicInput2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cldgvLogicInput3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clComparator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteInputSid = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOr = new System.Windows.Forms.RadioButton();
            this.rbAnd = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.plYearMonthDay = new System.Windows.Forms.Panel();
            this.plTimeHourMinuteSecond = new System.Windows.Forms.Panel();
            this.lbHint2 = new System.Windows.Forms.Label();
            this.numSun2 = new System.Windows.Forms.NumericUpDown();
            this.cbSunrise = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numSun1 = new System.Windows.Forms.NumericUpDown();
            this.lb1 = new System.Windows.Forms.Label();
            this.lbTime3 = new System.Windows.Forms.Label();
            this.numMin2 = new System.Windows.Forms.NumericUpDown();
            this.numHour2 = new System.Windows.Forms.NumericUpDown();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.numMin1 = new System.Windows.Forms.NumericUpDown();
            this.numHour1 = new System.Windows.Forms.NumericUpDown();
            this.P2 = new System.Windows.Forms.Panel();
            this.chbList = new System.Windows.Forms.CheckedListBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.lb4 = new System.Windows.Forms.Label();
            this.cbM2 = new System.Windows.Forms.ComboBox();
            this.lb3 = new System.Windows.Forms.Label();
            this.cbM1 = new System.Windows.Forms.ComboBox();
            this.cbM = new System.Windows.Forms.ComboBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.tbY1 = new System.Windows.Forms.TextBox();
            this.tbY2 = new System.Windows.Forms.TextBox();
            this.cbY4 = new System.Windows.Forms.ComboBox();
            this.cbY3 = new System.Windows.Forms.ComboBox();
            this.cbY2 = new System.Windows.Forms.ComboBox();
            this.cbY1 = new System.Windows.Forms.ComboBox();
            this.cbY = new System.Windows.Forms.ComboBox();
            this.lb6 = new System.Windows.Forms.Label();
            this.lb10 = new System.Windows.Forms.Label();
            this.lb9 = new System.Windows.Forms.Label();
            this.lb7 = new System.Windows.Forms.Label();
            this.lb8 = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.date2 = new System.Windows.Forms.DateTimePicker();
            this.lb12 = new System.Windows.Forms.Label();
            this.date1 = new System.Windows.Forms.DateTimePicker();
            this.cbD = new System.Windows.Forms.ComboBox();
            this.lb11 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chbTime = new System.Windows.Forms.CheckBox();
            this.pnlLogicLeft = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.dgvLogic = new System.Windows.Forms.DataGridView();
            this.clLogicEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLogicRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAutomationNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsLogic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel21 = new System.Windows.Forms.Panel();
            this.button10 = new System.Windows.Forms.Button();
            this.btnAddLogic = new System.Windows.Forms.Button();
            this.btnLogic2 = new System.Windows.Forms.Button();
            this.btnLogic1 = new System.Windows.Forms.Button();
            this.pnlDiagram = new System.Windows.Forms.Panel();
            this.tabSecurity = new System.Windows.Forms.TabPage();
            this.PSecurity2 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.plsilentoutput = new System.Windows.Forms.Panel();
            this.tabSecurityOutputPage = new System.Windows.Forms.TabControl();
            this.tabSecurityStart_output = new System.Windows.Forms.TabPage();
            this.dgvStartOutput = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsDeleteOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteOutputTsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.plsilentintput = new System.Windows.Forms.Panel();
            this.tabSecurityInputPage = new System.Windows.Forms.TabControl();
            this.tabSecurityInput = new System.Windows.Forms.TabPage();
            this.dgvInput = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSecurityInputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clByPass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsDeleteInput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteInputTsmi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PSecurity1 = new System.Windows.Forms.Panel();
            this.plAreaList = new System.Windows.Forms.Panel();
            this.dgvSecurityList = new System.Windows.Forms.DataGridView();
            this.clSecuritySid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSecurityType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsSecurity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnDeleteSecurity = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.P1Title = new System.Windows.Forms.Panel();
            this.btnAddArea = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabDriver = new System.Windows.Forms.TabPage();
            this.gbDriverManager = new System.Windows.Forms.GroupBox();
            this.PDriversManager2 = new System.Windows.Forms.Panel();
            this.dgvDrivers = new System.Windows.Forms.DataGridView();
            this.clEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clDriverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnviromentEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVersionGw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVersionLocal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cliDriver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDriversFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsDgvDrivers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUninstallDriver = new System.Windows.Forms.ToolStripMenuItem();
            this.setAirCircuitBreakerAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadTuyaLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadDriverOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plButton = new System.Windows.Forms.Panel();
            this.btnGetDriverLicenseFromIot = new System.Windows.Forms.Button();
            this.btnOTA = new System.Windows.Forms.Button();
            this.btnUploadTuya = new System.Windows.Forms.Button();
            this.btnUploadZiP = new System.Windows.Forms.Button();
            this.btnRefreshDriverList = new System.Windows.Forms.Button();
            this.btnCreatDriverCode = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvSlave = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOta = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel18 = new System.Windows.Forms.Panel();
            this.button22 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.cmsTest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmBind = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnbind = new System.Windows.Forms.ToolStripMenuItem();
            this.cbLogicInputDataType = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cbLogicInputValue = new System.Windows.Forms.ComboBox();
            this.cbLogicInputType = new System.Windows.Forms.ComboBox();
            this.lbLogicInputSid = new System.Windows.Forms.Label();
            this.tabGW = new System.Windows.Forms.TabControl();
            this.tabBus = new System.Windows.Forms.TabPage();
            this.pnOnline = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.tvDevices = new System.Windows.Forms.TreeView();
            this.P9 = new System.Windows.Forms.Panel();
            this.P9Item2 = new System.Windows.Forms.Panel();
            this.P9Item1 = new System.Windows.Forms.Panel();
            this.tabKnx = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExportJSONs = new System.Windows.Forms.Button();
            this.pnKnx = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbKnxMachineID = new System.Windows.Forms.TextBox();
            this.tbKnxDeviceName = new System.Windows.Forms.TextBox();
            this.pnMeter = new System.Windows.Forms.Panel();
            this.lbMeterOn = new System.Windows.Forms.Label();
            this.lbAllStatus = new System.Windows.Forms.Label();
            this.lbView = new System.Windows.Forms.Label();
            this.lbFactor = new System.Windows.Forms.Label();
            this.pnLight = new System.Windows.Forms.Panel();
            this.cbdataType2 = new System.Windows.Forms.ComboBox();
            this.chbCurrent = new System.Windows.Forms.CheckBox();
            this.lbCurrent = new System.Windows.Forms.Label();
            this.lbRunTime = new System.Windows.Forms.Label();
            this.chbModifyAll = new System.Windows.Forms.CheckBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.numMult = new System.Windows.Forms.NumericUpDown();
            this.lbSum = new System.Windows.Forms.Label();
            this.lbFeedback = new System.Windows.Forms.Label();
            this.lbControl = new System.Windows.Forms.Label();
            this.btnAddDevices = new System.Windows.Forms.Button();
            this.lbBigType = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.cbdataType = new System.Windows.Forms.ComboBox();
            this.chbHeartBeat = new System.Windows.Forms.CheckBox();
            this.btnEIB = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.btnExportJSON = new System.Windows.Forms.Button();
            this.btnStatistical = new System.Windows.Forms.Button();
            this.tabGWDevices = new System.Windows.Forms.TabPage();
            this.tvGWDevices = new System.Windows.Forms.TreeView();
            this.pnlOutputInfo3 = new System.Windows.Forms.Panel();
            this.lbSidName = new System.Windows.Forms.Label();
            this.chkbBypass = new System.Windows.Forms.CheckBox();
            this.lbSceneTargetDelayTimes = new System.Windows.Forms.Label();
            this.tbSceneDelay = new System.Windows.Forms.TextBox();
            this.lbSceneTargetDelayTime = new System.Windows.Forms.Label();
            this.btnSceneTargetSure = new System.Windows.Forms.Button();
            this.cbComparisonOperator = new System.Windows.Forms.ComboBox();
            this.btnAddNewOutput = new System.Windows.Forms.Button();
            this.btnAddnewInput = new System.Windows.Forms.Button();
            this.tabGWScenes = new System.Windows.Forms.TabPage();
            this.tvGWScenes = new System.Windows.Forms.TreeView();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button13 = new System.Windows.Forms.Button();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tabGWLogics = new System.Windows.Forms.TabPage();
            this.tvGWLogics = new System.Windows.Forms.TreeView();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button11 = new System.Windows.Forms.Button();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRef4 = new System.Windows.Forms.Button();
            this.btnSave4 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.tbBasic.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).BeginInit();
            this.cmsDevices.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnDevice.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabArea.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tabDevices.SuspendLayout();
            this.cmsImportDevices.SuspendLayout();
            this.panel17.SuspendLayout();
            this.cmsAdd.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbWifiSetting.SuspendLayout();
            this.PnlLocation.SuspendLayout();
            this.gbAi.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.gbMac.SuspendLayout();
            this.PnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).BeginInit();
            this.grpSetup.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img)).BeginInit();
            this.pnlNet.SuspendLayout();
            this.panel12.SuspendLayout();
            this.pnlDNS.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel13.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tabScenes.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSceneTargets)).BeginInit();
            this.cmsDeleteSceneTarget.SuspendLayout();
            this.pnlSceneLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).BeginInit();
            this.cmsScene.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabLogic.SuspendLayout();
            this.panel24.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.pnlOutInfo2.SuspendLayout();
            this.pnlOutpuInfo4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogicOutput)).BeginInit();
            this.cmsLogics.SuspendLayout();
            this.pnlInput3.SuspendLayout();
            this.gbCycle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCycle)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnNotify.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpInput.SuspendLayout();
            this.pnlInput2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogicInput)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.panel27.SuspendLayout();
            this.plYearMonthDay.SuspendLayout();
            this.plTimeHourMinuteSecond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSun2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSun1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour1)).BeginInit();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P1.SuspendLayout();
            this.pnlLogicLeft.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).BeginInit();
            this.cmsLogic.SuspendLayout();
            this.panel21.SuspendLayout();
            this.tabSecurity.SuspendLayout();
            this.PSecurity2.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel22.SuspendLayout();
            this.plsilentoutput.SuspendLayout();
            this.tabSecurityOutputPage.SuspendLayout();
            this.tabSecurityStart_output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStartOutput)).BeginInit();
            this.cmsDeleteOutput.SuspendLayout();
            this.plsilentintput.SuspendLayout();
            this.tabSecurityInputPage.SuspendLayout();
            this.tabSecurityInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInput)).BeginInit();
            this.cmsDeleteInput.SuspendLayout();
            this.PSecurity1.SuspendLayout();
            this.plAreaList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityList)).BeginInit();
            this.cmsSecurity.SuspendLayout();
            this.panel11.SuspendLayout();
            this.P1Title.SuspendLayout();
            this.tabDriver.SuspendLayout();
            this.gbDriverManager.SuspendLayout();
            this.PDriversManager2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).BeginInit();
            this.cmsDgvDrivers.SuspendLayout();
            this.plButton.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlave)).BeginInit();
            this.cmsTest.SuspendLayout();
            this.tabGW.SuspendLayout();
            this.tabBus.SuspendLayout();
            this.pnOnline.SuspendLayout();
            this.P10.SuspendLayout();
            this.P9.SuspendLayout();
            this.tabKnx.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnKnx.SuspendLayout();
            this.pnMeter.SuspendLayout();
            this.pnLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMult)).BeginInit();
            this.tabGWDevices.SuspendLayout();
            this.pnlOutputInfo3.SuspendLayout();
            this.tabGWScenes.SuspendLayout();
            this.panel28.SuspendLayout();
            this.tabGWLogics.SuspendLayout();
            this.panel29.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbBasic
            // 
            this.tbBasic.Controls.Add(this.panel2);
            this.tbBasic.Controls.Add(this.pnDevice);
            this.tbBasic.Location = new System.Drawing.Point(4, 24);
            this.tbBasic.Margin = new System.Windows.Forms.Padding(2);
            this.tbBasic.Name = "tbBasic";
            this.tbBasic.Padding = new System.Windows.Forms.Padding(2);
            this.tbBasic.Size = new System.Drawing.Size(1191, 812);
            this.tbBasic.TabIndex = 2;
            this.tbBasic.Text = "Basic information";
            this.tbBasic.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.tbSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(344, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(845, 808);
            this.panel2.TabIndex = 553;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(845, 808);
            this.panel6.TabIndex = 12;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgvDevices);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(845, 808);
            this.panel7.TabIndex = 6;
            // 
            // dgvDevices
            // 
            this.dgvDevices.AllowUserToAddRows = false;
            this.dgvDevices.AllowUserToDeleteRows = false;
            this.dgvDevices.AllowUserToResizeColumns = false;
            this.dgvDevices.AllowUserToResizeRows = false;
            this.dgvDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDevices.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevices.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clID,
            this.remark,
            this.subnetID,
            this.deviceID,
            this.channelID,
            this.clManufacturer,
            this.clCommunicationMethod,
            this.largeType,
            this.smallType,
            this.groupAddress,
            this.readAddress,
            this.clCreationTime,
            this.clOidOrSid,
            this.chkbTest,
            this.clAreano,
            this.clIcon});
            this.dgvDevices.ContextMenuStrip = this.cmsDevices;
            this.dgvDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDevices.Location = new System.Drawing.Point(0, 39);
            this.dgvDevices.Name = "dgvDevices";
            this.dgvDevices.RowHeadersVisible = false;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvDevices.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvDevices.RowTemplate.Height = 23;
            this.dgvDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevices.Size = new System.Drawing.Size(845, 769);
            this.dgvDevices.TabIndex = 3;
            this.dgvDevices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevices_CellClick);
            this.dgvDevices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevices_CellDoubleClick);
            this.dgvDevices.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDevices_CellMouseClick);
            this.dgvDevices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevices_CellValueChanged);
            this.dgvDevices.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDevices_CurrentCellDirtyStateChanged);
            // 
            // clID
            // 
            this.clID.FillWeight = 5F;
            this.clID.HeaderText = "ID";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // remark
            // 
            this.remark.FillWeight = 20F;
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // subnetID
            // 
            this.subnetID.FillWeight = 20F;
            this.subnetID.HeaderText = "子网ID";
            this.subnetID.Name = "subnetID";
            this.subnetID.ReadOnly = true;
            this.subnetID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deviceID
            // 
            this.deviceID.FillWeight = 20F;
            this.deviceID.HeaderText = "设备ID";
            this.deviceID.Name = "deviceID";
            this.deviceID.ReadOnly = true;
            this.deviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // channelID
            // 
            this.channelID.FillWeight = 20F;
            this.channelID.HeaderText = "回路号";
            this.channelID.Name = "channelID";
            this.channelID.ReadOnly = true;
            this.channelID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clManufacturer
            // 
            this.clManufacturer.FillWeight = 20F;
            this.clManufacturer.HeaderText = "厂商";
            this.clManufacturer.Items.AddRange(new object[] {
            "RENVETO",
            "KNX"});
            this.clManufacturer.Name = "clManufacturer";
            this.clManufacturer.ReadOnly = true;
            this.clManufacturer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clManufacturer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clManufacturer.Visible = false;
            // 
            // clCommunicationMethod
            // 
            this.clCommunicationMethod.FillWeight = 20F;
            this.clCommunicationMethod.HeaderText = "通讯方式";
            this.clCommunicationMethod.Items.AddRange(new object[] {
            "RENVETO Bus",
            "Zigbee",
            "KNX",
            "Z-Wave"});
            this.clCommunicationMethod.Name = "clCommunicationMethod";
            this.clCommunicationMethod.ReadOnly = true;
            this.clCommunicationMethod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clCommunicationMethod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clCommunicationMethod.Visible = false;
            // 
            // largeType
            // 
            this.largeType.FillWeight = 20F;
            this.largeType.HeaderText = "大类别";
            this.largeType.Name = "largeType";
            this.largeType.ReadOnly = true;
            this.largeType.Visible = false;
            // 
            // smallType
            // 
            this.smallType.FillWeight = 20F;
            this.smallType.HeaderText = "小类别";
            this.smallType.Name = "smallType";
            this.smallType.ReadOnly = true;
            this.smallType.Visible = false;
            // 
            // groupAddress
            // 
            this.groupAddress.FillWeight = 20F;
            this.groupAddress.HeaderText = "组地址";
            this.groupAddress.Name = "groupAddress";
            this.groupAddress.ReadOnly = true;
            this.groupAddress.Visible = false;
            // 
            // readAddress
            // 
            this.readAddress.FillWeight = 20F;
            this.readAddress.HeaderText = "反馈地址";
            this.readAddress.Name = "readAddress";
            this.readAddress.ReadOnly = true;
            this.readAddress.Visible = false;
            // 
            // clCreationTime
            // 
            this.clCreationTime.FillWeight = 20F;
            this.clCreationTime.HeaderText = "创建时间";
            this.clCreationTime.Name = "clCreationTime";
            this.clCreationTime.ReadOnly = true;
            this.clCreationTime.Visible = false;
            // 
            // clOidOrSid
            // 
            this.clOidOrSid.FillWeight = 20F;
            this.clOidOrSid.HeaderText = "Sid";
            this.clOidOrSid.Name = "clOidOrSid";
            this.clOidOrSid.ReadOnly = true;
            this.clOidOrSid.Visible = false;
            // 
            // chkbTest
            // 
            this.chkbTest.HeaderText = "Test";
            this.chkbTest.Name = "chkbTest";
            this.chkbTest.Visible = false;
            // 
            // clAreano
            // 
            this.clAreano.FillWeight = 20F;
            this.clAreano.HeaderText = "Current Area";
            this.clAreano.Name = "clAreano";
            this.clAreano.ReadOnly = true;
            this.clAreano.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAreano.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAreano.Visible = false;
            // 
            // clIcon
            // 
            this.clIcon.FillWeight = 20F;
            this.clIcon.HeaderText = "图标";
            this.clIcon.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.clIcon.Name = "clIcon";
            this.clIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clIcon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clIcon.Visible = false;
            // 
            // cmsDevices
            // 
            this.cmsDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.tsmiDeleteAllOid,
            this.importRemarkToolStripMenuItem,
            this.toolStripMenuItem11,
            this.sWillSetRoomTypeToolStripMenuItem,
            this.sCurrentRoomTypeToolStripMenuItem,
            this.toolStripMenuItem12,
            this.selectAreaToolStripMenuItem,
            this.toolStripMenuItem13,
            this.readStatusToolStripMenuItem,
            this.tsmiCurrentRelayType,
            this.tsmiRelayTypeWillChange});
            this.cmsDevices.Name = "contextMenuStrip1";
            this.cmsDevices.Size = new System.Drawing.Size(181, 264);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Text = "Delete select area";
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiDeleteAllOid
            // 
            this.tsmiDeleteAllOid.Name = "tsmiDeleteAllOid";
            this.tsmiDeleteAllOid.Size = new System.Drawing.Size(180, 22);
            this.tsmiDeleteAllOid.Text = "Delete all";
            this.tsmiDeleteAllOid.Visible = false;
            this.tsmiDeleteAllOid.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // importRemarkToolStripMenuItem
            // 
            this.importRemarkToolStripMenuItem.Name = "importRemarkToolStripMenuItem";
            this.importRemarkToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importRemarkToolStripMenuItem.Text = "Import Remark";
            this.importRemarkToolStripMenuItem.Visible = false;
            this.importRemarkToolStripMenuItem.Click += new System.EventHandler(this.importRemarkToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem11.Text = "Change Type";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // sWillSetRoomTypeToolStripMenuItem
            // 
            this.sWillSetRoomTypeToolStripMenuItem.Name = "sWillSetRoomTypeToolStripMenuItem";
            this.sWillSetRoomTypeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sWillSetRoomTypeToolStripMenuItem.Text = "AI+ House";
            this.sWillSetRoomTypeToolStripMenuItem.Click += new System.EventHandler(this.sWillSetRoomTypeToolStripMenuItem_Click);
            // 
            // sCurrentRoomTypeToolStripMenuItem
            // 
            this.sCurrentRoomTypeToolStripMenuItem.Name = "sCurrentRoomTypeToolStripMenuItem";
            this.sCurrentRoomTypeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sCurrentRoomTypeToolStripMenuItem.Text = "Current Type:";
            this.sCurrentRoomTypeToolStripMenuItem.Click += new System.EventHandler(this.sCurrentRoomTypeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(177, 6);
            // 
            // selectAreaToolStripMenuItem
            // 
            this.selectAreaToolStripMenuItem.Name = "selectAreaToolStripMenuItem";
            this.selectAreaToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectAreaToolStripMenuItem.Text = "Choose zone";
            this.selectAreaToolStripMenuItem.Click += new System.EventHandler(this.selectAreaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(177, 6);
            this.toolStripMenuItem13.Visible = false;
            // 
            // readStatusToolStripMenuItem
            // 
            this.readStatusToolStripMenuItem.Name = "readStatusToolStripMenuItem";
            this.readStatusToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.readStatusToolStripMenuItem.Text = "Read Status";
            this.readStatusToolStripMenuItem.Visible = false;
            this.readStatusToolStripMenuItem.Click += new System.EventHandler(this.readStatusToolStripMenuItem_Click);
            // 
            // tsmiCurrentRelayType
            // 
            this.tsmiCurrentRelayType.Name = "tsmiCurrentRelayType";
            this.tsmiCurrentRelayType.Size = new System.Drawing.Size(180, 22);
            this.tsmiCurrentRelayType.Text = "Current type:";
            this.tsmiCurrentRelayType.Visible = false;
            // 
            // tsmiRelayTypeWillChange
            // 
            this.tsmiRelayTypeWillChange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.普通继电器ToolStripMenuItem,
            this.electricalSocketToolStripMenuItem,
            this.dimmerToolStripMenuItem});
            this.tsmiRelayTypeWillChange.Name = "tsmiRelayTypeWillChange";
            this.tsmiRelayTypeWillChange.Size = new System.Drawing.Size(180, 22);
            this.tsmiRelayTypeWillChange.Text = "Change Type";
            this.tsmiRelayTypeWillChange.Visible = false;
            // 
            // 普通继电器ToolStripMenuItem
            // 
            this.普通继电器ToolStripMenuItem.Name = "普通继电器ToolStripMenuItem";
            this.普通继电器ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.普通继电器ToolStripMenuItem.Text = "Ordinary relay";
            this.普通继电器ToolStripMenuItem.Click += new System.EventHandler(this.普通继电器ToolStripMenuItem_Click);
            // 
            // electricalSocketToolStripMenuItem
            // 
            this.electricalSocketToolStripMenuItem.Name = "electricalSocketToolStripMenuItem";
            this.electricalSocketToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.electricalSocketToolStripMenuItem.Text = "Electrical socket";
            this.electricalSocketToolStripMenuItem.Click += new System.EventHandler(this.electricalSocketToolStripMenuItem_Click);
            // 
            // dimmerToolStripMenuItem
            // 
            this.dimmerToolStripMenuItem.Name = "dimmerToolStripMenuItem";
            this.dimmerToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.dimmerToolStripMenuItem.Text = "Dimmer";
            this.dimmerToolStripMenuItem.Click += new System.EventHandler(this.dimmerToolStripMenuItem_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnReadAttr);
            this.panel9.Controls.Add(this.cbWillSetValue);
            this.panel9.Controls.Add(this.btnTest);
            this.panel9.Controls.Add(this.cbTestValue);
            this.panel9.Controls.Add(this.cbTestType);
            this.panel9.Controls.Add(this.lbTestSid);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(845, 39);
            this.panel9.TabIndex = 7;
            this.panel9.Visible = false;
            // 
            // btnReadAttr
            // 
            this.btnReadAttr.Location = new System.Drawing.Point(538, 9);
            this.btnReadAttr.Name = "btnReadAttr";
            this.btnReadAttr.Size = new System.Drawing.Size(76, 23);
            this.btnReadAttr.TabIndex = 13;
            this.btnReadAttr.Text = "Read";
            this.btnReadAttr.UseVisualStyleBackColor = true;
            this.btnReadAttr.Visible = false;
            this.btnReadAttr.Click += new System.EventHandler(this.btnReadAttr_Click);
            // 
            // cbWillSetValue
            // 
            this.cbWillSetValue.FormattingEnabled = true;
            this.cbWillSetValue.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbWillSetValue.Location = new System.Drawing.Point(217, 10);
            this.cbWillSetValue.Name = "cbWillSetValue";
            this.cbWillSetValue.Size = new System.Drawing.Size(99, 23);
            this.cbWillSetValue.TabIndex = 12;
            this.cbWillSetValue.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(439, 9);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(76, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cbTestValue
            // 
            this.cbTestValue.FormattingEnabled = true;
            this.cbTestValue.Location = new System.Drawing.Point(112, 10);
            this.cbTestValue.Name = "cbTestValue";
            this.cbTestValue.Size = new System.Drawing.Size(99, 23);
            this.cbTestValue.TabIndex = 6;
            this.cbTestValue.SelectedIndexChanged += new System.EventHandler(this.cbTestValue_SelectedIndexChanged);
            // 
            // cbTestType
            // 
            this.cbTestType.FormattingEnabled = true;
            this.cbTestType.Location = new System.Drawing.Point(7, 10);
            this.cbTestType.Name = "cbTestType";
            this.cbTestType.Size = new System.Drawing.Size(99, 23);
            this.cbTestType.TabIndex = 5;
            this.cbTestType.SelectedIndexChanged += new System.EventHandler(this.cbTestType_SelectedIndexChanged);
            // 
            // lbTestSid
            // 
            this.lbTestSid.AutoSize = true;
            this.lbTestSid.Location = new System.Drawing.Point(3, 13);
            this.lbTestSid.Name = "lbTestSid";
            this.lbTestSid.Size = new System.Drawing.Size(24, 17);
            this.lbTestSid.TabIndex = 4;
            this.lbTestSid.Text = "Sid";
            this.lbTestSid.Visible = false;
            // 
            // tbSearch
            // 
            this.tbSearch.BackColor = System.Drawing.SystemColors.Menu;
            this.tbSearch.Location = new System.Drawing.Point(408, 6);
            this.tbSearch.Margin = new System.Windows.Forms.Padding(2);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(62, 24);
            this.tbSearch.TabIndex = 9;
            this.tbSearch.Visible = false;
            // 
            // pnDevice
            // 
            this.pnDevice.Controls.Add(this.tabControl2);
            this.pnDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDevice.Location = new System.Drawing.Point(2, 2);
            this.pnDevice.Margin = new System.Windows.Forms.Padding(2);
            this.pnDevice.Name = "pnDevice";
            this.pnDevice.Size = new System.Drawing.Size(342, 808);
            this.pnDevice.TabIndex = 551;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabArea);
            this.tabControl2.Controls.Add(this.tabDevices);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(342, 808);
            this.tabControl2.TabIndex = 54;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabArea
            // 
            this.tabArea.Controls.Add(this.tvSpace);
            this.tabArea.Controls.Add(this.panel16);
            this.tabArea.Location = new System.Drawing.Point(4, 24);
            this.tabArea.Name = "tabArea";
            this.tabArea.Padding = new System.Windows.Forms.Padding(3);
            this.tabArea.Size = new System.Drawing.Size(334, 780);
            this.tabArea.TabIndex = 1;
            this.tabArea.Text = "Area";
            this.tabArea.UseVisualStyleBackColor = true;
            // 
            // tvSpace
            // 
            this.tvSpace.BackColor = System.Drawing.Color.AliceBlue;
            this.tvSpace.ContextMenuStrip = this.cmsDevices;
            this.tvSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSpace.HideSelection = false;
            this.tvSpace.LabelEdit = true;
            this.tvSpace.Location = new System.Drawing.Point(3, 3);
            this.tvSpace.Name = "tvSpace";
            this.tvSpace.Size = new System.Drawing.Size(328, 674);
            this.tvSpace.TabIndex = 53;
            this.tvSpace.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvSpace_AfterLabelEdit);
            this.tvSpace.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvSpace_NodeMouseDoubleClick);
            this.tvSpace.Click += new System.EventHandler(this.tvSpace_Click);
            this.tvSpace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvSpace_MouseDown);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnAddZone);
            this.panel16.Controls.Add(this.btnDeleteZone);
            this.panel16.Controls.Add(this.btnAddParamName);
            this.panel16.Controls.Add(this.btnSpace);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(3, 677);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(328, 100);
            this.panel16.TabIndex = 54;
            // 
            // btnAddZone
            // 
            this.btnAddZone.Location = new System.Drawing.Point(114, 52);
            this.btnAddZone.Name = "btnAddZone";
            this.btnAddZone.Size = new System.Drawing.Size(100, 30);
            this.btnAddZone.TabIndex = 25;
            this.btnAddZone.Text = "Add zone";
            this.btnAddZone.UseVisualStyleBackColor = true;
            this.btnAddZone.Click += new System.EventHandler(this.btnAddZone_Click);
            // 
            // btnDeleteZone
            // 
            this.btnDeleteZone.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnDeleteZone.ForeColor = System.Drawing.Color.White;
            this.btnDeleteZone.Location = new System.Drawing.Point(220, 52);
            this.btnDeleteZone.Name = "btnDeleteZone";
            this.btnDeleteZone.Size = new System.Drawing.Size(100, 30);
            this.btnDeleteZone.TabIndex = 27;
            this.btnDeleteZone.Text = "Upload area";
            this.btnDeleteZone.UseVisualStyleBackColor = false;
            this.btnDeleteZone.Click += new System.EventHandler(this.btnDeleteZone_Click);
            // 
            // btnAddParamName
            // 
            this.btnAddParamName.Location = new System.Drawing.Point(8, 52);
            this.btnAddParamName.Name = "btnAddParamName";
            this.btnAddParamName.Size = new System.Drawing.Size(100, 30);
            this.btnAddParamName.TabIndex = 38;
            this.btnAddParamName.Text = "New project";
            this.btnAddParamName.UseVisualStyleBackColor = true;
            this.btnAddParamName.Click += new System.EventHandler(this.btnAddParamName_Click);
            // 
            // btnSpace
            // 
            this.btnSpace.Location = new System.Drawing.Point(8, 18);
            this.btnSpace.Name = "btnSpace";
            this.btnSpace.Size = new System.Drawing.Size(312, 28);
            this.btnSpace.TabIndex = 317;
            this.btnSpace.Text = "Read area information";
            this.btnSpace.UseVisualStyleBackColor = true;
            this.btnSpace.Click += new System.EventHandler(this.btnSpace_Click);
            // 
            // tabDevices
            // 
            this.tabDevices.Controls.Add(this.tvOidAndSid);
            this.tabDevices.Controls.Add(this.panel17);
            this.tabDevices.Location = new System.Drawing.Point(4, 24);
            this.tabDevices.Name = "tabDevices";
            this.tabDevices.Padding = new System.Windows.Forms.Padding(3);
            this.tabDevices.Size = new System.Drawing.Size(334, 780);
            this.tabDevices.TabIndex = 0;
            this.tabDevices.Text = "Devices";
            this.tabDevices.UseVisualStyleBackColor = true;
            // 
            // tvOidAndSid
            // 
            this.tvOidAndSid.ContextMenuStrip = this.cmsImportDevices;
            this.tvOidAndSid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOidAndSid.HideSelection = false;
            this.tvOidAndSid.Location = new System.Drawing.Point(3, 3);
            this.tvOidAndSid.Name = "tvOidAndSid";
            treeNode1.Name = "nodeOid";
            treeNode1.Text = "Devices(Oid)";
            treeNode2.Name = "ndSid";
            treeNode2.Text = "Functions(Sid)";
            this.tvOidAndSid.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tvOidAndSid.Size = new System.Drawing.Size(328, 670);
            this.tvOidAndSid.TabIndex = 1;
            this.tvOidAndSid.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOidAndSid_AfterSelect);
            this.tvOidAndSid.Click += new System.EventHandler(this.tvOidAndSid_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
