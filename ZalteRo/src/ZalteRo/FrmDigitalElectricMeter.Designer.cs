using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AutoMapper;
using RENVETO_Buspro_Setup_RenvetoComm;
using ValdaRix;
using ValdaRix.Entity;
using ValdaRix.Enum;
using ValdaRix.Enum.IntEnum;
using Action = ValdaRix.Entity.Action;
using Color = System.Drawing.Color;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewRow = System.Windows.Forms.DataGridViewRow;

namespace ZalteRo
{
    public partial class FrmDigitalElectricMeter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(FrmDigitalElectricMeter));
            var chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            var legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            var series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel2 = new Panel();
            this.panel5 = new Panel();
            this.tabDigitalElectricMeter = new TabControl();
            this.cmNew = new ContextMenuStrip(this.components);
            this.tmRead = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tabBasic = new TabPage();
            this.panel8 = new Panel();
            this.panel1 = new Panel();
            this.panel26 = new Panel();
            this.groupBox1 = new GroupBox();
            this.btnSaveSysTime = new Button();
            this.btnReadSysTime = new Button();
            this.DatePicker = new DateTimePicker();
            this.lbTimeHint = new Label();
            this.lbWeek = new Label();
            this.numTime3 = new NumericUpDown();
            this.lbTime2 = new Label();
            this.numTime2 = new NumericUpDown();
            this.lbTime1 = new Label();
            this.numTime1 = new NumericUpDown();
            this.btnPC = new Button();
            this.chbTime = new CheckBox();
            this.lbTime = new Label();
            this.lbDate = new Label();
            this.grpNet = new GroupBox();
            this.pnlNet = new Panel();
            this.tabState = new TabPage();
            this.panel6 = new Panel();
            this.groupBox2 = new GroupBox();
            this.panel3 = new Panel();
            this.lblMaximumElectricalValue = new Label();
            this.lblPowerFrequency = new Label();
            this.label45 = new Label();
            this.label44 = new Label();
            this.lblWqc = new Label();
            this.lblWqb = new Label();
            this.lblWqa = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.lblWpc = new Label();
            this.lblWpb = new Label();
            this.lblWpa = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.lblcosΦc = new Label();
            this.lblcosΦb = new Label();
            this.lblcosΦa = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.lblSc = new Label();
            this.lblSb = new Label();
            this.lblSa = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.lblQc = new Label();
            this.lblQb = new Label();
            this.lblQa = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.lblPc = new Label();
            this.lblPb = new Label();
            this.lblPa = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.lblAc = new Label();
            this.lblAb = new Label();
            this.lblAa = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.lblVc = new Label();
            this.lblVb = new Label();
            this.lblVa = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label8 = new Label();
            this.groupBox6 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.panel14 = new Panel();
            this.button6 = new Button();
            this.btnSaveMaximumElectricalValue = new Button();
            this.tbMaximumElectricalValue = new TextBox();
            this.label7 = new Label();
            this.textBox2 = new TextBox();
            this.groupBox4 = new GroupBox();
            this.panel12 = new Panel();
            this.btnClearElectricityColumn3 = new Button();
            this.btnClearElectricityColumn2 = new Button();
            this.btnClearElectricityColumn1 = new Button();
            this.label6 = new Label();
            this.groupBox3 = new GroupBox();
            this.panel11 = new Panel();
            this.btnDetectionIntervalSettings = new Button();
            this.tbDetectionIntervalSettings = new TextBox();
            this.label5 = new Label();
            this.tabStatistical = new TabPage();
            this.panel15 = new Panel();
            this.chartElectricity = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblAllElectricityUsed = new Label();
            this.panel7 = new Panel();
            this.label9 = new Label();
            this.dateTimePicker3 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.btnRead = new Button();
            this.nudEndMinute = new NumericUpDown();
            this.comboBox1 = new ComboBox();
            this.nudEndHour = new NumericUpDown();
            this.label10 = new Label();
            this.lblEnd = new Label();
            this.label11 = new Label();
            this.nudStartMinute = new NumericUpDown();
            this.nudStartHour = new NumericUpDown();
            this.lblStart = new Label();
            this.groupBox7 = new GroupBox();
            this.panel19 = new Panel();
            this.rbMonth = new RadioButton();
            this.rbWeek = new RadioButton();
            this.rbDay = new RadioButton();
            this.rbHour = new RadioButton();
            this.rbMinute = new RadioButton();
            this.tabAdjustment = new TabPage();
            this.P2 = new Panel();
            this.grpAdjustPower = new GroupBox();
            this.P8 = new Panel();
            this.panel10 = new Panel();
            this.panel13 = new Panel();
            this.lbAdjustPowerResult2 = new Label();
            this.btnAdjustPowerH2 = new Button();
            this.numAdjustPowerH3 = new NumericUpDown();
            this.lbAdjustPower18 = new Label();
            this.lbAdjustPower17 = new Label();
            this.numAdjustPowerH2 = new NumericUpDown();
            this.lbAdjustPower15 = new Label();
            this.lbAdjustPower16 = new Label();
            this.numAdjustPowerH1 = new NumericUpDown();
            this.btnAdjustPowerH1 = new Button();
            this.btnHighInitialization = new Button();
            this.lbAdjustPower14 = new Label();
            this.panel29 = new Panel();
            this.lbAdjustPower11 = new Label();
            this.P7 = new Panel();
            this.P12 = new Panel();
            this.btnLowInitialization = new Button();
            this.txtAdjustPower1 = new TextBox();
            this.panel9 = new Panel();
            this.lbAdjustPowerResult1 = new Label();
            this.btnAdjustPowerL3 = new Button();
            this.numAdjustPowerL3 = new NumericUpDown();
            this.lbAdjustPower10 = new Label();
            this.lbAdjustPower9 = new Label();
            this.numAdjustPowerL2 = new NumericUpDown();
            this.lbAdjustPower7 = new Label();
            this.lbAdjustPower8 = new Label();
            this.numAdjustPowerL1 = new NumericUpDown();
            this.btnAdjustPowerL1 = new Button();
            this.btnAdjustPowerL2 = new Button();
            this.lbAdjustPower6 = new Label();
            this.lbAdjustPower5 = new Label();
            this.P10 = new Panel();
            this.cbAdjustPower = new ComboBox();
            this.lbAdjustPower2 = new Label();
            this.P9 = new Panel();
            this.lbAdjustPower1 = new Label();
            this.P1 = new Panel();
            this.P4 = new Panel();
            this.grpAdjustCurrent = new GroupBox();
            this.txtAdjustCurrent = new TextBox();
            this.P6 = new Panel();
            this.lbCurrentCurrent = new Label();
            this.lbCurrentPhaseC = new Label();
            this.lbAdjustCurrent9 = new Label();
            this.lbAdjustCurrent8 = new Label();
            this.lbAdjustCurrent7 = new Label();
            this.btnManuallyAdjustCurrent = new Button();
            this.numAdjustCurrent3 = new NumericUpDown();
            this.lbAdjustCurrent6 = new Label();
            this.numAdjustCurrent2 = new NumericUpDown();
            this.lbAdjustCurrent5 = new Label();
            this.numAdjustCurrent1 = new NumericUpDown();
            this.lbAdjustCurrent4 = new Label();
            this.btnReadCurrent = new Button();
            this.lbAdjustCurrent3 = new Label();
            this.btnAdjustCurrent = new Button();
            this.lbAdjustCurrent2 = new Label();
            this.cbAdjustCurrent = new ComboBox();
            this.lbAdjustCurrent1 = new Label();
            this.P3 = new Panel();
            this.grpAdjustVoltage = new GroupBox();
            this.P5 = new Panel();
            this.lbCurrentVoltage = new Label();
            this.lbCurrentPhaseV = new Label();
            this.lbAdjustVoltage9 = new Label();
            this.lbAdjustVoltage8 = new Label();
            this.lbAdjustVoltage7 = new Label();
            this.txtAdjustVoltage = new TextBox();
            this.btnManuallyAdjustVoltage = new Button();
            this.numAdjustVoltage3 = new NumericUpDown();
            this.lbAdjustVoltage6 = new Label();
            this.numAdjustVoltage2 = new NumericUpDown();
            this.lbAdjustVoltage5 = new Label();
            this.numAdjustVoltage1 = new NumericUpDown();
            this.lbAdjustVoltage4 = new Label();
            this.btnReadVoltage = new Button();
            this.lbAdjustVoltage3 = new Label();
            this.btnAdjustVoltage = new Button();
            this.lbAdjustVoltage2 = new Label();
            this.cbAdjustVoltage = new ComboBox();
            this.lbAdjustVoltage1 = new Label();
            this.tabCommunicationSettings = new TabPage();
            this.panel16 = new Panel();
            this.splitter2 = new Splitter();
            this.panel17 = new Panel();
            this.panel18 = new Panel();
            this.tabLogic = new TabPage();
            this.groupBox11 = new GroupBox();
            this.label63 = new Label();
            this.label62 = new Label();
            this.btnTure = new Button();
            this.btnFalse = new Button();
            this.nudDelaySecond1 = new NumericUpDown();
            this.nudDelayMinute1 = new NumericUpDown();
            this.nudDelayHour1 = new NumericUpDown();
            this.label54 = new Label();
            this.label55 = new Label();
            this.nudDelaySecond = new NumericUpDown();
            this.nudDelayMinute = new NumericUpDown();
            this.nudDelayHour = new NumericUpDown();
            this.label51 = new Label();
            this.label50 = new Label();
            this.groupBox9 = new GroupBox();
            this.panel38 = new Panel();
            this.rbOr = new RadioButton();
            this.rbAnd = new RadioButton();
            this.label52 = new Label();
            this.label53 = new Label();
            this.grbLogicNum = new GroupBox();
            this.panel21 = new Panel();
            this.panel22 = new Panel();
            this.panel27 = new Panel();
            this.chkbGeneralSwitch = new CheckBox();
            this.cbConditions = new ComboBox();
            this.label56 = new Label();
            this.label57 = new Label();
            this.tbGeneralSwitch = new TextBox();
            this.panel24 = new Panel();
            this.chkb6 = new CheckBox();
            this.chkb255 = new CheckBox();
            this.chkb5 = new CheckBox();
            this.chkb0 = new CheckBox();
            this.chkb4 = new CheckBox();
            this.chkb1 = new CheckBox();
            this.chkb3 = new CheckBox();
            this.chkb2 = new CheckBox();
            this.panel23 = new Panel();
            this.tbCChannel = new TextBox();
            this.label46 = new Label();
            this.label49 = new Label();
            this.chkbC = new CheckBox();
            this.label48 = new Label();
            this.tbBChannel = new TextBox();
            this.cbStart = new ComboBox();
            this.label47 = new Label();
            this.nudStartHourLogicFunction = new NumericUpDown();
            this.tbAChannel = new TextBox();
            this.nudStartMinuteLogicFunction = new NumericUpDown();
            this.cbEnd = new ComboBox();
            this.chkbB = new CheckBox();
            this.nudEndHourLogicFunction = new NumericUpDown();
            this.chkbA = new CheckBox();
            this.nudEndMinuteLogicFunction = new NumericUpDown();
            this.label41 = new Label();
            this.panel34 = new Panel();
            this.rb9 = new RadioButton();
            this.rb7 = new RadioButton();
            this.rb8 = new RadioButton();
            this.rb6 = new RadioButton();
            this.rb2 = new RadioButton();
            this.rb4 = new RadioButton();
            this.rb5 = new RadioButton();
            this.rb1 = new RadioButton();
            this.rb3 = new RadioButton();
            this.rb0 = new RadioButton();
            this.pnlLoadImbalance = new Panel();
            this.txtLoad = new TextBox();
            this.label36 = new Label();
            this.cbLoad = new ComboBox();
            this.label40 = new Label();
            this.chbLoad = new CheckBox();
            this.label39 = new Label();
            this.panel32 = new Panel();
            this.label34 = new Label();
            this.label35 = new Label();
            this.txtCC4 = new TextBox();
            this.label60 = new Label();
            this.txtCC3 = new TextBox();
            this.txtCC2 = new TextBox();
            this.label61 = new Label();
            this.txtCC1 = new TextBox();
            this.chkbCA = new CheckBox();
            this.panel31 = new Panel();
            this.label30 = new Label();
            this.label31 = new Label();
            this.txtBC4 = new TextBox();
            this.label58 = new Label();
            this.txtBC3 = new TextBox();
            this.txtBC2 = new TextBox();
            this.label59 = new Label();
            this.txtBC1 = new TextBox();
            this.chkbBA = new CheckBox();
            this.panel30 = new Panel();
            this.label26 = new Label();
            this.label29 = new Label();
            this.txtAC4 = new TextBox();
            this.label15 = new Label();
            this.txtAC3 = new TextBox();
            this.txtAC2 = new TextBox();
            this.label14 = new Label();
            this.txtAC1 = new TextBox();
            this.chkbAA = new CheckBox();
            this.pnlV3 = new Panel();
            this.label24 = new Label();
            this.label25 = new Label();
            this.chkbCV = new CheckBox();
            this.tbVstart3 = new TextBox();
            this.tbVend3 = new TextBox();
            this.pnlV2 = new Panel();
            this.label20 = new Label();
            this.label21 = new Label();
            this.chkbBV = new CheckBox();
            this.tbVstart2 = new TextBox();
            this.tbVend2 = new TextBox();
            this.pnlV1 = new Panel();
            this.chkbAV = new CheckBox();
            this.tbVstart1 = new TextBox();
            this.label16 = new Label();
            this.tbVend1 = new TextBox();
            this.label19 = new Label();
            this.groupBox8 = new GroupBox();
            this.panel20 = new Panel();
            this.dgvLogic = new DataGridView();
            this.panel4 = new Panel();
            this.btnRefPage3 = new Button();
            this.btnSaveAndClose3 = new Button();
            this.btnSavePage3 = new Button();
            this.img1 = new ImageList(this.components);
            this.statusStrip1 = new StatusStrip();
            this.tsl1 = new ToolStripStatusLabel();
            this.tsl2 = new ToolStripStatusLabel();
            this.tsl3 = new ToolStripStatusLabel();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabDigitalElectricMeter.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel26.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.numTime3).BeginInit();
            ((ISupportInitialize) this.numTime2).BeginInit();
            ((ISupportInitialize) this.numTime1).BeginInit();
            this.grpNet.SuspendLayout();
            this.tabState.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabStatistical.SuspendLayout();
            this.panel15.SuspendLayout();
            ((ISupportInitialize) this.chartElectricity).BeginInit();
            this.panel7.SuspendLayout();
            ((ISupportInitialize) this.nudEndMinute).BeginInit();
            ((ISupportInitialize) this.nudEndHour).BeginInit();
            ((ISupportInitialize) this.nudStartMinute).BeginInit();
            ((ISupportInitialize) this.nudStartHour).BeginInit();
            this.groupBox7.SuspendLayout();
            this.panel19.SuspendLayout();
            this.tabAdjustment.SuspendLayout();
            this.P2.SuspendLayout();
            this.grpAdjustPower.SuspendLayout();
            this.P8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel13.SuspendLayout();
            ((ISupportInitialize) this.numAdjustPowerH3).BeginInit();
            ((ISupportInitialize) this.numAdjustPowerH2).BeginInit();
            ((ISupportInitialize) this.numAdjustPowerH1).BeginInit();
            this.panel29.SuspendLayout();
            this.P7.SuspendLayout();
            this.P12.SuspendLayout();
            this.panel9.SuspendLayout();
            ((ISupportInitialize) this.numAdjustPowerL3).BeginInit();
            ((ISupportInitialize) this.numAdjustPowerL2).BeginInit();
            ((ISupportInitialize) this.numAdjustPowerL1).BeginInit();
            this.P10.SuspendLayout();
            this.P9.SuspendLayout();
            this.P1.SuspendLayout();
            this.P4.SuspendLayout();
            this.grpAdjustCurrent.SuspendLayout();
            this.P6.SuspendLayout();
            ((ISupportInitialize) this.numAdjustCurrent3).BeginInit();
            ((ISupportInitialize) this.numAdjustCurrent2).BeginInit();
            ((ISupportInitialize) this.numAdjustCurrent1).BeginInit();
            this.P3.SuspendLayout();
            this.grpAdjustVoltage.SuspendLayout();
            this.P5.SuspendLayout();
            ((ISupportInitialize) this.numAdjustVoltage3).BeginInit();
            ((ISupportInitialize) this.numAdjustVoltage2).BeginInit();
            ((ISupportInitialize) this.numAdjustVoltage1).BeginInit();
            this.tabCommunicationSettings.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tabLogic.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((ISupportInitialize) this.nudDelaySecond1).BeginInit();
            ((ISupportInitialize) this.nudDelayMinute1).BeginInit();
            ((ISupportInitialize) this.nudDelayHour1).BeginInit();
            ((ISupportInitialize) this.nudDelaySecond).BeginInit();
            ((ISupportInitialize) this.nudDelayMinute).BeginInit();
            ((ISupportInitialize) this.nudDelayHour).BeginInit();
            this.groupBox9.SuspendLayout();
            this.panel38.SuspendLayout();
            this.grbLogicNum.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel23.SuspendLayout();
            ((ISupportInitialize) this.nudStartHourLogicFunction).BeginInit();
            ((ISupportInitialize) this.nudStartMinuteLogicFunction).BeginInit();
            ((ISupportInitialize) this.nudEndHourLogicFunction).BeginInit();
            ((ISupportInitialize) this.nudEndMinuteLogicFunction).BeginInit();
            this.panel34.SuspendLayout();
            this.pnlLoadImbalance.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel30.SuspendLayout();
            this.pnlV3.SuspendLayout();
            this.pnlV2.SuspendLayout();
            this.pnlV1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel20.SuspendLayout();
            ((ISupportInitialize) this.dgvLogic).BeginInit();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1036, 646);
            this.panel2.TabIndex = 86;
            // panel5
            this.panel5.Controls.Add(this.tabDigitalElectricMeter);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1036, 603);
            this.panel5.TabIndex = 77;
            // tabDigitalElectricMeter
            this.tabDigitalElectricMeter.ContextMenuStrip = this.cmNew;
            this.tabDigitalElectricMeter.Controls.Add(this.tabBasic);
            this.tabDigitalElectricMeter.Controls.Add(this.tabState);
            this.tabDigitalElectricMeter.Controls.Add(this.tabStatistical);
            this.tabDigitalElectricMeter.Controls.Add(this.tabAdjustment);
            this.tabDigitalElectricMeter.Controls.Add(this.tabCommunicationSettings);
            this.tabDigitalElectricMeter.Controls.Add(this.tabLogic);
            this.tabDigitalElectricMeter.Dock = DockStyle.Fill;
            this.tabDigitalElectricMeter.Location = new Point(0, 0);
            this.tabDigitalElectricMeter.Name = "tabDigitalElectricMeter";
            this.tabDigitalElectricMeter.SelectedIndex = 0;
            this.tabDigitalElectricMeter.Size = new Size(1036, 603);
            this.tabDigitalElectricMeter.TabIndex = 75;
            this.tabDigitalElectricMeter.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            // cmNew
            this.cmNew.Font = new Font("Arial", 8.25F);
            this.cmNew.ImageScalingSize = new Size(20, 20);
            this.cmNew.Items.AddRange(new ToolStripItem[] {this.tmRead, this.toolStripSeparator9});
            this.cmNew.Name = "cmNew";
            this.cmNew.Size = new Size(418, 34);
            // tmRead
            this.tmRead.Font = new Font("Calibri", 12F);
            this.tmRead.Name = "tmRead";
            this.tmRead.Size = new Size(417, 24);
            this.tmRead.Tag = "0";
            this.tmRead.Text = "Refresh(Clear memory data and reread from device )";
            this.tmRead.Click += new EventHandler(this.tmRead_Click);
            // toolStripSeparator9
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(414, 6);
            // tabBasic
            this.tabBasic.BackColor = Color.White;
            this.tabBasic.Controls.Add(this.panel8);
            this.tabBasic.Location = new Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new Padding(3);
            this.tabBasic.Size = new Size(1028, 575);
            this.tabBasic.TabIndex = 2;
            this.tabBasic.Text = "Basic information";
            // panel8
            this.panel8.Controls.Add(this.panel1);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(1022, 569);
            this.panel8.TabIndex = 11;
            // panel1
            this.panel1.Controls.Add(this.panel26);
            this.panel1.Controls.Add(this.grpNet);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1022, 569);
            this.panel1.TabIndex = 2;
            // panel26
            this.panel26.Controls.Add(this.groupBox1);
            this.panel26.Dock = DockStyle.Fill;
            this.panel26.Location = new Point(318, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new Size(704, 569);
            this.panel26.TabIndex = 64;
            // groupBox1
            this.groupBox1.Controls.Add(this.btnSaveSysTime);
            this.groupBox1.Controls.Add(this.btnReadSysTime);
            this.groupBox1.Controls.Add(this.DatePicker);
            this.groupBox1.Controls.Add(this.lbTimeHint);
            this.groupBox1.Controls.Add(this.lbWeek);
            this.groupBox1.Controls.Add(this.numTime3);
            this.groupBox1.Controls.Add(this.lbTime2);
            this.groupBox1.Controls.Add(this.numTime2);
            this.groupBox1.Controls.Add(this.lbTime1);
            this.groupBox1.Controls.Add(this.numTime1);
            this.groupBox1.Controls.Add(this.btnPC);
            this.groupBox1.Controls.Add(this.chbTime);
            this.groupBox1.Controls.Add(this.lbTime);
            this.groupBox1.Controls.Add(this.lbDate);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(704, 153);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date setting for timer";
            // btnSaveSysTime
            this.btnSaveSysTime.Font = new Font("Calibri", 10F);
            this.btnSaveSysTime.Image = (Image) resources.GetObject("btnSaveSysTime.Image");
            this.btnSaveSysTime.Location = new Point(288, 120);
            this.btnSaveSysTime.Margin = new Padding(4);
            this.btnSaveSysTime.Name = "btnSaveSysTime";
            this.btnSaveSysTime.Size = new Size(100, 27);
            this.btnSaveSysTime.TabIndex = 114;
            this.btnSaveSysTime.UseVisualStyleBackColor = true;
            this.btnSaveSysTime.Click += new EventHandler(this.btnSaveSysTime_Click);
            // btnReadSysTime
            this.btnReadSysTime.Font = new Font("Calibri", 10F);
            this.btnReadSysTime.Image = (Image) resources.GetObject("btnReadSysTime.Image");
            this.btnReadSysTime.Location = new Point(155, 120);
            this.btnReadSysTime.Margin = new Padding(4);
            this.btnReadSysTime.Name = "btnReadSysTime";
            this.btnReadSysTime.Size = new Size(100, 27);
            this.btnReadSysTime.TabIndex = 113;
            this.btnReadSysTime.UseVisualStyleBackColor = true;
            this.btnReadSysTime.Click += new EventHandler(this.btnReadSysTime_Click);
            // DatePicker
            this.DatePicker.CustomFormat = "";
            this.DatePicker.Location = new Point(94, 21);
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.Size = new Size(249, 24);
            this.DatePicker.TabIndex = 13;
            this.DatePicker.ValueChanged += new EventHandler(this.DatePicker_ValueChanged_1);
            // lbTimeHint
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Location = new Point(361, 58);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new Size(70, 17);
            this.lbTimeHint.TabIndex = 12;
            this.lbTimeHint.Text = "(hh:mm:ss)";
            // lbWeek
            this.lbWeek.AutoSize = true;
            this.lbWeek.ForeColor = Color.Blue;
            this.lbWeek.Location = new Point(361, 25);
            this.lbWeek.Name = "lbWeek";
            this.lbWeek.Size = new Size(15, 17);
            this.lbWeek.TabIndex = 11;
            this.lbWeek.Text = "0";
            // numTime3
            this.numTime3.Location = new Point(269, 52);
            this.numTime3.Maximum = 59;
            this.numTime3.Name = "numTime3";
            this.numTime3.Size = new Size(75, 24);
            this.numTime3.TabIndex = 10;
            this.numTime3.ValueChanged += new EventHandler(this.numTime1_ValueChanged);
            // lbTime2
            this.lbTime2.AutoSize = true;
            this.lbTime2.Location = new Point(256, 56);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new Size(12, 17);
            this.lbTime2.TabIndex = 9;
            this.lbTime2.Text = ":";
            // numTime2
            this.numTime2.Location = new Point(180, 52);
            this.numTime2.Maximum = 59;
            this.numTime2.Name = "numTime2";
            this.numTime2.Size = new Size(75, 24);
            this.numTime2.TabIndex = 8;
            this.numTime2.ValueChanged += new EventHandler(this.numTime1_ValueChanged);
            // lbTime1
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new Point(168, 56);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new Size(12, 17);
            this.lbTime1.TabIndex = 7;
            this.lbTime1.Text = ":";
            // numTime1
            this.numTime1.Location = new Point(94, 52);
            this.numTime1.Maximum = 23;
            this.numTime1.Name = "numTime1";
            this.numTime1.Size = new Size(75, 24);
            this.numTime1.TabIndex = 6;
            this.numTime1.ValueChanged += new EventHandler(this.numTime1_ValueChanged);
            // btnPC
            this.btnPC.Location = new Point(24, 120);
            this.btnPC.Name = "btnPC";
            this.btnPC.Size = new Size(100, 27);
            this.btnPC.TabIndex = 3;
            this.btnPC.Text = "PC Time";
            this.btnPC.UseVisualStyleBackColor = true;
            this.btnPC.Click += new EventHandler(this.btnPC_Click);
            // chbTime
            this.chbTime.AutoSize = true;
            this.chbTime.Location = new Point(24, 86);
            this.chbTime.Name = "chbTime";
            this.chbTime.Size = new Size(115, 21);
            this.chbTime.TabIndex = 2;
            this.chbTime.Text = "Broadcast Time";
            this.chbTime.UseVisualStyleBackColor = true;
            this.chbTime.CheckedChanged += new EventHandler(this.chbTime_CheckedChanged);
            // lbTime
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new Point(21, 58);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new Size(40, 17);
            this.lbTime.TabIndex = 1;
            this.lbTime.Text = "Time:";
            // lbDate
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new Point(21, 25);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new Size(40, 17);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "Date:";
            // grpNet
            this.grpNet.Controls.Add(this.pnlNet);
            this.grpNet.Dock = DockStyle.Left;
            this.grpNet.Location = new Point(0, 0);
            this.grpNet.Name = "grpNet";
            this.grpNet.Size = new Size(318, 569);
            this.grpNet.TabIndex = 63;
            this.grpNet.TabStop = false;
            this.grpNet.Text = "Network information";
            // pnlNet
            this.pnlNet.AutoScroll = true;
            this.pnlNet.Dock = DockStyle.Fill;
            this.pnlNet.Location = new Point(3, 20);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new Size(312, 546);
            this.pnlNet.TabIndex = 61;
            // tabState
            this.tabState.BackColor = Color.White;
            this.tabState.Controls.Add(this.panel6);
            this.tabState.Location = new Point(4, 24);
            this.tabState.Name = "tabState";
            this.tabState.Padding = new Padding(3);
            this.tabState.Size = new Size(1028, 575);
            this.tabState.TabIndex = 5;
            this.tabState.Text = "State information";
            // panel6
            this.panel6.Controls.Add(this.groupBox2);
            this.panel6.Controls.Add(this.groupBox6);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(1022, 569);
            this.panel6.TabIndex = 2;
            // groupBox2
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(678, 569);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "State information";
            // panel3
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.lblMaximumElectricalValue);
            this.panel3.Controls.Add(this.lblPowerFrequency);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.lblWqc);
            this.panel3.Controls.Add(this.lblWqb);
            this.panel3.Controls.Add(this.lblWqa);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.lblWpc);
            this.panel3.Controls.Add(this.lblWpb);
            this.panel3.Controls.Add(this.lblWpa);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.lblcosΦc);
            this.panel3.Controls.Add(this.lblcosΦb);
            this.panel3.Controls.Add(this.lblcosΦa);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.lblSc);
            this.panel3.Controls.Add(this.lblSb);
            this.panel3.Controls.Add(this.lblSa);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.lblQc);
            this.panel3.Controls.Add(this.lblQb);
            this.panel3.Controls.Add(this.lblQa);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.lblPc);
            this.panel3.Controls.Add(this.lblPb);
            this.panel3.Controls.Add(this.lblPa);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.lblAc);
            this.panel3.Controls.Add(this.lblAb);
            this.panel3.Controls.Add(this.lblAa);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.lblVc);
            this.panel3.Controls.Add(this.lblVb);
            this.panel3.Controls.Add(this.lblVa);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(672, 546);
            this.panel3.TabIndex = 61;
            // lblMaximumElectricalValue
            this.lblMaximumElectricalValue.Anchor = AnchorStyles.None;
            this.lblMaximumElectricalValue.AutoSize = true;
            this.lblMaximumElectricalValue.ForeColor = Color.Red;
            this.lblMaximumElectricalValue.Location = new Point(218, 432);
            this.lblMaximumElectricalValue.Name = "lblMaximumElectricalValue";
            this.lblMaximumElectricalValue.Size = new Size(65, 17);
            this.lblMaximumElectricalValue.TabIndex = 46;
            this.lblMaximumElectricalValue.Text = "1,000,000";
            // lblPowerFrequency
            this.lblPowerFrequency.Anchor = AnchorStyles.None;
            this.lblPowerFrequency.AutoSize = true;
            this.lblPowerFrequency.ForeColor = Color.Red;
            this.lblPowerFrequency.Location = new Point(218, 396);
            this.lblPowerFrequency.Name = "lblPowerFrequency";
            this.lblPowerFrequency.Size = new Size(24, 17);
            this.lblPowerFrequency.TabIndex = 45;
            this.lblPowerFrequency.Text = "AA";
            // label45
            this.label45.Anchor = AnchorStyles.None;
            this.label45.AutoSize = true;
            this.label45.ForeColor = Color.Green;
            this.label45.Location = new Point(20, 432);
            this.label45.Name = "label45";
            this.label45.Size = new Size(178, 17);
            this.label45.TabIndex = 44;
            this.label45.Text = "Max electricity degree(KW.H):";
            // label44
            this.label44.Anchor = AnchorStyles.None;
            this.label44.AutoSize = true;
            this.label44.ForeColor = Color.Green;
            this.label44.Location = new Point(19, 396);
            this.label44.Name = "label44";
            this.label44.Size = new Size(168, 17);
            this.label44.TabIndex = 43;
            this.label44.Text = "Power supply frequency(Hz):";
            // lblWqc
            this.lblWqc.Anchor = AnchorStyles.None;
            this.lblWqc.AutoSize = true;
            this.lblWqc.ForeColor = Color.Blue;
            this.lblWqc.Location = new Point(569, 325);
            this.lblWqc.Name = "lblWqc";
            this.lblWqc.Size = new Size(22, 17);
            this.lblWqc.TabIndex = 41;
            this.lblWqc.Text = "CC";
            // lblWqb
            this.lblWqb.Anchor = AnchorStyles.None;
            this.lblWqb.AutoSize = true;
            this.lblWqb.ForeColor = Color.Blue;
            this.lblWqb.Location = new Point(427, 325);
            this.lblWqb.Name = "lblWqb";
            this.lblWqb.Size = new Size(24, 17);
            this.lblWqb.TabIndex = 40;
            this.lblWqb.Text = "BB";
            // lblWqa
            this.lblWqa.Anchor = AnchorStyles.None;
            this.lblWqa.AutoSize = true;
            this.lblWqa.ForeColor = Color.Blue;
            this.lblWqa.Location = new Point(285, 325);
            this.lblWqa.Name = "lblWqa";
            this.lblWqa.Size = new Size(24, 17);
            this.lblWqa.TabIndex = 39;
            this.lblWqa.Text = "AA";
            // label37
            this.label37.Anchor = AnchorStyles.None;
            this.label37.AutoSize = true;
            this.label37.ForeColor = Color.Green;
            this.label37.Location = new Point(19, 325);
            this.label37.Name = "label37";
            this.label37.Size = new Size(198, 17);
            this.label37.TabIndex = 38;
            this.label37.Text = "Reactive electricity degree(KW.H)";
            // label38
            this.label38.Anchor = AnchorStyles.None;
            this.label38.ForeColor = Color.Purple;
            this.label38.Location = new Point(10, 337);
            this.label38.Name = "label38";
            this.label38.Size = new Size(646, 17);
            this.label38.TabIndex = 42;
            this.label38.Text = resources.GetString("label38.Text");
            // lblWpc
            this.lblWpc.Anchor = AnchorStyles.None;
            this.lblWpc.AutoSize = true;
            this.lblWpc.ForeColor = Color.Blue;
            this.lblWpc.Location = new Point(569, 293);
            this.lblWpc.Name = "lblWpc";
            this.lblWpc.Size = new Size(22, 17);
            this.lblWpc.TabIndex = 36;
            this.lblWpc.Text = "CC";
            // lblWpb
            this.lblWpb.Anchor = AnchorStyles.None;
            this.lblWpb.AutoSize = true;
            this.lblWpb.ForeColor = Color.Blue;
            this.lblWpb.Location = new Point(427, 293);
            this.lblWpb.Name = "lblWpb";
            this.lblWpb.Size = new Size(24, 17);
            this.lblWpb.TabIndex = 35;
            this.lblWpb.Text = "BB";
            // lblWpa
            this.lblWpa.Anchor = AnchorStyles.None;
            this.lblWpa.AutoSize = true;
            this.lblWpa.ForeColor = Color.Blue;
            this.lblWpa.Location = new Point(285, 293);
            this.lblWpa.Name = "lblWpa";
            this.lblWpa.Size = new Size(24, 17);
            this.lblWpa.TabIndex = 34;
            this.lblWpa.Text = "AA";
            // label42
            this.label42.Anchor = AnchorStyles.None;
            this.label42.AutoSize = true;
            this.label42.ForeColor = Color.Green;
            this.label42.Location = new Point(19, 293);
            this.label42.Name = "label42";
            this.label42.Size = new Size(184, 17);
            this.label42.TabIndex = 33;
            this.label42.Text = "Active electricity degree(KW.H)";
            // label43
            this.label43.Anchor = AnchorStyles.None;
            this.label43.ForeColor = Color.Purple;
            this.label43.Location = new Point(10, 305);
            this.label43.Name = "label43";
            this.label43.Size = new Size(646, 17);
            this.label43.TabIndex = 37;
            this.label43.Text = resources.GetString("label43.Text");
            // lblcosΦc
            this.lblcosΦc.Anchor = AnchorStyles.None;
            this.lblcosΦc.AutoSize = true;
            this.lblcosΦc.ForeColor = Color.Blue;
            this.lblcosΦc.Location = new Point(569, 261);
            this.lblcosΦc.Name = "lblcosΦc";
            this.lblcosΦc.Size = new Size(22, 17);
            this.lblcosΦc.TabIndex = 31;
            this.lblcosΦc.Text = "CC";
            // lblcosΦb
            this.lblcosΦb.Anchor = AnchorStyles.None;
            this.lblcosΦb.AutoSize = true;
            this.lblcosΦb.ForeColor = Color.Blue;
            this.lblcosΦb.Location = new Point(427, 261);
            this.lblcosΦb.Name = "lblcosΦb";
            this.lblcosΦb.Size = new Size(24, 17);
            this.lblcosΦb.TabIndex = 30;
            this.lblcosΦb.Text = "BB";
            // lblcosΦa
            this.lblcosΦa.Anchor = AnchorStyles.None;
            this.lblcosΦa.AutoSize = true;
            this.lblcosΦa.ForeColor = Color.Blue;
            this.lblcosΦa.Location = new Point(285, 261);
            this.lblcosΦa.Name = "lblcosΦa";
            this.lblcosΦa.Size = new Size(24, 17);
            this.lblcosΦa.TabIndex = 29;
            this.lblcosΦa.Text = "AA";
            // label32
            this.label32.Anchor = AnchorStyles.None;
            this.label32.AutoSize = true;
            this.label32.ForeColor = Color.Green;
            this.label32.Location = new Point(19, 261);
            this.label32.Name = "label32";
            this.label32.Size = new Size(81, 17);
            this.label32.TabIndex = 28;
            this.label32.Text = "Power factor";
            // label33
            this.label33.Anchor = AnchorStyles.None;
            this.label33.ForeColor = Color.Purple;
            this.label33.Location = new Point(10, 273);
            this.label33.Name = "label33";
            this.label33.Size = new Size(646, 17);
            this.label33.TabIndex = 32;
            this.label33.Text = resources.GetString("label33.Text");
            // lblSc
            this.lblSc.Anchor = AnchorStyles.None;
            this.lblSc.AutoSize = true;
            this.lblSc.ForeColor = Color.Blue;
            this.lblSc.Location = new Point(569, 228);
            this.lblSc.Name = "lblSc";
            this.lblSc.Size = new Size(22, 17);
            this.lblSc.TabIndex = 26;
            this.lblSc.Text = "CC";
            // lblSb
            this.lblSb.Anchor = AnchorStyles.None;
            this.lblSb.AutoSize = true;
            this.lblSb.ForeColor = Color.Blue;
            this.lblSb.Location = new Point(427, 228);
            this.lblSb.Name = "lblSb";
            this.lblSb.Size = new Size(24, 17);
            this.lblSb.TabIndex = 25;
            this.lblSb.Text = "BB";
            // lblSa
            this.lblSa.Anchor = AnchorStyles.None;
            this.lblSa.AutoSize = true;
            this.lblSa.ForeColor = Color.Blue;
            this.lblSa.Location = new Point(285, 228);
            this.lblSa.Name = "lblSa";
            this.lblSa.Size = new Size(24, 17);
            this.lblSa.TabIndex = 24;
            this.lblSa.Text = "AA";
            // label27
            this.label27.Anchor = AnchorStyles.None;
            this.label27.AutoSize = true;
            this.label27.ForeColor = Color.Green;
            this.label27.Location = new Point(19, 228);
            this.label27.Name = "label27";
            this.label27.Size = new Size(127, 17);
            this.label27.TabIndex = 23;
            this.label27.Text = "Apparent power(KW)";
            // label28
            this.label28.Anchor = AnchorStyles.None;
            this.label28.ForeColor = Color.Purple;
            this.label28.Location = new Point(10, 240);
            this.label28.Name = "label28";
            this.label28.Size = new Size(646, 17);
            this.label28.TabIndex = 27;
            this.label28.Text = resources.GetString("label28.Text");
            // lblQc
            this.lblQc.Anchor = AnchorStyles.None;
            this.lblQc.AutoSize = true;
            this.lblQc.ForeColor = Color.Blue;
            this.lblQc.Location = new Point(569, 195);
            this.lblQc.Name = "lblQc";
            this.lblQc.Size = new Size(22, 17);
            this.lblQc.TabIndex = 21;
            this.lblQc.Text = "CC";
            // lblQb
            this.lblQb.Anchor = AnchorStyles.None;
            this.lblQb.AutoSize = true;
            this.lblQb.ForeColor = Color.Blue;
            this.lblQb.Location = new Point(427, 195);
            this.lblQb.Name = "lblQb";
            this.lblQb.Size = new Size(24, 17);
            this.lblQb.TabIndex = 20;
            this.lblQb.Text = "BB";
            // lblQa
            this.lblQa.Anchor = AnchorStyles.None;
            this.lblQa.AutoSize = true;
            this.lblQa.ForeColor = Color.Blue;
            this.lblQa.Location = new Point(285, 195);
            this.lblQa.Name = "lblQa";
            this.lblQa.Size = new Size(24, 17);
            this.lblQa.TabIndex = 19;
            this.lblQa.Text = "AA";
            // label22
            this.label22.Anchor = AnchorStyles.None;
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.Green;
            this.label22.Location = new Point(19, 195);
            this.label22.Name = "label22";
            this.label22.Size = new Size(123, 17);
            this.label22.TabIndex = 18;
            this.label22.Text = "Reactive power(KW)";
            // label23
            this.label23.Anchor = AnchorStyles.None;
            this.label23.ForeColor = Color.Purple;
            this.label23.Location = new Point(10, 207);
            this.label23.Name = "label23";
            this.label23.Size = new Size(646, 17);
            this.label23.TabIndex = 22;
            this.label23.Text = resources.GetString("label23.Text");
            // lblPc
            this.lblPc.Anchor = AnchorStyles.None;
            this.lblPc.AutoSize = true;
            this.lblPc.ForeColor = Color.Blue;
            this.lblPc.Location = new Point(569, 163);
            this.lblPc.Name = "lblPc";
            this.lblPc.Size = new Size(22, 17);
            this.lblPc.TabIndex = 16;
            this.lblPc.Text = "CC";
            // lblPb
            this.lblPb.Anchor = AnchorStyles.None;
            this.lblPb.AutoSize = true;
            this.lblPb.ForeColor = Color.Blue;
            this.lblPb.Location = new Point(427, 163);
            this.lblPb.Name = "lblPb";
            this.lblPb.Size = new Size(24, 17);
            this.lblPb.TabIndex = 15;
            this.lblPb.Text = "BB";
            // lblPa
            this.lblPa.Anchor = AnchorStyles.None;
            this.lblPa.AutoSize = true;
            this.lblPa.ForeColor = Color.Blue;
            this.lblPa.Location = new Point(285, 163);
            this.lblPa.Name = "lblPa";
            this.lblPa.Size = new Size(24, 17);
            this.lblPa.TabIndex = 14;
            this.lblPa.Text = "AA";
            // label17
            this.label17.Anchor = AnchorStyles.None;
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.Green;
            this.label17.Location = new Point(19, 163);
            this.label17.Name = "label17";
            this.label17.Size = new Size(109, 17);
            this.label17.TabIndex = 13;
            this.label17.Text = "Active power(KW)";
            // label18
            this.label18.Anchor = AnchorStyles.None;
            this.label18.ForeColor = Color.Purple;
            this.label18.Location = new Point(10, 175);
            this.label18.Name = "label18";
            this.label18.Size = new Size(646, 17);
            this.label18.TabIndex = 17;
            this.label18.Text = resources.GetString("label18.Text");
            // lblAc
            this.lblAc.Anchor = AnchorStyles.None;
            this.lblAc.AutoSize = true;
            this.lblAc.ForeColor = Color.Blue;
            this.lblAc.Location = new Point(569, 130);
            this.lblAc.Name = "lblAc";
            this.lblAc.Size = new Size(22, 17);
            this.lblAc.TabIndex = 11;
            this.lblAc.Text = "CC";
            // lblAb
            this.lblAb.Anchor = AnchorStyles.None;
            this.lblAb.AutoSize = true;
            this.lblAb.ForeColor = Color.Blue;
            this.lblAb.Location = new Point(427, 130);
            this.lblAb.Name = "lblAb";
            this.lblAb.Size = new Size(24, 17);
            this.lblAb.TabIndex = 10;
            this.lblAb.Text = "BB";
            // lblAa
            this.lblAa.Anchor = AnchorStyles.None;
            this.lblAa.AutoSize = true;
            this.lblAa.ForeColor = Color.Blue;
            this.lblAa.Location = new Point(285, 130);
            this.lblAa.Name = "lblAa";
            this.lblAa.Size = new Size(24, 17);
            this.lblAa.TabIndex = 9;
            this.lblAa.Text = "AA";
            // label12
            this.label12.Anchor = AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Green;
            this.label12.Location = new Point(19, 130);
            this.label12.Name = "label12";
            this.label12.Size = new Size(67, 17);
            this.label12.TabIndex = 8;
            this.label12.Text = "Current(A)";
            // label13
            this.label13.Anchor = AnchorStyles.None;
            this.label13.ForeColor = Color.Purple;
            this.label13.Location = new Point(10, 142);
            this.label13.Name = "label13";
            this.label13.Size = new Size(646, 17);
            this.label13.TabIndex = 12;
            this.label13.Text = resources.GetString("label13.Text");
            // lblVc
            this.lblVc.Anchor = AnchorStyles.None;
            this.lblVc.AutoSize = true;
            this.lblVc.ForeColor = Color.Blue;
            this.lblVc.Location = new Point(569, 97);
            this.lblVc.Name = "lblVc";
            this.lblVc.Size = new Size(22, 17);
            this.lblVc.TabIndex = 6;
            this.lblVc.Text = "CC";
            // lblVb
            this.lblVb.Anchor = AnchorStyles.None;
            this.lblVb.AutoSize = true;
            this.lblVb.ForeColor = Color.Blue;
            this.lblVb.Location = new Point(427, 97);
            this.lblVb.Name = "lblVb";
            this.lblVb.Size = new Size(24, 17);
            this.lblVb.TabIndex = 5;
            this.lblVb.Text = "BB";
            // lblVa
            this.lblVa.Anchor = AnchorStyles.None;
            this.lblVa.AutoSize = true;
            this.lblVa.ForeColor = Color.Blue;
            this.lblVa.Location = new Point(285, 97);
            this.lblVa.Name = "lblVa";
            this.lblVa.Size = new Size(24, 17);
            this.lblVa.TabIndex = 4;
            this.lblVa.Text = "AA";
            // label4
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Green;
            this.label4.Location = new Point(20, 97);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Voltage(V)";
            // label3
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 10.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(553, 40);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "C phase";
            // label2
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Calibri", 10.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(412, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "B phase";
            // label1
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 10.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(269, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "A phase";
            // label8
            this.label8.Anchor = AnchorStyles.None;
            this.label8.ForeColor = Color.Purple;
            this.label8.Location = new Point(10, 109);
            this.label8.Name = "label8";
            this.label8.Size = new Size(646, 17);
            this.label8.TabIndex = 7;
            this.label8.Text = resources.GetString("label8.Text");
            // groupBox6
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Controls.Add(this.groupBox4);
            this.groupBox6.Controls.Add(this.groupBox3);
            this.groupBox6.Dock = DockStyle.Right;
            this.groupBox6.Location = new Point(678, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(344, 569);
            this.groupBox6.TabIndex = 65;
            this.groupBox6.TabStop = false;
            // groupBox5
            this.groupBox5.Controls.Add(this.panel14);
            this.groupBox5.Dock = DockStyle.Top;
            this.groupBox5.Location = new Point(3, 279);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(338, 125);
            this.groupBox5.TabIndex = 65;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Variable ratio setting of current and power";
            // panel14
            this.panel14.AutoScroll = true;
            this.panel14.Controls.Add(this.button6);
            this.panel14.Controls.Add(this.btnSaveMaximumElectricalValue);
            this.panel14.Controls.Add(this.tbMaximumElectricalValue);
            this.panel14.Controls.Add(this.label7);
            this.panel14.Controls.Add(this.textBox2);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Location = new Point(3, 20);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(332, 102);
            this.panel14.TabIndex = 61;
            // button6
            this.button6.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button6.Image = (Image) resources.GetObject("button6.Image");
            this.button6.Location = new Point(192, 54);
            this.button6.Name = "button6";
            this.button6.Size = new Size(100, 33);
            this.button6.TabIndex = 7;
            this.button6.Text = "Refresh rate";
            this.button6.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // btnSaveMaximumElectricalValue
            this.btnSaveMaximumElectricalValue.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSaveMaximumElectricalValue.Image = (Image) resources.GetObject("btnSaveMaximumElectricalValue.Image");
            this.btnSaveMaximumElectricalValue.Location = new Point(84, 54);
            this.btnSaveMaximumElectricalValue.Name = "btnSaveMaximumElectricalValue";
            this.btnSaveMaximumElectricalValue.Size = new Size(100, 33);
            this.btnSaveMaximumElectricalValue.TabIndex = 6;
            this.btnSaveMaximumElectricalValue.Text = "Save";
            this.btnSaveMaximumElectricalValue.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSaveMaximumElectricalValue.UseVisualStyleBackColor = true;
            this.btnSaveMaximumElectricalValue.Click += new EventHandler(this.btnSaveMaximumElectricalValue_Click);
            // tbMaximumElectricalValue
            this.tbMaximumElectricalValue.Location = new Point(184, 15);
            this.tbMaximumElectricalValue.Name = "tbMaximumElectricalValue";
            this.tbMaximumElectricalValue.Size = new Size(37, 24);
            this.tbMaximumElectricalValue.TabIndex = 4;
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(163, 18);
            this.label7.Name = "label7";
            this.label7.Size = new Size(12, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = ":";
            // textBox2
            this.textBox2.Font = new Font("Calibri", 10.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBox2.Location = new Point(121, 15);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(36, 25);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = "1";
            // groupBox4
            this.groupBox4.Controls.Add(this.panel12);
            this.groupBox4.Dock = DockStyle.Top;
            this.groupBox4.Location = new Point(3, 128);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(338, 151);
            this.groupBox4.TabIndex = 66;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Remove the electricity";
            // panel12
            this.panel12.AutoScroll = true;
            this.panel12.Controls.Add(this.btnClearElectricityColumn3);
            this.panel12.Controls.Add(this.btnClearElectricityColumn2);
            this.panel12.Controls.Add(this.btnClearElectricityColumn1);
            this.panel12.Controls.Add(this.label6);
            this.panel12.Dock = DockStyle.Fill;
            this.panel12.ForeColor = Color.Red;
            this.panel12.Location = new Point(3, 20);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(332, 128);
            this.panel12.TabIndex = 61;
            // btnClearElectricityColumn3
            this.btnClearElectricityColumn3.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClearElectricityColumn3.ForeColor = SystemColors.ControlText;
            this.btnClearElectricityColumn3.Location = new Point(227, 77);
            this.btnClearElectricityColumn3.Name = "btnClearElectricityColumn3";
            this.btnClearElectricityColumn3.Size = new Size(102, 33);
            this.btnClearElectricityColumn3.TabIndex = 5;
            this.btnClearElectricityColumn3.Text = "Clear column 3";
            this.btnClearElectricityColumn3.UseVisualStyleBackColor = true;
            this.btnClearElectricityColumn3.Click += new EventHandler(this.btnClearElectricityColumn3_Click);
            // btnClearElectricityColumn2
            this.btnClearElectricityColumn2.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClearElectricityColumn2.ForeColor = SystemColors.ControlText;
            this.btnClearElectricityColumn2.Location = new Point(119, 77);
            this.btnClearElectricityColumn2.Name = "btnClearElectricityColumn2";
            this.btnClearElectricityColumn2.Size = new Size(102, 33);
            this.btnClearElectricityColumn2.TabIndex = 4;
            this.btnClearElectricityColumn2.Text = "Clear column 2";
            this.btnClearElectricityColumn2.UseVisualStyleBackColor = true;
            this.btnClearElectricityColumn2.Click += new EventHandler(this.btnClearElectricityColumn2_Click);
            // btnClearElectricityColumn1
            this.btnClearElectricityColumn1.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClearElectricityColumn1.ForeColor = SystemColors.ControlText;
            this.btnClearElectricityColumn1.Location = new Point(11, 77);
            this.btnClearElectricityColumn1.Name = "btnClearElectricityColumn1";
            this.btnClearElectricityColumn1.Size = new Size(102, 33);
            this.btnClearElectricityColumn1.TabIndex = 3;
            this.btnClearElectricityColumn1.Text = "Clear column 1";
            this.btnClearElectricityColumn1.UseVisualStyleBackColor = true;
            this.btnClearElectricityColumn1.Click += new EventHandler(this.btnClearElectricityColumn1_Click);
            // label6
            this.label6.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(42, 16);
            this.label6.Name = "label6";
            this.label6.Size = new Size(261, 42);
            this.label6.TabIndex = 1;
            this.label6.Text = "Clear the active and reactive electricity degree to 0 when you wait 13 seconds.";
            // groupBox3
            this.groupBox3.Controls.Add(this.panel11);
            this.groupBox3.Dock = DockStyle.Top;
            this.groupBox3.Location = new Point(3, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(338, 108);
            this.groupBox3.TabIndex = 65;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detection interval Settings";
            // panel11
            this.panel11.AutoScroll = true;
            this.panel11.Controls.Add(this.btnDetectionIntervalSettings);
            this.panel11.Controls.Add(this.tbDetectionIntervalSettings);
            this.panel11.Controls.Add(this.label5);
            this.panel11.Dock = DockStyle.Fill;
            this.panel11.Location = new Point(3, 20);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(332, 85);
            this.panel11.TabIndex = 61;
            // btnDetectionIntervalSettings
            this.btnDetectionIntervalSettings.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDetectionIntervalSettings.Image = (Image) resources.GetObject("btnDetectionIntervalSettings.Image");
            this.btnDetectionIntervalSettings.Location = new Point(221, 15);
            this.btnDetectionIntervalSettings.Name = "btnDetectionIntervalSettings";
            this.btnDetectionIntervalSettings.Size = new Size(75, 33);
            this.btnDetectionIntervalSettings.TabIndex = 2;
            this.btnDetectionIntervalSettings.Text = "Save";
            this.btnDetectionIntervalSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDetectionIntervalSettings.UseVisualStyleBackColor = true;
            this.btnDetectionIntervalSettings.Click += new EventHandler(this.btnDetectionIntervalSettings_Click);
            // tbDetectionIntervalSettings
            this.tbDetectionIntervalSettings.Location = new Point(156, 20);
            this.tbDetectionIntervalSettings.Name = "tbDetectionIntervalSettings";
            this.tbDetectionIntervalSettings.Size = new Size(47, 24);
            this.tbDetectionIntervalSettings.TabIndex = 1;
            this.tbDetectionIntervalSettings.Text = "6";
            this.tbDetectionIntervalSettings.TextChanged += new EventHandler(this.tbDetectionIntervalSettings_TextChanged);
            this.tbDetectionIntervalSettings.Leave += new EventHandler(this.tbDetectionIntervalSettings_Leave);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(42, 23);
            this.label5.Name = "label5";
            this.label5.Size = new Size(108, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Interval time(s)：";
            // tabStatistical
            this.tabStatistical.BackColor = SystemColors.Control;
            this.tabStatistical.Controls.Add(this.panel15);
            this.tabStatistical.Location = new Point(4, 22);
            this.tabStatistical.Name = "tabStatistical";
            this.tabStatistical.Padding = new Padding(3);
            this.tabStatistical.Size = new Size(1028, 577);
            this.tabStatistical.TabIndex = 6;
            this.tabStatistical.Text = "Statistical power consumption";
            // panel15
            this.panel15.BackColor = Color.White;
            this.panel15.Controls.Add(this.chartElectricity);
            this.panel15.Controls.Add(this.lblAllElectricityUsed);
            this.panel15.Controls.Add(this.panel7);
            this.panel15.Controls.Add(this.groupBox7);
            this.panel15.Dock = DockStyle.Fill;
            this.panel15.Location = new Point(3, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(1022, 571);
            this.panel15.TabIndex = 12;
            // chartElectricity
            chartArea1.Name = "ChartArea1";
            this.chartElectricity.ChartAreas.Add(chartArea1);
            this.chartElectricity.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartElectricity.Legends.Add(legend1);
            this.chartElectricity.Location = new Point(0, 143);
            this.chartElectricity.Name = "chartElectricity";
            this.chartElectricity.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Berry;
            series1.ChartArea = "ChartArea1";
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.Name = "Electricity";
            this.chartElectricity.Series.Add(series1);
            this.chartElectricity.Size = new Size(1022, 428);
            this.chartElectricity.TabIndex = 88;
            this.chartElectricity.Text = "chart1";
            // lblAllElectricityUsed
            this.lblAllElectricityUsed.BackColor = Color.White;
            this.lblAllElectricityUsed.Dock = DockStyle.Top;
            this.lblAllElectricityUsed.ForeColor = Color.Blue;
            this.lblAllElectricityUsed.Location = new Point(0, 110);
            this.lblAllElectricityUsed.Name = "lblAllElectricityUsed";
            this.lblAllElectricityUsed.Size = new Size(1022, 33);
            this.lblAllElectricityUsed.TabIndex = 77;
            this.lblAllElectricityUsed.TextAlign = ContentAlignment.MiddleCenter;
            // panel7
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.dateTimePicker3);
            this.panel7.Controls.Add(this.dateTimePicker1);
            this.panel7.Controls.Add(this.dateTimePicker2);
            this.panel7.Controls.Add(this.btnRead);
            this.panel7.Controls.Add(this.nudEndMinute);
            this.panel7.Controls.Add(this.comboBox1);
            this.panel7.Controls.Add(this.nudEndHour);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.lblEnd);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.nudStartMinute);
            this.panel7.Controls.Add(this.nudStartHour);
            this.panel7.Controls.Add(this.lblStart);
            this.panel7.Dock = DockStyle.Top;
            this.panel7.Location = new Point(0, 65);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(1022, 45);
            this.panel7.TabIndex = 89;
            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(24, 16);
            this.label9.Name = "label9";
            this.label9.Size = new Size(48, 14);
            this.label9.TabIndex = 72;
            this.label9.Text = "Chn No:";
            // dateTimePicker3
            this.dateTimePicker3.Checked = false;
            this.dateTimePicker3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new Point(692, 12);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new Size(136, 24);
            this.dateTimePicker3.TabIndex = 81;
            this.dateTimePicker3.Visible = false;
            // dateTimePicker1
            this.dateTimePicker1.Checked = false;
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(206, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(142, 24);
            this.dateTimePicker1.TabIndex = 67;
            // dateTimePicker2
            this.dateTimePicker2.Checked = false;
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(462, 10);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(136, 24);
            this.dateTimePicker2.TabIndex = 80;
            this.dateTimePicker2.Visible = false;
            // btnRead
            this.btnRead.Location = new Point(836, 11);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(75, 28);
            this.btnRead.TabIndex = 71;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // nudEndMinute
            this.nudEndMinute.Location = new Point(760, 12);
            this.nudEndMinute.Maximum = 59;
            this.nudEndMinute.Name = "nudEndMinute";
            this.nudEndMinute.Size = new Size(53, 24);
            this.nudEndMinute.TabIndex = 87;
            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {"A", "B", "C"});
            this.comboBox1.Location = new Point(87, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(69, 23);
            this.comboBox1.TabIndex = 73;
            // nudEndHour
            this.nudEndHour.Location = new Point(701, 12);
            this.nudEndHour.Maximum = 23;
            this.nudEndHour.Name = "nudEndHour";
            this.nudEndHour.Size = new Size(53, 24);
            this.nudEndHour.TabIndex = 85;
            // label10
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(380, 15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 14);
            this.label10.TabIndex = 74;
            this.label10.Text = "Start Time:";
            // lblEnd
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new Point(750, 15);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new Size(12, 17);
            this.lblEnd.TabIndex = 86;
            this.lblEnd.Text = ":";
            // label11
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(610, 14);
            this.label11.Name = "label11";
            this.label11.Size = new Size(60, 14);
            this.label11.TabIndex = 75;
            this.label11.Text = "End Time:";
            // nudStartMinute
            this.nudStartMinute.Location = new Point(530, 10);
            this.nudStartMinute.Maximum = 59;
            this.nudStartMinute.Name = "nudStartMinute";
            this.nudStartMinute.Size = new Size(53, 24);
            this.nudStartMinute.TabIndex = 84;
            // nudStartHour
            this.nudStartHour.Location = new Point(471, 10);
            this.nudStartHour.Maximum = 23;
            this.nudStartHour.Name = "nudStartHour";
            this.nudStartHour.Size = new Size(53, 24);
            this.nudStartHour.TabIndex = 82;
            // lblStart
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(520, 13);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(12, 17);
            this.lblStart.TabIndex = 83;
            this.lblStart.Text = ":";
            // groupBox7
            this.groupBox7.Controls.Add(this.panel19);
            this.groupBox7.Dock = DockStyle.Top;
            this.groupBox7.Location = new Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(1022, 65);
            this.groupBox7.TabIndex = 66;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Statistical format selection";
            // panel19
            this.panel19.AutoScroll = true;
            this.panel19.Controls.Add(this.rbMonth);
            this.panel19.Controls.Add(this.rbWeek);
            this.panel19.Controls.Add(this.rbDay);
            this.panel19.Controls.Add(this.rbHour);
            this.panel19.Controls.Add(this.rbMinute);
            this.panel19.Dock = DockStyle.Fill;
            this.panel19.Location = new Point(3, 20);
            this.panel19.Name = "panel19";
            this.panel19.Size = new Size(1016, 42);
            this.panel19.TabIndex = 61;
            // rbMonth
            this.rbMonth.AutoSize = true;
            this.rbMonth.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbMonth.Location = new Point(448, 8);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new Size(109, 18);
            this.rbMonth.TabIndex = 4;
            this.rbMonth.Text = "Query by Month";
            this.rbMonth.UseVisualStyleBackColor = true;
            this.rbMonth.CheckedChanged += new EventHandler(this.rbMonth_CheckedChanged);
            // rbWeek
            this.rbWeek.AutoSize = true;
            this.rbWeek.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbWeek.Location = new Point(589, 8);
            this.rbWeek.Name = "rbWeek";
            this.rbWeek.Size = new Size(105, 18);
            this.rbWeek.TabIndex = 3;
            this.rbWeek.Text = "Query by Week";
            this.rbWeek.UseVisualStyleBackColor = true;
            this.rbWeek.Visible = false;
            // rbDay
            this.rbDay.AutoSize = true;
            this.rbDay.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDay.Location = new Point(316, 8);
            this.rbDay.Name = "rbDay";
            this.rbDay.Size = new Size(94, 18);
            this.rbDay.TabIndex = 2;
            this.rbDay.Text = "Query by Day";
            this.rbDay.UseVisualStyleBackColor = true;
            this.rbDay.CheckedChanged += new EventHandler(this.rbDay_CheckedChanged);
            // rbHour
            this.rbHour.AutoSize = true;
            this.rbHour.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbHour.Location = new Point(166, 8);
            this.rbHour.Name = "rbHour";
            this.rbHour.Size = new Size(100, 18);
            this.rbHour.TabIndex = 1;
            this.rbHour.Text = "Query by Hour";
            this.rbHour.UseVisualStyleBackColor = true;
            this.rbHour.CheckedChanged += new EventHandler(this.rbDay_CheckedChanged);
            // rbMinute
            this.rbMinute.AutoSize = true;
            this.rbMinute.Checked = true;
            this.rbMinute.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbMinute.Location = new Point(23, 8);
            this.rbMinute.Name = "rbMinute";
            this.rbMinute.Size = new Size(113, 18);
            this.rbMinute.TabIndex = 0;
            this.rbMinute.TabStop = true;
            this.rbMinute.Text = "Query by Minute";
            this.rbMinute.UseVisualStyleBackColor = true;
            this.rbMinute.CheckedChanged += new EventHandler(this.rbDay_CheckedChanged);
            // tabAdjustment
            this.tabAdjustment.BackColor = Color.White;
            this.tabAdjustment.Controls.Add(this.P2);
            this.tabAdjustment.Controls.Add(this.P1);
            this.tabAdjustment.Location = new Point(4, 22);
            this.tabAdjustment.Name = "tabAdjustment";
            this.tabAdjustment.Padding = new Padding(3);
            this.tabAdjustment.Size = new Size(1028, 577);
            this.tabAdjustment.TabIndex = 8;
            this.tabAdjustment.Text = "Adjustment";
            // P2
            this.P2.Controls.Add(this.grpAdjustPower);
            this.P2.Dock = DockStyle.Fill;
            this.P2.Location = new Point(518, 3);
            this.P2.Name = "P2";
            this.P2.Size = new Size(507, 571);
            this.P2.TabIndex = 1;
            // grpAdjustPower
            this.grpAdjustPower.Controls.Add(this.P8);
            this.grpAdjustPower.Controls.Add(this.P7);
            this.grpAdjustPower.Dock = DockStyle.Fill;
            this.grpAdjustPower.Location = new Point(0, 0);
            this.grpAdjustPower.Name = "grpAdjustPower";
            this.grpAdjustPower.Size = new Size(507, 571);
            this.grpAdjustPower.TabIndex = 0;
            this.grpAdjustPower.TabStop = false;
            this.grpAdjustPower.Text = "Adjust power(hint: step by step no to skip)";
            // P8
            this.P8.BorderStyle = BorderStyle.FixedSingle;
            this.P8.Controls.Add(this.panel10);
            this.P8.Controls.Add(this.panel29);
            this.P8.Dock = DockStyle.Fill;
            this.P8.Location = new Point(3, 282);
            this.P8.Name = "P8";
            this.P8.Size = new Size(501, 286);
            this.P8.TabIndex = 1;
            // panel10
            this.panel10.BorderStyle = BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.panel13);
            this.panel10.Controls.Add(this.btnAdjustPowerH1);
            this.panel10.Controls.Add(this.btnHighInitialization);
            this.panel10.Controls.Add(this.lbAdjustPower14);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new Point(0, 30);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(499, 254);
            this.panel10.TabIndex = 7;
            // panel13
            this.panel13.BorderStyle = BorderStyle.Fixed3D;
            this.panel13.Controls.Add(this.lbAdjustPowerResult2);
            this.panel13.Controls.Add(this.btnAdjustPowerH2);
            this.panel13.Controls.Add(this.numAdjustPowerH3);
            this.panel13.Controls.Add(this.lbAdjustPower18);
            this.panel13.Controls.Add(this.lbAdjustPower17);
            this.panel13.Controls.Add(this.numAdjustPowerH2);
            this.panel13.Controls.Add(this.lbAdjustPower15);
            this.panel13.Controls.Add(this.lbAdjustPower16);
            this.panel13.Controls.Add(this.numAdjustPowerH1);
            this.panel13.Location = new Point(3, 34);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(491, 80);
            this.panel13.TabIndex = 27;
            // lbAdjustPowerResult2
            this.lbAdjustPowerResult2.AutoSize = true;
            this.lbAdjustPowerResult2.ForeColor = Color.Blue;
            this.lbAdjustPowerResult2.Location = new Point(298, 51);
            this.lbAdjustPowerResult2.Name = "lbAdjustPowerResult2";
            this.lbAdjustPowerResult2.Size = new Size(15, 17);
            this.lbAdjustPowerResult2.TabIndex = 3;
            this.lbAdjustPowerResult2.Text = "0";
            // btnAdjustPowerH2
            this.btnAdjustPowerH2.Location = new Point(341, 9);
            this.btnAdjustPowerH2.Name = "btnAdjustPowerH2";
            this.btnAdjustPowerH2.Size = new Size(145, 23);
            this.btnAdjustPowerH2.TabIndex = 25;
            this.btnAdjustPowerH2.Text = "Manually adjust";
            this.btnAdjustPowerH2.UseVisualStyleBackColor = true;
            this.btnAdjustPowerH2.Click += new EventHandler(this.btnAdjustPowerH2_Click_1);
            // numAdjustPowerH3
            this.numAdjustPowerH3.Location = new Point(265, 9);
            this.numAdjustPowerH3.Name = "numAdjustPowerH3";
            this.numAdjustPowerH3.Size = new Size(70, 24);
            this.numAdjustPowerH3.TabIndex = 24;
            // lbAdjustPower18
            this.lbAdjustPower18.AutoSize = true;
            this.lbAdjustPower18.Location = new Point(8, 51);
            this.lbAdjustPower18.Name = "lbAdjustPower18";
            this.lbAdjustPower18.Size = new Size(148, 17);
            this.lbAdjustPower18.TabIndex = 1;
            this.lbAdjustPower18.Text = "Result of adjustment(W):";
            // lbAdjustPower17
            this.lbAdjustPower17.AutoSize = true;
            this.lbAdjustPower17.Location = new Point(238, 11);
            this.lbAdjustPower17.Name = "lbAdjustPower17";
            this.lbAdjustPower17.Size = new Size(18, 17);
            this.lbAdjustPower17.TabIndex = 23;
            this.lbAdjustPower17.Text = "L:";
            // numAdjustPowerH2
            this.numAdjustPowerH2.Location = new Point(149, 9);
            this.numAdjustPowerH2.Name = "numAdjustPowerH2";
            this.numAdjustPowerH2.Size = new Size(70, 24);
            this.numAdjustPowerH2.TabIndex = 22;
            // lbAdjustPower15
            this.lbAdjustPower15.AutoSize = true;
            this.lbAdjustPower15.Location = new Point(8, 11);
            this.lbAdjustPower15.Name = "lbAdjustPower15";
            this.lbAdjustPower15.Size = new Size(21, 17);
            this.lbAdjustPower15.TabIndex = 19;
            this.lbAdjustPower15.Text = "H:";
            // lbAdjustPower16
            this.lbAdjustPower16.AutoSize = true;
            this.lbAdjustPower16.Location = new Point(121, 11);
            this.lbAdjustPower16.Name = "lbAdjustPower16";
            this.lbAdjustPower16.Size = new Size(24, 17);
            this.lbAdjustPower16.TabIndex = 21;
            this.lbAdjustPower16.Text = "M:";
            // numAdjustPowerH1
            this.numAdjustPowerH1.Location = new Point(35, 9);
            this.numAdjustPowerH1.Name = "numAdjustPowerH1";
            this.numAdjustPowerH1.Size = new Size(70, 24);
            this.numAdjustPowerH1.TabIndex = 20;
            // btnAdjustPowerH1
            this.btnAdjustPowerH1.Location = new Point(346, 5);
            this.btnAdjustPowerH1.Name = "btnAdjustPowerH1";
            this.btnAdjustPowerH1.Size = new Size(145, 23);
            this.btnAdjustPowerH1.TabIndex = 18;
            this.btnAdjustPowerH1.Text = "Read";
            this.btnAdjustPowerH1.UseVisualStyleBackColor = true;
            this.btnAdjustPowerH1.Click += new EventHandler(this.btnAdjustPowerH1_Click);
            // btnHighInitialization
            this.btnHighInitialization.Location = new Point(213, 5);
            this.btnHighInitialization.Name = "btnHighInitialization";
            this.btnHighInitialization.Size = new Size(105, 23);
            this.btnHighInitialization.TabIndex = 4;
            this.btnHighInitialization.Text = "Initialization";
            this.btnHighInitialization.UseVisualStyleBackColor = true;
            this.btnHighInitialization.Click += new EventHandler(this.btnHighInitialization_Click);
            // lbAdjustPower14
            this.lbAdjustPower14.AutoSize = true;
            this.lbAdjustPower14.Location = new Point(13, 9);
            this.lbAdjustPower14.Name = "lbAdjustPower14";
            this.lbAdjustPower14.Size = new Size(140, 17);
            this.lbAdjustPower14.TabIndex = 0;
            this.lbAdjustPower14.Text = "High power adjustment";
            // panel29
            this.panel29.BorderStyle = BorderStyle.FixedSingle;
            this.panel29.Controls.Add(this.lbAdjustPower11);
            this.panel29.Dock = DockStyle.Top;
            this.panel29.Location = new Point(0, 0);
            this.panel29.Name = "panel29";
            this.panel29.Size = new Size(499, 30);
            this.panel29.TabIndex = 4;
            // lbAdjustPower11
            this.lbAdjustPower11.AutoSize = true;
            this.lbAdjustPower11.Location = new Point(13, 5);
            this.lbAdjustPower11.Name = "lbAdjustPower11";
            this.lbAdjustPower11.Size = new Size(282, 17);
            this.lbAdjustPower11.TabIndex = 0;
            this.lbAdjustPower11.Text = "High power adjustment: connect to 1000W loads";
            // P7
            this.P7.BorderStyle = BorderStyle.FixedSingle;
            this.P7.Controls.Add(this.P12);
            this.P7.Controls.Add(this.P10);
            this.P7.Controls.Add(this.P9);
            this.P7.Dock = DockStyle.Top;
            this.P7.Location = new Point(3, 20);
            this.P7.Name = "P7";
            this.P7.Size = new Size(501, 262);
            this.P7.TabIndex = 0;
            // P12
            this.P12.BorderStyle = BorderStyle.FixedSingle;
            this.P12.Controls.Add(this.btnLowInitialization);
            this.P12.Controls.Add(this.txtAdjustPower1);
            this.P12.Controls.Add(this.panel9);
            this.P12.Controls.Add(this.btnAdjustPowerL1);
            this.P12.Controls.Add(this.btnAdjustPowerL2);
            this.P12.Controls.Add(this.lbAdjustPower6);
            this.P12.Controls.Add(this.lbAdjustPower5);
            this.P12.Dock = DockStyle.Fill;
            this.P12.Location = new Point(0, 60);
            this.P12.Name = "P12";
            this.P12.Size = new Size(499, 200);
            this.P12.TabIndex = 3;
            // btnLowInitialization
            this.btnLowInitialization.Location = new Point(200, 5);
            this.btnLowInitialization.Name = "btnLowInitialization";
            this.btnLowInitialization.Size = new Size(100, 23);
            this.btnLowInitialization.TabIndex = 4;
            this.btnLowInitialization.Text = "Initialization";
            this.btnLowInitialization.UseVisualStyleBackColor = true;
            this.btnLowInitialization.Click += new EventHandler(this.btnLowInitialization_Click);
            // txtAdjustPower1
            this.txtAdjustPower1.Location = new Point(200, 34);
            this.txtAdjustPower1.Name = "txtAdjustPower1";
            this.txtAdjustPower1.Size = new Size(100, 24);
            this.txtAdjustPower1.TabIndex = 26;
            this.txtAdjustPower1.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            this.txtAdjustPower1.Leave += new EventHandler(this.txtAdjustPower1_Leave);
            // panel9
            this.panel9.BorderStyle = BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.lbAdjustPowerResult1);
            this.panel9.Controls.Add(this.btnAdjustPowerL3);
            this.panel9.Controls.Add(this.numAdjustPowerL3);
            this.panel9.Controls.Add(this.lbAdjustPower10);
            this.panel9.Controls.Add(this.lbAdjustPower9);
            this.panel9.Controls.Add(this.numAdjustPowerL2);
            this.panel9.Controls.Add(this.lbAdjustPower7);
            this.panel9.Controls.Add(this.lbAdjustPower8);
            this.panel9.Controls.Add(this.numAdjustPowerL1);
            this.panel9.Location = new Point(3, 68);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(491, 80);
            this.panel9.TabIndex = 27;
            // lbAdjustPowerResult1
            this.lbAdjustPowerResult1.AutoSize = true;
            this.lbAdjustPowerResult1.ForeColor = Color.Blue;
            this.lbAdjustPowerResult1.Location = new Point(298, 51);
            this.lbAdjustPowerResult1.Name = "lbAdjustPowerResult1";
            this.lbAdjustPowerResult1.Size = new Size(15, 17);
            this.lbAdjustPowerResult1.TabIndex = 3;
            this.lbAdjustPowerResult1.Text = "0";
            // btnAdjustPowerL3
            this.btnAdjustPowerL3.Location = new Point(341, 9);
            this.btnAdjustPowerL3.Name = "btnAdjustPowerL3";
            this.btnAdjustPowerL3.Size = new Size(145, 23);
            this.btnAdjustPowerL3.TabIndex = 25;
            this.btnAdjustPowerL3.Text = "Manually adjust";
            this.btnAdjustPowerL3.UseVisualStyleBackColor = true;
            this.btnAdjustPowerL3.Click += new EventHandler(this.btnAdjustPowerL3_Click);
            // numAdjustPowerL3
            this.numAdjustPowerL3.Location = new Point(265, 9);
            this.numAdjustPowerL3.Maximum = 255;
            this.numAdjustPowerL3.Name = "numAdjustPowerL3";
            this.numAdjustPowerL3.Size = new Size(70, 24);
            this.numAdjustPowerL3.TabIndex = 24;
            // lbAdjustPower10
            this.lbAdjustPower10.AutoSize = true;
            this.lbAdjustPower10.Location = new Point(8, 51);
            this.lbAdjustPower10.Name = "lbAdjustPower10";
            this.lbAdjustPower10.Size = new Size(148, 17);
            this.lbAdjustPower10.TabIndex = 1;
            this.lbAdjustPower10.Text = "Result of adjustment(W):";
            // lbAdjustPower9
            this.lbAdjustPower9.AutoSize = true;
            this.lbAdjustPower9.Location = new Point(238, 11);
            this.lbAdjustPower9.Name = "lbAdjustPower9";
            this.lbAdjustPower9.Size = new Size(18, 17);
            this.lbAdjustPower9.TabIndex = 23;
            this.lbAdjustPower9.Text = "L:";
            // numAdjustPowerL2
            this.numAdjustPowerL2.Location = new Point(149, 9);
            this.numAdjustPowerL2.Maximum = 255;
            this.numAdjustPowerL2.Name = "numAdjustPowerL2";
            this.numAdjustPowerL2.Size = new Size(70, 24);
            this.numAdjustPowerL2.TabIndex = 22;
            // lbAdjustPower7
            this.lbAdjustPower7.AutoSize = true;
            this.lbAdjustPower7.Location = new Point(8, 11);
            this.lbAdjustPower7.Name = "lbAdjustPower7";
            this.lbAdjustPower7.Size = new Size(21, 17);
            this.lbAdjustPower7.TabIndex = 19;
            this.lbAdjustPower7.Text = "H:";
            // lbAdjustPower8
            this.lbAdjustPower8.AutoSize = true;
            this.lbAdjustPower8.Location = new Point(121, 11);
            this.lbAdjustPower8.Name = "lbAdjustPower8";
            this.lbAdjustPower8.Size = new Size(24, 17);
            this.lbAdjustPower8.TabIndex = 21;
            this.lbAdjustPower8.Text = "M:";
            // numAdjustPowerL1
            this.numAdjustPowerL1.Location = new Point(35, 9);
            this.numAdjustPowerL1.Maximum = 255;
            this.numAdjustPowerL1.Name = "numAdjustPowerL1";
            this.numAdjustPowerL1.Size = new Size(70, 24);
            this.numAdjustPowerL1.TabIndex = 20;
            // btnAdjustPowerL1
            this.btnAdjustPowerL1.Location = new Point(346, 5);
            this.btnAdjustPowerL1.Name = "btnAdjustPowerL1";
            this.btnAdjustPowerL1.Size = new Size(145, 23);
            this.btnAdjustPowerL1.TabIndex = 18;
            this.btnAdjustPowerL1.Text = "Read";
            this.btnAdjustPowerL1.UseVisualStyleBackColor = true;
            this.btnAdjustPowerL1.Click += new EventHandler(this.btnAdjustPowerL1_Click);
            // btnAdjustPowerL2
            this.btnAdjustPowerL2.Location = new Point(346, 35);
            this.btnAdjustPowerL2.Name = "btnAdjustPowerL2";
            this.btnAdjustPowerL2.Size = new Size(145, 23);
            this.btnAdjustPowerL2.TabIndex = 16;
            this.btnAdjustPowerL2.Text = "Auto adjust";
            this.btnAdjustPowerL2.UseVisualStyleBackColor = true;
            this.btnAdjustPowerL2.Click += new EventHandler(this.btnAdjustPowerL2_Click);
            // lbAdjustPower6
            this.lbAdjustPower6.AutoSize = true;
            this.lbAdjustPower6.Location = new Point(13, 39);
            this.lbAdjustPower6.Name = "lbAdjustPower6";
            this.lbAdjustPower6.Size = new Size(169, 17);
            this.lbAdjustPower6.TabIndex = 15;
            this.lbAdjustPower6.Text = "Standard value of power(W):";
            // lbAdjustPower5
            this.lbAdjustPower5.AutoSize = true;
            this.lbAdjustPower5.Location = new Point(13, 9);
            this.lbAdjustPower5.Name = "lbAdjustPower5";
            this.lbAdjustPower5.Size = new Size(137, 17);
            this.lbAdjustPower5.TabIndex = 0;
            this.lbAdjustPower5.Text = "Low power adjustment";
            // P10
            this.P10.BorderStyle = BorderStyle.FixedSingle;
            this.P10.Controls.Add(this.cbAdjustPower);
            this.P10.Controls.Add(this.lbAdjustPower2);
            this.P10.Dock = DockStyle.Top;
            this.P10.Location = new Point(0, 30);
            this.P10.Name = "P10";
            this.P10.Size = new Size(499, 30);
            this.P10.TabIndex = 1;
            // cbAdjustPower
            this.cbAdjustPower.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAdjustPower.FormattingEnabled = true;
            this.cbAdjustPower.Items.AddRange(new object[] {"A", "B", "C"});
            this.cbAdjustPower.Location = new Point(96, 2);
            this.cbAdjustPower.Name = "cbAdjustPower";
            this.cbAdjustPower.Size = new Size(104, 23);
            this.cbAdjustPower.TabIndex = 2;
            // lbAdjustPower2
            this.lbAdjustPower2.AutoSize = true;
            this.lbAdjustPower2.Location = new Point(13, 5);
            this.lbAdjustPower2.Name = "lbAdjustPower2";
            this.lbAdjustPower2.Size = new Size(45, 17);
            this.lbAdjustPower2.TabIndex = 0;
            this.lbAdjustPower2.Text = "Phase:";
            // P9
            this.P9.BorderStyle = BorderStyle.FixedSingle;
            this.P9.Controls.Add(this.lbAdjustPower1);
            this.P9.Dock = DockStyle.Top;
            this.P9.Location = new Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new Size(499, 30);
            this.P9.TabIndex = 0;
            // lbAdjustPower1
            this.lbAdjustPower1.AutoSize = true;
            this.lbAdjustPower1.Location = new Point(13, 5);
            this.lbAdjustPower1.Name = "lbAdjustPower1";
            this.lbAdjustPower1.Size = new Size(137, 17);
            this.lbAdjustPower1.TabIndex = 0;
            this.lbAdjustPower1.Text = "Connect to 100W loads";
            // P1
            this.P1.Controls.Add(this.P4);
            this.P1.Controls.Add(this.P3);
            this.P1.Dock = DockStyle.Left;
            this.P1.Location = new Point(3, 3);
            this.P1.Name = "P1";
            this.P1.Size = new Size(515, 571);
            this.P1.TabIndex = 0;
            // P4
            this.P4.BorderStyle = BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.grpAdjustCurrent);
            this.P4.Dock = DockStyle.Fill;
            this.P4.Location = new Point(0, 282);
            this.P4.Name = "P4";
            this.P4.Size = new Size(515, 289);
            this.P4.TabIndex = 2;
            // grpAdjustCurrent
            this.grpAdjustCurrent.Controls.Add(this.txtAdjustCurrent);
            this.grpAdjustCurrent.Controls.Add(this.P6);
            this.grpAdjustCurrent.Controls.Add(this.btnManuallyAdjustCurrent);
            this.grpAdjustCurrent.Controls.Add(this.numAdjustCurrent3);
            this.grpAdjustCurrent.Controls.Add(this.lbAdjustCurrent6);
            this.grpAdjustCurrent.Controls.Add(this.numAdjustCurrent2);
            this.grpAdjustCurrent.Controls.Add(this.lbAdjustCurrent5);
            this.grpAdjustCurrent.Controls.Add(this.numAdjustCurrent1);
            this.grpAdjustCurrent.Controls.Add(this.lbAdjustCurrent4);
            this.grpAdjustCurrent.Controls.Add(this.btnReadCurrent);
            this.grpAdjustCurrent.Controls.Add(this.lbAdjustCurrent3);
            this.grpAdjustCurrent.Controls.Add(this.btnAdjustCurrent);
            this.grpAdjustCurrent.Controls.Add(this.lbAdjustCurrent2);
            this.grpAdjustCurrent.Controls.Add(this.cbAdjustCurrent);
            this.grpAdjustCurrent.Controls.Add(this.lbAdjustCurrent1);
            this.grpAdjustCurrent.Dock = DockStyle.Fill;
            this.grpAdjustCurrent.Location = new Point(0, 0);
            this.grpAdjustCurrent.Name = "grpAdjustCurrent";
            this.grpAdjustCurrent.Size = new Size(513, 287);
            this.grpAdjustCurrent.TabIndex = 1;
            this.grpAdjustCurrent.TabStop = false;
            this.grpAdjustCurrent.Text = "Adjust current";
            // txtAdjustCurrent
            this.txtAdjustCurrent.Location = new Point(204, 67);
            this.txtAdjustCurrent.Name = "txtAdjustCurrent";
            this.txtAdjustCurrent.Size = new Size(100, 24);
            this.txtAdjustCurrent.TabIndex = 28;
            this.txtAdjustCurrent.KeyPress += new KeyPressEventHandler(this.txtAdjustVoltage_KeyPress);
            // P6
            this.P6.BorderStyle = BorderStyle.Fixed3D;
            this.P6.Controls.Add(this.lbCurrentCurrent);
            this.P6.Controls.Add(this.lbCurrentPhaseC);
            this.P6.Controls.Add(this.lbAdjustCurrent9);
            this.P6.Controls.Add(this.lbAdjustCurrent8);
            this.P6.Controls.Add(this.lbAdjustCurrent7);
            this.P6.Location = new Point(20, 166);
            this.P6.Name = "P6";
            this.P6.Size = new Size(475, 105);
            this.P6.TabIndex = 29;
            // lbCurrentCurrent
            this.lbCurrentCurrent.AutoSize = true;
            this.lbCurrentCurrent.ForeColor = Color.Blue;
            this.lbCurrentCurrent.Location = new Point(335, 71);
            this.lbCurrentCurrent.Name = "lbCurrentCurrent";
            this.lbCurrentCurrent.Size = new Size(15, 17);
            this.lbCurrentCurrent.TabIndex = 4;
            this.lbCurrentCurrent.Text = "0";
            // lbCurrentPhaseC
            this.lbCurrentPhaseC.AutoSize = true;
            this.lbCurrentPhaseC.ForeColor = Color.Blue;
            this.lbCurrentPhaseC.Location = new Point(335, 36);
            this.lbCurrentPhaseC.Name = "lbCurrentPhaseC";
            this.lbCurrentPhaseC.Size = new Size(15, 17);
            this.lbCurrentPhaseC.TabIndex = 3;
            this.lbCurrentPhaseC.Text = "0";
            // lbAdjustCurrent9
            this.lbAdjustCurrent9.AutoSize = true;
            this.lbAdjustCurrent9.Location = new Point(109, 71);
            this.lbAdjustCurrent9.Name = "lbAdjustCurrent9";
            this.lbAdjustCurrent9.Size = new Size(139, 17);
            this.lbAdjustCurrent9.TabIndex = 2;
            this.lbAdjustCurrent9.Text = "The current current(A):";
            // lbAdjustCurrent8
            this.lbAdjustCurrent8.AutoSize = true;
            this.lbAdjustCurrent8.Location = new Point(109, 36);
            this.lbAdjustCurrent8.Name = "lbAdjustCurrent8";
            this.lbAdjustCurrent8.Size = new Size(114, 17);
            this.lbAdjustCurrent8.TabIndex = 1;
            this.lbAdjustCurrent8.Text = "The current phase:";
            // lbAdjustCurrent7
            this.lbAdjustCurrent7.AutoSize = true;
            this.lbAdjustCurrent7.Location = new Point(8, 8);
            this.lbAdjustCurrent7.Name = "lbAdjustCurrent7";
            this.lbAdjustCurrent7.Size = new Size(133, 17);
            this.lbAdjustCurrent7.TabIndex = 0;
            this.lbAdjustCurrent7.Text = "Results of adjustment:";
            // btnManuallyAdjustCurrent
            this.btnManuallyAdjustCurrent.Location = new Point(350, 136);
            this.btnManuallyAdjustCurrent.Name = "btnManuallyAdjustCurrent";
            this.btnManuallyAdjustCurrent.Size = new Size(145, 23);
            this.btnManuallyAdjustCurrent.TabIndex = 27;
            this.btnManuallyAdjustCurrent.Text = "Manually adjust";
            this.btnManuallyAdjustCurrent.UseVisualStyleBackColor = true;
            this.btnManuallyAdjustCurrent.Click += new EventHandler(this.btnManuallyAdjustCurrent_Click);
            // numAdjustCurrent3
            this.numAdjustCurrent3.Location = new Point(274, 136);
            this.numAdjustCurrent3.Maximum = 255;
            this.numAdjustCurrent3.Name = "numAdjustCurrent3";
            this.numAdjustCurrent3.Size = new Size(70, 24);
            this.numAdjustCurrent3.TabIndex = 26;
            // lbAdjustCurrent6
            this.lbAdjustCurrent6.AutoSize = true;
            this.lbAdjustCurrent6.Location = new Point(244, 138);
            this.lbAdjustCurrent6.Name = "lbAdjustCurrent6";
            this.lbAdjustCurrent6.Size = new Size(18, 17);
            this.lbAdjustCurrent6.TabIndex = 25;
            this.lbAdjustCurrent6.Text = "L:";
            // numAdjustCurrent2
            this.numAdjustCurrent2.Location = new Point(158, 136);
            this.numAdjustCurrent2.Maximum = 255;
            this.numAdjustCurrent2.Name = "numAdjustCurrent2";
            this.numAdjustCurrent2.Size = new Size(70, 24);
            this.numAdjustCurrent2.TabIndex = 24;
            // lbAdjustCurrent5
            this.lbAdjustCurrent5.AutoSize = true;
            this.lbAdjustCurrent5.Location = new Point(128, 138);
            this.lbAdjustCurrent5.Name = "lbAdjustCurrent5";
            this.lbAdjustCurrent5.Size = new Size(24, 17);
            this.lbAdjustCurrent5.TabIndex = 23;
            this.lbAdjustCurrent5.Text = "M:";
            // numAdjustCurrent1
            this.numAdjustCurrent1.Location = new Point(44, 136);
            this.numAdjustCurrent1.Maximum = 255;
            this.numAdjustCurrent1.Name = "numAdjustCurrent1";
            this.numAdjustCurrent1.Size = new Size(70, 24);
            this.numAdjustCurrent1.TabIndex = 22;
            // lbAdjustCurrent4
            this.lbAdjustCurrent4.AutoSize = true;
            this.lbAdjustCurrent4.Location = new Point(17, 138);
            this.lbAdjustCurrent4.Name = "lbAdjustCurrent4";
            this.lbAdjustCurrent4.Size = new Size(21, 17);
            this.lbAdjustCurrent4.TabIndex = 21;
            this.lbAdjustCurrent4.Text = "H:";
            // btnReadCurrent
            this.btnReadCurrent.Location = new Point(350, 100);
            this.btnReadCurrent.Name = "btnReadCurrent";
            this.btnReadCurrent.Size = new Size(145, 23);
            this.btnReadCurrent.TabIndex = 20;
            this.btnReadCurrent.Text = "Read";
            this.btnReadCurrent.UseVisualStyleBackColor = true;
            this.btnReadCurrent.Click += new EventHandler(this.btnReadCurrent_Click);
            // lbAdjustCurrent3
            this.lbAdjustCurrent3.AutoSize = true;
            this.lbAdjustCurrent3.Location = new Point(17, 103);
            this.lbAdjustCurrent3.Name = "lbAdjustCurrent3";
            this.lbAdjustCurrent3.Size = new Size(97, 17);
            this.lbAdjustCurrent3.TabIndex = 19;
            this.lbAdjustCurrent3.Text = "Manually adjust";
            // btnAdjustCurrent
            this.btnAdjustCurrent.Location = new Point(350, 66);
            this.btnAdjustCurrent.Name = "btnAdjustCurrent";
            this.btnAdjustCurrent.Size = new Size(145, 23);
            this.btnAdjustCurrent.TabIndex = 18;
            this.btnAdjustCurrent.Text = "Auto adjust";
            this.btnAdjustCurrent.UseVisualStyleBackColor = true;
            this.btnAdjustCurrent.Click += new EventHandler(this.btnAdjustCurrent_Click);
            // lbAdjustCurrent2
            this.lbAdjustCurrent2.AutoSize = true;
            this.lbAdjustCurrent2.Location = new Point(17, 70);
            this.lbAdjustCurrent2.Name = "lbAdjustCurrent2";
            this.lbAdjustCurrent2.Size = new Size(171, 17);
            this.lbAdjustCurrent2.TabIndex = 17;
            this.lbAdjustCurrent2.Text = "Standard value of current(A):";
            // cbAdjustCurrent
            this.cbAdjustCurrent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAdjustCurrent.FormattingEnabled = true;
            this.cbAdjustCurrent.Items.AddRange(new object[] {"A", "B", "C"});
            this.cbAdjustCurrent.Location = new Point(79, 27);
            this.cbAdjustCurrent.Name = "cbAdjustCurrent";
            this.cbAdjustCurrent.Size = new Size(104, 23);
            this.cbAdjustCurrent.TabIndex = 16;
            // lbAdjustCurrent1
            this.lbAdjustCurrent1.AutoSize = true;
            this.lbAdjustCurrent1.Location = new Point(17, 30);
            this.lbAdjustCurrent1.Name = "lbAdjustCurrent1";
            this.lbAdjustCurrent1.Size = new Size(45, 17);
            this.lbAdjustCurrent1.TabIndex = 15;
            this.lbAdjustCurrent1.Text = "Phase:";
            // P3
            this.P3.BorderStyle = BorderStyle.FixedSingle;
            this.P3.Controls.Add(this.grpAdjustVoltage);
            this.P3.Dock = DockStyle.Top;
            this.P3.Location = new Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new Size(515, 282);
            this.P3.TabIndex = 1;
            // grpAdjustVoltage
            this.grpAdjustVoltage.Controls.Add(this.P5);
            this.grpAdjustVoltage.Controls.Add(this.txtAdjustVoltage);
            this.grpAdjustVoltage.Controls.Add(this.btnManuallyAdjustVoltage);
            this.grpAdjustVoltage.Controls.Add(this.numAdjustVoltage3);
            this.grpAdjustVoltage.Controls.Add(this.lbAdjustVoltage6);
            this.grpAdjustVoltage.Controls.Add(this.numAdjustVoltage2);
            this.grpAdjustVoltage.Controls.Add(this.lbAdjustVoltage5);
            this.grpAdjustVoltage.Controls.Add(this.numAdjustVoltage1);
            this.grpAdjustVoltage.Controls.Add(this.lbAdjustVoltage4);
            this.grpAdjustVoltage.Controls.Add(this.btnReadVoltage);
            this.grpAdjustVoltage.Controls.Add(this.lbAdjustVoltage3);
            this.grpAdjustVoltage.Controls.Add(this.btnAdjustVoltage);
            this.grpAdjustVoltage.Controls.Add(this.lbAdjustVoltage2);
            this.grpAdjustVoltage.Controls.Add(this.cbAdjustVoltage);
            this.grpAdjustVoltage.Controls.Add(this.lbAdjustVoltage1);
            this.grpAdjustVoltage.Dock = DockStyle.Fill;
            this.grpAdjustVoltage.Location = new Point(0, 0);
            this.grpAdjustVoltage.Name = "grpAdjustVoltage";
            this.grpAdjustVoltage.Size = new Size(513, 280);
            this.grpAdjustVoltage.TabIndex = 0;
            this.grpAdjustVoltage.TabStop = false;
            this.grpAdjustVoltage.Text = "Adjust voltage";
            // P5
            this.P5.BorderStyle = BorderStyle.Fixed3D;
            this.P5.Controls.Add(this.lbCurrentVoltage);
            this.P5.Controls.Add(this.lbCurrentPhaseV);
            this.P5.Controls.Add(this.lbAdjustVoltage9);
            this.P5.Controls.Add(this.lbAdjustVoltage8);
            this.P5.Controls.Add(this.lbAdjustVoltage7);
            this.P5.Location = new Point(17, 169);
            this.P5.Name = "P5";
            this.P5.Size = new Size(475, 105);
            this.P5.TabIndex = 14;
            // lbCurrentVoltage
            this.lbCurrentVoltage.AutoSize = true;
            this.lbCurrentVoltage.ForeColor = Color.Blue;
            this.lbCurrentVoltage.Location = new Point(335, 71);
            this.lbCurrentVoltage.Name = "lbCurrentVoltage";
            this.lbCurrentVoltage.Size = new Size(15, 17);
            this.lbCurrentVoltage.TabIndex = 4;
            this.lbCurrentVoltage.Text = "0";
            // lbCurrentPhaseV
            this.lbCurrentPhaseV.AutoSize = true;
            this.lbCurrentPhaseV.ForeColor = Color.Blue;
            this.lbCurrentPhaseV.Location = new Point(335, 36);
            this.lbCurrentPhaseV.Name = "lbCurrentPhaseV";
            this.lbCurrentPhaseV.Size = new Size(15, 17);
            this.lbCurrentPhaseV.TabIndex = 3;
            this.lbCurrentPhaseV.Text = "0";
            // lbAdjustVoltage9
            this.lbAdjustVoltage9.AutoSize = true;
            this.lbAdjustVoltage9.Location = new Point(109, 71);
            this.lbAdjustVoltage9.Name = "lbAdjustVoltage9";
            this.lbAdjustVoltage9.Size = new Size(139, 17);
            this.lbAdjustVoltage9.TabIndex = 2;
            this.lbAdjustVoltage9.Text = "The current voltage(V):";
            // lbAdjustVoltage8
            this.lbAdjustVoltage8.AutoSize = true;
            this.lbAdjustVoltage8.Location = new Point(109, 36);
            this.lbAdjustVoltage8.Name = "lbAdjustVoltage8";
            this.lbAdjustVoltage8.Size = new Size(114, 17);
            this.lbAdjustVoltage8.TabIndex = 1;
            this.lbAdjustVoltage8.Text = "The current phase:";
            // lbAdjustVoltage7
            this.lbAdjustVoltage7.AutoSize = true;
            this.lbAdjustVoltage7.Location = new Point(8, 8);
            this.lbAdjustVoltage7.Name = "lbAdjustVoltage7";
            this.lbAdjustVoltage7.Size = new Size(133, 17);
            this.lbAdjustVoltage7.TabIndex = 0;
            this.lbAdjustVoltage7.Text = "Results of adjustment:";
            // txtAdjustVoltage
            this.txtAdjustVoltage.Location = new Point(201, 70);
            this.txtAdjustVoltage.MaxLength = 6;
            this.txtAdjustVoltage.Name = "txtAdjustVoltage";
            this.txtAdjustVoltage.Size = new Size(100, 24);
            this.txtAdjustVoltage.TabIndex = 13;
            this.txtAdjustVoltage.KeyPress += new KeyPressEventHandler(this.txtAdjustVoltage_KeyPress);
            // btnManuallyAdjustVoltage
            this.btnManuallyAdjustVoltage.Location = new Point(347, 139);
            this.btnManuallyAdjustVoltage.Name = "btnManuallyAdjustVoltage";
            this.btnManuallyAdjustVoltage.Size = new Size(145, 23);
            this.btnManuallyAdjustVoltage.TabIndex = 12;
            this.btnManuallyAdjustVoltage.Text = "Manually adjust";
            this.btnManuallyAdjustVoltage.UseVisualStyleBackColor = true;
            this.btnManuallyAdjustVoltage.Click += new EventHandler(this.btnManuallyAdjustVoltage_Click);
            // numAdjustVoltage3
            this.numAdjustVoltage3.Location = new Point(271, 139);
            this.numAdjustVoltage3.Maximum = 255;
            this.numAdjustVoltage3.Name = "numAdjustVoltage3";
            this.numAdjustVoltage3.Size = new Size(70, 24);
            this.numAdjustVoltage3.TabIndex = 11;
            // lbAdjustVoltage6
            this.lbAdjustVoltage6.AutoSize = true;
            this.lbAdjustVoltage6.Location = new Point(244, 141);
            this.lbAdjustVoltage6.Name = "lbAdjustVoltage6";
            this.lbAdjustVoltage6.Size = new Size(18, 17);
            this.lbAdjustVoltage6.TabIndex = 10;
            this.lbAdjustVoltage6.Text = "L:";
            // numAdjustVoltage2
            this.numAdjustVoltage2.Location = new Point(155, 139);
            this.numAdjustVoltage2.Maximum = 255;
            this.numAdjustVoltage2.Name = "numAdjustVoltage2";
            this.numAdjustVoltage2.Size = new Size(70, 24);
            this.numAdjustVoltage2.TabIndex = 9;
            // lbAdjustVoltage5
            this.lbAdjustVoltage5.AutoSize = true;
            this.lbAdjustVoltage5.Location = new Point(127, 141);
            this.lbAdjustVoltage5.Name = "lbAdjustVoltage5";
            this.lbAdjustVoltage5.Size = new Size(24, 17);
            this.lbAdjustVoltage5.TabIndex = 8;
            this.lbAdjustVoltage5.Text = "M:";
            // numAdjustVoltage1
            this.numAdjustVoltage1.Location = new Point(41, 139);
            this.numAdjustVoltage1.Maximum = 255;
            this.numAdjustVoltage1.Name = "numAdjustVoltage1";
            this.numAdjustVoltage1.Size = new Size(70, 24);
            this.numAdjustVoltage1.TabIndex = 7;
            // lbAdjustVoltage4
            this.lbAdjustVoltage4.AutoSize = true;
            this.lbAdjustVoltage4.Location = new Point(14, 141);
            this.lbAdjustVoltage4.Name = "lbAdjustVoltage4";
            this.lbAdjustVoltage4.Size = new Size(21, 17);
            this.lbAdjustVoltage4.TabIndex = 6;
            this.lbAdjustVoltage4.Text = "H:";
            // btnReadVoltage
            this.btnReadVoltage.Location = new Point(347, 103);
            this.btnReadVoltage.Name = "btnReadVoltage";
            this.btnReadVoltage.Size = new Size(145, 23);
            this.btnReadVoltage.TabIndex = 5;
            this.btnReadVoltage.Text = "Read";
            this.btnReadVoltage.UseVisualStyleBackColor = true;
            this.btnReadVoltage.Click += new EventHandler(this.btnReadVoltage_Click);
            // lbAdjustVoltage3
            this.lbAdjustVoltage3.AutoSize = true;
            this.lbAdjustVoltage3.Location = new Point(14, 106);
            this.lbAdjustVoltage3.Name = "lbAdjustVoltage3";
            this.lbAdjustVoltage3.Size = new Size(97, 17);
            this.lbAdjustVoltage3.TabIndex = 4;
            this.lbAdjustVoltage3.Text = "Manually adjust";
            // btnAdjustVoltage
            this.btnAdjustVoltage.Location = new Point(347, 69);
            this.btnAdjustVoltage.Name = "btnAdjustVoltage";
            this.btnAdjustVoltage.Size = new Size(145, 23);
            this.btnAdjustVoltage.TabIndex = 3;
            this.btnAdjustVoltage.Text = "Auto adjust";
            this.btnAdjustVoltage.UseVisualStyleBackColor = true;
            this.btnAdjustVoltage.Click += new EventHandler(this.btnAdjustVoltage_Click);
            // lbAdjustVoltage2
            this.lbAdjustVoltage2.AutoSize = true;
            this.lbAdjustVoltage2.Location = new Point(14, 72);
            this.lbAdjustVoltage2.Name = "lbAdjustVoltage2";
            this.lbAdjustVoltage2.Size = new Size(171, 17);
            this.lbAdjustVoltage2.TabIndex = 2;
            this.lbAdjustVoltage2.Text = "Standard value of voltage(V):";
            // cbAdjustVoltage
            this.cbAdjustVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAdjustVoltage.FormattingEnabled = true;
            this.cbAdjustVoltage.Items.AddRange(new object[] {"A", "B", "C"});
            this.cbAdjustVoltage.Location = new Point(76, 30);
            this.cbAdjustVoltage.Name = "cbAdjustVoltage";
            this.cbAdjustVoltage.Size = new Size(104, 23);
            this.cbAdjustVoltage.TabIndex = 1;
            // lbAdjustVoltage1
            this.lbAdjustVoltage1.AutoSize = true;
            this.lbAdjustVoltage1.Location = new Point(14, 33);
            this.lbAdjustVoltage1.Name = "lbAdjustVoltage1";
            this.lbAdjustVoltage1.Size = new Size(45, 17);
            this.lbAdjustVoltage1.TabIndex = 0;
            this.lbAdjustVoltage1.Text = "Phase:";
            // tabCommunicationSettings
            this.tabCommunicationSettings.BackColor = Color.White;
            this.tabCommunicationSettings.Controls.Add(this.panel16);
            this.tabCommunicationSettings.Location = new Point(4, 22);
            this.tabCommunicationSettings.Name = "tabCommunicationSettings";
            this.tabCommunicationSettings.Padding = new Padding(3);
            this.tabCommunicationSettings.Size = new Size(1028, 577);
            this.tabCommunicationSettings.TabIndex = 12;
            this.tabCommunicationSettings.Text = "Communication Settings";
            // panel16
            this.panel16.BorderStyle = BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.splitter2);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Dock = DockStyle.Fill;
            this.panel16.Location = new Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(1022, 571);
            this.panel16.TabIndex = 15;
            // splitter2
            this.splitter2.Dock = DockStyle.Right;
            this.splitter2.Location = new Point(642, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new Size(3, 569);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // panel17
            this.panel17.Dock = DockStyle.Fill;
            this.panel17.Location = new Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(645, 569);
            this.panel17.TabIndex = 1;
            // panel18
            this.panel18.Dock = DockStyle.Right;
            this.panel18.Location = new Point(645, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(375, 569);
            this.panel18.TabIndex = 0;
            // tabLogic
            this.tabLogic.Controls.Add(this.groupBox11);
            this.tabLogic.Controls.Add(this.grbLogicNum);
            this.tabLogic.Controls.Add(this.groupBox8);
            this.tabLogic.Location = new Point(4, 22);
            this.tabLogic.Name = "tabLogic";
            this.tabLogic.Size = new Size(1028, 577);
            this.tabLogic.TabIndex = 13;
            this.tabLogic.Text = "Logic function";
            this.tabLogic.UseVisualStyleBackColor = true;
            // groupBox11
            this.groupBox11.Controls.Add(this.label63);
            this.groupBox11.Controls.Add(this.label62);
            this.groupBox11.Controls.Add(this.btnTure);
            this.groupBox11.Controls.Add(this.btnFalse);
            this.groupBox11.Controls.Add(this.nudDelaySecond1);
            this.groupBox11.Controls.Add(this.nudDelayMinute1);
            this.groupBox11.Controls.Add(this.nudDelayHour1);
            this.groupBox11.Controls.Add(this.label54);
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.nudDelaySecond);
            this.groupBox11.Controls.Add(this.nudDelayMinute);
            this.groupBox11.Controls.Add(this.nudDelayHour);
            this.groupBox11.Controls.Add(this.label51);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.groupBox9);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Dock = DockStyle.Fill;
            this.groupBox11.Location = new Point(821, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(207, 577);
            this.groupBox11.TabIndex = 70;
            this.groupBox11.TabStop = false;
            // label63
            this.label63.AutoSize = true;
            this.label63.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label63.Location = new Point(33, 209);
            this.label63.Name = "label63";
            this.label63.Size = new Size(101, 14);
            this.label63.TabIndex = 133;
            this.label63.Text = "Logic False Delay";
            // label62
            this.label62.AutoSize = true;
            this.label62.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label62.Location = new Point(29, 139);
            this.label62.Name = "label62";
            this.label62.Size = new Size(102, 14);
            this.label62.TabIndex = 132;
            this.label62.Text = "0-36000s   (h:m:s):";
            // btnTure
            this.btnTure.Font = new Font("Calibri", 10F);
            this.btnTure.Location = new Point(6, 361);
            this.btnTure.Margin = new Padding(3, 4, 3, 4);
            this.btnTure.Name = "btnTure";
            this.btnTure.Size = new Size(198, 28);
            this.btnTure.TabIndex = 130;
            this.btnTure.Text = "True targets configuration";
            this.btnTure.UseVisualStyleBackColor = true;
            this.btnTure.Click += new EventHandler(this.btnTure_Click);
            // btnFalse
            this.btnFalse.Font = new Font("Calibri", 10F);
            this.btnFalse.Location = new Point(6, 397);
            this.btnFalse.Margin = new Padding(3, 4, 3, 4);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Size = new Size(198, 28);
            this.btnFalse.TabIndex = 131;
            this.btnFalse.Text = "False targets configuration";
            this.btnFalse.UseVisualStyleBackColor = true;
            this.btnFalse.Click += new EventHandler(this.btnFalse_Click);
            // nudDelaySecond1
            this.nudDelaySecond1.Location = new Point(145, 249);
            this.nudDelaySecond1.Maximum = 59;
            this.nudDelaySecond1.Name = "nudDelaySecond1";
            this.nudDelaySecond1.Size = new Size(56, 24);
            this.nudDelaySecond1.TabIndex = 86;
            this.nudDelaySecond1.ValueChanged += new EventHandler(this.nudDelayHour1_ValueChanged);
            // nudDelayMinute1
            this.nudDelayMinute1.Location = new Point(80, 249);
            this.nudDelayMinute1.Maximum = 59;
            this.nudDelayMinute1.Name = "nudDelayMinute1";
            this.nudDelayMinute1.Size = new Size(56, 24);
            this.nudDelayMinute1.TabIndex = 85;
            this.nudDelayMinute1.ValueChanged += new EventHandler(this.nudDelayHour1_ValueChanged);
            // nudDelayHour1
            this.nudDelayHour1.Location = new Point(16, 249);
            this.nudDelayHour1.Maximum = 23;
            this.nudDelayHour1.Name = "nudDelayHour1";
            this.nudDelayHour1.Size = new Size(56, 24);
            this.nudDelayHour1.TabIndex = 84;
            this.nudDelayHour1.ValueChanged += new EventHandler(this.nudDelayHour1_ValueChanged);
            // label54
            this.label54.AutoSize = true;
            this.label54.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label54.Location = new Point(71, 253);
            this.label54.Name = "label54";
            this.label54.Size = new Size(10, 14);
            this.label54.TabIndex = 87;
            this.label54.Text = ":";
            // label55
            this.label55.AutoSize = true;
            this.label55.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label55.Location = new Point(135, 253);
            this.label55.Name = "label55";
            this.label55.Size = new Size(10, 14);
            this.label55.TabIndex = 88;
            this.label55.Text = ":";
            // nudDelaySecond
            this.nudDelaySecond.Location = new Point(145, 166);
            this.nudDelaySecond.Maximum = 59;
            this.nudDelaySecond.Name = "nudDelaySecond";
            this.nudDelaySecond.Size = new Size(56, 24);
            this.nudDelaySecond.TabIndex = 81;
            this.nudDelaySecond.ValueChanged += new EventHandler(this.nudDelayHour_ValueChanged);
            // nudDelayMinute
            this.nudDelayMinute.Location = new Point(80, 166);
            this.nudDelayMinute.Maximum = 59;
            this.nudDelayMinute.Name = "nudDelayMinute";
            this.nudDelayMinute.Size = new Size(56, 24);
            this.nudDelayMinute.TabIndex = 80;
            this.nudDelayMinute.ValueChanged += new EventHandler(this.nudDelayHour_ValueChanged);
            // nudDelayHour
            this.nudDelayHour.Location = new Point(16, 166);
            this.nudDelayHour.Maximum = 23;
            this.nudDelayHour.Name = "nudDelayHour";
            this.nudDelayHour.Size = new Size(56, 24);
            this.nudDelayHour.TabIndex = 79;
            this.nudDelayHour.ValueChanged += new EventHandler(this.nudDelayHour_ValueChanged);
            // label51
            this.label51.AutoSize = true;
            this.label51.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label51.Location = new Point(33, 228);
            this.label51.Name = "label51";
            this.label51.Size = new Size(117, 14);
            this.label51.TabIndex = 72;
            this.label51.Text = "0 - 36000s      (h:m:s):";
            // label50
            this.label50.AutoSize = true;
            this.label50.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label50.Location = new Point(33, 118);
            this.label50.Name = "label50";
            this.label50.Size = new Size(94, 14);
            this.label50.TabIndex = 71;
            this.label50.Text = "Logic True Delay";
            // groupBox9
            this.groupBox9.Controls.Add(this.panel38);
            this.groupBox9.Dock = DockStyle.Top;
            this.groupBox9.Location = new Point(3, 20);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(201, 82);
            this.groupBox9.TabIndex = 69;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Relation";
            // panel38
            this.panel38.AutoScroll = true;
            this.panel38.Controls.Add(this.rbOr);
            this.panel38.Controls.Add(this.rbAnd);
            this.panel38.Dock = DockStyle.Fill;
            this.panel38.Location = new Point(3, 20);
            this.panel38.Name = "panel38";
            this.panel38.Size = new Size(195, 59);
            this.panel38.TabIndex = 61;
            // rbOr
            this.rbOr.AutoSize = true;
            this.rbOr.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbOr.Location = new Point(133, 17);
            this.rbOr.Name = "rbOr";
            this.rbOr.Size = new Size(40, 18);
            this.rbOr.TabIndex = 2;
            this.rbOr.Text = "OR";
            this.rbOr.UseVisualStyleBackColor = true;
            this.rbOr.CheckedChanged += new EventHandler(this.rbAnd_CheckedChanged);
            // rbAnd
            this.rbAnd.AutoSize = true;
            this.rbAnd.Checked = true;
            this.rbAnd.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbAnd.Location = new Point(22, 17);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Size = new Size(48, 18);
            this.rbAnd.TabIndex = 1;
            this.rbAnd.TabStop = true;
            this.rbAnd.Text = "AND";
            this.rbAnd.UseVisualStyleBackColor = true;
            this.rbAnd.CheckedChanged += new EventHandler(this.rbAnd_CheckedChanged);
            // label52
            this.label52.AutoSize = true;
            this.label52.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label52.Location = new Point(71, 170);
            this.label52.Name = "label52";
            this.label52.Size = new Size(10, 14);
            this.label52.TabIndex = 82;
            this.label52.Text = ":";
            // label53
            this.label53.AutoSize = true;
            this.label53.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label53.Location = new Point(135, 170);
            this.label53.Name = "label53";
            this.label53.Size = new Size(10, 14);
            this.label53.TabIndex = 83;
            this.label53.Text = ":";
            // grbLogicNum
            this.grbLogicNum.Controls.Add(this.panel21);
            this.grbLogicNum.Dock = DockStyle.Left;
            this.grbLogicNum.Location = new Point(242, 0);
            this.grbLogicNum.Name = "grbLogicNum";
            this.grbLogicNum.Size = new Size(579, 577);
            this.grbLogicNum.TabIndex = 67;
            this.grbLogicNum.TabStop = false;
            this.grbLogicNum.Text = "Logic Info";
            // panel21
            this.panel21.AutoScroll = true;
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Controls.Add(this.pnlLoadImbalance);
            this.panel21.Controls.Add(this.panel32);
            this.panel21.Controls.Add(this.panel31);
            this.panel21.Controls.Add(this.panel30);
            this.panel21.Controls.Add(this.pnlV3);
            this.panel21.Controls.Add(this.pnlV2);
            this.panel21.Controls.Add(this.pnlV1);
            this.panel21.Dock = DockStyle.Fill;
            this.panel21.Location = new Point(3, 20);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(573, 554);
            this.panel21.TabIndex = 61;
            // panel22
            this.panel22.AutoScroll = true;
            this.panel22.Controls.Add(this.panel27);
            this.panel22.Controls.Add(this.panel24);
            this.panel22.Controls.Add(this.panel23);
            this.panel22.Controls.Add(this.panel34);
            this.panel22.Dock = DockStyle.Fill;
            this.panel22.Location = new Point(0, 245);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(573, 309);
            this.panel22.TabIndex = 72;
            // panel27
            this.panel27.Controls.Add(this.chkbGeneralSwitch);
            this.panel27.Controls.Add(this.cbConditions);
            this.panel27.Controls.Add(this.label56);
            this.panel27.Controls.Add(this.label57);
            this.panel27.Controls.Add(this.tbGeneralSwitch);
            this.panel27.Dock = DockStyle.Top;
            this.panel27.Location = new Point(0, 243);
            this.panel27.Name = "panel27";
            this.panel27.Size = new Size(573, 35);
            this.panel27.TabIndex = 94;
            // chkbGeneralSwitch
            this.chkbGeneralSwitch.AutoSize = true;
            this.chkbGeneralSwitch.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbGeneralSwitch.Location = new Point(10, 5);
            this.chkbGeneralSwitch.Name = "chkbGeneralSwitch";
            this.chkbGeneralSwitch.Size = new Size(79, 18);
            this.chkbGeneralSwitch.TabIndex = 9;
            this.chkbGeneralSwitch.Text = "UV switch";
            this.chkbGeneralSwitch.UseVisualStyleBackColor = true;
            this.chkbGeneralSwitch.CheckedChanged += new EventHandler(this.chkbGeneralSwitch_CheckedChanged);
            // cbConditions
            this.cbConditions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConditions.FormattingEnabled = true;
            this.cbConditions.Location = new Point(427, 3);
            this.cbConditions.Name = "cbConditions";
            this.cbConditions.Size = new Size(80, 23);
            this.cbConditions.TabIndex = 8;
            this.cbConditions.SelectedIndexChanged += new EventHandler(this.cbConditions_SelectedIndexChanged);
            // label56
            this.label56.AutoSize = true;
            this.label56.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label56.Location = new Point(170, 9);
            this.label56.Name = "label56";
            this.label56.Size = new Size(67, 14);
            this.label56.TabIndex = 4;
            this.label56.Text = "Switch NO.:";
            // label57
            this.label57.AutoSize = true;
            this.label57.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label57.Location = new Point(355, 9);
            this.label57.Name = "label57";
            this.label57.Size = new Size(53, 14);
            this.label57.TabIndex = 7;
            this.label57.Text = "Relation";
            // tbGeneralSwitch
            this.tbGeneralSwitch.Location = new Point(253, 3);
            this.tbGeneralSwitch.Name = "tbGeneralSwitch";
            this.tbGeneralSwitch.Size = new Size(83, 24);
            this.tbGeneralSwitch.TabIndex = 5;
            this.tbGeneralSwitch.TextChanged += new EventHandler(this.tbGeneralSwitch_TextChanged);
            this.tbGeneralSwitch.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // panel24
            this.panel24.Controls.Add(this.chkb6);
            this.panel24.Controls.Add(this.chkb255);
            this.panel24.Controls.Add(this.chkb5);
            this.panel24.Controls.Add(this.chkb0);
            this.panel24.Controls.Add(this.chkb4);
            this.panel24.Controls.Add(this.chkb1);
            this.panel24.Controls.Add(this.chkb3);
            this.panel24.Controls.Add(this.chkb2);
            this.panel24.Dock = DockStyle.Top;
            this.panel24.Location = new Point(0, 183);
            this.panel24.Name = "panel24";
            this.panel24.Size = new Size(573, 60);
            this.panel24.TabIndex = 93;
            // chkb6
            this.chkb6.AutoSize = true;
            this.chkb6.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb6.Location = new Point(323, 34);
            this.chkb6.Name = "chkb6";
            this.chkb6.Size = new Size(73, 18);
            this.chkb6.TabIndex = 12;
            this.chkb6.Text = "Saturday";
            this.chkb6.UseVisualStyleBackColor = true;
            this.chkb6.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // chkb255
            this.chkb255.AutoSize = true;
            this.chkb255.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb255.Location = new Point(10, 6);
            this.chkb255.Name = "chkb255";
            this.chkb255.Size = new Size(64, 18);
            this.chkb255.TabIndex = 5;
            this.chkb255.Text = "Invalid";
            this.chkb255.UseVisualStyleBackColor = true;
            this.chkb255.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged);
            // chkb5
            this.chkb5.AutoSize = true;
            this.chkb5.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb5.Location = new Point(211, 35);
            this.chkb5.Name = "chkb5";
            this.chkb5.Size = new Size(59, 18);
            this.chkb5.TabIndex = 11;
            this.chkb5.Text = "Friday";
            this.chkb5.UseVisualStyleBackColor = true;
            this.chkb5.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // chkb0
            this.chkb0.AutoSize = true;
            this.chkb0.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb0.Location = new Point(108, 6);
            this.chkb0.Name = "chkb0";
            this.chkb0.Size = new Size(65, 18);
            this.chkb0.TabIndex = 6;
            this.chkb0.Text = "Sunday";
            this.chkb0.UseVisualStyleBackColor = true;
            this.chkb0.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // chkb4
            this.chkb4.AutoSize = true;
            this.chkb4.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb4.Location = new Point(108, 35);
            this.chkb4.Name = "chkb4";
            this.chkb4.Size = new Size(75, 18);
            this.chkb4.TabIndex = 10;
            this.chkb4.Text = "Thursday";
            this.chkb4.UseVisualStyleBackColor = true;
            this.chkb4.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // chkb1
            this.chkb1.AutoSize = true;
            this.chkb1.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb1.Location = new Point(211, 6);
            this.chkb1.Name = "chkb1";
            this.chkb1.Size = new Size(69, 18);
            this.chkb1.TabIndex = 7;
            this.chkb1.Text = "Monday";
            this.chkb1.UseVisualStyleBackColor = true;
            this.chkb1.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // chkb3
            this.chkb3.AutoSize = true;
            this.chkb3.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb3.Location = new Point(9, 35);
            this.chkb3.Name = "chkb3";
            this.chkb3.Size = new Size(90, 18);
            this.chkb3.TabIndex = 9;
            this.chkb3.Text = "Wednesday";
            this.chkb3.UseVisualStyleBackColor = true;
            this.chkb3.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // chkb2
            this.chkb2.AutoSize = true;
            this.chkb2.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkb2.Location = new Point(323, 6);
            this.chkb2.Name = "chkb2";
            this.chkb2.Size = new Size(70, 18);
            this.chkb2.TabIndex = 8;
            this.chkb2.Text = "Tuesday";
            this.chkb2.UseVisualStyleBackColor = true;
            this.chkb2.CheckedChanged += new EventHandler(this.chkb255_CheckedChanged_1);
            // panel23
            this.panel23.Controls.Add(this.tbCChannel);
            this.panel23.Controls.Add(this.label46);
            this.panel23.Controls.Add(this.label49);
            this.panel23.Controls.Add(this.chkbC);
            this.panel23.Controls.Add(this.label48);
            this.panel23.Controls.Add(this.tbBChannel);
            this.panel23.Controls.Add(this.cbStart);
            this.panel23.Controls.Add(this.label47);
            this.panel23.Controls.Add(this.nudStartHourLogicFunction);
            this.panel23.Controls.Add(this.tbAChannel);
            this.panel23.Controls.Add(this.nudStartMinuteLogicFunction);
            this.panel23.Controls.Add(this.cbEnd);
            this.panel23.Controls.Add(this.chkbB);
            this.panel23.Controls.Add(this.nudEndHourLogicFunction);
            this.panel23.Controls.Add(this.chkbA);
            this.panel23.Controls.Add(this.nudEndMinuteLogicFunction);
            this.panel23.Controls.Add(this.label41);
            this.panel23.Dock = DockStyle.Top;
            this.panel23.Location = new Point(0, 73);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(573, 110);
            this.panel23.TabIndex = 92;
            // tbCChannel
            this.tbCChannel.Location = new Point(429, 76);
            this.tbCChannel.Name = "tbCChannel";
            this.tbCChannel.Size = new Size(80, 24);
            this.tbCChannel.TabIndex = 91;
            this.tbCChannel.TextChanged += new EventHandler(this.tbAChannel_TextChanged);
            this.tbCChannel.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // label46
            this.label46.AutoSize = true;
            this.label46.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label46.Location = new Point(6, 73);
            this.label46.Name = "label46";
            this.label46.Size = new Size(30, 14);
            this.label46.TabIndex = 73;
            this.label46.Text = "End:";
            // label49
            this.label49.AutoSize = true;
            this.label49.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label49.Location = new Point(515, 81);
            this.label49.Name = "label49";
            this.label49.Size = new Size(38, 14);
            this.label49.TabIndex = 90;
            this.label49.Text = "(Kw.h)";
            // chkbC
            this.chkbC.AutoSize = true;
            this.chkbC.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbC.Location = new Point(265, 80);
            this.chkbC.Name = "chkbC";
            this.chkbC.Size = new Size(149, 18);
            this.chkbC.TabIndex = 86;
            this.chkbC.Text = "C phase No More than:";
            this.chkbC.UseVisualStyleBackColor = true;
            this.chkbC.CheckedChanged += new EventHandler(this.chkbA_CheckedChanged);
            // label48
            this.label48.AutoSize = true;
            this.label48.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label48.Location = new Point(515, 11);
            this.label48.Name = "label48";
            this.label48.Size = new Size(38, 14);
            this.label48.TabIndex = 75;
            this.label48.Text = "(Kw.h)";
            // tbBChannel
            this.tbBChannel.Location = new Point(429, 41);
            this.tbBChannel.Name = "tbBChannel";
            this.tbBChannel.Size = new Size(80, 24);
            this.tbBChannel.TabIndex = 89;
            this.tbBChannel.TextChanged += new EventHandler(this.tbAChannel_TextChanged);
            this.tbBChannel.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // cbStart
            this.cbStart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStart.FormattingEnabled = true;
            this.cbStart.Location = new Point(50, 14);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new Size(69, 23);
            this.cbStart.TabIndex = 77;
            this.cbStart.SelectedIndexChanged += new EventHandler(this.cbStart_SelectedIndexChanged);
            // label47
            this.label47.AutoSize = true;
            this.label47.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label47.Location = new Point(515, 46);
            this.label47.Name = "label47";
            this.label47.Size = new Size(38, 14);
            this.label47.TabIndex = 88;
            this.label47.Text = "(Kw.h)";
            // nudStartHourLogicFunction
            this.nudStartHourLogicFunction.Location = new Point(128, 15);
            this.nudStartHourLogicFunction.Maximum = 255;
            this.nudStartHourLogicFunction.Name = "nudStartHourLogicFunction";
            this.nudStartHourLogicFunction.Size = new Size(56, 24);
            this.nudStartHourLogicFunction.TabIndex = 78;
            this.nudStartHourLogicFunction.ValueChanged += new EventHandler(this.nudStartHourLogicFunction_ValueChanged);
            // tbAChannel
            this.tbAChannel.Location = new Point(429, 6);
            this.tbAChannel.Name = "tbAChannel";
            this.tbAChannel.Size = new Size(80, 24);
            this.tbAChannel.TabIndex = 87;
            this.tbAChannel.TextChanged += new EventHandler(this.tbAChannel_TextChanged);
            this.tbAChannel.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // nudStartMinuteLogicFunction
            this.nudStartMinuteLogicFunction.Location = new Point(194, 14);
            this.nudStartMinuteLogicFunction.Maximum = 255;
            this.nudStartMinuteLogicFunction.Name = "nudStartMinuteLogicFunction";
            this.nudStartMinuteLogicFunction.Size = new Size(56, 24);
            this.nudStartMinuteLogicFunction.TabIndex = 79;
            this.nudStartMinuteLogicFunction.ValueChanged += new EventHandler(this.nudStartMinuteLogicFunction_ValueChanged);
            // cbEnd
            this.cbEnd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEnd.FormattingEnabled = true;
            this.cbEnd.Location = new Point(50, 70);
            this.cbEnd.Name = "cbEnd";
            this.cbEnd.Size = new Size(69, 23);
            this.cbEnd.TabIndex = 80;
            this.cbEnd.SelectedIndexChanged += new EventHandler(this.cbEnd_SelectedIndexChanged);
            // chkbB
            this.chkbB.AutoSize = true;
            this.chkbB.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbB.Location = new Point(265, 45);
            this.chkbB.Name = "chkbB";
            this.chkbB.Size = new Size(150, 18);
            this.chkbB.TabIndex = 85;
            this.chkbB.Text = "B phase No More than:";
            this.chkbB.UseVisualStyleBackColor = true;
            this.chkbB.CheckedChanged += new EventHandler(this.chkbA_CheckedChanged);
            // nudEndHourLogicFunction
            this.nudEndHourLogicFunction.Location = new Point(128, 71);
            this.nudEndHourLogicFunction.Maximum = 255;
            this.nudEndHourLogicFunction.Name = "nudEndHourLogicFunction";
            this.nudEndHourLogicFunction.Size = new Size(56, 24);
            this.nudEndHourLogicFunction.TabIndex = 81;
            this.nudEndHourLogicFunction.ValueChanged += new EventHandler(this.nudEndHourLogicFunction_ValueChanged);
            // chkbA
            this.chkbA.AutoSize = true;
            this.chkbA.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbA.Location = new Point(265, 11);
            this.chkbA.Name = "chkbA";
            this.chkbA.Size = new Size(150, 18);
            this.chkbA.TabIndex = 84;
            this.chkbA.Text = "A phase No More than:";
            this.chkbA.UseVisualStyleBackColor = true;
            this.chkbA.CheckedChanged += new EventHandler(this.chkbA_CheckedChanged);
            // nudEndMinuteLogicFunction
            this.nudEndMinuteLogicFunction.Location = new Point(194, 70);
            this.nudEndMinuteLogicFunction.Maximum = 255;
            this.nudEndMinuteLogicFunction.Name = "nudEndMinuteLogicFunction";
            this.nudEndMinuteLogicFunction.Size = new Size(56, 24);
            this.nudEndMinuteLogicFunction.TabIndex = 82;
            this.nudEndMinuteLogicFunction.ValueChanged += new EventHandler(this.nudEndMinuteLogicFunction_ValueChanged);
            // label41
            this.label41.AutoSize = true;
            this.label41.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label41.Location = new Point(6, 19);
            this.label41.Name = "label41";
            this.label41.Size = new Size(35, 14);
            this.label41.TabIndex = 72;
            this.label41.Text = "Start:";
            // panel34
            this.panel34.AutoScroll = true;
            this.panel34.Controls.Add(this.rb9);
            this.panel34.Controls.Add(this.rb7);
            this.panel34.Controls.Add(this.rb8);
            this.panel34.Controls.Add(this.rb6);
            this.panel34.Controls.Add(this.rb2);
            this.panel34.Controls.Add(this.rb4);
            this.panel34.Controls.Add(this.rb5);
            this.panel34.Controls.Add(this.rb1);
            this.panel34.Controls.Add(this.rb3);
            this.panel34.Controls.Add(this.rb0);
            this.panel34.Dock = DockStyle.Top;
            this.panel34.Location = new Point(0, 0);
            this.panel34.Name = "panel34";
            this.panel34.Size = new Size(573, 73);
            this.panel34.TabIndex = 71;
            // rb9
            this.rb9.AutoSize = true;
            this.rb9.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb9.Location = new Point(427, 41);
            this.rb9.Name = "rb9";
            this.rb9.Size = new Size(119, 18);
            this.rb9.TabIndex = 9;
            this.rb9.Text = "Bet. Time(mm:ss)";
            this.rb9.UseVisualStyleBackColor = true;
            this.rb9.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb7
            this.rb7.AutoSize = true;
            this.rb7.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb7.Location = new Point(7, 39);
            this.rb7.Name = "rb7";
            this.rb7.Size = new Size(90, 18);
            this.rb7.TabIndex = 8;
            this.rb7.Text = "Every month";
            this.rb7.UseVisualStyleBackColor = true;
            this.rb7.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb8
            this.rb8.AutoSize = true;
            this.rb8.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb8.Location = new Point(427, 8);
            this.rb8.Name = "rb8";
            this.rb8.Size = new Size(95, 18);
            this.rb8.TabIndex = 7;
            this.rb8.Text = "Time(mm:ss)";
            this.rb8.UseVisualStyleBackColor = true;
            this.rb8.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb6
            this.rb6.AutoSize = true;
            this.rb6.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb6.Location = new Point(227, 41);
            this.rb6.Name = "rb6";
            this.rb6.Size = new Size(72, 18);
            this.rb6.TabIndex = 6;
            this.rb6.Text = "Bet.Date";
            this.rb6.UseVisualStyleBackColor = true;
            this.rb6.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb2
            this.rb2.AutoSize = true;
            this.rb2.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb2.Location = new Point(327, 39);
            this.rb2.Name = "rb2";
            this.rb2.Size = new Size(68, 18);
            this.rb2.TabIndex = 5;
            this.rb2.Text = "Bet.Year";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb4
            this.rb4.AutoSize = true;
            this.rb4.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb4.Location = new Point(123, 39);
            this.rb4.Name = "rb4";
            this.rb4.Size = new Size(80, 18);
            this.rb4.TabIndex = 4;
            this.rb4.Text = "Bet. Y-M-D";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb5
            this.rb5.AutoSize = true;
            this.rb5.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb5.Location = new Point(227, 7);
            this.rb5.Name = "rb5";
            this.rb5.Size = new Size(51, 18);
            this.rb5.TabIndex = 3;
            this.rb5.Text = "Date";
            this.rb5.UseVisualStyleBackColor = true;
            this.rb5.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb1
            this.rb1.AutoSize = true;
            this.rb1.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb1.Location = new Point(326, 8);
            this.rb1.Name = "rb1";
            this.rb1.Size = new Size(48, 18);
            this.rb1.TabIndex = 2;
            this.rb1.Text = "Year";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb3
            this.rb3.AutoSize = true;
            this.rb3.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb3.Location = new Point(120, 7);
            this.rb3.Name = "rb3";
            this.rb3.Size = new Size(56, 18);
            this.rb3.TabIndex = 1;
            this.rb3.Text = "Y-M-D";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // rb0
            this.rb0.AutoSize = true;
            this.rb0.Checked = true;
            this.rb0.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb0.Location = new Point(9, 8);
            this.rb0.Name = "rb0";
            this.rb0.Size = new Size(63, 18);
            this.rb0.TabIndex = 0;
            this.rb0.TabStop = true;
            this.rb0.Tag = "0";
            this.rb0.Text = "Invalid";
            this.rb0.UseVisualStyleBackColor = true;
            this.rb0.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // pnlLoadImbalance
            this.pnlLoadImbalance.AutoScroll = true;
            this.pnlLoadImbalance.Controls.Add(this.txtLoad);
            this.pnlLoadImbalance.Controls.Add(this.label36);
            this.pnlLoadImbalance.Controls.Add(this.cbLoad);
            this.pnlLoadImbalance.Controls.Add(this.label40);
            this.pnlLoadImbalance.Controls.Add(this.chbLoad);
            this.pnlLoadImbalance.Controls.Add(this.label39);
            this.pnlLoadImbalance.Dock = DockStyle.Top;
            this.pnlLoadImbalance.Location = new Point(0, 210);
            this.pnlLoadImbalance.Name = "pnlLoadImbalance";
            this.pnlLoadImbalance.Size = new Size(573, 35);
            this.pnlLoadImbalance.TabIndex = 70;
            // txtLoad
            this.txtLoad.Location = new Point(265, 3);
            this.txtLoad.Name = "txtLoad";
            this.txtLoad.Size = new Size(41, 24);
            this.txtLoad.TabIndex = 3;
            this.txtLoad.TextChanged += new EventHandler(this.txtLoad_TextChanged);
            this.txtLoad.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // label36
            this.label36.AutoSize = true;
            this.label36.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label36.Location = new Point(143, 9);
            this.label36.Name = "label36";
            this.label36.Size = new Size(111, 14);
            this.label36.TabIndex = 0;
            this.label36.Text = "Min Trigger Margin:";
            // cbLoad
            this.cbLoad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLoad.FormattingEnabled = true;
            this.cbLoad.Location = new Point(495, 5);
            this.cbLoad.Name = "cbLoad";
            this.cbLoad.Size = new Size(58, 23);
            this.cbLoad.TabIndex = 6;
            this.cbLoad.SelectedIndexChanged += new EventHandler(this.cbLoad_SelectedIndexChanged);
            // label40
            this.label40.AutoSize = true;
            this.label40.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label40.Location = new Point(312, 9);
            this.label40.Name = "label40";
            this.label40.Size = new Size(29, 14);
            this.label40.TabIndex = 5;
            this.label40.Text = "(Kw)";
            // chbLoad
            this.chbLoad.AutoSize = true;
            this.chbLoad.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chbLoad.Location = new Point(7, 7);
            this.chbLoad.Name = "chbLoad";
            this.chbLoad.Size = new Size(113, 18);
            this.chbLoad.TabIndex = 4;
            this.chbLoad.Text = "Load Imbalance";
            this.chbLoad.UseVisualStyleBackColor = true;
            this.chbLoad.CheckedChanged += new EventHandler(this.chbLoad_CheckedChanged);
            // label39
            this.label39.AutoSize = true;
            this.label39.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label39.Location = new Point(362, 9);
            this.label39.Name = "label39";
            this.label39.Size = new Size(120, 14);
            this.label39.TabIndex = 2;
            this.label39.Text = "Unbalanced percent:";
            // panel32
            this.panel32.AutoScroll = true;
            this.panel32.Controls.Add(this.label34);
            this.panel32.Controls.Add(this.label35);
            this.panel32.Controls.Add(this.txtCC4);
            this.panel32.Controls.Add(this.label60);
            this.panel32.Controls.Add(this.txtCC3);
            this.panel32.Controls.Add(this.txtCC2);
            this.panel32.Controls.Add(this.label61);
            this.panel32.Controls.Add(this.txtCC1);
            this.panel32.Controls.Add(this.chkbCA);
            this.panel32.Dock = DockStyle.Top;
            this.panel32.Location = new Point(0, 175);
            this.panel32.Name = "panel32";
            this.panel32.Size = new Size(573, 35);
            this.panel32.TabIndex = 69;
            // label34
            this.label34.AutoSize = true;
            this.label34.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label34.Location = new Point(191, 7);
            this.label34.Name = "label34";
            this.label34.Size = new Size(34, 14);
            this.label34.TabIndex = 23;
            this.label34.Text = "From";
            // label35
            this.label35.AutoSize = true;
            this.label35.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label35.Location = new Point(338, 7);
            this.label35.Name = "label35";
            this.label35.Size = new Size(19, 14);
            this.label35.TabIndex = 24;
            this.label35.Text = "To";
            // txtCC4
            this.txtCC4.Location = new Point(445, 4);
            this.txtCC4.MaxLength = 1;
            this.txtCC4.Name = "txtCC4";
            this.txtCC4.Size = new Size(21, 24);
            this.txtCC4.TabIndex = 22;
            this.txtCC4.TextChanged += new EventHandler(this.txtCC3_TextChanged);
            // label60
            this.label60.AutoSize = true;
            this.label60.Location = new Point(425, 7);
            this.label60.Name = "label60";
            this.label60.Size = new Size(12, 17);
            this.label60.TabIndex = 21;
            this.label60.Text = ".";
            // txtCC3
            this.txtCC3.Location = new Point(368, 4);
            this.txtCC3.Name = "txtCC3";
            this.txtCC3.Size = new Size(51, 24);
            this.txtCC3.TabIndex = 20;
            this.txtCC3.TextChanged += new EventHandler(this.txtCC3_TextChanged);
            // txtCC2
            this.txtCC2.Location = new Point(311, 4);
            this.txtCC2.MaxLength = 1;
            this.txtCC2.Name = "txtCC2";
            this.txtCC2.Size = new Size(21, 24);
            this.txtCC2.TabIndex = 19;
            this.txtCC2.TextChanged += new EventHandler(this.txtCC1_TextChanged);
            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new Point(291, 7);
            this.label61.Name = "label61";
            this.label61.Size = new Size(12, 17);
            this.label61.TabIndex = 18;
            this.label61.Text = ".";
            // txtCC1
            this.txtCC1.Location = new Point(234, 4);
            this.txtCC1.Name = "txtCC1";
            this.txtCC1.Size = new Size(51, 24);
            this.txtCC1.TabIndex = 17;
            this.txtCC1.TextChanged += new EventHandler(this.txtCC1_TextChanged);
            // chkbCA
            this.chkbCA.AutoSize = true;
            this.chkbCA.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbCA.Location = new Point(7, 6);
            this.chkbCA.Name = "chkbCA";
            this.chkbCA.Size = new Size(126, 18);
            this.chkbCA.TabIndex = 4;
            this.chkbCA.Text = "C phase Current(A)";
            this.chkbCA.UseVisualStyleBackColor = true;
            this.chkbCA.CheckedChanged += new EventHandler(this.chkbCA_CheckedChanged);
            // panel31
            this.panel31.AutoScroll = true;
            this.panel31.Controls.Add(this.label30);
            this.panel31.Controls.Add(this.label31);
            this.panel31.Controls.Add(this.txtBC4);
            this.panel31.Controls.Add(this.label58);
            this.panel31.Controls.Add(this.txtBC3);
            this.panel31.Controls.Add(this.txtBC2);
            this.panel31.Controls.Add(this.label59);
            this.panel31.Controls.Add(this.txtBC1);
            this.panel31.Controls.Add(this.chkbBA);
            this.panel31.Dock = DockStyle.Top;
            this.panel31.Location = new Point(0, 140);
            this.panel31.Name = "panel31";
            this.panel31.Size = new Size(573, 35);
            this.panel31.TabIndex = 68;
            // label30
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label30.Location = new Point(191, 7);
            this.label30.Name = "label30";
            this.label30.Size = new Size(34, 14);
            this.label30.TabIndex = 17;
            this.label30.Text = "From";
            // label31
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label31.Location = new Point(338, 7);
            this.label31.Name = "label31";
            this.label31.Size = new Size(19, 14);
            this.label31.TabIndex = 18;
            this.label31.Text = "To";
            // txtBC4
            this.txtBC4.Location = new Point(445, 4);
            this.txtBC4.MaxLength = 1;
            this.txtBC4.Name = "txtBC4";
            this.txtBC4.Size = new Size(21, 24);
            this.txtBC4.TabIndex = 16;
            this.txtBC4.TextChanged += new EventHandler(this.txtBC3_TextChanged);
            // label58
            this.label58.AutoSize = true;
            this.label58.Location = new Point(425, 7);
            this.label58.Name = "label58";
            this.label58.Size = new Size(12, 17);
            this.label58.TabIndex = 15;
            this.label58.Text = ".";
            // txtBC3
            this.txtBC3.Location = new Point(368, 4);
            this.txtBC3.Name = "txtBC3";
            this.txtBC3.Size = new Size(51, 24);
            this.txtBC3.TabIndex = 14;
            this.txtBC3.TextChanged += new EventHandler(this.txtBC3_TextChanged);
            // txtBC2
            this.txtBC2.Location = new Point(311, 3);
            this.txtBC2.MaxLength = 1;
            this.txtBC2.Name = "txtBC2";
            this.txtBC2.Size = new Size(21, 24);
            this.txtBC2.TabIndex = 13;
            this.txtBC2.TextChanged += new EventHandler(this.txtBC1_TextChanged);
            // label59
            this.label59.AutoSize = true;
            this.label59.Location = new Point(291, 6);
            this.label59.Name = "label59";
            this.label59.Size = new Size(12, 17);
            this.label59.TabIndex = 12;
            this.label59.Text = ".";
            // txtBC1
            this.txtBC1.Location = new Point(234, 3);
            this.txtBC1.Name = "txtBC1";
            this.txtBC1.Size = new Size(51, 24);
            this.txtBC1.TabIndex = 11;
            this.txtBC1.TextChanged += new EventHandler(this.txtBC1_TextChanged);
            // chkbBA
            this.chkbBA.AutoSize = true;
            this.chkbBA.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbBA.Location = new Point(7, 6);
            this.chkbBA.Name = "chkbBA";
            this.chkbBA.Size = new Size(127, 18);
            this.chkbBA.TabIndex = 4;
            this.chkbBA.Text = "B phase Current(A)";
            this.chkbBA.UseVisualStyleBackColor = true;
            this.chkbBA.CheckedChanged += new EventHandler(this.chkbBA_CheckedChanged);
            // panel30
            this.panel30.AutoScroll = true;
            this.panel30.Controls.Add(this.label26);
            this.panel30.Controls.Add(this.label29);
            this.panel30.Controls.Add(this.txtAC4);
            this.panel30.Controls.Add(this.label15);
            this.panel30.Controls.Add(this.txtAC3);
            this.panel30.Controls.Add(this.txtAC2);
            this.panel30.Controls.Add(this.label14);
            this.panel30.Controls.Add(this.txtAC1);
            this.panel30.Controls.Add(this.chkbAA);
            this.panel30.Dock = DockStyle.Top;
            this.panel30.Location = new Point(0, 105);
            this.panel30.Name = "panel30";
            this.panel30.Size = new Size(573, 35);
            this.panel30.TabIndex = 67;
            // label26
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label26.Location = new Point(191, 8);
            this.label26.Name = "label26";
            this.label26.Size = new Size(34, 14);
            this.label26.TabIndex = 11;
            this.label26.Text = "From";
            // label29
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label29.Location = new Point(338, 8);
            this.label29.Name = "label29";
            this.label29.Size = new Size(19, 14);
            this.label29.TabIndex = 12;
            this.label29.Text = "To";
            // txtAC4
            this.txtAC4.Location = new Point(445, 5);
            this.txtAC4.MaxLength = 1;
            this.txtAC4.Name = "txtAC4";
            this.txtAC4.Size = new Size(21, 24);
            this.txtAC4.TabIndex = 10;
            this.txtAC4.TextChanged += new EventHandler(this.txtAC3_TextChanged);
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new Point(425, 8);
            this.label15.Name = "label15";
            this.label15.Size = new Size(12, 17);
            this.label15.TabIndex = 9;
            this.label15.Text = ".";
            // txtAC3
            this.txtAC3.Location = new Point(368, 5);
            this.txtAC3.Name = "txtAC3";
            this.txtAC3.Size = new Size(51, 24);
            this.txtAC3.TabIndex = 8;
            this.txtAC3.TextChanged += new EventHandler(this.txtAC3_TextChanged);
            // txtAC2
            this.txtAC2.Location = new Point(311, 4);
            this.txtAC2.MaxLength = 1;
            this.txtAC2.Name = "txtAC2";
            this.txtAC2.Size = new Size(21, 24);
            this.txtAC2.TabIndex = 7;
            this.txtAC2.TextChanged += new EventHandler(this.txtAC1_TextChanged);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(291, 7);
            this.label14.Name = "label14";
            this.label14.Size = new Size(12, 17);
            this.label14.TabIndex = 6;
            this.label14.Text = ".";
            // txtAC1
            this.txtAC1.Location = new Point(234, 4);
            this.txtAC1.Name = "txtAC1";
            this.txtAC1.Size = new Size(51, 24);
            this.txtAC1.TabIndex = 5;
            this.txtAC1.TextChanged += new EventHandler(this.txtAC1_TextChanged);
            // chkbAA
            this.chkbAA.AutoSize = true;
            this.chkbAA.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbAA.Location = new Point(7, 6);
            this.chkbAA.Name = "chkbAA";
            this.chkbAA.Size = new Size(127, 18);
            this.chkbAA.TabIndex = 4;
            this.chkbAA.Text = "A phase Current(A)";
            this.chkbAA.UseVisualStyleBackColor = true;
            this.chkbAA.CheckedChanged += new EventHandler(this.chkbAA_CheckedChanged);
            // pnlV3
            this.pnlV3.AutoScroll = true;
            this.pnlV3.Controls.Add(this.label24);
            this.pnlV3.Controls.Add(this.label25);
            this.pnlV3.Controls.Add(this.chkbCV);
            this.pnlV3.Controls.Add(this.tbVstart3);
            this.pnlV3.Controls.Add(this.tbVend3);
            this.pnlV3.Dock = DockStyle.Top;
            this.pnlV3.Location = new Point(0, 70);
            this.pnlV3.Name = "pnlV3";
            this.pnlV3.Size = new Size(573, 35);
            this.pnlV3.TabIndex = 66;
            // label24
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label24.Location = new Point(191, 7);
            this.label24.Name = "label24";
            this.label24.Size = new Size(34, 14);
            this.label24.TabIndex = 5;
            this.label24.Text = "From";
            // label25
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label25.Location = new Point(338, 7);
            this.label25.Name = "label25";
            this.label25.Size = new Size(19, 14);
            this.label25.TabIndex = 6;
            this.label25.Text = "To";
            // chkbCV
            this.chkbCV.AutoSize = true;
            this.chkbCV.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbCV.Location = new Point(7, 6);
            this.chkbCV.Name = "chkbCV";
            this.chkbCV.Size = new Size(128, 18);
            this.chkbCV.TabIndex = 4;
            this.chkbCV.Text = "C phase Voltage(V)";
            this.chkbCV.UseVisualStyleBackColor = true;
            this.chkbCV.CheckedChanged += new EventHandler(this.chkbCV_CheckedChanged);
            // tbVstart3
            this.tbVstart3.Location = new Point(234, 4);
            this.tbVstart3.Name = "tbVstart3";
            this.tbVstart3.Size = new Size(98, 24);
            this.tbVstart3.TabIndex = 3;
            this.tbVstart3.TextChanged += new EventHandler(this.tbVstart1_TextChanged);
            this.tbVstart3.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // tbVend3
            this.tbVend3.Location = new Point(368, 4);
            this.tbVend3.Name = "tbVend3";
            this.tbVend3.Size = new Size(98, 24);
            this.tbVend3.TabIndex = 1;
            this.tbVend3.TextChanged += new EventHandler(this.tbVstart1_TextChanged);
            this.tbVend3.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // pnlV2
            this.pnlV2.AutoScroll = true;
            this.pnlV2.Controls.Add(this.label20);
            this.pnlV2.Controls.Add(this.label21);
            this.pnlV2.Controls.Add(this.chkbBV);
            this.pnlV2.Controls.Add(this.tbVstart2);
            this.pnlV2.Controls.Add(this.tbVend2);
            this.pnlV2.Dock = DockStyle.Top;
            this.pnlV2.Location = new Point(0, 35);
            this.pnlV2.Name = "pnlV2";
            this.pnlV2.Size = new Size(573, 35);
            this.pnlV2.TabIndex = 65;
            // label20
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label20.Location = new Point(191, 8);
            this.label20.Name = "label20";
            this.label20.Size = new Size(34, 14);
            this.label20.TabIndex = 5;
            this.label20.Text = "From";
            // label21
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label21.Location = new Point(338, 8);
            this.label21.Name = "label21";
            this.label21.Size = new Size(19, 14);
            this.label21.TabIndex = 6;
            this.label21.Text = "To";
            // chkbBV
            this.chkbBV.AutoSize = true;
            this.chkbBV.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbBV.Location = new Point(7, 6);
            this.chkbBV.Name = "chkbBV";
            this.chkbBV.Size = new Size(129, 18);
            this.chkbBV.TabIndex = 4;
            this.chkbBV.Text = "B phase Voltage(V)";
            this.chkbBV.UseVisualStyleBackColor = true;
            this.chkbBV.CheckedChanged += new EventHandler(this.chkbBV_CheckedChanged);
            // tbVstart2
            this.tbVstart2.Location = new Point(234, 3);
            this.tbVstart2.Name = "tbVstart2";
            this.tbVstart2.Size = new Size(98, 24);
            this.tbVstart2.TabIndex = 3;
            this.tbVstart2.TextChanged += new EventHandler(this.tbVstart1_TextChanged);
            this.tbVstart2.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // tbVend2
            this.tbVend2.Location = new Point(367, 3);
            this.tbVend2.Name = "tbVend2";
            this.tbVend2.Size = new Size(99, 24);
            this.tbVend2.TabIndex = 1;
            this.tbVend2.TextChanged += new EventHandler(this.tbVstart1_TextChanged);
            this.tbVend2.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            // pnlV1
            this.pnlV1.AutoScroll = true;
            this.pnlV1.Controls.Add(this.chkbAV);
            this.pnlV1.Controls.Add(this.tbVstart1);
            this.pnlV1.Controls.Add(this.label16);
            this.pnlV1.Controls.Add(this.tbVend1);
            this.pnlV1.Controls.Add(this.label19);
            this.pnlV1.Dock = DockStyle.Top;
            this.pnlV1.Location = new Point(0, 0);
            this.pnlV1.Name = "pnlV1";
            this.pnlV1.Size = new Size(573, 35);
            this.pnlV1.TabIndex = 64;
            // chkbAV
            this.chkbAV.AutoSize = true;
            this.chkbAV.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkbAV.Location = new Point(7, 8);
            this.chkbAV.Name = "chkbAV";
            this.chkbAV.Size = new Size(129, 18);
            this.chkbAV.TabIndex = 4;
            this.chkbAV.Text = "A phase Voltage(V)";
            this.chkbAV.UseVisualStyleBackColor = true;
            this.chkbAV.CheckedChanged += new EventHandler(this.chkbAV_CheckedChanged);
            // tbVstart1
            this.tbVstart1.Location = new Point(235, 3);
            this.tbVstart1.Name = "tbVstart1";
            this.tbVstart1.Size = new Size(97, 24);
            this.tbVstart1.TabIndex = 3;
            this.tbVstart1.TextChanged += new EventHandler(this.tbVstart1_TextChanged);
            this.tbVstart1.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            this.tbVstart1.Leave += new EventHandler(this.tbVstart1_Leave);
            // label16
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label16.Location = new Point(191, 8);
            this.label16.Name = "label16";
            this.label16.Size = new Size(34, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "From";
            // tbVend1
            this.tbVend1.Location = new Point(368, 4);
            this.tbVend1.Name = "tbVend1";
            this.tbVend1.Size = new Size(98, 24);
            this.tbVend1.TabIndex = 1;
            this.tbVend1.TextChanged += new EventHandler(this.tbVstart1_TextChanged);
            this.tbVend1.KeyPress += new KeyPressEventHandler(this.tbVstart1_KeyPress);
            this.tbVend1.Leave += new EventHandler(this.tbVend1_Leave);
            // label19
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label19.Location = new Point(338, 8);
            this.label19.Name = "label19";
            this.label19.Size = new Size(19, 14);
            this.label19.TabIndex = 2;
            this.label19.Text = "To";
            // groupBox8
            this.groupBox8.Controls.Add(this.panel20);
            this.groupBox8.Dock = DockStyle.Left;
            this.groupBox8.Location = new Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(242, 577);
            this.groupBox8.TabIndex = 66;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Logic Info";
            // panel20
            this.panel20.AutoScroll = true;
            this.panel20.Controls.Add(this.dgvLogic);
            this.panel20.Dock = DockStyle.Fill;
            this.panel20.Location = new Point(3, 20);
            this.panel20.Name = "panel20";
            this.panel20.Size = new Size(236, 554);
            this.panel20.TabIndex = 61;
            // dgvLogic
            this.dgvLogic.AllowUserToAddRows = false;
            this.dgvLogic.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLogic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogic.Dock = DockStyle.Fill;
            this.dgvLogic.Location = new Point(0, 0);
            this.dgvLogic.Name = "dgvLogic";
            this.dgvLogic.RowHeadersVisible = false;
            this.dgvLogic.RowTemplate.Height = 27;
            this.dgvLogic.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogic.Size = new Size(236, 554);
            this.dgvLogic.TabIndex = 0;
            this.dgvLogic.CellClick += new DataGridViewCellEventHandler(this.dgvLogic_CellClick);
            this.dgvLogic.CellValueChanged += new DataGridViewCellEventHandler(this.dgvLogic_CellValueChanged);
            this.dgvLogic.CurrentCellDirtyStateChanged += new EventHandler(this.dgvLogic_CurrentCellDirtyStateChanged);
            // panel4
            this.panel4.Controls.Add(this.btnRefPage3);
            this.panel4.Controls.Add(this.btnSaveAndClose3);
            this.panel4.Controls.Add(this.btnSavePage3);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 603);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1036, 43);
            this.panel4.TabIndex = 76;
            // btnRefPage3
            this.btnRefPage3.Image = (Image) resources.GetObject("btnRefPage3.Image");
            this.btnRefPage3.Location = new Point(209, 8);
            this.btnRefPage3.Name = "btnRefPage3";
            this.btnRefPage3.Size = new Size(140, 26);
            this.btnRefPage3.TabIndex = 19;
            this.btnRefPage3.Tag = "0";
            this.btnRefPage3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRefPage3.UseVisualStyleBackColor = true;
            this.btnRefPage3.Click += new EventHandler(this.btnRefPage3_Click);
            // btnSaveAndClose3
            this.btnSaveAndClose3.Image = (Image) resources.GetObject("btnSaveAndClose3.Image");
            this.btnSaveAndClose3.Location = new Point(588, 8);
            this.btnSaveAndClose3.Name = "btnSaveAndClose3";
            this.btnSaveAndClose3.Size = new Size(140, 26);
            this.btnSaveAndClose3.TabIndex = 18;
            this.btnSaveAndClose3.Tag = "2";
            this.btnSaveAndClose3.Text = "Save && Close";
            this.btnSaveAndClose3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose3.UseVisualStyleBackColor = true;
            // btnSavePage3
            this.btnSavePage3.Image = (Image) resources.GetObject("btnSavePage3.Image");
            this.btnSavePage3.Location = new Point(398, 8);
            this.btnSavePage3.Name = "btnSavePage3";
            this.btnSavePage3.Size = new Size(140, 26);
            this.btnSavePage3.TabIndex = 17;
            this.btnSavePage3.Tag = "1";
            this.btnSavePage3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSavePage3.UseVisualStyleBackColor = true;
            this.btnSavePage3.Click += new EventHandler(this.btnSavePage3_Click);
            // img1
            this.img1.ImageStream = (ImageListStreamer) resources.GetObject("img1.ImageStream");
            this.img1.TransparentColor = Color.Transparent;
            this.img1.Images.SetKeyName(0, "1471330700_Folder.png");
            this.img1.Images.SetKeyName(1, "1471330730_icon-71-document-file-mp3.png");
            this.img1.Images.SetKeyName(2, "1471356172_list-menu.png");
            // statusStrip1
            this.statusStrip1.BackColor = Color.White;
            this.statusStrip1.Font = new Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new Size(20, 20);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {this.tsl1, this.tsl2, this.tsl3});
            this.statusStrip1.Location = new Point(0, 646);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1036, 29);
            this.statusStrip1.TabIndex = 85;
            this.statusStrip1.Text = "statusStrip1";
            // tsl1
            this.tsl1.AutoSize = false;
            this.tsl1.ForeColor = SystemColors.ControlText;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new Size(120, 24);
            this.tsl1.Text = "Current device :";
            // tsl2
            this.tsl2.ForeColor = SystemColors.ControlText;
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new Size(14, 24);
            this.tsl2.Text = "|";
            // tsl3
            this.tsl3.ForeColor = SystemColors.ControlText;
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new Size(77, 24);
            this.tsl3.Text = "                       ";
            // FrmDigitalElectricMeter
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1036, 675);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Calibri", 10F);
            this.Margin = new Padding(4);
            this.Name = "FrmDigitalElectricMeter";
            this.Text = "FrmDigitalElectricMeter";
            this.FormClosing += new FormClosingEventHandler(this.FrmDigitalElectricMeter_FormClosing);
            this.Load += new EventHandler(this.FrmMzBox_Load);
            this.Shown += new EventHandler(this.FrmMzBox_Shown);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabDigitalElectricMeter.ResumeLayout(false);
            this.cmNew.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.numTime3).EndInit();
            ((ISupportInitialize) this.numTime2).EndInit();
            ((ISupportInitialize) this.numTime1).EndInit();
            this.grpNet.ResumeLayout(false);
            this.tabState.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tabStatistical.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((ISupportInitialize) this.chartElectricity).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((ISupportInitialize) this.nudEndMinute).EndInit();
            ((ISupportInitialize) this.nudEndHour).EndInit();
            ((ISupportInitialize) this.nudStartMinute).EndInit();
            ((ISupportInitialize) this.nudStartHour).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.tabAdjustment.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.grpAdjustPower.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((ISupportInitialize) this.numAdjustPowerH3).EndInit();
            ((ISupportInitialize) this.numAdjustPowerH2).EndInit();
            ((ISupportInitialize) this.numAdjustPowerH1).EndInit();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.P7.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.P12.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((ISupportInitialize) this.numAdjustPowerL3).EndInit();
            ((ISupportInitialize) this.numAdjustPowerL2).EndInit();
            ((ISupportInitialize) this.numAdjustPowerL1).EndInit();
            this.P10.ResumeLayout(false);
            this.P10.PerformLayout();
            this.P9.ResumeLayout(false);
            this.P9.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.grpAdjustCurrent.ResumeLayout(false);
            this.grpAdjustCurrent.PerformLayout();
            this.P6.ResumeLayout(false);
            this.P6.PerformLayout();
            ((ISupportInitialize) this.numAdjustCurrent3).EndInit();
            ((ISupportInitialize) this.numAdjustCurrent2).EndInit();
            ((ISupportInitialize) this.numAdjustCurrent1).EndInit();
            this.P3.ResumeLayout(false);
            this.grpAdjustVoltage.ResumeLayout(false);
            this.grpAdjustVoltage.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            ((ISupportInitialize) this.numAdjustVoltage3).EndInit();
            ((ISupportInitialize) this.numAdjustVoltage2).EndInit();
            ((ISupportInitialize) this.numAdjustVoltage1).EndInit();
            this.tabCommunicationSettings.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.tabLogic.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((ISupportInitialize) this.nudDelaySecond1).EndInit();
            ((ISupportInitialize) this.nudDelayMinute1).EndInit();
            ((ISupportInitialize) this.nudDelayHour1).EndInit();
            ((ISupportInitialize) this.nudDelaySecond).EndInit();
            ((ISupportInitialize) this.nudDelayMinute).EndInit();
            ((ISupportInitialize) this.nudDelayHour).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.grbLogicNum.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            ((ISupportInitialize) this.nudStartHourLogicFunction).EndInit();
            ((ISupportInitialize) this.nudStartMinuteLogicFunction).EndInit();
            ((ISupportInitialize) this.nudEndHourLogicFunction).EndInit();
            ((ISupportInitialize) this.nudEndMinuteLogicFunction).EndInit();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.pnlLoadImbalance.ResumeLayout(false);
            this.pnlLoadImbalance.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.pnlV3.ResumeLayout(false);
            this.pnlV3.PerformLayout();
            this.pnlV2.ResumeLayout(false);
            this.pnlV2.PerformLayout();
            this.pnlV1.ResumeLayout(false);
            this.pnlV1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            ((ISupportInitialize) this.dgvLogic).EndInit();
            this.panel4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clear the memory cache and refresh the device list
        /// </summary>
        private void tmRead_Click(object sender, EventArgs e)
        {
            this.CurDevice.Remove();
            OnReadCompleted();
        }
        
        /// <summary>
        /// Form initialization
        /// </summary>
        private void FrmMzBox_Load(object sender, EventArgs e)
        {
            this.Bounds = new Rectangle(0, 0, 1037, 728);

            WriteLog();

            this.CurDevice = ((FrmMain)this.MdiParent).TreeViewSelectedDevice;
            _curSubnetAddress = this.CurDevice.SubnetID;
            _curDeviceAddress = this.CurDevice.DeviceID;

            RepeatCount = Convert.ToInt32(((FrmMain)this.MdiParent).dicRepeatsNumber["50055"]);
            _repeatedSettings = ((FrmMain)this.MdiParent).dicRepeatedSettings["50055"];
            _timePage = ((FrmMain)this.MdiParent).dicItemsTimedOut["50055"];

            lbWeek.Text = DateTime.Now.DayOfWeek.ToString();

            this.lblEnd.Text = ":";
            this.lblStart.Text = ":";
        }

        /// <summary>
        /// After the form is displayed
        /// </summary>
        private void FrmMzBox_Shown(object sender, EventArgs e)
        {
            InitPage();
            OnReadCompleted();
        }

        /// <summary>
        ///  After the reading is completed, update the control interface
        /// </summary>
        private void OnReadCompleted()
        {
            //General Page
            UpdateTimeDate();
            GeneralPage.UpdateNet(this.pnlNet, this.CurDevice);
            this.chbTime.Checked =
                ((FrmMain) this.MdiParent).dicBroadcastTime.ContainsKey(this._curSubnetAddress.ToString() + "_" +
                                                                         this._curDeviceAddress.ToString());

            //state information page
            UpdateStatus();

            //Statistics power consumption page
            comboBox1.SelectedIndex = 0;
            rbMinute.Checked = true;
            SelecteLoad(RENVETOUtils.ToDouble(chbLoad.Text.Trim()));

            //Adjust the page
            GetStandardValue();

            //Communication Settings Page
            GeneralPage.UpdateCommunicateSettingPage(this.pnlNet, this.panel17, cbUdp.Checked);

            //Logical page
            GetSetLogicForm();
            this.cbStart.SelectedIndex = 0;
            this.cbEnd.SelectedIndex = 0;
            this.nudStartHourLogicFunction.Text = "00";
            this.nudStartMinuteLogicFunction.Text = "00";
            this.nudEndHourLogicFunction.Text = "00";
            this.nudEndMinuteLogicFunction.Text = "00";
            tbAChannel.Text = tbBChannel.Text = tbCChannel.Text = "0.0";
            chkbGeneralSwitch.Checked = false;
            cbConditions.SelectedIndex = 0;

            //switching timer page
            GeneralPage.ReadKeyTimersSettings(this.chbTime, this.pnlNet, this.panel1, this.tabPage1, false);
        }

        #region Basic information page

        /// <summary>
        /// Refresh the date and time display
        /// </summary>
        private void UpdateTimeDate()
        {
            var index = 2;
            int lastdayofmonth;
            if (this._sysTime.Year % 4 == 0)
                lastdayofmonth = new[] {0, 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}[this._sysTime.Month];
            else
                lastdayofmonth = new[] {0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}[this._sysTime.Month];
            if (this._sysTime.Year >= 1 && this._sysTime.Day >= 1 && this._sysTime.Day <= lastdayofmonth)
            {
                this.DatePicker.Value = new DateTime(this._sysTime.Year, this._sysTime.Month, this._sysTime.Day);
                index = 1;
            }

            if (index != 1)
            {
                var datetime = DateTime.Now;
                this.DatePicker.Value = datetime;
                if (datetime.Year % 4 == 0)
                    lastdayofmonth = new[] {0, 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}[datetime.Month];
                else
                    lastdayofmonth = new[] {0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}[datetime.Month];
                if (datetime.Day <= lastdayofmonth)
                    index = 0;
            }

            if (index == 0) //有效
            {
                this.lbWeek.Text = ((DayOfWeek) (byte) this._sysTime.Week).ToString();
                this.numTime1.Value = this._sysTime.Hour;
                this.numTime2.Value = this._sysTime.Minute;
                this.numTime3.Value = this._sysTime.Second;
            }
            else if (index == 1) //无效 年月日有效
            {
                this.lbWeek.Text = DateTime.Now.DayOfWeek.ToString();
                this.numTime1.Value = this._sysTime.Hour;
                this.numTime2.Value = this._sysTime.Minute;
                this.numTime3.Value = this._sysTime.Second;
            }
            else if (index == 2) //无效
            {
                this.lbWeek.Text = DateTime.Now.DayOfWeek.ToString();
                this.numTime1.Value = DateTime.Now.Hour;
                this.numTime2.Value = DateTime.Now.Minute;
                this.numTime3.Value = DateTime.Now.Second;
            }
        }

        /// <summary>
        /// System time is set to a time read from the device
        /// </summary>
        private void btnReadSysTime_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadTimeDate(sender as Button, this.chbTime, DatePicker);
            this._isDateTimeSysChanged = false;
            this.DatePicker.BackColor = Color.White;
        }

        /// <summary>
        /// Radio button, broadcast time with host time
        /// </summary>
        private void chbTime_CheckedChanged(object sender, EventArgs e)
        {
            var key = this._curSubnetAddress.ToString() + "_" + this._curDeviceAddress.ToString();
            if (!this.chbTime.Checked)
                ((FrmMain) this.MdiParent).dicBroadcastTime.Remove(key);
            else if (!((FrmMain) this.MdiParent).dicBroadcastTime.ContainsKey(key))
                ((FrmMain) this.MdiParent).dicBroadcastTime.Add(key, this.chbTime.Checked);
        }

        /// <summary>
        /// Set the time
        /// </summary>
        private void btnSaveSysTime_Click(object sender, EventArgs e)
        {
            if (!GeneralPage.SetKeyTimersTimeDate(this.chbTime.Checked, DateTime.Now, this.DatePicker,
                this.numTime1, this.numTime2,
                this.numTime3)) return;
            this._isDateTimeSysChanged = false;
            this.DatePicker.BackColor = Color.White;
        }

        /// <summary>
        /// Manual setting time
        /// </summary>
        private void DatePicker_ValueChanged_1(object sender, EventArgs e)
        {
            this.lbWeek.Text = this.DatePicker.Value.DayOfWeek.ToString();
        }

        #endregion

        #region State information page

        /// <summary>
        /// Refresh status
        /// </summary>
        private void UpdateStatus()
        {
            GeneralPage.ReadElectricitySetting(this.tbDetectionIntervalSettings, this.button6, this.tbMaximumElectricalValue);
        }

        #endregion

        #region Adjustment the page

        /// <summary>
        /// Get adjustment standard value
        /// </summary>
        private void GetStandardValue()
        {
            GeneralPage.ReadeEctricSettings(this.pnlNet, this.txtAdjustPower1, this.textBox2, this.cbAdjustVoltage,
                this.cbAdjustCurrent, this.cbAdjustPower);
        }


        /// <summary>
        /// Get current current and voltage values
        /// </summary>
        private void GetCurrentDeviceData()
        {
            GeneralPage.ReadCurrentDeviceData(this.pnlNet, this.lbCurrentVoltage, this.lbCurrentCurrent);
        }

        /// <summary>
        /// Point to read voltage
        /// </summary>
        private void btnReadVoltage_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadVoltageSingle(this.pnlNet, (byte) (this.cbAdjustVoltage.SelectedIndex + 1),
                (byte) 0, this.lbAdjustVoltage7, this.lbCurrentPhaseV, this.lbCurrentVoltage);
        }

        /// <summary>
        /// Point adjust voltage
        /// </summary>
        private void btnAdjustVoltage_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadCurrentDeviceData(this.pnlNet, this.lbCurrentVoltage, this.lbCurrentCurrent);

            GeneralPage.AutoUpdateVoltage(this.pnlNet, (byte) (this.cbAdjustVoltage.SelectedIndex + 1), this.lbCurrentVoltage,
                sender as Button,
                this.txtAdjustVoltage);

            GeneralPage.ReadVoltageSingle(this.pnlNet, (byte) (this.cbAdjustVoltage.SelectedIndex + 1), 0,
                this.lbAdjustVoltage7, this.lbCurrentPhaseV, this.lbCurrentVoltage);
        }

        /// <summary>
        /// Manually adjust the voltage
        /// </summary>
        private void btnManuallyAdjustVoltage_Click(object sender, EventArgs e)
        {
            var num16BitValue = (int) this.numAdjustVoltage3.Value * 65536
                                + (int) this.numAdjustVoltage2.Value * 256 + (int) this.numAdjustVoltage1.Value;
            var arrItemValues = Encoding.GetEncoding("GB2312").GetBytes(num16BitValue.ToString());
            var bytes = new byte[arrItemValues.Length + 7];
            bytes[0] = 0x06;
            bytes[1] = 0x02;
            bytes[2] = (byte) (this.cbAdjustVoltage.SelectedIndex + 1);
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = Convert.ToByte(arrItemValues.Length);
            arrItemValues.CopyTo(bytes, 6);

            MsgReturn objReturn;
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, bytes);
            if (!CommonSta.IsNetBusy)
            {
                objReturn = NetRequest.GetInstance().SendMsgAndWaitResponse(msg, this.pnlNet, true, true);
                if (!objReturn.Result)
                {
                    MessageBox.Show("Fail!");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Fail!");
                return;
            }

            MessageBox.Show(GetLanguageInfo("19889", DictionaryInfoArea.MessageInfo));
            GeneralPage.ReadVoltageSingle(this.pnlNet, (byte) (this.cbAdjustVoltage.SelectedIndex + 1), 0,
                this.lbAdjustVoltage7, this.lbCurrentPhaseV, this.lbCurrentVoltage);
        }

        private void txtAdjustVoltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            GeneralPage.VerifyNumberFormat(e, this.txtAdjustVoltage.Text.Length < this.txtAdjustVoltage.MaxLength);
        }

        private void btnReadCurrent_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadCurrentSingle(this.pnlNet, (byte) (this.cbAdjustCurrent.SelectedIndex + 1),
                (byte) 0, this.lbAdjustCurrent7, this.lbCurrentPhaseC, this.lbCurrentCurrent);
        }

        private void btnAdjustCurrent_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadCurrentDeviceData(this.pnlNet, this.lbCurrentVoltage, this.lbCurrentCurrent);

            GeneralPage.AutoUpdateCurrent(this.pnlNet, (byte) (this.cbAdjustCurrent.SelectedIndex + 1), this.lbCurrentCurrent,
                sender as Button,
                this.txtAdjustCurrent);

            GeneralPage.ReadCurrentSingle(this.pnlNet, (byte) (this.cbAdjustCurrent.SelectedIndex + 1),
                (byte) 0, this.lbAdjustCurrent7, this.lbCurrentPhaseC, this.lbCurrentCurrent);
        }

        /// <summary>
        ///  Manually adjust current
        /// </summary>
        private void btnManuallyAdjustCurrent_Click(object sender, EventArgs e)
        {
            var num16BitValue = (int) this.numAdjustCurrent3.Value * 65536
                                + (int) this.numAdjustCurrent2.Value * 256 + (int) this.numAdjustCurrent1.Value;
            var arrItemValues = Encoding.GetEncoding("GB2312").GetBytes(num16BitValue.ToString());
            var bytes = new byte[arrItemValues.Length + 7];
            bytes[0] = 0x07;
            bytes[1] = 0x02;
            bytes[2] = (byte) (this.cbAdjustCurrent.SelectedIndex + 1);
            bytes[3] = 0;
            bytes[4] = 0;
            bytes[5] = Convert.ToByte(arrItemValues.Length);
            arrItemValues.CopyTo(bytes, 6);

            MsgReturn objReturn;
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, bytes);
            if (!CommonSta.IsNetBusy)
            {
                objReturn = NetRequest.GetInstance().SendMsgAndWaitResponse(msg, this.pnlNet, true, true);
                if (!objReturn.Result)
                {
                    MessageBox.Show("Fail!");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Fail!");
                return;
            }

            MessageBox.Show(GetLanguageInfo("19889", DictionaryInfoArea.MessageInfo));

            GeneralPage.ReadCurrentSingle(this.pnlNet, (byte) (this.cbAdjustCurrent.SelectedIndex + 1),
                (byte) 0, this.lbAdjustCurrent7, this.lbCurrentPhaseC, this.lbCurrentCurrent);
        }

        /// <summary>
        /// Initialize high power adjustment
        /// </summary>
        private void btnHighInitialization_Click(object sender, EventArgs e)
        {
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, new byte[] {0x02, 0x02});

            MsgReturn objReturn;
            if (!CommonSta.IsNetBusy)
            {
                objReturn = NetRequest.GetInstance().SendMsgAndWaitResponse(msg, this.pnlNet, true, true);
                if (!objReturn.Result)
                {
                    MessageBox.Show("Fail!");
                    return;
                }
                
            }
            else
            {
                MessageBox.Show("Fail!");
                return;
            }

            MessageBox.Show(GetLanguageInfo("19889", DictionaryInfoArea.MessageInfo));
        }

        /// <summary>
        /// Initialize low power adjustment
        /// </summary>
        private void btnLowInitialization_Click(object sender, EventArgs e)
        {
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, new byte[] {0x02, 0x01});

            MsgReturn objReturn;
            if (!CommonSta.IsNetBusy)
            {
                objReturn = NetRequest.GetInstance().SendMsgAndWaitResponse(msg, this.pnlNet, true, true);
                if (!objReturn.Result)
                {
                    MessageBox.Show("Fail!");
                    return;
                }
                
            }
            else
            {
                MessageBox.Show("Fail!");
                return;
            }

            MessageBox.Show(GetLanguageInfo("19889", DictionaryInfoArea.MessageInfo));
            this.btnAdjustPowerL2.Enabled = true;
            this.btnAdjustPowerL3.Enabled = false;
            this.btnAdjustPowerL1.Enabled = false;
            this.btnLowInitialization.Enabled = false;
        }

        /// <summary>
        /// Read current power
        /// </summary>
        private void btnAdjustPowerH2_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult2);
        }

        /// <summary>
        /// Point adjust current power
        /// </summary>
        private void btnAdjustPowerH1_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadCurrentDeviceData(this.pnlNet, this.lbCurrentVoltage, this.lbCurrentCurrent);

            GeneralPage.AutoUpdatePower(this.pnlNet, (byte) (this.cbAdjustPower.SelectedIndex + 1), this.lbCurrentCurrent,
                this.btnAdjustPowerH1);

            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult2);
        }

        /// <summary>
        /// Manually adjust power
        /// </summary>
        private void btnAdjustPowerH2_Click_1(object sender, EventArgs e)
        {
            var num16BitValue = (int) this.numAdjustPowerH3.Value * 65536
                                + (int) this.numAdjustPowerH2.Value * 256 + (int) this.numAdjustPowerH1.Value;
            var arrItemValues = Encoding.GetEncoding("GB2312").GetBytes(num16BitValue.ToString());
            var bytes = new byte[arrItemValues.Length + 4];
            bytes[0] = 0x14;
            bytes[1] = 0x02;
            bytes[2] = Convert.ToByte(arrItemValues.Length);
            arrItemValues.CopyTo(bytes, 3);

            MsgReturn objReturn;
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, bytes);
            if (!CommonSta.IsNetBusy)
            {
                objReturn = NetRequest.GetInstance().SendMsgAndWaitResponse(msg, this.pnlNet, true, true);
                if (!objReturn.Result)
                {
                    MessageBox.Show("Fail!");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Fail!");
                return;
            }

            MessageBox.Show(GetLanguageInfo("19889", DictionaryInfoArea.MessageInfo));
            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult2);
        }

        private void cbAdjustVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            GeneralPage.ReadVoltageSingle(this.pnlNet, (byte) (this.cbAdjustVoltage.SelectedIndex + 1), 0,
                this.lbAdjustVoltage7, this.lbCurrentPhaseV, this.lbCurrentVoltage);
        }

        private void cbAdjustCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
            GeneralPage.ReadCurrentSingle(this.pnlNet, (byte) (this.cbAdjustCurrent.SelectedIndex + 1),
                (byte) 0, this.lbAdjustCurrent7, this.lbCurrentPhaseC, this.lbCurrentCurrent);
        }

        private void btnAdjustPowerL1_Click(object sender, EventArgs e)
        {
            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult1);
        }

        private void btnAdjustPowerL2_Click(object sender, EventArgs e)
        {
            if (this.txtAdjustPower1.Text.Trim().Equals(""))
            {
                MessageBox.Show("Fail!");
                return;
            }

            GeneralPage.ReadCurrentDeviceData(this.pnlNet, this.lbCurrentVoltage, this.lbCurrentCurrent);

            GeneralPage.AutoUpdatePower(this.pnlNet, (byte) (this.cbAdjustPower.SelectedIndex + 1), this.lbCurrentCurrent,
                this.btnAdjustPowerL2);

            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult1);
        }

        private void btnAdjustPowerL3_Click(object sender, EventArgs e)
        {
            var num16BitValue = (int) this.numAdjustPowerL3.Value * 65536
                                + (int) this.numAdjustPowerL2.Value * 256 + (int) this.numAdjustPowerL1.Value;
            var arrItemValues = Encoding.GetEncoding("GB2312").GetBytes(num16BitValue.ToString());
            var bytes = new byte[arrItemValues.Length + 4];
            bytes[0] = 0x12;
            bytes[1] = 0x02;
            bytes[2] = Convert.ToByte(arrItemValues.Length);
            arrItemValues.CopyTo(bytes, 3);

            MsgReturn objReturn;
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, bytes);
            if (!CommonSta.IsNetBusy)
            {
                objReturn = NetRequest.GetInstance().SendMsgAndWaitResponse(msg, this.pnlNet, true, true);
                if (!objReturn.Result)
                {
                    MessageBox.Show("Fail!");
                    return;
                }
             
            }
            else
            {
                MessageBox.Show("Fail!");
                return;
            }

            MessageBox.Show(GetLanguageInfo("19889", DictionaryInfoArea.MessageInfo));
            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult1);
        }

        /// <summary>
        /// Get the standard value
        /// </summary>
        private void txtAdjustPower1_Leave(object sender, EventArgs e)
        {
            GeneralPage.WriteElectricSettings(this.pnlNet, 2, (byte) (this.cbAdjustPower.SelectedIndex + 1),
                this.txtAdjustPower1.Text.Trim(), 0f, (byte) (this.cbAdjustVoltage.SelectedIndex + 1),
                (byte) (this.cbAdjustCurrent.SelectedIndex + 1));
        }

        /// <summary>
        /// Point adjust low power
        /// </summary>
        private void btnAdjustPowerL2_Click_1(object sender, EventArgs e)
        {
            if (this.txtAdjustPower1.Text.Trim().Equals(""))
            {
                MessageBox.Show("Fail");
                return;
            }

            GeneralPage.ReadCurrentDeviceData(this.pnlNet, this.lbCurrentVoltage, this.lbCurrentCurrent);

            GeneralPage.AutoUpdatePower(this.pnlNet, (byte) (this.cbAdjustPower.SelectedIndex + 1), this.lbCurrentCurrent,
                this.btnAdjustPowerL2);

            GeneralPage.ReadPowerCurrent(this.pnlNet, this.lbAdjustPowerResult1);
        }

        #endregion

        #region Communication Settings

        private void txtAdjustPower1_TextChanged(object sender, EventArgs e)
        {
            var text = this.txtAdjustPower1.Text;
            if (text.Length > 6)
                this.txtAdjustPower1.Text = text.Substring(0, 6);
        }

        private void chbTimeAndDateOfBroadcast_CheckedChanged(object sender, EventArgs e)
        {
            GeneralPage.ReadTimeDate(this.btnSaveSysTime, this.chbTime, DatePicker);
        }

        private void btnSaveAdjustmentParam_Click(object sender, EventArgs e)
        {
            GeneralPage.WriteElectricSettings(this.pnlNet, 0, (byte) (this.cbAdjustPower.SelectedIndex + 1),
                this.txtAdjustPower1.Text.Trim(), RENVETOUtils.ToDouble(this.textBox2.Text.Trim()),
                (byte) (this.cbAdjustVoltage.SelectedIndex + 1),
                (byte) (this.cbAdjustCurrent.SelectedIndex + 1));
        }

        #endregion

        #region Statistical power consumption page

        private void button6_Click(object sender, EventArgs e)
        {
            var bytes = new byte[10]
            {
                0, 0,
                0,
                0, 22, 0, 36000 >> 16 & byte.MaxValue, 36000 >> 8 & byte.MaxValue, 36000 & byte.MaxValue,
                byte.MaxValue
            };
            CurDevice.SendMsg(14, bytes);
        }
       
        /// <summary>
        /// Clear the electricity consumed by 1
        /// </summary>
        private void btnClearElectricityColumn1_Click(object sender, EventArgs e)
        {
            int index;
            if (this.rbMinute.Checked)
                index = 1;
            else if (this.rbHour.Checked)
                index = 2;
            else if (this.rbDay.Checked)
                index = 3;
            else if (this.rbWeek.Checked)
                index = 4;
            else
                index = this.rbMonth.Checked ? 5 : 1;
            byte num;
            if (this.comboBox1.Text.Trim().Equals("A"))
                num = 1;
            else if (this.comboBox1.Text.Trim().Equals("B"))
                num = 2;
            else
                num = this.comboBox1.Text.Trim().Equals("C") ? (byte) 3 : (byte) 1;
            var bytes = new byte[9]
            {
                3, (byte) index, num, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue,
                byte.MaxValue
            };
            if (new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, bytes).IsSucceed)
            {
                MessageBox.Show(GetLanguageInfo("18768", DictionaryInfoArea.MessageInfo));
                this.lblAllElectricityUsed.Text = "0";
            }

            else
                MessageBox.Show(GetLanguageInfo("18769", DictionaryInfoArea.MessageInfo));
        }

        /// <summary>
        /// Clear the electricity consumed by 2
        /// </summary>
        private void btnClearElectricityColumn2_Click(object sender, EventArgs e)
        {
            int index;
            if (this.rbMinute.Checked)
                index = 1;
            else if (this.rbHour.Checked)
                index = 2;
            else if (this.rbDay.Checked)
                index = 3;
            else if (this.rbWeek.Checked)
                index = 4;
            else
                index = this.rbMonth.Checked ? 5 : 1;
            byte num;
            if (this.comboBox1.Text.Trim().Equals("A"))
                num = 1;
            else if (this.comboBox1.Text.Trim().Equals("B"))
                num = 2;
            else
                num = this.comboBox1.Text.Trim().Equals("C") ? (byte) 3 : (byte) 1;

            var startYmd = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
            var stopYmd = this.dateTimePicker2.Value.ToString("yyyy-MM-dd");
            var bytes = new byte[17]
            {
                3,
                (byte) index, num, (byte) this.nudStartHour.Value, (byte) this.nudStartMinute.Value,
                (byte) this.nudEndHour.Value,
                (byte) this.nudEndMinute.Value,
                Convert.ToByte(startYmd.Split('-')[0].Substring(2)), Convert.ToByte(startYmd.Split('-')[1]),
                Convert.ToByte(startYmd.Split('-')[2]),
                Convert.ToByte(stopYmd.Split('-')[0].Substring(2)), Convert.ToByte(stopYmd.Split('-')[1]),
                Convert.ToByte(stopYmd.Split('-')[2]), byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue
            };
            if (new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 13, bytes).IsSucceed)
            {
                MessageBox.Show(GetLanguageInfo("18768", DictionaryInfoArea.MessageInfo));
                this.lblAllElectricityUsed.Text = "0";
            }

            else
                MessageBox.Show(GetLanguageInfo("18769", DictionaryInfoArea.MessageInfo));
        }

        /// <summary>
        /// Clear the electricity consumed by 3
        /// </summary>
        private void btnClearElectricityColumn3_Click(object sender, EventArgs e)
        {
            int index;
            if (this.rbMinute.Checked)
                index = 1;
            else if (this.rbHour.Checked)
                index = 2;
            else if (this.rbDay.Checked)
                index = 3;
            else if (this.rbWeek.Checked)
                index = 4;
            else
                index = this.rbMonth.Checked ? 5 : 1;
            byte num;
            if (this.comboBox1.Text.Trim().Equals("A"))
                num = 1;
            else if (this.comboBox1.Text.Trim().Equals("B"))
                num = 2;
            else
                num = this.comboBox1.Text.Trim().Equals("C") ? (byte) 3 : (byte) 1;
            var bytes = new byte[9]
            {
                3, (byte) index, num, byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue,
                byte.MaxValue,
                byte.MaxValue
            };
            if (new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 12, bytes).IsSucceed)
            {
                MessageBox.Show(GetLanguageInfo("18768", DictionaryInfoArea.MessageInfo));
                this.lblAllElectricityUsed.Text = "0";
            }

            else
                MessageBox.Show(GetLanguageInfo("18769", DictionaryInfoArea.MessageInfo));
        }

        /// <summary>
        /// Set the detection interval
        /// </summary>
        private void btnDetectionIntervalSettings_Click(object sender, EventArgs e)
        {
            var msg = new Msg(this._curSubnetAddress, this._curDeviceAddress, 49, 12,
                new byte[2]
                {
                    2, RENVETOUtils.ToByte(this.tbDetectionIntervalSettings.Text.Trim())
                });

            if (msg.IsSucceed)
            {
                MessageBox.Show(GetLanguageInfo("18768", DictionaryInfoArea.MessageInfo));
                this.tbDetectionIntervalSettings.Text = "5";
            }
            else
            {
                MessageBox.Show(GetLanguageInfo("18769", DictionaryInfoArea.MessageInfo));
            }
        }

        private void tbDetectionIntervalSettings_Leave(object sender, EventArgs e)
        {
            if (!this.tbDetectionIntervalSettings.Text.Trim().Equals(""))
                return;
            this.tbDetectionIntervalSettings.Text = "5";
        }

        private void tbDetectionIntervalSettings_TextChanged(object sender, EventArgs e)
        {
            var objData = SplitStringToRenvetoInt(this.tbDetectionIntervalSettings.Text.Trim());
            var c = objData.c;
            if (objData.b == 1 || objData.c == 1)
                c = 2;
            this.tbDetectionIntervalSettings.Text = c.ToString();
        }

        private void tbVend1_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(this.tbVend1.Text.Trim(), out value))
                this.tbVend1.Text = value.ToString();
        }

        private void tbVend2_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(this.tbVend2.Text.Trim(), out value))
                this.tbVend2.Text = value.ToString();
        }

        private void tbVend3_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(this.tbVend3.Text.Trim(), out value))
                this.tbVend3.Text = value.ToString();
        }

        private void tbVstart1_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(this.tbVstart1.Text.Trim(), out value))
                this.tbVstart1.Text = value.ToString();
        }

        /// <summary>
        /// Global switch, the switch mark, chkbGeneralSwitch_CheckedChanged
        /// </summary>
        private void tbGeneralSwitch_TextChanged(object sender, EventArgs e)
        {
            var flag = this.tbGeneralSwitch.Text.Trim().Equals("0") || this.tbGeneralSwitch.Text.Trim().Equals("255");
            this.cbConditions.Enabled = flag;
            this.btnTure.Enabled = !flag;
            this.btnFalse.Enabled = !flag;
        }

        /// <summary>
        /// Switch mark status, chkbGeneralSwitch_CheckedChanged
        /// </summary>
        private void chkbGeneralSwitch_CheckedChanged(object sender, EventArgs e)
        {
            var flag = this.chkbGeneralSwitch.Checked;
            this.tbGeneralSwitch.Enabled = flag;
        }

        private void tbVstart1_TextChanged(object sender, EventArgs e)
        {
            var text = this.tbVstart1.Text;
            if (text.Length <= 6)
                return;
            this.tbVstart1.Text = text.Substring(0, 6);
        }

        #endregion
    }
}
