namespace ZalteRo
{
    partial class UserBasicControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserBasicControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P1 = new System.Windows.Forms.Panel();
            this.grpBasic = new System.Windows.Forms.GroupBox();
            this.P12 = new System.Windows.Forms.Panel();
            this.pnlSleeplight = new System.Windows.Forms.Panel();
            this.lbSleepLightValue = new System.Windows.Forms.Label();
            this.lbSleepLight = new System.Windows.Forms.Label();
            this.cbSleepLight = new System.Windows.Forms.ComboBox();
            this.pnlLanguage = new System.Windows.Forms.Panel();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.pnlUI = new System.Windows.Forms.Panel();
            this.cbUIStyle = new System.Windows.Forms.ComboBox();
            this.lbUIStyle = new System.Windows.Forms.Label();
            this.P11 = new System.Windows.Forms.Panel();
            this.pnlStanbyTime = new System.Windows.Forms.Panel();
            this.cbStandby = new System.Windows.Forms.ComboBox();
            this.txtStandby = new System.Windows.Forms.TextBox();
            this.lbStandby = new System.Windows.Forms.Label();
            this.PnlSensor = new System.Windows.Forms.Panel();
            this.sbSensitivity = new System.Windows.Forms.HScrollBar();
            this.lbSensitivityValue = new System.Windows.Forms.Label();
            this.chbbSensitivity = new System.Windows.Forms.CheckBox();
            this.pnlBackLight = new System.Windows.Forms.Panel();
            this.cbBackLight = new System.Windows.Forms.ComboBox();
            this.lbBackLight = new System.Windows.Forms.Label();
            this.lbv1 = new System.Windows.Forms.Label();
            this.sbBackLight = new System.Windows.Forms.HScrollBar();
            this.P2 = new System.Windows.Forms.Panel();
            this.lbTemperatureType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.P5 = new System.Windows.Forms.Panel();
            this.pnlScreenDircetion = new System.Windows.Forms.Panel();
            this.cbScreenDircetion = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTemperatureAccuracy = new System.Windows.Forms.Panel();
            this.cbTemperatureAccuracy = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlScreenTime = new System.Windows.Forms.Panel();
            this.txtScreen = new System.Windows.Forms.TextBox();
            this.lbScreen = new System.Windows.Forms.Label();
            this.P7 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlEnviroment = new System.Windows.Forms.Panel();
            this.pnlEnviroment3 = new System.Windows.Forms.Panel();
            this.pnlEnviro5 = new System.Windows.Forms.Panel();
            this.tbsub1 = new System.Windows.Forms.TextBox();
            this.tbdev1 = new System.Windows.Forms.TextBox();
            this.txtChannel1 = new System.Windows.Forms.TextBox();
            this.chbEnviro1 = new System.Windows.Forms.CheckBox();
            this.cbSource1 = new System.Windows.Forms.ComboBox();
            this.lbsub1 = new System.Windows.Forms.Label();
            this.lbdev1 = new System.Windows.Forms.Label();
            this.lbHintNum1 = new System.Windows.Forms.Label();
            this.lbDispalyaSource1 = new System.Windows.Forms.Label();
            this.pnlEnviro4 = new System.Windows.Forms.Panel();
            this.tbsub4 = new System.Windows.Forms.TextBox();
            this.tbdev4 = new System.Windows.Forms.TextBox();
            this.txtChannel4 = new System.Windows.Forms.TextBox();
            this.cbSource4 = new System.Windows.Forms.ComboBox();
            this.chbEnviro4 = new System.Windows.Forms.CheckBox();
            this.lbsub4 = new System.Windows.Forms.Label();
            this.lbdev4 = new System.Windows.Forms.Label();
            this.lbHintNum4 = new System.Windows.Forms.Label();
            this.lbDispalyaSource4 = new System.Windows.Forms.Label();
            this.pnlEnviroment2 = new System.Windows.Forms.Panel();
            this.pnlEnviro3 = new System.Windows.Forms.Panel();
            this.tbsub3 = new System.Windows.Forms.TextBox();
            this.tbdev3 = new System.Windows.Forms.TextBox();
            this.txtChannel3 = new System.Windows.Forms.TextBox();
            this.cbSource3 = new System.Windows.Forms.ComboBox();
            this.chbEnviro3 = new System.Windows.Forms.CheckBox();
            this.lbsub3 = new System.Windows.Forms.Label();
            this.lbdev3 = new System.Windows.Forms.Label();
            this.lbHintNum3 = new System.Windows.Forms.Label();
            this.lbDispalyaSource3 = new System.Windows.Forms.Label();
            this.pnlEnviro6 = new System.Windows.Forms.Panel();
            this.tbsub6 = new System.Windows.Forms.TextBox();
            this.tbdev6 = new System.Windows.Forms.TextBox();
            this.txtChannel6 = new System.Windows.Forms.TextBox();
            this.cbSource6 = new System.Windows.Forms.ComboBox();
            this.chbEnviro6 = new System.Windows.Forms.CheckBox();
            this.lbsub6 = new System.Windows.Forms.Label();
            this.lbdev6 = new System.Windows.Forms.Label();
            this.lbHintNum6 = new System.Windows.Forms.Label();
            this.lbDispalyaSource6 = new System.Windows.Forms.Label();
            this.pnlEnviroment1 = new System.Windows.Forms.Panel();
            this.pnlEnviro2 = new System.Windows.Forms.Panel();
            this.tbsub2 = new System.Windows.Forms.TextBox();
            this.tbdev2 = new System.Windows.Forms.TextBox();
            this.txtChannel2 = new System.Windows.Forms.TextBox();
            this.chbEnviro2 = new System.Windows.Forms.CheckBox();
            this.cbSource2 = new System.Windows.Forms.ComboBox();
            this.lbsub2 = new System.Windows.Forms.Label();
            this.lbdev2 = new System.Windows.Forms.Label();
            this.lbHintNum2 = new System.Windows.Forms.Label();
            this.lbDispalyaSource2 = new System.Windows.Forms.Label();
            this.pnlEnviro1 = new System.Windows.Forms.Panel();
            this.tbsub5 = new System.Windows.Forms.TextBox();
            this.tbdev5 = new System.Windows.Forms.TextBox();
            this.txtChannel5 = new System.Windows.Forms.TextBox();
            this.chbEnviro5 = new System.Windows.Forms.CheckBox();
            this.cbSource5 = new System.Windows.Forms.ComboBox();
            this.lbsub5 = new System.Windows.Forms.Label();
            this.lbdev5 = new System.Windows.Forms.Label();
            this.lbDispalyaSource5 = new System.Windows.Forms.Label();
            this.lbHintNum5 = new System.Windows.Forms.Label();
            this.chbPageList = new System.Windows.Forms.CheckedListBox();
            this.lbPageEnable = new System.Windows.Forms.Label();
            this.gbTemperature = new System.Windows.Forms.GroupBox();
            this.lbAdjustHighPrecision = new System.Windows.Forms.Label();
            this.sbAdjustHighPrecision = new System.Windows.Forms.HScrollBar();
            this.lbAdjust = new System.Windows.Forms.Label();
            this.sbAdjust = new System.Windows.Forms.HScrollBar();
            this.lbAdjustTemp = new System.Windows.Forms.Label();
            this.chbBroadCast = new System.Windows.Forms.CheckBox();
            this.lbBroadSub = new System.Windows.Forms.Label();
            this.lbBroadDev = new System.Windows.Forms.Label();
            this.txtBroadSub = new System.Windows.Forms.TextBox();
            this.txtBroadDev = new System.Windows.Forms.TextBox();
            this.P9 = new System.Windows.Forms.Panel();
            this.pnlVoltage = new System.Windows.Forms.Panel();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.pnlVcom = new System.Windows.Forms.Panel();
            this.numVcom = new System.Windows.Forms.NumericUpDown();
            this.lbVcom = new System.Windows.Forms.Label();
            this.pnlSystemPagePassword = new System.Windows.Forms.Panel();
            this.chkbSystemPagePasswordEnable = new System.Windows.Forms.CheckBox();
            this.tbSystemPagePassword = new System.Windows.Forms.TextBox();
            this.chkbSystemPageUniversalPasswordEnable = new System.Windows.Forms.CheckBox();
            this.pbSystemPagePassword = new System.Windows.Forms.PictureBox();
            this.chkbPasswordEnable = new System.Windows.Forms.CheckBox();
            this.chkbUniversalPasswordEnable = new System.Windows.Forms.CheckBox();
            this.pbPassword = new System.Windows.Forms.PictureBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnRefStatus = new System.Windows.Forms.Button();
            this.lbVoltageValue = new System.Windows.Forms.Label();
            this.lvVoltage = new System.Windows.Forms.Label();
            this.lbM = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lbInterval = new System.Windows.Forms.Label();
            this.lbBroadcastways = new System.Windows.Forms.Label();
            this.cbBroadcast = new System.Windows.Forms.ComboBox();
            this.pnlSleep = new System.Windows.Forms.Panel();
            this.grpSleep = new System.Windows.Forms.GroupBox();
            this.P10 = new System.Windows.Forms.Panel();
            this.chbSleepList = new System.Windows.Forms.CheckedListBox();
            this.pnlSleep1 = new System.Windows.Forms.Panel();
            this.chbAll = new System.Windows.Forms.CheckBox();
            this.chbSleep = new System.Windows.Forms.CheckBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.grpShortCut = new System.Windows.Forms.GroupBox();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.pnlLink2 = new System.Windows.Forms.Panel();
            this.pnlShortcut2 = new System.Windows.Forms.Panel();
            this.pnlHumidity = new System.Windows.Forms.Panel();
            this.gbHumidity = new System.Windows.Forms.GroupBox();
            this.lbAdjust1 = new System.Windows.Forms.Label();
            this.sbHumidityAdjust = new System.Windows.Forms.HScrollBar();
            this.lbAdjustHumidity = new System.Windows.Forms.Label();
            this.P333 = new System.Windows.Forms.Panel();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.chbDateList = new System.Windows.Forms.CheckedListBox();
            this.plTimeDateDisplay = new System.Windows.Forms.Panel();
            this.cbDateDisplayMode = new System.Windows.Forms.ComboBox();
            this.cbTimeDisplayMode = new System.Windows.Forms.ComboBox();
            this.lbFormat = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBackLightRGB = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pnlBacklightColor = new System.Windows.Forms.Panel();
            this.dgvBacklight = new System.Windows.Forms.DataGridView();
            this.clBacklight1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clBacklight2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlWhiteBalanceRGB = new System.Windows.Forms.Panel();
            this.gbBalance = new System.Windows.Forms.GroupBox();
            this.dgvBalance = new System.Windows.Forms.DataGridView();
            this.clW1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clW2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clW3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clW4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelColorDialog = new System.Windows.Forms.ColorDialog();
            this.pnlVersion = new System.Windows.Forms.Panel();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbVersionTest = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.grpBasic.SuspendLayout();
            this.P12.SuspendLayout();
            this.pnlSleeplight.SuspendLayout();
            this.pnlLanguage.SuspendLayout();
            this.pnlUI.SuspendLayout();
            this.P11.SuspendLayout();
            this.pnlStanbyTime.SuspendLayout();
            this.PnlSensor.SuspendLayout();
            this.pnlBackLight.SuspendLayout();
            this.P2.SuspendLayout();
            this.P5.SuspendLayout();
            this.pnlScreenDircetion.SuspendLayout();
            this.pnlTemperatureAccuracy.SuspendLayout();
            this.pnlScreenTime.SuspendLayout();
            this.P7.SuspendLayout();
            this.P8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlEnviroment.SuspendLayout();
            this.pnlEnviroment3.SuspendLayout();
            this.pnlEnviro5.SuspendLayout();
            this.pnlEnviro4.SuspendLayout();
            this.pnlEnviroment2.SuspendLayout();
            this.pnlEnviro3.SuspendLayout();
            this.pnlEnviro6.SuspendLayout();
            this.pnlEnviroment1.SuspendLayout();
            this.pnlEnviro2.SuspendLayout();
            this.pnlEnviro1.SuspendLayout();
            this.gbTemperature.SuspendLayout();
            this.P9.SuspendLayout();
            this.pnlVoltage.SuspendLayout();
            this.grp1.SuspendLayout();
            this.pnlVcom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVcom)).BeginInit();
            this.pnlSystemPagePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSystemPagePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            this.pnlSleep.SuspendLayout();
            this.grpSleep.SuspendLayout();
            this.P10.SuspendLayout();
            this.pnlSleep1.SuspendLayout();
            this.P3.SuspendLayout();
            this.grpShortCut.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.pnlHumidity.SuspendLayout();
            this.gbHumidity.SuspendLayout();
            this.P333.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.plTimeDateDisplay.SuspendLayout();
            this.pnlBackLightRGB.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.pnlBacklightColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBacklight)).BeginInit();
            this.pnlWhiteBalanceRGB.SuspendLayout();
            this.gbBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBalance)).BeginInit();
            this.pnlVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.grpBasic);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(943, 95);
            this.P1.TabIndex = 0;
            // 
            // grpBasic
            // 
            this.grpBasic.Controls.Add(this.P12);
            this.grpBasic.Controls.Add(this.P11);
            this.grpBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBasic.Location = new System.Drawing.Point(0, 0);
            this.grpBasic.Name = "grpBasic";
            this.grpBasic.Size = new System.Drawing.Size(943, 85);
            this.grpBasic.TabIndex = 72;
            this.grpBasic.TabStop = false;
            this.grpBasic.Text = "Basic information";
            // 
            // P12
            // 
            this.P12.Controls.Add(this.pnlSleeplight);
            this.P12.Controls.Add(this.pnlLanguage);
            this.P12.Controls.Add(this.pnlUI);
            this.P12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P12.Location = new System.Drawing.Point(3, 50);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(937, 32);
            this.P12.TabIndex = 72;
            // 
            // pnlSleeplight
            // 
            this.pnlSleeplight.Controls.Add(this.lbSleepLightValue);
            this.pnlSleeplight.Controls.Add(this.lbSleepLight);
            this.pnlSleeplight.Controls.Add(this.cbSleepLight);
            this.pnlSleeplight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSleeplight.Location = new System.Drawing.Point(665, 0);
            this.pnlSleeplight.Name = "pnlSleeplight";
            this.pnlSleeplight.Size = new System.Drawing.Size(275, 32);
            this.pnlSleeplight.TabIndex = 70;
            this.pnlSleeplight.Visible = false;
            // 
            // lbSleepLightValue
            // 
            this.lbSleepLightValue.AutoSize = true;
            this.lbSleepLightValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSleepLightValue.Location = new System.Drawing.Point(228, 7);
            this.lbSleepLightValue.Name = "lbSleepLightValue";
            this.lbSleepLightValue.Size = new System.Drawing.Size(15, 17);
            this.lbSleepLightValue.TabIndex = 72;
            this.lbSleepLightValue.Text = "0";
            // 
            // lbSleepLight
            // 
            this.lbSleepLight.AutoSize = true;
            this.lbSleepLight.Location = new System.Drawing.Point(9, 7);
            this.lbSleepLight.Name = "lbSleepLight";
            this.lbSleepLight.Size = new System.Drawing.Size(67, 17);
            this.lbSleepLight.TabIndex = 71;
            this.lbSleepLight.Text = "Sleeplight:";
            // 
            // cbSleepLight
            // 
            this.cbSleepLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSleepLight.FormattingEnabled = true;
            this.cbSleepLight.Location = new System.Drawing.Point(85, 3);
            this.cbSleepLight.Name = "cbSleepLight";
            this.cbSleepLight.Size = new System.Drawing.Size(137, 23);
            this.cbSleepLight.TabIndex = 70;
            this.cbSleepLight.SelectedIndexChanged += new System.EventHandler(this.cbSleepLight_SelectedIndexChanged);
            // 
            // pnlLanguage
            // 
            this.pnlLanguage.Controls.Add(this.cbLanguage);
            this.pnlLanguage.Controls.Add(this.lbLanguage);
            this.pnlLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLanguage.Location = new System.Drawing.Point(335, 0);
            this.pnlLanguage.Name = "pnlLanguage";
            this.pnlLanguage.Size = new System.Drawing.Size(330, 32);
            this.pnlLanguage.TabIndex = 2;
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(100, 4);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(175, 23);
            this.cbLanguage.TabIndex = 1;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // lbLanguage
            // 
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.Location = new System.Drawing.Point(5, 6);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(67, 17);
            this.lbLanguage.TabIndex = 0;
            this.lbLanguage.Text = "Language:";
            // 
            // pnlUI
            // 
            this.pnlUI.Controls.Add(this.cbUIStyle);
            this.pnlUI.Controls.Add(this.lbUIStyle);
            this.pnlUI.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlUI.Location = new System.Drawing.Point(0, 0);
            this.pnlUI.Name = "pnlUI";
            this.pnlUI.Size = new System.Drawing.Size(335, 32);
            this.pnlUI.TabIndex = 1;
            // 
            // cbUIStyle
            // 
            this.cbUIStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUIStyle.FormattingEnabled = true;
            this.cbUIStyle.Location = new System.Drawing.Point(81, 4);
            this.cbUIStyle.Name = "cbUIStyle";
            this.cbUIStyle.Size = new System.Drawing.Size(201, 23);
            this.cbUIStyle.TabIndex = 1;
            this.cbUIStyle.SelectedIndexChanged += new System.EventHandler(this.cbUIStyle_SelectedIndexChanged);
            // 
            // lbUIStyle
            // 
            this.lbUIStyle.AutoSize = true;
            this.lbUIStyle.Location = new System.Drawing.Point(7, 6);
            this.lbUIStyle.Name = "lbUIStyle";
            this.lbUIStyle.Size = new System.Drawing.Size(55, 17);
            this.lbUIStyle.TabIndex = 0;
            this.lbUIStyle.Text = "UI Style:";
            // 
            // P11
            // 
            this.P11.Controls.Add(this.pnlStanbyTime);
            this.P11.Controls.Add(this.PnlSensor);
            this.P11.Controls.Add(this.pnlBackLight);
            this.P11.Dock = System.Windows.Forms.DockStyle.Top;
            this.P11.Location = new System.Drawing.Point(3, 20);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(937, 30);
            this.P11.TabIndex = 70;
            // 
            // pnlStanbyTime
            // 
            this.pnlStanbyTime.Controls.Add(this.cbStandby);
            this.pnlStanbyTime.Controls.Add(this.txtStandby);
            this.pnlStanbyTime.Controls.Add(this.lbStandby);
            this.pnlStanbyTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStanbyTime.Location = new System.Drawing.Point(761, 0);
            this.pnlStanbyTime.Name = "pnlStanbyTime";
            this.pnlStanbyTime.Size = new System.Drawing.Size(220, 30);
            this.pnlStanbyTime.TabIndex = 71;
            // 
            // cbStandby
            // 
            this.cbStandby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandby.FormattingEnabled = true;
            this.cbStandby.Location = new System.Drawing.Point(98, 3);
            this.cbStandby.Name = "cbStandby";
            this.cbStandby.Size = new System.Drawing.Size(88, 23);
            this.cbStandby.TabIndex = 2;
            this.cbStandby.Visible = false;
            this.cbStandby.SelectedIndexChanged += new System.EventHandler(this.cbStandby_SelectedIndexChanged);
            // 
            // txtStandby
            // 
            this.txtStandby.Location = new System.Drawing.Point(98, 4);
            this.txtStandby.Name = "txtStandby";
            this.txtStandby.Size = new System.Drawing.Size(100, 24);
            this.txtStandby.TabIndex = 1;
            this.txtStandby.TextChanged += new System.EventHandler(this.txtStandby_TextChanged);
            this.txtStandby.Leave += new System.EventHandler(this.txtStandby_Leave);
            // 
            // lbStandby
            // 
            this.lbStandby.AutoSize = true;
            this.lbStandby.Location = new System.Drawing.Point(6, 7);
            this.lbStandby.Name = "lbStandby";
            this.lbStandby.Size = new System.Drawing.Size(86, 17);
            this.lbStandby.TabIndex = 0;
            this.lbStandby.Text = "Standby time:";
            // 
            // PnlSensor
            // 
            this.PnlSensor.Controls.Add(this.sbSensitivity);
            this.PnlSensor.Controls.Add(this.lbSensitivityValue);
            this.PnlSensor.Controls.Add(this.chbbSensitivity);
            this.PnlSensor.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlSensor.Location = new System.Drawing.Point(335, 0);
            this.PnlSensor.Name = "PnlSensor";
            this.PnlSensor.Size = new System.Drawing.Size(426, 30);
            this.PnlSensor.TabIndex = 70;
            // 
            // sbSensitivity
            // 
            this.sbSensitivity.LargeChange = 1;
            this.sbSensitivity.Location = new System.Drawing.Point(222, 3);
            this.sbSensitivity.Name = "sbSensitivity";
            this.sbSensitivity.Size = new System.Drawing.Size(158, 22);
            this.sbSensitivity.TabIndex = 7;
            this.sbSensitivity.ValueChanged += new System.EventHandler(this.sbSensitivity_ValueChanged);
            // 
            // lbSensitivityValue
            // 
            this.lbSensitivityValue.AutoSize = true;
            this.lbSensitivityValue.Location = new System.Drawing.Point(383, 6);
            this.lbSensitivityValue.Name = "lbSensitivityValue";
            this.lbSensitivityValue.Size = new System.Drawing.Size(15, 17);
            this.lbSensitivityValue.TabIndex = 8;
            this.lbSensitivityValue.Text = "0";
            // 
            // chbbSensitivity
            // 
            this.chbbSensitivity.AutoSize = true;
            this.chbbSensitivity.Location = new System.Drawing.Point(5, 5);
            this.chbbSensitivity.Name = "chbbSensitivity";
            this.chbbSensitivity.Size = new System.Drawing.Size(181, 21);
            this.chbbSensitivity.TabIndex = 6;
            this.chbbSensitivity.Text = "Proximity sensor sensitivity:";
            this.chbbSensitivity.CheckedChanged += new System.EventHandler(this.chbbSensitivity_CheckedChanged);
            // 
            // pnlBackLight
            // 
            this.pnlBackLight.Controls.Add(this.cbBackLight);
            this.pnlBackLight.Controls.Add(this.lbBackLight);
            this.pnlBackLight.Controls.Add(this.lbv1);
            this.pnlBackLight.Controls.Add(this.sbBackLight);
            this.pnlBackLight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBackLight.Location = new System.Drawing.Point(0, 0);
            this.pnlBackLight.Name = "pnlBackLight";
            this.pnlBackLight.Size = new System.Drawing.Size(335, 30);
            this.pnlBackLight.TabIndex = 69;
            // 
            // cbBackLight
            // 
            this.cbBackLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackLight.FormattingEnabled = true;
            this.cbBackLight.Location = new System.Drawing.Point(81, 5);
            this.cbBackLight.Name = "cbBackLight";
            this.cbBackLight.Size = new System.Drawing.Size(201, 23);
            this.cbBackLight.TabIndex = 69;
            this.cbBackLight.Visible = false;
            this.cbBackLight.SelectedIndexChanged += new System.EventHandler(this.cbBackLight_SelectedIndexChanged);
            // 
            // lbBackLight
            // 
            this.lbBackLight.AutoSize = true;
            this.lbBackLight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbBackLight.Location = new System.Drawing.Point(7, 7);
            this.lbBackLight.Name = "lbBackLight";
            this.lbBackLight.Size = new System.Drawing.Size(64, 17);
            this.lbBackLight.TabIndex = 67;
            this.lbBackLight.Text = "Backlight:";
            // 
            // lbv1
            // 
            this.lbv1.AutoSize = true;
            this.lbv1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv1.Location = new System.Drawing.Point(292, 6);
            this.lbv1.Name = "lbv1";
            this.lbv1.Size = new System.Drawing.Size(15, 17);
            this.lbv1.TabIndex = 68;
            this.lbv1.Text = "0";
            // 
            // sbBackLight
            // 
            this.sbBackLight.LargeChange = 1;
            this.sbBackLight.Location = new System.Drawing.Point(81, 6);
            this.sbBackLight.Name = "sbBackLight";
            this.sbBackLight.Size = new System.Drawing.Size(201, 17);
            this.sbBackLight.TabIndex = 66;
            this.sbBackLight.Tag = "0";
            this.sbBackLight.ValueChanged += new System.EventHandler(this.sb1_ValueChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbTemperatureType);
            this.P2.Controls.Add(this.cbTempType);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 95);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(943, 30);
            this.P2.TabIndex = 1;
            // 
            // lbTemperatureType
            // 
            this.lbTemperatureType.AutoSize = true;
            this.lbTemperatureType.Location = new System.Drawing.Point(7, 5);
            this.lbTemperatureType.Name = "lbTemperatureType";
            this.lbTemperatureType.Size = new System.Drawing.Size(114, 17);
            this.lbTemperatureType.TabIndex = 3;
            this.lbTemperatureType.Text = "Temperature type:";
            // 
            // cbTempType
            // 
            this.cbTempType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempType.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTempType.FormattingEnabled = true;
            this.cbTempType.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbTempType.Location = new System.Drawing.Point(127, 3);
            this.cbTempType.Name = "cbTempType";
            this.cbTempType.Size = new System.Drawing.Size(158, 23);
            this.cbTempType.TabIndex = 4;
            this.cbTempType.SelectedIndexChanged += new System.EventHandler(this.cbTempType_SelectedIndexChanged);
            // 
            // P5
            // 
            this.P5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.P5.Controls.Add(this.pnlScreenDircetion);
            this.P5.Controls.Add(this.pnlTemperatureAccuracy);
            this.P5.Controls.Add(this.pnlScreenTime);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 250);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(943, 30);
            this.P5.TabIndex = 4;
            // 
            // pnlScreenDircetion
            // 
            this.pnlScreenDircetion.Controls.Add(this.cbScreenDircetion);
            this.pnlScreenDircetion.Controls.Add(this.label3);
            this.pnlScreenDircetion.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScreenDircetion.Location = new System.Drawing.Point(546, 0);
            this.pnlScreenDircetion.Name = "pnlScreenDircetion";
            this.pnlScreenDircetion.Size = new System.Drawing.Size(273, 30);
            this.pnlScreenDircetion.TabIndex = 3;
            this.pnlScreenDircetion.Visible = false;
            // 
            // cbScreenDircetion
            // 
            this.cbScreenDircetion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScreenDircetion.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbScreenDircetion.FormattingEnabled = true;
            this.cbScreenDircetion.Items.AddRange(new object[] {
            "0.5°C",
            "1°C"});
            this.cbScreenDircetion.Location = new System.Drawing.Point(162, 2);
            this.cbScreenDircetion.Name = "cbScreenDircetion";
            this.cbScreenDircetion.Size = new System.Drawing.Size(82, 23);
            this.cbScreenDircetion.TabIndex = 9;
            this.cbScreenDircetion.Tag = "5";
            this.cbScreenDircetion.SelectedIndexChanged += new System.EventHandler(this.cbScreenDircetion_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Screen Dircetion:";
            // 
            // pnlTemperatureAccuracy
            // 
            this.pnlTemperatureAccuracy.Controls.Add(this.cbTemperatureAccuracy);
            this.pnlTemperatureAccuracy.Controls.Add(this.label1);
            this.pnlTemperatureAccuracy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureAccuracy.Location = new System.Drawing.Point(273, 0);
            this.pnlTemperatureAccuracy.Name = "pnlTemperatureAccuracy";
            this.pnlTemperatureAccuracy.Size = new System.Drawing.Size(273, 30);
            this.pnlTemperatureAccuracy.TabIndex = 2;
            // 
            // cbTemperatureAccuracy
            // 
            this.cbTemperatureAccuracy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemperatureAccuracy.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTemperatureAccuracy.FormattingEnabled = true;
            this.cbTemperatureAccuracy.Items.AddRange(new object[] {
            "0.5°C",
            "1°C"});
            this.cbTemperatureAccuracy.Location = new System.Drawing.Point(162, 2);
            this.cbTemperatureAccuracy.Name = "cbTemperatureAccuracy";
            this.cbTemperatureAccuracy.Size = new System.Drawing.Size(82, 23);
            this.cbTemperatureAccuracy.TabIndex = 9;
            this.cbTemperatureAccuracy.Tag = "5";
            this.cbTemperatureAccuracy.SelectedIndexChanged += new System.EventHandler(this.cbTemperatureAccuracy_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Temperature accuracy:";
            // 
            // pnlScreenTime
            // 
            this.pnlScreenTime.Controls.Add(this.txtScreen);
            this.pnlScreenTime.Controls.Add(this.lbScreen);
            this.pnlScreenTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScreenTime.Location = new System.Drawing.Point(0, 0);
            this.pnlScreenTime.Name = "pnlScreenTime";
            this.pnlScreenTime.Size = new System.Drawing.Size(273, 30);
            this.pnlScreenTime.TabIndex = 1;
            // 
            // txtScreen
            // 
            this.txtScreen.Location = new System.Drawing.Point(121, 2);
            this.txtScreen.Name = "txtScreen";
            this.txtScreen.Size = new System.Drawing.Size(149, 24);
            this.txtScreen.TabIndex = 2;
            this.txtScreen.TextChanged += new System.EventHandler(this.txtScreen_TextChanged);
            this.txtScreen.Leave += new System.EventHandler(this.txtStandby_Leave);
            // 
            // lbScreen
            // 
            this.lbScreen.AutoSize = true;
            this.lbScreen.Location = new System.Drawing.Point(6, 5);
            this.lbScreen.Name = "lbScreen";
            this.lbScreen.Size = new System.Drawing.Size(109, 17);
            this.lbScreen.TabIndex = 0;
            this.lbScreen.Text = "Screensaver time:";
            // 
            // P7
            // 
            this.P7.Controls.Add(this.P8);
            this.P7.Dock = System.Windows.Forms.DockStyle.Top;
            this.P7.Location = new System.Drawing.Point(0, 280);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(943, 125);
            this.P7.TabIndex = 6;
            // 
            // P8
            // 
            this.P8.Controls.Add(this.groupBox1);
            this.P8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P8.Location = new System.Drawing.Point(0, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(943, 125);
            this.P8.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlEnviroment);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(943, 125);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Environment display";
            // 
            // pnlEnviroment
            // 
            this.pnlEnviroment.AutoScroll = true;
            this.pnlEnviroment.Controls.Add(this.pnlEnviroment3);
            this.pnlEnviroment.Controls.Add(this.pnlEnviroment2);
            this.pnlEnviroment.Controls.Add(this.pnlEnviroment1);
            this.pnlEnviroment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviroment.Location = new System.Drawing.Point(3, 20);
            this.pnlEnviroment.Name = "pnlEnviroment";
            this.pnlEnviroment.Size = new System.Drawing.Size(937, 102);
            this.pnlEnviroment.TabIndex = 2;
            // 
            // pnlEnviroment3
            // 
            this.pnlEnviroment3.Controls.Add(this.pnlEnviro5);
            this.pnlEnviroment3.Controls.Add(this.pnlEnviro4);
            this.pnlEnviroment3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviroment3.Location = new System.Drawing.Point(0, 60);
            this.pnlEnviroment3.Name = "pnlEnviroment3";
            this.pnlEnviroment3.Size = new System.Drawing.Size(937, 42);
            this.pnlEnviroment3.TabIndex = 8;
            // 
            // pnlEnviro5
            // 
            this.pnlEnviro5.Controls.Add(this.tbsub1);
            this.pnlEnviro5.Controls.Add(this.tbdev1);
            this.pnlEnviro5.Controls.Add(this.txtChannel1);
            this.pnlEnviro5.Controls.Add(this.chbEnviro1);
            this.pnlEnviro5.Controls.Add(this.cbSource1);
            this.pnlEnviro5.Controls.Add(this.lbsub1);
            this.pnlEnviro5.Controls.Add(this.lbdev1);
            this.pnlEnviro5.Controls.Add(this.lbHintNum1);
            this.pnlEnviro5.Controls.Add(this.lbDispalyaSource1);
            this.pnlEnviro5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEnviro5.Location = new System.Drawing.Point(477, 0);
            this.pnlEnviro5.Name = "pnlEnviro5";
            this.pnlEnviro5.Size = new System.Drawing.Size(460, 42);
            this.pnlEnviro5.TabIndex = 5;
            // 
            // tbsub1
            // 
            this.tbsub1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsub1.Location = new System.Drawing.Point(310, 4);
            this.tbsub1.MaxLength = 3;
            this.tbsub1.Name = "tbsub1";
            this.tbsub1.Size = new System.Drawing.Size(24, 21);
            this.tbsub1.TabIndex = 16;
            this.tbsub1.Tag = "1";
            this.tbsub1.TextChanged += new System.EventHandler(this.tbsub5_TextChanged);
            this.tbsub1.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // tbdev1
            // 
            this.tbdev1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbdev1.Location = new System.Drawing.Point(396, 6);
            this.tbdev1.MaxLength = 3;
            this.tbdev1.Name = "tbdev1";
            this.tbdev1.Size = new System.Drawing.Size(24, 21);
            this.tbdev1.TabIndex = 18;
            this.tbdev1.Tag = "1";
            this.tbdev1.TextChanged += new System.EventHandler(this.tbdev5_TextChanged);
            this.tbdev1.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtChannel1
            // 
            this.txtChannel1.Location = new System.Drawing.Point(481, 5);
            this.txtChannel1.Name = "txtChannel1";
            this.txtChannel1.Size = new System.Drawing.Size(24, 21);
            this.txtChannel1.TabIndex = 4;
            this.txtChannel1.Tag = "1";
            this.txtChannel1.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel1.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // chbEnviro1
            // 
            this.chbEnviro1.AutoSize = true;
            this.chbEnviro1.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbEnviro1.Location = new System.Drawing.Point(6, 5);
            this.chbEnviro1.Name = "chbEnviro1";
            this.chbEnviro1.Size = new System.Drawing.Size(116, 21);
            this.chbEnviro1.TabIndex = 0;
            this.chbEnviro1.Text = "Indoor humidity";
            this.chbEnviro1.UseVisualStyleBackColor = true;
            this.chbEnviro1.CheckedChanged += new System.EventHandler(this.chbEnviro1_CheckedChanged);
            // 
            // cbSource1
            // 
            this.cbSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource1.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource1.FormattingEnabled = true;
            this.cbSource1.Location = new System.Drawing.Point(179, 3);
            this.cbSource1.Name = "cbSource1";
            this.cbSource1.Size = new System.Drawing.Size(70, 23);
            this.cbSource1.TabIndex = 2;
            this.cbSource1.Tag = "1";
            this.cbSource1.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbsub1
            // 
            this.lbsub1.AutoSize = true;
            this.lbsub1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbsub1.Location = new System.Drawing.Point(250, 9);
            this.lbsub1.Name = "lbsub1";
            this.lbsub1.Size = new System.Drawing.Size(55, 13);
            this.lbsub1.TabIndex = 17;
            this.lbsub1.Text = "Subnet ID:";
            // 
            // lbdev1
            // 
            this.lbdev1.AutoSize = true;
            this.lbdev1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbdev1.Location = new System.Drawing.Point(336, 9);
            this.lbdev1.Name = "lbdev1";
            this.lbdev1.Size = new System.Drawing.Size(54, 13);
            this.lbdev1.TabIndex = 19;
            this.lbdev1.Text = "Device ID:";
            // 
            // lbHintNum1
            // 
            this.lbHintNum1.AutoSize = true;
            this.lbHintNum1.Location = new System.Drawing.Point(426, 10);
            this.lbHintNum1.Name = "lbHintNum1";
            this.lbHintNum1.Size = new System.Drawing.Size(49, 13);
            this.lbHintNum1.TabIndex = 3;
            this.lbHintNum1.Text = "Channel:";
            // 
            // lbDispalyaSource1
            // 
            this.lbDispalyaSource1.AutoSize = true;
            this.lbDispalyaSource1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource1.Location = new System.Drawing.Point(122, 7);
            this.lbDispalyaSource1.Name = "lbDispalyaSource1";
            this.lbDispalyaSource1.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource1.TabIndex = 1;
            this.lbDispalyaSource1.Text = "Source:";
            // 
            // pnlEnviro4
            // 
            this.pnlEnviro4.Controls.Add(this.tbsub4);
            this.pnlEnviro4.Controls.Add(this.tbdev4);
            this.pnlEnviro4.Controls.Add(this.txtChannel4);
            this.pnlEnviro4.Controls.Add(this.cbSource4);
            this.pnlEnviro4.Controls.Add(this.chbEnviro4);
            this.pnlEnviro4.Controls.Add(this.lbsub4);
            this.pnlEnviro4.Controls.Add(this.lbdev4);
            this.pnlEnviro4.Controls.Add(this.lbHintNum4);
            this.pnlEnviro4.Controls.Add(this.lbDispalyaSource4);
            this.pnlEnviro4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro4.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro4.Name = "pnlEnviro4";
            this.pnlEnviro4.Size = new System.Drawing.Size(477, 42);
            this.pnlEnviro4.TabIndex = 3;
            // 
            // tbsub4
            // 
            this.tbsub4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsub4.Location = new System.Drawing.Point(266, 7);
            this.tbsub4.MaxLength = 3;
            this.tbsub4.Name = "tbsub4";
            this.tbsub4.Size = new System.Drawing.Size(24, 21);
            this.tbsub4.TabIndex = 16;
            this.tbsub4.Tag = "4";
            this.tbsub4.TextChanged += new System.EventHandler(this.tbsub5_TextChanged);
            this.tbsub4.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // tbdev4
            // 
            this.tbdev4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbdev4.Location = new System.Drawing.Point(352, 7);
            this.tbdev4.MaxLength = 3;
            this.tbdev4.Name = "tbdev4";
            this.tbdev4.Size = new System.Drawing.Size(24, 21);
            this.tbdev4.TabIndex = 18;
            this.tbdev4.Tag = "4";
            this.tbdev4.TextChanged += new System.EventHandler(this.tbdev5_TextChanged);
            this.tbdev4.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtChannel4
            // 
            this.txtChannel4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChannel4.Location = new System.Drawing.Point(433, 5);
            this.txtChannel4.Name = "txtChannel4";
            this.txtChannel4.Size = new System.Drawing.Size(26, 21);
            this.txtChannel4.TabIndex = 4;
            this.txtChannel4.Tag = "4";
            this.txtChannel4.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel4.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // cbSource4
            // 
            this.cbSource4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource4.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource4.FormattingEnabled = true;
            this.cbSource4.Location = new System.Drawing.Point(132, 5);
            this.cbSource4.Name = "cbSource4";
            this.cbSource4.Size = new System.Drawing.Size(72, 23);
            this.cbSource4.TabIndex = 2;
            this.cbSource4.Tag = "4";
            this.cbSource4.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // chbEnviro4
            // 
            this.chbEnviro4.AutoSize = true;
            this.chbEnviro4.Location = new System.Drawing.Point(10, 6);
            this.chbEnviro4.Name = "chbEnviro4";
            this.chbEnviro4.Size = new System.Drawing.Size(58, 21);
            this.chbEnviro4.TabIndex = 0;
            this.chbEnviro4.Text = "TVOC";
            this.chbEnviro4.UseVisualStyleBackColor = true;
            this.chbEnviro4.CheckedChanged += new System.EventHandler(this.chbEnviro4_CheckedChanged);
            // 
            // lbsub4
            // 
            this.lbsub4.AutoSize = true;
            this.lbsub4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbsub4.Location = new System.Drawing.Point(210, 10);
            this.lbsub4.Name = "lbsub4";
            this.lbsub4.Size = new System.Drawing.Size(55, 13);
            this.lbsub4.TabIndex = 17;
            this.lbsub4.Text = "Subnet ID:";
            // 
            // lbdev4
            // 
            this.lbdev4.AutoSize = true;
            this.lbdev4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbdev4.Location = new System.Drawing.Point(297, 10);
            this.lbdev4.Name = "lbdev4";
            this.lbdev4.Size = new System.Drawing.Size(54, 13);
            this.lbdev4.TabIndex = 19;
            this.lbdev4.Text = "Device ID:";
            // 
            // lbHintNum4
            // 
            this.lbHintNum4.AutoSize = true;
            this.lbHintNum4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHintNum4.Location = new System.Drawing.Point(382, 8);
            this.lbHintNum4.Name = "lbHintNum4";
            this.lbHintNum4.Size = new System.Drawing.Size(49, 13);
            this.lbHintNum4.TabIndex = 3;
            this.lbHintNum4.Text = "Channel:";
            // 
            // lbDispalyaSource4
            // 
            this.lbDispalyaSource4.AutoSize = true;
            this.lbDispalyaSource4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource4.Location = new System.Drawing.Point(74, 8);
            this.lbDispalyaSource4.Name = "lbDispalyaSource4";
            this.lbDispalyaSource4.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource4.TabIndex = 1;
            this.lbDispalyaSource4.Text = "Source:";
            // 
            // pnlEnviroment2
            // 
            this.pnlEnviroment2.Controls.Add(this.pnlEnviro3);
            this.pnlEnviroment2.Controls.Add(this.pnlEnviro6);
            this.pnlEnviroment2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEnviroment2.Location = new System.Drawing.Point(0, 30);
            this.pnlEnviroment2.Name = "pnlEnviroment2";
            this.pnlEnviroment2.Size = new System.Drawing.Size(937, 30);
            this.pnlEnviroment2.TabIndex = 7;
            // 
            // pnlEnviro3
            // 
            this.pnlEnviro3.Controls.Add(this.tbsub3);
            this.pnlEnviro3.Controls.Add(this.tbdev3);
            this.pnlEnviro3.Controls.Add(this.txtChannel3);
            this.pnlEnviro3.Controls.Add(this.cbSource3);
            this.pnlEnviro3.Controls.Add(this.chbEnviro3);
            this.pnlEnviro3.Controls.Add(this.lbsub3);
            this.pnlEnviro3.Controls.Add(this.lbdev3);
            this.pnlEnviro3.Controls.Add(this.lbHintNum3);
            this.pnlEnviro3.Controls.Add(this.lbDispalyaSource3);
            this.pnlEnviro3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro3.Location = new System.Drawing.Point(477, 0);
            this.pnlEnviro3.Name = "pnlEnviro3";
            this.pnlEnviro3.Size = new System.Drawing.Size(460, 30);
            this.pnlEnviro3.TabIndex = 2;
            // 
            // tbsub3
            // 
            this.tbsub3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsub3.Location = new System.Drawing.Point(310, 4);
            this.tbsub3.MaxLength = 3;
            this.tbsub3.Name = "tbsub3";
            this.tbsub3.Size = new System.Drawing.Size(24, 21);
            this.tbsub3.TabIndex = 16;
            this.tbsub3.Tag = "3";
            this.tbsub3.TextChanged += new System.EventHandler(this.tbsub5_TextChanged);
            this.tbsub3.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // tbdev3
            // 
            this.tbdev3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbdev3.Location = new System.Drawing.Point(396, 5);
            this.tbdev3.MaxLength = 3;
            this.tbdev3.Name = "tbdev3";
            this.tbdev3.Size = new System.Drawing.Size(24, 21);
            this.tbdev3.TabIndex = 18;
            this.tbdev3.Tag = "3";
            this.tbdev3.TextChanged += new System.EventHandler(this.tbdev5_TextChanged);
            this.tbdev3.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtChannel3
            // 
            this.txtChannel3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChannel3.Location = new System.Drawing.Point(481, 5);
            this.txtChannel3.Name = "txtChannel3";
            this.txtChannel3.Size = new System.Drawing.Size(24, 21);
            this.txtChannel3.TabIndex = 4;
            this.txtChannel3.Tag = "3";
            this.txtChannel3.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel3.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // cbSource3
            // 
            this.cbSource3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource3.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource3.FormattingEnabled = true;
            this.cbSource3.Location = new System.Drawing.Point(179, 4);
            this.cbSource3.Name = "cbSource3";
            this.cbSource3.Size = new System.Drawing.Size(70, 23);
            this.cbSource3.TabIndex = 2;
            this.cbSource3.Tag = "3";
            this.cbSource3.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // chbEnviro3
            // 
            this.chbEnviro3.AutoSize = true;
            this.chbEnviro3.Location = new System.Drawing.Point(6, 4);
            this.chbEnviro3.Name = "chbEnviro3";
            this.chbEnviro3.Size = new System.Drawing.Size(107, 21);
            this.chbEnviro3.TabIndex = 0;
            this.chbEnviro3.Text = "Outdoor temp";
            this.chbEnviro3.UseVisualStyleBackColor = true;
            this.chbEnviro3.CheckedChanged += new System.EventHandler(this.chbEnviro3_CheckedChanged);
            // 
            // lbsub3
            // 
            this.lbsub3.AutoSize = true;
            this.lbsub3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbsub3.Location = new System.Drawing.Point(250, 9);
            this.lbsub3.Name = "lbsub3";
            this.lbsub3.Size = new System.Drawing.Size(55, 13);
            this.lbsub3.TabIndex = 17;
            this.lbsub3.Text = "Subnet ID:";
            // 
            // lbdev3
            // 
            this.lbdev3.AutoSize = true;
            this.lbdev3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbdev3.Location = new System.Drawing.Point(336, 8);
            this.lbdev3.Name = "lbdev3";
            this.lbdev3.Size = new System.Drawing.Size(54, 13);
            this.lbdev3.TabIndex = 19;
            this.lbdev3.Text = "Device ID:";
            // 
            // lbHintNum3
            // 
            this.lbHintNum3.AutoSize = true;
            this.lbHintNum3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHintNum3.Location = new System.Drawing.Point(426, 9);
            this.lbHintNum3.Name = "lbHintNum3";
            this.lbHintNum3.Size = new System.Drawing.Size(49, 13);
            this.lbHintNum3.TabIndex = 3;
            this.lbHintNum3.Text = "Channel:";
            // 
            // lbDispalyaSource3
            // 
            this.lbDispalyaSource3.AutoSize = true;
            this.lbDispalyaSource3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource3.Location = new System.Drawing.Point(122, 7);
            this.lbDispalyaSource3.Name = "lbDispalyaSource3";
            this.lbDispalyaSource3.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource3.TabIndex = 1;
            this.lbDispalyaSource3.Text = "Source:";
            // 
            // pnlEnviro6
            // 
            this.pnlEnviro6.Controls.Add(this.tbsub6);
            this.pnlEnviro6.Controls.Add(this.tbdev6);
            this.pnlEnviro6.Controls.Add(this.txtChannel6);
            this.pnlEnviro6.Controls.Add(this.cbSource6);
            this.pnlEnviro6.Controls.Add(this.chbEnviro6);
            this.pnlEnviro6.Controls.Add(this.lbsub6);
            this.pnlEnviro6.Controls.Add(this.lbdev6);
            this.pnlEnviro6.Controls.Add(this.lbHintNum6);
            this.pnlEnviro6.Controls.Add(this.lbDispalyaSource6);
            this.pnlEnviro6.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro6.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro6.Name = "pnlEnviro6";
            this.pnlEnviro6.Size = new System.Drawing.Size(477, 30);
            this.pnlEnviro6.TabIndex = 5;
            // 
            // tbsub6
            // 
            this.tbsub6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsub6.Location = new System.Drawing.Point(265, 5);
            this.tbsub6.MaxLength = 3;
            this.tbsub6.Name = "tbsub6";
            this.tbsub6.Size = new System.Drawing.Size(24, 21);
            this.tbsub6.TabIndex = 16;
            this.tbsub6.Tag = "6";
            this.tbsub6.TextChanged += new System.EventHandler(this.tbsub5_TextChanged);
            this.tbsub6.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // tbdev6
            // 
            this.tbdev6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbdev6.Location = new System.Drawing.Point(351, 4);
            this.tbdev6.MaxLength = 3;
            this.tbdev6.Name = "tbdev6";
            this.tbdev6.Size = new System.Drawing.Size(24, 21);
            this.tbdev6.TabIndex = 18;
            this.tbdev6.Tag = "6";
            this.tbdev6.TextChanged += new System.EventHandler(this.tbdev5_TextChanged);
            this.tbdev6.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtChannel6
            // 
            this.txtChannel6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChannel6.Location = new System.Drawing.Point(432, 4);
            this.txtChannel6.Name = "txtChannel6";
            this.txtChannel6.Size = new System.Drawing.Size(26, 21);
            this.txtChannel6.TabIndex = 4;
            this.txtChannel6.Tag = "6";
            this.txtChannel6.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel6.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // cbSource6
            // 
            this.cbSource6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource6.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource6.FormattingEnabled = true;
            this.cbSource6.Location = new System.Drawing.Point(132, 5);
            this.cbSource6.Name = "cbSource6";
            this.cbSource6.Size = new System.Drawing.Size(72, 23);
            this.cbSource6.TabIndex = 2;
            this.cbSource6.Tag = "6";
            this.cbSource6.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // chbEnviro6
            // 
            this.chbEnviro6.AutoSize = true;
            this.chbEnviro6.Location = new System.Drawing.Point(10, 5);
            this.chbEnviro6.Name = "chbEnviro6";
            this.chbEnviro6.Size = new System.Drawing.Size(64, 21);
            this.chbEnviro6.TabIndex = 0;
            this.chbEnviro6.Text = "PM2.5";
            this.chbEnviro6.UseVisualStyleBackColor = true;
            this.chbEnviro6.CheckedChanged += new System.EventHandler(this.chbEnviro6_CheckedChanged);
            // 
            // lbsub6
            // 
            this.lbsub6.AutoSize = true;
            this.lbsub6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbsub6.Location = new System.Drawing.Point(209, 9);
            this.lbsub6.Name = "lbsub6";
            this.lbsub6.Size = new System.Drawing.Size(55, 13);
            this.lbsub6.TabIndex = 17;
            this.lbsub6.Text = "Subnet ID:";
            // 
            // lbdev6
            // 
            this.lbdev6.AutoSize = true;
            this.lbdev6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbdev6.Location = new System.Drawing.Point(296, 9);
            this.lbdev6.Name = "lbdev6";
            this.lbdev6.Size = new System.Drawing.Size(54, 13);
            this.lbdev6.TabIndex = 19;
            this.lbdev6.Text = "Device ID:";
            // 
            // lbHintNum6
            // 
            this.lbHintNum6.AutoSize = true;
            this.lbHintNum6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHintNum6.Location = new System.Drawing.Point(381, 9);
            this.lbHintNum6.Name = "lbHintNum6";
            this.lbHintNum6.Size = new System.Drawing.Size(49, 13);
            this.lbHintNum6.TabIndex = 3;
            this.lbHintNum6.Text = "Channel:";
            // 
            // lbDispalyaSource6
            // 
            this.lbDispalyaSource6.AutoSize = true;
            this.lbDispalyaSource6.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource6.Location = new System.Drawing.Point(74, 7);
            this.lbDispalyaSource6.Name = "lbDispalyaSource6";
            this.lbDispalyaSource6.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource6.TabIndex = 1;
            this.lbDispalyaSource6.Text = "Source:";
            // 
            // pnlEnviroment1
            // 
            this.pnlEnviroment1.Controls.Add(this.pnlEnviro2);
            this.pnlEnviroment1.Controls.Add(this.pnlEnviro1);
            this.pnlEnviroment1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEnviroment1.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviroment1.Name = "pnlEnviroment1";
            this.pnlEnviroment1.Size = new System.Drawing.Size(937, 30);
            this.pnlEnviroment1.TabIndex = 6;
            // 
            // pnlEnviro2
            // 
            this.pnlEnviro2.Controls.Add(this.tbsub2);
            this.pnlEnviro2.Controls.Add(this.tbdev2);
            this.pnlEnviro2.Controls.Add(this.txtChannel2);
            this.pnlEnviro2.Controls.Add(this.chbEnviro2);
            this.pnlEnviro2.Controls.Add(this.cbSource2);
            this.pnlEnviro2.Controls.Add(this.lbsub2);
            this.pnlEnviro2.Controls.Add(this.lbdev2);
            this.pnlEnviro2.Controls.Add(this.lbHintNum2);
            this.pnlEnviro2.Controls.Add(this.lbDispalyaSource2);
            this.pnlEnviro2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro2.Location = new System.Drawing.Point(477, 0);
            this.pnlEnviro2.Name = "pnlEnviro2";
            this.pnlEnviro2.Size = new System.Drawing.Size(460, 30);
            this.pnlEnviro2.TabIndex = 2;
            // 
            // tbsub2
            // 
            this.tbsub2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsub2.Location = new System.Drawing.Point(310, 5);
            this.tbsub2.MaxLength = 3;
            this.tbsub2.Name = "tbsub2";
            this.tbsub2.Size = new System.Drawing.Size(24, 21);
            this.tbsub2.TabIndex = 16;
            this.tbsub2.Tag = "2";
            this.tbsub2.TextChanged += new System.EventHandler(this.tbsub5_TextChanged);
            this.tbsub2.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // tbdev2
            // 
            this.tbdev2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbdev2.Location = new System.Drawing.Point(396, 3);
            this.tbdev2.MaxLength = 3;
            this.tbdev2.Name = "tbdev2";
            this.tbdev2.Size = new System.Drawing.Size(24, 21);
            this.tbdev2.TabIndex = 18;
            this.tbdev2.Tag = "2";
            this.tbdev2.TextChanged += new System.EventHandler(this.tbdev5_TextChanged);
            this.tbdev2.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtChannel2
            // 
            this.txtChannel2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChannel2.Location = new System.Drawing.Point(481, 4);
            this.txtChannel2.Name = "txtChannel2";
            this.txtChannel2.Size = new System.Drawing.Size(24, 21);
            this.txtChannel2.TabIndex = 4;
            this.txtChannel2.Tag = "2";
            this.txtChannel2.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel2.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // chbEnviro2
            // 
            this.chbEnviro2.AutoSize = true;
            this.chbEnviro2.Location = new System.Drawing.Point(6, 4);
            this.chbEnviro2.Name = "chbEnviro2";
            this.chbEnviro2.Size = new System.Drawing.Size(97, 21);
            this.chbEnviro2.TabIndex = 0;
            this.chbEnviro2.Text = "Indoor temp";
            this.chbEnviro2.UseVisualStyleBackColor = true;
            this.chbEnviro2.CheckedChanged += new System.EventHandler(this.chbEnviro2_CheckedChanged);
            // 
            // cbSource2
            // 
            this.cbSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource2.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource2.FormattingEnabled = true;
            this.cbSource2.Location = new System.Drawing.Point(178, 3);
            this.cbSource2.Name = "cbSource2";
            this.cbSource2.Size = new System.Drawing.Size(70, 23);
            this.cbSource2.TabIndex = 2;
            this.cbSource2.Tag = "2";
            this.cbSource2.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbsub2
            // 
            this.lbsub2.AutoSize = true;
            this.lbsub2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbsub2.Location = new System.Drawing.Point(250, 8);
            this.lbsub2.Name = "lbsub2";
            this.lbsub2.Size = new System.Drawing.Size(55, 13);
            this.lbsub2.TabIndex = 17;
            this.lbsub2.Text = "Subnet ID:";
            // 
            // lbdev2
            // 
            this.lbdev2.AutoSize = true;
            this.lbdev2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbdev2.Location = new System.Drawing.Point(336, 8);
            this.lbdev2.Name = "lbdev2";
            this.lbdev2.Size = new System.Drawing.Size(54, 13);
            this.lbdev2.TabIndex = 19;
            this.lbdev2.Text = "Device ID:";
            // 
            // lbHintNum2
            // 
            this.lbHintNum2.AutoSize = true;
            this.lbHintNum2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHintNum2.Location = new System.Drawing.Point(426, 8);
            this.lbHintNum2.Name = "lbHintNum2";
            this.lbHintNum2.Size = new System.Drawing.Size(49, 13);
            this.lbHintNum2.TabIndex = 3;
            this.lbHintNum2.Text = "Channel:";
            // 
            // lbDispalyaSource2
            // 
            this.lbDispalyaSource2.AutoSize = true;
            this.lbDispalyaSource2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource2.Location = new System.Drawing.Point(122, 6);
            this.lbDispalyaSource2.Name = "lbDispalyaSource2";
            this.lbDispalyaSource2.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource2.TabIndex = 1;
            this.lbDispalyaSource2.Text = "Source:";
            // 
            // pnlEnviro1
            // 
            this.pnlEnviro1.Controls.Add(this.tbsub5);
            this.pnlEnviro1.Controls.Add(this.tbdev5);
            this.pnlEnviro1.Controls.Add(this.txtChannel5);
            this.pnlEnviro1.Controls.Add(this.chbEnviro5);
            this.pnlEnviro1.Controls.Add(this.cbSource5);
            this.pnlEnviro1.Controls.Add(this.lbsub5);
            this.pnlEnviro1.Controls.Add(this.lbdev5);
            this.pnlEnviro1.Controls.Add(this.lbDispalyaSource5);
            this.pnlEnviro1.Controls.Add(this.lbHintNum5);
            this.pnlEnviro1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro1.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro1.Name = "pnlEnviro1";
            this.pnlEnviro1.Size = new System.Drawing.Size(477, 30);
            this.pnlEnviro1.TabIndex = 0;
            // 
            // tbsub5
            // 
            this.tbsub5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbsub5.Location = new System.Drawing.Point(265, 3);
            this.tbsub5.MaxLength = 3;
            this.tbsub5.Name = "tbsub5";
            this.tbsub5.Size = new System.Drawing.Size(24, 21);
            this.tbsub5.TabIndex = 12;
            this.tbsub5.Tag = "5";
            this.tbsub5.TextChanged += new System.EventHandler(this.tbsub5_TextChanged);
            this.tbsub5.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // tbdev5
            // 
            this.tbdev5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbdev5.Location = new System.Drawing.Point(351, 3);
            this.tbdev5.MaxLength = 3;
            this.tbdev5.Name = "tbdev5";
            this.tbdev5.Size = new System.Drawing.Size(24, 21);
            this.tbdev5.TabIndex = 14;
            this.tbdev5.Tag = "5";
            this.tbdev5.TextChanged += new System.EventHandler(this.tbdev5_TextChanged);
            this.tbdev5.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtChannel5
            // 
            this.txtChannel5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChannel5.Location = new System.Drawing.Point(432, 3);
            this.txtChannel5.Name = "txtChannel5";
            this.txtChannel5.Size = new System.Drawing.Size(26, 21);
            this.txtChannel5.TabIndex = 4;
            this.txtChannel5.Tag = "5";
            this.txtChannel5.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel5.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // chbEnviro5
            // 
            this.chbEnviro5.AutoSize = true;
            this.chbEnviro5.Location = new System.Drawing.Point(10, 6);
            this.chbEnviro5.Name = "chbEnviro5";
            this.chbEnviro5.Size = new System.Drawing.Size(50, 21);
            this.chbEnviro5.TabIndex = 0;
            this.chbEnviro5.Text = "CO2";
            this.chbEnviro5.UseVisualStyleBackColor = true;
            this.chbEnviro5.CheckedChanged += new System.EventHandler(this.chbEnviro5_CheckedChanged);
            // 
            // cbSource5
            // 
            this.cbSource5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource5.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource5.FormattingEnabled = true;
            this.cbSource5.Location = new System.Drawing.Point(132, 3);
            this.cbSource5.Name = "cbSource5";
            this.cbSource5.Size = new System.Drawing.Size(72, 23);
            this.cbSource5.TabIndex = 2;
            this.cbSource5.Tag = "5";
            this.cbSource5.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbsub5
            // 
            this.lbsub5.AutoSize = true;
            this.lbsub5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbsub5.Location = new System.Drawing.Point(209, 8);
            this.lbsub5.Name = "lbsub5";
            this.lbsub5.Size = new System.Drawing.Size(55, 13);
            this.lbsub5.TabIndex = 13;
            this.lbsub5.Text = "Subnet ID:";
            // 
            // lbdev5
            // 
            this.lbdev5.AutoSize = true;
            this.lbdev5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbdev5.Location = new System.Drawing.Point(296, 8);
            this.lbdev5.Name = "lbdev5";
            this.lbdev5.Size = new System.Drawing.Size(54, 13);
            this.lbdev5.TabIndex = 15;
            this.lbdev5.Text = "Device ID:";
            // 
            // lbDispalyaSource5
            // 
            this.lbDispalyaSource5.AutoSize = true;
            this.lbDispalyaSource5.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource5.Location = new System.Drawing.Point(74, 8);
            this.lbDispalyaSource5.Name = "lbDispalyaSource5";
            this.lbDispalyaSource5.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource5.TabIndex = 1;
            this.lbDispalyaSource5.Text = "Source:";
            // 
            // lbHintNum5
            // 
            this.lbHintNum5.AutoSize = true;
            this.lbHintNum5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHintNum5.Location = new System.Drawing.Point(381, 6);
            this.lbHintNum5.Name = "lbHintNum5";
            this.lbHintNum5.Size = new System.Drawing.Size(49, 13);
            this.lbHintNum5.TabIndex = 3;
            this.lbHintNum5.Text = "Channel:";
            // 
            // chbPageList
            // 
            this.chbPageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbPageList.CheckOnClick = true;
            this.chbPageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbPageList.FormattingEnabled = true;
            this.chbPageList.Location = new System.Drawing.Point(103, 0);
            this.chbPageList.MultiColumn = true;
            this.chbPageList.Name = "chbPageList";
            this.chbPageList.Size = new System.Drawing.Size(834, 30);
            this.chbPageList.TabIndex = 0;
            this.chbPageList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbPageList_ItemCheck);
            // 
            // lbPageEnable
            // 
            this.lbPageEnable.AutoSize = true;
            this.lbPageEnable.BackColor = System.Drawing.Color.Transparent;
            this.lbPageEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbPageEnable.Location = new System.Drawing.Point(0, 0);
            this.lbPageEnable.Name = "lbPageEnable";
            this.lbPageEnable.Size = new System.Drawing.Size(103, 17);
            this.lbPageEnable.TabIndex = 0;
            this.lbPageEnable.Text = "Functional types:";
            this.lbPageEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbTemperature
            // 
            this.gbTemperature.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbTemperature.Controls.Add(this.lbAdjustHighPrecision);
            this.gbTemperature.Controls.Add(this.sbAdjustHighPrecision);
            this.gbTemperature.Controls.Add(this.lbAdjust);
            this.gbTemperature.Controls.Add(this.sbAdjust);
            this.gbTemperature.Controls.Add(this.lbAdjustTemp);
            this.gbTemperature.Controls.Add(this.chbBroadCast);
            this.gbTemperature.Controls.Add(this.lbBroadSub);
            this.gbTemperature.Controls.Add(this.lbBroadDev);
            this.gbTemperature.Controls.Add(this.txtBroadSub);
            this.gbTemperature.Controls.Add(this.txtBroadDev);
            this.gbTemperature.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTemperature.Location = new System.Drawing.Point(0, 0);
            this.gbTemperature.Name = "gbTemperature";
            this.gbTemperature.Size = new System.Drawing.Size(706, 50);
            this.gbTemperature.TabIndex = 8;
            this.gbTemperature.TabStop = false;
            this.gbTemperature.Text = "Broadcast temperature";
            // 
            // lbAdjustHighPrecision
            // 
            this.lbAdjustHighPrecision.AutoSize = true;
            this.lbAdjustHighPrecision.Location = new System.Drawing.Point(697, 28);
            this.lbAdjustHighPrecision.Name = "lbAdjustHighPrecision";
            this.lbAdjustHighPrecision.Size = new System.Drawing.Size(15, 17);
            this.lbAdjustHighPrecision.TabIndex = 109;
            this.lbAdjustHighPrecision.Text = "0";
            this.lbAdjustHighPrecision.Visible = false;
            // 
            // sbAdjustHighPrecision
            // 
            this.sbAdjustHighPrecision.LargeChange = 1;
            this.sbAdjustHighPrecision.Location = new System.Drawing.Point(502, 26);
            this.sbAdjustHighPrecision.Maximum = 36;
            this.sbAdjustHighPrecision.Minimum = 4;
            this.sbAdjustHighPrecision.Name = "sbAdjustHighPrecision";
            this.sbAdjustHighPrecision.Size = new System.Drawing.Size(183, 17);
            this.sbAdjustHighPrecision.TabIndex = 108;
            this.sbAdjustHighPrecision.Value = 20;
            this.sbAdjustHighPrecision.Visible = false;
            this.sbAdjustHighPrecision.ValueChanged += new System.EventHandler(this.sbAdjustHighPrecision_ValueChanged);
            // 
            // lbAdjust
            // 
            this.lbAdjust.AutoSize = true;
            this.lbAdjust.Location = new System.Drawing.Point(697, 26);
            this.lbAdjust.Name = "lbAdjust";
            this.lbAdjust.Size = new System.Drawing.Size(15, 17);
            this.lbAdjust.TabIndex = 107;
            this.lbAdjust.Text = "0";
            // 
            // sbAdjust
            // 
            this.sbAdjust.LargeChange = 1;
            this.sbAdjust.Location = new System.Drawing.Point(502, 26);
            this.sbAdjust.Maximum = 18;
            this.sbAdjust.Minimum = 2;
            this.sbAdjust.Name = "sbAdjust";
            this.sbAdjust.Size = new System.Drawing.Size(183, 17);
            this.sbAdjust.TabIndex = 106;
            this.sbAdjust.Value = 2;
            this.sbAdjust.ValueChanged += new System.EventHandler(this.sbAdjust_ValueChanged);
            // 
            // lbAdjustTemp
            // 
            this.lbAdjustTemp.AutoSize = true;
            this.lbAdjustTemp.Location = new System.Drawing.Point(431, 26);
            this.lbAdjustTemp.Name = "lbAdjustTemp";
            this.lbAdjustTemp.Size = new System.Drawing.Size(47, 17);
            this.lbAdjustTemp.TabIndex = 105;
            this.lbAdjustTemp.Text = "Adjust:";
            // 
            // chbBroadCast
            // 
            this.chbBroadCast.AutoSize = true;
            this.chbBroadCast.Location = new System.Drawing.Point(11, 22);
            this.chbBroadCast.Name = "chbBroadCast";
            this.chbBroadCast.Size = new System.Drawing.Size(84, 21);
            this.chbBroadCast.TabIndex = 14;
            this.chbBroadCast.Text = "Broadcast";
            this.chbBroadCast.UseVisualStyleBackColor = true;
            this.chbBroadCast.CheckedChanged += new System.EventHandler(this.chbBroadCast_CheckedChanged);
            // 
            // lbBroadSub
            // 
            this.lbBroadSub.AutoSize = true;
            this.lbBroadSub.Location = new System.Drawing.Point(112, 24);
            this.lbBroadSub.Name = "lbBroadSub";
            this.lbBroadSub.Size = new System.Drawing.Size(67, 17);
            this.lbBroadSub.TabIndex = 15;
            this.lbBroadSub.Text = "Subnet ID:";
            // 
            // lbBroadDev
            // 
            this.lbBroadDev.AutoSize = true;
            this.lbBroadDev.Location = new System.Drawing.Point(263, 24);
            this.lbBroadDev.Name = "lbBroadDev";
            this.lbBroadDev.Size = new System.Drawing.Size(66, 17);
            this.lbBroadDev.TabIndex = 16;
            this.lbBroadDev.Text = "Device ID:";
            // 
            // txtBroadSub
            // 
            this.txtBroadSub.Location = new System.Drawing.Point(185, 22);
            this.txtBroadSub.Name = "txtBroadSub";
            this.txtBroadSub.Size = new System.Drawing.Size(72, 24);
            this.txtBroadSub.TabIndex = 17;
            this.txtBroadSub.TextChanged += new System.EventHandler(this.txtBroadSub_TextChanged);
            this.txtBroadSub.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtBroadDev
            // 
            this.txtBroadDev.Location = new System.Drawing.Point(335, 21);
            this.txtBroadDev.Name = "txtBroadDev";
            this.txtBroadDev.Size = new System.Drawing.Size(72, 24);
            this.txtBroadDev.TabIndex = 18;
            this.txtBroadDev.TextChanged += new System.EventHandler(this.txtBroadDev_TextChanged);
            this.txtBroadDev.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // P9
            // 
            this.P9.Controls.Add(this.gbTemperature);
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(237, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(706, 58);
            this.P9.TabIndex = 9;
            // 
            // pnlVoltage
            // 
            this.pnlVoltage.Controls.Add(this.grp1);
            this.pnlVoltage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoltage.Location = new System.Drawing.Point(0, 521);
            this.pnlVoltage.Name = "pnlVoltage";
            this.pnlVoltage.Size = new System.Drawing.Size(943, 95);
            this.pnlVoltage.TabIndex = 10;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.pnlVcom);
            this.grp1.Controls.Add(this.pnlSystemPagePassword);
            this.grp1.Controls.Add(this.chkbPasswordEnable);
            this.grp1.Controls.Add(this.chkbUniversalPasswordEnable);
            this.grp1.Controls.Add(this.pbPassword);
            this.grp1.Controls.Add(this.tbPassword);
            this.grp1.Controls.Add(this.btnRefStatus);
            this.grp1.Controls.Add(this.lbVoltageValue);
            this.grp1.Controls.Add(this.lvVoltage);
            this.grp1.Controls.Add(this.lbM);
            this.grp1.Controls.Add(this.txtInterval);
            this.grp1.Controls.Add(this.lbInterval);
            this.grp1.Controls.Add(this.lbBroadcastways);
            this.grp1.Controls.Add(this.cbBroadcast);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp1.Font = new System.Drawing.Font("Calibri", 10F);
            this.grp1.Location = new System.Drawing.Point(0, 0);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(943, 92);
            this.grp1.TabIndex = 76;
            this.grp1.TabStop = false;
            this.grp1.Text = "Analog information";
            // 
            // pnlVcom
            // 
            this.pnlVcom.Controls.Add(this.numVcom);
            this.pnlVcom.Controls.Add(this.lbVcom);
            this.pnlVcom.Location = new System.Drawing.Point(617, 11);
            this.pnlVcom.Name = "pnlVcom";
            this.pnlVcom.Size = new System.Drawing.Size(198, 42);
            this.pnlVcom.TabIndex = 121;
            this.pnlVcom.Visible = false;
            // 
            // numVcom
            // 
            this.numVcom.Location = new System.Drawing.Point(115, 8);
            this.numVcom.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numVcom.Name = "numVcom";
            this.numVcom.Size = new System.Drawing.Size(53, 24);
            this.numVcom.TabIndex = 6;
            this.numVcom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVcom.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numVcom.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // lbVcom
            // 
            this.lbVcom.AutoSize = true;
            this.lbVcom.Location = new System.Drawing.Point(18, 11);
            this.lbVcom.Name = "lbVcom";
            this.lbVcom.Size = new System.Drawing.Size(90, 17);
            this.lbVcom.TabIndex = 5;
            this.lbVcom.Tag = "0:0:12:12:0";
            this.lbVcom.Text = "Vcom(20-100):";
            // 
            // pnlSystemPagePassword
            // 
            this.pnlSystemPagePassword.Controls.Add(this.chkbSystemPagePasswordEnable);
            this.pnlSystemPagePassword.Controls.Add(this.tbSystemPagePassword);
            this.pnlSystemPagePassword.Controls.Add(this.chkbSystemPageUniversalPasswordEnable);
            this.pnlSystemPagePassword.Controls.Add(this.pbSystemPagePassword);
            this.pnlSystemPagePassword.Location = new System.Drawing.Point(460, 46);
            this.pnlSystemPagePassword.Name = "pnlSystemPagePassword";
            this.pnlSystemPagePassword.Size = new System.Drawing.Size(524, 42);
            this.pnlSystemPagePassword.TabIndex = 120;
            this.pnlSystemPagePassword.Visible = false;
            // 
            // chkbSystemPagePasswordEnable
            // 
            this.chkbSystemPagePasswordEnable.AutoSize = true;
            this.chkbSystemPagePasswordEnable.Location = new System.Drawing.Point(15, 10);
            this.chkbSystemPagePasswordEnable.Name = "chkbSystemPagePasswordEnable";
            this.chkbSystemPagePasswordEnable.Size = new System.Drawing.Size(154, 21);
            this.chkbSystemPagePasswordEnable.TabIndex = 119;
            this.chkbSystemPagePasswordEnable.Text = "System page password";
            this.chkbSystemPagePasswordEnable.UseVisualStyleBackColor = true;
            this.chkbSystemPagePasswordEnable.Visible = false;
            this.chkbSystemPagePasswordEnable.CheckedChanged += new System.EventHandler(this.chkbSystemPagePasswordEnable_CheckedChanged);
            // 
            // tbSystemPagePassword
            // 
            this.tbSystemPagePassword.Location = new System.Drawing.Point(175, 8);
            this.tbSystemPagePassword.MaxLength = 4;
            this.tbSystemPagePassword.Name = "tbSystemPagePassword";
            this.tbSystemPagePassword.Size = new System.Drawing.Size(72, 24);
            this.tbSystemPagePassword.TabIndex = 116;
            this.tbSystemPagePassword.UseSystemPasswordChar = true;
            this.tbSystemPagePassword.Visible = false;
            this.tbSystemPagePassword.TextChanged += new System.EventHandler(this.tbSystemPagePassword_TextChanged);
            this.tbSystemPagePassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSystemPagePassword_KeyPress);
            this.tbSystemPagePassword.Leave += new System.EventHandler(this.tbSystemPagePassword_Leave);
            // 
            // chkbSystemPageUniversalPasswordEnable
            // 
            this.chkbSystemPageUniversalPasswordEnable.AutoSize = true;
            this.chkbSystemPageUniversalPasswordEnable.Location = new System.Drawing.Point(285, 10);
            this.chkbSystemPageUniversalPasswordEnable.Name = "chkbSystemPageUniversalPasswordEnable";
            this.chkbSystemPageUniversalPasswordEnable.Size = new System.Drawing.Size(135, 21);
            this.chkbSystemPageUniversalPasswordEnable.TabIndex = 118;
            this.chkbSystemPageUniversalPasswordEnable.Text = "Universal Password";
            this.chkbSystemPageUniversalPasswordEnable.UseVisualStyleBackColor = true;
            this.chkbSystemPageUniversalPasswordEnable.Visible = false;
            this.chkbSystemPageUniversalPasswordEnable.CheckedChanged += new System.EventHandler(this.chkbSystemPageUniversalPasswordEnable_CheckedChanged);
            // 
            // pbSystemPagePassword
            // 
            this.pbSystemPagePassword.Location = new System.Drawing.Point(253, 10);
            this.pbSystemPagePassword.Name = "pbSystemPagePassword";
            this.pbSystemPagePassword.Size = new System.Drawing.Size(23, 20);
            this.pbSystemPagePassword.TabIndex = 117;
            this.pbSystemPagePassword.TabStop = false;
            this.pbSystemPagePassword.Visible = false;
            this.pbSystemPagePassword.Click += new System.EventHandler(this.pbSystemPagePassword_Click);
            // 
            // chkbPasswordEnable
            // 
            this.chkbPasswordEnable.AutoSize = true;
            this.chkbPasswordEnable.Location = new System.Drawing.Point(13, 56);
            this.chkbPasswordEnable.Name = "chkbPasswordEnable";
            this.chkbPasswordEnable.Size = new System.Drawing.Size(151, 21);
            this.chkbPasswordEnable.TabIndex = 115;
            this.chkbPasswordEnable.Text = "Screensaver password";
            this.chkbPasswordEnable.UseVisualStyleBackColor = true;
            this.chkbPasswordEnable.Visible = false;
            this.chkbPasswordEnable.CheckedChanged += new System.EventHandler(this.chkbPasswordEnable_CheckedChanged);
            // 
            // chkbUniversalPasswordEnable
            // 
            this.chkbUniversalPasswordEnable.AutoSize = true;
            this.chkbUniversalPasswordEnable.Location = new System.Drawing.Point(280, 56);
            this.chkbUniversalPasswordEnable.Name = "chkbUniversalPasswordEnable";
            this.chkbUniversalPasswordEnable.Size = new System.Drawing.Size(135, 21);
            this.chkbUniversalPasswordEnable.TabIndex = 114;
            this.chkbUniversalPasswordEnable.Text = "Universal Password";
            this.chkbUniversalPasswordEnable.UseVisualStyleBackColor = true;
            this.chkbUniversalPasswordEnable.Visible = false;
            this.chkbUniversalPasswordEnable.CheckedChanged += new System.EventHandler(this.chkbUniversalPasswordEnable_CheckedChanged);
            // 
            // pbPassword
            // 
            this.pbPassword.Location = new System.Drawing.Point(248, 56);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new System.Drawing.Size(23, 20);
            this.pbPassword.TabIndex = 113;
            this.pbPassword.TabStop = false;
            this.pbPassword.Visible = false;
            this.pbPassword.Click += new System.EventHandler(this.pbPassword_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(170, 54);
            this.tbPassword.MaxLength = 4;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(72, 24);
            this.tbPassword.TabIndex = 112;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.Visible = false;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
            this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
            // 
            // btnRefStatus
            // 
            this.btnRefStatus.Location = new System.Drawing.Point(460, 15);
            this.btnRefStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefStatus.Name = "btnRefStatus";
            this.btnRefStatus.Size = new System.Drawing.Size(100, 25);
            this.btnRefStatus.TabIndex = 106;
            this.btnRefStatus.Text = "Read voltage";
            this.btnRefStatus.UseVisualStyleBackColor = true;
            this.btnRefStatus.Click += new System.EventHandler(this.btnRefStatus_Click);
            // 
            // lbVoltageValue
            // 
            this.lbVoltageValue.AutoSize = true;
            this.lbVoltageValue.Location = new System.Drawing.Point(395, 20);
            this.lbVoltageValue.Name = "lbVoltageValue";
            this.lbVoltageValue.Size = new System.Drawing.Size(23, 17);
            this.lbVoltageValue.TabIndex = 14;
            this.lbVoltageValue.Text = "0V";
            // 
            // lvVoltage
            // 
            this.lvVoltage.AutoSize = true;
            this.lvVoltage.Location = new System.Drawing.Point(332, 20);
            this.lvVoltage.Name = "lvVoltage";
            this.lvVoltage.Size = new System.Drawing.Size(55, 17);
            this.lvVoltage.TabIndex = 13;
            this.lvVoltage.Text = "Voltage:";
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(894, 20);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(28, 17);
            this.lbM.TabIndex = 12;
            this.lbM.Text = "(M)";
            this.lbM.Visible = false;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(789, 17);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(99, 24);
            this.txtInterval.TabIndex = 7;
            this.txtInterval.Visible = false;
            this.txtInterval.TextChanged += new System.EventHandler(this.txtInterval_TextChanged);
            this.txtInterval.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            this.lbInterval.Location = new System.Drawing.Point(632, 20);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(56, 17);
            this.lbInterval.TabIndex = 6;
            this.lbInterval.Text = "Interval:";
            this.lbInterval.Visible = false;
            // 
            // lbBroadcastways
            // 
            this.lbBroadcastways.AutoSize = true;
            this.lbBroadcastways.Location = new System.Drawing.Point(8, 20);
            this.lbBroadcastways.Name = "lbBroadcastways";
            this.lbBroadcastways.Size = new System.Drawing.Size(95, 17);
            this.lbBroadcastways.TabIndex = 5;
            this.lbBroadcastways.Text = "Broadcast way:";
            // 
            // cbBroadcast
            // 
            this.cbBroadcast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBroadcast.FormattingEnabled = true;
            this.cbBroadcast.Location = new System.Drawing.Point(117, 17);
            this.cbBroadcast.Name = "cbBroadcast";
            this.cbBroadcast.Size = new System.Drawing.Size(203, 23);
            this.cbBroadcast.TabIndex = 4;
            this.cbBroadcast.SelectedIndexChanged += new System.EventHandler(this.cbBroadcast_SelectedIndexChanged);
            // 
            // pnlSleep
            // 
            this.pnlSleep.Controls.Add(this.grpSleep);
            this.pnlSleep.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSleep.Location = new System.Drawing.Point(0, 616);
            this.pnlSleep.Name = "pnlSleep";
            this.pnlSleep.Size = new System.Drawing.Size(943, 150);
            this.pnlSleep.TabIndex = 11;
            // 
            // grpSleep
            // 
            this.grpSleep.Controls.Add(this.P10);
            this.grpSleep.Controls.Add(this.pnlSleep1);
            this.grpSleep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSleep.Location = new System.Drawing.Point(0, 0);
            this.grpSleep.Name = "grpSleep";
            this.grpSleep.Size = new System.Drawing.Size(943, 150);
            this.grpSleep.TabIndex = 0;
            this.grpSleep.TabStop = false;
            this.grpSleep.Text = "Sleep group setting";
            // 
            // P10
            // 
            this.P10.Controls.Add(this.chbSleepList);
            this.P10.Location = new System.Drawing.Point(3, 50);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(1010, 97);
            this.P10.TabIndex = 1;
            // 
            // chbSleepList
            // 
            this.chbSleepList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbSleepList.CheckOnClick = true;
            this.chbSleepList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbSleepList.FormattingEnabled = true;
            this.chbSleepList.Location = new System.Drawing.Point(0, 0);
            this.chbSleepList.MultiColumn = true;
            this.chbSleepList.Name = "chbSleepList";
            this.chbSleepList.Size = new System.Drawing.Size(1010, 97);
            this.chbSleepList.TabIndex = 1;
            this.chbSleepList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbSleepList_ItemCheck);
            // 
            // pnlSleep1
            // 
            this.pnlSleep1.Controls.Add(this.chbAll);
            this.pnlSleep1.Controls.Add(this.chbSleep);
            this.pnlSleep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSleep1.Location = new System.Drawing.Point(3, 20);
            this.pnlSleep1.Name = "pnlSleep1";
            this.pnlSleep1.Size = new System.Drawing.Size(937, 30);
            this.pnlSleep1.TabIndex = 0;
            // 
            // chbAll
            // 
            this.chbAll.AutoSize = true;
            this.chbAll.Location = new System.Drawing.Point(872, 4);
            this.chbAll.Name = "chbAll";
            this.chbAll.Size = new System.Drawing.Size(110, 21);
            this.chbAll.TabIndex = 2;
            this.chbAll.Text = "Select all/none";
            this.chbAll.UseVisualStyleBackColor = true;
            this.chbAll.CheckedChanged += new System.EventHandler(this.chbAll_CheckedChanged);
            // 
            // chbSleep
            // 
            this.chbSleep.AutoSize = true;
            this.chbSleep.Location = new System.Drawing.Point(2, 4);
            this.chbSleep.Name = "chbSleep";
            this.chbSleep.Size = new System.Drawing.Size(90, 21);
            this.chbSleep.TabIndex = 1;
            this.chbSleep.Text = "Allow sleep";
            this.chbSleep.UseVisualStyleBackColor = true;
            this.chbSleep.CheckedChanged += new System.EventHandler(this.chbSleep_CheckedChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.grpShortCut);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 125);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(943, 125);
            this.P3.TabIndex = 2;
            // 
            // grpShortCut
            // 
            this.grpShortCut.Controls.Add(this.pnlPage);
            this.grpShortCut.Controls.Add(this.pnlLink2);
            this.grpShortCut.Controls.Add(this.pnlShortcut2);
            this.grpShortCut.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpShortCut.Location = new System.Drawing.Point(0, 0);
            this.grpShortCut.Name = "grpShortCut";
            this.grpShortCut.Size = new System.Drawing.Size(943, 115);
            this.grpShortCut.TabIndex = 2;
            this.grpShortCut.TabStop = false;
            this.grpShortCut.Text = "Shortcut settings";
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.chbPageList);
            this.pnlPage.Controls.Add(this.lbPageEnable);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPage.Location = new System.Drawing.Point(3, 89);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(937, 30);
            this.pnlPage.TabIndex = 5;
            // 
            // pnlLink2
            // 
            this.pnlLink2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLink2.Location = new System.Drawing.Point(3, 50);
            this.pnlLink2.Name = "pnlLink2";
            this.pnlLink2.Size = new System.Drawing.Size(937, 39);
            this.pnlLink2.TabIndex = 4;
            // 
            // pnlShortcut2
            // 
            this.pnlShortcut2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShortcut2.Location = new System.Drawing.Point(3, 20);
            this.pnlShortcut2.Name = "pnlShortcut2";
            this.pnlShortcut2.Size = new System.Drawing.Size(937, 30);
            this.pnlShortcut2.TabIndex = 1;
            // 
            // pnlHumidity
            // 
            this.pnlHumidity.Controls.Add(this.gbHumidity);
            this.pnlHumidity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHumidity.Location = new System.Drawing.Point(237, 58);
            this.pnlHumidity.Name = "pnlHumidity";
            this.pnlHumidity.Size = new System.Drawing.Size(706, 54);
            this.pnlHumidity.TabIndex = 12;
            // 
            // gbHumidity
            // 
            this.gbHumidity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbHumidity.Controls.Add(this.lbAdjust1);
            this.gbHumidity.Controls.Add(this.sbHumidityAdjust);
            this.gbHumidity.Controls.Add(this.lbAdjustHumidity);
            this.gbHumidity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHumidity.Location = new System.Drawing.Point(0, 0);
            this.gbHumidity.Name = "gbHumidity";
            this.gbHumidity.Size = new System.Drawing.Size(706, 54);
            this.gbHumidity.TabIndex = 10;
            this.gbHumidity.TabStop = false;
            this.gbHumidity.Text = "Humidity Adjustment";
            // 
            // lbAdjust1
            // 
            this.lbAdjust1.AutoSize = true;
            this.lbAdjust1.Location = new System.Drawing.Point(314, 26);
            this.lbAdjust1.Name = "lbAdjust1";
            this.lbAdjust1.Size = new System.Drawing.Size(15, 17);
            this.lbAdjust1.TabIndex = 107;
            this.lbAdjust1.Text = "0";
            // 
            // sbHumidityAdjust
            // 
            this.sbHumidityAdjust.LargeChange = 1;
            this.sbHumidityAdjust.Location = new System.Drawing.Point(119, 26);
            this.sbHumidityAdjust.Maximum = 20;
            this.sbHumidityAdjust.Name = "sbHumidityAdjust";
            this.sbHumidityAdjust.Size = new System.Drawing.Size(183, 17);
            this.sbHumidityAdjust.TabIndex = 106;
            this.sbHumidityAdjust.Value = 2;
            this.sbHumidityAdjust.ValueChanged += new System.EventHandler(this.sbHumidityAdjust_ValueChanged);
            // 
            // lbAdjustHumidity
            // 
            this.lbAdjustHumidity.AutoSize = true;
            this.lbAdjustHumidity.Location = new System.Drawing.Point(39, 26);
            this.lbAdjustHumidity.Name = "lbAdjustHumidity";
            this.lbAdjustHumidity.Size = new System.Drawing.Size(47, 17);
            this.lbAdjustHumidity.TabIndex = 105;
            this.lbAdjustHumidity.Text = "Adjust:";
            // 
            // P333
            // 
            this.P333.Controls.Add(this.pnlHumidity);
            this.P333.Controls.Add(this.P9);
            this.P333.Controls.Add(this.pnlDate);
            this.P333.Dock = System.Windows.Forms.DockStyle.Top;
            this.P333.Location = new System.Drawing.Point(0, 405);
            this.P333.Name = "P333";
            this.P333.Size = new System.Drawing.Size(943, 116);
            this.P333.TabIndex = 13;
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.grpDate);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDate.Location = new System.Drawing.Point(0, 0);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(237, 116);
            this.pnlDate.TabIndex = 3;
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.chbDateList);
            this.grpDate.Controls.Add(this.plTimeDateDisplay);
            this.grpDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDate.Location = new System.Drawing.Point(0, 0);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new System.Drawing.Size(237, 115);
            this.grpDate.TabIndex = 0;
            this.grpDate.TabStop = false;
            this.grpDate.Text = "Date and time display";
            // 
            // chbDateList
            // 
            this.chbDateList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbDateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbDateList.FormattingEnabled = true;
            this.chbDateList.Location = new System.Drawing.Point(3, 20);
            this.chbDateList.Name = "chbDateList";
            this.chbDateList.Size = new System.Drawing.Size(91, 92);
            this.chbDateList.TabIndex = 1;
            this.chbDateList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbDateList_ItemCheck);
            // 
            // plTimeDateDisplay
            // 
            this.plTimeDateDisplay.Controls.Add(this.cbDateDisplayMode);
            this.plTimeDateDisplay.Controls.Add(this.cbTimeDisplayMode);
            this.plTimeDateDisplay.Controls.Add(this.lbFormat);
            this.plTimeDateDisplay.Controls.Add(this.label2);
            this.plTimeDateDisplay.Dock = System.Windows.Forms.DockStyle.Right;
            this.plTimeDateDisplay.Location = new System.Drawing.Point(94, 20);
            this.plTimeDateDisplay.Name = "plTimeDateDisplay";
            this.plTimeDateDisplay.Size = new System.Drawing.Size(140, 92);
            this.plTimeDateDisplay.TabIndex = 2;
            // 
            // cbDateDisplayMode
            // 
            this.cbDateDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateDisplayMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbDateDisplayMode.FormattingEnabled = true;
            this.cbDateDisplayMode.Location = new System.Drawing.Point(12, 66);
            this.cbDateDisplayMode.Name = "cbDateDisplayMode";
            this.cbDateDisplayMode.Size = new System.Drawing.Size(125, 23);
            this.cbDateDisplayMode.TabIndex = 10;
            this.cbDateDisplayMode.Tag = "5";
            this.cbDateDisplayMode.SelectedIndexChanged += new System.EventHandler(this.cbDateDisplayMode_SelectedIndexChanged);
            // 
            // cbTimeDisplayMode
            // 
            this.cbTimeDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeDisplayMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTimeDisplayMode.FormattingEnabled = true;
            this.cbTimeDisplayMode.Location = new System.Drawing.Point(12, 20);
            this.cbTimeDisplayMode.Name = "cbTimeDisplayMode";
            this.cbTimeDisplayMode.Size = new System.Drawing.Size(125, 23);
            this.cbTimeDisplayMode.TabIndex = 8;
            this.cbTimeDisplayMode.Tag = "5";
            this.cbTimeDisplayMode.SelectedIndexChanged += new System.EventHandler(this.cbTimeDisplayMode_SelectedIndexChanged);
            // 
            // lbFormat
            // 
            this.lbFormat.AutoSize = true;
            this.lbFormat.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFormat.Location = new System.Drawing.Point(6, 0);
            this.lbFormat.Name = "lbFormat";
            this.lbFormat.Size = new System.Drawing.Size(119, 17);
            this.lbFormat.TabIndex = 7;
            this.lbFormat.Text = "Time Display Mode:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 10F);
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Date Display Mode:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "密码不可见.png");
            this.imageList1.Images.SetKeyName(1, "密码可见.png");
            // 
            // pnlBackLightRGB
            // 
            this.pnlBackLightRGB.Controls.Add(this.groupBox9);
            this.pnlBackLightRGB.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBackLightRGB.Location = new System.Drawing.Point(0, 766);
            this.pnlBackLightRGB.Name = "pnlBackLightRGB";
            this.pnlBackLightRGB.Size = new System.Drawing.Size(943, 150);
            this.pnlBackLightRGB.TabIndex = 14;
            this.pnlBackLightRGB.Visible = false;
            // 
            // groupBox9
            // 
            this.groupBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox9.Controls.Add(this.pnlBacklightColor);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(943, 150);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Backlight color setting";
            // 
            // pnlBacklightColor
            // 
            this.pnlBacklightColor.Controls.Add(this.dgvBacklight);
            this.pnlBacklightColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBacklightColor.Location = new System.Drawing.Point(3, 20);
            this.pnlBacklightColor.Name = "pnlBacklightColor";
            this.pnlBacklightColor.Size = new System.Drawing.Size(937, 127);
            this.pnlBacklightColor.TabIndex = 2;
            // 
            // dgvBacklight
            // 
            this.dgvBacklight.AllowUserToAddRows = false;
            this.dgvBacklight.AllowUserToDeleteRows = false;
            this.dgvBacklight.AllowUserToResizeRows = false;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvBacklight.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvBacklight.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBacklight.BackgroundColor = System.Drawing.Color.White;
            this.dgvBacklight.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBacklight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvBacklight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBacklight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBacklight1,
            this.clBacklight2});
            this.dgvBacklight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBacklight.EnableHeadersVisualStyles = false;
            this.dgvBacklight.Location = new System.Drawing.Point(0, 0);
            this.dgvBacklight.Name = "dgvBacklight";
            this.dgvBacklight.ReadOnly = true;
            this.dgvBacklight.RowHeadersVisible = false;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvBacklight.RowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvBacklight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBacklight.Size = new System.Drawing.Size(937, 127);
            this.dgvBacklight.TabIndex = 0;
            this.dgvBacklight.BackgroundColorChanged += new System.EventHandler(this.dgvBacklight_BackgroundColorChanged);
            this.dgvBacklight.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBacklight_CellClick);
            // 
            // clBacklight1
            // 
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clBacklight1.DefaultCellStyle = dataGridViewCellStyle22;
            this.clBacklight1.FillWeight = 37.64521F;
            this.clBacklight1.HeaderText = "Index";
            this.clBacklight1.Name = "clBacklight1";
            this.clBacklight1.ReadOnly = true;
            this.clBacklight1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clBacklight2
            // 
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            this.clBacklight2.DefaultCellStyle = dataGridViewCellStyle24;
            this.clBacklight2.FillWeight = 100.6738F;
            this.clBacklight2.HeaderText = "Color";
            this.clBacklight2.Name = "clBacklight2";
            this.clBacklight2.ReadOnly = true;
            this.clBacklight2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlWhiteBalanceRGB
            // 
            this.pnlWhiteBalanceRGB.Controls.Add(this.gbBalance);
            this.pnlWhiteBalanceRGB.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWhiteBalanceRGB.Location = new System.Drawing.Point(0, 916);
            this.pnlWhiteBalanceRGB.Name = "pnlWhiteBalanceRGB";
            this.pnlWhiteBalanceRGB.Size = new System.Drawing.Size(943, 150);
            this.pnlWhiteBalanceRGB.TabIndex = 15;
            this.pnlWhiteBalanceRGB.Visible = false;
            // 
            // gbBalance
            // 
            this.gbBalance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbBalance.Controls.Add(this.dgvBalance);
            this.gbBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBalance.Location = new System.Drawing.Point(0, 0);
            this.gbBalance.Name = "gbBalance";
            this.gbBalance.Size = new System.Drawing.Size(943, 150);
            this.gbBalance.TabIndex = 1;
            this.gbBalance.TabStop = false;
            this.gbBalance.Text = "White balance adjust";
            this.gbBalance.Visible = false;
            // 
            // dgvBalance
            // 
            this.dgvBalance.AllowUserToAddRows = false;
            this.dgvBalance.AllowUserToDeleteRows = false;
            this.dgvBalance.AllowUserToResizeRows = false;
            this.dgvBalance.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBalance.BackgroundColor = System.Drawing.Color.White;
            this.dgvBalance.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBalance.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvBalance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBalance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clW1,
            this.clW2,
            this.clW3,
            this.clW4});
            this.dgvBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBalance.EnableHeadersVisualStyles = false;
            this.dgvBalance.Location = new System.Drawing.Point(3, 20);
            this.dgvBalance.Name = "dgvBalance";
            this.dgvBalance.ReadOnly = true;
            this.dgvBalance.RowHeadersVisible = false;
            this.dgvBalance.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBalance.Size = new System.Drawing.Size(937, 127);
            this.dgvBalance.TabIndex = 0;
            this.dgvBalance.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBalance_CellClick);
            // 
            // clW1
            // 
            this.clW1.FillWeight = 40.77472F;
            this.clW1.HeaderText = "ID";
            this.clW1.Name = "clW1";
            this.clW1.ReadOnly = true;
            this.clW1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clW2
            // 
            this.clW2.FillWeight = 107.9212F;
            this.clW2.HeaderText = "R";
            this.clW2.Name = "clW2";
            this.clW2.ReadOnly = true;
            this.clW2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clW3
            // 
            this.clW3.FillWeight = 120.6036F;
            this.clW3.HeaderText = "G";
            this.clW3.Name = "clW3";
            this.clW3.ReadOnly = true;
            this.clW3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clW4
            // 
            this.clW4.FillWeight = 130.7004F;
            this.clW4.HeaderText = "B";
            this.clW4.Name = "clW4";
            this.clW4.ReadOnly = true;
            this.clW4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlVersion
            // 
            this.pnlVersion.Controls.Add(this.lbVersion);
            this.pnlVersion.Controls.Add(this.lbVersionTest);
            this.pnlVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVersion.Location = new System.Drawing.Point(0, 1066);
            this.pnlVersion.Name = "pnlVersion";
            this.pnlVersion.Size = new System.Drawing.Size(943, 44);
            this.pnlVersion.TabIndex = 16;
            this.pnlVersion.Visible = false;
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(132, 15);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(0, 17);
            this.lbVersion.TabIndex = 1;
            // 
            // lbVersionTest
            // 
            this.lbVersionTest.AutoSize = true;
            this.lbVersionTest.Location = new System.Drawing.Point(10, 15);
            this.lbVersionTest.Name = "lbVersionTest";
            this.lbVersionTest.Size = new System.Drawing.Size(69, 17);
            this.lbVersionTest.TabIndex = 0;
            this.lbVersionTest.Text = "UI Version:";
            // 
            // UserBasicControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlVersion);
            this.Controls.Add(this.pnlWhiteBalanceRGB);
            this.Controls.Add(this.pnlBackLightRGB);
            this.Controls.Add(this.pnlSleep);
            this.Controls.Add(this.pnlVoltage);
            this.Controls.Add(this.P333);
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MinimumSize = new System.Drawing.Size(960, 600);
            this.Name = "UserBasicControl";
            this.Size = new System.Drawing.Size(943, 1076);
            this.Load += new System.EventHandler(this.UserBasicControl_Load);
            this.P1.ResumeLayout(false);
            this.grpBasic.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.pnlSleeplight.ResumeLayout(false);
            this.pnlSleeplight.PerformLayout();
            this.pnlLanguage.ResumeLayout(false);
            this.pnlLanguage.PerformLayout();
            this.pnlUI.ResumeLayout(false);
            this.pnlUI.PerformLayout();
            this.P11.ResumeLayout(false);
            this.pnlStanbyTime.ResumeLayout(false);
            this.pnlStanbyTime.PerformLayout();
            this.PnlSensor.ResumeLayout(false);
            this.PnlSensor.PerformLayout();
            this.pnlBackLight.ResumeLayout(false);
            this.pnlBackLight.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P5.ResumeLayout(false);
            this.pnlScreenDircetion.ResumeLayout(false);
            this.pnlScreenDircetion.PerformLayout();
            this.pnlTemperatureAccuracy.ResumeLayout(false);
            this.pnlTemperatureAccuracy.PerformLayout();
            this.pnlScreenTime.ResumeLayout(false);
            this.pnlScreenTime.PerformLayout();
            this.P7.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlEnviroment.ResumeLayout(false);
            this.pnlEnviroment3.ResumeLayout(false);
            this.pnlEnviro5.ResumeLayout(false);
            this.pnlEnviro5.PerformLayout();
            this.pnlEnviro4.ResumeLayout(false);
            this.pnlEnviro4.PerformLayout();
            this.pnlEnviroment2.ResumeLayout(false);
            this.pnlEnviro3.ResumeLayout(false);
            this.pnlEnviro3.PerformLayout();
            this.pnlEnviro6.ResumeLayout(false);
            this.pnlEnviro6.PerformLayout();
            this.pnlEnviroment1.ResumeLayout(false);
            this.pnlEnviro2.ResumeLayout(false);
            this.pnlEnviro2.PerformLayout();
            this.pnlEnviro1.ResumeLayout(false);
            this.pnlEnviro1.PerformLayout();
            this.gbTemperature.ResumeLayout(false);
            this.gbTemperature.PerformLayout();
            this.P9.ResumeLayout(false);
            this.pnlVoltage.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.pnlVcom.ResumeLayout(false);
            this.pnlVcom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVcom)).EndInit();
            this.pnlSystemPagePassword.ResumeLayout(false);
            this.pnlSystemPagePassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSystemPagePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            this.pnlSleep.ResumeLayout(false);
            this.grpSleep.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.pnlSleep1.ResumeLayout(false);
            this.pnlSleep1.PerformLayout();
            this.P3.ResumeLayout(false);
            this.grpShortCut.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            this.pnlHumidity.ResumeLayout(false);
            this.gbHumidity.ResumeLayout(false);
            this.gbHumidity.PerformLayout();
            this.P333.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.grpDate.ResumeLayout(false);
            this.plTimeDateDisplay.ResumeLayout(false);
            this.plTimeDateDisplay.PerformLayout();
            this.pnlBackLightRGB.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.pnlBacklightColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBacklight)).EndInit();
            this.pnlWhiteBalanceRGB.ResumeLayout(false);
            this.gbBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBalance)).EndInit();
            this.pnlVersion.ResumeLayout(false);
            this.pnlVersion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
