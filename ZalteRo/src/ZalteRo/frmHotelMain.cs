/*
 * Hotel configuration window that holds the designer controls for the device list and the
 * per-feature tabs, and routes button clicks to read or write routines for the device whose
 * address is typed in the start-address box. Reading dispatches first on the stored device type
 * and then, for DLP888 devices, on the caption of the selected hotel tab, while writing dispatches
 * on the tab caption alone. Refreshing starts a device search through the hotel module and polls
 * the shared myDCHotel counters until enough replies arrive. It then fills the device grid,
 * re-reads devices whose stored new address differs from the reported one, and rewrites the XML
 * file. Remark edits made in the grid go back into the old-device dictionary and the same file,
 * and every handler that reaches through myHotelModule needs it assigned first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        #region Const+Fields
        /// <summary>
        /// Hotel module behind all data handlers: myDCHotel holds the device lists, progress
        /// counters and the old-address dictionary, and myHlp holds the connection flag, address
        /// parsing, message lookup and the shared address strings. Only btnRefresh_Click tests this
        /// field for null before using it; the other handlers dereference it directly.
        /// </summary>
        private HotelModule myHotelModule = null;
        private string mystrName;
        /// <summary>
        /// Subnet and device IDs filled through the out parameters of IsOnlyAdr in btnModify_Click;
        /// each call overwrites whatever earlier values they held.
        /// </summary>
        private byte bytSubID;
        private byte bytDevID;
        /// <summary>
        /// Numeric device type that DividePage compares against enumDeviceType values. A value
        /// matching none of DLP888, Motionless55Key or DIM28CH_0_100VAC makes the Read button do
        /// nothing.
        /// </summary>
        private int mywdDeviceType;
        private bool bIsReading = false;
        /// <summary>
        /// Event arguments of the Remark cell double-clicked on a device of type 165, stored just
        /// before the remark-module dialog opens; it stays null until such a click happens.
        /// </summary>
        private DataGridViewCellEventArgs willBeSaveCell = null;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsl2;
        private ToolStripStatusLabel tsl31;
        private ToolStripStatusLabel sbarP2;
        private TabControl tabHotel;
        private TabPage tabCurtain;
        private TabPage tabAc;
        private TabPage tabLight;
        private BottomPanel pnlBottom;
        private Button btnRefresh;
        private Button btnSaveAndClose4;
        private Button btnUpload;
        /// <summary>
        /// Device grid bound to the DataTable built in ShowDeviceList. Its columns are addressed
        /// both by index (7 is Remark) and by the DataTable column names such as "Report SubID".
        /// </summary>
        private DataGridView dgDeviceList;
        private DataGridView DgChns;
        private DataGridView dgCurtain;
        private DataGridView dgAc;
        private DataGridView dgScene;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage tabDevice;
        private Button btnCMD;
        private Button btnMode;
        private TabPage tabDry;
        private RowMergeView dgvKey;
        private DataGridViewCheckBoxColumn clK9;
        private DataGridViewTextBoxColumn clPress;
        private TabPage tabScene;
        private TabPage tabRoomStatus;
        private GroupBox gpRecover;
        private TabPage tabOther;
        private DataGridView dgRecovery;
        private GroupBox gpDoor;
        private CheckBox chAlarm;
        private TextBox tbAlarmDelay;
        private Label lbAlarmType;
        private ComboBox cboAlarmType;
        private TextBox tbAlarmOff;
        private Label lbAlarmOff;
        private TextBox tbAlarmOn;
        private Label lbAlarmOn;
        private Label lbAlarmId;
        private ComboBox cbChn;
        private GroupBox gbCardReader;
        private TextBox tbCardDeviceId;
        private Label lbCardDeviceId;
        private TextBox tbCardSubNetId;
        private Label lbCardSubNetId;
        private ComboBox cboCardType;
        private Label lbCardType;
        private GroupBox gbBell;
        private TextBox tbBellDev;
        private Label lbBellDeviceId;
        private TextBox tbBellSub;
        private Label lbBellSubNetId;
        private CheckBox chbBellEnable;
        private GroupBox gbMin;
        private Label lbMin;
        private Label lbChnHint;
        private HScrollBar sbMin;
        private Label lbv4;
        /// <summary>
        /// Address text handed unchanged to every read and write routine. btnRefresh_Click also
        /// overwrites it with a device's stored new address before re-reading that device.
        /// </summary>
        private TextBox tbStartAddress;
        private Label label1;
        private Button btnRead;
        private Button btnModify;
        private Label label2;
        private GroupBox gbNetWork;
        private Panel panel4;
        private TextBox txt6;
        private TextBox txt5;
        private TextBox txt4;
        private TextBox txt1;
        private Label lbMAC;
        private IPAddressNew txtMask;
        private Label lbMask;
        private IPAddressNew txtRouter;
        private Label lbRouterIP;
        private IPAddressNew txtIP;
        private Label label3;
        private Button btnEnable6000;
        private DataGridView dgAcPanelList;
        private TabPage tabDoorbell;
        private GroupBox grpLed;
        private Panel panel79;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbdb5;
        private Label lbdb6;
        private Label lbdb3;
        private Label lbdb2;
        private Label lbdb4;
        private Label lbdb1;
        private TableLayoutPanel tableLayoutPanel3;
        private RadioButton rb2UV0;
        private RadioButton rb2UV1;
        private RadioButton rb2UV3;
        private RadioButton rb2UV2;
        private TableLayoutPanel tableLayoutPanel4;
        private RadioButton rb3UV1;
        private RadioButton rb3UV0;
        private RadioButton rb3UV2;
        private RadioButton rb3UV3;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton rb1UV0;
        private RadioButton rb1UV1;
        private RadioButton rb1UV2;
        private RadioButton rb1UV3;
        private TableLayoutPanel tableLayoutPanel5;
        private RadioButton rb4UV0;
        private RadioButton rb4UV1;
        private RadioButton rb4UV2;
        private RadioButton rb4UV3;
        private TableLayoutPanel tableLayoutPanel6;
        private RadioButton rb5UV0;
        private RadioButton rb5UV1;
        private RadioButton rb5UV2;
        private RadioButton rb5UV3;
        private TableLayoutPanel tableLayoutPanel7;
        private RadioButton rb6UV1;
        private RadioButton rb6UV0;
        private RadioButton rb6UV3;
        private RadioButton rb6UV2;
        private Panel panel80;
        private Label lbLED;
        private ComboBox cbLED;
        private RadioButton rbON;
        private RadioButton rbOFF;
        private GroupBox grpButtons;
        private Button btnDoorbellTarget;
        private DataGridView dgButton;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn clK4;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private Button btnSaveNetwork;
        private Label lbHint1;
        private GroupBox groupBox1;
        private Panel panel1;
        private Button btnAdditional;
        private Label lbS1;
        private DataGridViewTextBoxColumn dtCurtainId;
        private DataGridViewCheckBoxColumn chEnableCurtain;
        private DataGridViewTextBoxColumn dtCurtainName;
        private DataGridViewTextBoxColumn dtCurtainOnProtectDelay;
        private DataGridViewTextBoxColumn dtOpenProtectDelay;
        private DataGridViewTextBoxColumn dtOpenTime;
        private DataGridViewTextBoxColumn dtCloseDelay;
        private DataGridViewTextBoxColumn dtCloseProtect;
        private DataGridViewTextBoxColumn dtCloseTime;
        private TabPage tabPage1;
        private DataGridView dgvPanle;
        private Panel panel3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewCheckBoxColumn4;
        private DataGridViewTextBoxColumn Column1;
        private Panel panel2;
        private Label lbHint4;
        private Label lbHint3;
        private ContextMenuStrip cms1;
        private ToolStripMenuItem batchSettingButtonIDToolStripMenuItem;
        private Splitter splitter1;
        private Panel panel6;
        private Panel panel5;
        private Panel panel7;
        private Splitter splitter2;
        private Panel panel9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewCheckBoxColumn clEnableAc;
        private DataGridViewTextBoxColumn clNameAc;
        private DataGridViewTextBoxColumn dtChsAc;
        private DataGridViewComboBoxColumn clDelayType;
        private DataGridViewTextBoxColumn dtOnAcDelay;
        private DataGridViewTextBoxColumn dtModeOffAc;
        private DataGridViewTextBoxColumn clFanOnDelay;
        private DataGridViewTextBoxColumn dtFanOffDelay;
        private DataGridViewCheckBoxColumn Column2;
        private DataGridViewComboBoxColumn clACType;
        private DataGridViewTextBoxColumn clControlACNum;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private TabPage tabLogic;
        private Panel L3;
        private Panel L6;
        private Label lbL2;
        private Panel L2;
        private Panel L5;
        private Label lbL3;
        private Panel L1;
        private Panel L4;
        private Label lbL1;
        private Panel L8;
        private Label lbL5;
        private Panel L7;
        private RadioButton rbLogic2;
        private RadioButton rbLogic1;
        private Panel L16;
        private CheckBox chbSleep;
        private Panel L14;
        private Panel L13;
        private Panel L12;
        private Panel L11;
        private Panel L10;
        private Panel L9;
        private Label lbL12;
        private NumericUpDown numF3;
        private Label lbL11;
        private NumericUpDown numF2;
        private Label lbL10;
        private NumericUpDown numF1;
        private Label lbL9;
        private Label lbL8;
        private NumericUpDown numT3;
        private Label lbL7;
        private NumericUpDown numT2;
        private Label lbL6;
        private NumericUpDown numT1;
        private ContextMenuStrip cms;
        private ToolStripMenuItem tsmL1;
        private ToolStripMenuItem tsmL2;
        private ToolStripMenuItem tsmL3;
        private ToolStripMenuItem tsmL4;
        private Panel L15;
        private TextBox txtSleepScene3;
        private CheckBox chbSleep3;
        private TextBox txtSleepScene2;
        private CheckBox chbSleep2;
        private TextBox txtSleepScene1;
        private CheckBox chbSleep1;
        private Label lbL16;
        private TextBox txtSleepDelay;
        private Label lbL15;
        private ComboBox cbSleepMode;
        private Label lbL14;
        private Label lbL13;
        private ComboBox cbPanleType;
        private CheckBox chbKeyM4;
        private CheckBox chbKeyM3;
        private CheckBox chbKeyM2;
        private CheckBox chbKeyM1;
        private BottomPanel L17;
        private Button btnTure;
        private Button btnFalse;
        private TextBox txtKeyN4;
        private TextBox txtKeyN3;
        private TextBox txtKeyN2;
        private TextBox txtKeyN1;
        private TextBox txtKeyM4;
        private TextBox txtKeyM3;
        private TextBox txtKeyM2;
        private TextBox txtKeyM1;
        private CheckBox chbKeyN4;
        private CheckBox chbKeyN3;
        private CheckBox chbKeyN2;
        private CheckBox chbKeyN1;
        private ComboBox cbCloseBacklight;
        private Label lbL19;
        private Label lbL18;
        private TextBox txtBusSleepGroup;
        private Label lbL17;
        private Panel L18;
        private GroupBox grpCloseBacklight;
        private CheckedListBox chbClosePanleList;
        private GroupBox grpCallKey;
        private Label lbL20;
        private Panel PnlLogic5;
        private Panel L24;
        private CheckBox chbLogicEnable5;
        private Panel PnlLogic4;
        private Panel L23;
        private CheckBox chbLogicEnable4;
        private Panel PnlLogic3;
        private Panel L22;
        private CheckBox chbLogicEnable3;
        private Panel PnlLogic2;
        private Panel L21;
        private CheckBox chbLogicEnable2;
        private Panel PnlLogic1;
        private Panel L20;
        private CheckBox chbLogicEnable1;
        private TabPage TabECO;
        private Panel PnlE2;
        private Panel PnlE1;
        private Panel PnlE4;
        private Label lbE2;
        private Panel PnlE3;
        private Panel pnlE5;
        private Label lbE1;
        private Panel pnlE7;
        private Panel pnlE6;
        private CheckBox chbCard;
        private Label lbCard9;
        private Label lbCard8;
        private Label lbCard7;
        private TextBox txtCard5;
        private Label lbCard6;
        private TextBox txtCard4;
        private TextBox txtCard3;
        private Label lbCard4;
        private TextBox txtCard2;
        private Label lbCard3;
        private TextBox txtCard1;
        private Label lbCard2;
        private ComboBox cbCard1;
        private Label lbCard1;
        private Panel pnlE8;
        private Panel pnlE9;
        private CheckBox chbAC;
        private Label lbCard11;
        private Label lbCard10;
        private Label lbAC8;
        private TextBox txtAC1;
        private Label lbAC7;
        private Label lbAC6;
        private Label lbAC5;
        private NumericUpDown numAC4;
        private Label lbAC4;
        private NumericUpDown numAC3;
        private Label lbAC2;
        private NumericUpDown numAC2;
        private Label lbAC3;
        private NumericUpDown numAC1;
        private Label lbAC1;
        private Label lbAC14;
        private TextBox txtAC4;
        private Label lbAC13;
        private Label lbAC12;
        private TextBox txtAC3;
        private Label lbAC11;
        private Label lbAC10;
        private TextBox txtAC2;
        private Label lbAC9;
        private Label lbE3;
        private Panel pnlE16;
        private Label label8;
        private Panel pnlE12;
        private Panel pnlE13;
        private Panel pnlE15;
        private Panel pnlE14;
        private ComboBox cbRestrore;
        private Label lbRestore1;
        private Panel pnlE17;
        private CheckBox chbRestore;
        private Panel panel8;
        private CheckBox chbCycle;
        private ComboBox cbCycle;
        private Label lbCycle1;
        private Label label4;
        private Panel pnlE18;
        private TabControl tabSearch;
        private TabPage tabPage2;
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn cl11;
        private DataGridViewTextBoxColumn cl14;
        private DataGridViewCheckBoxColumn clEnable;
        private TabPage tabPage3;
        private DataGridView dgv2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private TabPage tabPage4;
        private DataGridView dgv3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewCheckBoxColumn clEnableCurtain;
        private TabPage tabFan;
        private DataGridView dgv5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewCheckBoxColumn clFanEnable;
        private TabPage tabBell;
        private DataGridView dgv4;
        private DataGridViewTextBoxColumn dgLed1;
        private DataGridViewCheckBoxColumn dgLed2;
        private TabPage tabPage5;
        private Panel panel13;
        private CheckBox chbShieldEnable;
        private Panel pnlE19;
        private Panel pnlE11;
        private CheckBox chbBalcony3;
        private Label lbBalcony6;
        private TextBox txtBalcony3;
        private Label lbBalcony5;
        private ComboBox cbBalcony;
        private Label lbBalcony4;
        private Label lbBalcony3;
        private TextBox txtBalcony2;
        private CheckBox chbBalcony2;
        private Label lbBalcony2;
        private TextBox txtBalcony1;
        private Label lbBalcony1;
        private Panel pnlE10;
        private CheckBox chbBalcony;
        private Label label11;
        private TextBox txtCycle5;
        private TextBox txtCycle4;
        private TextBox txtCycle3;
        private TextBox txtCycle2;
        private TextBox txtCycle1;
        private CheckBox chbCard2;
        private CheckBox chbCycle5;
        private CheckBox chbCycle4;
        private CheckBox chbCycle3;
        private CheckBox chbCycle2;
        private CheckBox chbCycle1;
        private Button btnAddLogic;
        private ImageList img1;
        private Panel panel11;
        private Panel panel10;
        private Label label5;
        private GroupBox groupBox25;
        private TextBox txtDelay;
        private Label lbD1;
        private Label lbDelay;
        private Panel panel12;
        private Panel panel14;
        private Panel panel17;
        private Panel panel15;
        private Panel panel16;
        private Label lbHint;
        private GroupBox grpCustomScene;
        private Label lbCustomScene1;
        private Label lbCustomScene3;
        private Label lbCustomScene2;
        private TextBox txtCustomScene6;
        private Label lbCustomScene9;
        private TextBox txtCustomScene4;
        private Label lbCustomScene8;
        private TextBox txtCustomScene2;
        private Label lbCustomScene7;
        private TextBox txtCustomScene5;
        private TextBox txtCustomScene3;
        private TextBox txtCustomScene1;
        private Label lbCustomScene6;
        private Label lbCustomScene5;
        private Label lbCustomScene4;
        private TabPage tabLogicChannel;
        private Panel panel23;
        private GroupBox groupBox2;
        private DataGridView dgvLogicLightInfo;
        private DataGridViewTextBoxColumn LogicChannelLibraryID;
        private DataGridViewTextBoxColumn LogicChannelParm1;
        private DataGridViewTextBoxColumn LogicChannelParm2;
        private DataGridViewTextBoxColumn LogicChannelParm3;
        private GroupBox groupBox14;
        private Panel panel24;
        private DataGridView dgvLogicLight;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn LogicChannelRemark;
        private DataGridViewTextBoxColumn LogicChannelType;
        private Panel panel29;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbLogic1;
        private ToolStripButton tsbLogic2;
        private ToolStripButton tsbLogic3;
        private ToolStripButton tsbLogic4;
        private ToolStripButton tsbLogic5;
        private ToolStripButton tsbLogic6;
        private ColorDialog DMXLogicColorDialog;
        private GroupBox groupBox3;
        private DataGridView dgSceneRoomStatus;
        private DataGridViewTextBoxColumn dgSceneId;
        private DataGridViewTextBoxColumn dgSceneName;
        private DataGridViewComboBoxColumn dgSceneList;
        private DataGridViewTextBoxColumn clSceneDelay;
        private DataGridViewTextBoxColumn clK1;
        private DataGridViewTextBoxColumn clK2;
        private DataGridViewComboBoxColumn clK3;
        private DataGridViewCheckBoxColumn clDryEnable;
        private DataGridViewCheckBoxColumn clDryLock;
        private DataGridViewTextBoxColumn clStatus;
        private DataGridViewTextBoxColumn Delay;
        private DataGridViewComboBoxColumn clInputType;
        private DataGridViewTextBoxColumn clLed;
        private DataGridViewTextBoxColumn clMin;
        private DataGridViewTextBoxColumn clMax;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn clS4;
        private DataGridViewTextBoxColumn clIndex;
        private DataGridViewCheckBoxColumn clExist;
        private DataGridViewTextBoxColumn clRemark;
        private DataGridViewTextBoxColumn clFan3;
        private DataGridViewTextBoxColumn clFan2;
        private DataGridViewTextBoxColumn clFan1;
        private DataGridViewTextBoxColumn clFan;
        private DataGridViewTextBoxColumn clDetail;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewTextBoxColumn cl2;
        private DataGridViewTextBoxColumn cl3;
        private DataGridViewTextBoxColumn cl4;
        private DataGridViewTextBoxColumn cl5;
        private DataGridViewTextBoxColumn cl6;
        private DataGridViewTextBoxColumn clOnDelay;
        private DataGridViewTextBoxColumn clOffdelay;
        private DataGridViewCheckBoxColumn cl0;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dgPanelEnable;
        private DataGridViewTextBoxColumn dgSubId;
        private DataGridViewTextBoxColumn dgDeviceId;
        private GroupBox gbS57;
        private Button button1;
        private IPAddressNew txtSubDeviceIP;
        private Label label10;
        private GroupBox gbBroadcastChange;
        private RadioButton rbP2P;
        private RadioButton rbBroadcast;
        private Button btnSetNetworkCommunicationType;
        private GroupBox gbDoor;
        private TextBox tbDoorChannel;
        private Label label9;
        private TextBox tbDoorDev;
        private Label label6;
        private TextBox tbDoorSub;
        private Label label7;
        private Button btnSaveDoor;
        #endregion
        #region Method

        /// <summary>
        /// Closes this form first and then opens the registration dialog modally over the full
        /// device list, so the dialog is not shown on top of this form.
        /// </summary>
        private void ReadAllDevice()
        {
            // Without a myDCHotel there is no list to register, so the import message is shown and
            // the form stays open.
            if (myHotelModule.myDCHotel == null)
            {
                MessageBox.Show(Language.UI.ImportMes6);
                return;
            }
            this.Close();
            frmHotelDevRegister f = new frmHotelDevRegister(myHotelModule.myDCHotel.lstAllHotelDevInfo);
            f.ShowDialog();
        }

        /// <summary>
        /// The caption is changed before either call. ModeSwitch receives the inverse of the
        /// current IsNet flag: a networked connection leads to ModeSwitch(false), and any other
        /// state leads to ModeSwitch(true).
        /// </summary>
        private void btnMode_Click(object sender, EventArgs e)
        {
            btnMode.Text = Language.UI.ImportMes7;
            if (myHotelModule.myHlp.IsNet)
            {
                ModeSwitch(false);
            }
            else
            {
                ModeSwitch(true);
            }
        }

        /// <summary>
        /// Reading goes through DividePage so that the refresh loop in btnRefresh_Click can use the
        /// same dispatch for re-read devices.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            DividePage();
        }

        /// <summary>
        /// Chooses the reader by mywdDeviceType. DLP888 devices go on to a second dispatch by
        /// selected tab, while the other two known types each have a single reader that ignores the
        /// tab. Any other type falls through with no read.
        /// </summary>
        private void DividePage()
        {
            if (mywdDeviceType == (int)enumDeviceType.DLP888)
            {
                DivideDlp888Page();
            }
            else if (mywdDeviceType == (int)enumDeviceType.Motionless55Key)
            {
                DivideMotionless55KeyPage();
            }
            else if (mywdDeviceType == (int)enumDeviceType.DIM28CH_0_100VAC)
            {
                DivideDIM28CH_0_100VACPage();
            }
        }

        /// <summary>
        /// Each test compares the selected tab's caption with a localized string from Language.UI,
        /// so a match depends on the captions having been set from those same strings. The tests
        /// are separate ifs rather than else-ifs: every reader whose string equals the caption
        /// runs, and a caption matching none reads nothing.
        /// </summary>
        private void DivideDlp888Page()
        {
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes8)
            {
                ReadLogicLight(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes9)
            {
                ReadLogicInfo(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.GetScene)
            {
                ReadScene(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.GetFan)
            {
                ReadAcPanel(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes10)
            {
                ReadAc(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes11)
            {
                ReadCurtain(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes12)
            {
                ReadOther(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes13)
            {
                ReadRecovery(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes14)
            {
                ReadPanel(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes15)
            {
                ReadRealyDelay(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes16)
            {
                ReadRoonStatus1(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes17)
            {
                ReadTHControl(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.ImportMes36)
            {
                ReadSearch(tbStartAddress.Text);
            }
            if (tabHotel.SelectedTab.Text == Language.UI.CardLayout)
            {
                ReadCardList(tbStartAddress.Text);
            }
        }

        /// <summary>
        /// Motionless55Key devices have a single reader for the whole address, whatever tab is
        /// selected.
        /// </summary>
        private void DivideMotionless55KeyPage()
        {
            ReadMotionless55Key(tbStartAddress.Text);
        }
        /// <summary>
        /// DIM28CH_0_100VAC devices likewise use one reader regardless of the selected tab.
        /// </summary>
        private void DivideDIM28CH_0_100VACPage()
        {
            ReadDIM28CH_0_100VAC(tbStartAddress.Text);
        }




        /// <summary>
        /// Writes the selected tab's data to the device at the start address. Any exception raised
        /// while parsing the address or writing is caught below and shown as a message looked up by
        /// the exception's type name.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // The AC tab is handled first and returns at once, so its write skips the frmText
                // setup that every other tab gets.
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes10)
                {
                    WriteAcData(tbStartAddress.Text);
                    return;
                }
                // IsOnlyAdr both tests the text and fills bytSubID and bytDevID through its out
                // parameters. When it returns true, frmText takes this form's title; otherwise it
                // takes the name GetDeviceTypeName returns for the same text.
                if (myHotelModule.myHlp.IsOnlyAdr(tbStartAddress.Text, out this.bytSubID, out this.bytDevID))
                {
                    myHotelModule.myHlp.frmText = this.Text;
                }
                else
                {
                    myHotelModule.myHlp.frmText = myHotelModule.myHlp.GetDeviceTypeName(tbStartAddress.Text);
                }
                // The same captions as in DivideDlp888Page are tested here, in a different order
                // and without any check of mywdDeviceType, so the write is chosen by tab alone.
                if (tabHotel.SelectedTab.Text == Language.UI.CardLayout)
                {
                    WriteCardList(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.GetScene)
                {
                    WriteScene(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes8)
                {
                    WriteLogicLight(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes9)
                {
                    WriteLogicInfo(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.GetFan)
                {
                    WriteAcPanel(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes11)
                {
                    WriteCurtain(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes12)
                {
                    WriteOther(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes13)
                {
                    WriteRecovery(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes14)
                {
                    WritePanel(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes15)
                {
                    WriteRealyDelay(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes16)
                {
                    WriteRoonStatus1(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes17)
                {
                    WriteTHControl(tbStartAddress.Text);
                }
                if (tabHotel.SelectedTab.Text == Language.UI.ImportMes36)
                {
                    WriteSearch(tbStartAddress.Text);
                }
            }
            catch (Exception ex)
            {
                // ex.GetType().ToString() yields the full type name, for example
                // "System.FormatException", which GetMsgByCode turns into the text that is
                // displayed.
                string name = ex.GetType().ToString();
                MessageBox.Show(myHotelModule.myHlp.GetMsgByCode(name));
            }
        }

        /// <summary>
        /// Refreshes the device list, re-reads the selected tab for every device whose stored new
        /// address differs from its reported one, and then saves the hotel data to the XML file.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (myHotelModule == null)
            {
                MessageBox.Show(Language.UI.ImportMes6);
                return;
            }
            // GetDeviceList blocks until the module's counters report enough replies and fills the
            // grid, so the comparison loop below works on the refreshed list.
            GetDeviceList();
            if (myHotelModule.myDCHotel.lstAllHotelDevInfo != null)
            {
                foreach (var newDevInfo in myHotelModule.myDCHotel.lstAllHotelDevInfo)
                {
                    // The key has the form "sub.dev" and is built from the reported IDs, the same
                    // form used for the keys of dicOldHotelDevInfo and in the double-click
                    // handler.
                    string key = newDevInfo.reportSubID + "." + newDevInfo.reportDeviceID;
                    if (this.myHotelModule.myDCHotel.dicOldHotelDevInfo.ContainsKey(key))
                    {
                        RENVETOHotel.HotelDevInfo.clsHotelDevInfo oldDevInfo = this.myHotelModule.myDCHotel.dicOldHotelDevInfo[key];
                        // Only devices with a non-empty stored newAdr that differs from the
                        // reported address are re-read. Example: a device reports 1.20 and its old
                        // entry holds newAdr "1.35", so the start address becomes "1.35" and
                        // DividePage reads the currently selected tab from it. An entry holding
                        // "1.20" or "" is skipped.
                        if (oldDevInfo.newAdr != "" && oldDevInfo.newAdr != newDevInfo.reportSubID.ToString() + "." + newDevInfo.reportDeviceID)
                        {
                            tbStartAddress.Text = oldDevInfo.newAdr;
                            // Each matching device overwrites tbStartAddress in turn, so after the
                            // loop the box holds the last re-read address.
                            DividePage();
                        }
                    }
                }
                // File.Create makes or truncates the file, and Close releases its handle before
                // XmlWrite writes the whole myDCHotel state to the same path.
                File.Create(strFileBasePath + xmlFileName + ".xml").Close();
                myHotelModule.myDCHotel.XmlWrite(strFileBasePath + xmlFileName + ".xml");
            }
        }
        /// <summary>
        /// Starts the module's device search and then polls on the calling thread in 20 ms steps.
        /// The first wait ends once the valid-device count reaches half of iTotal by integer
        /// division (iTotal 7 gives 3), after which the grid is shown. The second wait ends when
        /// iRead reaches 0x1AA, and each loop returns only when its counter gets there.
        /// </summary>
        private void GetDeviceList()
        {
            try
            {
                myHotelModule.GetDeviceList();
                while (myHotelModule.myDCHotel.lstValidHotelDevInfo.Count < myHotelModule.myDCHotel.iTotal / 2)
                {
                    Thread.Sleep(20);
                }
                ShowDeviceList();
                while (myHotelModule.myDCHotel.iRead < 0x1AA)
                {
                    Thread.Sleep(20);
                    // The inner check and break end the loop on the same condition the while test
                    // would catch on its next pass.
                    if (myHotelModule.myDCHotel.iRead == 0x1AA)
                    {
                        break;
                    }
                }
                // The grid is built a second time only when the full list has fewer entries than
                // the valid list; otherwise the first ShowDeviceList result stays on screen.
                if (myHotelModule.myDCHotel.lstAllHotelDevInfo.Count < myHotelModule.myDCHotel.lstValidHotelDevInfo.Count)
                {
                    ShowDeviceList();
                }
            }
            catch (Exception ex)
            {
                // An exception during the search, the waits or the grid and file update inside
                // ShowDeviceList is reported with the message mapped from its type name, and the
                // method then returns normally.
                MessageBox.Show(myHotelModule.myHlp.GetMsgByCode(ex.GetType().ToString()));
            }
        }

        /// <summary>
        /// Builds a nine-column DataTable from lstAllHotelDevInfo, binds it to the device grid,
        /// updates the status-bar counters and rewrites the XML file. The column names set here are
        /// the keys dgDeviceList_CellDoubleClick uses to read cells.
        /// </summary>
        private void ShowDeviceList()
        {
            DataTable dt = new DataTable();
            DataColumn seqNo = new DataColumn("SeqNo", typeof(string));
            DataColumn mySubID = new DataColumn("My SubID", typeof(byte));
            DataColumn myDeviceID = new DataColumn("My DeviceID", typeof(byte));
            DataColumn reportSubID = new DataColumn("Report SubID", typeof(byte));
            DataColumn reportDeviceID = new DataColumn("Report DeviceID", typeof(byte));
            DataColumn deviceType = new DataColumn("Device Type", typeof(int));
            DataColumn deviceName = new DataColumn("Device Name", typeof(string));
            DataColumn remark = new DataColumn("Remark", typeof(string));
            DataColumn status = new DataColumn("Status", typeof(string));
            dt.Columns.Add(seqNo);
            dt.Columns.Add(mySubID);
            dt.Columns.Add(myDeviceID);
            dt.Columns.Add(reportSubID);
            dt.Columns.Add(reportDeviceID);
            dt.Columns.Add(deviceType);
            dt.Columns.Add(deviceName);
            dt.Columns.Add(remark);
            dt.Columns.Add(status);
            // A null list shows the import message and returns before the grid is bound. The
            // previous grid contents and the file are left as they were.
            if (myHotelModule.myDCHotel.lstAllHotelDevInfo == null)
            {
                MessageBox.Show(Language.UI.ImportMes6);
                return;
            }
            foreach (var r in myHotelModule.myDCHotel.lstAllHotelDevInfo)
            {
                DataRow drow = dt.NewRow();
                drow["SeqNo"] = r.seqNo;
                drow["My SubID"] = r.mySubID;
                drow["My DeviceID"] = r.myDeviceID;
                drow["Report SubID"] = r.reportSubID;
                drow["Report DeviceID"] = r.reportDeviceID;
                drow["Device Type"] = r.deviceType;
                drow["Device Name"] = r.deviceName;
                drow["Remark"] = r.remark;
                drow["Status"] = r.status;
                dt.Rows.Add(drow);
            }
            // Binding makes the grid generate its columns from the table in the order they were
            // added. That is why index 7 in the width and ReadOnly settings below is Remark and
            // index 8 is Status.
            dgDeviceList.DataSource = dt;
            dgDeviceList.Columns[0].Width = 80;
            dgDeviceList.Columns[1].Width = 80;
            dgDeviceList.Columns[2].Width = 80;
            dgDeviceList.Columns[3].Width = 80;
            dgDeviceList.Columns[4].Width = 80;
            dgDeviceList.Columns[5].Width = 80;
            dgDeviceList.Columns[6].Width = 230;
            dgDeviceList.Columns[7].Width = 350;
            // Columns 0 to 6 are locked and Remark at index 7 is the only one explicitly left
            // editable; Status at index 8 keeps whatever the grid gives a generated column.
            dgDeviceList.Columns[0].ReadOnly = true;
            dgDeviceList.Columns[1].ReadOnly = true;
            dgDeviceList.Columns[2].ReadOnly = true;
            dgDeviceList.Columns[3].ReadOnly = true;
            dgDeviceList.Columns[4].ReadOnly = true;
            dgDeviceList.Columns[5].ReadOnly = true;
            dgDeviceList.Columns[6].ReadOnly = true;
            dgDeviceList.Columns[7].ReadOnly = false;
            // The loop rewrites the same three labels iTotal times, so only its last pass shows.
            // With iTotal 5, passes 0 to 3 write the computed percentage and pass 4 writes "100%".
            // With iTotal 0 the body never runs and the labels keep their old text.
            for (int i = 0; i < myHotelModule.myDCHotel.iTotal; i++)
            {
                tsl2.Text = Language.UI.Total + myHotelModule.myDCHotel.iTotal;
                tsl31.Text = Language.UI.Online + myHotelModule.myDCHotel.lstValidHotelDevInfo.Count;
                if (i + 1 < myHotelModule.myDCHotel.iTotal)
                {
                    // The value is iRead times iTotal divided by 100 in integer arithmetic. For
                    // example, iRead 50 and iTotal 4 give 200 / 100, shown as "2%".
                    sbarP2.Text = myHotelModule.myDCHotel.iRead * myHotelModule.myDCHotel.iTotal / 100 + "%";
                }
                else if (i + 1 == myHotelModule.myDCHotel.iTotal)
                {
                    sbarP2.Text = "100%";
                }
            }
            // When both Program.lat and Program.lng are zero, the file is simply recreated and
            // written from myDCHotel.
            if (Program.lat == 0 && Program.lng == 0)
            {
                File.Create(strFileBasePath + xmlFileName + ".xml").Close();
                myHotelModule.myDCHotel.XmlWrite(strFileBasePath + xmlFileName + ".xml");
            }
            else
            {
                // Otherwise the existing file is loaded and Lat, Lng and Axis elements carrying
                // Program.lat, Program.lng and Program.Axis are appended under Root in the
                // in-memory XmlDocument. The file is then recreated and written by XmlWrite, as in
                // the other branch. Load throws if the file is missing or not well-formed; when
                // called from GetDeviceList, that exception lands in its catch.
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strFileBasePath + xmlFileName + ".xml");
                XmlNode newNode = xDoc.SelectSingleNode("Root");
                XmlElement XEle1 = xDoc.CreateElement("Lat");
                XmlAttribute Attr1 = xDoc.CreateAttribute("Lats");
                Attr1.Value = Program.lat.ToString();
                XEle1.Attributes.Append(Attr1);
                XmlElement XEle2 = xDoc.CreateElement("Lng");
                XmlAttribute Attr2 = xDoc.CreateAttribute("Lngs");
                Attr2.Value = Program.lng.ToString();
                XEle2.Attributes.Append(Attr2);
                XmlElement XEle5 = xDoc.CreateElement("Axis");
                XmlAttribute Attr5 = xDoc.CreateAttribute("Axiss");
                Attr5.Value = Program.Axis;
                XEle5.Attributes.Append(Attr5);
                newNode.AppendChild(XEle1);
                newNode.AppendChild(XEle2);
                newNode.AppendChild(XEle5);
                File.Create(strFileBasePath + xmlFileName + ".xml").Close();
                myHotelModule.myDCHotel.XmlWrite(strFileBasePath + xmlFileName + ".xml");
            }
        }

        /// <summary>
        /// Keeps dgvKey at one sixth of the layout's width and one third of its height, using
        /// integer division. A 600 by 300 panel gives 100 by 100, and a 605 by 302 panel also gives
        /// 100 by 100.
        /// </summary>
        private void tableLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            dgvKey.Width = tableLayoutPanel1.Width / 6;
            dgvKey.Height = tableLayoutPanel1.Height / 3;
        }

        /// <summary>
        /// Stores the recovery grid's current row count in Program.iEnable6000. Only when that
        /// count is exactly 6 are rows removed, always taking index 0 so the rest shift up and all
        /// six go, which leaves an empty grid. Any other count leaves the grid unchanged.
        /// </summary>
        private void btnEnable6000_Click(object sender, EventArgs e)
        {
            Program.iEnable6000 = this.dgRecovery.Rows.Count;
            if (Program.iEnable6000 == 6)
            {
                this.dgRecovery.Rows.Remove(dgRecovery.Rows[0]);
                this.dgRecovery.Rows.Remove(dgRecovery.Rows[0]);
                this.dgRecovery.Rows.Remove(dgRecovery.Rows[0]);
                this.dgRecovery.Rows.Remove(dgRecovery.Rows[0]);
                this.dgRecovery.Rows.Remove(dgRecovery.Rows[0]);
                this.dgRecovery.Rows.Remove(dgRecovery.Rows[0]);
            }
        }

        /// <summary>
        /// Acts only on double-clicks in data rows of column 7, the Remark column. A header click
        /// gives RowIndex -1 and is ignored.
        /// </summary>
        private void dgDeviceList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex == 7)
            {
                // Devices of type 165, compared as the string "165", get the remark-module
                // selection dialog instead. The clicked cell is stored in willBeSaveCell, and the
                // method returns without touching the dictionary or the file.
                if (dgDeviceList.Rows[e.RowIndex].Cells["Device Type"].Value.ToString() == "165")
                {
                    this.willBeSaveCell = e;
                    new frmSelectRemarkModuleType(myHotelModule).ShowDialog();
                    return;
                }

                // The reported address "sub.dev" is stored in the shared myHlp.strAdr and then
                // serves as the dictionary key.
                myHotelModule.myHlp.strAdr = dgDeviceList.Rows[e.RowIndex].Cells["Report SubID"].Value.ToString() + "."
                + dgDeviceList.Rows[e.RowIndex].Cells["Report DeviceID"].Value.ToString();
                if (myHotelModule.myDCHotel.dicOldHotelDevInfo != null)
                {
                    if (myHotelModule.myDCHotel.dicOldHotelDevInfo.ContainsKey(myHotelModule.myHlp.strAdr))
                    {
                        // strNewAdr is cleared first and assigned only when a new address is stored.
                        myHotelModule.myHlp.strNewAdr = "";
                        // An empty newAdr leaves strNewAdr empty, and that skips the remark write
                        // below.
                        if (myHotelModule.myDCHotel.dicOldHotelDevInfo[myHotelModule.myHlp.strAdr].newAdr != "")
                        {
                            myHotelModule.myHlp.strNewAdr = myHotelModule.myDCHotel.dicOldHotelDevInfo[myHotelModule.myHlp.strAdr].newAdr;
                        }
                        // The remark is stored only when the cell holds a value and a new address
                        // was found, and it goes into the dictionary entry keyed by that new
                        // address. Example: double-clicking the row for 1.20 whose old entry has
                        // newAdr "1.35" stores the cell text on the "1.35" entry.
                        if (dgDeviceList.Rows[e.RowIndex].Cells["Remark"].Value != null && myHotelModule.myHlp.strNewAdr != "")
                        {
                            myHotelModule.myDCHotel.dicOldHotelDevInfo[myHotelModule.myHlp.strNewAdr].remark =
                                dgDeviceList.Rows[e.RowIndex].Cells["Remark"].Value.ToString();
                            // Recreates and rewrites the whole XML file so that the edited remark
                            // is saved along with the rest of myDCHotel.
                            File.Create(strFileBasePath + xmlFileName + ".xml").Close();
                            myHotelModule.myDCHotel.XmlWrite(strFileBasePath + xmlFileName + ".xml");
                        }
                    }
                }
            }
        }
        #endregion


    }
}
