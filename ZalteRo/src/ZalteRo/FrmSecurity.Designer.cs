using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSecurity 
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabSecurity = new System.Windows.Forms.TabControl();
            this.tabBasicInformation = new System.Windows.Forms.TabPage();
            this.pnlBasicInformation = new System.Windows.Forms.Panel();
            this.grbHistoryLog = new System.Windows.Forms.GroupBox();
            this.pnlHistoryLog = new System.Windows.Forms.Panel();
            this.dgvHistoryLog = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHistorySelect = new System.Windows.Forms.Panel();
            this.btnClearHistroy = new System.Windows.Forms.Button();
            this.btnReadHistory = new System.Windows.Forms.Button();
            this.DateTime1 = new System.Windows.Forms.DateTimePicker();
            this.DateTime2 = new System.Windows.Forms.DateTimePicker();
            this.lbHistoryLogStartTime = new System.Windows.Forms.Label();
            this.lbHistoryLogEndTime = new System.Windows.Forms.Label();
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving = new System.Windows.Forms.Panel();
            this.grbDaylightSaving = new System.Windows.Forms.GroupBox();
            this.btnRefDayLightSaving = new System.Windows.Forms.Button();
            this.btnSaveDayLightSaving = new System.Windows.Forms.Button();
            this.chkDaylightSavingEnable = new System.Windows.Forms.CheckBox();
            this.cbD2 = new System.Windows.Forms.ComboBox();
            this.cbM2 = new System.Windows.Forms.ComboBox();
            this.cbD1 = new System.Windows.Forms.ComboBox();
            this.cbM1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbEndTime = new System.Windows.Forms.Label();
            this.lbStartTime = new System.Windows.Forms.Label();
            this.grbDateAndTimeSetting = new System.Windows.Forms.GroupBox();
            this.chkBroafcastTime = new System.Windows.Forms.CheckBox();
            this.btnSaveSystemTime = new System.Windows.Forms.Button();
            this.btnReadSystemTime = new System.Windows.Forms.Button();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.lbTimeHint = new System.Windows.Forms.Label();
            this.lbWeek = new System.Windows.Forms.Label();
            this.numTimeSecond = new System.Windows.Forms.NumericUpDown();
            this.lbTimeMinute = new System.Windows.Forms.Label();
            this.numTimeMinute = new System.Windows.Forms.NumericUpDown();
            this.lbTimeHour = new System.Windows.Forms.Label();
            this.numTimeHour = new System.Windows.Forms.NumericUpDown();
            this.btnPCTime = new System.Windows.Forms.Button();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.tabBasicSetting = new System.Windows.Forms.TabPage();
            this.pnlBasicSettingTypeInfoAndpnlMode = new System.Windows.Forms.Panel();
            this.pnlTarget1 = new System.Windows.Forms.Panel();
            this.pnlBeepTone = new System.Windows.Forms.Panel();
            this.rdoBeepModeFour = new System.Windows.Forms.RadioButton();
            this.rdoBeepModeThree = new System.Windows.Forms.RadioButton();
            this.rdoBeepModeTwo = new System.Windows.Forms.RadioButton();
            this.rdoBeepModeOne = new System.Windows.Forms.RadioButton();
            this.rdoBeepModeDefault = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvBasicSettingType = new System.Windows.Forms.DataGridView();
            this.dgvimgBasicSettingTypeImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvtxtBasicSettingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBasicSetttingSelectArea = new System.Windows.Forms.Panel();
            this.lbBasicSettingHint = new System.Windows.Forms.Label();
            this.chkMorePeopleLeaveMode = new System.Windows.Forms.CheckBox();
            this.txtExitDelay = new System.Windows.Forms.TextBox();
            this.txtResetAfterAlarm = new System.Windows.Forms.TextBox();
            this.txtEntryDelay = new System.Windows.Forms.TextBox();
            this.txtSirenDelay = new System.Windows.Forms.TextBox();
            this.lbExitDelay = new System.Windows.Forms.Label();
            this.lbResetAfterAlarm = new System.Windows.Forms.Label();
            this.lbEntryDelay = new System.Windows.Forms.Label();
            this.chkSirenDelay = new System.Windows.Forms.CheckBox();
            this.chkBasicSettingSelectAreaEnable = new System.Windows.Forms.CheckBox();
            this.txtBasicSettingSelectAreaRemark = new System.Windows.Forms.TextBox();
            this.cmbBasicSettingSelectArea = new System.Windows.Forms.ComboBox();
            this.lbBasicSettingAreaNo = new System.Windows.Forms.Label();
            this.tabArmingSetting = new System.Windows.Forms.TabPage();
            this.pnlArmingSettingAll = new System.Windows.Forms.Panel();
            this.pnlArmingSettingTwoDgvAndArmingTargetFrom = new System.Windows.Forms.Panel();
            this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom = new System.Windows.Forms.Panel();
            this.pnlTarget2 = new System.Windows.Forms.Panel();
            this.pnlArmingSettingArmingTargetFrom = new System.Windows.Forms.Panel();
            this.chkAlarmCommandsTriggerWhenLeaving = new System.Windows.Forms.CheckBox();
            this.lbArmingSettingTargetFrom = new System.Windows.Forms.Label();
            this.btnArmingSettingRead = new System.Windows.Forms.Button();
            this.txtArmingSettingReadNum1 = new System.Windows.Forms.TextBox();
            this.txtArmingSettingReadNum2 = new System.Windows.Forms.TextBox();
            this.lbArmingSettingArmingTagetTo = new System.Windows.Forms.Label();
            this.dgvArmingSettingType = new System.Windows.Forms.DataGridView();
            this.dgvimgArmingSettingTypeImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvtxtArmingSettingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlArmingSettingModeInfo = new System.Windows.Forms.Panel();
            this.pnlAutoDisArming = new System.Windows.Forms.Panel();
            this.numD32 = new System.Windows.Forms.NumericUpDown();
            this.lbD3 = new System.Windows.Forms.Label();
            this.numD31 = new System.Windows.Forms.NumericUpDown();
            this.numD22 = new System.Windows.Forms.NumericUpDown();
            this.lbD2 = new System.Windows.Forms.Label();
            this.numD21 = new System.Windows.Forms.NumericUpDown();
            this.numD12 = new System.Windows.Forms.NumericUpDown();
            this.lbD1 = new System.Windows.Forms.Label();
            this.numD11 = new System.Windows.Forms.NumericUpDown();
            this.pnlAutoDisArming3Info = new System.Windows.Forms.Panel();
            this.chkAutoDisArming3NightWithGuests = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming3Day = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming3Night = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming3Away = new System.Windows.Forms.CheckBox();
            this.pnlAutoDisArming2Info = new System.Windows.Forms.Panel();
            this.chkAutoDisArming2NightWithGuests = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming2Day = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming2Night = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming2Away = new System.Windows.Forms.CheckBox();
            this.pnlAutoDisArming1Info = new System.Windows.Forms.Panel();
            this.chkAutoDisArming1NightWithGuests = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming1Day = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming1Night = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming1Away = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming3 = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming2 = new System.Windows.Forms.CheckBox();
            this.chkAutoDisArming1 = new System.Windows.Forms.CheckBox();
            this.pnlAutoArming = new System.Windows.Forms.Panel();
            this.numA32 = new System.Windows.Forms.NumericUpDown();
            this.lbA3 = new System.Windows.Forms.Label();
            this.numA31 = new System.Windows.Forms.NumericUpDown();
            this.numA22 = new System.Windows.Forms.NumericUpDown();
            this.lbA2 = new System.Windows.Forms.Label();
            this.numA21 = new System.Windows.Forms.NumericUpDown();
            this.numA12 = new System.Windows.Forms.NumericUpDown();
            this.lbA1 = new System.Windows.Forms.Label();
            this.numA11 = new System.Windows.Forms.NumericUpDown();
            this.pnlAutoArming3Info = new System.Windows.Forms.Panel();
            this.rdoAutoArming3NightWithGuests = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming3Day = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming3Night = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming3Away = new System.Windows.Forms.RadioButton();
            this.pnlAutoArming2Info = new System.Windows.Forms.Panel();
            this.rdoAutoArming2NightWithGuests = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming2Day = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming2Night = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming2Away = new System.Windows.Forms.RadioButton();
            this.pnlAutoArming1Info = new System.Windows.Forms.Panel();
            this.rdoAutoArming1NightWithGuests = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming1Day = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming1Night = new System.Windows.Forms.RadioButton();
            this.rdoAutoArming1Away = new System.Windows.Forms.RadioButton();
            this.chkAutoArming3 = new System.Windows.Forms.CheckBox();
            this.chkAutoArming2 = new System.Windows.Forms.CheckBox();
            this.chkAutoArming1 = new System.Windows.Forms.CheckBox();
            this.pnlArmingSettingModeSelect = new System.Windows.Forms.Panel();
            this.lbArmingSettingMode = new System.Windows.Forms.Label();
            this.cmbArmingSettingMode = new System.Windows.Forms.ComboBox();
            this.pnlArmingSettingSelectArea = new System.Windows.Forms.Panel();
            this.lbArmingSettingAreaEnable = new System.Windows.Forms.Label();
            this.lbArmingSettingHint = new System.Windows.Forms.Label();
            this.cmbArmingSettingSelectArea = new System.Windows.Forms.ComboBox();
            this.lbArmingSettingAreaNo = new System.Windows.Forms.Label();
            this.tabAlarmCommands = new System.Windows.Forms.TabPage();
            this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom = new System.Windows.Forms.Panel();
            this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom = new System.Windows.Forms.Panel();
            this.pnlTarget3 = new System.Windows.Forms.Panel();
            this.pnlAlarmCommandsAlarmTargetFrom = new System.Windows.Forms.Panel();
            this.lbAlarmCommandsTargetFrom = new System.Windows.Forms.Label();
            this.btnAlarmCommandsRead = new System.Windows.Forms.Button();
            this.txtAlarmCommandsReadNum1 = new System.Windows.Forms.TextBox();
            this.txtAlarmCommandsReadNum2 = new System.Windows.Forms.TextBox();
            this.lbAlarmCommandsTargetTo = new System.Windows.Forms.Label();
            this.dgvAlarmCommandsType = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlAlarmCommandsSelectArea = new System.Windows.Forms.Panel();
            this.lbAlarmCommandsAreaEnable = new System.Windows.Forms.Label();
            this.lbAlarmCommandsHint = new System.Windows.Forms.Label();
            this.cmbAlarmCommandsSelectArea = new System.Windows.Forms.ComboBox();
            this.lbAlarmCommandsAreaNo = new System.Windows.Forms.Label();
            this.tabVacationSetting = new System.Windows.Forms.TabPage();
            this.pnlVacationSettingTwoDgv = new System.Windows.Forms.Panel();
            this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom = new System.Windows.Forms.Panel();
            this.pnlTarget4 = new System.Windows.Forms.Panel();
            this.pnlVacationSettingTargetFrom = new System.Windows.Forms.Panel();
            this.lbVacation1 = new System.Windows.Forms.Label();
            this.btnVacation = new System.Windows.Forms.Button();
            this.txtVacation1 = new System.Windows.Forms.TextBox();
            this.txtVacation2 = new System.Windows.Forms.TextBox();
            this.lbVacation2 = new System.Windows.Forms.Label();
            this.rdoVacationSettingTargetsOFF = new System.Windows.Forms.RadioButton();
            this.rdoVacationSettingTargetsON = new System.Windows.Forms.RadioButton();
            this.dgvVacationSettingType = new System.Windows.Forms.DataGridView();
            this.dgvtxtIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvchkVacationSettingEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvtxtVacationSettingStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtVacationSettingEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlVacationSettingSelectArea = new System.Windows.Forms.Panel();
            this.lbVacationSettingAreaEnable = new System.Windows.Forms.Label();
            this.lbVacationSettingHint = new System.Windows.Forms.Label();
            this.cmbVacationSettingSelectArea = new System.Windows.Forms.ComboBox();
            this.lbVacationSettingAreaNo = new System.Windows.Forms.Label();
            this.tabByPassSetting = new System.Windows.Forms.TabPage();
            this.tabByPassSettingType = new System.Windows.Forms.TabControl();
            this.tabAlarmByPass = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlTarget5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvAlarmPassType = new System.Windows.Forms.DataGridView();
            this.dgvtxtAlarmPassTypeIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvchkAlarmPassTypeAlarm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvtxtAlarmPassTypeSubnetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtAlarmPassTypeDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtAlarmPassTypeChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvchkAlarmPassTypeByPass = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvcmbAlarmPassTypeTrigger = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvtxtAlarmPassTypeStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvbtnAlarmPassTypeMode = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvtxtAlarmPassTypeRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAlarmByPassTypeRead = new System.Windows.Forms.Button();
            this.txtAlarmByPassTypeNum1 = new System.Windows.Forms.TextBox();
            this.txtAlarmByPassTypeNum2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabArmingSettings = new System.Windows.Forms.TabPage();
            this.dgvByPassSettingArmingSetting = new System.Windows.Forms.DataGridView();
            this.dgvtxtArmingSettingIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtArmingSettingSubnetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtArmingSettingDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtArmingSettingRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnByPassArmingSettingRead = new System.Windows.Forms.Button();
            this.txtArmingSettingsNum1 = new System.Windows.Forms.TextBox();
            this.txtArmingSettingsNum2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlByPassSettingSelectArea = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lbByPassSettingAreaEnable = new System.Windows.Forms.Label();
            this.cmbByPassSettingSelectArea = new System.Windows.Forms.ComboBox();
            this.lbByPassSettingAreaNo = new System.Windows.Forms.Label();
            this.tabAutoDialOut = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pnlTarget6 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.cmbAutoDialOutMode = new System.Windows.Forms.ComboBox();
            this.chkMessage4 = new System.Windows.Forms.CheckBox();
            this.chkMessage3 = new System.Windows.Forms.CheckBox();
            this.chkMessage2 = new System.Windows.Forms.CheckBox();
            this.chkMessage1 = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.numericUpDown44 = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown43 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown34 = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDown33 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown24 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDown23 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown42 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDown41 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown32 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDown31 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown22 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDown21 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.txtMessage4 = new System.Windows.Forms.TextBox();
            this.txtMessage3 = new System.Windows.Forms.TextBox();
            this.txtMessage2 = new System.Windows.Forms.TextBox();
            this.txtMessage1 = new System.Windows.Forms.TextBox();
            this.txtGPRSDevID = new System.Windows.Forms.TextBox();
            this.txtGPRSSubID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEnableDelay = new System.Windows.Forms.TextBox();
            this.chkEnableDelay = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbAutoDialOutSelectArea = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabAdvancedSecurity = new System.Windows.Forms.TabPage();
            this.pnlTarget7 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnReadADV = new System.Windows.Forms.Button();
            this.rdo10th = new System.Windows.Forms.RadioButton();
            this.rdo9th = new System.Windows.Forms.RadioButton();
            this.label37 = new System.Windows.Forms.Label();
            this.txtAdvancedSecurityNum1 = new System.Windows.Forms.TextBox();
            this.txtAdvancedSecurityNum2 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnl10th = new System.Windows.Forms.Panel();
            this.pnl10thAlarm = new System.Windows.Forms.Panel();
            this.chk10th1 = new System.Windows.Forms.CheckBox();
            this.chk10th2 = new System.Windows.Forms.CheckBox();
            this.chk10th4 = new System.Windows.Forms.CheckBox();
            this.chk10th3 = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txt10thPanicEnableValue = new System.Windows.Forms.TextBox();
            this.txt10thAlarmEnableValue = new System.Windows.Forms.TextBox();
            this.chk10thPanicEnable = new System.Windows.Forms.CheckBox();
            this.chk10thAlarmEnable = new System.Windows.Forms.CheckBox();
            this.pnl9th = new System.Windows.Forms.Panel();
            this.pnl9thAlarm = new System.Windows.Forms.Panel();
            this.chk9th1 = new System.Windows.Forms.CheckBox();
            this.chk9th2 = new System.Windows.Forms.CheckBox();
            this.chk9th4 = new System.Windows.Forms.CheckBox();
            this.chk9th3 = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txt9thPanicEnableValue = new System.Windows.Forms.TextBox();
            this.txt9thAlarmEnableValue = new System.Windows.Forms.TextBox();
            this.chk9thPanicEnable = new System.Windows.Forms.CheckBox();
            this.chk9thAlarmEnable = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbAdvancedSelectArea = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.pnlRefreshAndSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.stuDevice = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsplbDeviceRemark = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbarP2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnltabSecurity = new System.Windows.Forms.Panel();
            this.Imgs = new System.Windows.Forms.ImageList(this.components);
            this.tabSecurity.SuspendLayout();
            this.tabBasicInformation.SuspendLayout();
            this.pnlBasicInformation.SuspendLayout();
            this.grbHistoryLog.SuspendLayout();
            this.pnlHistoryLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoryLog)).BeginInit();
            this.pnlHistorySelect.SuspendLayout();
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.SuspendLayout();
            this.grbDaylightSaving.SuspendLayout();
            this.grbDateAndTimeSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeHour)).BeginInit();
            this.tabBasicSetting.SuspendLayout();
            this.pnlBasicSettingTypeInfoAndpnlMode.SuspendLayout();
            this.pnlBeepTone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBasicSettingType)).BeginInit();
            this.pnlBasicSetttingSelectArea.SuspendLayout();
            this.tabArmingSetting.SuspendLayout();
            this.pnlArmingSettingAll.SuspendLayout();
            this.pnlArmingSettingTwoDgvAndArmingTargetFrom.SuspendLayout();
            this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.SuspendLayout();
            this.pnlArmingSettingArmingTargetFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArmingSettingType)).BeginInit();
            this.pnlArmingSettingModeInfo.SuspendLayout();
            this.pnlAutoDisArming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numD32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD11)).BeginInit();
            this.pnlAutoDisArming3Info.SuspendLayout();
            this.pnlAutoDisArming2Info.SuspendLayout();
            this.pnlAutoDisArming1Info.SuspendLayout();
            this.pnlAutoArming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numA32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA11)).BeginInit();
            this.pnlAutoArming3Info.SuspendLayout();
            this.pnlAutoArming2Info.SuspendLayout();
            this.pnlAutoArming1Info.SuspendLayout();
            this.pnlArmingSettingModeSelect.SuspendLayout();
            this.pnlArmingSettingSelectArea.SuspendLayout();
            this.tabAlarmCommands.SuspendLayout();
            this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.SuspendLayout();
            this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.SuspendLayout();
            this.pnlAlarmCommandsAlarmTargetFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmCommandsType)).BeginInit();
            this.pnlAlarmCommandsSelectArea.SuspendLayout();
            this.tabVacationSetting.SuspendLayout();
            this.pnlVacationSettingTwoDgv.SuspendLayout();
            this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.SuspendLayout();
            this.pnlVacationSettingTargetFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVacationSettingType)).BeginInit();
            this.pnlVacationSettingSelectArea.SuspendLayout();
            this.tabByPassSetting.SuspendLayout();
            this.tabByPassSettingType.SuspendLayout();
            this.tabAlarmByPass.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmPassType)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabArmingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvByPassSettingArmingSetting)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlByPassSettingSelectArea.SuspendLayout();
            this.tabAutoDialOut.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel7.SuspendLayout();
            this.tabAdvancedSecurity.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnl10th.SuspendLayout();
            this.pnl10thAlarm.SuspendLayout();
            this.pnl9th.SuspendLayout();
            this.pnl9thAlarm.SuspendLayout();
            this.panel12.SuspendLayout();
            this.pnlRefreshAndSave.SuspendLayout();
            this.stuDevice.SuspendLayout();
            this.pnltabSecurity.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSecurity
            // 
            this.tabSecurity.Controls.Add(this.tabBasicInformation);
            this.tabSecurity.Controls.Add(this.tabBasicSetting);
            this.tabSecurity.Controls.Add(this.tabArmingSetting);
            this.tabSecurity.Controls.Add(this.tabAlarmCommands);
            this.tabSecurity.Controls.Add(this.tabVacationSetting);
            this.tabSecurity.Controls.Add(this.tabByPassSetting);
            this.tabSecurity.Controls.Add(this.tabAutoDialOut);
            this.tabSecurity.Controls.Add(this.tabAdvancedSecurity);
            this.tabSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSecurity.Location = new System.Drawing.Point(0, 0);
            this.tabSecurity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabSecurity.Name = "tabSecurity";
            this.tabSecurity.SelectedIndex = 0;
            this.tabSecurity.Size = new System.Drawing.Size(1004, 612);
            this.tabSecurity.TabIndex = 0;
            this.tabSecurity.SelectedIndexChanged += new System.EventHandler(this.tabSecurity_SelectedIndexChanged);
            // 
            // tabBasicInformation
            // 
            this.tabBasicInformation.BackColor = System.Drawing.Color.White;
            this.tabBasicInformation.Controls.Add(this.pnlBasicInformation);
            this.tabBasicInformation.Font = new System.Drawing.Font("Calibri", 10F);
            this.tabBasicInformation.Location = new System.Drawing.Point(4, 24);
            this.tabBasicInformation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabBasicInformation.Name = "tabBasicInformation";
            this.tabBasicInformation.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabBasicInformation.Size = new System.Drawing.Size(996, 584);
            this.tabBasicInformation.TabIndex = 0;
            this.tabBasicInformation.Text = "Basic information";
            // 
            // pnlBasicInformation
            // 
            this.pnlBasicInformation.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBasicInformation.Controls.Add(this.grbHistoryLog);
            this.pnlBasicInformation.Controls.Add(this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving);
            this.pnlBasicInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBasicInformation.Location = new System.Drawing.Point(3, 4);
            this.pnlBasicInformation.Name = "pnlBasicInformation";
            this.pnlBasicInformation.Size = new System.Drawing.Size(990, 576);
            this.pnlBasicInformation.TabIndex = 7;
            // 
            // grbHistoryLog
            // 
            this.grbHistoryLog.BackColor = System.Drawing.Color.White;
            this.grbHistoryLog.Controls.Add(this.pnlHistoryLog);
            this.grbHistoryLog.Controls.Add(this.pnlHistorySelect);
            this.grbHistoryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbHistoryLog.Location = new System.Drawing.Point(356, 0);
            this.grbHistoryLog.Name = "grbHistoryLog";
            this.grbHistoryLog.Size = new System.Drawing.Size(634, 576);
            this.grbHistoryLog.TabIndex = 4;
            this.grbHistoryLog.TabStop = false;
            this.grbHistoryLog.Text = "History log";
            // 
            // pnlHistoryLog
            // 
            this.pnlHistoryLog.Controls.Add(this.dgvHistoryLog);
            this.pnlHistoryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHistoryLog.Location = new System.Drawing.Point(3, 100);
            this.pnlHistoryLog.Name = "pnlHistoryLog";
            this.pnlHistoryLog.Size = new System.Drawing.Size(628, 473);
            this.pnlHistoryLog.TabIndex = 122;
            // 
            // dgvHistoryLog
            // 
            this.dgvHistoryLog.AllowUserToAddRows = false;
            this.dgvHistoryLog.AllowUserToDeleteRows = false;
            this.dgvHistoryLog.AllowUserToResizeRows = false;
            this.dgvHistoryLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistoryLog.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistoryLog.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistoryLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHistoryLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistoryLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.Column5});
            this.dgvHistoryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistoryLog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvHistoryLog.EnableHeadersVisualStyles = false;
            this.dgvHistoryLog.Location = new System.Drawing.Point(0, 0);
            this.dgvHistoryLog.Name = "dgvHistoryLog";
            this.dgvHistoryLog.RowHeadersVisible = false;
            this.dgvHistoryLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistoryLog.Size = new System.Drawing.Size(628, 473);
            this.dgvHistoryLog.TabIndex = 120;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 55.76892F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Index";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.FillWeight = 91.51676F;
            this.dataGridViewTextBoxColumn16.HeaderText = "Date";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.FillWeight = 91.51676F;
            this.dataGridViewTextBoxColumn17.HeaderText = "Time";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.FillWeight = 91.51676F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Address";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.FillWeight = 91.51676F;
            this.dataGridViewTextBoxColumn19.HeaderText = "Channel";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.FillWeight = 91.51676F;
            this.dataGridViewTextBoxColumn20.HeaderText = "Type";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            // 
            // Column5
            // 
            this.Column5.FillWeight = 91.51676F;
            this.Column5.HeaderText = "Remark";
            this.Column5.Name = "Column5";
            // 
            // pnlHistorySelect
            // 
            this.pnlHistorySelect.BackColor = System.Drawing.Color.White;
            this.pnlHistorySelect.Controls.Add(this.btnClearHistroy);
            this.pnlHistorySelect.Controls.Add(this.btnReadHistory);
            this.pnlHistorySelect.Controls.Add(this.DateTime1);
            this.pnlHistorySelect.Controls.Add(this.DateTime2);
            this.pnlHistorySelect.Controls.Add(this.lbHistoryLogStartTime);
            this.pnlHistorySelect.Controls.Add(this.lbHistoryLogEndTime);
            this.pnlHistorySelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHistorySelect.Location = new System.Drawing.Point(3, 20);
            this.pnlHistorySelect.Name = "pnlHistorySelect";
            this.pnlHistorySelect.Size = new System.Drawing.Size(628, 80);
            this.pnlHistorySelect.TabIndex = 121;
            // 
            // btnClearHistroy
            // 
            this.btnClearHistroy.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnClearHistroy.Location = new System.Drawing.Point(182, 41);
            this.btnClearHistroy.Name = "btnClearHistroy";
            this.btnClearHistroy.Size = new System.Drawing.Size(121, 33);
            this.btnClearHistroy.TabIndex = 127;
            this.btnClearHistroy.Text = "Clear histroy";
            this.btnClearHistroy.UseVisualStyleBackColor = true;
            this.btnClearHistroy.Click += new System.EventHandler(this.btnClearHistroy_Click);
            // 
            // btnReadHistory
            // 
            this.btnReadHistory.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnReadHistory.Location = new System.Drawing.Point(20, 40);
            this.btnReadHistory.Name = "btnReadHistory";
            this.btnReadHistory.Size = new System.Drawing.Size(121, 33);
            this.btnReadHistory.TabIndex = 126;
            this.btnReadHistory.Text = "Read history";
            this.btnReadHistory.UseVisualStyleBackColor = true;
            this.btnReadHistory.Click += new System.EventHandler(this.btnReadHistory_Click);
            // 
            // DateTime1
            // 
            this.DateTime1.CustomFormat = "";
            this.DateTime1.Font = new System.Drawing.Font("Calibri", 10F);
            this.DateTime1.Location = new System.Drawing.Point(92, 6);
            this.DateTime1.Name = "DateTime1";
            this.DateTime1.Size = new System.Drawing.Size(150, 24);
            this.DateTime1.TabIndex = 120;
            // 
            // DateTime2
            // 
            this.DateTime2.CustomFormat = "";
            this.DateTime2.Font = new System.Drawing.Font("Calibri", 10F);
            this.DateTime2.Location = new System.Drawing.Point(361, 6);
            this.DateTime2.Name = "DateTime2";
            this.DateTime2.Size = new System.Drawing.Size(150, 24);
            this.DateTime2.TabIndex = 121;
            // 
            // lbHistoryLogStartTime
            // 
            this.lbHistoryLogStartTime.AutoSize = true;
            this.lbHistoryLogStartTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHistoryLogStartTime.Location = new System.Drawing.Point(17, 10);
            this.lbHistoryLogStartTime.Name = "lbHistoryLogStartTime";
            this.lbHistoryLogStartTime.Size = new System.Drawing.Size(69, 17);
            this.lbHistoryLogStartTime.TabIndex = 122;
            this.lbHistoryLogStartTime.Text = "Start time:";
            // 
            // lbHistoryLogEndTime
            // 
            this.lbHistoryLogEndTime.AutoSize = true;
            this.lbHistoryLogEndTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHistoryLogEndTime.Location = new System.Drawing.Point(293, 10);
            this.lbHistoryLogEndTime.Name = "lbHistoryLogEndTime";
            this.lbHistoryLogEndTime.Size = new System.Drawing.Size(62, 17);
            this.lbHistoryLogEndTime.TabIndex = 123;
            this.lbHistoryLogEndTime.Text = "End time:";
            // 
            // pnlgrbDateAndTimeSettingAndgrbDaylightSaving
            // 
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.BackColor = System.Drawing.Color.White;
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.Controls.Add(this.grbDaylightSaving);
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.Controls.Add(this.grbDateAndTimeSetting);
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.Location = new System.Drawing.Point(0, 0);
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.Name = "pnlgrbDateAndTimeSettingAndgrbDaylightSaving";
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.Size = new System.Drawing.Size(356, 576);
            this.pnlgrbDateAndTimeSettingAndgrbDaylightSaving.TabIndex = 6;
            // 
            // grbDaylightSaving
            // 
            this.grbDaylightSaving.BackColor = System.Drawing.Color.White;
            this.grbDaylightSaving.Controls.Add(this.btnRefDayLightSaving);
            this.grbDaylightSaving.Controls.Add(this.btnSaveDayLightSaving);
            this.grbDaylightSaving.Controls.Add(this.chkDaylightSavingEnable);
            this.grbDaylightSaving.Controls.Add(this.cbD2);
            this.grbDaylightSaving.Controls.Add(this.cbM2);
            this.grbDaylightSaving.Controls.Add(this.cbD1);
            this.grbDaylightSaving.Controls.Add(this.cbM1);
            this.grbDaylightSaving.Controls.Add(this.label2);
            this.grbDaylightSaving.Controls.Add(this.label3);
            this.grbDaylightSaving.Controls.Add(this.lbEndTime);
            this.grbDaylightSaving.Controls.Add(this.lbStartTime);
            this.grbDaylightSaving.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbDaylightSaving.Font = new System.Drawing.Font("Calibri", 10F);
            this.grbDaylightSaving.Location = new System.Drawing.Point(0, 168);
            this.grbDaylightSaving.Name = "grbDaylightSaving";
            this.grbDaylightSaving.Size = new System.Drawing.Size(356, 155);
            this.grbDaylightSaving.TabIndex = 5;
            this.grbDaylightSaving.TabStop = false;
            this.grbDaylightSaving.Text = "Daylight saving";
            // 
            // btnRefDayLightSaving
            // 
            this.btnRefDayLightSaving.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnRefDayLightSaving.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefDayLightSaving.Location = new System.Drawing.Point(119, 115);
            this.btnRefDayLightSaving.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefDayLightSaving.Name = "btnRefDayLightSaving";
            this.btnRefDayLightSaving.Size = new System.Drawing.Size(107, 27);
            this.btnRefDayLightSaving.TabIndex = 114;
            this.btnRefDayLightSaving.UseVisualStyleBackColor = true;
            this.btnRefDayLightSaving.Click += new System.EventHandler(this.btnRefDayLightSaving_Click);
            // 
            // btnSaveDayLightSaving
            // 
            this.btnSaveDayLightSaving.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveDayLightSaving.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveDayLightSaving.Location = new System.Drawing.Point(238, 115);
            this.btnSaveDayLightSaving.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveDayLightSaving.Name = "btnSaveDayLightSaving";
            this.btnSaveDayLightSaving.Size = new System.Drawing.Size(107, 27);
            this.btnSaveDayLightSaving.TabIndex = 113;
            this.btnSaveDayLightSaving.UseVisualStyleBackColor = true;
            this.btnSaveDayLightSaving.Click += new System.EventHandler(this.btnSaveDayLightSaving_Click);
            // 
            // chkDaylightSavingEnable
            // 
            this.chkDaylightSavingEnable.AutoSize = true;
            this.chkDaylightSavingEnable.Location = new System.Drawing.Point(8, 64);
            this.chkDaylightSavingEnable.Name = "chkDaylightSavingEnable";
            this.chkDaylightSavingEnable.Size = new System.Drawing.Size(65, 21);
            this.chkDaylightSavingEnable.TabIndex = 13;
            this.chkDaylightSavingEnable.Text = "Enable";
            this.chkDaylightSavingEnable.UseVisualStyleBackColor = true;
            this.chkDaylightSavingEnable.CheckedChanged += new System.EventHandler(this.chkDaylightSavingEnable_CheckedChanged);
            // 
            // cbD2
            // 
            this.cbD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbD2.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbD2.FormattingEnabled = true;
            this.cbD2.Location = new System.Drawing.Point(271, 85);
            this.cbD2.Name = "cbD2";
            this.cbD2.Size = new System.Drawing.Size(72, 23);
            this.cbD2.TabIndex = 12;
            this.cbD2.SelectedIndexChanged += new System.EventHandler(this.cbD2_SelectedIndexChanged);
            // 
            // cbM2
            // 
            this.cbM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM2.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbM2.FormattingEnabled = true;
            this.cbM2.Location = new System.Drawing.Point(183, 85);
            this.cbM2.Name = "cbM2";
            this.cbM2.Size = new System.Drawing.Size(72, 23);
            this.cbM2.TabIndex = 11;
            this.cbM2.SelectedIndexChanged += new System.EventHandler(this.cbM2_SelectedIndexChanged);
            // 
            // cbD1
            // 
            this.cbD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbD1.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbD1.FormattingEnabled = true;
            this.cbD1.Location = new System.Drawing.Point(271, 45);
            this.cbD1.Name = "cbD1";
            this.cbD1.Size = new System.Drawing.Size(72, 23);
            this.cbD1.TabIndex = 8;
            this.cbD1.SelectedIndexChanged += new System.EventHandler(this.cbD1_SelectedIndexChanged);
            // 
            // cbM1
            // 
            this.cbM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM1.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbM1.FormattingEnabled = true;
            this.cbM1.Location = new System.Drawing.Point(183, 45);
            this.cbM1.Name = "cbM1";
            this.cbM1.Size = new System.Drawing.Size(72, 23);
            this.cbM1.TabIndex = 7;
            this.cbM1.SelectedIndexChanged += new System.EventHandler(this.cbM1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 10F);
            this.label2.Location = new System.Drawing.Point(287, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Day";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 10F);
            this.label3.Location = new System.Drawing.Point(191, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Month";
            // 
            // lbEndTime
            // 
            this.lbEndTime.AutoSize = true;
            this.lbEndTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbEndTime.Location = new System.Drawing.Point(79, 91);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new System.Drawing.Size(58, 17);
            this.lbEndTime.TabIndex = 1;
            this.lbEndTime.Text = "End time";
            // 
            // lbStartTime
            // 
            this.lbStartTime.AutoSize = true;
            this.lbStartTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbStartTime.Location = new System.Drawing.Point(79, 51);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(65, 17);
            this.lbStartTime.TabIndex = 0;
            this.lbStartTime.Text = "Start time";
            // 
            // grbDateAndTimeSetting
            // 
            this.grbDateAndTimeSetting.BackColor = System.Drawing.Color.White;
            this.grbDateAndTimeSetting.Controls.Add(this.chkBroafcastTime);
            this.grbDateAndTimeSetting.Controls.Add(this.btnSaveSystemTime);
            this.grbDateAndTimeSetting.Controls.Add(this.btnReadSystemTime);
            this.grbDateAndTimeSetting.Controls.Add(this.DatePicker);
            this.grbDateAndTimeSetting.Controls.Add(this.lbTimeHint);
            this.grbDateAndTimeSetting.Controls.Add(this.lbWeek);
            this.grbDateAndTimeSetting.Controls.Add(this.numTimeSecond);
            this.grbDateAndTimeSetting.Controls.Add(this.lbTimeMinute);
            this.grbDateAndTimeSetting.Controls.Add(this.numTimeMinute);
            this.grbDateAndTimeSetting.Controls.Add(this.lbTimeHour);
            this.grbDateAndTimeSetting.Controls.Add(this.numTimeHour);
            this.grbDateAndTimeSetting.Controls.Add(this.btnPCTime);
            this.grbDateAndTimeSetting.Controls.Add(this.lbTime);
            this.grbDateAndTimeSetting.Controls.Add(this.lbDate);
            this.grbDateAndTimeSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbDateAndTimeSetting.Font = new System.Drawing.Font("Calibri", 10F);
            this.grbDateAndTimeSetting.Location = new System.Drawing.Point(0, 0);
            this.grbDateAndTimeSetting.Name = "grbDateAndTimeSetting";
            this.grbDateAndTimeSetting.Size = new System.Drawing.Size(356, 168);
            this.grbDateAndTimeSetting.TabIndex = 4;
            this.grbDateAndTimeSetting.TabStop = false;
            this.grbDateAndTimeSetting.Text = "Date and time setting";
            // 
            // chkBroafcastTime
            // 
            this.chkBroafcastTime.AutoSize = true;
            this.chkBroafcastTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.chkBroafcastTime.Location = new System.Drawing.Point(8, 106);
            this.chkBroafcastTime.Name = "chkBroafcastTime";
            this.chkBroafcastTime.Size = new System.Drawing.Size(115, 21);
            this.chkBroafcastTime.TabIndex = 113;
            this.chkBroafcastTime.Text = "Broadcast Time";
            this.chkBroafcastTime.UseVisualStyleBackColor = true;
            this.chkBroafcastTime.Visible = false;
            this.chkBroafcastTime.CheckedChanged += new System.EventHandler(this.chkBroafcastTime_CheckedChanged);
            // 
            // btnSaveSystemTime
            // 
            this.btnSaveSystemTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveSystemTime.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveSystemTime.Location = new System.Drawing.Point(238, 135);
            this.btnSaveSystemTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveSystemTime.Name = "btnSaveSystemTime";
            this.btnSaveSystemTime.Size = new System.Drawing.Size(107, 27);
            this.btnSaveSystemTime.TabIndex = 112;
            this.btnSaveSystemTime.UseVisualStyleBackColor = true;
            this.btnSaveSystemTime.Click += new System.EventHandler(this.btnSaveSystemTime_Click);
            // 
            // btnReadSystemTime
            // 
            this.btnReadSystemTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnReadSystemTime.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnReadSystemTime.Location = new System.Drawing.Point(120, 136);
            this.btnReadSystemTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnReadSystemTime.Name = "btnReadSystemTime";
            this.btnReadSystemTime.Size = new System.Drawing.Size(107, 27);
            this.btnReadSystemTime.TabIndex = 111;
            this.btnReadSystemTime.UseVisualStyleBackColor = true;
            this.btnReadSystemTime.Click += new System.EventHandler(this.btnReadSystemTime_Click);
            // 
            // DatePicker
            // 
            this.DatePicker.CustomFormat = "";
            this.DatePicker.Font = new System.Drawing.Font("Calibri", 10F);
            this.DatePicker.Location = new System.Drawing.Point(66, 28);
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.Size = new System.Drawing.Size(171, 24);
            this.DatePicker.TabIndex = 110;
            this.DatePicker.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
            // 
            // lbTimeHint
            // 
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTimeHint.Location = new System.Drawing.Point(262, 71);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new System.Drawing.Size(78, 17);
            this.lbTimeHint.TabIndex = 109;
            this.lbTimeHint.Text = "(HH:MM:SS)";
            // 
            // lbWeek
            // 
            this.lbWeek.AutoSize = true;
            this.lbWeek.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbWeek.ForeColor = System.Drawing.Color.Blue;
            this.lbWeek.Location = new System.Drawing.Point(262, 33);
            this.lbWeek.Name = "lbWeek";
            this.lbWeek.Size = new System.Drawing.Size(15, 17);
            this.lbWeek.TabIndex = 108;
            this.lbWeek.Text = "0";
            // 
            // numTimeSecond
            // 
            this.numTimeSecond.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTimeSecond.Location = new System.Drawing.Point(195, 67);
            this.numTimeSecond.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeSecond.Name = "numTimeSecond";
            this.numTimeSecond.Size = new System.Drawing.Size(45, 24);
            this.numTimeSecond.TabIndex = 107;
            this.numTimeSecond.ValueChanged += new System.EventHandler(this.numTimeSecond_ValueChanged);
            this.numTimeSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
            // 
            // lbTimeMinute
            // 
            this.lbTimeMinute.AutoSize = true;
            this.lbTimeMinute.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTimeMinute.Location = new System.Drawing.Point(180, 72);
            this.lbTimeMinute.Name = "lbTimeMinute";
            this.lbTimeMinute.Size = new System.Drawing.Size(12, 17);
            this.lbTimeMinute.TabIndex = 106;
            this.lbTimeMinute.Text = ":";
            // 
            // numTimeMinute
            // 
            this.numTimeMinute.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTimeMinute.Location = new System.Drawing.Point(131, 67);
            this.numTimeMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeMinute.Name = "numTimeMinute";
            this.numTimeMinute.Size = new System.Drawing.Size(45, 24);
            this.numTimeMinute.TabIndex = 105;
            this.numTimeMinute.ValueChanged += new System.EventHandler(this.numTimeMinute_ValueChanged);
            this.numTimeMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
            // 
            // lbTimeHour
            // 
            this.lbTimeHour.AutoSize = true;
            this.lbTimeHour.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTimeHour.Location = new System.Drawing.Point(116, 72);
            this.lbTimeHour.Name = "lbTimeHour";
            this.lbTimeHour.Size = new System.Drawing.Size(12, 17);
            this.lbTimeHour.TabIndex = 104;
            this.lbTimeHour.Text = ":";
            // 
            // numTimeHour
            // 
            this.numTimeHour.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTimeHour.Location = new System.Drawing.Point(66, 67);
            this.numTimeHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numTimeHour.Name = "numTimeHour";
            this.numTimeHour.Size = new System.Drawing.Size(45, 24);
            this.numTimeHour.TabIndex = 103;
            this.numTimeHour.ValueChanged += new System.EventHandler(this.numTimeHour_ValueChanged);
            this.numTimeHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
            // 
            // btnPCTime
            // 
            this.btnPCTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnPCTime.Location = new System.Drawing.Point(6, 135);
            this.btnPCTime.Name = "btnPCTime";
            this.btnPCTime.Size = new System.Drawing.Size(107, 27);
            this.btnPCTime.TabIndex = 102;
            this.btnPCTime.Text = "PC Time";
            this.btnPCTime.UseVisualStyleBackColor = true;
            this.btnPCTime.Click += new System.EventHandler(this.btnPCTime_Click);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTime.Location = new System.Drawing.Point(8, 72);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 101;
            this.lbTime.Text = "Time:";
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDate.Location = new System.Drawing.Point(8, 32);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(40, 17);
            this.lbDate.TabIndex = 100;
            this.lbDate.Text = "Date:";
            // 
            // tabBasicSetting
            // 
            this.tabBasicSetting.BackColor = System.Drawing.Color.White;
            this.tabBasicSetting.Controls.Add(this.pnlBasicSettingTypeInfoAndpnlMode);
            this.tabBasicSetting.Controls.Add(this.dgvBasicSettingType);
            this.tabBasicSetting.Controls.Add(this.pnlBasicSetttingSelectArea);
            this.tabBasicSetting.Location = new System.Drawing.Point(4, 24);
            this.tabBasicSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabBasicSetting.Name = "tabBasicSetting";
            this.tabBasicSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabBasicSetting.Size = new System.Drawing.Size(996, 584);
            this.tabBasicSetting.TabIndex = 1;
            this.tabBasicSetting.Text = "Basic setting";
            // 
            // pnlBasicSettingTypeInfoAndpnlMode
            // 
            this.pnlBasicSettingTypeInfoAndpnlMode.Controls.Add(this.pnlTarget1);
            this.pnlBasicSettingTypeInfoAndpnlMode.Controls.Add(this.pnlBeepTone);
            this.pnlBasicSettingTypeInfoAndpnlMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBasicSettingTypeInfoAndpnlMode.Location = new System.Drawing.Point(216, 184);
            this.pnlBasicSettingTypeInfoAndpnlMode.Name = "pnlBasicSettingTypeInfoAndpnlMode";
            this.pnlBasicSettingTypeInfoAndpnlMode.Size = new System.Drawing.Size(777, 396);
            this.pnlBasicSettingTypeInfoAndpnlMode.TabIndex = 24;
            // 
            // pnlTarget1
            // 
            this.pnlTarget1.BackColor = System.Drawing.Color.White;
            this.pnlTarget1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget1.Location = new System.Drawing.Point(0, 104);
            this.pnlTarget1.Name = "pnlTarget1";
            this.pnlTarget1.Size = new System.Drawing.Size(777, 292);
            this.pnlTarget1.TabIndex = 24;
            // 
            // pnlBeepTone
            // 
            this.pnlBeepTone.BackColor = System.Drawing.Color.White;
            this.pnlBeepTone.Controls.Add(this.rdoBeepModeFour);
            this.pnlBeepTone.Controls.Add(this.rdoBeepModeThree);
            this.pnlBeepTone.Controls.Add(this.rdoBeepModeTwo);
            this.pnlBeepTone.Controls.Add(this.rdoBeepModeOne);
            this.pnlBeepTone.Controls.Add(this.rdoBeepModeDefault);
            this.pnlBeepTone.Controls.Add(this.label11);
            this.pnlBeepTone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBeepTone.Location = new System.Drawing.Point(0, 0);
            this.pnlBeepTone.Name = "pnlBeepTone";
            this.pnlBeepTone.Size = new System.Drawing.Size(777, 104);
            this.pnlBeepTone.TabIndex = 23;
            // 
            // rdoBeepModeFour
            // 
            this.rdoBeepModeFour.AutoSize = true;
            this.rdoBeepModeFour.Location = new System.Drawing.Point(569, 72);
            this.rdoBeepModeFour.Name = "rdoBeepModeFour";
            this.rdoBeepModeFour.Size = new System.Drawing.Size(85, 21);
            this.rdoBeepModeFour.TabIndex = 19;
            this.rdoBeepModeFour.TabStop = true;
            this.rdoBeepModeFour.Tag = "4";
            this.rdoBeepModeFour.Text = "Mode four";
            this.rdoBeepModeFour.UseVisualStyleBackColor = true;
            this.rdoBeepModeFour.CheckedChanged += new System.EventHandler(this.rdoBeepModeDefault_CheckedChanged);
            // 
            // rdoBeepModeThree
            // 
            this.rdoBeepModeThree.AutoSize = true;
            this.rdoBeepModeThree.Location = new System.Drawing.Point(419, 72);
            this.rdoBeepModeThree.Name = "rdoBeepModeThree";
            this.rdoBeepModeThree.Size = new System.Drawing.Size(93, 21);
            this.rdoBeepModeThree.TabIndex = 18;
            this.rdoBeepModeThree.TabStop = true;
            this.rdoBeepModeThree.Tag = "3";
            this.rdoBeepModeThree.Text = "Mode three";
            this.rdoBeepModeThree.UseVisualStyleBackColor = true;
            this.rdoBeepModeThree.CheckedChanged += new System.EventHandler(this.rdoBeepModeDefault_CheckedChanged);
            // 
            // rdoBeepModeTwo
            // 
            this.rdoBeepModeTwo.AutoSize = true;
            this.rdoBeepModeTwo.Location = new System.Drawing.Point(282, 72);
            this.rdoBeepModeTwo.Name = "rdoBeepModeTwo";
            this.rdoBeepModeTwo.Size = new System.Drawing.Size(84, 21);
            this.rdoBeepModeTwo.TabIndex = 17;
            this.rdoBeepModeTwo.TabStop = true;
            this.rdoBeepModeTwo.Tag = "2";
            this.rdoBeepModeTwo.Text = "Mode two";
            this.rdoBeepModeTwo.UseVisualStyleBackColor = true;
            this.rdoBeepModeTwo.CheckedChanged += new System.EventHandler(this.rdoBeepModeDefault_CheckedChanged);
            // 
            // rdoBeepModeOne
            // 
            this.rdoBeepModeOne.AutoSize = true;
            this.rdoBeepModeOne.Location = new System.Drawing.Point(135, 72);
            this.rdoBeepModeOne.Name = "rdoBeepModeOne";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.DateTimePicker DateTime1;
        private System.Windows.Forms.DateTimePicker DateTime2;
        private System.Windows.Forms.ImageList Imgs;
        private System.Windows.Forms.Button btnAlarmByPassTypeRead;
        private System.Windows.Forms.Button btnAlarmCommandsRead;
        private System.Windows.Forms.Button btnArmingSettingRead;
        private System.Windows.Forms.Button btnByPassArmingSettingRead;
        private System.Windows.Forms.Button btnClearHistroy;
        private System.Windows.Forms.Button btnPCTime;
        private System.Windows.Forms.Button btnReadADV;
        private System.Windows.Forms.Button btnReadHistory;
        private System.Windows.Forms.Button btnReadSystemTime;
        private System.Windows.Forms.Button btnRefDayLightSaving;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnSaveDayLightSaving;
        private System.Windows.Forms.Button btnSaveSystemTime;
        private System.Windows.Forms.Button btnVacation;
        private System.Windows.Forms.ComboBox cbD1;
        private System.Windows.Forms.ComboBox cbD2;
        private System.Windows.Forms.ComboBox cbM1;
        private System.Windows.Forms.ComboBox cbM2;
        private System.Windows.Forms.CheckBox chk10th1;
        private System.Windows.Forms.CheckBox chk10th2;
        private System.Windows.Forms.CheckBox chk10th3;
        private System.Windows.Forms.CheckBox chk10th4;
        private System.Windows.Forms.CheckBox chk10thAlarmEnable;
        private System.Windows.Forms.CheckBox chk10thPanicEnable;
        private System.Windows.Forms.CheckBox chk9th1;
        private System.Windows.Forms.CheckBox chk9th2;
        private System.Windows.Forms.CheckBox chk9th3;
        private System.Windows.Forms.CheckBox chk9th4;
        private System.Windows.Forms.CheckBox chk9thAlarmEnable;
        private System.Windows.Forms.CheckBox chk9thPanicEnable;
        private System.Windows.Forms.CheckBox chkAlarmCommandsTriggerWhenLeaving;
        private System.Windows.Forms.CheckBox chkAutoArming1;
        private System.Windows.Forms.CheckBox chkAutoArming2;
        private System.Windows.Forms.CheckBox chkAutoArming3;
        private System.Windows.Forms.CheckBox chkAutoDisArming1;
        private System.Windows.Forms.CheckBox chkAutoDisArming1Away;
        private System.Windows.Forms.CheckBox chkAutoDisArming1Day;
        private System.Windows.Forms.CheckBox chkAutoDisArming1Night;
        private System.Windows.Forms.CheckBox chkAutoDisArming1NightWithGuests;
        private System.Windows.Forms.CheckBox chkAutoDisArming2;
        private System.Windows.Forms.CheckBox chkAutoDisArming2Away;
        private System.Windows.Forms.CheckBox chkAutoDisArming2Day;
        private System.Windows.Forms.CheckBox chkAutoDisArming2Night;
        private System.Windows.Forms.CheckBox chkAutoDisArming2NightWithGuests;
        private System.Windows.Forms.CheckBox chkAutoDisArming3;
        private System.Windows.Forms.CheckBox chkAutoDisArming3Away;
        private System.Windows.Forms.CheckBox chkAutoDisArming3Day;
        private System.Windows.Forms.CheckBox chkAutoDisArming3Night;
        private System.Windows.Forms.CheckBox chkAutoDisArming3NightWithGuests;
        private System.Windows.Forms.CheckBox chkBasicSettingSelectAreaEnable;
        private System.Windows.Forms.CheckBox chkBroafcastTime;
        private System.Windows.Forms.CheckBox chkDaylightSavingEnable;
        private System.Windows.Forms.CheckBox chkEnableDelay;
        private System.Windows.Forms.CheckBox chkMessage1;
        private System.Windows.Forms.CheckBox chkMessage2;
        private System.Windows.Forms.CheckBox chkMessage3;
        private System.Windows.Forms.CheckBox chkMessage4;
        private System.Windows.Forms.CheckBox chkMorePeopleLeaveMode;
        private System.Windows.Forms.CheckBox chkSirenDelay;
        private System.Windows.Forms.ComboBox cmbAdvancedSelectArea;
        private System.Windows.Forms.ComboBox cmbAlarmCommandsSelectArea;
        private System.Windows.Forms.ComboBox cmbArmingSettingMode;
        private System.Windows.Forms.ComboBox cmbArmingSettingSelectArea;
        private System.Windows.Forms.ComboBox cmbAutoDialOutMode;
        private System.Windows.Forms.ComboBox cmbAutoDialOutSelectArea;
        private System.Windows.Forms.ComboBox cmbBasicSettingSelectArea;
        private System.Windows.Forms.ComboBox cmbByPassSettingSelectArea;
        private System.Windows.Forms.ComboBox cmbVacationSettingSelectArea;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridView dgvAlarmCommandsType;
        private System.Windows.Forms.DataGridView dgvAlarmPassType;
        private System.Windows.Forms.DataGridView dgvArmingSettingType;
        private System.Windows.Forms.DataGridView dgvBasicSettingType;
        private System.Windows.Forms.DataGridView dgvByPassSettingArmingSetting;
        private System.Windows.Forms.DataGridView dgvHistoryLog;
        private System.Windows.Forms.DataGridView dgvVacationSettingType;
        private System.Windows.Forms.DataGridViewButtonColumn dgvbtnAlarmPassTypeMode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvchkAlarmPassTypeAlarm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvchkAlarmPassTypeByPass;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvchkVacationSettingEnable;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcmbAlarmPassTypeTrigger;
        private System.Windows.Forms.DataGridViewImageColumn dgvimgArmingSettingTypeImage;
        private System.Windows.Forms.DataGridViewImageColumn dgvimgBasicSettingTypeImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtAlarmPassTypeChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtAlarmPassTypeDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtAlarmPassTypeIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtAlarmPassTypeRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtAlarmPassTypeStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtAlarmPassTypeSubnetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtArmingSettingDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtArmingSettingIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtArmingSettingRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtArmingSettingSubnetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtArmingSettingType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtBasicSettingType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtVacationSettingEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtVacationSettingStartTime;
        private System.Windows.Forms.GroupBox grbDateAndTimeSetting;
        private System.Windows.Forms.GroupBox grbDaylightSaving;
        private System.Windows.Forms.GroupBox grbHistoryLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbA1;
        private System.Windows.Forms.Label lbA2;
        private System.Windows.Forms.Label lbA3;
        private System.Windows.Forms.Label lbAlarmCommandsAreaEnable;
        private System.Windows.Forms.Label lbAlarmCommandsAreaNo;
        private System.Windows.Forms.Label lbAlarmCommandsHint;
        private System.Windows.Forms.Label lbAlarmCommandsTargetFrom;
        private System.Windows.Forms.Label lbAlarmCommandsTargetTo;
        private System.Windows.Forms.Label lbArmingSettingAreaEnable;
        private System.Windows.Forms.Label lbArmingSettingAreaNo;
        private System.Windows.Forms.Label lbArmingSettingArmingTagetTo;
        private System.Windows.Forms.Label lbArmingSettingHint;
        private System.Windows.Forms.Label lbArmingSettingMode;
        private System.Windows.Forms.Label lbArmingSettingTargetFrom;
        private System.Windows.Forms.Label lbBasicSettingAreaNo;
        private System.Windows.Forms.Label lbBasicSettingHint;
        private System.Windows.Forms.Label lbByPassSettingAreaEnable;
        private System.Windows.Forms.Label lbByPassSettingAreaNo;
        private System.Windows.Forms.Label lbD1;
        private System.Windows.Forms.Label lbD2;
        private System.Windows.Forms.Label lbD3;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbEndTime;
        private System.Windows.Forms.Label lbEntryDelay;
        private System.Windows.Forms.Label lbExitDelay;
        private System.Windows.Forms.Label lbHistoryLogEndTime;
        private System.Windows.Forms.Label lbHistoryLogStartTime;
        private System.Windows.Forms.Label lbResetAfterAlarm;
        private System.Windows.Forms.Label lbStartTime;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbTimeHint;
        private System.Windows.Forms.Label lbTimeHour;
        private System.Windows.Forms.Label lbTimeMinute;
        private System.Windows.Forms.Label lbVacation1;
        private System.Windows.Forms.Label lbVacation2;
        private System.Windows.Forms.Label lbVacationSettingAreaEnable;
        private System.Windows.Forms.Label lbVacationSettingAreaNo;
        private System.Windows.Forms.Label lbVacationSettingHint;
        private System.Windows.Forms.Label lbWeek;
        private System.Windows.Forms.NumericUpDown numA11;
        private System.Windows.Forms.NumericUpDown numA12;
        private System.Windows.Forms.NumericUpDown numA21;
        private System.Windows.Forms.NumericUpDown numA22;
        private System.Windows.Forms.NumericUpDown numA31;
        private System.Windows.Forms.NumericUpDown numA32;
        private System.Windows.Forms.NumericUpDown numD11;
        private System.Windows.Forms.NumericUpDown numD12;
        private System.Windows.Forms.NumericUpDown numD21;
        private System.Windows.Forms.NumericUpDown numD22;
        private System.Windows.Forms.NumericUpDown numD31;
        private System.Windows.Forms.NumericUpDown numD32;
        private System.Windows.Forms.NumericUpDown numTimeHour;
        private System.Windows.Forms.NumericUpDown numTimeMinute;
        private System.Windows.Forms.NumericUpDown numTimeSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown21;
        private System.Windows.Forms.NumericUpDown numericUpDown22;
        private System.Windows.Forms.NumericUpDown numericUpDown23;
        private System.Windows.Forms.NumericUpDown numericUpDown24;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown31;
        private System.Windows.Forms.NumericUpDown numericUpDown32;
        private System.Windows.Forms.NumericUpDown numericUpDown33;
        private System.Windows.Forms.NumericUpDown numericUpDown34;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown41;
        private System.Windows.Forms.NumericUpDown numericUpDown42;
        private System.Windows.Forms.NumericUpDown numericUpDown43;
        private System.Windows.Forms.NumericUpDown numericUpDown44;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel pnl10th;
        private System.Windows.Forms.Panel pnl10thAlarm;
        private System.Windows.Forms.Panel pnl9th;
        private System.Windows.Forms.Panel pnl9thAlarm;
        private System.Windows.Forms.Panel pnlAlarmCommandsAlarmTargetFrom;
        private System.Windows.Forms.Panel pnlAlarmCommandsSelectArea;
        private System.Windows.Forms.Panel pnlAlarmCommandsTwoDgvAndAlarmTargetFrom;
        private System.Windows.Forms.Panel pnlArmingSettingAll;
        private System.Windows.Forms.Panel pnlArmingSettingArmingTargetFrom;
        private System.Windows.Forms.Panel pnlArmingSettingModeInfo;
        private System.Windows.Forms.Panel pnlArmingSettingModeSelect;
        private System.Windows.Forms.Panel pnlArmingSettingSelectArea;
        private System.Windows.Forms.Panel pnlArmingSettingTwoDgvAndArmingTargetFrom;
        private System.Windows.Forms.Panel pnlAutoArming;
        private System.Windows.Forms.Panel pnlAutoArming1Info;
        private System.Windows.Forms.Panel pnlAutoArming2Info;
        private System.Windows.Forms.Panel pnlAutoArming3Info;
        private System.Windows.Forms.Panel pnlAutoDisArming;
        private System.Windows.Forms.Panel pnlAutoDisArming1Info;
        private System.Windows.Forms.Panel pnlAutoDisArming2Info;
        private System.Windows.Forms.Panel pnlAutoDisArming3Info;
        private System.Windows.Forms.Panel pnlBasicInformation;
        private System.Windows.Forms.Panel pnlBasicSettingTypeInfoAndpnlMode;
        private System.Windows.Forms.Panel pnlBasicSetttingSelectArea;
        private System.Windows.Forms.Panel pnlBeepTone;
        private System.Windows.Forms.Panel pnlByPassSettingSelectArea;
        private System.Windows.Forms.Panel pnlHistoryLog;
        private System.Windows.Forms.Panel pnlHistorySelect;
        private System.Windows.Forms.Panel pnlRefreshAndSave;
        private System.Windows.Forms.Panel pnlTarget1;
        private System.Windows.Forms.Panel pnlTarget2;
        private System.Windows.Forms.Panel pnlTarget3;
        private System.Windows.Forms.Panel pnlTarget4;
        private System.Windows.Forms.Panel pnlTarget5;
        private System.Windows.Forms.Panel pnlTarget6;
        private System.Windows.Forms.Panel pnlTarget7;
        private System.Windows.Forms.Panel pnlVacationSettingInfoAndpnlVacationSettingTargetFrom;
        private System.Windows.Forms.Panel pnlVacationSettingSelectArea;
        private System.Windows.Forms.Panel pnlVacationSettingTargetFrom;
        private System.Windows.Forms.Panel pnlVacationSettingTwoDgv;
        private System.Windows.Forms.Panel pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom;
        private System.Windows.Forms.Panel pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom;
        private System.Windows.Forms.Panel pnlgrbDateAndTimeSettingAndgrbDaylightSaving;
        private System.Windows.Forms.Panel pnltabSecurity;
        private System.Windows.Forms.RadioButton rdo10th;
        private System.Windows.Forms.RadioButton rdo9th;
        private System.Windows.Forms.RadioButton rdoAutoArming1Away;
        private System.Windows.Forms.RadioButton rdoAutoArming1Day;
        private System.Windows.Forms.RadioButton rdoAutoArming1Night;
        private System.Windows.Forms.RadioButton rdoAutoArming1NightWithGuests;
        private System.Windows.Forms.RadioButton rdoAutoArming2Away;
        private System.Windows.Forms.RadioButton rdoAutoArming2Day;
        private System.Windows.Forms.RadioButton rdoAutoArming2Night;
        private System.Windows.Forms.RadioButton rdoAutoArming2NightWithGuests;
        private System.Windows.Forms.RadioButton rdoAutoArming3Away;
        private System.Windows.Forms.RadioButton rdoAutoArming3Day;
        private System.Windows.Forms.RadioButton rdoAutoArming3Night;
        private System.Windows.Forms.RadioButton rdoAutoArming3NightWithGuests;
        private System.Windows.Forms.RadioButton rdoBeepModeDefault;
        private System.Windows.Forms.RadioButton rdoBeepModeFour;
        private System.Windows.Forms.RadioButton rdoBeepModeOne;
        private System.Windows.Forms.RadioButton rdoBeepModeThree;
        private System.Windows.Forms.RadioButton rdoBeepModeTwo;
        private System.Windows.Forms.RadioButton rdoVacationSettingTargetsOFF;
        private System.Windows.Forms.RadioButton rdoVacationSettingTargetsON;
        private System.Windows.Forms.ToolStripStatusLabel sbarP2;
        private System.Windows.Forms.StatusStrip stuDevice;
        private System.Windows.Forms.TabPage tabAdvancedSecurity;
        private System.Windows.Forms.TabPage tabAlarmByPass;
        private System.Windows.Forms.TabPage tabAlarmCommands;
        private System.Windows.Forms.TabPage tabArmingSetting;
        private System.Windows.Forms.TabPage tabArmingSettings;
        private System.Windows.Forms.TabPage tabAutoDialOut;
        private System.Windows.Forms.TabPage tabBasicInformation;
        private System.Windows.Forms.TabPage tabBasicSetting;
        private System.Windows.Forms.TabPage tabByPassSetting;
        private System.Windows.Forms.TabControl tabByPassSettingType;
        private System.Windows.Forms.TabControl tabSecurity;
        private System.Windows.Forms.TabPage tabVacationSetting;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsplbDeviceRemark;
        private System.Windows.Forms.TextBox txt10thAlarmEnableValue;
        private System.Windows.Forms.TextBox txt10thPanicEnableValue;
        private System.Windows.Forms.TextBox txt9thAlarmEnableValue;
        private System.Windows.Forms.TextBox txt9thPanicEnableValue;
        private System.Windows.Forms.TextBox txtAdvancedSecurityNum1;
        private System.Windows.Forms.TextBox txtAdvancedSecurityNum2;
        private System.Windows.Forms.TextBox txtAlarmByPassTypeNum1;
        private System.Windows.Forms.TextBox txtAlarmByPassTypeNum2;
        private System.Windows.Forms.TextBox txtAlarmCommandsReadNum1;
        private System.Windows.Forms.TextBox txtAlarmCommandsReadNum2;
        private System.Windows.Forms.TextBox txtArmingSettingReadNum1;
        private System.Windows.Forms.TextBox txtArmingSettingReadNum2;
        private System.Windows.Forms.TextBox txtArmingSettingsNum1;
        private System.Windows.Forms.TextBox txtArmingSettingsNum2;
        private System.Windows.Forms.TextBox txtBasicSettingSelectAreaRemark;
        private System.Windows.Forms.TextBox txtEnableDelay;
        private System.Windows.Forms.TextBox txtEntryDelay;
        private System.Windows.Forms.TextBox txtExitDelay;
        private System.Windows.Forms.TextBox txtGPRSDevID;
        private System.Windows.Forms.TextBox txtGPRSSubID;
        private System.Windows.Forms.TextBox txtMessage1;
        private System.Windows.Forms.TextBox txtMessage2;
        private System.Windows.Forms.TextBox txtMessage3;
        private System.Windows.Forms.TextBox txtMessage4;
        private System.Windows.Forms.TextBox txtResetAfterAlarm;
        private System.Windows.Forms.TextBox txtSirenDelay;
        private System.Windows.Forms.TextBox txtVacation1;
        private System.Windows.Forms.TextBox txtVacation2;
    }
}
