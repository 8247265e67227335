/*
 * Defines a user control that keeps one device's identity and settings objects alongside a large
 * set of form controls, including labels, combo boxes, scroll bars, checked lists and grids. The
 * parameterized constructor first builds the controls through InitializeComponent and then stores
 * the device type, the basic info object, the subnet and device IDs, the IP string, the button
 * list and the sensor object in private fields. Two public events give a host something to
 * subscribe to. A key handler watches for Alt+D, asks for a password through a modal dialog when
 * the shared flag is not yet set, and makes pnlVcom visible once that flag is true.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserBasicControl : UserControl
    {
        /// <summary>
        /// Only the parameterized constructor assigns this, so it stays 0 when the control is
        /// created through the parameterless constructor.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// The three settings objects below keep whatever the constructor was given; with the
        /// parameterless constructor they stay at their default values.
        /// </summary>
        private CommonBasicInfo CommonBasicInfoTmp;
        private CommonSensor CommonSensorTmp;
        private List<CommonButton> CommonButtonListTmp;
        /// <summary>
        /// Subnet and device IDs are bytes, so each is limited to 0–255.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;
        private string DevicestrIP;
        private bool isSetValue = false;
        private Panel P1;
        private Label lbBackLight;
        private HScrollBar sbBackLight;
        private Label lbv1;
        private Panel P2;
        private Label lbTemperatureType;
        private ComboBox cbTempType;
        private Panel P3;
        private Panel P5;
        private Panel pnlScreenTime;
        private TextBox txtScreen;
        private Label lbScreen;
        private Panel pnlLanguage;
        private ComboBox cbLanguage;
        private Label lbLanguage;
        private Panel pnlUI;
        private ComboBox cbUIStyle;
        private Label lbUIStyle;
        private Panel P7;
        private Panel pnlEnviroment;
        private CheckedListBox chbPageList;
        private Label lbPageEnable;
        private GroupBox gbTemperature;
        private Label lbAdjust;
        private HScrollBar sbAdjust;
        private Label lbAdjustTemp;
        private CheckBox chbBroadCast;
        private Label lbBroadSub;
        private Label lbBroadDev;
        private TextBox txtBroadSub;
        private TextBox txtBroadDev;
        private Panel P9;
        private Panel pnlVoltage;
        private GroupBox grp1;
        private Label lbM;
        private TextBox txtInterval;
        private Label lbInterval;
        private Label lbBroadcastways;
        private ComboBox cbBroadcast;
        private Panel pnlSleep;
        private GroupBox grpSleep;
        private Panel P10;
        private CheckedListBox chbSleepList;
        private Panel pnlSleep1;
        private CheckBox chbSleep;
        private Label lbVoltageValue;
        private Label lvVoltage;
        private Button btnRefStatus;
        private Panel pnlShortcut2;
        private CheckBox chbAll;
        private Panel pnlBackLight;
        private Panel P11;
        private Panel PnlSensor;
        private CheckBox chbbSensitivity;
        private HScrollBar sbSensitivity;
        private Label lbSensitivityValue;
        private GroupBox grpBasic;
        private Panel P12;
        private GroupBox grpShortCut;
        private Panel P8;
        private GroupBox groupBox1;
        private Panel pnlPage;
        private Panel pnlLink2;
        private Panel pnlHumidity;
        private GroupBox gbHumidity;
        private Label lbAdjust1;
        private HScrollBar sbHumidityAdjust;
        private Label lbAdjustHumidity;
        private Panel pnlEnviroment3;
        private Panel pnlEnviro5;
        private TextBox txtChannel1;
        private CheckBox chbEnviro1;
        private Label lbHintNum1;
        private Label lbDispalyaSource1;
        private ComboBox cbSource1;
        private Panel pnlEnviro4;
        private TextBox txtChannel4;
        private Label lbHintNum4;
        private ComboBox cbSource4;
        private Label lbDispalyaSource4;
        private CheckBox chbEnviro4;
        private Panel pnlEnviroment2;
        private Panel pnlEnviro3;
        private TextBox txtChannel3;
        private Label lbHintNum3;
        private ComboBox cbSource3;
        private Label lbDispalyaSource3;
        private CheckBox chbEnviro3;
        private Panel pnlEnviro6;
        private TextBox txtChannel6;
        private Label lbHintNum6;
        private ComboBox cbSource6;
        private Label lbDispalyaSource6;
        private CheckBox chbEnviro6;
        private Panel pnlEnviroment1;
        private Panel pnlEnviro2;
        private TextBox txtChannel2;
        private Label lbHintNum2;
        private CheckBox chbEnviro2;
        private Label lbDispalyaSource2;
        private ComboBox cbSource2;
        private Panel pnlEnviro1;
        private Label lbsub5;
        /// <summary>
        /// The subnet and device text boxes for each of the six numbered sources are public fields,
        /// unlike most controls here, so code outside the class can read or reach them directly.
        /// </summary>
        public TextBox tbsub5;
        private Label lbdev5;
        public TextBox tbdev5;
        private TextBox txtChannel5;
        private CheckBox chbEnviro5;
        private Label lbDispalyaSource5;
        private Label lbHintNum5;
        private ComboBox cbSource5;
        private Label lbsub4;
        public TextBox tbsub4;
        private Label lbdev4;
        public TextBox tbdev4;
        private Label lbsub6;
        public TextBox tbsub6;
        private Label lbdev6;
        public TextBox tbdev6;
        private Label lbsub1;
        public TextBox tbsub1;
        private Label lbdev1;
        public TextBox tbdev1;
        private Label lbsub3;
        public TextBox tbsub3;
        private Label lbdev3;
        public TextBox tbdev3;
        private Label lbsub2;
        public TextBox tbsub2;
        private Label lbdev2;
        public TextBox tbdev2;
        private Panel P333;
        private Panel pnlDate;
        private GroupBox grpDate;
        private CheckedListBox chbDateList;
        private Panel pnlSleeplight;
        private ComboBox cbSleepLight;
        private ComboBox cbBackLight;
        private ImageList imageList1;
        private CheckBox chkbPasswordEnable;
        private CheckBox chkbUniversalPasswordEnable;
        private PictureBox pbPassword;
        private TextBox tbPassword;
        private HScrollBar sbAdjustHighPrecision;
        private Label lbAdjustHighPrecision;
        private Label lbSleepLight;
        private Label lbSleepLightValue;
        private Panel pnlBackLightRGB;
        private Panel pnlWhiteBalanceRGB;
        private GroupBox gbBalance;
        private DataGridView dgvBalance;
        private DataGridViewTextBoxColumn clW1;
        private DataGridViewTextBoxColumn clW2;
        private DataGridViewTextBoxColumn clW3;
        private DataGridViewTextBoxColumn clW4;
        private GroupBox groupBox9;
        private Panel pnlBacklightColor;
        private DataGridView dgvBacklight;
        private DataGridViewTextBoxColumn clBacklight1;
        private DataGridViewTextBoxColumn clBacklight2;
        private ColorDialog PanelColorDialog;
        private Panel pnlStanbyTime;
        private ComboBox cbStandby;
        private TextBox txtStandby;
        private Label lbStandby;
        private Panel plTimeDateDisplay;
        private ComboBox cbDateDisplayMode;
        private ComboBox cbTimeDisplayMode;
        private Label lbFormat;
        private Label label2;
        private Panel pnlTemperatureAccuracy;
        private ComboBox cbTemperatureAccuracy;
        private Label label1;
        private Panel pnlVersion;
        private Label lbVersion;
        private Label lbVersionTest;
        private Panel pnlScreenDircetion;
        private ComboBox cbScreenDircetion;
        private Label label3;
        private Panel pnlSystemPagePassword;
        private CheckBox chkbSystemPagePasswordEnable;
        private TextBox tbSystemPagePassword;
        private CheckBox chkbSystemPageUniversalPasswordEnable;
        private PictureBox pbSystemPagePassword;
        private NumericUpDown numVcom;
        private Label lbVcom;
        /// <summary>
        /// Public so a host can also reach it; ProcessCmdKey sets its Visible to true after a
        /// correct password.
        /// </summary>
        public Panel pnlVcom;
        /// <summary>
        /// Starts as null; the shown code never assigns it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Builds the controls only; every device field keeps its default, for example SubnetID and
        /// DeviceID are 0 and DevicestrIP is null.
        /// </summary>
        public UserBasicControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs before any device field is stored, so code it triggers still
        /// sees default values such as DeviceType 0.
        /// </summary>
        public UserBasicControl(int devicetype,CommonBasicInfo temp,byte bytSub, byte bytDev, string strip, List<CommonButton> tmp,CommonSensor tmp2)
        {
            InitializeComponent();
            this.DeviceType = devicetype;
            this.CommonBasicInfoTmp=temp;
            this.SubnetID=bytSub;
            this.DeviceID = bytDev;
            this.DevicestrIP = strip;
            this.CommonButtonListTmp = tmp;
            this.CommonSensorTmp = tmp2;
        }

        /// <summary>
        /// Both events stay null until a handler subscribes; the delegate types are declared
        /// outside this class.
        /// </summary>
        public event BasicCommonValueChanged UserControlChannged;
        public event SensorvalueChanged UserSensorvalueChanged;
        /// <summary>
        /// These field initializers run before either constructor body, so the RGB text boxes and
        /// this panel exist whichever constructor is used.
        /// </summary>
        TextBox txtR = new TextBox();
        TextBox txtG = new TextBox();
        TextBox txtB = new TextBox();
        Panel pnlBacklightPanel = new Panel();
        /// <summary>
        /// Intercepts keystrokes before the focused child control handles them, which lets the
        /// shortcut work anywhere inside this control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The comparison is exact, so only Alt+D matches; Ctrl+Alt+D or Shift+Alt+D carries
            // extra modifier bits and fails it.
            if (keyData == (Keys.Alt | Keys.D))
            {
                // CsConst.isRightPasswork is a shared static flag, so once it is true the password
                // dialog is skipped on every later Alt+D.
                if (!CsConst.isRightPasswork)
                {
                    FrmPassWord fp = new FrmPassWord();
                    // ShowDialog blocks until the dialog closes, so the second check below reads
                    // the flag only after that.
                    fp.ShowDialog();
                }
                // The flag is read again after the dialog, so if it became true meanwhile the
                // panel appears on the same keystroke; if it is still false nothing changes.
                if (CsConst.isRightPasswork)
                {
                    pnlVcom.Visible = true;
                }
            }
            // The key is always passed on to the base class, even after Alt+D is handled, so
            // normal processing such as mnemonics still runs and the base result is returned.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
