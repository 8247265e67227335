/*
 * Builds the hotel host configuration window and adjusts it to one device type. The second
 * constructor takes the subnet and device IDs from the display name. The Load handler fills the
 * combo boxes with INI text, hooks shared input handlers to the text boxes, and removes or shows
 * tabs, columns and group boxes according to the HotelHostDeviceTypeList lists the device type
 * belongs to. The Shown handler places extra editors inside the grids, then loads basic
 * information or handles page one, depending on CsConst.MyEditMode. Five UserHotelLogic editors
 * write their condition type and data into whichever logic object myHotelLogicTmp points to.
 * bIsReading stays true while the form fills itself, so the IP change handler does not treat that
 * filling as a user edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        /// <summary>
        /// Plain wrapper over _myintDIndex; it stays -1 when the parameterless constructor is used.
        /// </summary>
        public int myintDIndex
        {
            get { return _myintDIndex; }
            set { _myintDIndex = value; }
        }
        private int _myintDIndex = -1;
        /// <summary>
        /// One-based page number: frmHotelMain_Shown reads MyRead2UpFlags[MyActivePage - 1], so 1
        /// selects flag 0.
        /// </summary>
        private int MyActivePage = 0;
        /// <summary>
        /// Time editor with ':' as separator. SetCtrlsVisbleWithDifferentDeviceType adds it to
        /// dgvKey hidden and attaches its change handler.
        /// </summary>
        TimeText txtDryDelay = new TimeText(":");
        /// <summary>
        /// SetCtrlsVisbleWithDifferentDeviceType replaces this instance and cbKeyType with new ones
        /// before adding them to dgButton, and attaches handlers only to those replacements.
        /// </summary>
        TextBox txtKeyRemark = new TextBox();
        ComboBox cbKeyType = new ComboBox();
        /// <summary>
        /// SetCtrlsVisbleWithDifferentDeviceType also replaces txtSeries. txtScene is kept as
        /// created here and added to DgChns.
        /// </summary>
        TimeText txtSeries = new TimeText(".");
        TimeText txtScene = new TimeText(".");
        /// <summary>
        /// One condition editor per PnlLogic panel. Editor N feeds condition slot N of
        /// myHotelLogicTmp through its two handlers below.
        /// </summary>
        UserHotelLogic UserHotelLogic1 = new UserHotelLogic();
        UserHotelLogic UserHotelLogic2 = new UserHotelLogic();
        UserHotelLogic UserHotelLogic3 = new UserHotelLogic();
        UserHotelLogic UserHotelLogic4 = new UserHotelLogic();
        UserHotelLogic UserHotelLogic5 = new UserHotelLogic();
        /// <summary>
        /// The logic record the condition editors write into. While it is null, all ten editor
        /// handlers ignore changes.
        /// </summary>
        HotelModule.HotelLogic myHotelLogicTmp = null;
        /// <summary>
        /// Field initializer, so the six INI lookups run each time a form is constructed, before
        /// the constructor body and InitializeComponent. The last two entries are partly literal,
        /// and the sixth joins "0~10V" with an INI text.
        /// </summary>
        public string[] ControlTypeList = new String[] { CsConst.mstrINIDefault.IniReadValue("Public", "00274", ""), 
                                                         CsConst.mstrINIDefault.IniReadValue("Public", "01426", ""),
                                                         CsConst.mstrINIDefault.IniReadValue("Public", "01635", ""),
                                                         CsConst.mstrINIDefault.IniReadValue("NewIRDevice", "00001", ""),                                
                                                         "FM", 
                                                         "0~10V" + CsConst.mstrINIDefault.IniReadValue("Public", "99572", "") };
        private System.ComponentModel.IContainer components = null;

        public frmHotelMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name must look like "1-25\\Room". The part before the first backslash is split on
        /// '-', giving bytSubID 1 and bytDevID 25. byte.Parse throws for non-numeric parts or
        /// values above 255, and a name with no '-' throws IndexOutOfRangeException.
        /// </summary>
        public frmHotelMain(HotelModule tmpHotelModule, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            myHotelModule = tmpHotelModule;
            mystrName = strName;
            // The strName parameter is reused as scratch space. mystrName keeps the full text for
            // the window title and the status label.
            strName = mystrName.Split('\\')[0].ToString();
            bytSubID = byte.Parse(strName.Split('-')[0]);
            bytDevID = byte.Parse(strName.Split('-')[1]);
            mywdDeviceType = intDeviceType;
            myintDIndex = intDIndex;
            tsl31.Text = mystrName;
            this.Text = mystrName;
        }

        private void frmHotelMain_Load(object sender, EventArgs e)
        {
            // Allows drag-and-drop onto the channel grid before the controls are filled.
            DgChns.AllowDrop = true;
            InitialFormCtrlsTextOrItems();
        }

        /// <summary>
        /// Each list is cleared before it is filled, so calling this again does not duplicate
        /// items.
        /// </summary>
        private void InitialFormCtrlsTextOrItems()
        {
            // Raised for the whole setup and lowered at the end; txtIP_UserControlValueChanged
            // returns early while it is set.
            bIsReading = true;
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(mywdDeviceType))
            {
                // Only device types in the 120-dry-channel list get clK1 in dgvKey's
                // MergeColumnNames.
                dgvKey.MergeColumnNames.Add(clK1.Name.ToString());

            }

            clInputType.Items.Clear();
            clInputType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99571", ""));
            clInputType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99572", ""));
            // 报警类型
            cboAlarmType.Items.Clear();
            // Keys are built by joining strings: "0311" + i gives "03110", "03111" and "03112".
            // The combo loops below use the same pattern.
            for (int i = 0; i < 3; i++)
            {
                cboAlarmType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0311" + i, ""));
            }

            // 卡片检测形式
            cboCardType.Items.Clear();
            for (int i = 0; i < 3; i++)
            {
                cboCardType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0312" + i, ""));
            }
            // For types in this list, the single LED column is hidden and the Max and Min columns
            // are shown.
            if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(mywdDeviceType))
            {
                clLed.Visible = false;
                clMax.Visible = true;
                clMin.Visible = true;
            }
            cbLED.Items.Clear();
            for (int i = 0; i < 6; i++)
            {
                cbLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0027" + i, ""));
            }
            // Selects the first of the six items so the box never starts empty.
            cbLED.SelectedIndex = 0;
            clACType.Items.Clear();
            for (int i = 0; i < 3; i++)
            {
                clACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0343" + i, ""));
            }
            cbPanleType.Items.Clear();
            cbPanleType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03490", ""));
            cbPanleType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03491", ""));

            cbSleepMode.Items.Clear();
            for (int i = 0; i < 3; i++)
            {
                cbSleepMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0350" + i, ""));
            }

            cbCloseBacklight.Items.Clear();
            for (int i = 0; i < 3; i++)
            {
                cbCloseBacklight.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0351" + i, ""));
            }
            cbBalcony.Items.Clear();
            cbBalcony.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03520", ""));
            cbBalcony.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03521", ""));
            // 上电后取电
            cbCard1.Items.Clear();
            cbCard1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03540", ""));
            cbCard1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03541", ""));

            cbRestrore.Items.Clear();
            // i runs from 1 to 3. Each label is text 99287 + i + "(" + text 99582 + (28 + i) +
            // ")", so 29, 30 and 31 appear in the brackets. cbCycle below uses 20 + i, giving 21
            // to 23.
            for (int i = 1; i < 4; i++)
            {
                cbRestrore.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99287", "") + (i) + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99582", "") + (28 + i) + ")");
            }

            cbCycle.Items.Clear();
            for (int i = 1; i < 4; i++)
            {
                cbCycle.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99286", "") + (i) + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99582", "") + (20 + i) + ")");
            }
            // All three address boxes share one handler. It pushes the form's values through
            // UpdateOtherInformationIfChangesFromForm unless bIsReading is set.
            txtIP.UserControlValueChanged += new IPAddressNew.TextBoxChangedHandle(txtIP_UserControlValueChanged);
            txtRouter.UserControlValueChanged += new IPAddressNew.TextBoxChangedHandle(txtIP_UserControlValueChanged);
            txtMask.UserControlValueChanged += new IPAddressNew.TextBoxChangedHandle(txtIP_UserControlValueChanged);
            // Chained assignment: both columns are shown only when the device type is in the logic
            // list.
            clACType.Visible = 
            clControlACNum.Visible = HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(mywdDeviceType);

            #region 事件处理
            // Clears the logic panels before the docked editors are added.
            RENVETOSysPF.DisposePanel(PnlLogic1);
            RENVETOSysPF.DisposePanel(PnlLogic2);
            RENVETOSysPF.DisposePanel(PnlLogic3);
            RENVETOSysPF.DisposePanel(PnlLogic4);
            RENVETOSysPF.DisposePanel(PnlLogic4);
            // Fill docking makes each editor take up its whole panel.
            UserHotelLogic1.Dock = DockStyle.Fill;
            UserHotelLogic2.Dock = DockStyle.Fill;
            UserHotelLogic3.Dock = DockStyle.Fill;
            UserHotelLogic4.Dock = DockStyle.Fill;
            UserHotelLogic5.Dock = DockStyle.Fill;

            // Type and value events from each editor are routed to the handler with the same
            // number, which writes to that condition slot.
            UserHotelLogic1.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic1_UserControlValueChanged);
            UserHotelLogic1.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic1_UserControlTypeChanged);
            UserHotelLogic2.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic2_UserControlValueChanged);
            UserHotelLogic2.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic2_UserControlTypeChanged);
            UserHotelLogic3.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic3_UserControlValueChanged);
            UserHotelLogic3.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic3_UserControlTypeChanged);
            UserHotelLogic4.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic4_UserControlValueChanged);
            UserHotelLogic4.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic4_UserControlTypeChanged);
            UserHotelLogic5.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic5_UserControlValueChanged);
            UserHotelLogic5.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic5_UserControlTypeChanged);

            PnlLogic1.Controls.Add(UserHotelLogic1);
            PnlLogic2.Controls.Add(UserHotelLogic2);
            PnlLogic3.Controls.Add(UserHotelLogic3);
            PnlLogic4.Controls.Add(UserHotelLogic4);
            PnlLogic5.Controls.Add(UserHotelLogic5);
            #endregion
            // Every text box listed here uses the same HDLPF KeyPress and KeyUp handlers, so their
            // input rules live in one place.
            txtCustomScene1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCustomScene1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCustomScene3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCustomScene3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCustomScene5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCustomScene5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCustomScene2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCustomScene2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCustomScene4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCustomScene4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCustomScene6.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCustomScene6.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtDelay.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtDelay.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtSleepDelay.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtSleepDelay.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtBusSleepGroup.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtBusSleepGroup.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtSleepScene1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtSleepScene1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtSleepScene2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtSleepScene2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtSleepScene3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtSleepScene3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyM1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyM1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyM2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyM2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyM3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyM3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyM4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyM4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyN1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyN1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyN2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyN2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyN3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyN3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtKeyN4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtKeyN4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCard1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCard1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCard2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCard2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCard3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCard3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCard4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCard4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCard5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCard5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtAC1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtAC1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtAC2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtAC2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtAC3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtAC3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtAC4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtAC4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtBalcony1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtBalcony1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtBalcony2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtBalcony2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtBalcony3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtBalcony3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCycle1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCycle1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCycle2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCycle2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCycle3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCycle3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCycle4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCycle4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            txtCycle5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtCycle5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);



            // Tabs are removed from tabHotel, not hidden, so they cannot be reached for the life
            // of this form.
            if (!HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(mywdDeviceType))
            {
                tabHotel.TabPages.Remove(tabDoorbell);
            }
            // Device types outside the logic list lose both the Logic tab and the ECO tab.
            if (!HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(mywdDeviceType))
            {
                tabHotel.TabPages.Remove(tabLogic);
                tabHotel.TabPages.Remove(TabECO);
            }
            // Device types with no dry channels lose the Dry tab and the minimum label, control
            // and hint next to it.
            if (HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(mywdDeviceType))
            {
                lbMin.Visible = false;
                sbMin.Visible = false;
                lbv4.Visible = false;
                tabHotel.TabPages.Remove(tabDry);
            }

            // The logic channel tab stays only for device types in the DMX list.
            if (!HotelHostDeviceTypeList.RENVETOHostHasDMX.Contains(mywdDeviceType))
            {

                tabHotel.TabPages.Remove(tabLogicChannel);

            } 
            // Relabels tabs, buttons and grid headers from the Braroren INI section. The
            // dry-channel hint text has its module name removed.
            if (CsConst.isBraroren)
            {
                tabLight.Text = CsConst.mstrINIDefault.IniReadValue("Braroren", "00010", "");
                btnModify.Text = CsConst.mstrINIDefault.IniReadValue("Braroren", "00004", "");
                btnRead.Text = CsConst.mstrINIDefault.IniReadValue("Connetion", "00019", "");
                grpLed.Text = CsConst.mstrINIDefault.IniReadValue("Braroren", "00006", "");
                lbChnHint.Text = lbChnHint.Text.Replace("HMIX模块", "");
                tabRoomStatus.Text = CsConst.mstrINIDefault.IniReadValue("Braroren", "00008", "");

                // The repeated semicolons are empty statements and change nothing.
                dataGridViewTextBoxColumn3.HeaderText = CsConst.mstrINIDefault.IniReadValue("public", "99864", ""); ;
                dataGridViewTextBoxColumn4.HeaderText = CsConst.mstrINIDefault.IniReadValue("public", "03422", ""); ;
                dgSubId.HeaderText = CsConst.mstrINIDefault.IniReadValue("Braroren", "00009", ""); ;
                dtCurtainId.HeaderText = CsConst.mstrINIDefault.IniReadValue("public", "99864", "");
                clFan3.HeaderText = CsConst.mstrINIDefault.IniReadValue("Braroren", "00011", ""); ;
                clFan2.HeaderText = CsConst.mstrINIDefault.IniReadValue("Braroren", "00012", ""); ;
                clFan1.HeaderText = CsConst.mstrINIDefault.IniReadValue("Braroren", "00013", ""); ;
                clIndex.HeaderText = CsConst.mstrINIDefault.IniReadValue("public", "03422", "");
                cl1.HeaderText = CsConst.mstrINIDefault.IniReadValue("public", "99416", "");

            }
            // These group boxes are only ever made visible here. For other types they keep their
            // designer setting.
            if (HotelHostDeviceTypeList.HotelHostWithNextIpSettingDeviceTypeList.Contains(mywdDeviceType))
            {
                gbS57.Visible = true;
            }
            if (HotelHostDeviceTypeList.HotelHostModuleWithBroadcastChangeDeviceTypeLists.Contains(mywdDeviceType))
            {
                gbBroadcastChange.Visible = true;
            }
            if (HotelHostDeviceTypeList.HotelHostModuleWithDoorSettingDeviceTypeLists.Contains(mywdDeviceType))
            {
                gbDoor.Visible = true;
            }
            // Reset last, so change handlers fired during setup were ignored.
            bIsReading = false;
        }
        /// <summary>
        /// Ten colours, so any index outside 0 to 9 throws IndexOutOfRangeException.
        /// </summary>
        Color[] colorAry = new Color[] {Color.LightCoral,Color.LightBlue,Color.LightCyan,Color.LightPink,Color.LightGoldenrodYellow,
            Color.LightSkyBlue,Color.LightSalmon,Color.LightGreen,Color.SteelBlue,Color.LightGray};

        bool isNotSysRows = false;
        /// <summary>
        /// Copies editor 5's condition type into the current logic record and sets isSaveLogic.
        /// Nothing happens when no record is selected.
        /// </summary>
        private void UserHotelLogic5_UserControlTypeChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                myHotelLogicTmp.bytLogicCondition5Type = UserHotelLogic5.bytLogicType;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }

        /// <summary>
        /// Assigns editor 5's arayData to condition 5's value and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic5_UserControlValueChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {

                myHotelLogicTmp.bytCondition5Value = UserHotelLogic5.arayData;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }
        /// <summary>
        /// Same as the editor 5 handler, but for condition slot 4.
        /// </summary>
        private void UserHotelLogic4_UserControlTypeChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                myHotelLogicTmp.bytLogicCondition4Type = UserHotelLogic4.bytLogicType;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }

        /// <summary>
        /// Stores editor 4's arayData as condition 4's value and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic4_UserControlValueChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {

                myHotelLogicTmp.bytCondition4Value = UserHotelLogic4.arayData;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }
        /// <summary>
        /// Writes editor 3's condition type into slot 3 and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic3_UserControlTypeChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                myHotelLogicTmp.bytLogicCondition3Type = UserHotelLogic3.bytLogicType;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }

        /// <summary>
        /// Stores editor 3's arayData as condition 3's value and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic3_UserControlValueChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {

                myHotelLogicTmp.bytCondition3Value = UserHotelLogic3.arayData;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }
        /// <summary>
        /// Writes editor 2's condition type into slot 2 and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic2_UserControlTypeChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                myHotelLogicTmp.bytLogicCondition2Type = UserHotelLogic2.bytLogicType;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }

        /// <summary>
        /// Stores editor 2's arayData as condition 2's value and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic2_UserControlValueChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {

                myHotelLogicTmp.bytCondition2Value = UserHotelLogic2.arayData;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }
        /// <summary>
        /// Writes editor 1's condition type into slot 1 and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic1_UserControlTypeChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                myHotelLogicTmp.bytLogicCondition1Type = UserHotelLogic1.bytLogicType;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }

        /// <summary>
        /// Stores editor 1's arayData as condition 1's value and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic1_UserControlValueChanged(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {

                myHotelLogicTmp.bytCondition1Value = UserHotelLogic1.arayData;
                myHotelLogicTmp.isSaveLogic = true;
            }
        }
        int bytCurSelectedLogicID = 0;

        private void txtIP_UserControlValueChanged(object sender, IPAddressNew.TextChangeEventArgs e)
        {
            // Skips the edits the form makes while filling itself, which happen while bIsReading
            // is true.
            if (bIsReading) return;
            UpdateOtherInformationIfChangesFromForm();
        }

        private void frmHotelMain_Shown(object sender, EventArgs e)
        {
            // The grid editors are set up first, so they exist before any data is shown.
            SetCtrlsVisbleWithDifferentDeviceType();
            // Mode 0 loads the basic information. Mode 1 goes to page 1. Any other mode stops
            // after the editor setup.
            if (CsConst.MyEditMode == 0)
            {
                LoadBasicInformationToForm();
            }
            else if (CsConst.MyEditMode == 1)
            {
                MyActivePage = 1;
                // If MyRead2UpFlags[0] is false, this calls tsbDown_Click(0). Otherwise it only
                // refreshes the display through UpdateDisplayInformationAccordingly.
                if (!myHotelModule.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                }
                else
                {
                    UpdateDisplayInformationAccordingly(null, null);

                }

            }
        }
         /// <summary>
         /// Returns early with no HotelModule, as after the parameterless constructor. Each call
         /// adds controls to the grids and attaches txtDryDelay's handler again, so it should run
         /// once per form.
         /// </summary>
         void SetCtrlsVisbleWithDifferentDeviceType()
        {
            if (myHotelModule == null) return;

            // txtScene becomes a child of DgChns and starts hidden.
            DgChns.Controls.Add(txtScene);
            txtScene.Visible = false;


            txtDryDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtDryDelay_TextChanged);

            dgvKey.Controls.Add(txtDryDelay);
            txtDryDelay.Visible = false;

            // Fills the clK3 column with the modes for this device type.
            RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(clK3, mywdDeviceType);

            txtKeyRemark = new TextBox();
            dgButton.Controls.Add(txtKeyRemark);

            cbKeyType = new ComboBox();
            // Fills the mode list for this device type. DropDownList limits the choice to the
            // listed items.
            RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbKeyType, mywdDeviceType);
            cbKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            dgButton.Controls.Add(cbKeyType);

            txtSeries = new TimeText(".");

            dgButton.Controls.Add(txtSeries);

            // Handlers are attached after the controls are filled, so filling the lists does not
            // raise them.
            cbKeyType.SelectedIndexChanged += new EventHandler(cbKeyType_SelectedIndexChanged);
            txtKeyRemark.TextChanged += new EventHandler(txtKeyRemark_TextChanged);
            txtSeries.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtSeries_TextChanged);

            // Ends by calling setAllVisble(false) once all the grid editors are in place.
            setAllVisble(false);
        }
        /// <summary>
        /// Starts at -1.
        /// </summary>
        int iDropChnIndex = -1;
    }
}
