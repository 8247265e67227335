namespace ZalteRo
{
    partial class _2ndFHUc
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_2ndFHUc));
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
            this.pnl22 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.numSwitchDelay22 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numWindSpeedOnDelay22 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbDayMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.pnlExternal = new System.Windows.Forms.Panel();
            this.numQuery = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.txtHvacDev = new System.Windows.Forms.TextBox();
            this.NumAC = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtHvacSub = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.pnlACBasic.SuspendLayout();
            this.pnlTemperatureType.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlLable.SuspendLayout();
            this.pnl22.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay22)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlExternal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).BeginInit();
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
            this.lbACType.Location = new System.Drawing.Point(21, 8);
            this.lbACType.Name = "lbACType";
            this.lbACType.Size = new System.Drawing.Size(38, 17);
            this.lbACType.TabIndex = 0;
            this.lbACType.Text = "Type:";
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
            this.lblNo.Text = "FH";
            // 
            // pnl22
            // 
            this.pnl22.Controls.Add(this.panel3);
            this.pnl22.Controls.Add(this.label5);
            this.pnl22.Controls.Add(this.panel4);
            this.pnl22.Controls.Add(this.label11);
            this.pnl22.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl22.Location = new System.Drawing.Point(0, 34);
            this.pnl22.Name = "pnl22";
            this.pnl22.Size = new System.Drawing.Size(792, 155);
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
            this.numSwitchDelay22.Name = "numSwitchDelay22";
            this.numSwitchDelay22.Size = new System.Drawing.Size(60, 24);
            this.numSwitchDelay22.TabIndex = 119;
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
            this.numWindSpeedOnDelay22.Location = new System.Drawing.Point(393, 3);
            this.numWindSpeedOnDelay22.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numWindSpeedOnDelay22.Name = "numWindSpeedOnDelay22";
            this.numWindSpeedOnDelay22.Size = new System.Drawing.Size(60, 24);
            this.numWindSpeedOnDelay22.TabIndex = 117;
            this.numWindSpeedOnDelay22.ValueChanged += new System.EventHandler(this.numWindSpeedOnDelay22_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(293, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 17);
            this.label4.TabIndex = 116;
            this.label4.Text = "Mode Delay(S):";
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
            this.panel4.Controls.Add(this.cbDayMode);
            this.panel4.Controls.Add(this.label1);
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
            // cbDayMode
            // 
            this.cbDayMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbDayMode.FormattingEnabled = true;
            this.cbDayMode.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbDayMode.Location = new System.Drawing.Point(510, 38);
            this.cbDayMode.Name = "cbDayMode";
            this.cbDayMode.Size = new System.Drawing.Size(87, 23);
            this.cbDayMode.TabIndex = 137;
            this.cbDayMode.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            this.cbDayMode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(425, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.TabIndex = 136;
            this.label1.Text = "Day Mode:";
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
            this.label13.Location = new System.Drawing.Point(35, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 17);
            this.label13.TabIndex = 134;
            this.label13.Text = "Night Mode:";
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
            this.label12.Location = new System.Drawing.Point(215, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 17);
            this.label12.TabIndex = 132;
            this.label12.Text = "Out Home Mode:";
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
            this.label8.Size = new System.Drawing.Size(90, 17);
            this.label8.TabIndex = 126;
            this.label8.Text = "Normal Mode:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 17);
            this.label9.TabIndex = 124;
            this.label9.Text = "Cooling/Heating:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(272, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 17);
            this.label10.TabIndex = 125;
            this.label10.Text = "Switch:";
            this.label10.Click += new System.EventHandler(this.label10_Click);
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
            this.pnlExternal.Location = new System.Drawing.Point(0, 189);
            this.pnlExternal.Name = "pnlExternal";
            this.pnlExternal.Size = new System.Drawing.Size(792, 40);
            this.pnlExternal.TabIndex = 5;
            // 
            // numQuery
            // 
            this.numQuery.Location = new System.Drawing.Point(589, 8);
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
            this.label37.Location = new System.Drawing.Point(476, 10);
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
            this.NumAC.Location = new System.Drawing.Point(407, 8);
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
            this.label34.Size = new System.Drawing.Size(111, 17);
            this.label34.TabIndex = 112;
            this.label34.Text = "Floor Heating No.:";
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
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.Black;
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 229);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(792, 2);
            this.pnlButton.TabIndex = 7;
            // 
            // _2ndFHUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlExternal);
            this.Controls.Add(this.pnl22);
            this.Controls.Add(this.pnlACBasic);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_2ndFHUc";
            this.Size = new System.Drawing.Size(792, 35);
            this.Load += new System.EventHandler(this._2ndACUc_Load);
            this.pnlACBasic.ResumeLayout(false);
            this.pnlTemperatureType.ResumeLayout(false);
            this.pnlTemperatureType.PerformLayout();
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlLable.ResumeLayout(false);
            this.pnlLable.PerformLayout();
            this.pnl22.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSwitchDelay22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWindSpeedOnDelay22)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlExternal.ResumeLayout(false);
            this.pnlExternal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlACBasic;
        private System.Windows.Forms.Panel pnl22;
        private System.Windows.Forms.Panel pnlExternal;
        private System.Windows.Forms.Panel pnlTemperatureType;
        private System.Windows.Forms.Label lbACType;
        private System.Windows.Forms.ComboBox cbACType;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown numSwitchDelay22;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numWindSpeedOnDelay22;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbOpen22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbClose22;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbLS22;
        private System.Windows.Forms.ComboBox cbMS22;
        private System.Windows.Forms.ComboBox cbHS22;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numQuery;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtHvacDev;
        private System.Windows.Forms.NumericUpDown NumAC;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtHvacSub;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Panel pnlLable;
        public System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.ComboBox cbDayMode;
        private System.Windows.Forms.Label label1;
    }
}
