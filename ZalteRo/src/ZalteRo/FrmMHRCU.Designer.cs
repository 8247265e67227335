namespace ZalteRo
{
	partial class FrmMHRCU
	{
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalteRo.FrmMHRCU));
            this.clChn7.HeaderText = "ON delay(0-25.0S)";
            this.clChn7.Name = "clChn7";
            this.clChn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clChn8.FillWeight = 123.0533F;
            this.clChn8.HeaderText = "On Protect delay(0-60M)";
            this.clChn8.Name = "clChn8";
            this.clChn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clchn9.FillWeight = 160.1696F;
            this.clchn9.HeaderText = "Low limit in combination dimming";
            this.clchn9.Name = "clchn9";
            this.cl7.FillWeight = 69.71698F;
            this.cl7.HeaderText = "ON";
            this.cl7.Name = "cl7";
            this.pnlBroadcastForMHD.Controls.Add(this.pnlExten);
            this.pnlBroadcastForMHD.Controls.Add(this.chbBroadcastForMHD);
            this.pnlBroadcastForMHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBroadcastForMHD.Location = new System.Drawing.Point(0, 0);
            this.pnlBroadcastForMHD.Name = "pnlBroadcastForMHD";
            this.pnlBroadcastForMHD.Size = new System.Drawing.Size(990, 60);
            this.pnlBroadcastForMHD.TabIndex = 10;
            // 
            // pnlExten
            // 
            this.pnlExten.Controls.Add(this.pnlExtenInfo);
            this.pnlExten.Controls.Add(this.chbEnableExtend);
            this.pnlExten.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlExten.Location = new System.Drawing.Point(244, 0);
            this.pnlExten.Name = "pnlExten";
            this.pnlExten.Size = new System.Drawing.Size(746, 60);
            this.pnlExten.TabIndex = 78;
            // 
            // pnlExtenInfo
            // 
            this.pnlExtenInfo.Controls.Add(this.txtExtend4);
            this.pnlExtenInfo.Controls.Add(this.lbExtend4);
            this.pnlExtenInfo.Controls.Add(this.txtExtend3);
            this.pnlExtenInfo.Controls.Add(this.lbExtend3);
            this.pnlExtenInfo.Controls.Add(this.txtExtend2);
            this.pnlExtenInfo.Controls.Add(this.lbExtend2);
            this.pnlExtenInfo.Controls.Add(this.txtExtend1);
            this.pnlExtenInfo.Controls.Add(this.lbExtend1);
            this.pnlExtenInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlExtenInfo.Location = new System.Drawing.Point(168, 0);
            this.pnlExtenInfo.Name = "pnlExtenInfo";
            this.pnlExtenInfo.Size = new System.Drawing.Size(578, 60);
            this.pnlExtenInfo.TabIndex = 78;
            // 
            // txtExtend4
            // 
            this.txtExtend4.Location = new System.Drawing.Point(364, 33);
            this.txtExtend4.Name = "txtExtend4";
            this.txtExtend4.Size = new System.Drawing.Size(60, 24);
            this.txtExtend4.TabIndex = 7;
            this.txtExtend4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txtExtend4.Leave += new System.EventHandler(this.txtExtend4_Leave);
            // 
            // lbExtend4
            // 
            this.lbExtend4.AutoSize = true;
            this.lbExtend4.Location = new System.Drawing.Point(224, 37);
            this.lbExtend4.Name = "lbExtend4";
            this.lbExtend4.Size = new System.Drawing.Size(133, 17);
            this.lbExtend4.TabIndex = 6;
            this.lbExtend4.Text = "extend channel count:";
            // 
            // txtExtend3
            // 
            this.txtExtend3.Location = new System.Drawing.Point(136, 33);
            this.txtExtend3.Name = "txtExtend3";
            this.txtExtend3.Size = new System.Drawing.Size(60, 24);
            this.txtExtend3.TabIndex = 5;
            this.txtExtend3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txtExtend3.Leave += new System.EventHandler(this.txtExtend3_Leave);
            // 
            // lbExtend3
            // 
            this.lbExtend3.AutoSize = true;
            this.lbExtend3.Location = new System.Drawing.Point(7, 37);
            this.lbExtend3.Name = "lbExtend3";
            this.lbExtend3.Size = new System.Drawing.Size(120, 17);
            this.lbExtend3.TabIndex = 4;
            this.lbExtend3.Text = "Channel start index:";
            // 
            // txtExtend2
            // 
            this.txtExtend2.Location = new System.Drawing.Point(364, 4);
            this.txtExtend2.Name = "txtExtend2";
            this.txtExtend2.Size = new System.Drawing.Size(60, 24);
            this.txtExtend2.TabIndex = 3;
            this.txtExtend2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txtExtend2.Leave += new System.EventHandler(this.txtExtend2_Leave);
            // 
            // lbExtend2
            // 
            this.lbExtend2.AutoSize = true;
            this.lbExtend2.Location = new System.Drawing.Point(224, 7);
            this.lbExtend2.Name = "lbExtend2";
            this.lbExtend2.Size = new System.Drawing.Size(91, 17);
            this.lbExtend2.TabIndex = 2;
            this.lbExtend2.Text = "RCU device ID:";
            // 
            // txtExtend1
            // 
            this.txtExtend1.Location = new System.Drawing.Point(136, 4);
            this.txtExtend1.Name = "txtExtend1";
            this.txtExtend1.Size = new System.Drawing.Size(60, 24);
            this.txtExtend1.TabIndex = 1;
            this.txtExtend1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScene_KeyPress);
            this.txtExtend1.Leave += new System.EventHandler(this.txtExtend1_Leave);
            // 
            // lbExtend1
            // 
            this.lbExtend1.AutoSize = true;
            this.lbExtend1.Location = new System.Drawing.Point(7, 7);
            this.lbExtend1.Name = "lbExtend1";
            this.lbExtend1.Size = new System.Drawing.Size(93, 17);
            this.lbExtend1.TabIndex = 0;
            this.lbExtend1.Text = "RCU subnet ID:";
            // 
            // chbEnableExtend
            // 
            this.chbEnableExtend.AutoSize = true;
            this.chbEnableExtend.Location = new System.Drawing.Point(7, 21);
            this.chbEnableExtend.Name = "chbEnableExtend";
            this.chbEnableExtend.Size = new System.Drawing.Size(155, 21);
            this.chbEnableExtend.TabIndex = 77;
            this.chbEnableExtend.Text = "RCU channel extension";
            this.chbEnableExtend.UseVisualStyleBackColor = true;
            this.chbEnableExtend.CheckedChanged += new System.EventHandler(this.chbEnableExtend_CheckedChanged);
            // 
            // chbBroadcastForMHD
            // 
            this.chbBroadcastForMHD.AutoSize = true;
            this.chbBroadcastForMHD.Location = new System.Drawing.Point(14, 21);
            this.chbBroadcastForMHD.Name = "chbBroadcastForMHD";
            this.chbBroadcastForMHD.Size = new System.Drawing.Size(224, 21);
            this.chbBroadcastForMHD.TabIndex = 76;
            this.chbBroadcastForMHD.Tag = "0";
            this.chbBroadcastForMHD.Text = "Broadcast Channels status Every 5S";
            this.chbBroadcastForMHD.UseVisualStyleBackColor = true;
            this.chbBroadcastForMHD.CheckedChanged += new System.EventHandler(this.chbBroadcastForMHD_CheckedChanged);
            // 
            // tabConn
            // 
            this.tabConn.AutoScroll = true;
            this.tabConn.BackColor = System.Drawing.Color.White;
            this.tabConn.Controls.Add(this.pnConn);
            this.tabConn.Controls.Add(this.panel3);
            this.tabConn.Location = new System.Drawing.Point(4, 24);
            this.tabConn.Name = "tabConn";
            this.tabConn.Padding = new System.Windows.Forms.Padding(3);
            this.tabConn.Size = new System.Drawing.Size(996, 598);
            this.tabConn.TabIndex = 0;
            this.tabConn.Text = "Connection";
            // 
            // pnConn
            // 
            this.pnConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnConn.Location = new System.Drawing.Point(297, 3);
            this.pnConn.Name = "pnConn";
            this.pnConn.Size = new System.Drawing.Size(696, 592);
            this.pnConn.TabIndex = 72;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grpV);
            this.panel3.Controls.Add(this.grp1);
            this.panel3.Controls.Add(this.grp2);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.grpNet);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(294, 592);
            this.panel3.TabIndex = 71;
            // 
            // grpV
            // 
            this.grpV.Controls.Add(this.lbMqttCloundStatus);
            this.grpV.Controls.Add(this.btnStatus);
            this.grpV.Controls.Add(this.btnReadV);
            this.grpV.Controls.Add(this.btnSaveV);
            this.grpV.Controls.Add(this.lbVadjust);
            this.grpV.Controls.Add(this.sbVAdjust);
            this.grpV.Controls.Add(this.lbV);
            this.grpV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpV.Location = new System.Drawing.Point(0, 498);
            this.grpV.Name = "grpV";
            this.grpV.Size = new System.Drawing.Size(294, 94);
            this.grpV.TabIndex = 79;
            this.grpV.TabStop = false;
            this.grpV.Text = "Volatge adjust";
            this.grpV.Visible = false;
            // 
            // lbMqttCloundStatus
            // 
            this.lbMqttCloundStatus.Location = new System.Drawing.Point(36, 68);
            this.lbMqttCloundStatus.Name = "lbMqttCloundStatus";
            this.lbMqttCloundStatus.Size = new System.Drawing.Size(64, 27);
            this.lbMqttCloundStatus.TabIndex = 132;
            this.lbMqttCloundStatus.Text = "Online";
            this.lbMqttCloundStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMqttCloundStatus.Visible = false;
            // 
            // btnStatus
            // 
            this.btnStatus.BackColor = System.Drawing.Color.White;
            this.btnStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStatus.ImageList = this.img;
            this.btnStatus.Location = new System.Drawing.Point(2, 67);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(29, 29);
            this.btnStatus.TabIndex = 131;
            this.btnStatus.UseVisualStyleBackColor = false;
            this.btnStatus.Visible = false;
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "黑.png");
            this.img.Images.SetKeyName(1, "绿.png");
            // 
            // btnReadV
            // 
            this.btnReadV.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnReadV.Location = new System.Drawing.Point(193, 53);
            this.btnReadV.Name = "btnReadV";
            this.btnReadV.Size = new System.Drawing.Size(31, 25);
            this.btnReadV.TabIndex = 12;
            this.btnReadV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadV.UseVisualStyleBackColor = true;
            this.btnReadV.Click += new System.EventHandler(this.btnReadV_Click);
            // 
            // btnSaveV
            // 
            this.btnSaveV.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveV.Location = new System.Drawing.Point(240, 53);
            this.btnSaveV.Name = "btnSaveV";
            this.btnSaveV.Size = new System.Drawing.Size(31, 25);
            this.btnSaveV.TabIndex = 11;
            this.btnSaveV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveV.UseVisualStyleBackColor = true;
            this.btnSaveV.Click += new System.EventHandler(this.btnSaveV_Click);
            // 
            // lbVadjust
            // 
            this.lbVadjust.AutoSize = true;
            this.lbVadjust.Location = new System.Drawing.Point(233, 25);
            this.lbVadjust.Name = "lbVadjust";
            this.lbVadjust.Size = new System.Drawing.Size(15, 17);
            this.lbVadjust.TabIndex = 2;
            this.lbVadjust.Text = "0";
            // 
            // sbVAdjust
            // 
            this.sbVAdjust.LargeChange = 1;
            this.sbVAdjust.Location = new System.Drawing.Point(56, 25);
            this.sbVAdjust.Maximum = 80;
            this.sbVAdjust.Name = "sbVAdjust";
            this.sbVAdjust.Size = new System.Drawing.Size(167, 17);
            this.sbVAdjust.TabIndex = 1;
            this.sbVAdjust.ValueChanged += new System.EventHandler(this.sbVAdjust_ValueChanged);
            // 
            // lbV
            // 
            this.lbV.AutoSize = true;
            this.lbV.Location = new System.Drawing.Point(3, 25);
            this.lbV.Name = "lbV";
            this.lbV.Size = new System.Drawing.Size(43, 17);
            this.lbV.TabIndex = 0;
            this.lbV.Text = "Value:";
            // 
            // grp1
            // 
            this.grp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grp1.Controls.Add(this.btn485);
            this.grp1.Controls.Add(this.btnPort);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp1.Location = new System.Drawing.Point(0, 440);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(294, 58);
            this.grp1.TabIndex = 63;
            this.grp1.TabStop = false;
            this.grp1.Text = "RS232 / 485 Serial Port Configuration";
            this.grp1.Visible = false;
            // 
            // btn485
            // 
            this.btn485.Location = new System.Drawing.Point(107, 25);
            this.btn485.Name = "btn485";
            this.btn485.Size = new System.Drawing.Size(82, 24);
            this.btn485.TabIndex = 1;
            this.btn485.Text = "485";
            this.btn485.UseVisualStyleBackColor = true;
            this.btn485.Click += new System.EventHandler(this.btn485_Click);
            // 
            // btnPort
            // 
            this.btnPort.Location = new System.Drawing.Point(15, 25);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(82, 24);
            this.btnPort.TabIndex = 0;
            this.btnPort.Text = "232";
            this.btnPort.UseVisualStyleBackColor = true;
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // grp2
            // 
            this.grp2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grp2.Controls.Add(this.btnSaveMode);
            this.grp2.Controls.Add(this.btnRefMode);
            this.grp2.Controls.Add(this.cbMode);
            this.grp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp2.Location = new System.Drawing.Point(0, 384);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(294, 56);
            this.grp2.TabIndex = 64;
            this.grp2.TabStop = false;
            this.grp2.Text = "RS232<--->BUS mode";
            this.grp2.Visible = false;
            // 
            // btnSaveMode
            // 
            this.btnSaveMode.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveMode.Location = new System.Drawing.Point(240, 22);
            this.btnSaveMode.Name = "btnSaveMode";
            this.btnSaveMode.Size = new System.Drawing.Size(31, 25);
            this.btnSaveMode.TabIndex = 101;
            this.btnSaveMode.UseVisualStyleBackColor = true;
            this.btnSaveMode.Click += new System.EventHandler(this.btnSaveMode_Click);
            // 
            // btnRefMode
            // 
            this.btnRefMode.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefMode.Location = new System.Drawing.Point(192, 21);
            this.btnRefMode.Name = "btnRefMode";
            this.btnRefMode.Size = new System.Drawing.Size(32, 26);
            this.btnRefMode.TabIndex = 100;
            this.btnRefMode.UseVisualStyleBackColor = true;
            this.btnRefMode.Click += new System.EventHandler(this.btnRefMode_Click);
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(15, 22);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(174, 23);
            this.cbMode.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox4.Controls.Add(this.btnSaveStatus);
            this.groupBox4.Controls.Add(this.btnRefreshStatus);
            this.groupBox4.Controls.Add(this.groupBoxDimmingMode);
            this.groupBox4.Controls.Add(this.chbBroadcast);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 292);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(294, 92);
            this.groupBox4.TabIndex = 62;
            this.groupBox4.TabStop = false;
            // 
            // btnSaveStatus
            // 
            this.btnSaveStatus.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveStatus.Location = new System.Drawing.Point(240, 59);
            this.btnSaveStatus.Name = "btnSaveStatus";
            this.btnSaveStatus.Size = new System.Drawing.Size(31, 25);
            this.btnSaveStatus.TabIndex = 99;
            this.btnSaveStatus.UseVisualStyleBackColor = true;
            this.btnSaveStatus.Click += new System.EventHandler(this.btnSaveStatus_Click);
            // 
            // btnRefreshStatus
            // 
            this.btnRefreshStatus.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshStatus.Location = new System.Drawing.Point(192, 58);
            this.btnRefreshStatus.Name = "btnRefreshStatus";
            this.btnRefreshStatus.Size = new System.Drawing.Size(32, 26);
            this.btnRefreshStatus.TabIndex = 98;
            this.btnRefreshStatus.UseVisualStyleBackColor = true;
            this.btnRefreshStatus.Click += new System.EventHandler(this.btnRefreshStatus_Click);
            // 
            // groupBoxDimmingMode
            // 
            this.groupBoxDimmingMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBoxDimmingMode.Controls.Add(this.radioButtonLeading);
            this.groupBoxDimmingMode.Controls.Add(this.radioButtonTrailing);
            this.groupBoxDimmingMode.Location = new System.Drawing.Point(3, 37);
            this.groupBoxDimmingMode.Name = "groupBoxDimmingMode";
            this.groupBoxDimmingMode.Size = new System.Drawing.Size(183, 51);
            this.groupBoxDimmingMode.TabIndex = 76;
            this.groupBoxDimmingMode.TabStop = false;
            this.groupBoxDimmingMode.Text = "Dimming Voltage";
            // 
            // radioButtonLeading
            // 
            this.radioButtonLeading.AutoSize = true;
            this.radioButtonLeading.Location = new System.Drawing.Point(105, 21);
            this.radioButtonLeading.Name = "radioButtonLeading";
            this.radioButtonLeading.Size = new System.Drawing.Size(55, 21);
            this.radioButtonLeading.TabIndex = 1;
            this.radioButtonLeading.TabStop = true;
            this.radioButtonLeading.Tag = "4";
            this.radioButtonLeading.Text = "110V";
            this.radioButtonLeading.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrailing
            // 
            this.radioButtonTrailing.AutoSize = true;
            this.radioButtonTrailing.Location = new System.Drawing.Point(12, 21);
            this.radioButtonTrailing.Name = "radioButtonTrailing";
            this.radioButtonTrailing.Size = new System.Drawing.Size(55, 21);
            this.radioButtonTrailing.TabIndex = 0;
            this.radioButtonTrailing.TabStop = true;
            this.radioButtonTrailing.Tag = "3";
            this.radioButtonTrailing.Text = "220V";
            this.radioButtonTrailing.UseVisualStyleBackColor = true;
            // 
            // chbBroadcast
            // 
            this.chbBroadcast.AutoSize = true;
            this.chbBroadcast.Location = new System.Drawing.Point(6, 12);
            this.chbBroadcast.Name = "chbBroadcast";
            this.chbBroadcast.Size = new System.Drawing.Size(224, 21);
            this.chbBroadcast.TabIndex = 75;
            this.chbBroadcast.Tag = "0";
            this.chbBroadcast.Text = "Broadcast Channels status Every 5S";
            this.chbBroadcast.UseVisualStyleBackColor = true;
            // 
            // grpNet
            // 
            this.grpNet.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpNet.Location = new System.Drawing.Point(0, 0);
            this.grpNet.Name = "grpNet";
            this.grpNet.Size = new System.Drawing.Size(294, 292);
            this.grpNet.TabIndex = 61;
            // 
            // tabControl
            // 
            this.tabControl.ContextMenuStrip = this.cms;
            this.tabControl.Controls.Add(this.tabConn);
            this.tabControl.Controls.Add(this.tabChn);
            this.tabControl.Controls.Add(this.tabZone);
            this.tabControl.Controls.Add(this.tabSence);
            this.tabControl.Controls.Add(this.tabCurtain);
            this.tabControl.Controls.Add(this.tabDry);
            this.tabControl.Controls.Add(this.tabSec);
            this.tabControl.Controls.Add(this.tabNew);
            this.tabControl.Controls.Add(this.tabHVAC);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tab485BUS);
            this.tabControl.Controls.Add(this.tabBUS485);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Controls.Add(this.tabLogic);
            this.tabControl.Controls.Add(this.tabDoorbell);
            this.tabControl.Controls.Add(this.tabNewLogic);
            this.tabControl.Controls.Add(this.tabSys);
            this.tabControl.Controls.Add(this.tabThirdPartyPanel);
            this.tabControl.Controls.Add(this.tabSeasonTemperatureSetting);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1004, 626);
            this.tabControl.TabIndex = 75;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabNewLogic
            // 
            this.tabNewLogic.BackColor = System.Drawing.Color.White;
            this.tabNewLogic.Controls.Add(this.gbLogic);
            this.tabNewLogic.Controls.Add(this.panel26);
            this.tabNewLogic.Location = new System.Drawing.Point(4, 22);
            this.tabNewLogic.Name = "tabNewLogic";
            this.tabNewLogic.Padding = new System.Windows.Forms.Padding(3);
            this.tabNewLogic.Size = new System.Drawing.Size(996, 600);
            this.tabNewLogic.TabIndex = 19;
            this.tabNewLogic.Text = "Logic";
            // 
            // gbLogic
            // 
            this.gbLogic.AutoScroll = true;
            this.gbLogic.BackColor = System.Drawing.Color.Black;
            this.gbLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLogic.Location = new System.Drawing.Point(262, 3);
            this.gbLogic.Name = "gbLogic";
            this.gbLogic.Size = new System.Drawing.Size(731, 594);
            this.gbLogic.TabIndex = 2;
            this.gbLogic.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gbLogic_Scroll);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.pnlLogic);
            this.panel26.Controls.Add(this.pnlAddTable);
            this.panel26.Controls.Add(this.panel27);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel26.Location = new System.Drawing.Point(3, 3);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(259, 594);
            this.panel26.TabIndex = 3;
            // 
            // pnlLogic
            // 
            this.pnlLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogic.Location = new System.Drawing.Point(0, 58);
            this.pnlLogic.Name = "pnlLogic";
            this.pnlLogic.Size = new System.Drawing.Size(259, 414);
            this.pnlLogic.TabIndex = 11;
            // 
            // pnlAddTable
            // 
            this.pnlAddTable.Controls.Add(this.btnOR);
            this.pnlAddTable.Controls.Add(this.btnNOR);
            this.pnlAddTable.Controls.Add(this.btnTest);
            this.pnlAddTable.Controls.Add(this.btnNAND);
            this.pnlAddTable.Controls.Add(this.btnAND);
            this.pnlAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAddTable.Location = new System.Drawing.Point(0, 472);
            this.pnlAddTable.Name = "pnlAddTable";
            this.pnlAddTable.Size = new System.Drawing.Size(259, 122);
            this.pnlAddTable.TabIndex = 10;
            // 
            // btnOR
            // 
            this.btnOR.Location = new System.Drawing.Point(6, 5);
            this.btnOR.Name = "btnOR";
            this.btnOR.Size = new System.Drawing.Size(212, 26);
            this.btnOR.TabIndex = 6;
            this.btnOR.Tag = "0";
            this.btnOR.Text = "Create OR table";
            this.btnOR.UseVisualStyleBackColor = true;
            this.btnOR.Click += new System.EventHandler(this.btnOR_Click);
            // 
            // btnNOR
            // 
            this.btnNOR.Location = new System.Drawing.Point(6, 91);
            this.btnNOR.Name = "btnNOR";
            this.btnNOR.Size = new System.Drawing.Size(212, 26);
            this.btnNOR.TabIndex = 9;
            this.btnNOR.Tag = "4";
            this.btnNOR.Text = "Create NOR table";
            this.btnNOR.UseVisualStyleBackColor = true;
            this.btnNOR.Click += new System.EventHandler(this.btnOR_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(6, 5);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(212, 26);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "Check enable";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            // 
            // btnNAND
            // 
            this.btnNAND.Location = new System.Drawing.Point(6, 62);
            this.btnNAND.Name = "btnNAND";
            this.btnNAND.Size = new System.Drawing.Size(212, 26);
            this.btnNAND.TabIndex = 8;
            this.btnNAND.Tag = "3";
            this.btnNAND.Text = "Create NAND table";
            this.btnNAND.UseVisualStyleBackColor = true;
            this.btnNAND.Click += new System.EventHandler(this.btnOR_Click);
            // 
            // btnAND
            // 
            this.btnAND.Location = new System.Drawing.Point(6, 34);
            this.btnAND.Name = "btnAND";
            this.btnAND.Size = new System.Drawing.Size(212, 26);
            this.btnAND.TabIndex = 7;
            this.btnAND.Tag = "1";
            this.btnAND.Text = "Create AND table";
            this.btnAND.UseVisualStyleBackColor = true;
            this.btnAND.Click += new System.EventHandler(this.btnOR_Click);
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.chbUV);
            this.panel27.Controls.Add(this.chbEnable);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Location = new System.Drawing.Point(0, 0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(259, 58);
            this.panel27.TabIndex = 5;
            // 
            // chbUV
            // 
            this.chbUV.AutoSize = true;
            this.chbUV.Location = new System.Drawing.Point(3, 31);
            this.chbUV.Name = "chbUV";
            this.chbUV.Size = new System.Drawing.Size(254, 21);
            this.chbUV.TabIndex = 5;
            this.chbUV.Text = "UV switch restore status when power on";
            this.chbUV.UseVisualStyleBackColor = true;
            this.chbUV.CheckedChanged += new System.EventHandler(this.chbUV_CheckedChanged);
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(3, 3);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(147, 21);
            this.chbEnable.TabIndex = 0;
            this.chbEnable.Text = "Equipment activation";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // tabSys
            // 
            this.tabSys.BackColor = System.Drawing.Color.White;
            this.tabSys.Controls.Add(this.panel33);
            this.tabSys.Location = new System.Drawing.Point(4, 22);
            this.tabSys.Name = "tabSys";
            this.tabSys.Padding = new System.Windows.Forms.Padding(3);
            this.tabSys.Size = new System.Drawing.Size(996, 600);
            this.tabSys.TabIndex = 20;
            this.tabSys.Text = "System setting";
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.groupBox24);
            this.panel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel33.Location = new System.Drawing.Point(3, 3);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(990, 594);
            this.panel33.TabIndex = 0;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.button4);
            this.groupBox24.Controls.Add(this.button6);
            this.groupBox24.Controls.Add(this.numPicker);
            this.groupBox24.Controls.Add(this.lbTimeHint);
            this.groupBox24.Controls.Add(this.lbLogicWeek);
            this.groupBox24.Controls.Add(this.numLogicTime3);
            this.groupBox24.Controls.Add(this.label13);
            this.groupBox24.Controls.Add(this.numLogicTime2);
            this.groupBox24.Controls.Add(this.label14);
            this.groupBox24.Controls.Add(this.numLogicTime1);
            this.groupBox24.Controls.Add(this.button7);
            this.groupBox24.Controls.Add(this.chbTime);
            this.groupBox24.Controls.Add(this.lbTime);
            this.groupBox24.Controls.Add(this.label15);
            this.groupBox24.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox24.Location = new System.Drawing.Point(0, 0);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(990, 153);
            this.groupBox24.TabIndex = 0;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Date setting for timer";
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Calibri", 10F);
            this.button4.Image = global::ZalteRo.Properties.Resources.Save;
            this.button4.Location = new System.Drawing.Point(277, 121);
            this.button4.Margin = new System.Windows.Forms.Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 27);
            this.button4.TabIndex = 114;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Calibri", 10F);
            this.button6.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.button6.Location = new System.Drawing.Point(169, 121);
            this.button6.Margin = new System.Windows.Forms.Padding(4);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 27);
            this.button6.TabIndex = 113;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // numPicker
            // 
            this.numPicker.CustomFormat = "";
            this.numPicker.Location = new System.Drawing.Point(94, 21);
            this.numPicker.Name = "numPicker";
            this.numPicker.Size = new System.Drawing.Size(249, 24);
            this.numPicker.TabIndex = 13;
            this.numPicker.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lbTimeHint
            // 
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Location = new System.Drawing.Point(334, 56);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new System.Drawing.Size(70, 17);
            this.lbTimeHint.TabIndex = 12;
            this.lbTimeHint.Text = "(hh:mm:ss)";
            // 
            // lbLogicWeek
            // 
            this.lbLogicWeek.AutoSize = true;
            this.lbLogicWeek.ForeColor = System.Drawing.Color.Blue;
            this.lbLogicWeek.Location = new System.Drawing.Point(361, 25);
            this.lbLogicWeek.Name = "lbLogicWeek";
            this.lbLogicWeek.Size = new System.Drawing.Size(15, 17);
            this.lbLogicWeek.TabIndex = 11;
            this.lbLogicWeek.Text = "0";
            // 
            // numLogicTime3
            // 
            this.numLogicTime3.Location = new System.Drawing.Point(268, 52);
            this.numLogicTime3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numLogicTime3.Name = "numLogicTime3";
            this.numLogicTime3.Size = new System.Drawing.Size(60, 24);
            this.numLogicTime3.TabIndex = 10;
            this.numLogicTime3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(247, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 17);
            this.label13.TabIndex = 9;
            this.label13.Text = ":";
            // 
            // numLogicTime2
            // 
            this.numLogicTime2.Location = new System.Drawing.Point(180, 52);
            this.numLogicTime2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numLogicTime2.Name = "numLogicTime2";
            this.numLogicTime2.Size = new System.Drawing.Size(60, 24);
            this.numLogicTime2.TabIndex = 8;
            this.numLogicTime2.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(160, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 17);
            this.label14.TabIndex = 7;
            this.label14.Text = ":";
            // 
            // numLogicTime1
            // 
            this.numLogicTime1.Location = new System.Drawing.Point(94, 52);
            this.numLogicTime1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numLogicTime1.Name = "numLogicTime1";
            this.numLogicTime1.Size = new System.Drawing.Size(60, 24);
            this.numLogicTime1.TabIndex = 6;
            this.numLogicTime1.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(62, 121);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(100, 27);
            this.button7.TabIndex = 3;
            this.button7.Text = "PC Time";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // chbTime
            // 
            this.chbTime.AutoSize = true;
            this.chbTime.Location = new System.Drawing.Point(24, 91);
            this.chbTime.Name = "chbTime";
            this.chbTime.Size = new System.Drawing.Size(115, 21);
            this.chbTime.TabIndex = 2;
            this.chbTime.Text = "Broadcast Time";
            this.chbTime.UseVisualStyleBackColor = true;
            this.chbTime.CheckedChanged += new System.EventHandler(this.chbTime_CheckedChanged);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(21, 58);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 1;
            this.lbTime.Text = "Time:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "Date:";
            // 
            // tabThirdPartyPanel
            // 
            this.tabThirdPartyPanel.Controls.Add(this.pnlDryLafite);
            this.tabThirdPartyPanel.Location = new System.Drawing.Point(4, 22);
            this.tabThirdPartyPanel.Name = "tabThirdPartyPanel";
            this.tabThirdPartyPanel.Padding = new System.Windows.Forms.Padding(3);
            this.tabThirdPartyPanel.Size = new System.Drawing.Size(996, 600);
            this.tabThirdPartyPanel.TabIndex = 21;
            this.tabThirdPartyPanel.Text = "Third Party Panel";
            this.tabThirdPartyPanel.UseVisualStyleBackColor = true;
            // 
            // pnlDryLafite
            // 
            this.pnlDryLafite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDryLafite.Location = new System.Drawing.Point(3, 3);
            this.pnlDryLafite.Name = "pnlDryLafite";
            this.pnlDryLafite.Size = new System.Drawing.Size(990, 594);
            this.pnlDryLafite.TabIndex = 1;
            // 
            // tabSeasonTemperatureSetting
            // 
            this.tabSeasonTemperatureSetting.Location = new System.Drawing.Point(4, 22);
            this.tabSeasonTemperatureSetting.Name = "tabSeasonTemperatureSetting";
            this.tabSeasonTemperatureSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSeasonTemperatureSetting.Size = new System.Drawing.Size(996, 600);
            this.tabSeasonTemperatureSetting.TabIndex = 22;
            this.tabSeasonTemperatureSetting.Text = "Season Setting";
            this.tabSeasonTemperatureSetting.UseVisualStyleBackColor = true;
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(120, 21);
            this.tsl1.Text = "Current Device :";
            // 
            // tsl2
            // 
            this.tsl2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 21);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(86, 21);
            this.tsl3.Text = "                          ";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 656);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1004, 26);
            this.statusStrip1.TabIndex = 79;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CmsCopy
            // 
            this.CmsCopy.Font = new System.Drawing.Font("Calibri", 10F);
            this.CmsCopy.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CmsCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCommandsToolStripMenuItem,
            this.toolStripSeparator1,
            this.tsmPin,
            this.tmiCopy,
            this.tsmCopyPinCmd,
            this.tmiPaste,
            this.tmiDel,
            this.toolStripSeparator7,
            this.tsmStart,
            this.tsmEnd,
            this.toolStripSeparator2,
            this.tsmAuto,
            this.toolStripMenuItem4,
            this.startTestingToolStripMenuItem});
            this.CmsCopy.Name = "CmsCopy";
            this.CmsCopy.Size = new System.Drawing.Size(204, 248);
            // 
            // addCommandsToolStripMenuItem
            // 
            this.addCommandsToolStripMenuItem.Name = "addCommandsToolStripMenuItem";
            this.addCommandsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.addCommandsToolStripMenuItem.Text = "Add commands";
            this.addCommandsToolStripMenuItem.Click += new System.EventHandler(this.addCommandsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // tsmPin
            // 
            this.tsmPin.Name = "tsmPin";
            this.tsmPin.Size = new System.Drawing.Size(203, 22);
            this.tsmPin.Text = "Pin setup";
            this.tsmPin.Click += new System.EventHandler(this.tsmPin_Click);
            // 
            // tmiCopy
            // 
            this.tmiCopy.Name = "tmiCopy";
            this.tmiCopy.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.tmiCopy.Size = new System.Drawing.Size(203, 22);
            this.tmiCopy.Tag = "0";
            this.tmiCopy.Text = "Copy";
            this.tmiCopy.Click += new System.EventHandler(this.tmiCopy_Click);
            // 
            // tsmCopyPinCmd
            // 
            this.tsmCopyPinCmd.Name = "tsmCopyPinCmd";
            this.tsmCopyPinCmd.Size = new System.Drawing.Size(203, 22);
            this.tsmCopyPinCmd.Tag = "1";
            this.tsmCopyPinCmd.Text = "Copy (including target)";
            this.tsmCopyPinCmd.Click += new System.EventHandler(this.tmiCopy_Click);
            // 
            // tmiPaste
            // 
            this.tmiPaste.Name = "tmiPaste";
            this.tmiPaste.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            this.tmiPaste.Size = new System.Drawing.Size(203, 22);
            this.tmiPaste.Text = "Paste";
            this.tmiPaste.Click += new System.EventHandler(this.tmiPaste_Click);
            // 
            // tmiDel
            // 
            this.tmiDel.Name = "tmiDel";
            this.tmiDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tmiDel.Size = new System.Drawing.Size(203, 22);
            this.tmiDel.Text = "Delete";
            this.tmiDel.Click += new System.EventHandler(this.tmiDel_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(200, 6);
            // 
            // tsmStart
            // 
            this.tsmStart.Name = "tsmStart";
            this.tsmStart.Size = new System.Drawing.Size(203, 22);
            this.tsmStart.Text = "Confirm start point";
            this.tsmStart.Click += new System.EventHandler(this.tsmStart_Click);
            // 
            // tsmEnd
            // 
            this.tsmEnd.Name = "tsmEnd";
            this.tsmEnd.Size = new System.Drawing.Size(203, 22);
            this.tsmEnd.Text = "Confirm end point";
            this.tsmEnd.Click += new System.EventHandler(this.tsmEnd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // tsmAuto
            // 
            this.tsmAuto.Name = "tsmAuto";
            this.tsmAuto.Size = new System.Drawing.Size(203, 22);
            this.tsmAuto.Text = "Auto sort";
            this.tsmAuto.Click += new System.EventHandler(this.tsmAuto_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(200, 6);
            // 
            // startTestingToolStripMenuItem
            // 
            this.startTestingToolStripMenuItem.Name = "startTestingToolStripMenuItem";
            this.startTestingToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.startTestingToolStripMenuItem.Tag = "0";
            this.startTestingToolStripMenuItem.Text = "Start testing";
            this.startTestingToolStripMenuItem.Click += new System.EventHandler(this.startTestingToolStripMenuItem_Click);
            // 
            // pnlDownandUpload
            // 
            this.pnlDownandUpload.Controls.Add(this.btnRefreshLevel);
            this.pnlDownandUpload.Controls.Add(this.btnSaveHeating);
            this.pnlDownandUpload.Controls.Add(this.btnRefresh5);
            this.pnlDownandUpload.Controls.Add(this.btnSaveAndClose5);
            this.pnlDownandUpload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDownandUpload.Location = new System.Drawing.Point(0, 626);
            this.pnlDownandUpload.Name = "pnlDownandUpload";
            this.pnlDownandUpload.Size = new System.Drawing.Size(1004, 30);
            this.pnlDownandUpload.TabIndex = 1;
            // 
            // btnRefreshLevel
            // 
            this.btnRefreshLevel.Location = new System.Drawing.Point(662, 3);
            this.btnRefreshLevel.Name = "btnRefreshLevel";
            this.btnRefreshLevel.Size = new System.Drawing.Size(140, 25);
            this.btnRefreshLevel.TabIndex = 29;
            this.btnRefreshLevel.Tag = "3";
            this.btnRefreshLevel.Text = "Refresh scenes level";
            this.btnRefreshLevel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshLevel.UseVisualStyleBackColor = true;
            this.btnRefreshLevel.Visible = false;
            this.btnRefreshLevel.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // btnSaveHeating
            // 
            this.btnSaveHeating.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveHeating.Location = new System.Drawing.Point(342, 3);
            this.btnSaveHeating.Name = "btnSaveHeating";
            this.btnSaveHeating.Size = new System.Drawing.Size(140, 25);
            this.btnSaveHeating.TabIndex = 7;
            this.btnSaveHeating.Tag = "1";
            this.btnSaveHeating.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveHeating.UseVisualStyleBackColor = true;
            this.btnSaveHeating.Click += new System.EventHandler(this.btnSaveCurtain_Click);
            // 
            // btnRefresh5
            // 
            this.btnRefresh5.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh5.Location = new System.Drawing.Point(182, 3);
            this.btnRefresh5.Name = "btnRefresh5";
            this.btnRefresh5.Size = new System.Drawing.Size(140, 25);
            this.btnRefresh5.TabIndex = 9;
            this.btnRefresh5.Tag = "0";
            this.btnRefresh5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh5.UseVisualStyleBackColor = true;
            this.btnRefresh5.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // btnSaveAndClose5
            // 
            this.btnSaveAndClose5.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose5.Location = new System.Drawing.Point(502, 3);
            this.btnSaveAndClose5.Name = "btnSaveAndClose5";
            this.btnSaveAndClose5.Size = new System.Drawing.Size(140, 25);
            this.btnSaveAndClose5.TabIndex = 8;
            this.btnSaveAndClose5.Tag = "2";
            this.btnSaveAndClose5.Text = "Save && Close";
            this.btnSaveAndClose5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose5.UseVisualStyleBackColor = true;
            this.btnSaveAndClose5.Click += new System.EventHandler(this.btnSaveAndClose5_Click);
            // 
            // FrmMHRCU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 682);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlDownandUpload);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.KeyPreview = true;
            this.Name = "FrmMHRCU";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMHRCU";
            this.Load += new System.EventHandler(this.FrmMHRCU_Load);
            this.Shown += new System.EventHandler(this.FrmMHRCU_Shown);
            this.cms.ResumeLayout(false);
            this.tabDoorbell.ResumeLayout(false);
            this.grpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgButton)).EndInit();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.grpLed.ResumeLayout(false);
            this.tabLogic.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.panel47.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).EndInit();
            this.panel48.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.panel63.ResumeLayout(false);
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.p9.ResumeLayout(false);
            this.p9.PerformLayout();
            this.p8.ResumeLayout(false);
            this.p8.PerformLayout();
            this.p7.ResumeLayout(false);
            this.p7.PerformLayout();
            this.p6.ResumeLayout(false);
            this.p6.PerformLayout();
            this.p5.ResumeLayout(false);
            this.p5.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.panel65.ResumeLayout(false);
            this.panel65.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Time2Num5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time2Num4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time2Num1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time2Num2)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.panel64.ResumeLayout(false);
            this.panel64.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Time1Num5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1Num4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1Num1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1Num2)).EndInit();
            this.panel52.ResumeLayout(false);
            this.grpRelation.ResumeLayout(false);
            this.grpRelation.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).EndInit();
            this.tabBUS485.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBus485Targets)).EndInit();
            this.groupBox20.ResumeLayout(false);
            this.panel60.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBus485)).EndInit();
            this.panel61.ResumeLayout(false);
            this.panel61.PerformLayout();
            this.tab485BUS.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv484BusTargets)).EndInit();
            this.groupBox18.ResumeLayout(false);
            this.panel55.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv485Bus)).EndInit();
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.grpBus2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusTarget)).EndInit();
            this.grpBUS1.ResumeLayout(false);
            this.panel42.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBUSto232)).EndInit();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.grp232ToBus2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv232ToBusTarget)).EndInit();
            this.grp232ToBus1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv232ToBus)).EndInit();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.tabHVAC.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.grotestmode.ResumeLayout(false);
            this.grotestmode.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.grpHost.ResumeLayout(false);
            this.grpHost.PerformLayout();
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.grpHeat.ResumeLayout(false);
            this.grpHeat.PerformLayout();
            this.grpAC.ResumeLayout(false);
            this.grpAC.PerformLayout();
            this.tabNew.ResumeLayout(false);
            this.tabSec.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSec)).EndInit();
            this.tabDry.ResumeLayout(false);
            this.tabCurtain.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurtain)).EndInit();
            this.tabSence.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbScene.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSceneChn)).EndInit();
            this.cmsScenes.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabZone.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZoneChn1)).EndInit();
            this.panel21.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabChn.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).EndInit();
            this.pnlBroadcastForMHD.ResumeLayout(false);
            this.pnlBroadcastForMHD.PerformLayout();
            this.pnlExten.ResumeLayout(false);
            this.pnlExten.PerformLayout();
            this.pnlExtenInfo.ResumeLayout(false);
            this.pnlExtenInfo.PerformLayout();
            this.tabConn.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.grpV.ResumeLayout(false);
            this.grpV.PerformLayout();
            this.grp1.ResumeLayout(false);
            this.grp2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxDimmingMode.ResumeLayout(false);
            this.groupBoxDimmingMode.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabNewLogic.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.pnlAddTable.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.tabSys.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogicTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogicTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogicTime1)).EndInit();
            this.tabThirdPartyPanel.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.CmsCopy.ResumeLayout(false);
            this.pnlDownandUpload.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
