namespace ZalteRo
{
    partial class UserSpkBasicControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSpkBasicControl));
            this.P1 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTemperatureAccuracy = new System.Windows.Forms.Panel();
            this.cbTemperatureAccuracy = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSleeplight = new System.Windows.Forms.Panel();
            this.lbSleepLightValue = new System.Windows.Forms.Label();
            this.lbSleepLight = new System.Windows.Forms.Label();
            this.cbSleepLight = new System.Windows.Forms.ComboBox();
            this.pnlStanbyTime = new System.Windows.Forms.Panel();
            this.cbStandby = new System.Windows.Forms.ComboBox();
            this.txtStandby = new System.Windows.Forms.TextBox();
            this.lbStandby = new System.Windows.Forms.Label();
            this.grpBasic = new System.Windows.Forms.GroupBox();
            this.P12 = new System.Windows.Forms.Panel();
            this.pnlLanguage = new System.Windows.Forms.Panel();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.P11 = new System.Windows.Forms.Panel();
            this.PnlSensor = new System.Windows.Forms.Panel();
            this.chbbSensitivity = new System.Windows.Forms.CheckBox();
            this.sbSensitivity = new System.Windows.Forms.HScrollBar();
            this.lbSensitivityValue = new System.Windows.Forms.Label();
            this.pnlBackLight = new System.Windows.Forms.Panel();
            this.lbBackLight = new System.Windows.Forms.Label();
            this.lbv1 = new System.Windows.Forms.Label();
            this.sbBackLight = new System.Windows.Forms.HScrollBar();
            this.P7 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlEnviroment = new System.Windows.Forms.Panel();
            this.pnlEnviroment3 = new System.Windows.Forms.Panel();
            this.pnlEnviro5 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSource1 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource1 = new System.Windows.Forms.Label();
            this.pnlEnviro4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbSource4 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource4 = new System.Windows.Forms.Label();
            this.pnlEnviroment2 = new System.Windows.Forms.Panel();
            this.pnlEnviro3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSource3 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource3 = new System.Windows.Forms.Label();
            this.pnlEnviro6 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSource6 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource6 = new System.Windows.Forms.Label();
            this.pnlEnviroment1 = new System.Windows.Forms.Panel();
            this.pnlEnviro2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSource2 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource2 = new System.Windows.Forms.Label();
            this.pnlEnviro1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSource5 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource5 = new System.Windows.Forms.Label();
            this.pnlVoltage = new System.Windows.Forms.Panel();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.chkbUniversalPasswordEnable = new System.Windows.Forms.CheckBox();
            this.chkbPasswordEnable = new System.Windows.Forms.CheckBox();
            this.pbPassword = new System.Windows.Forms.PictureBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lbM = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lbInterval = new System.Windows.Forms.Label();
            this.P333 = new System.Windows.Forms.Panel();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.plTimeDateDisplay = new System.Windows.Forms.Panel();
            this.cbDateDisplayMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTimeDisplayMode = new System.Windows.Forms.ComboBox();
            this.lbFormat = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PanelColorDialog = new System.Windows.Forms.ColorDialog();
            this.grpShortCut = new System.Windows.Forms.GroupBox();
            this.pnlShortcut2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTemperatureAccuracy.SuspendLayout();
            this.pnlSleeplight.SuspendLayout();
            this.pnlStanbyTime.SuspendLayout();
            this.grpBasic.SuspendLayout();
            this.P12.SuspendLayout();
            this.pnlLanguage.SuspendLayout();
            this.P11.SuspendLayout();
            this.PnlSensor.SuspendLayout();
            this.pnlBackLight.SuspendLayout();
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
            this.pnlVoltage.SuspendLayout();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            this.P333.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.plTimeDateDisplay.SuspendLayout();
            this.grpShortCut.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.panel1);
            this.P1.Controls.Add(this.grpBasic);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(758, 123);
            this.P1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlTemperatureAccuracy);
            this.panel1.Controls.Add(this.pnlSleeplight);
            this.panel1.Controls.Add(this.pnlStanbyTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 30);
            this.panel1.TabIndex = 73;
            // 
            // pnlTemperatureAccuracy
            // 
            this.pnlTemperatureAccuracy.Controls.Add(this.cbTemperatureAccuracy);
            this.pnlTemperatureAccuracy.Controls.Add(this.label1);
            this.pnlTemperatureAccuracy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureAccuracy.Location = new System.Drawing.Point(495, 0);
            this.pnlTemperatureAccuracy.Name = "pnlTemperatureAccuracy";
            this.pnlTemperatureAccuracy.Size = new System.Drawing.Size(260, 30);
            this.pnlTemperatureAccuracy.TabIndex = 74;
            this.pnlTemperatureAccuracy.Visible = false;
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
            // pnlSleeplight
            // 
            this.pnlSleeplight.Controls.Add(this.lbSleepLightValue);
            this.pnlSleeplight.Controls.Add(this.lbSleepLight);
            this.pnlSleeplight.Controls.Add(this.cbSleepLight);
            this.pnlSleeplight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSleeplight.Location = new System.Drawing.Point(220, 0);
            this.pnlSleeplight.Name = "pnlSleeplight";
            this.pnlSleeplight.Size = new System.Drawing.Size(275, 30);
            this.pnlSleeplight.TabIndex = 73;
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
            // 
            // pnlStanbyTime
            // 
            this.pnlStanbyTime.Controls.Add(this.cbStandby);
            this.pnlStanbyTime.Controls.Add(this.txtStandby);
            this.pnlStanbyTime.Controls.Add(this.lbStandby);
            this.pnlStanbyTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStanbyTime.Location = new System.Drawing.Point(0, 0);
            this.pnlStanbyTime.Name = "pnlStanbyTime";
            this.pnlStanbyTime.Size = new System.Drawing.Size(220, 30);
            this.pnlStanbyTime.TabIndex = 72;
            this.pnlStanbyTime.Visible = false;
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
            // 
            // txtStandby
            // 
            this.txtStandby.Location = new System.Drawing.Point(98, 4);
            this.txtStandby.Name = "txtStandby";
            this.txtStandby.Size = new System.Drawing.Size(100, 24);
            this.txtStandby.TabIndex = 1;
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
            // grpBasic
            // 
            this.grpBasic.Controls.Add(this.P12);
            this.grpBasic.Controls.Add(this.P11);
            this.grpBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBasic.Location = new System.Drawing.Point(0, 0);
            this.grpBasic.Name = "grpBasic";
            this.grpBasic.Size = new System.Drawing.Size(758, 85);
            this.grpBasic.TabIndex = 72;
            this.grpBasic.TabStop = false;
            this.grpBasic.Text = "Basic information";
            // 
            // P12
            // 
            this.P12.Controls.Add(this.pnlLanguage);
            this.P12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P12.Location = new System.Drawing.Point(3, 50);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(752, 32);
            this.P12.TabIndex = 72;
            // 
            // pnlLanguage
            // 
            this.pnlLanguage.Controls.Add(this.cbLanguage);
            this.pnlLanguage.Controls.Add(this.lbLanguage);
            this.pnlLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLanguage.Location = new System.Drawing.Point(0, 0);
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
            // P11
            // 
            this.P11.Controls.Add(this.PnlSensor);
            this.P11.Controls.Add(this.pnlBackLight);
            this.P11.Dock = System.Windows.Forms.DockStyle.Top;
            this.P11.Location = new System.Drawing.Point(3, 20);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(752, 30);
            this.P11.TabIndex = 70;
            // 
            // PnlSensor
            // 
            this.PnlSensor.Controls.Add(this.chbbSensitivity);
            this.PnlSensor.Controls.Add(this.sbSensitivity);
            this.PnlSensor.Controls.Add(this.lbSensitivityValue);
            this.PnlSensor.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlSensor.Location = new System.Drawing.Point(335, 0);
            this.PnlSensor.Name = "PnlSensor";
            this.PnlSensor.Size = new System.Drawing.Size(416, 30);
            this.PnlSensor.TabIndex = 70;
            this.PnlSensor.Visible = false;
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
            // sbSensitivity
            // 
            this.sbSensitivity.LargeChange = 1;
            this.sbSensitivity.Location = new System.Drawing.Point(193, 4);
            this.sbSensitivity.Name = "sbSensitivity";
            this.sbSensitivity.Size = new System.Drawing.Size(175, 22);
            this.sbSensitivity.TabIndex = 7;
            this.sbSensitivity.ValueChanged += new System.EventHandler(this.sbSensitivity_ValueChanged);
            // 
            // lbSensitivityValue
            // 
            this.lbSensitivityValue.AutoSize = true;
            this.lbSensitivityValue.Location = new System.Drawing.Point(377, 7);
            this.lbSensitivityValue.Name = "lbSensitivityValue";
            this.lbSensitivityValue.Size = new System.Drawing.Size(15, 17);
            this.lbSensitivityValue.TabIndex = 8;
            this.lbSensitivityValue.Text = "0";
            // 
            // pnlBackLight
            // 
            this.pnlBackLight.Controls.Add(this.lbBackLight);
            this.pnlBackLight.Controls.Add(this.lbv1);
            this.pnlBackLight.Controls.Add(this.sbBackLight);
            this.pnlBackLight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBackLight.Location = new System.Drawing.Point(0, 0);
            this.pnlBackLight.Name = "pnlBackLight";
            this.pnlBackLight.Size = new System.Drawing.Size(335, 30);
            this.pnlBackLight.TabIndex = 69;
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
            // P7
            // 
            this.P7.Controls.Add(this.P8);
            this.P7.Dock = System.Windows.Forms.DockStyle.Top;
            this.P7.Location = new System.Drawing.Point(0, 179);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(758, 125);
            this.P7.TabIndex = 6;
            // 
            // P8
            // 
            this.P8.Controls.Add(this.groupBox1);
            this.P8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P8.Location = new System.Drawing.Point(0, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(758, 125);
            this.P8.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlEnviroment);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(758, 125);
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
            this.pnlEnviroment.Size = new System.Drawing.Size(752, 102);
            this.pnlEnviroment.TabIndex = 2;
            // 
            // pnlEnviroment3
            // 
            this.pnlEnviroment3.Controls.Add(this.pnlEnviro5);
            this.pnlEnviroment3.Controls.Add(this.pnlEnviro4);
            this.pnlEnviroment3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviroment3.Location = new System.Drawing.Point(0, 60);
            this.pnlEnviroment3.Name = "pnlEnviroment3";
            this.pnlEnviroment3.Size = new System.Drawing.Size(752, 42);
            this.pnlEnviroment3.TabIndex = 8;
            // 
            // pnlEnviro5
            // 
            this.pnlEnviro5.Controls.Add(this.label8);
            this.pnlEnviro5.Controls.Add(this.cbSource1);
            this.pnlEnviro5.Controls.Add(this.lbDispalyaSource1);
            this.pnlEnviro5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEnviro5.Location = new System.Drawing.Point(335, 0);
            this.pnlEnviro5.Name = "pnlEnviro5";
            this.pnlEnviro5.Size = new System.Drawing.Size(417, 42);
            this.pnlEnviro5.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 10F);
            this.label8.Location = new System.Drawing.Point(19, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 17);
            this.label8.TabIndex = 3;
            this.label8.Text = "Indoor humidity";
            // 
            // cbSource1
            // 
            this.cbSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource1.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource1.FormattingEnabled = true;
            this.cbSource1.Location = new System.Drawing.Point(179, 8);
            this.cbSource1.Name = "cbSource1";
            this.cbSource1.Size = new System.Drawing.Size(180, 23);
            this.cbSource1.TabIndex = 2;
            this.cbSource1.Tag = "1";
            this.cbSource1.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbDispalyaSource1
            // 
            this.lbDispalyaSource1.AutoSize = true;
            this.lbDispalyaSource1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource1.Location = new System.Drawing.Point(122, 12);
            this.lbDispalyaSource1.Name = "lbDispalyaSource1";
            this.lbDispalyaSource1.Size = new System.Drawing.Size(50, 17);
            this.lbDispalyaSource1.TabIndex = 1;
            this.lbDispalyaSource1.Text = "Source:";
            // 
            // pnlEnviro4
            // 
            this.pnlEnviro4.Controls.Add(this.label5);
            this.pnlEnviro4.Controls.Add(this.cbSource4);
            this.pnlEnviro4.Controls.Add(this.lbDispalyaSource4);
            this.pnlEnviro4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro4.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro4.Name = "pnlEnviro4";
            this.pnlEnviro4.Size = new System.Drawing.Size(335, 42);
            this.pnlEnviro4.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 10F);
            this.label5.Location = new System.Drawing.Point(11, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 17);
            this.label5.TabIndex = 3;
            this.label5.Text = "TVOC";
            // 
            // cbSource4
            // 
            this.cbSource4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource4.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource4.FormattingEnabled = true;
            this.cbSource4.Location = new System.Drawing.Point(132, 8);
            this.cbSource4.Name = "cbSource4";
            this.cbSource4.Size = new System.Drawing.Size(180, 23);
            this.cbSource4.TabIndex = 2;
            this.cbSource4.Tag = "4";
            this.cbSource4.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbDispalyaSource4
            // 
            this.lbDispalyaSource4.AutoSize = true;
            this.lbDispalyaSource4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDispalyaSource4.Location = new System.Drawing.Point(74, 11);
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
            this.pnlEnviroment2.Size = new System.Drawing.Size(752, 30);
            this.pnlEnviroment2.TabIndex = 7;
            // 
            // pnlEnviro3
            // 
            this.pnlEnviro3.Controls.Add(this.label7);
            this.pnlEnviro3.Controls.Add(this.cbSource3);
            this.pnlEnviro3.Controls.Add(this.lbDispalyaSource3);
            this.pnlEnviro3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro3.Location = new System.Drawing.Point(335, 0);
            this.pnlEnviro3.Name = "pnlEnviro3";
            this.pnlEnviro3.Size = new System.Drawing.Size(417, 30);
            this.pnlEnviro3.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 10F);
            this.label7.Location = new System.Drawing.Point(19, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "Outdoor temp";
            // 
            // cbSource3
            // 
            this.cbSource3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource3.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource3.FormattingEnabled = true;
            this.cbSource3.Location = new System.Drawing.Point(179, 4);
            this.cbSource3.Name = "cbSource3";
            this.cbSource3.Size = new System.Drawing.Size(180, 23);
            this.cbSource3.TabIndex = 2;
            this.cbSource3.Tag = "3";
            this.cbSource3.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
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
            this.pnlEnviro6.Controls.Add(this.label4);
            this.pnlEnviro6.Controls.Add(this.cbSource6);
            this.pnlEnviro6.Controls.Add(this.lbDispalyaSource6);
            this.pnlEnviro6.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro6.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro6.Name = "pnlEnviro6";
            this.pnlEnviro6.Size = new System.Drawing.Size(335, 30);
            this.pnlEnviro6.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 10F);
            this.label4.Location = new System.Drawing.Point(11, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "PM2.5";
            // 
            // cbSource6
            // 
            this.cbSource6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource6.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource6.FormattingEnabled = true;
            this.cbSource6.Location = new System.Drawing.Point(132, 5);
            this.cbSource6.Name = "cbSource6";
            this.cbSource6.Size = new System.Drawing.Size(180, 23);
            this.cbSource6.TabIndex = 2;
            this.cbSource6.Tag = "6";
            this.cbSource6.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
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
            this.pnlEnviroment1.Size = new System.Drawing.Size(752, 30);
            this.pnlEnviroment1.TabIndex = 6;
            // 
            // pnlEnviro2
            // 
            this.pnlEnviro2.Controls.Add(this.label6);
            this.pnlEnviro2.Controls.Add(this.cbSource2);
            this.pnlEnviro2.Controls.Add(this.lbDispalyaSource2);
            this.pnlEnviro2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro2.Location = new System.Drawing.Point(335, 0);
            this.pnlEnviro2.Name = "pnlEnviro2";
            this.pnlEnviro2.Size = new System.Drawing.Size(417, 30);
            this.pnlEnviro2.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Calibri", 10F);
            this.label6.Location = new System.Drawing.Point(19, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 17);
            this.label6.TabIndex = 3;
            this.label6.Text = "Indoor temp";
            // 
            // cbSource2
            // 
            this.cbSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource2.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource2.FormattingEnabled = true;
            this.cbSource2.Location = new System.Drawing.Point(178, 3);
            this.cbSource2.Name = "cbSource2";
            this.cbSource2.Size = new System.Drawing.Size(180, 23);
            this.cbSource2.TabIndex = 2;
            this.cbSource2.Tag = "2";
            this.cbSource2.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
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
            this.pnlEnviro1.Controls.Add(this.label3);
            this.pnlEnviro1.Controls.Add(this.cbSource5);
            this.pnlEnviro1.Controls.Add(this.lbDispalyaSource5);
            this.pnlEnviro1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro1.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro1.Name = "pnlEnviro1";
            this.pnlEnviro1.Size = new System.Drawing.Size(335, 30);
            this.pnlEnviro1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 10F);
            this.label3.Location = new System.Drawing.Point(10, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "CO2";
            // 
            // cbSource5
            // 
            this.cbSource5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource5.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbSource5.FormattingEnabled = true;
            this.cbSource5.Location = new System.Drawing.Point(132, 3);
            this.cbSource5.Name = "cbSource5";
            this.cbSource5.Size = new System.Drawing.Size(180, 23);
            this.cbSource5.TabIndex = 2;
            this.cbSource5.Tag = "5";
            this.cbSource5.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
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
            // pnlVoltage
            // 
            this.pnlVoltage.Controls.Add(this.grp1);
            this.pnlVoltage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoltage.Location = new System.Drawing.Point(0, 405);
            this.pnlVoltage.Name = "pnlVoltage";
            this.pnlVoltage.Size = new System.Drawing.Size(758, 60);
            this.pnlVoltage.TabIndex = 10;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.chkbUniversalPasswordEnable);
            this.grp1.Controls.Add(this.chkbPasswordEnable);
            this.grp1.Controls.Add(this.pbPassword);
            this.grp1.Controls.Add(this.tbPassword);
            this.grp1.Controls.Add(this.lbM);
            this.grp1.Controls.Add(this.txtInterval);
            this.grp1.Controls.Add(this.lbInterval);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp1.Font = new System.Drawing.Font("Calibri", 10F);
            this.grp1.Location = new System.Drawing.Point(0, 0);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(758, 45);
            this.grp1.TabIndex = 76;
            this.grp1.TabStop = false;
            this.grp1.Text = "Password";
            // 
            // chkbUniversalPasswordEnable
            // 
            this.chkbUniversalPasswordEnable.AutoSize = true;
            this.chkbUniversalPasswordEnable.Location = new System.Drawing.Point(203, 16);
            this.chkbUniversalPasswordEnable.Name = "chkbUniversalPasswordEnable";
            this.chkbUniversalPasswordEnable.Size = new System.Drawing.Size(135, 21);
            this.chkbUniversalPasswordEnable.TabIndex = 116;
            this.chkbUniversalPasswordEnable.Text = "Universal Password";
            this.chkbUniversalPasswordEnable.UseVisualStyleBackColor = true;
            this.chkbUniversalPasswordEnable.CheckedChanged += new System.EventHandler(this.chkbUniversalPasswordEnable_CheckedChanged);
            // 
            // chkbPasswordEnable
            // 
            this.chkbPasswordEnable.AutoSize = true;
            this.chkbPasswordEnable.Location = new System.Drawing.Point(6, 18);
            this.chkbPasswordEnable.Name = "chkbPasswordEnable";
            this.chkbPasswordEnable.Size = new System.Drawing.Size(84, 21);
            this.chkbPasswordEnable.TabIndex = 115;
            this.chkbPasswordEnable.Text = "Password:";
            this.chkbPasswordEnable.UseVisualStyleBackColor = true;
            this.chkbPasswordEnable.CheckedChanged += new System.EventHandler(this.chkbPasswordEnable_CheckedChanged);
            // 
            // pbPassword
            // 
            this.pbPassword.Location = new System.Drawing.Point(172, 17);
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.Size = new System.Drawing.Size(23, 20);
            this.pbPassword.TabIndex = 113;
            this.pbPassword.TabStop = false;
            this.pbPassword.Click += new System.EventHandler(this.pbPassword_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(94, 15);
            this.tbPassword.MaxLength = 4;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(72, 24);
            this.tbPassword.TabIndex = 112;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
            this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(270, 49);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(28, 17);
            this.lbM.TabIndex = 12;
            this.lbM.Text = "(M)";
            this.lbM.Visible = false;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(165, 46);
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
            this.lbInterval.Location = new System.Drawing.Point(8, 49);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(56, 17);
            this.lbInterval.TabIndex = 6;
            this.lbInterval.Text = "Interval:";
            this.lbInterval.Visible = false;
            // 
            // P333
            // 
            this.P333.Controls.Add(this.pnlDate);
            this.P333.Dock = System.Windows.Forms.DockStyle.Top;
            this.P333.Location = new System.Drawing.Point(0, 304);
            this.P333.Name = "P333";
            this.P333.Size = new System.Drawing.Size(758, 101);
            this.P333.TabIndex = 13;
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.grpDate);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDate.Location = new System.Drawing.Point(0, 0);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(758, 101);
            this.pnlDate.TabIndex = 3;
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.plTimeDateDisplay);
            this.grpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDate.Location = new System.Drawing.Point(0, 0);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new System.Drawing.Size(758, 101);
            this.grpDate.TabIndex = 0;
            this.grpDate.TabStop = false;
            this.grpDate.Text = "Date and time display";
            // 
            // plTimeDateDisplay
            // 
            this.plTimeDateDisplay.Controls.Add(this.cbDateDisplayMode);
            this.plTimeDateDisplay.Controls.Add(this.label2);
            this.plTimeDateDisplay.Controls.Add(this.cbTimeDisplayMode);
            this.plTimeDateDisplay.Controls.Add(this.lbFormat);
            this.plTimeDateDisplay.Dock = System.Windows.Forms.DockStyle.Left;
            this.plTimeDateDisplay.Location = new System.Drawing.Point(3, 20);
            this.plTimeDateDisplay.Name = "plTimeDateDisplay";
            this.plTimeDateDisplay.Size = new System.Drawing.Size(330, 78);
            this.plTimeDateDisplay.TabIndex = 2;
            this.plTimeDateDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.plTimeDateDisplay_Paint);
            // 
            // cbDateDisplayMode
            // 
            this.cbDateDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateDisplayMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbDateDisplayMode.FormattingEnabled = true;
            this.cbDateDisplayMode.Location = new System.Drawing.Point(182, 32);
            this.cbDateDisplayMode.Name = "cbDateDisplayMode";
            this.cbDateDisplayMode.Size = new System.Drawing.Size(125, 23);
            this.cbDateDisplayMode.TabIndex = 10;
            this.cbDateDisplayMode.Tag = "5";
            this.cbDateDisplayMode.SelectedIndexChanged += new System.EventHandler(this.cbDateDisplayMode_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 10F);
            this.label2.Location = new System.Drawing.Point(176, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Date Display Mode:";
            // 
            // cbTimeDisplayMode
            // 
            this.cbTimeDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeDisplayMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTimeDisplayMode.FormattingEnabled = true;
            this.cbTimeDisplayMode.Location = new System.Drawing.Point(13, 32);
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
            this.lbFormat.Location = new System.Drawing.Point(7, 12);
            this.lbFormat.Name = "lbFormat";
            this.lbFormat.Size = new System.Drawing.Size(119, 17);
            this.lbFormat.TabIndex = 7;
            this.lbFormat.Text = "Time Display Mode:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "密码不可见.png");
            this.imageList1.Images.SetKeyName(1, "密码可见.png");
            // 
            // grpShortCut
            // 
            this.grpShortCut.Controls.Add(this.pnlShortcut2);
            this.grpShortCut.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpShortCut.Location = new System.Drawing.Point(0, 0);
            this.grpShortCut.Name = "grpShortCut";
            this.grpShortCut.Size = new System.Drawing.Size(758, 56);
            this.grpShortCut.TabIndex = 2;
            this.grpShortCut.TabStop = false;
            this.grpShortCut.Text = "Shortcut settings";
            this.grpShortCut.Visible = false;
            // 
            // pnlShortcut2
            // 
            this.pnlShortcut2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlShortcut2.Location = new System.Drawing.Point(3, 20);
            this.pnlShortcut2.Name = "pnlShortcut2";
            this.pnlShortcut2.Size = new System.Drawing.Size(752, 30);
            this.pnlShortcut2.TabIndex = 1;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.grpShortCut);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 123);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(758, 56);
            this.P3.TabIndex = 2;
            // 
            // UserSpkBasicControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlVoltage);
            this.Controls.Add(this.P333);
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MinimumSize = new System.Drawing.Size(750, 450);
            this.Name = "UserSpkBasicControl";
            this.Size = new System.Drawing.Size(758, 515);
            this.Load += new System.EventHandler(this.UserBasicControl_Load);
            this.P1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlTemperatureAccuracy.ResumeLayout(false);
            this.pnlTemperatureAccuracy.PerformLayout();
            this.pnlSleeplight.ResumeLayout(false);
            this.pnlSleeplight.PerformLayout();
            this.pnlStanbyTime.ResumeLayout(false);
            this.pnlStanbyTime.PerformLayout();
            this.grpBasic.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.pnlLanguage.ResumeLayout(false);
            this.pnlLanguage.PerformLayout();
            this.P11.ResumeLayout(false);
            this.PnlSensor.ResumeLayout(false);
            this.PnlSensor.PerformLayout();
            this.pnlBackLight.ResumeLayout(false);
            this.pnlBackLight.PerformLayout();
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
            this.pnlVoltage.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            this.P333.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.grpDate.ResumeLayout(false);
            this.plTimeDateDisplay.ResumeLayout(false);
            this.plTimeDateDisplay.PerformLayout();
            this.grpShortCut.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbBackLight;
        private System.Windows.Forms.HScrollBar sbBackLight;
        private System.Windows.Forms.Label lbv1;
        private System.Windows.Forms.Panel pnlLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lbLanguage;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel pnlEnviroment;
        private System.Windows.Forms.Panel pnlVoltage;
        private System.Windows.Forms.Panel pnlBackLight;
        private System.Windows.Forms.Panel P11;
        private System.Windows.Forms.Panel PnlSensor;
        private System.Windows.Forms.CheckBox chbbSensitivity;
        private System.Windows.Forms.HScrollBar sbSensitivity;
        private System.Windows.Forms.Label lbSensitivityValue;
        private System.Windows.Forms.GroupBox grpBasic;
        private System.Windows.Forms.Panel P12;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlEnviroment3;
        private System.Windows.Forms.Panel pnlEnviro5;
        private System.Windows.Forms.Label lbDispalyaSource1;
        private System.Windows.Forms.ComboBox cbSource1;
        private System.Windows.Forms.Panel pnlEnviro4;
        private System.Windows.Forms.ComboBox cbSource4;
        private System.Windows.Forms.Label lbDispalyaSource4;
        private System.Windows.Forms.Panel pnlEnviroment2;
        private System.Windows.Forms.Panel pnlEnviro3;
        private System.Windows.Forms.ComboBox cbSource3;
        private System.Windows.Forms.Label lbDispalyaSource3;
        private System.Windows.Forms.Panel pnlEnviro6;
        private System.Windows.Forms.ComboBox cbSource6;
        private System.Windows.Forms.Label lbDispalyaSource6;
        private System.Windows.Forms.Panel pnlEnviroment1;
        private System.Windows.Forms.Panel pnlEnviro2;
        private System.Windows.Forms.Label lbDispalyaSource2;
        private System.Windows.Forms.ComboBox cbSource2;
        private System.Windows.Forms.Panel pnlEnviro1;
        private System.Windows.Forms.Label lbDispalyaSource5;
        private System.Windows.Forms.ComboBox cbSource5;
        private System.Windows.Forms.Panel P333;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.GroupBox grpDate;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColorDialog PanelColorDialog;
        private System.Windows.Forms.Panel plTimeDateDisplay;
        private System.Windows.Forms.ComboBox cbTimeDisplayMode;
        private System.Windows.Forms.Label lbFormat;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlSleeplight;
        private System.Windows.Forms.Label lbSleepLightValue;
        private System.Windows.Forms.Label lbSleepLight;
        private System.Windows.Forms.ComboBox cbSleepLight;
        private System.Windows.Forms.Panel pnlStanbyTime;
        private System.Windows.Forms.ComboBox cbStandby;
        private System.Windows.Forms.TextBox txtStandby;
        private System.Windows.Forms.Label lbStandby;
        private System.Windows.Forms.Panel pnlTemperatureAccuracy;
        private System.Windows.Forms.ComboBox cbTemperatureAccuracy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.CheckBox chkbPasswordEnable;
        private System.Windows.Forms.PictureBox pbPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lbM;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lbInterval;
        private System.Windows.Forms.GroupBox grpShortCut;
        private System.Windows.Forms.Panel pnlShortcut2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.CheckBox chkbUniversalPasswordEnable;
        private System.Windows.Forms.ComboBox cbDateDisplayMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        System.Windows.Forms.TextBox txtR = new System.Windows.Forms.TextBox();
        System.Windows.Forms.TextBox txtG = new System.Windows.Forms.TextBox();
        System.Windows.Forms.TextBox txtB = new System.Windows.Forms.TextBox();
        System.Windows.Forms.Panel pnlBacklightPanel = new System.Windows.Forms.Panel();

        #region com
        /// <summary>
        /// 基本信息改变时触发
        /// </summary>
        /// <param name="e"></param>
        public delegate void BasicCommonValueChanged(object sender, CommonBasicInfo e);

        public delegate void SensorvalueChanged(object sender, CommonSensor e);
        #endregion
    }
}
