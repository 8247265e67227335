/*
 * Declares the fields of a Windows Forms window that holds a GateWay reference, a public
 * UserSpkBasicControl slot and a list of GateWay.FuncObj items. It also declares a large set of
 * controls: tab pages, tree views, data grids with typed columns, context menus, and custom
 * controls such as EIBGroupAddress, IPAddressNew, TimeText and BottomPanel. Only the list gets a
 * value at construction; every other field is null until assigned, so control access must come
 * after the form has been initialized. The class also binds the wininet InternetGetConnectedState
 * function, which lets it ask Windows whether a network connection is present.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// Explicitly set to null, which is also the default for a reference field. Any member that
        /// calls into the gateway needs an instance assigned first, or it throws
        /// NullReferenceException.
        /// </summary>
        private GateWay myGateway = null;

        /// <summary>
        /// Public and not readonly, so code outside the form can read or replace the control held
        /// here. It starts null and stays null until something assigns it.
        /// </summary>
        public UserSpkBasicControl tmpUserSpkBasicControl = null;

        /// <summary>
        /// FuncObj is a type nested in GateWay. The list is created together with the form, so it
        /// is empty rather than null before anything is added. The field is not readonly, so code
        /// inside the class may still swap in another list; anyone caching a reference to it should
        /// allow for that.
        /// </summary>
        private List<GateWay.FuncObj> mySceneTargetsObjs = new List<GateWay.FuncObj>();

        /// <summary>
        /// The control fields from here on have no initializers, so each is null until the form
        /// assigns it. Touching one before that throws NullReferenceException.
        /// </summary>
        private TabPage tbBasic;
        /// <summary>
        /// A TabControl shows only its selected TabPage at a time. Controls on hidden pages still
        /// exist and keep their values, so reading them does not depend on which tab is visible.
        /// </summary>
        private TabControl tabControl1;
        private Panel pnDevice;
        private Panel panel2;
        private Panel panel6;
        /// <summary>
        /// TextBox.Text returns an empty string rather than null when nothing is entered, so reads
        /// need no null check, only an emptiness check.
        /// </summary>
        private TextBox tbSearch;
        private TreeView tvOidAndSid;
        /// <summary>
        /// A ContextMenuStrip appears only when it is attached to a control's ContextMenuStrip
        /// property or shown explicitly. Its commands, such as tsmAdd, raise Click on the
        /// ToolStripMenuItem, not on the strip.
        /// </summary>
        private ContextMenuStrip cmsAdd;
        private ToolStripMenuItem tsmAdd;
        private ContextMenuStrip cmsDevices;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// Despite the menu-item style of its name, this field is a ToolStripSeparator, which only
        /// draws a dividing line and carries no command. The same holds for the other separator
        /// fields below.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmiDeleteAllOid;
        private Button btnAddZone;
        private Button btnAddParamName;
        private Button btnDeleteZone;
        private TreeView tvSpace;
        private TabControl tabControl2;
        private TabPage tabDevices;
        private TabPage tabArea;
        private Button btnUpLoadDevices;
        private TabPage tabLogic;
        private TabPage tabSecurity;
        private Panel PSecurity2;
        private Panel PSecurity1;
        private Panel plAreaList;
        private Panel P1Title;
        private Button btnAddArea;
        private Label lblTitle;
        private TabPage tabDriver;
        private GroupBox gbDriverManager;
        private Button btnGetDeviceFromGateWay;
        private TabControl tabGW;
        private TabPage tabBus;
        private Panel pnOnline;
        /// <summary>
        /// Unlike its neighbouring panels, P10 is public, so other classes can reach it and add or
        /// remove child controls directly.
        /// </summary>
        public Panel P10;
        /// <summary>
        /// TreeView.SelectedNode is null when no node is selected. Nodes.Find searches by each
        /// node's Name key, not by its displayed Text, so lookups depend on how nodes were keyed
        /// when added.
        /// </summary>
        private TreeView tvDevices;
        private Panel P9;
        private Panel P9Item2;
        private Panel P9Item1;
        private TabPage tabKnx;
        private Panel panel4;
        private Button btnExportJSONs;
        private Panel pnKnx;
        private EIBGroupAddress eibHeartBeat;
        private Panel pnMeter;
        private Label lbMeterOn;
        private Label lbAllStatus;
        private EIBGroupAddress eibAllStatus;
        private EIBGroupAddress eibMeterOn;
        private Label lbView;
        private Label lbFactor;
        private EIBGroupAddress eibFactor;
        private EIBGroupAddress eibView;
        private Panel pnLight;
        /// <summary>
        /// For this and the other ComboBox fields, SelectedItem is null and SelectedIndex is -1
        /// while nothing is chosen, so code reading a selection must handle that empty case.
        /// </summary>
        private ComboBox cbdataType2;
        private CheckBox chbCurrent;
        private Label lbCurrent;
        private Label lbRunTime;
        private EIBGroupAddress eibRunTime;
        private EIBGroupAddress eibCurrent;
        private CheckBox chbModifyAll;
        private Button btnModify;
        private EIBGroupAddress eibFeedback;
        private EIBGroupAddress eibControl;
        /// <summary>
        /// A NumericUpDown Value is a decimal bounded by Minimum and Maximum. Assigning a value
        /// outside that range throws ArgumentOutOfRangeException, so values from outside sources
        /// need clamping before they are set.
        /// </summary>
        private NumericUpDown numMult;
        private Label lbSum;
        private Label lbFeedback;
        private Label lbControl;
        private Label lbBigType;
        private ComboBox cbFunction;
        private ComboBox cbdataType;
        /// <summary>
        /// With ThreeState off, Checked fully describes this CheckBox. With ThreeState on,
        /// CheckState can also be Indeterminate, and Checked then reports true as well.
        /// </summary>
        private CheckBox chbHeartBeat;
        private Button btnEIB;
        private Button btnExportExcel;
        private Button btnExportJSON;
        private Button btnStatistical;
        private TabPage tabGWDevices;
        private TreeView tvGWDevices;
        private TextBox tbKnxDeviceName;
        private TextBox tbKnxMachineID;
        /// <summary>
        /// DataGridView cell values are plain objects that can be null for empty or new rows. A row
        /// index of -1 in cell events means the header row, so handlers should test both before
        /// converting.
        /// </summary>
        private DataGridView dgvDevices;
        private Panel panel7;
        private Panel panel11;
        private Button button6;
        private Button button8;
        private Label label10;
        private Label label9;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem tsmiDeleteInputSid;
        private ContextMenuStrip cmsLogics;
        private ToolStripMenuItem tsmiDeleteOutputSid;
        private TabPage tabPage1;
        private IPAddressNew DNS2;
        private IPAddressNew DNS1;
        private ComboBox cbGateWayList;
        private Label lblGWip;
        private Button btncnn;
        private Button btnbreak;
        private IPAddressNew MaskIP;
        private IPAddressNew txtSwRoutIP;
        private IPAddressNew txtSwiIP;
        private GroupBox grpSetup;
        private Label lbUser;
        private TextBox tbProject;
        private Label lbProject;
        private TextBox tbGroup;
        private Label lbGroup;
        private Label lbType;
        private Label lbhint;
        private PictureBox img;
        private RichTextBox URL;
        private ComboBox cbTypeOnlyWithLocalAndMQTT;
        private ComboBox cbGatewayType;
        private Label label4;
        private TextBox tbUserAccount;
        private Label label7;
        private ComboBox cbEncodeType;
        private CheckBox ckbDataEncode;
        private TabPage tabScenes;
        private Panel pnlSceneLeft;
        private DataGridView dgvScenes;
        private ComboBox cbSceneValueTest;
        private Button btnTestScene;
        private Label label8;
        private ComboBox cbSceneGroupID;
        private Panel panel9;
        private ComboBox cbWillSetValue;
        private Button btnTest;
        private ComboBox cbTestValue;
        private ComboBox cbTestType;
        private Label lbTestSid;
        private Panel panel8;
        private Panel panel10;
        private Button button4;
        private Button btnUploadScene;
        private Button btnCreatScene;
        private Button btnGetScene;
        private ToolStripMenuItem importRemarkToolStripMenuItem;
        private Button btnSpace;
        private IPAddressNew txtIP;
        private Panel pnlOutputInfo3;
        private Button btnAddNewOutput;
        private ComboBox cbLogicInputDataType;
        private Button button1;
        private ComboBox cbLogicInputValue;
        private ComboBox cbLogicInputType;
        private Label lbLogicInputSid;
        private Button btnAddnewInput;
        private ComboBox cbComparisonOperator;
        private Button btnSceneTargetSure;
        private Label lbSceneTargetDelayTimes;
        private TextBox tbSceneDelay;
        private Label lbSceneTargetDelayTime;
        private ContextMenuStrip cmsLogic;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip cmsScene;
        private ToolStripMenuItem toolStripMenuItem4;
        private Button button2;
        private Panel panel20;
        private Panel panel22;
        private Panel plsilentoutput;
        private ContextMenuStrip cmsDeleteOutput;
        private ToolStripMenuItem DeleteOutputTsmi;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip cmsDeleteInput;
        private ToolStripMenuItem DeleteInputTsmi;
        private ToolStripSeparator toolStripSeparator1;
        private CheckBox chkbBypass;
        private Button btnSynOidSid;
        private Button btnSynSence;
        private Button btnFindDevice;
        private CheckBox chkbUploadAIplus;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem testToolStripMenuItem;
        private ContextMenuStrip cmsDeleteSceneTarget;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem tasteToolStripMenuItem;
        /// <summary>
        /// A single ToolTip component can attach text to any number of controls through SetToolTip,
        /// so one field serves the whole form.
        /// </summary>
        private ToolTip toolTip1;
        private Label lbSidName;
        private ToolStripMenuItem changeToOnToolStripMenuItem;
        private ToolStripMenuItem changeToOffToolStripMenuItem;
        private ContextMenuStrip cmsImportDevices;
        private ToolStripMenuItem tsmiImport;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem importToolStripMenuItem;
        private ContextMenuStrip cmsSecurity;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator4;
        private GroupBox PnlTime;
        private Button btnSaveSysTime;
        private Button btnReadSysTime;
        /// <summary>
        /// Assigning a DateTimePicker Value outside its MinDate and MaxDate throws
        /// ArgumentOutOfRangeException. The value carries both date and time, so code wanting only
        /// one part must pick it out.
        /// </summary>
        private DateTimePicker DatePicker;
        private Label lbTimeHint;
        private Label lbWeek;
        private NumericUpDown numTime3;
        private Label label5;
        private NumericUpDown numTime2;
        private Label label19;
        private NumericUpDown numTime1;
        private Button btnPC;
        private Label lbTime;
        private Label lbDate;
        private GroupBox PnlLocation;
        private TextBox tbLatitude;
        private TextBox tbLongitude;
        private Label lbLongitude;
        private Label lbLatitude;
        private Button btnSaveLocation;
        private Button btnReadLocation;
        private Label label21;
        private TabPage tabGWScenes;
        private TabPage tabGWLogics;
        private TreeView tvGWScenes;
        private TreeView tvGWLogics;
        private Panel panel5;
        private Button btnWriteRemote;
        private Button btnReadRemote;
        private Panel pnlConnectState;
        private Panel panel28;
        private Label label22;
        private ComboBox comboBox2;
        private Button button13;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private Label label25;
        private Panel panel29;
        private Label label23;
        private ComboBox comboBox1;
        private Button button11;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Label label24;
        private Button btnReset;
        private TextBox tbGwName;
        private Label label26;
        private ContextMenuStrip cmsDgvDrivers;
        private ToolStripMenuItem tsmiUninstallDriver;
        private GroupBox gbMac;
        private Button btnModifyMac;
        private TextBox tbMac;
        private DataGridView dgvSecurityList;
        /// <summary>
        /// Cells in a DataGridViewTextBoxColumn are edited as text. If the column's ValueType is
        /// set, the entered string is parsed into that type, and a failed parse raises the grid's
        /// DataError event.
        /// </summary>
        private DataGridViewTextBoxColumn clSecuritySid;
        private DataGridViewTextBoxColumn clSecurityType;
        private DataGridViewTextBoxColumn clSecurityName;
        private Panel plsilentintput;
        private TabControl tabSecurityInputPage;
        private TabPage tabSecurityInput;
        private DataGridView dgvInput;
        /// <summary>
        /// Generically named columns like this one say nothing about their content. Identify them
        /// by their HeaderText or DataPropertyName where they are configured, not by the field
        /// name.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn clSecurityInputName;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn clByPass;
        private Label lbSelectHome;
        private ComboBox cbHomeInfos;
        private ComboBox cbServers;
        private Label lbServerEmq;
        private Button btnDeleteSecurity;
        private Panel panel24;
        private Panel pnlList;
        private GroupBox grpOutput;
        private Panel pnlOutInfo2;
        private Panel pnlOutpuInfo4;
        private DataGridView dgvLogicOutput;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn clLogicOutputName;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private ComboBox cbLogicOutputDataType;
        private Button button3;
        private ComboBox cbLogicOutputValue;
        private ComboBox cbLogicOutputType;
        private Label lbLogicOutputSid;
        private Panel pnlInput3;
        private TimeText outputDelay;
        private Label lbLogicDelay;
        private GroupBox groupBox2;
        private GroupBox grpInput;
        private Panel pnlInput2;
        private DataGridView dgvLogicInput;
        private DataGridViewTextBoxColumn cldgvLogicInput1;
        private DataGridViewTextBoxColumn clLogicInputName;
        private DataGridViewTextBoxColumn cldgvLogicInput2;
        private DataGridViewTextBoxColumn cldgvLogicInput3;
        private DataGridViewTextBoxColumn clComparator;
        private GroupBox grpTime;
        private Panel panel27;
        private Panel plYearMonthDay;
        private Panel plTimeHourMinuteSecond;
        private Label lbHint2;
        private NumericUpDown numSun2;
        private ComboBox cbSunrise;
        private Label label11;
        private NumericUpDown numSun1;
        private Label lb1;
        private Label lbTime3;
        private NumericUpDown numMin2;
        private NumericUpDown numHour2;
        private Label lbTime2;
        private Label lbTime1;
        private NumericUpDown numMin1;
        private NumericUpDown numHour1;
        private Panel P2;
        /// <summary>
        /// CheckedListBox exposes ticked entries through CheckedItems and CheckedIndices. Its
        /// ItemCheck event fires before the state changes, so a handler sees the new state only in
        /// the event arguments.
        /// </summary>
        private CheckedListBox chbList;
        private Panel P3;
        private Label lb4;
        private ComboBox cbM2;
        private Label lb3;
        private ComboBox cbM1;
        private ComboBox cbM;
        private Label lb2;
        private Panel P4;
        private TextBox tbY1;
        private TextBox tbY2;
        private ComboBox cbY4;
        private ComboBox cbY3;
        private ComboBox cbY2;
        private ComboBox cbY1;
        private ComboBox cbY;
        private Label lb6;
        private Label lb10;
        private Label lb9;
        private Label lb7;
        private Label lb8;
        private Panel P5;
        private DateTimePicker date2;
        private Label lb12;
        private DateTimePicker date1;
        private ComboBox cbD;
        private Label lb11;
        private Panel P1;
        private ComboBox cbType;
        private Button button5;
        private Label label1;
        private CheckBox chbTime;
        private Panel pnlLogicLeft;
        private Panel panel23;
        private DataGridView dgvLogic;
        private Panel panel21;
        private Button button10;
        private Button btnAddLogic;
        private Button btnLogic2;
        private Button btnLogic1;
        private Panel pnlDiagram;
        private GroupBox gbCycle;
        private DataGridView dgvCycle;
        private Panel pnNotify;
        private Button button9;
        private TextBox tbApp;
        private TextBox tbMail;
        private TextBox tbMessage;
        private Label label12;
        private CheckBox chbApp;
        private CheckBox chbMail;
        private CheckBox chbMessage;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private Panel panel1;
        /// <summary>
        /// RadioButtons with AutoCheck enabled clear one another only when they share the same
        /// parent container, so rbOr and rbAnd act as one choice only if they are placed together.
        /// </summary>
        private RadioButton rbOr;
        private RadioButton rbAnd;
        private Label label6;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem7;
        private ContextMenuStrip cmsTest;
        private ToolStripMenuItem tsmBind;
        private ToolStripMenuItem tsmUnbind;
        private Panel pnlNet;
        private Panel panel12;
        private Button button7;
        private Button btnRead;
        private Panel pnlDNS;
        private Label lbDns2;
        private Label lbDns1;
        private Panel panel15;
        private CheckBox chbAuto;
        private Label lbAuto;
        private Panel panel13;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel14;
        private TextBox txt6;
        private Label label2;
        private TextBox txt5;
        private Label lbMac4;
        private TextBox txt4;
        private Label lbMac3;
        private TextBox txt3;
        private Label lbMac2;
        private TextBox txt2;
        private Label lbMAC1;
        private TextBox txt1;
        private Label lbRouterIP;
        private Label lbMAC;
        private Label lbMask;
        private Label label3;
        private Button btnRestore;
        private Button btnBackup;
        private Label lbBackupRestoreTest;
        private Label lbBackupRestorePercent;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem selectAreaToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem readStatusToolStripMenuItem;
        private ToolStripMenuItem sCurrentRoomTypeToolStripMenuItem;
        private ToolStripMenuItem sWillSetRoomTypeToolStripMenuItem;
        private Label label13;
        private Panel panel16;
        private Panel panel17;
        private Label label14;
        private Panel pnlCloundState;
        private ToolStripMenuItem tsmiCurrentRelayType;
        private ToolStripMenuItem tsmiRelayTypeWillChange;
        private ToolStripMenuItem electricalSocketToolStripMenuItem;
        private Label label15;
        /// <summary>
        /// This identifier uses non-ASCII letters, which C# allows, so code referring to the menu
        /// item must use the name exactly as written.
        /// </summary>
        private ToolStripMenuItem 普通继电器ToolStripMenuItem;
        private DataGridView dgvSceneTargets;
        private DataGridViewTextBoxColumn clSceneTargetID;
        private DataGridViewTextBoxColumn clSceneTargetName;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn clSceneDelay;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private Button btnReadAttr;
        private Panel PDriversManager2;
        private DataGridView dgvDrivers;
        private Panel plButton;
        private Button btnUploadZiP;
        private Button btnRefreshDriverList;
        private Button btnCreatDriverCode;
        private TextBox textBox2;
        private TextBox textBox1;
        private Button btnRef4;
        private Button btnSave4;
        private Button button12;
        private Button button14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// This column is distinct from clTrueSceneID further down; both exist on the form, so code
        /// must pick the right one by field.
        /// </summary>
        private DataGridViewTextBoxColumn clSceneid;
        private DataGridViewTextBoxColumn clDelaySTime;
        /// <summary>
        /// A DataGridViewComboBoxColumn only accepts cell values found in its Items or data source.
        /// Loading any other value makes the grid raise DataError instead of showing the cell.
        /// </summary>
        private DataGridViewComboBoxColumn clGroupID;
        private DataGridViewTextBoxColumn clTrueSceneID;
        /// <summary>
        /// Check box column cells hold bool values, or null for a row that has never been set, so
        /// reads should not cast the value to bool directly.
        /// </summary>
        private DataGridViewCheckBoxColumn clLogicEnable;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn clLogicRemark;
        private DataGridViewTextBoxColumn clAutomationNo;
        private Button btnAddDevices;
        private Panel pnlSpeakerBasic;
        private ToolStripMenuItem toolStripMenuItem11;
        private Button btnGetDataFromCloud;
        private GroupBox gbAi;
        private Button btnSaveAIplusProjectId;
        private TextBox tbProjectId;
        private Label label16;
        private DataGridViewTextBoxColumn clID;
        private DataGridViewTextBoxColumn remark;
        private DataGridViewTextBoxColumn subnetID;
        private DataGridViewTextBoxColumn deviceID;
        private DataGridViewTextBoxColumn channelID;
        private DataGridViewComboBoxColumn clManufacturer;
        private DataGridViewComboBoxColumn clCommunicationMethod;
        private DataGridViewTextBoxColumn largeType;
        private DataGridViewTextBoxColumn smallType;
        private DataGridViewTextBoxColumn groupAddress;
        private DataGridViewTextBoxColumn readAddress;
        private DataGridViewTextBoxColumn clCreationTime;
        private DataGridViewTextBoxColumn clOidOrSid;
        private DataGridViewCheckBoxColumn chkbTest;
        private DataGridViewTextBoxColumn clAreano;
        /// <summary>
        /// DataGridViewImageColumn cells with a null value show the column's null image, which by
        /// default is an error glyph, unless DefaultCellStyle.NullValue is changed.
        /// </summary>
        private DataGridViewImageColumn clIcon;
        private Button btnLocation;
        private BottomPanel pnlBottom;
        private Button button17;
        private Button button18;
        /// <summary>
        /// Despite the cb prefix used by the combo boxes, this field is a CheckBox, so its state is
        /// read through Checked, not through SelectedItem.
        /// </summary>
        private CheckBox cbBroadcastTime;
        private ToolStripMenuItem dimmerToolStripMenuItem;
        private Label label17;
        private TextBox tbRoomUuid;
        private Button btnUploadTuya;
        private Button btnSaveDataToLocal;
        private ToolStripMenuItem setAirCircuitBreakerAddressesToolStripMenuItem;
        private ToolStripMenuItem uploadTuyaLicenseToolStripMenuItem;
        private Button btnOTA;
        private ComboBox cbMaster;
        private Button btnMasterBroadcast;
        /// <summary>
        /// clEnable and the driver columns after it belong to one grid layout. Adding or reordering
        /// columns shifts the cell indexes that any index-based code relies on.
        /// </summary>
        private DataGridViewCheckBoxColumn clEnable;
        private DataGridViewTextBoxColumn clDriverName;
        private DataGridViewTextBoxColumn clEnviromentEnable;
        private DataGridViewTextBoxColumn clVersionGw;
        private DataGridViewTextBoxColumn clVersionLocal;
        private DataGridViewTextBoxColumn cliDriver;
        private DataGridViewTextBoxColumn clDriversFilePath;
        private ToolStripMenuItem downloadDriverOnlineToolStripMenuItem;
        private Button btnGetDriverLicenseFromIot;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private Panel panel3;
        private DataGridView dgvSlave;
        private Panel panel18;
        private Button button22;
        private TextBox textBox3;
        private TextBox textBox4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        /// <summary>
        /// A DataGridViewButtonColumn raises no Button.Click event. Presses arrive through the
        /// grid's CellContentClick event, carrying the row and column index, and the handler must
        /// check that the column is this one.
        /// </summary>
        private DataGridViewButtonColumn clOta;
        private ToolStripMenuItem exportToolStripMenuItem;
        private GroupBox gbWifiSetting;
        private Label label20;
        private TextBox tbwifiPWD;
        private Label label18;
        private Button btnSetWifi;
        private TextBox tbwifiSSID;
        private TabControl tabSecurityOutputPage;
        private TabPage tabSecurityStart_output;
        private DataGridView dgvStartOutput;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;

        /// <summary>
        /// The library name "wininet" resolves to wininet.dll, and EntryPoint names the exported
        /// function directly. The function returns true when Windows reports an active connection
        /// and writes connection-type flags into conState. Its second Win32 parameter is reserved
        /// and must be passed as 0, here through reder. The bool return is marshalled as a 4-byte
        /// Win32 BOOL by default.
        /// </summary>
        [DllImport("wininet", EntryPoint = "InternetGetConnectedState")]
        public static extern bool InternetGetConnectedState(out int conState, int reder);
    }
}
