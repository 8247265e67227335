/*
 * Builds the control's layout of stacked AC settings panels and wires each input to its change
 * handler.
 */
using ZalteRo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ZalteRo
{
    public partial class _2ndACUc : UserControl
    {
        /// <summary>
        /// Layout stays suspended until every control is added, so docking is computed once.
        /// </summary>
        private void InitializeComponent()
        {
                    this.components = new System.ComponentModel.Container();
       System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_2ndACUc));
                    this.pnlACBasic = new System.Windows.Forms.Panel();
                    this.btnShow = new System.Windows.Forms.Button();
                    this.imageList2 = new System.Windows.Forms.ImageList(this.components);
                    this.pnlTemperatureType = new System.Windows.Forms.Panel();
                    this.cbACType = new System.Windows.Forms.ComboBox();
                    this.lbACType = new System.Windows.Forms.Label();
                    this.pnlRemark = new System.Windows.Forms.Panel();
                    this.lbRemark = new System.Windows.Forms.Label();
                    this.txtRemark = new System.Windows.Forms.TextBox();
                    this.pnlLable = new System.Windows.Forms.Panel();
                    this.lblNo = new System.Windows.Forms.Label();
                    this.pnl21 = new System.Windows.Forms.Panel();
                    this.panel2 = new System.Windows.Forms.Panel();
                    this.numSwitchDelay21 = new System.Windows.Forms.NumericUpDown();
                    this.label2 = new System.Windows.Forms.Label();
                    this.numWindSpeedOnDelay21 = new System.Windows.Forms.NumericUpDown();
                    this.lbDay1 = new System.Windows.Forms.Label();
                    this.label6 = new System.Windows.Forms.Label();
                    this.panel1 = new System.Windows.Forms.Panel();
                    this.cbSwitch21 = new System.Windows.Forms.ComboBox();
                    this.label1 = new System.Windows.Forms.Label();
                    this.cbLS21 = new System.Windows.Forms.ComboBox();
                    this.cbMS21 = new System.Windows.Forms.ComboBox();
                    this.cbHS21 = new System.Windows.Forms.ComboBox();
                    this.lbACNum = new System.Windows.Forms.Label();
                    this.lbHVACSubID = new System.Windows.Forms.Label();
                    this.lbHVACDevID = new System.Windows.Forms.Label();
                    this.lbHvac = new System.Windows.Forms.Label();
                    this.pnl22 = new System.Windows.Forms.Panel();
                    this.panel3 = new System.Windows.Forms.Panel();
                    this.numSwitchDelay22 = new System.Windows.Forms.NumericUpDown();
                    this.label3 = new System.Windows.Forms.Label();
                    this.numWindSpeedOnDelay22 = new System.Windows.Forms.NumericUpDown();
                    this.label4 = new System.Windows.Forms.Label();
                    this.label5 = new System.Windows.Forms.Label();
                    this.panel4 = new System.Windows.Forms.Panel();
                    this.cbOpen22 = new System.Windows.Forms.ComboBox();
                    this.label13 = new System.Windows.Forms.Label();
                    this.cbClose22 = new System.Windows.Forms.ComboBox();
                    this.label12 = new System.Windows.Forms.Label();
                    this.cbLS22 = new System.Windows.Forms.ComboBox();
                    this.cbMS22 = new System.Windows.Forms.ComboBox();
                    this.cbHS22 = new System.Windows.Forms.ComboBox();
                    this.label8 = new System.Windows.Forms.Label();
                    this.label9 = new System.Windows.Forms.Label();
                    this.label10 = new System.Windows.Forms.Label();
                    this.label11 = new System.Windows.Forms.Label();
                    this.pnl41 = new System.Windows.Forms.Panel();
                    this.panel5 = new System.Windows.Forms.Panel();
                    this.numSwitchDelay41 = new System.Windows.Forms.NumericUpDown();
                    this.label14 = new System.Windows.Forms.Label();
                    this.numWindSpeedOnDelay41 = new System.Windows.Forms.NumericUpDown();
                    this.label15 = new System.Windows.Forms.Label();
                    this.label16 = new System.Windows.Forms.Label();
                    this.panel6 = new System.Windows.Forms.Panel();
                    this.cbColdValve41 = new System.Windows.Forms.ComboBox();
                    this.label17 = new System.Windows.Forms.Label();
                    this.cbHotValve41 = new System.Windows.Forms.ComboBox();
                    this.label18 = new System.Windows.Forms.Label();
                    this.cbLS41 = new System.Windows.Forms.ComboBox();
                    this.cbMS41 = new System.Windows.Forms.ComboBox();
                    this.cbHS41 = new System.Windows.Forms.ComboBox();
                    this.label20 = new System.Windows.Forms.Label();
                    this.label21 = new System.Windows.Forms.Label();
                    this.label22 = new System.Windows.Forms.Label();
                    this.label23 = new System.Windows.Forms.Label();
                    this.pnl42 = new System.Windows.Forms.Panel();
                    this.panel7 = new System.Windows.Forms.Panel();
                    this.numSwitchDelay42 = new System.Windows.Forms.NumericUpDown();
                    this.label19 = new System.Windows.Forms.Label();
                    this.numWindSpeedOnDelay42 = new System.Windows.Forms.NumericUpDown();
                    this.label24 = new System.Windows.Forms.Label();
                    this.label25 = new System.Windows.Forms.Label();
                    this.panel8 = new System.Windows.Forms.Panel();
                    this.cbHotValveOpen42 = new System.Windows.Forms.ComboBox();
                    this.label27 = new System.Windows.Forms.Label();
                    this.cbColdValveClose42 = new System.Windows.Forms.ComboBox();
                    this.label32 = new System.Windows.Forms.Label();
                    this.cbHotValveClose42 = new System.Windows.Forms.ComboBox();
                    this.label33 = new System.Windows.Forms.Label();
                    this.cbColdValveOpen42 = new System.Windows.Forms.ComboBox();
                    this.label26 = new System.Windows.Forms.Label();
                    this.cbLS42 = new System.Windows.Forms.ComboBox();
                    this.cbMS42 = new System.Windows.Forms.ComboBox();
                    this.cbHS42 = new System.Windows.Forms.ComboBox();
                    this.label28 = new System.Windows.Forms.Label();
                    this.label29 = new System.Windows.Forms.Label();
                    this.label30 = new System.Windows.Forms.Label();
                    this.label31 = new System.Windows.Forms.Label();
                    this.pnlExternal = new System.Windows.Forms.Panel();
                    this.numQuery = new System.Windows.Forms.NumericUpDown();
                    this.label37 = new System.Windows.Forms.Label();
                    this.txtHvacDev = new System.Windows.Forms.TextBox();
                    this.NumAC = new System.Windows.Forms.NumericUpDown();
                    this.label34 = new System.Windows.Forms.Label();
                    this.label35 = new System.Windows.Forms.Label();
                    this.txtHvacSub = new System.Windows.Forms.TextBox();
                    this.label36 = new System.Windows.Forms.Label();
                    this.pnlIRACC = new System.Windows.Forms.Panel();
                    this.numQueryIRACC = new System.Windows.Forms.NumericUpDown();
                    this.label41 = new System.Windows.Forms.Label();
                    this.label40 = new System.Windows.Forms.Label();
                    this.tbIRACCDev = new System.Windows.Forms.TextBox();
                    this.numIRACCAcNo = new System.Windows.Forms.NumericUpDown();
                    this.label7 = new System.Windows.Forms.Label();
                    this.label38 = new System.Windows.Forms.Label();
                    this.tbIRACCSub = new System.Windows.Forms.TextBox();
                    this.label39 = new System.Windows.Forms.Label();
                    this.IRACCIp = new ZalteRo.IPAddressNew();
                    this.pnlButton = new System.Windows.Forms.Panel();
                    this.pl485AC = new System.Windows.Forms.Panel();
                    this.cbPort = new System.Windows.Forms.ComboBox();
                    this.label42 = new System.Windows.Forms.Label();
                    this.label45 = new System.Windows.Forms.Label();
                    this.tb485Add1 = new System.Windows.Forms.TextBox();
                    this.pnlIRAC = new System.Windows.Forms.Panel();
                    this.label44 = new System.Windows.Forms.Label();
                    this.tbIRACNo = new System.Windows.Forms.TextBox();
                    this.pnlACBasic.SuspendLayout();
                    this.pnlTemperatureType.SuspendLayout();
                    this.pnlRemark.SuspendLayout();
                    this.pnlLable.SuspendLayout();
                    this.pnl21.SuspendLayout();
                    this.panel2.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay21)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay21)).BeginInit();
                    this.panel1.SuspendLayout();
                    this.pnl22.SuspendLayout();
                    this.panel3.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay22)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay22)).BeginInit();
                    this.panel4.SuspendLayout();
                    this.pnl41.SuspendLayout();
                    this.panel5.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay41)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay41)).BeginInit();
                    this.panel6.SuspendLayout();
                    this.pnl42.SuspendLayout();
                    this.panel7.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay42)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay42)).BeginInit();
                    this.panel8.SuspendLayout();
                    this.pnlExternal.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numQuery)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.NumAC)).BeginInit();
                    this.pnlIRACC.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numQueryIRACC)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numIRACCAcNo)).BeginInit();
                    this.pl485AC.SuspendLayout();
                    this.pnlIRAC.SuspendLayout();
                    this.SuspendLayout();
                    // 
                    // pnlACBasic
                    // 
                    this.pnlACBasic.AutoScroll = true;
                    this.pnlACBasic.Controls.Add(this.btnShow);
                    this.pnlACBasic.Controls.Add(this.pnlTemperatureType);
                    this.pnlACBasic.Controls.Add(this.pnlRemark);
                    this.pnlACBasic.Controls.Add(this.pnlLable);
                    this.pnlACBasic.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnlACBasic.Location = new System.Drawing.Point(0, 0);
                    this.pnlACBasic.Name = "pnlACBasic";
                    this.pnlACBasic.Size = new System.Drawing.Size(792, 34);
                    this.pnlACBasic.TabIndex = 0;
                    // 
                    // btnShow
                    // 
                    this.btnShow.Dock = System.Windows.Forms.DockStyle.Right;
                    this.btnShow.FlatAppearance.BorderSize = 0;
                    this.btnShow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                    this.btnShow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                    this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.btnShow.ImageIndex = 0;
                    this.btnShow.ImageList = this.imageList2;
                    this.btnShow.Location = new System.Drawing.Point(767, 0);
                    this.btnShow.Name = "btnShow";
                    this.btnShow.Size = new System.Drawing.Size(25, 34);
                    this.btnShow.TabIndex = 10;
                    this.btnShow.Tag = "0";
                    this.btnShow.UseVisualStyleBackColor = true;
                    this.btnShow.Click += new System.EventHandler(this.btnTarget_Click);
                    // 
                    // imageList2
                    // 
                    this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
                    this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
                    this.imageList2.Images.SetKeyName(0, "1");
                    this.imageList2.Images.SetKeyName(1, "2");
                    // 
                    // pnlTemperatureType
                    // 
                    this.pnlTemperatureType.Controls.Add(this.cbACType);
                    this.pnlTemperatureType.Controls.Add(this.lbACType);
                    this.pnlTemperatureType.Dock = System.Windows.Forms.DockStyle.Left;
                    this.pnlTemperatureType.Location = new System.Drawing.Point(300, 0);
                    this.pnlTemperatureType.Name = "pnlTemperatureType";
                    this.pnlTemperatureType.Size = new System.Drawing.Size(221, 34);
                    this.pnlTemperatureType.TabIndex = 9;
                    // 
                    // cbACType
                    // 
                    this.cbACType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.cbACType.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbACType.FormattingEnabled = true;
                    this.cbACType.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbACType.Location = new System.Drawing.Point(67, 6);
                    this.cbACType.Name = "cbACType";
                    this.cbACType.Size = new System.Drawing.Size(130, 23);
                    this.cbACType.TabIndex = 2;
                    this.cbACType.SelectedIndexChanged += new System.EventHandler(this.cbACType_SelectedIndexChanged);
                    // 
                    // lbACType
                    // 
                    this.lbACType.AutoSize = true;
                    this.lbACType.Location = new System.Drawing.Point(6, 8);
                    this.lbACType.Name = "lbACType";
                    this.lbACType.Size = new System.Drawing.Size(55, 17);
                    this.lbACType.TabIndex = 0;
                    this.lbACType.Text = "AC type:";
                    // 
                    // pnlRemark
                    // 
                    this.pnlRemark.Controls.Add(this.lbRemark);
                    this.pnlRemark.Controls.Add(this.txtRemark);
                    this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
                    this.pnlRemark.Location = new System.Drawing.Point(65, 0);
                    this.pnlRemark.Name = "pnlRemark";
                    this.pnlRemark.Size = new System.Drawing.Size(235, 34);
                    this.pnlRemark.TabIndex = 6;
                    // 
                    // lbRemark
                    // 
                    this.lbRemark.AutoSize = true;
                    this.lbRemark.Location = new System.Drawing.Point(6, 8);
                    this.lbRemark.Name = "lbRemark";
                    this.lbRemark.Size = new System.Drawing.Size(56, 17);
                    this.lbRemark.TabIndex = 1;
                    this.lbRemark.Text = "Remark:";
                    // 
                    // txtRemark
                    // 
                    this.txtRemark.Location = new System.Drawing.Point(71, 5);
                    this.txtRemark.MaxLength = 20;
                    this.txtRemark.Name = "txtRemark";
                    this.txtRemark.Size = new System.Drawing.Size(150, 24);
                    this.txtRemark.TabIndex = 2;
                    this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
                    // 
                    // pnlLable
                    // 
                    this.pnlLable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
                    this.pnlLable.Controls.Add(this.lblNo);
                    this.pnlLable.Dock = System.Windows.Forms.DockStyle.Left;
                    this.pnlLable.Location = new System.Drawing.Point(0, 0);
                    this.pnlLable.Name = "pnlLable";
                    this.pnlLable.Size = new System.Drawing.Size(65, 34);
                    this.pnlLable.TabIndex = 11;
                    // 
                    // lblNo
                    // 
                    this.lblNo.AutoSize = true;
                    this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(230)))));
                    this.lblNo.Location = new System.Drawing.Point(11, 9);
                    this.lblNo.Name = "lblNo";
                    this.lblNo.Size = new System.Drawing.Size(23, 17);
                    this.lblNo.TabIndex = 1;
                    this.lblNo.Text = "AC";
                    // 
                    // pnl21
                    // 
                    this.pnl21.Controls.Add(this.panel2);
                    this.pnl21.Controls.Add(this.label6);
                    this.pnl21.Controls.Add(this.panel1);
                    this.pnl21.Controls.Add(this.lbHvac);
                    this.pnl21.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnl21.Location = new System.Drawing.Point(0, 34);
                    this.pnl21.Name = "pnl21";
                    this.pnl21.Size = new System.Drawing.Size(792, 127);
                    this.pnl21.TabIndex = 1;
                    // 
                    // panel2
                    // 
                    this.panel2.Controls.Add(this.numSwitchDelay21);
                    this.panel2.Controls.Add(this.label2);
                    this.panel2.Controls.Add(this.numWindSpeedOnDelay21);
                    this.panel2.Controls.Add(this.lbDay1);
                    this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel2.Location = new System.Drawing.Point(0, 83);
                    this.panel2.Name = "panel2";
                    this.panel2.Size = new System.Drawing.Size(792, 33);
                    this.panel2.TabIndex = 126;
                    // 
                    // numSwitchDelay21
                    // 
                    this.numSwitchDelay21.Location = new System.Drawing.Point(121, 4);
                    this.numSwitchDelay21.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numSwitchDelay21.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay21.Name = "numSwitchDelay21";
                    this.numSwitchDelay21.Size = new System.Drawing.Size(60, 24);
                    this.numSwitchDelay21.TabIndex = 119;
                    this.numSwitchDelay21.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay21.ValueChanged += new System.EventHandler(this.numSwitchDelay21_ValueChanged);
                    // 
                    // label2
                    // 
                    this.label2.AutoSize = true;
                    this.label2.Location = new System.Drawing.Point(17, 6);
                    this.label2.Name = "label2";
                    this.label2.Size = new System.Drawing.Size(98, 17);
                    this.label2.TabIndex = 118;
                    this.label2.Text = "Switch Delay(S):";
                    // 
                    // numWindSpeedOnDelay21
                    // 
                    this.numWindSpeedOnDelay21.Location = new System.Drawing.Point(506, 4);
                    this.numWindSpeedOnDelay21.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay21.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay21.Name = "numWindSpeedOnDelay21";
                    this.numWindSpeedOnDelay21.Size = new System.Drawing.Size(60, 24);
                    this.numWindSpeedOnDelay21.TabIndex = 117;
                    this.numWindSpeedOnDelay21.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay21.ValueChanged += new System.EventHandler(this.numWindSpeedOnDelay21_ValueChanged);
                    // 
                    // lbDay1
                    // 
                    this.lbDay1.AutoSize = true;
                    this.lbDay1.Location = new System.Drawing.Point(340, 6);
                    this.lbDay1.Name = "lbDay1";
                    this.lbDay1.Size = new System.Drawing.Size(160, 17);
                    this.lbDay1.TabIndex = 116;
                    this.lbDay1.Text = "Wind Speed Open Delay(S):";
                    // 
                    // label6
                    // 
                    this.label6.BackColor = System.Drawing.Color.Gainsboro;
                    this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label6.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label6.Location = new System.Drawing.Point(0, 61);
                    this.label6.Name = "label6";
                    this.label6.Size = new System.Drawing.Size(792, 22);
                    this.label6.TabIndex = 125;
                    this.label6.Text = "Delay Setting";
                    this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // panel1
                    // 
                    this.panel1.Controls.Add(this.cbSwitch21);
                    this.panel1.Controls.Add(this.label1);
                    this.panel1.Controls.Add(this.cbLS21);
                    this.panel1.Controls.Add(this.cbMS21);
                    this.panel1.Controls.Add(this.cbHS21);
                    this.panel1.Controls.Add(this.lbACNum);
                    this.panel1.Controls.Add(this.lbHVACSubID);
                    this.panel1.Controls.Add(this.lbHVACDevID);
                    this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel1.Location = new System.Drawing.Point(0, 22);
                    this.panel1.Name = "panel1";
                    this.panel1.Size = new System.Drawing.Size(792, 39);
                    this.panel1.TabIndex = 124;
                    // 
                    // cbSwitch21
                    // 
                    this.cbSwitch21.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbSwitch21.FormattingEnabled = true;
                    this.cbSwitch21.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbSwitch21.Location = new System.Drawing.Point(693, 8);
                    this.cbSwitch21.Name = "cbSwitch21";
                    this.cbSwitch21.Size = new System.Drawing.Size(87, 23);
                    this.cbSwitch21.TabIndex = 131;
                    this.cbSwitch21.DropDown += new System.EventHandler(this.cbLSSwitch_DropDown);
                    this.cbSwitch21.SelectedIndexChanged += new System.EventHandler(this.cbLSSwitch_SelectedIndexChanged);
                    // 
                    // label1
                    // 
                    this.label1.AutoSize = true;
                    this.label1.Location = new System.Drawing.Point(647, 11);
                    this.label1.Name = "label1";
                    this.label1.Size = new System.Drawing.Size(49, 17);
                    this.label1.TabIndex = 130;
                    this.label1.Text = "Switch:";
                    // 
                    // cbLS21
                    // 
                    this.cbLS21.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbLS21.FormattingEnabled = true;
                    this.cbLS21.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbLS21.Location = new System.Drawing.Point(510, 8);
                    this.cbLS21.Name = "cbLS21";
                    this.cbLS21.Size = new System.Drawing.Size(87, 23);
                    this.cbLS21.TabIndex = 129;
                    this.cbLS21.DropDown += new System.EventHandler(this.cbLS21_DropDown);
                    this.cbLS21.SelectedIndexChanged += new System.EventHandler(this.cbLS21_SelectedIndexChanged);
                    // 
                    // cbMS21
                    // 
                    this.cbMS21.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbMS21.FormattingEnabled = true;
                    this.cbMS21.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbMS21.Location = new System.Drawing.Point(327, 8);
                    this.cbMS21.Name = "cbMS21";
                    this.cbMS21.Size = new System.Drawing.Size(87, 23);
                    this.cbMS21.TabIndex = 128;
                    this.cbMS21.DropDown += new System.EventHandler(this.cbMS21_DropDown);
                    this.cbMS21.SelectedIndexChanged += new System.EventHandler(this.cbMS21_SelectedIndexChanged);
                    // 
                    // cbHS21
                    // 
                    this.cbHS21.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHS21.FormattingEnabled = true;
                    this.cbHS21.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHS21.Location = new System.Drawing.Point(112, 8);
                    this.cbHS21.Name = "cbHS21";
                    this.cbHS21.Size = new System.Drawing.Size(87, 23);
                    this.cbHS21.TabIndex = 127;
                    this.cbHS21.DropDown += new System.EventHandler(this.cbHS21_DropDown);
                    this.cbHS21.SelectedIndexChanged += new System.EventHandler(this.cbHS21_SelectedIndexChanged);
                    // 
                    // lbACNum
                    // 
                    this.lbACNum.AutoSize = true;
                    this.lbACNum.Location = new System.Drawing.Point(416, 11);
                    this.lbACNum.Name = "lbACNum";
                    this.lbACNum.Size = new System.Drawing.Size(100, 17);
                    this.lbACNum.TabIndex = 126;
                    this.lbACNum.Text = "Wind speed low:";
                    // 
                    // lbHVACSubID
                    // 
                    this.lbHVACSubID.AutoSize = true;
                    this.lbHVACSubID.Location = new System.Drawing.Point(11, 11);
                    this.lbHVACSubID.Name = "lbHVACSubID";
                    this.lbHVACSubID.Size = new System.Drawing.Size(104, 17);
                    this.lbHVACSubID.TabIndex = 124;
                    this.lbHVACSubID.Text = "Wind speed high:";
                    // 
                    // lbHVACDevID
                    // 
                    this.lbHVACDevID.AutoSize = true;
                    this.lbHVACDevID.Location = new System.Drawing.Point(201, 11);
                    this.lbHVACDevID.Name = "lbHVACDevID";
                    this.lbHVACDevID.Size = new System.Drawing.Size(129, 17);
                    this.lbHVACDevID.TabIndex = 125;
                    this.lbHVACDevID.Text = "Wind speed medium :";
                    // 
                    // lbHvac
                    // 
                    this.lbHvac.BackColor = System.Drawing.Color.Gainsboro;
                    this.lbHvac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.lbHvac.Dock = System.Windows.Forms.DockStyle.Top;
                    this.lbHvac.Location = new System.Drawing.Point(0, 0);
                    this.lbHvac.Name = "lbHvac";
                    this.lbHvac.Size = new System.Drawing.Size(792, 22);
                    this.lbHvac.TabIndex = 119;
                    this.lbHvac.Text = "Channel Select";
                    this.lbHvac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // pnl22
                    // 
                    this.pnl22.Controls.Add(this.panel3);
                    this.pnl22.Controls.Add(this.label5);
                    this.pnl22.Controls.Add(this.panel4);
                    this.pnl22.Controls.Add(this.label11);
                    this.pnl22.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnl22.Location = new System.Drawing.Point(0, 161);
                    this.pnl22.Name = "pnl22";
                    this.pnl22.Size = new System.Drawing.Size(792, 161);
                    this.pnl22.TabIndex = 2;
                    // 
                    // panel3
                    // 
                    this.panel3.Controls.Add(this.numSwitchDelay22);
                    this.panel3.Controls.Add(this.label3);
                    this.panel3.Controls.Add(this.numWindSpeedOnDelay22);
                    this.panel3.Controls.Add(this.label4);
                    this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel3.Location = new System.Drawing.Point(0, 114);
                    this.panel3.Name = "panel3";
                    this.panel3.Size = new System.Drawing.Size(792, 34);
                    this.panel3.TabIndex = 130;
                    // 
                    // numSwitchDelay22
                    // 
                    this.numSwitchDelay22.Location = new System.Drawing.Point(121, 5);
                    this.numSwitchDelay22.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numSwitchDelay22.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay22.Name = "numSwitchDelay22";
                    this.numSwitchDelay22.Size = new System.Drawing.Size(60, 24);
                    this.numSwitchDelay22.TabIndex = 119;
                    this.numSwitchDelay22.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay22.ValueChanged += new System.EventHandler(this.numSwitchDelay22_ValueChanged);
                    // 
                    // label3
                    // 
                    this.label3.AutoSize = true;
                    this.label3.Location = new System.Drawing.Point(17, 7);
                    this.label3.Name = "label3";
                    this.label3.Size = new System.Drawing.Size(98, 17);
                    this.label3.TabIndex = 118;
                    this.label3.Text = "Switch Delay(S):";
                    // 
                    // numWindSpeedOnDelay22
                    // 
                    this.numWindSpeedOnDelay22.Location = new System.Drawing.Point(506, 5);
                    this.numWindSpeedOnDelay22.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay22.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay22.Name = "numWindSpeedOnDelay22";
                    this.numWindSpeedOnDelay22.Size = new System.Drawing.Size(60, 24);
                    this.numWindSpeedOnDelay22.TabIndex = 117;
                    this.numWindSpeedOnDelay22.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay22.ValueChanged += new System.EventHandler(this.numWindSpeedOnDelay22_ValueChanged);
                    // 
                    // label4
                    // 
                    this.label4.AutoSize = true;
                    this.label4.Location = new System.Drawing.Point(340, 7);
                    this.label4.Name = "label4";
                    this.label4.Size = new System.Drawing.Size(160, 17);
                    this.label4.TabIndex = 116;
                    this.label4.Text = "Wind Speed Open Delay(S):";
                    // 
                    // label5
                    // 
                    this.label5.BackColor = System.Drawing.Color.Gainsboro;
                    this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label5.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label5.Location = new System.Drawing.Point(0, 92);
                    this.label5.Name = "label5";
                    this.label5.Size = new System.Drawing.Size(792, 22);
                    this.label5.TabIndex = 129;
                    this.label5.Text = "Delay Setting";
                    this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // panel4
                    // 
                    this.panel4.Controls.Add(this.cbOpen22);
                    this.panel4.Controls.Add(this.label13);
                    this.panel4.Controls.Add(this.cbClose22);
                    this.panel4.Controls.Add(this.label12);
                    this.panel4.Controls.Add(this.cbLS22);
                    this.panel4.Controls.Add(this.cbMS22);
                    this.panel4.Controls.Add(this.cbHS22);
                    this.panel4.Controls.Add(this.label8);
                    this.panel4.Controls.Add(this.label9);
                    this.panel4.Controls.Add(this.label10);
                    this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel4.Location = new System.Drawing.Point(0, 22);
                    this.panel4.Name = "panel4";
                    this.panel4.Size = new System.Drawing.Size(792, 70);
                    this.panel4.TabIndex = 128;
                    // 
                    // cbOpen22
                    // 
                    this.cbOpen22.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbOpen22.FormattingEnabled = true;
                    this.cbOpen22.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbOpen22.Location = new System.Drawing.Point(112, 38);
                    this.cbOpen22.Name = "cbOpen22";
                    this.cbOpen22.Size = new System.Drawing.Size(87, 23);
                    this.cbOpen22.TabIndex = 135;
                    this.cbOpen22.DropDown += new System.EventHandler(this.cbOpen22_DropDown);
                    this.cbOpen22.SelectedIndexChanged += new System.EventHandler(this.cbOpen22_SelectedIndexChanged);
                    // 
                    // label13
                    // 
                    this.label13.AutoSize = true;
                    this.label13.Location = new System.Drawing.Point(66, 41);
                    this.label13.Name = "label13";
                    this.label13.Size = new System.Drawing.Size(42, 17);
                    this.label13.TabIndex = 134;
                    this.label13.Text = "Open:";
                    // 
                    // cbClose22
                    // 
                    this.cbClose22.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbClose22.FormattingEnabled = true;
                    this.cbClose22.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbClose22.Location = new System.Drawing.Point(327, 38);
                    this.cbClose22.Name = "cbClose22";
                    this.cbClose22.Size = new System.Drawing.Size(87, 23);
                    this.cbClose22.TabIndex = 133;
                    this.cbClose22.DropDown += new System.EventHandler(this.cbClose22_DropDown);
                    this.cbClose22.SelectedIndexChanged += new System.EventHandler(this.cbClose22_SelectedIndexChanged);
                    // 
                    // label12
                    // 
                    this.label12.AutoSize = true;
                    this.label12.Location = new System.Drawing.Point(281, 41);
                    this.label12.Name = "label12";
                    this.label12.Size = new System.Drawing.Size(41, 17);
                    this.label12.TabIndex = 132;
                    this.label12.Text = "Close:";
                    // 
                    // cbLS22
                    // 
                    this.cbLS22.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbLS22.FormattingEnabled = true;
                    this.cbLS22.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbLS22.Location = new System.Drawing.Point(510, 8);
                    this.cbLS22.Name = "cbLS22";
                    this.cbLS22.Size = new System.Drawing.Size(87, 23);
                    this.cbLS22.TabIndex = 129;
                    this.cbLS22.DropDown += new System.EventHandler(this.cbLS22_DropDown);
                    this.cbLS22.SelectedIndexChanged += new System.EventHandler(this.cbLS22_SelectedIndexChanged);
                    // 
                    // cbMS22
                    // 
                    this.cbMS22.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbMS22.FormattingEnabled = true;
                    this.cbMS22.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbMS22.Location = new System.Drawing.Point(327, 8);
                    this.cbMS22.Name = "cbMS22";
                    this.cbMS22.Size = new System.Drawing.Size(87, 23);
                    this.cbMS22.TabIndex = 128;
                    this.cbMS22.DropDown += new System.EventHandler(this.cbMS22_DropDown);
                    this.cbMS22.SelectedIndexChanged += new System.EventHandler(this.cbMS22_SelectedIndexChanged);
                    // 
                    // cbHS22
                    // 
                    this.cbHS22.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHS22.FormattingEnabled = true;
                    this.cbHS22.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHS22.Location = new System.Drawing.Point(112, 8);
                    this.cbHS22.Name = "cbHS22";
                    this.cbHS22.Size = new System.Drawing.Size(87, 23);
                    this.cbHS22.TabIndex = 127;
                    this.cbHS22.DropDown += new System.EventHandler(this.cbHS22_DropDown);
                    this.cbHS22.SelectedIndexChanged += new System.EventHandler(this.cbHS22_SelectedIndexChanged);
                    // 
                    // label8
                    // 
                    this.label8.AutoSize = true;
                    this.label8.Location = new System.Drawing.Point(415, 8);
                    this.label8.Name = "label8";
                    this.label8.Size = new System.Drawing.Size(100, 17);
                    this.label8.TabIndex = 126;
                    this.label8.Text = "Wind speed low:";
                    // 
                    // label9
                    // 
                    this.label9.AutoSize = true;
                    this.label9.Location = new System.Drawing.Point(11, 11);
                    this.label9.Name = "label9";
                    this.label9.Size = new System.Drawing.Size(104, 17);
                    this.label9.TabIndex = 124;
                    this.label9.Text = "Wind speed high:";
                    // 
                    // label10
                    // 
                    this.label10.AutoSize = true;
                    this.label10.Location = new System.Drawing.Point(201, 11);
                    this.label10.Name = "label10";
                    this.label10.Size = new System.Drawing.Size(129, 17);
                    this.label10.TabIndex = 125;
                    this.label10.Text = "Wind speed medium :";
                    // 
                    // label11
                    // 
                    this.label11.BackColor = System.Drawing.Color.Gainsboro;
                    this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label11.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label11.Location = new System.Drawing.Point(0, 0);
                    this.label11.Name = "label11";
                    this.label11.Size = new System.Drawing.Size(792, 22);
                    this.label11.TabIndex = 127;
                    this.label11.Text = "Channel Select";
                    this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // pnl41
                    // 
                    this.pnl41.Controls.Add(this.panel5);
                    this.pnl41.Controls.Add(this.label16);
                    this.pnl41.Controls.Add(this.panel6);
                    this.pnl41.Controls.Add(this.label23);
                    this.pnl41.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnl41.Location = new System.Drawing.Point(0, 322);
                    this.pnl41.Name = "pnl41";
                    this.pnl41.Size = new System.Drawing.Size(792, 159);
                    this.pnl41.TabIndex = 3;
                    // 
                    // panel5
                    // 
                    this.panel5.Controls.Add(this.numSwitchDelay41);
                    this.panel5.Controls.Add(this.label14);
                    this.panel5.Controls.Add(this.numWindSpeedOnDelay41);
                    this.panel5.Controls.Add(this.label15);
                    this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel5.Location = new System.Drawing.Point(0, 116);
                    this.panel5.Name = "panel5";
                    this.panel5.Size = new System.Drawing.Size(792, 34);
                    this.panel5.TabIndex = 134;
                    // 
                    // numSwitchDelay41
                    // 
                    this.numSwitchDelay41.Location = new System.Drawing.Point(121, 5);
                    this.numSwitchDelay41.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numSwitchDelay41.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay41.Name = "numSwitchDelay41";
                    this.numSwitchDelay41.Size = new System.Drawing.Size(60, 24);
                    this.numSwitchDelay41.TabIndex = 119;
                    this.numSwitchDelay41.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay41.ValueChanged += new System.EventHandler(this.numSwitchDelay41_ValueChanged);
                    // 
                    // label14
                    // 
                    this.label14.AutoSize = true;
                    this.label14.Location = new System.Drawing.Point(17, 7);
                    this.label14.Name = "label14";
                    this.label14.Size = new System.Drawing.Size(98, 17);
                    this.label14.TabIndex = 118;
                    this.label14.Text = "Switch Delay(S):";
                    // 
                    // numWindSpeedOnDelay41
                    // 
                    this.numWindSpeedOnDelay41.Location = new System.Drawing.Point(506, 5);
                    this.numWindSpeedOnDelay41.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay41.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay41.Name = "numWindSpeedOnDelay41";
                    this.numWindSpeedOnDelay41.Size = new System.Drawing.Size(60, 24);
                    this.numWindSpeedOnDelay41.TabIndex = 117;
                    this.numWindSpeedOnDelay41.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay41.ValueChanged += new System.EventHandler(this.numWindSpeedOnDelay41_ValueChanged);
                    // 
                    // label15
                    // 
                    this.label15.AutoSize = true;
                    this.label15.Location = new System.Drawing.Point(340, 7);
                    this.label15.Name = "label15";
                    this.label15.Size = new System.Drawing.Size(160, 17);
                    this.label15.TabIndex = 116;
                    this.label15.Text = "Wind Speed Open Delay(S):";
                    // 
                    // label16
                    // 
                    this.label16.BackColor = System.Drawing.Color.Gainsboro;
                    this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label16.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label16.Location = new System.Drawing.Point(0, 94);
                    this.label16.Name = "label16";
                    this.label16.Size = new System.Drawing.Size(792, 22);
                    this.label16.TabIndex = 133;
                    this.label16.Text = "Delay Setting";
                    this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // panel6
                    // 
                    this.panel6.Controls.Add(this.cbColdValve41);
                    this.panel6.Controls.Add(this.label17);
                    this.panel6.Controls.Add(this.cbHotValve41);
                    this.panel6.Controls.Add(this.label18);
                    this.panel6.Controls.Add(this.cbLS41);
                    this.panel6.Controls.Add(this.cbMS41);
                    this.panel6.Controls.Add(this.cbHS41);
                    this.panel6.Controls.Add(this.label20);
                    this.panel6.Controls.Add(this.label21);
                    this.panel6.Controls.Add(this.label22);
                    this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel6.Location = new System.Drawing.Point(0, 22);
                    this.panel6.Name = "panel6";
                    this.panel6.Size = new System.Drawing.Size(792, 72);
                    this.panel6.TabIndex = 132;
                    // 
                    // cbColdValve41
                    // 
                    this.cbColdValve41.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbColdValve41.FormattingEnabled = true;
                    this.cbColdValve41.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbColdValve41.Location = new System.Drawing.Point(112, 37);
                    this.cbColdValve41.Name = "cbColdValve41";
                    this.cbColdValve41.Size = new System.Drawing.Size(87, 23);
                    this.cbColdValve41.TabIndex = 135;
                    this.cbColdValve41.DropDown += new System.EventHandler(this.cbColdValve41_DropDown);
                    this.cbColdValve41.SelectedIndexChanged += new System.EventHandler(this.cbColdValve41_SelectedIndexChanged);
                    // 
                    // label17
                    // 
                    this.label17.AutoSize = true;
                    this.label17.Location = new System.Drawing.Point(16, 40);
                    this.label17.Name = "label17";
                    this.label17.Size = new System.Drawing.Size(99, 17);
                    this.label17.TabIndex = 134;
                    this.label17.Text = "Cold valve relay:";
                    // 
                    // cbHotValve41
                    // 
                    this.cbHotValve41.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHotValve41.FormattingEnabled = true;
                    this.cbHotValve41.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHotValve41.Location = new System.Drawing.Point(327, 37);
                    this.cbHotValve41.Name = "cbHotValve41";
                    this.cbHotValve41.Size = new System.Drawing.Size(87, 23);
                    this.cbHotValve41.TabIndex = 133;
                    this.cbHotValve41.DropDown += new System.EventHandler(this.cbHotValve41_DropDown);
                    this.cbHotValve41.SelectedIndexChanged += new System.EventHandler(this.cbHotValve41_SelectedIndexChanged);
                    // 
                    // label18
                    // 
                    this.label18.AutoSize = true;
                    this.label18.Location = new System.Drawing.Point(234, 40);
                    this.label18.Name = "label18";
                    this.label18.Size = new System.Drawing.Size(96, 17);
                    this.label18.TabIndex = 132;
                    this.label18.Text = "Hot valve relay:";
                    // 
                    // cbLS41
                    // 
                    this.cbLS41.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbLS41.FormattingEnabled = true;
                    this.cbLS41.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbLS41.Location = new System.Drawing.Point(510, 11);
                    this.cbLS41.Name = "cbLS41";
                    this.cbLS41.Size = new System.Drawing.Size(87, 23);
                    this.cbLS41.TabIndex = 129;
                    this.cbLS41.DropDown += new System.EventHandler(this.cbLS41_DropDown);
                    this.cbLS41.SelectedIndexChanged += new System.EventHandler(this.cbLS41_SelectedIndexChanged);
                    // 
                    // cbMS41
                    // 
                    this.cbMS41.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbMS41.FormattingEnabled = true;
                    this.cbMS41.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbMS41.Location = new System.Drawing.Point(327, 8);
                    this.cbMS41.Name = "cbMS41";
                    this.cbMS41.Size = new System.Drawing.Size(87, 23);
                    this.cbMS41.TabIndex = 128;
                    this.cbMS41.DropDown += new System.EventHandler(this.cbMS41_DropDown);
                    this.cbMS41.SelectedIndexChanged += new System.EventHandler(this.cbMS41_SelectedIndexChanged);
                    // 
                    // cbHS41
                    // 
                    this.cbHS41.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHS41.FormattingEnabled = true;
                    this.cbHS41.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHS41.Location = new System.Drawing.Point(112, 8);
                    this.cbHS41.Name = "cbHS41";
                    this.cbHS41.Size = new System.Drawing.Size(87, 23);
                    this.cbHS41.TabIndex = 127;
                    this.cbHS41.DropDown += new System.EventHandler(this.cbHS41_DropDown);
                    this.cbHS41.SelectedIndexChanged += new System.EventHandler(this.cbHS41_SelectedIndexChanged);
                    // 
                    // label20
                    // 
                    this.label20.AutoSize = true;
                    this.label20.Location = new System.Drawing.Point(416, 14);
                    this.label20.Name = "label20";
                    this.label20.Size = new System.Drawing.Size(100, 17);
                    this.label20.TabIndex = 126;
                    this.label20.Text = "Wind speed low:";
                    // 
                    // label21
                    // 
                    this.label21.AutoSize = true;
                    this.label21.Location = new System.Drawing.Point(11, 11);
                    this.label21.Name = "label21";
                    this.label21.Size = new System.Drawing.Size(104, 17);
                    this.label21.TabIndex = 124;
                    this.label21.Text = "Wind speed high:";
                    // 
                    // label22
                    // 
                    this.label22.AutoSize = true;
                    this.label22.Location = new System.Drawing.Point(201, 11);
                    this.label22.Name = "label22";
                    this.label22.Size = new System.Drawing.Size(129, 17);
                    this.label22.TabIndex = 125;
                    this.label22.Text = "Wind speed medium :";
                    // 
                    // label23
                    // 
                    this.label23.BackColor = System.Drawing.Color.Gainsboro;
                    this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label23.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label23.Location = new System.Drawing.Point(0, 0);
                    this.label23.Name = "label23";
                    this.label23.Size = new System.Drawing.Size(792, 22);
                    this.label23.TabIndex = 131;
                    this.label23.Text = "Channel Select";
                    this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // pnl42
                    // 
                    this.pnl42.Controls.Add(this.panel7);
                    this.pnl42.Controls.Add(this.label25);
                    this.pnl42.Controls.Add(this.panel8);
                    this.pnl42.Controls.Add(this.label31);
                    this.pnl42.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnl42.Location = new System.Drawing.Point(0, 481);
                    this.pnl42.Name = "pnl42";
                    this.pnl42.Size = new System.Drawing.Size(792, 164);
                    this.pnl42.TabIndex = 4;
                    // 
                    // panel7
                    // 
                    this.panel7.Controls.Add(this.numSwitchDelay42);
                    this.panel7.Controls.Add(this.label19);
                    this.panel7.Controls.Add(this.numWindSpeedOnDelay42);
                    this.panel7.Controls.Add(this.label24);
                    this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel7.Location = new System.Drawing.Point(0, 116);
                    this.panel7.Name = "panel7";
                    this.panel7.Size = new System.Drawing.Size(792, 34);
                    this.panel7.TabIndex = 138;
                    // 
                    // numSwitchDelay42
                    // 
                    this.numSwitchDelay42.Location = new System.Drawing.Point(121, 5);
                    this.numSwitchDelay42.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numSwitchDelay42.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay42.Name = "numSwitchDelay42";
                    this.numSwitchDelay42.Size = new System.Drawing.Size(60, 24);
                    this.numSwitchDelay42.TabIndex = 119;
                    this.numSwitchDelay42.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numSwitchDelay42.ValueChanged += new System.EventHandler(this.numSwitchDelay42_ValueChanged);
                    // 
                    // label19
                    // 
                    this.label19.AutoSize = true;
                    this.label19.Location = new System.Drawing.Point(17, 7);
                    this.label19.Name = "label19";
                    this.label19.Size = new System.Drawing.Size(98, 17);
                    this.label19.TabIndex = 118;
                    this.label19.Text = "Switch Delay(S):";
                    // 
                    // numWindSpeedOnDelay42
                    // 
                    this.numWindSpeedOnDelay42.Location = new System.Drawing.Point(506, 5);
                    this.numWindSpeedOnDelay42.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay42.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay42.Name = "numWindSpeedOnDelay42";
                    this.numWindSpeedOnDelay42.Size = new System.Drawing.Size(60, 24);
                    this.numWindSpeedOnDelay42.TabIndex = 117;
                    this.numWindSpeedOnDelay42.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
                    this.numWindSpeedOnDelay42.ValueChanged += new System.EventHandler(this.numWindSpeedOnDelay42_ValueChanged);
                    // 
                    // label24
                    // 
                    this.label24.AutoSize = true;
                    this.label24.Location = new System.Drawing.Point(340, 7);
                    this.label24.Name = "label24";
                    this.label24.Size = new System.Drawing.Size(160, 17);
                    this.label24.TabIndex = 116;
                    this.label24.Text = "Wind Speed Open Delay(S):";
                    // 
                    // label25
                    // 
                    this.label25.BackColor = System.Drawing.Color.Gainsboro;
                    this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label25.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label25.Location = new System.Drawing.Point(0, 94);
                    this.label25.Name = "label25";
                    this.label25.Size = new System.Drawing.Size(792, 22);
                    this.label25.TabIndex = 137;
                    this.label25.Text = "Delay Setting";
                    this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // panel8
                    // 
                    this.panel8.Controls.Add(this.cbHotValveOpen42);
                    this.panel8.Controls.Add(this.label27);
                    this.panel8.Controls.Add(this.cbColdValveClose42);
                    this.panel8.Controls.Add(this.label32);
                    this.panel8.Controls.Add(this.cbHotValveClose42);
                    this.panel8.Controls.Add(this.label33);
                    this.panel8.Controls.Add(this.cbColdValveOpen42);
                    this.panel8.Controls.Add(this.label26);
                    this.panel8.Controls.Add(this.cbLS42);
                    this.panel8.Controls.Add(this.cbMS42);
                    this.panel8.Controls.Add(this.cbHS42);
                    this.panel8.Controls.Add(this.label28);
                    this.panel8.Controls.Add(this.label29);
                    this.panel8.Controls.Add(this.label30);
                    this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
                    this.panel8.Location = new System.Drawing.Point(0, 22);
                    this.panel8.Name = "panel8";
                    this.panel8.Size = new System.Drawing.Size(792, 72);
                    this.panel8.TabIndex = 136;
                    // 
                    // cbHotValveOpen42
                    // 
                    this.cbHotValveOpen42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHotValveOpen42.FormattingEnabled = true;
                    this.cbHotValveOpen42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHotValveOpen42.Location = new System.Drawing.Point(510, 37);
                    this.cbHotValveOpen42.Name = "cbHotValveOpen42";
                    this.cbHotValveOpen42.Size = new System.Drawing.Size(87, 23);
                    this.cbHotValveOpen42.TabIndex = 141;
                    this.cbHotValveOpen42.DropDown += new System.EventHandler(this.cbHotValveOpen42_DropDown);
                    this.cbHotValveOpen42.SelectedIndexChanged += new System.EventHandler(this.cbHotValveOpen42_SelectedIndexChanged);
                    // 
                    // label27
                    // 
                    this.label27.AutoSize = true;
                    this.label27.Location = new System.Drawing.Point(419, 40);
                    this.label27.Name = "label27";
                    this.label27.Size = new System.Drawing.Size(96, 17);
                    this.label27.TabIndex = 140;
                    this.label27.Text = "Hot valve open:";
                    // 
                    // cbColdValveClose42
                    // 
                    this.cbColdValveClose42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbColdValveClose42.FormattingEnabled = true;
                    this.cbColdValveClose42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbColdValveClose42.Location = new System.Drawing.Point(327, 37);
                    this.cbColdValveClose42.Name = "cbColdValveClose42";
                    this.cbColdValveClose42.Size = new System.Drawing.Size(87, 23);
                    this.cbColdValveClose42.TabIndex = 139;
                    this.cbColdValveClose42.DropDown += new System.EventHandler(this.cbColdValveClose42_DropDown);
                    this.cbColdValveClose42.SelectedIndexChanged += new System.EventHandler(this.cbColdValveClose42_SelectedIndexChanged);
                    // 
                    // label32
                    // 
                    this.label32.AutoSize = true;
                    this.label32.Location = new System.Drawing.Point(231, 40);
                    this.label32.Name = "label32";
                    this.label32.Size = new System.Drawing.Size(99, 17);
                    this.label32.TabIndex = 138;
                    this.label32.Text = "Cold valve close:";
                    // 
                    // cbHotValveClose42
                    // 
                    this.cbHotValveClose42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHotValveClose42.FormattingEnabled = true;
                    this.cbHotValveClose42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHotValveClose42.Location = new System.Drawing.Point(693, 37);
                    this.cbHotValveClose42.Name = "cbHotValveClose42";
                    this.cbHotValveClose42.Size = new System.Drawing.Size(87, 23);
                    this.cbHotValveClose42.TabIndex = 137;
                    this.cbHotValveClose42.DropDown += new System.EventHandler(this.cbHotValveClose42_DropDown);
                    this.cbHotValveClose42.SelectedIndexChanged += new System.EventHandler(this.cbHotValveClose42_SelectedIndexChanged);
                    // 
                    // label33
                    // 
                    this.label33.AutoSize = true;
                    this.label33.Location = new System.Drawing.Point(600, 40);
                    this.label33.Name = "label33";
                    this.label33.Size = new System.Drawing.Size(96, 17);
                    this.label33.TabIndex = 136;
                    this.label33.Text = "Hot valve close:";
                    // 
                    // cbColdValveOpen42
                    // 
                    this.cbColdValveOpen42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbColdValveOpen42.FormattingEnabled = true;
                    this.cbColdValveOpen42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbColdValveOpen42.Location = new System.Drawing.Point(112, 37);
                    this.cbColdValveOpen42.Name = "cbColdValveOpen42";
                    this.cbColdValveOpen42.Size = new System.Drawing.Size(87, 23);
                    this.cbColdValveOpen42.TabIndex = 135;
                    this.cbColdValveOpen42.DropDown += new System.EventHandler(this.cbColdValveOpen42_DropDown);
                    this.cbColdValveOpen42.SelectedIndexChanged += new System.EventHandler(this.cbColdValveOpen42_SelectedIndexChanged);
                    // 
                    // label26
                    // 
                    this.label26.AutoSize = true;
                    this.label26.Location = new System.Drawing.Point(16, 40);
                    this.label26.Name = "label26";
                    this.label26.Size = new System.Drawing.Size(99, 17);
                    this.label26.TabIndex = 134;
                    this.label26.Text = "Cold valve open:";
                    // 
                    // cbLS42
                    // 
                    this.cbLS42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbLS42.FormattingEnabled = true;
                    this.cbLS42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbLS42.Location = new System.Drawing.Point(510, 8);
                    this.cbLS42.Name = "cbLS42";
                    this.cbLS42.Size = new System.Drawing.Size(87, 23);
                    this.cbLS42.TabIndex = 129;
                    this.cbLS42.DropDown += new System.EventHandler(this.cbLS42_DropDown);
                    this.cbLS42.SelectedIndexChanged += new System.EventHandler(this.cbLS42_SelectedIndexChanged);
                    // 
                    // cbMS42
                    // 
                    this.cbMS42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbMS42.FormattingEnabled = true;
                    this.cbMS42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbMS42.Location = new System.Drawing.Point(327, 8);
                    this.cbMS42.Name = "cbMS42";
                    this.cbMS42.Size = new System.Drawing.Size(87, 23);
                    this.cbMS42.TabIndex = 128;
                    this.cbMS42.DropDown += new System.EventHandler(this.cbMS42_DropDown);
                    this.cbMS42.SelectedIndexChanged += new System.EventHandler(this.cbMS42_SelectedIndexChanged);
                    // 
                    // cbHS42
                    // 
                    this.cbHS42.Font = new System.Drawing.Font("Calibri", 10F);
                    this.cbHS42.FormattingEnabled = true;
                    this.cbHS42.Items.AddRange(new object[] {
            "C",
            "F"});
                    this.cbHS42.Location = new System.Drawing.Point(112, 8);
                    this.cbHS42.Name = "cbHS42";
                    this.cbHS42.Size = new System.Drawing.Size(87, 23);
                    this.cbHS42.TabIndex = 127;
                    this.cbHS42.DropDown += new System.EventHandler(this.cbHS42_DropDown);
                    this.cbHS42.SelectedIndexChanged += new System.EventHandler(this.cbHS42_SelectedIndexChanged);
                    // 
                    // label28
                    // 
                    this.label28.AutoSize = true;
                    this.label28.Location = new System.Drawing.Point(416, 11);
                    this.label28.Name = "label28";
                    this.label28.Size = new System.Drawing.Size(100, 17);
                    this.label28.TabIndex = 126;
                    this.label28.Text = "Wind speed low:";
                    // 
                    // label29
                    // 
                    this.label29.AutoSize = true;
                    this.label29.Location = new System.Drawing.Point(11, 11);
                    this.label29.Name = "label29";
                    this.label29.Size = new System.Drawing.Size(104, 17);
                    this.label29.TabIndex = 124;
                    this.label29.Text = "Wind speed high:";
                    // 
                    // label30
                    // 
                    this.label30.AutoSize = true;
                    this.label30.Location = new System.Drawing.Point(201, 11);
                    this.label30.Name = "label30";
                    this.label30.Size = new System.Drawing.Size(129, 17);
                    this.label30.TabIndex = 125;
                    this.label30.Text = "Wind speed medium :";
                    // 
                    // label31
                    // 
                    this.label31.BackColor = System.Drawing.Color.Gainsboro;
                    this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label31.Dock = System.Windows.Forms.DockStyle.Top;
                    this.label31.Location = new System.Drawing.Point(0, 0);
                    this.label31.Name = "label31";
                    this.label31.Size = new System.Drawing.Size(792, 22);
                    this.label31.TabIndex = 135;
                    this.label31.Text = "Channel Select";
                    this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // 
                    // pnlExternal
                    // 
                    this.pnlExternal.Controls.Add(this.numQuery);
                    this.pnlExternal.Controls.Add(this.label37);
                    this.pnlExternal.Controls.Add(this.txtHvacDev);
                    this.pnlExternal.Controls.Add(this.NumAC);
                    this.pnlExternal.Controls.Add(this.label34);
                    this.pnlExternal.Controls.Add(this.label35);
                    this.pnlExternal.Controls.Add(this.txtHvacSub);
                    this.pnlExternal.Controls.Add(this.label36);
                    this.pnlExternal.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnlExternal.Location = new System.Drawing.Point(0, 645);
                    this.pnlExternal.Name = "pnlExternal";
                    this.pnlExternal.Size = new System.Drawing.Size(792, 40);
                    this.pnlExternal.TabIndex = 5;
                    // 
                    // numQuery
                    // 
                    this.numQuery.Location = new System.Drawing.Point(547, 8);
                    this.numQuery.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numQuery.Name = "numQuery";
                    this.numQuery.Size = new System.Drawing.Size(60, 24);
                    this.numQuery.TabIndex = 121;
                    this.numQuery.ValueChanged += new System.EventHandler(this.numQuery_ValueChanged);
                    // 
                    // label37
                    // 
                    this.label37.AutoSize = true;
                    this.label37.Location = new System.Drawing.Point(434, 10);
                    this.label37.Name = "label37";
                    this.label37.Size = new System.Drawing.Size(107, 17);
                    this.label37.TabIndex = 120;
                    this.label37.Text = "Query Interval(S):";
                    // 
                    // txtHvacDev
                    // 
                    this.txtHvacDev.Location = new System.Drawing.Point(215, 7);
                    this.txtHvacDev.Name = "txtHvacDev";
                    this.txtHvacDev.Size = new System.Drawing.Size(62, 24);
                    this.txtHvacDev.TabIndex = 115;
                    this.txtHvacDev.TextChanged += new System.EventHandler(this.txtHvacDev_TextChanged);
                    // 
                    // NumAC
                    // 
                    this.NumAC.Location = new System.Drawing.Point(365, 8);
                    this.NumAC.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.NumAC.Name = "NumAC";
                    this.NumAC.Size = new System.Drawing.Size(46, 24);
                    this.NumAC.TabIndex = 113;
                    this.NumAC.ValueChanged += new System.EventHandler(this.NumAC_ValueChanged);
                    // 
                    // label34
                    // 
                    this.label34.AutoSize = true;
                    this.label34.Location = new System.Drawing.Point(293, 10);
                    this.label34.Name = "label34";
                    this.label34.Size = new System.Drawing.Size(66, 17);
                    this.label34.TabIndex = 112;
                    this.label34.Text = "HVAC No.:";
                    // 
                    // label35
                    // 
                    this.label35.AutoSize = true;
                    this.label35.Location = new System.Drawing.Point(21, 10);
                    this.label35.Name = "label35";
                    this.label35.Size = new System.Drawing.Size(67, 17);
                    this.label35.TabIndex = 110;
                    this.label35.Text = "Subnet ID:";
                    // 
                    // txtHvacSub
                    // 
                    this.txtHvacSub.Location = new System.Drawing.Point(85, 7);
                    this.txtHvacSub.Name = "txtHvacSub";
                    this.txtHvacSub.Size = new System.Drawing.Size(62, 24);
                    this.txtHvacSub.TabIndex = 114;
                    this.txtHvacSub.TextChanged += new System.EventHandler(this.txtHvacSub_TextChanged);
                    // 
                    // label36
                    // 
                    this.label36.AutoSize = true;
                    this.label36.Location = new System.Drawing.Point(153, 10);
                    this.label36.Name = "label36";
                    this.label36.Size = new System.Drawing.Size(66, 17);
                    this.label36.TabIndex = 111;
                    this.label36.Text = "Device ID:";
                    // 
                    // pnlIRACC
                    // 
                    this.pnlIRACC.Controls.Add(this.numQueryIRACC);
                    this.pnlIRACC.Controls.Add(this.label41);
                    this.pnlIRACC.Controls.Add(this.label40);
                    this.pnlIRACC.Controls.Add(this.tbIRACCDev);
                    this.pnlIRACC.Controls.Add(this.numIRACCAcNo);
                    this.pnlIRACC.Controls.Add(this.label7);
                    this.pnlIRACC.Controls.Add(this.label38);
                    this.pnlIRACC.Controls.Add(this.tbIRACCSub);
                    this.pnlIRACC.Controls.Add(this.label39);
                    this.pnlIRACC.Controls.Add(this.IRACCIp);
                    this.pnlIRACC.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnlIRACC.Location = new System.Drawing.Point(0, 685);
                    this.pnlIRACC.Name = "pnlIRACC";
                    this.pnlIRACC.Size = new System.Drawing.Size(792, 100);
                    this.pnlIRACC.TabIndex = 6;
                    // 
                    // numQueryIRACC
                    // 
                    this.numQueryIRACC.Location = new System.Drawing.Point(547, 51);
                    this.numQueryIRACC.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numQueryIRACC.Name = "numQueryIRACC";
                    this.numQueryIRACC.Size = new System.Drawing.Size(60, 24);
                    this.numQueryIRACC.TabIndex = 124;
                    this.numQueryIRACC.ValueChanged += new System.EventHandler(this.numQueryIRACC_ValueChanged);
                    // 
                    // label41
                    // 
                    this.label41.AutoSize = true;
                    this.label41.Location = new System.Drawing.Point(434, 53);
                    this.label41.Name = "label41";
                    this.label41.Size = new System.Drawing.Size(107, 17);
                    this.label41.TabIndex = 123;
                    this.label41.Text = "Query Interval(S):";
                    // 
                    // label40
                    // 
                    this.label40.AutoSize = true;
                    this.label40.Location = new System.Drawing.Point(17, 13);
                    this.label40.Name = "label40";
                    this.label40.Size = new System.Drawing.Size(23, 17);
                    this.label40.TabIndex = 122;
                    this.label40.Text = "IP:";
                    // 
                    // tbIRACCDev
                    // 
                    this.tbIRACCDev.Location = new System.Drawing.Point(216, 50);
                    this.tbIRACCDev.Name = "tbIRACCDev";
                    this.tbIRACCDev.Size = new System.Drawing.Size(62, 24);
                    this.tbIRACCDev.TabIndex = 121;
                    this.tbIRACCDev.TextChanged += new System.EventHandler(this.tbIRACCDev_TextChanged);
                    // 
                    // numIRACCAcNo
                    // 
                    this.numIRACCAcNo.Location = new System.Drawing.Point(366, 51);
                    this.numIRACCAcNo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
                    this.numIRACCAcNo.Name = "numIRACCAcNo";
                    this.numIRACCAcNo.Size = new System.Drawing.Size(46, 24);
                    this.numIRACCAcNo.TabIndex = 119;
                    this.numIRACCAcNo.ValueChanged += new System.EventHandler(this.numIRACCAcNo_ValueChanged);
                    // 
                    // label7
                    // 
                    this.label7.AutoSize = true;
                    this.label7.Location = new System.Drawing.Point(294, 53);
                    this.label7.Name = "label7";
                    this.label7.Size = new System.Drawing.Size(66, 17);
                    this.label7.TabIndex = 118;
                    this.label7.Text = "HVAC No.:";
                    // 
                    // label38
                    // 
                    this.label38.AutoSize = true;
                    this.label38.Location = new System.Drawing.Point(17, 53);
                    this.label38.Name = "label38";
                    this.label38.Size = new System.Drawing.Size(67, 17);
                    this.label38.TabIndex = 116;
                    this.label38.Text = "Subnet ID:";
                    // 
                    // tbIRACCSub
                    // 
                    this.tbIRACCSub.Location = new System.Drawing.Point(86, 50);
                    this.tbIRACCSub.Name = "tbIRACCSub";
                    this.tbIRACCSub.Size = new System.Drawing.Size(62, 24);
                    this.tbIRACCSub.TabIndex = 120;
                    this.tbIRACCSub.TextChanged += new System.EventHandler(this.tbIRACCSub_TextChanged);
                    // 
                    // label39
                    // 
                    this.label39.AutoSize = true;
                    this.label39.Location = new System.Drawing.Point(154, 53);
                    this.label39.Name = "label39";
                    this.label39.Size = new System.Drawing.Size(66, 17);
                    this.label39.TabIndex = 117;
                    this.label39.Text = "Device ID:";
                    // 
                    // IRACCIp
                    // 
                    this.IRACCIp.Font = new System.Drawing.Font("Calibri", 10F);
                    this.IRACCIp.Location = new System.Drawing.Point(87, 10);
                    this.IRACCIp.Name = "IRACCIp";
                    this.IRACCIp.Size = new System.Drawing.Size(139, 25);
                    this.IRACCIp.TabIndex = 0;
                    this.IRACCIp.UserControlText = "0.0.0.0";
                    this.IRACCIp.UserControlValueChanged += new ZalteRo.IPAddressNew.TextBoxChangedHandle(this.IRACCIp_UserControlValueChanged);
                    // 
                    // pnlButton
                    // 
                    this.pnlButton.BackColor = System.Drawing.Color.Black;
                    this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnlButton.Location = new System.Drawing.Point(0, 885);
                    this.pnlButton.Name = "pnlButton";
                    this.pnlButton.Size = new System.Drawing.Size(792, 2);
                    this.pnlButton.TabIndex = 7;
                    // 
                    // pl485AC
                    // 
                    this.pl485AC.Controls.Add(this.cbPort);
                    this.pl485AC.Controls.Add(this.label42);
                    this.pl485AC.Controls.Add(this.label45);
                    this.pl485AC.Controls.Add(this.tb485Add1);
                    this.pl485AC.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pl485AC.Location = new System.Drawing.Point(0, 785);
                    this.pl485AC.Name = "pl485AC";
                    this.pl485AC.Size = new System.Drawing.Size(792, 50);
                    this.pl485AC.TabIndex = 8;
                    // 
                    // cbPort
                    // 
                    this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.cbPort.FormattingEnabled = true;
                    this.cbPort.Items.AddRange(new object[] {
            "1",
            "2"});
                    this.cbPort.Location = new System.Drawing.Point(237, 14);
                    this.cbPort.Name = "cbPort";
                    this.cbPort.Size = new System.Drawing.Size(74, 23);
                    this.cbPort.TabIndex = 123;
                    this.cbPort.SelectedIndexChanged += new System.EventHandler(this.cbPort_SelectedIndexChanged);
                    // 
                    // label42
                    // 
                    this.label42.AutoSize = true;
                    this.label42.Location = new System.Drawing.Point(185, 17);
                    this.label42.Name = "label42";
                    this.label42.Size = new System.Drawing.Size(36, 17);
                    this.label42.TabIndex = 122;
                    this.label42.Text = "Port:";
                    // 
                    // label45
                    // 
                    this.label45.AutoSize = true;
                    this.label45.Location = new System.Drawing.Point(16, 17);
                    this.label45.Name = "label45";
                    this.label45.Size = new System.Drawing.Size(56, 17);
                    this.label45.TabIndex = 116;
                    this.label45.Text = "Address:";
                    // 
                    // tb485Add1
                    // 
                    this.tb485Add1.Location = new System.Drawing.Point(85, 14);
                    this.tb485Add1.Name = "tb485Add1";
                    this.tb485Add1.Size = new System.Drawing.Size(62, 24);
                    this.tb485Add1.TabIndex = 120;
                    this.tb485Add1.TextChanged += new System.EventHandler(this.tb485Add1_TextChanged);
                    // 
                    // pnlIRAC
                    // 
                    this.pnlIRAC.Controls.Add(this.label44);
                    this.pnlIRAC.Controls.Add(this.tbIRACNo);
                    this.pnlIRAC.Dock = System.Windows.Forms.DockStyle.Top;
                    this.pnlIRAC.Location = new System.Drawing.Point(0, 835);
                    this.pnlIRAC.Name = "pnlIRAC";
                    this.pnlIRAC.Size = new System.Drawing.Size(792, 50);
                    this.pnlIRAC.TabIndex = 9;
                    // 
                    // label44
                    // 
                    this.label44.AutoSize = true;
                    this.label44.Location = new System.Drawing.Point(16, 17);
                    this.label44.Name = "label44";
                    this.label44.Size = new System.Drawing.Size(65, 17);
                    this.label44.TabIndex = 116;
                    this.label44.Text = "IR AC No.:";
                    // 
                    // tbIRACNo
                    // 
                    this.tbIRACNo.Location = new System.Drawing.Point(85, 14);
                    this.tbIRACNo.Name = "tbIRACNo";
                    this.tbIRACNo.Size = new System.Drawing.Size(62, 24);
                    this.tbIRACNo.TabIndex = 120;
                    this.tbIRACNo.TextChanged += new System.EventHandler(this.tbIRACNo_TextChanged);
                    // 
                    // _2ndACUc
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.BackColor = System.Drawing.Color.White;
                    this.Controls.Add(this.pnlButton);
                    this.Controls.Add(this.pnlIRAC);
                    this.Controls.Add(this.pl485AC);
                    this.Controls.Add(this.pnlIRACC);
                    this.Controls.Add(this.pnlExternal);
                    this.Controls.Add(this.pnl42);
                    this.Controls.Add(this.pnl41);
                    this.Controls.Add(this.pnl22);
                    this.Controls.Add(this.pnl21);
                    this.Controls.Add(this.pnlACBasic);
                    this.Font = new System.Drawing.Font("Calibri", 10F);
                    this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.Name = "_2ndACUc";
                    this.Size = new System.Drawing.Size(792, 36);
                    this.Load += new System.EventHandler(this._2ndACUc_Load);
                    this.pnlACBasic.ResumeLayout(false);
                    this.pnlTemperatureType.ResumeLayout(false);
                    this.pnlTemperatureType.PerformLayout();
                    this.pnlRemark.ResumeLayout(false);
                    this.pnlRemark.PerformLayout();
                    this.pnlLable.ResumeLayout(false);
                    this.pnlLable.PerformLayout();
                    this.pnl21.ResumeLayout(false);
                    this.panel2.ResumeLayout(false);
                    this.panel2.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay21)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay21)).EndInit();
                    this.panel1.ResumeLayout(false);
                    this.panel1.PerformLayout();
                    this.pnl22.ResumeLayout(false);
                    this.panel3.ResumeLayout(false);
                    this.panel3.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay22)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay22)).EndInit();
                    this.panel4.ResumeLayout(false);
                    this.panel4.PerformLayout();
                    this.pnl41.ResumeLayout(false);
                    this.panel5.ResumeLayout(false);
                    this.panel5.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay41)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay41)).EndInit();
                    this.panel6.ResumeLayout(false);
                    this.panel6.PerformLayout();
                    this.pnl42.ResumeLayout(false);
                    this.panel7.ResumeLayout(false);
                    this.panel7.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay42)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay42)).EndInit();
                    this.panel8.ResumeLayout(false);
                    this.panel8.PerformLayout();
                    this.pnlExternal.ResumeLayout(false);
                    this.pnlExternal.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numQuery)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.NumAC)).EndInit();
                    this.pnlIRACC.ResumeLayout(false);
                    this.pnlIRACC.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.numQueryIRACC)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.numIRACCAcNo)).EndInit();
                    this.pl485AC.ResumeLayout(false);
                    this.pl485AC.PerformLayout();
                    this.pnlIRAC.ResumeLayout(false);
                    this.pnlIRAC.PerformLayout();
                    this.ResumeLayout(false);

        }
    }
}
