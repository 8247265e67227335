using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class frmGatewayA
    {
        /// <summary>
        /// The main tab control with its pages, and the gateway page (tabPage1): basic settings,
        /// network, MAC, Wi-Fi, time, location, AI+ project, backup and restore. A plain layout in
        /// code: each group stacks its rows of caption and field; captions the code does not set
        /// are named after the field.
        /// </summary>
        private void InitializeComponentPart2()
        {
            FlowLayoutPanel flpGateway = new FlowLayoutPanel();
            FlowLayoutPanel flpIpMac = new FlowLayoutPanel();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tbBasic);
            this.tabControl1.Controls.Add(this.tabScenes);
            this.tabControl1.Controls.Add(this.tabLogic);
            this.tabControl1.Controls.Add(this.tabSecurity);
            this.tabControl1.Controls.Add(this.tabDriver);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlSpeakerBasic);
            this.tabPage1.Controls.Add(flpGateway);
            this.tabPage1.Controls.Add(this.pnlBottom);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Text = "Gateway";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlSpeakerBasic
            // 
            this.pnlSpeakerBasic.Dock = DockStyle.Fill;
            this.pnlSpeakerBasic.Name = "pnlSpeakerBasic";
            this.pnlSpeakerBasic.Visible = false;
            // 
            // flpGateway: the page's groups side by side, wrapping
            // 
            flpGateway.AutoScroll = true;
            flpGateway.Dock = DockStyle.Fill;
            flpGateway.Controls.AddRange(new Control[] { this.grpSetup, this.pnlNet, this.gbMac, this.gbWifiSetting, this.PnlTime, this.PnlLocation, this.gbAi, this.panel5 });
            // 
            // grpSetup: the gateway's basic settings
            // 
            this.grpSetup.Name = "grpSetup";
            this.grpSetup.Text = "Gateway";
            this.grpSetup.Size = new Size(560, 470);
            int y = 22;
            y = AddFieldRow(this.grpSetup, y, this.lbType, "Type", this.cbGatewayType);
            y = AddFieldRow(this.grpSetup, y, this.label2, "Name", this.tbGwName);
            y = AddFieldRow(this.grpSetup, y, this.label4, "Master", this.cbMaster);
            y = AddFieldRow(this.grpSetup, y, this.label5, "Products", this.cbGateWayList);
            y = AddFieldRow(this.grpSetup, y, this.label7, "Connection", this.cbTypeOnlyWithLocalAndMQTT);
            y = AddFieldRow(this.grpSetup, y, this.lbServerEmq, "Server", this.cbServers);
            y = AddFieldRow(this.grpSetup, y, this.label13, "URL", this.URL);
            y = AddFieldRow(this.grpSetup, y, this.lbSelectHome, "Home", this.cbHomeInfos);
            y = AddFieldRow(this.grpSetup, y, this.lbUser, "User", this.tbUserAccount);
            y = AddFieldRow(this.grpSetup, y, this.lbGroup, "Group", this.tbGroup);
            y = AddFieldRow(this.grpSetup, y, this.lbProject, "Project", this.tbProject);
            y = AddFieldRow(this.grpSetup, y, this.label14, "Cloud", this.pnlCloundState);
            y = AddFieldRow(this.grpSetup, y, this.label16, "Connect", this.pnlConnectState);
            this.pnlCloundState.Size = new Size(20, 20);
            this.pnlConnectState.Size = new Size(20, 20);
            this.URL.Height = 24;
            this.cbMaster.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMaster.Items.AddRange(new object[] { "Master", "Slave", "No configuration" });
            this.cbTypeOnlyWithLocalAndMQTT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTypeOnlyWithLocalAndMQTT.Items.AddRange(new object[] { "Local", "Local and MQTT" });
            AddButtonRow(this.grpSetup, y, this.btnRead, "Read", this.btnReset, "Reset", this.btnMasterBroadcast, "Master", null, null);
            AddButtonRow(this.grpSetup, y + 32, this.btnReadRemote, "Read remote", this.btnWriteRemote, "Save remote", this.btncnn, "Connect", this.btnbreak, "Disconnect");
            this.btnMasterBroadcast.Click += new System.EventHandler(this.btnMasterBroadcast_Click);
            this.btncnn.Click += new System.EventHandler(this.btncnn_Click);
            this.btnReadRemote.Click += new System.EventHandler(this.btnReadRemote_Click);
            this.tbGwName.Name = "tbGwName";
            this.tbGwName.TextChanged += new System.EventHandler(this.tbGwName_TextChanged);
            // 
            // pnlNet: IP settings
            // 
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.BorderStyle = BorderStyle.FixedSingle;
            this.pnlNet.Size = new Size(560, 260);
            y = 8;
            this.chbAuto.Location = new Point(8, y);
            this.chbAuto.Name = "chbAuto";
            this.chbAuto.AutoSize = true;
            this.chbAuto.Text = "DHCP";
            this.lbAuto.Location = new Point(120, y + 2);
            this.lbAuto.Name = "lbAuto";
            this.lbAuto.AutoSize = true;
            this.pnlNet.Controls.Add(this.chbAuto);
            this.pnlNet.Controls.Add(this.lbAuto);
            y += 30;
            // tableLayoutPanel1: caption and field per row (IP, router, IP MAC, mask)
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 4;
            for (int i = 0; i < 4; i++) this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Location = new Point(0, y);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new Size(540, 140);
            this.lbRouterIP.Dock = DockStyle.Fill;
            this.lbRouterIP.Text = "Router IP:";
            this.lbRouterIP.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSwiIP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbRouterIP, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSwRoutIP, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbMAC, 0, 2);
            this.tableLayoutPanel1.Controls.Add(flpIpMac, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbMask, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.MaskIP, 1, 3);
            this.txtSwRoutIP.Size = new Size(189, 22);
            this.MaskIP.Size = new Size(189, 22);
            this.MaskIP.Name = "MaskIP";
            flpIpMac.Dock = DockStyle.Fill;
            this.pnlNet.Controls.Add(this.tableLayoutPanel1);
            this.lblGWip.Visible = false;
            y += 144;
            this.pnlDNS.Location = new Point(0, y);
            this.pnlDNS.Name = "pnlDNS";
            this.pnlDNS.Size = new Size(540, 64);
            AddFieldRow(this.pnlDNS, 0, this.lbDns1, "DNS1", this.DNS1);
            AddFieldRow(this.pnlDNS, 30, this.lbDns2, "DNS2", this.DNS2);
            this.pnlNet.Controls.Add(this.pnlDNS);
            // 
            // gbMac: the gateway's MAC (device_mac) and its change
            // 
            this.gbMac.Name = "gbMac";
            this.gbMac.Text = "MAC";
            this.gbMac.Size = new Size(560, 130);
            TextBox[] macBytes = { this.txt1, this.txt2, this.txt3, this.txt4, this.txt5, this.txt6 };
            Label[] macDots = { this.lbMac2, this.lbMac3, this.lbMac4, this.label17, this.label18 };
            for (int i = 0; i < macBytes.Length; i++)
            {
                macBytes[i].Size = new Size(28, 23);
                macBytes[i].MaxLength = 2;
                macBytes[i].Name = "txt" + (i + 1).ToString();
                flpIpMac.Controls.Add(macBytes[i]);
                if (i < macDots.Length)
                {
                    macDots[i].AutoSize = true;
                    macDots[i].Text = ":";
                    flpIpMac.Controls.Add(macDots[i]);
                }
            }
            y = AddFieldRow(this.gbMac, 22, this.lbMAC1, "MAC", this.tbMac);
            this.ckbDataEncode.Location = new Point(8, y);
            this.ckbDataEncode.Name = "ckbDataEncode";
            this.ckbDataEncode.AutoSize = true;
            this.ckbDataEncode.Text = "Data encode";
            this.cbEncodeType.Location = new Point(160, y - 2);
            this.cbEncodeType.Name = "cbEncodeType";
            this.cbEncodeType.Size = new Size(160, 23);
            this.gbMac.Controls.Add(this.ckbDataEncode);
            this.gbMac.Controls.Add(this.cbEncodeType);
            AddButtonRow(this.gbMac, y + 30, this.btnModifyMac, "Modify MAC", null, null, null, null, null, null);
            this.btnModifyMac.Click += new System.EventHandler(this.btnModifyMac_Click);
            // 
            // gbWifiSetting
            // 
            this.gbWifiSetting.Name = "gbWifiSetting";
            this.gbWifiSetting.Text = "Wi-Fi";
            this.gbWifiSetting.Size = new Size(560, 130);
            y = AddFieldRow(this.gbWifiSetting, 22, this.label19, "SSID", this.tbwifiSSID);
            y = AddFieldRow(this.gbWifiSetting, y, this.label20, "Password", this.tbwifiPWD);
            AddButtonRow(this.gbWifiSetting, y, this.btnSetWifi, "Set", null, null, null, null, null, null);
            this.btnSetWifi.Click += new System.EventHandler(this.btnSetWifi_Click);
            // 
            // PnlTime: the gateway's date and time
            // 
            this.PnlTime.Name = "PnlTime";
            this.PnlTime.Text = "Time";
            this.PnlTime.Size = new Size(560, 200);
            y = AddFieldRow(this.PnlTime, 22, this.lbDate, "Date", this.DatePicker);
            this.lbTime.Location = new Point(8, y + 4);
            this.lbTime.Name = "lbTime";
            this.lbTime.AutoSize = true;
            this.lbTime.Text = "Time";
            this.PnlTime.Controls.Add(this.lbTime);
            NumericUpDown[] times = { this.numTime1, this.numTime2, this.numTime3 };
            decimal[] maxima = { 23, 59, 59 };
            for (int i = 0; i < times.Length; i++)
            {
                times[i].Location = new Point(120 + i * 70, y);
                times[i].Size = new Size(60, 23);
                times[i].Maximum = maxima[i];
                times[i].Name = "numTime" + (i + 1).ToString();
                this.PnlTime.Controls.Add(times[i]);
            }
            y += 30;
            this.lbWeek.Location = new Point(8, y);
            this.lbWeek.Name = "lbWeek";
            this.lbWeek.AutoSize = true;
            this.lbTimeHint.Location = new Point(120, y);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.AutoSize = true;
            this.PnlTime.Controls.Add(this.lbWeek);
            this.PnlTime.Controls.Add(this.lbTimeHint);
            y += 26;
            this.cbBroadcastTime.Location = new Point(8, y);
            this.cbBroadcastTime.Name = "cbBroadcastTime";
            this.cbBroadcastTime.AutoSize = true;
            this.cbBroadcastTime.Text = "Broadcast time";
            this.cbBroadcastTime.CheckedChanged += new System.EventHandler(this.cbBroadcastTime_CheckedChanged);
            this.PnlTime.Controls.Add(this.cbBroadcastTime);
            AddButtonRow(this.PnlTime, y + 28, this.btnReadSysTime, "Read", this.btnSaveSysTime, "Save", null, null, null, null);
            this.btnReadSysTime.Click += new System.EventHandler(this.btnReadSysTime_Click);
            this.btnSaveSysTime.Click += new System.EventHandler(this.btnSaveSysTime_Click);
            // 
            // PnlLocation: the gateway's latitude and longitude
            // 
            this.PnlLocation.Name = "PnlLocation";
            this.PnlLocation.Text = "Location";
            this.PnlLocation.Size = new Size(560, 140);
            y = AddFieldRow(this.PnlLocation, 22, this.lbLatitude, "Latitude", this.tbLatitude);
            y = AddFieldRow(this.PnlLocation, y, this.lbLongitude, "Longitude", this.tbLongitude);
            AddButtonRow(this.PnlLocation, y, this.btnLocation, "Locate", this.btnReadLocation, "Read", this.btnSaveLocation, "Save", null, null);
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            this.btnReadLocation.Click += new System.EventHandler(this.btnReadLocation_Click);
            this.btnSaveLocation.Click += new System.EventHandler(this.btnSaveLocation_Click);
            // 
            // gbAi: the AI+ project and the device upload
            // 
            this.gbAi.Name = "gbAi";
            this.gbAi.Text = "AI+";
            this.gbAi.Size = new Size(560, 150);
            y = AddFieldRow(this.gbAi, 22, this.label21, "Project ID", this.tbProjectId);
            y = AddFieldRow(this.gbAi, y, this.label26, "Room UUID", this.tbRoomUuid);
            this.tbProjectId.TextChanged += new System.EventHandler(this.tbProjectId_TextChanged);
            this.tbRoomUuid.TextChanged += new System.EventHandler(this.tbRoomUuid_TextChanged);
            this.chkbUploadAIplus.Location = new Point(8, y);
            this.chkbUploadAIplus.Name = "chkbUploadAIplus";
            this.chkbUploadAIplus.AutoSize = true;
            this.chkbUploadAIplus.Text = "Upload to AI+";
            this.chkbUploadAIplus.Visible = false;
            this.gbAi.Controls.Add(this.chkbUploadAIplus);
            AddButtonRow(this.gbAi, y + 28, this.btnSaveAIplusProjectId, "Save", null, null, null, null, null, null);
            this.btnSaveAIplusProjectId.Click += new System.EventHandler(this.button15_Click);
            // 
            // panel5: backup and restore
            // 
            this.panel5.Name = "panel5";
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Size = new Size(560, 150);
            AddButtonRow(this.panel5, 8, this.btnBackup, "Backup", this.btnRestore, "Restore", this.btnPC, "PC", null, null);
            this.btnBackup.Name = "btnBackup";
            this.btnRestore.Name = "btnRestore";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            Label[] backupLabels = { this.lbBackupRestoreTest, this.lbBackupRestorePercent, this.lbhint };
            for (int i = 0; i < backupLabels.Length; i++)
            {
                backupLabels[i].Location = new Point(8, 48 + i * 24);
                backupLabels[i].AutoSize = true;
                backupLabels[i].Name = i == 0 ? "lbBackupRestoreTest" : i == 1 ? "lbBackupRestorePercent" : "lbhint";
                this.panel5.Controls.Add(backupLabels[i]);
            }
            this.img.Location = new Point(440, 48);
            this.img.Name = "img";
            this.img.Size = new Size(64, 64);
            this.img.SizeMode = PictureBoxSizeMode.Zoom;
            this.panel5.Controls.Add(this.img);
            // 
            // pnlBottom: refresh and save
            // 
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 44;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Controls.Add(this.btnRef4);
            this.pnlBottom.Controls.Add(this.btnSave4);
            this.pnlBottom.Controls.Add(this.button7);
            this.pnlBottom.Controls.Add(this.button17);
            this.pnlBottom.Controls.Add(this.button18);
            this.button7.Visible = this.button17.Visible = this.button18.Visible = false;
            this.button7.Name = "button7";
            this.button17.Name = "button17";
            this.button18.Name = "button18";
            this.tabPage2.Controls.Add(this.button12);
            this.tabPage2.Controls.Add(this.button14);
            // 
            // panel17: the device page's buttons (under the oid/sid tree)
            // 
            this.panel17.Dock = DockStyle.Bottom;
            this.panel17.Height = 110;
            this.panel17.Name = "panel17";
            this.panel17.DoubleClick += new System.EventHandler(this.panel17_DoubleClick);
            AddButtonRow(this.panel17, 4, this.btnGetDeviceFromGateWay, "Read", this.btnUpLoadDevices, "Upload", null, null, null, null);
            AddButtonRow(this.panel17, 38, this.btnSynOidSid, "Sync", this.btnFindDevice, "Find", null, null, null, null);
            AddButtonRow(this.panel17, 72, this.btnSaveDataToLocal, "Save file", this.btnGetDataFromCloud, "Cloud", null, null, null, null);
            this.btnSynOidSid.Visible = false;
            this.btnGetDeviceFromGateWay.Click += new System.EventHandler(this.btnGetDeviceFromGateWay_Click);
            this.btnUpLoadDevices.Click += new System.EventHandler(this.btnUpLoadDevices_Click);
            this.btnSynOidSid.Click += new System.EventHandler(this.btnSynOidSid_Click);
            this.btnFindDevice.Click += new System.EventHandler(this.btnFindDevice_Click);
            this.btnSaveDataToLocal.Click += new System.EventHandler(this.btnSaveDataToLocal_Click);
            this.btnGetDataFromCloud.Click += new System.EventHandler(this.btnGetDataFromCloud_Click);
            // 
            // panels the code names but does not place
            // 
            this.panel12.Name = "panel12";
            this.panel13.Name = "panel13";
            this.panel14.Name = "panel14";
            this.panel15.Name = "panel15";
            // 
            // context menus: add to a tree, import/export of the device list
            // 
            this.cmsAdd.Items.AddRange(new ToolStripItem[] { this.tsmAdd });
            this.cmsAdd.Name = "cmsAdd";
            this.tsmAdd.Name = "tsmAdd";
            this.tsmAdd.Text = "Add";
            this.tsmAdd.Click += new System.EventHandler(this.tsmAdd_Click);
            this.cmsImportDevices.Items.AddRange(new ToolStripItem[] { this.tsmiImport, this.exportToolStripMenuItem });
            this.cmsImportDevices.Name = "cmsImportDevices";
            this.tsmiImport.Name = "tsmiImport";
            this.tsmiImport.Text = "Import";
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // handlers of controls laid out in the other parts
            // 
            this.tvOidAndSid.MouseDown += new MouseEventHandler(this.tvOidAndSid_MouseDown);
            this.chbApp.CheckedChanged += new System.EventHandler(this.chbApp_CheckedChanged);
            this.chbMail.CheckedChanged += new System.EventHandler(this.chbMail_CheckedChanged);
            this.chbMessage.CheckedChanged += new System.EventHandler(this.chbMessage_CheckedChanged);
            this.pnlOutputInfo3.Paint += new PaintEventHandler(this.pnlOutputInfo3_Paint);
        }

        /// <summary>
        /// One row of a group: the caption at the left, the field beside it. Returns the next row's top.
        /// </summary>
        private static int AddFieldRow(Control parent, int y, Label caption, string text, Control field)
        {
            caption.AutoSize = true;
            caption.Location = new Point(8, y + 4);
            if (caption.Text == "") caption.Text = text;
            field.Location = new Point(120, y);
            if (field.Width < 200) field.Width = 200;
            parent.Controls.Add(caption);
            parent.Controls.Add(field);
            return y + 30;
        }

        /// <summary>
        /// Up to four buttons side by side (a null button is left out).
        /// </summary>
        private static void AddButtonRow(Control parent, int y, Button b1, string t1, Button b2, string t2, Button b3, string t3, Button b4, string t4)
        {
            Button[] buttons = { b1, b2, b3, b4 };
            string[] texts = { t1, t2, t3, t4 };
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i] == null) continue;
                buttons[i].Location = new Point(8 + i * 130, y);
                buttons[i].Size = new Size(120, 28);
                if (buttons[i].Text == "") buttons[i].Text = texts[i];
                buttons[i].UseVisualStyleBackColor = true;
                parent.Controls.Add(buttons[i]);
            }
        }
    }
}
