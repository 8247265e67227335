using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;
namespace ZalteRo
{
    partial class frmHotelRCU2nd
    {
        private void InitializeComponentPart2()
        {
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmHotelRCU2nd));
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            pnlTargetInfo.Dock = DockStyle.Fill;
            pnlTargetInfo.Location = new System.Drawing.Point(3, 42);
            pnlTargetInfo.Name = "pnlTargetInfo";
            pnlTargetInfo.Size = new System.Drawing.Size(865, 488);
            pnlTargetInfo.TabIndex = 6;
            // 
            // panel55
            // 
            panel55.Controls.Add(lbCurrentSceneNo);
            panel55.Controls.Add(label6);
            panel55.Controls.Add(btnSetSumOfTargets);
            panel55.Controls.Add(label5);
            panel55.Controls.Add(numSumOfTargets);
            panel55.Controls.Add(btnReadTarget);
            panel55.Dock = DockStyle.Top;
            panel55.Location = new System.Drawing.Point(3, 3);
            panel55.Name = "panel55";
            panel55.Size = new System.Drawing.Size(865, 39);
            panel55.TabIndex = 5;
            // 
            // lbCurrentSceneNo
            // 
            lbCurrentSceneNo.AutoSize = true;
            lbCurrentSceneNo.Location = new System.Drawing.Point(138, 11);
            lbCurrentSceneNo.Name = "lbCurrentSceneNo";
            lbCurrentSceneNo.Size = new System.Drawing.Size(15, 17);
            lbCurrentSceneNo.TabIndex = 10;
            lbCurrentSceneNo.Text = "0";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(18, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(114, 17);
            label6.TabIndex = 9;
            label6.Text = "Current Scene No.:";
            // 
            // btnSetSumOfTargets
            // 
            btnSetSumOfTargets.Location = new System.Drawing.Point(481, 7);
            btnSetSumOfTargets.Name = "btnSetSumOfTargets";
            btnSetSumOfTargets.Size = new System.Drawing.Size(75, 23);
            btnSetSumOfTargets.TabIndex = 7;
            btnSetSumOfTargets.Text = "Set";
            btnSetSumOfTargets.UseVisualStyleBackColor = true;
            btnSetSumOfTargets.Visible = false;
            btnSetSumOfTargets.Click += new System.EventHandler(this.btnSetSumOfTargets_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(313, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(97, 17);
            label5.TabIndex = 6;
            label5.Text = "Sum Of Targets:";
            // 
            // numSumOfTargets
            // 
            numSumOfTargets.Location = new System.Drawing.Point(416, 9);
            numSumOfTargets.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numSumOfTargets.Name = "numSumOfTargets";
            numSumOfTargets.Size = new System.Drawing.Size(44, 24);
            numSumOfTargets.TabIndex = 5;
            numSumOfTargets.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numSumOfTargets.ValueChanged += new System.EventHandler(this.numSumOfTargets_ValueChanged);
            // 
            // btnReadTarget
            // 
            btnReadTarget.Location = new System.Drawing.Point(571, 7);
            btnReadTarget.Name = "btnReadTarget";
            btnReadTarget.Size = new System.Drawing.Size(75, 23);
            btnReadTarget.TabIndex = 0;
            btnReadTarget.Text = "Read";
            btnReadTarget.UseVisualStyleBackColor = true;
            btnReadTarget.Click += new System.EventHandler(this.btnAddTarget_Click);
            // 
            // groupBox4
            // 
            groupBox4.BackgroundImageLayout = ImageLayout.Zoom;
            groupBox4.Controls.Add(dgvScenes);
            groupBox4.Controls.Add(panel11);
            groupBox4.Dock = DockStyle.Left;
            groupBox4.Location = new System.Drawing.Point(0, 0);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(324, 584);
            groupBox4.TabIndex = 20;
            groupBox4.TabStop = false;
            groupBox4.Text = "All scenes";
            // 
            // dgvScenes
            // 
            dgvScenes.AllowDrop = true;
            dgvScenes.AllowUserToAddRows = false;
            dgvScenes.AllowUserToDeleteRows = false;
            dgvScenes.AllowUserToOrderColumns = true;
            dgvScenes.AllowUserToResizeRows = false;
            dgvScenes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvScenes.BackgroundColor = System.Drawing.Color.White;
            dgvScenes.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            dgvScenes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            dgvScenes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvScenes.Columns.AddRange(new DataGridViewColumn[] { clS1, clS2, clScenesEnable, clTestScene });
            dgvScenes.Dock = DockStyle.Fill;
            dgvScenes.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvScenes.EnableHeadersVisualStyles = false;
            dgvScenes.Location = new System.Drawing.Point(3, 59);
            dgvScenes.Name = "dgvScenes";
            dgvScenes.RowHeadersVisible = false;
            dgvScenes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvScenes.Size = new System.Drawing.Size(318, 522);
            dgvScenes.TabIndex = 1;
            dgvScenes.CellClick += new DataGridViewCellEventHandler(this.dgvScenes_CellClick);
            dgvScenes.CellValueChanged += new DataGridViewCellEventHandler(this.dgvScenes_CellValueChanged);
            dgvScenes.CurrentCellDirtyStateChanged += new EventHandler(this.dgvScenes_CurrentCellDirtyStateChanged);
            // 
            // panel11
            // 
            panel11.Controls.Add(btnSetSumOfScenes);
            panel11.Controls.Add(label4);
            panel11.Controls.Add(numSumOfScenes);
            panel11.Controls.Add(btnReadScene);
            panel11.Dock = DockStyle.Top;
            panel11.Location = new System.Drawing.Point(3, 20);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(318, 39);
            panel11.TabIndex = 2;
            // 
            // btnSetSumOfScenes
            // 
            btnSetSumOfScenes.Location = new System.Drawing.Point(154, 7);
            btnSetSumOfScenes.Name = "btnSetSumOfScenes";
            btnSetSumOfScenes.Size = new System.Drawing.Size(75, 23);
            btnSetSumOfScenes.TabIndex = 4;
            btnSetSumOfScenes.Text = "Set";
            btnSetSumOfScenes.UseVisualStyleBackColor = true;
            btnSetSumOfScenes.Visible = false;
            btnSetSumOfScenes.Click += new System.EventHandler(this.btnSetSumOfScenes_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 11);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(93, 17);
            label4.TabIndex = 3;
            label4.Text = "Sum Of Scenes:";
            // 
            // numSumOfScenes
            // 
            numSumOfScenes.Location = new System.Drawing.Point(104, 9);
            numSumOfScenes.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            numSumOfScenes.Name = "numSumOfScenes";
            numSumOfScenes.Size = new System.Drawing.Size(44, 24);
            numSumOfScenes.TabIndex = 2;
            numSumOfScenes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numSumOfScenes.ValueChanged += new System.EventHandler(this.numSumOfScenes_ValueChanged);
            // 
            // btnReadScene
            // 
            btnReadScene.Location = new System.Drawing.Point(235, 7);
            btnReadScene.Name = "btnReadScene";
            btnReadScene.Size = new System.Drawing.Size(75, 23);
            btnReadScene.TabIndex = 0;
            btnReadScene.Text = "Read";
            btnReadScene.UseVisualStyleBackColor = true;
            btnReadScene.Click += new System.EventHandler(this.btnAddScene_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(tbZoneRemark);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(numZoneID);
            panel1.Controls.Add(label2);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1209, 35);
            panel1.TabIndex = 21;
            panel1.Visible = false;
            // 
            // tbZoneRemark
            // 
            tbZoneRemark.Location = new System.Drawing.Point(223, 6);
            tbZoneRemark.Name = "tbZoneRemark";
            tbZoneRemark.Size = new System.Drawing.Size(179, 24);
            tbZoneRemark.TabIndex = 3;
            tbZoneRemark.TextChanged += new System.EventHandler(this.tbZoneRemark_TextChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(130, 8);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(87, 17);
            label3.TabIndex = 2;
            label3.Text = "Zone Remark:";
            // 
            // numZoneID
            // 
            numZoneID.Enabled = false;
            numZoneID.Location = new System.Drawing.Point(71, 6);
            numZoneID.Name = "numZoneID";
            numZoneID.Size = new System.Drawing.Size(44, 24);
            numZoneID.TabIndex = 1;
            numZoneID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 17);
            label2.TabIndex = 0;
            label2.Text = "Zone ID:";
            // 
            // img2
            // 
            img2.ImageStream = ((ImageListStreamer)(resources.GetObject("img2.ImageStream")));
            img2.TransparentColor = System.Drawing.Color.Transparent;
            img2.Images.SetKeyName(0, "folder_31.2832px_1237034_easyicon.net.png");
            img2.Images.SetKeyName(1, "minimize_30.464px_1237035_easyicon.net.png");
            img2.Images.SetKeyName(2, "inbox_41.067761806982px_1237031_easyicon.net.png");
            img2.Images.SetKeyName(3, "focus_34.188034188034px_1237033_easyicon.net.png");
            img2.Images.SetKeyName(4, "settings_35.149384885764px_1237036_easyicon.net.png");
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabBasic);
            tabControl.Controls.Add(tabBasicDevice);
            tabControl.Controls.Add(tabKeys);
            tabControl.Controls.Add(tabDoorbell);
            tabControl.Controls.Add(tabScenes);
            tabControl.Controls.Add(tabCommonlogic);
            tabControl.Controls.Add(tabRoomStatus);
            tabControl.Controls.Add(tabCustomLogic);
            tabControl.Controls.Add(tabIRKeys);
            tabControl.Controls.Add(tabCodes);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Font = new System.Drawing.Font("Calibri", 10F);
            tabControl.HotTrack = true;
            tabControl.ItemSize = new System.Drawing.Size(96, 20);
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Margin = new Padding(2, 3, 2, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(1223, 653);
            tabControl.TabIndex = 11;
            tabControl.SelectedIndexChanged += new EventHandler(this.tabRelay_SelectedIndexChanged);

            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.pnlConn);
            this.tabBasic.Controls.Add(this.panel8);
            this.tabBasic.Controls.Add(this.panel10);
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(1215, 625);
            this.tabBasic.TabIndex = 24;
            this.tabBasic.Text = "Basic Setup";
            // 
            // pnlConn
            // 
            this.pnlConn.AutoScroll = true;
            this.pnlConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConn.Location = new System.Drawing.Point(674, 3);
            this.pnlConn.Name = "pnlConn";
            this.pnlConn.Size = new System.Drawing.Size(538, 619);
            this.pnlConn.TabIndex = 78;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel2);
            this.panel8.Controls.Add(this.gbPortSetting);
            this.panel8.Controls.Add(this.groupBox24);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(279, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(395, 619);
            this.panel8.TabIndex = 82;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numTime4);
            this.panel2.Controls.Add(this.lbTime4);
            this.panel2.Controls.Add(this.numTime3);
            this.panel2.Controls.Add(this.lbTime3);
            this.panel2.Controls.Add(this.numTime2);
            this.panel2.Controls.Add(this.numTime1);
            this.panel2.Controls.Add(this.lbTime1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.rbNoCardNeeded);
            this.panel2.Controls.Add(this.rbViaCard);
            this.panel2.Controls.Add(this.lbTime2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 386);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 213);
            this.panel2.TabIndex = 80;
            // 
            // numTime4
            // 
            this.numTime4.Location = new System.Drawing.Point(234, 173);
            this.numTime4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numTime4.Name = "numTime4";
            this.numTime4.Size = new System.Drawing.Size(60, 24);
            this.numTime4.TabIndex = 170;
            this.numTime4.Visible = false;
            this.numTime4.ValueChanged += new System.EventHandler(this.numTime4_ValueChanged);
            // 
            // lbTime4
            // 
            this.lbTime4.AutoSize = true;
            this.lbTime4.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbTime4.Location = new System.Drawing.Point(69, 177);
            this.lbTime4.Name = "lbTime4";
            this.lbTime4.Size = new System.Drawing.Size(121, 13);
            this.lbTime4.TabIndex = 169;
            this.lbTime4.Text = "Away detection delay(s):";
            this.lbTime4.Visible = false;
            // 
            // numTime3
            // 
            this.numTime3.Location = new System.Drawing.Point(234, 138);
            this.numTime3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numTime3.Name = "numTime3";
            this.numTime3.Size = new System.Drawing.Size(60, 24);
            this.numTime3.TabIndex = 168;
            this.numTime3.Visible = false;
            this.numTime3.ValueChanged += new System.EventHandler(this.numTime3_ValueChanged);
            // 
            // lbTime3
            // 
            this.lbTime3.AutoSize = true;
            this.lbTime3.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbTime3.Location = new System.Drawing.Point(69, 142);
            this.lbTime3.Name = "lbTime3";
            this.lbTime3.Size = new System.Drawing.Size(143, 13);
            this.lbTime3.TabIndex = 167;
            this.lbTime3.Text = "continuous detection time(s):";
            this.lbTime3.Visible = false;
            // 
            // numTime2
            // 
            this.numTime2.Location = new System.Drawing.Point(234, 106);
            this.numTime2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numTime2.Name = "numTime2";
            this.numTime2.Size = new System.Drawing.Size(60, 24);
            this.numTime2.TabIndex = 166;
            this.numTime2.Visible = false;
            this.numTime2.ValueChanged += new System.EventHandler(this.numTime2_ValueChanged);
            // 
            // numTime1
            // 
            this.numTime1.Location = new System.Drawing.Point(234, 71);
            this.numTime1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numTime1.Name = "numTime1";
            this.numTime1.Size = new System.Drawing.Size(60, 24);
            this.numTime1.TabIndex = 164;
            this.numTime1.Visible = false;
            this.numTime1.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbTime1.Location = new System.Drawing.Point(69, 75);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(120, 13);
            this.lbTime1.TabIndex = 163;
            this.lbTime1.Text = "Entry detection delay(s):";
            this.lbTime1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 17);
            this.label1.TabIndex = 162;
            this.label1.Text = "Obtain Power:";
            // 
            // rbNoCardNeeded
            // 
            this.rbNoCardNeeded.AutoSize = true;
            this.rbNoCardNeeded.Location = new System.Drawing.Point(183, 40);
            this.rbNoCardNeeded.Name = "rbNoCardNeeded";
            this.rbNoCardNeeded.Size = new System.Drawing.Size(118, 21);
            this.rbNoCardNeeded.TabIndex = 161;
            this.rbNoCardNeeded.TabStop = true;
            this.rbNoCardNeeded.Text = "No Card Needed";
            this.rbNoCardNeeded.UseVisualStyleBackColor = true;
            this.rbNoCardNeeded.CheckedChanged += new System.EventHandler(this.rbViaCard_CheckedChanged);
            // 
            // rbViaCard
            // 
            this.rbViaCard.AutoSize = true;
            this.rbViaCard.Location = new System.Drawing.Point(72, 40);
            this.rbViaCard.Name = "rbViaCard";
            this.rbViaCard.Size = new System.Drawing.Size(73, 21);
            this.rbViaCard.TabIndex = 160;
            this.rbViaCard.TabStop = true;
            this.rbViaCard.Text = "Via Card";
            this.rbViaCard.UseVisualStyleBackColor = true;
            this.rbViaCard.CheckedChanged += new System.EventHandler(this.rbViaCard_CheckedChanged);
            // 
            // lbTime2
            // 
            this.lbTime2.AutoSize = true;
            this.lbTime2.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbTime2.Location = new System.Drawing.Point(69, 110);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(157, 13);
            this.lbTime2.TabIndex = 165;
            this.lbTime2.Text = "continuous no detection time(s):";
            this.lbTime2.Visible = false;
            // 
            // gbPortSetting
            // 
            this.gbPortSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbPortSetting.Controls.Add(this.cbHVAC2);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort2HVAC);
            this.gbPortSetting.Controls.Add(this.cbHVAC1);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort1HVAC);
            this.gbPortSetting.Controls.Add(this.chDoorlock2);
            this.gbPortSetting.Controls.Add(this.cbCurtain2);
            this.gbPortSetting.Controls.Add(this.chPanel2);
            this.gbPortSetting.Controls.Add(this.chDoorlock1);
            this.gbPortSetting.Controls.Add(this.cbCurtain1);
            this.gbPortSetting.Controls.Add(this.chPanel1);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort2DoorLock);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort2Curtain);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort2Panel);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort1DoorLock);
            this.gbPortSetting.Controls.Add(this.label35);
            this.gbPortSetting.Controls.Add(this.cbBrandModel2);
            this.gbPortSetting.Controls.Add(this.cbBrandModel1);
            this.gbPortSetting.Controls.Add(this.label38);
            this.gbPortSetting.Controls.Add(this.cbPort2);
            this.gbPortSetting.Controls.Add(this.label31);
            this.gbPortSetting.Controls.Add(this.cbPort1);
            this.gbPortSetting.Controls.Add(this.label34);
            this.gbPortSetting.Controls.Add(this.label33);
            this.gbPortSetting.Controls.Add(this.label32);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort1Curtain);
            this.gbPortSetting.Controls.Add(this.chkbThirdPartPort1Panel);
            this.gbPortSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPortSetting.Location = new System.Drawing.Point(0, 177);
            this.gbPortSetting.Name = "gbPortSetting";
            this.gbPortSetting.Size = new System.Drawing.Size(395, 209);
            this.gbPortSetting.TabIndex = 117;
            this.gbPortSetting.TabStop = false;
            this.gbPortSetting.Text = "Port Setting:";
            // 
            // cbHVAC2
            // 
            this.cbHVAC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHVAC2.Font = new System.Drawing.Font("Calibri", 9F);
            this.cbHVAC2.FormattingEnabled = true;
            this.cbHVAC2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbHVAC2.Location = new System.Drawing.Point(310, 178);
            this.cbHVAC2.Name = "cbHVAC2";
            this.cbHVAC2.Size = new System.Drawing.Size(79, 22);
            this.cbHVAC2.TabIndex = 192;
            // 
            // chkbThirdPartPort2HVAC
            // 
            this.chkbThirdPartPort2HVAC.AutoSize = true;
            this.chkbThirdPartPort2HVAC.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort2HVAC.Location = new System.Drawing.Point(310, 156);
            this.chkbThirdPartPort2HVAC.Name = "chkbThirdPartPort2HVAC";
            this.chkbThirdPartPort2HVAC.Size = new System.Drawing.Size(53, 18);
            this.chkbThirdPartPort2HVAC.TabIndex = 191;
            this.chkbThirdPartPort2HVAC.Text = "HVAC";
            this.chkbThirdPartPort2HVAC.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort2HVAC.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort2HVAC_CheckedChanged);
            // 
            // cbHVAC1
            // 
            this.cbHVAC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHVAC1.Font = new System.Drawing.Font("Calibri", 9F);
            this.cbHVAC1.FormattingEnabled = true;
            this.cbHVAC1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbHVAC1.Location = new System.Drawing.Point(310, 87);
            this.cbHVAC1.Name = "cbHVAC1";
            this.cbHVAC1.Size = new System.Drawing.Size(79, 22);
            this.cbHVAC1.TabIndex = 190;
            // 
            // chkbThirdPartPort1HVAC
            // 
            this.chkbThirdPartPort1HVAC.AutoSize = true;
            this.chkbThirdPartPort1HVAC.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort1HVAC.Location = new System.Drawing.Point(310, 65);
            this.chkbThirdPartPort1HVAC.Name = "chkbThirdPartPort1HVAC";
            this.chkbThirdPartPort1HVAC.Size = new System.Drawing.Size(53, 18);
            this.chkbThirdPartPort1HVAC.TabIndex = 189;
            this.chkbThirdPartPort1HVAC.Text = "HVAC";
            this.chkbThirdPartPort1HVAC.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort1HVAC.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort1HVAC_CheckedChanged);
            // 
            // chDoorlock2
            // 
            this.chDoorlock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chDoorlock2.Font = new System.Drawing.Font("Calibri", 9F);
            this.chDoorlock2.FormattingEnabled = true;
            this.chDoorlock2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.chDoorlock2.Location = new System.Drawing.Point(217, 178);
            this.chDoorlock2.Name = "chDoorlock2";
            this.chDoorlock2.Size = new System.Drawing.Size(79, 22);
            this.chDoorlock2.TabIndex = 188;
            this.chDoorlock2.SelectedIndexChanged += new System.EventHandler(this.chDoorlock2_SelectedIndexChanged);
            // 
            // cbCurtain2
            // 
            this.cbCurtain2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurtain2.Font = new System.Drawing.Font("Calibri", 9F);
            this.cbCurtain2.FormattingEnabled = true;
            this.cbCurtain2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbCurtain2.Location = new System.Drawing.Point(116, 178);
            this.cbCurtain2.Name = "cbCurtain2";
            this.cbCurtain2.Size = new System.Drawing.Size(89, 22);
            this.cbCurtain2.TabIndex = 187;
            // 
            // chPanel2
            // 
            this.chPanel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chPanel2.Font = new System.Drawing.Font("Calibri", 9F);
            this.chPanel2.FormattingEnabled = true;
            this.chPanel2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.chPanel2.Location = new System.Drawing.Point(9, 178);
            this.chPanel2.Name = "chPanel2";
            this.chPanel2.Size = new System.Drawing.Size(93, 22);
            this.chPanel2.TabIndex = 186;
            this.chPanel2.SelectedIndexChanged += new System.EventHandler(this.chPanel2_SelectedIndexChanged);
            // 
            // chDoorlock1
            // 
            this.chDoorlock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chDoorlock1.Font = new System.Drawing.Font("Calibri", 9F);
            this.chDoorlock1.FormattingEnabled = true;
            this.chDoorlock1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.chDoorlock1.Location = new System.Drawing.Point(217, 87);
            this.chDoorlock1.Name = "chDoorlock1";
            this.chDoorlock1.Size = new System.Drawing.Size(79, 22);
            this.chDoorlock1.TabIndex = 185;
            // 
            // cbCurtain1
            // 
            this.cbCurtain1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurtain1.Font = new System.Drawing.Font("Calibri", 9F);
            this.cbCurtain1.FormattingEnabled = true;
            this.cbCurtain1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbCurtain1.Location = new System.Drawing.Point(116, 87);
            this.cbCurtain1.Name = "cbCurtain1";
            this.cbCurtain1.Size = new System.Drawing.Size(89, 22);
            this.cbCurtain1.TabIndex = 184;
            // 
            // chPanel1
            // 
            this.chPanel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chPanel1.Font = new System.Drawing.Font("Calibri", 9F);
            this.chPanel1.FormattingEnabled = true;
            this.chPanel1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.chPanel1.Location = new System.Drawing.Point(9, 87);
            this.chPanel1.Name = "chPanel1";
            this.chPanel1.Size = new System.Drawing.Size(93, 22);
            this.chPanel1.TabIndex = 183;
            this.chPanel1.SelectedIndexChanged += new System.EventHandler(this.chPanel1_SelectedIndexChanged);
            // 
            // chkbThirdPartPort2DoorLock
            // 
            this.chkbThirdPartPort2DoorLock.AutoSize = true;
            this.chkbThirdPartPort2DoorLock.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort2DoorLock.Location = new System.Drawing.Point(217, 156);
            this.chkbThirdPartPort2DoorLock.Name = "chkbThirdPartPort2DoorLock";
            this.chkbThirdPartPort2DoorLock.Size = new System.Drawing.Size(74, 18);
            this.chkbThirdPartPort2DoorLock.TabIndex = 182;
            this.chkbThirdPartPort2DoorLock.Text = "Doorlock";
            this.chkbThirdPartPort2DoorLock.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort2DoorLock.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort2Curtain_CheckedChanged);
            // 
            // chkbThirdPartPort2Curtain
            // 
            this.chkbThirdPartPort2Curtain.AutoSize = true;
            this.chkbThirdPartPort2Curtain.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort2Curtain.Location = new System.Drawing.Point(116, 156);
            this.chkbThirdPartPort2Curtain.Name = "chkbThirdPartPort2Curtain";
            this.chkbThirdPartPort2Curtain.Size = new System.Drawing.Size(65, 18);
            this.chkbThirdPartPort2Curtain.TabIndex = 181;
            this.chkbThirdPartPort2Curtain.Text = "Curtain";
            this.chkbThirdPartPort2Curtain.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort2Curtain.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort2Ac_CheckedChanged);
            // 
            // chkbThirdPartPort2Panel
            // 
            this.chkbThirdPartPort2Panel.AutoSize = true;
            this.chkbThirdPartPort2Panel.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort2Panel.Location = new System.Drawing.Point(15, 156);
            this.chkbThirdPartPort2Panel.Name = "chkbThirdPartPort2Panel";
            this.chkbThirdPartPort2Panel.Size = new System.Drawing.Size(57, 18);
            this.chkbThirdPartPort2Panel.TabIndex = 180;
            this.chkbThirdPartPort2Panel.Text = "Panel";
            this.chkbThirdPartPort2Panel.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort2Panel.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort2Panel_CheckedChanged);
            // 
            // chkbThirdPartPort1DoorLock
            // 
            this.chkbThirdPartPort1DoorLock.AutoSize = true;
            this.chkbThirdPartPort1DoorLock.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort1DoorLock.Location = new System.Drawing.Point(217, 65);
            this.chkbThirdPartPort1DoorLock.Name = "chkbThirdPartPort1DoorLock";
            this.chkbThirdPartPort1DoorLock.Size = new System.Drawing.Size(74, 18);
            this.chkbThirdPartPort1DoorLock.TabIndex = 179;
            this.chkbThirdPartPort1DoorLock.Text = "Doorlock";
            this.chkbThirdPartPort1DoorLock.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort1DoorLock.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort1Curtain_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 117);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(82, 17);
            this.label35.TabIndex = 176;
            this.label35.Text = "Brand-Model";
            this.label35.Visible = false;
            // 
            // cbBrandModel2
            // 
            this.cbBrandModel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrandModel2.FormattingEnabled = true;
            this.cbBrandModel2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbBrandModel2.Location = new System.Drawing.Point(14, 177);
            this.cbBrandModel2.Name = "cbBrandModel2";
            this.cbBrandModel2.Size = new System.Drawing.Size(85, 23);
            this.cbBrandModel2.TabIndex = 169;
            this.cbBrandModel2.Visible = false;
            this.cbBrandModel2.SelectedIndexChanged += new System.EventHandler(this.cbBrandModel2_SelectedIndexChanged);
            this.cbBrandModel2.Click += new System.EventHandler(this.cbBrandModel2_Click);
            // 
            // cbBrandModel1
            // 
            this.cbBrandModel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrandModel1.FormattingEnabled = true;
            this.cbBrandModel1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbBrandModel1.Location = new System.Drawing.Point(14, 86);
            this.cbBrandModel1.Name = "cbBrandModel1";
            this.cbBrandModel1.Size = new System.Drawing.Size(85, 23);
            this.cbBrandModel1.TabIndex = 168;
            this.cbBrandModel1.Visible = false;
            this.cbBrandModel1.SelectedIndexChanged += new System.EventHandler(this.cbBrandModel1_SelectedIndexChanged);
            this.cbBrandModel1.Click += new System.EventHandler(this.cbBrandModel1_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(178, 111);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(34, 17);
            this.label38.TabIndex = 175;
            this.label38.Text = "Type";
            // 
            // cbPort2
            // 
            this.cbPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort2.FormattingEnabled = true;
            this.cbPort2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbPort2.Location = new System.Drawing.Point(153, 131);
            this.cbPort2.Name = "cbPort2";
            this.cbPort2.Size = new System.Drawing.Size(116, 23);
            this.cbPort2.TabIndex = 167;
            this.cbPort2.SelectedIndexChanged += new System.EventHandler(this.cbPort2_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(42, 42);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(46, 17);
            this.label31.TabIndex = 164;
            this.label31.Text = "Port 1:";
            // 
            // cbPort1
            // 
            this.cbPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort1.FormattingEnabled = true;
            this.cbPort1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbPort1.Location = new System.Drawing.Point(153, 39);
            this.cbPort1.Name = "cbPort1";
            this.cbPort1.Size = new System.Drawing.Size(116, 23);
            this.cbPort1.TabIndex = 166;
            this.cbPort1.SelectedIndexChanged += new System.EventHandler(this.cbPort1_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(9, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(82, 17);
            this.label34.TabIndex = 173;
            this.label34.Text = "Brand-Model";
            this.label34.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(178, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(34, 17);
            this.label33.TabIndex = 172;
            this.label33.Text = "Type";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(42, 134);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 17);
            this.label32.TabIndex = 165;
            this.label32.Text = "Port 2:";
            // 
            // chkbThirdPartPort1Curtain
            // 
            this.chkbThirdPartPort1Curtain.AutoSize = true;
            this.chkbThirdPartPort1Curtain.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort1Curtain.Location = new System.Drawing.Point(116, 65);
            this.chkbThirdPartPort1Curtain.Name = "chkbThirdPartPort1Curtain";
            this.chkbThirdPartPort1Curtain.Size = new System.Drawing.Size(65, 18);
            this.chkbThirdPartPort1Curtain.TabIndex = 178;
            this.chkbThirdPartPort1Curtain.Text = "Curtain";
            this.chkbThirdPartPort1Curtain.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort1Curtain.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort1Ac_CheckedChanged);
            // 
            // chkbThirdPartPort1Panel
            // 
            this.chkbThirdPartPort1Panel.AutoSize = true;
            this.chkbThirdPartPort1Panel.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbThirdPartPort1Panel.Location = new System.Drawing.Point(15, 65);
            this.chkbThirdPartPort1Panel.Name = "chkbThirdPartPort1Panel";
            this.chkbThirdPartPort1Panel.Size = new System.Drawing.Size(57, 18);
            this.chkbThirdPartPort1Panel.TabIndex = 177;
            this.chkbThirdPartPort1Panel.Text = "Panel";
            this.chkbThirdPartPort1Panel.UseVisualStyleBackColor = true;
            this.chkbThirdPartPort1Panel.CheckedChanged += new System.EventHandler(this.chkbThirdPartPort1Panel_CheckedChanged);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.dtWinterEnd);
            this.groupBox24.Controls.Add(this.label122);
            this.groupBox24.Controls.Add(this.label123);
            this.groupBox24.Controls.Add(this.dtWinterStart);
            this.groupBox24.Controls.Add(this.dtAutumnEnd);
            this.groupBox24.Controls.Add(this.label120);
            this.groupBox24.Controls.Add(this.label121);
            this.groupBox24.Controls.Add(this.dtAutumnStart);
            this.groupBox24.Controls.Add(this.dtSummerEnd);
            this.groupBox24.Controls.Add(this.label118);
            this.groupBox24.Controls.Add(this.label119);
            this.groupBox24.Controls.Add(this.dtSummerStart);
            this.groupBox24.Controls.Add(this.dtSpringEnd);
            this.groupBox24.Controls.Add(this.label117);
            this.groupBox24.Controls.Add(this.label68);
            this.groupBox24.Controls.Add(this.dtSpringStart);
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
            this.groupBox24.Size = new System.Drawing.Size(395, 177);
            this.groupBox24.TabIndex = 79;
            this.groupBox24.TabStop = false;
            // 
            // dtWinterEnd
            // 
            this.dtWinterEnd.CustomFormat = "MM/dd";
            this.dtWinterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWinterEnd.Location = new System.Drawing.Point(345, 307);
            this.dtWinterEnd.Name = "dtWinterEnd";
            this.dtWinterEnd.Size = new System.Drawing.Size(114, 24);
            this.dtWinterEnd.TabIndex = 130;
            this.dtWinterEnd.Visible = false;
            this.dtWinterEnd.ValueChanged += new System.EventHandler(this.dtWinterEnd_ValueChanged);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(292, 309);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(47, 17);
            this.label122.TabIndex = 129;
            this.label122.Text = "end of:";
            this.label122.Visible = false;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(9, 314);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(122, 17);
            this.label123.TabIndex = 128;
            this.label123.Text = "Winter beginning in:";
            this.label123.Visible = false;
            // 
            // dtWinterStart
            // 
            this.dtWinterStart.CustomFormat = "MM/dd";
            this.dtWinterStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWinterStart.Location = new System.Drawing.Point(163, 309);
            this.dtWinterStart.Name = "dtWinterStart";
            this.dtWinterStart.Size = new System.Drawing.Size(114, 24);
            this.dtWinterStart.TabIndex = 127;
            this.dtWinterStart.Visible = false;
            this.dtWinterStart.ValueChanged += new System.EventHandler(this.dtWinterStart_ValueChanged);
            // 
            // dtAutumnEnd
            // 
            this.dtAutumnEnd.CustomFormat = "MM/dd";
            this.dtAutumnEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAutumnEnd.Location = new System.Drawing.Point(345, 278);
            this.dtAutumnEnd.Name = "dtAutumnEnd";
            this.dtAutumnEnd.Size = new System.Drawing.Size(114, 24);
            this.dtAutumnEnd.TabIndex = 126;
            this.dtAutumnEnd.Visible = false;
            this.dtAutumnEnd.ValueChanged += new System.EventHandler(this.dtAutumnEnd_ValueChanged);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(292, 278);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(47, 17);
            this.label120.TabIndex = 125;
            this.label120.Text = "end of:";
            this.label120.Visible = false;
            
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(9, 285);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(128, 17);
            this.label121.TabIndex = 124;
            this.label121.Text = "Autumn beginning in:";
            this.label121.Visible = false;
            
            // 
            // dtAutumnStart
            // 
            this.dtAutumnStart.CustomFormat = "MM/dd";
            this.dtAutumnStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAutumnStart.Location = new System.Drawing.Point(163, 278);
            this.dtAutumnStart.Name = "dtAutumnStart";
            this.dtAutumnStart.Size = new System.Drawing.Size(114, 24);
            this.dtAutumnStart.TabIndex = 123;
            this.dtAutumnStart.Visible = false;
            this.dtAutumnStart.ValueChanged += new System.EventHandler(this.dtAutumnStart_ValueChanged);
            // 
            // dtSummerEnd
            // 
            this.dtSummerEnd.CustomFormat = "MM/dd";
            this.dtSummerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSummerEnd.Location = new System.Drawing.Point(344, 246);
            this.dtSummerEnd.Name = "dtSummerEnd";
            this.dtSummerEnd.Size = new System.Drawing.Size(114, 24);
            this.dtSummerEnd.TabIndex = 122;
            this.dtSummerEnd.Visible = false;
            this.dtSummerEnd.ValueChanged += new System.EventHandler(this.dtSummerEnd_ValueChanged);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(291, 250);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(47, 17);
            this.label118.TabIndex = 121;
            this.label118.Text = "end of:";
            this.label118.Visible = false;
            
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(9, 250);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(130, 17);
            this.label119.TabIndex = 120;
            this.label119.Text = "Summer beginning in:";
            this.label119.Visible = false;
            
            // 
            // dtSummerStart
            // 
            this.dtSummerStart.CustomFormat = "MM/dd";
            this.dtSummerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSummerStart.Location = new System.Drawing.Point(162, 246);
            this.dtSummerStart.Name = "dtSummerStart";
            this.dtSummerStart.Size = new System.Drawing.Size(114, 24);
            this.dtSummerStart.TabIndex = 119;
            this.dtSummerStart.Visible = false;
            this.dtSummerStart.ValueChanged += new System.EventHandler(this.dtSummerStart_ValueChanged);
            // 
            // dtSpringEnd
            // 
            this.dtSpringEnd.CustomFormat = "MM/dd";
            this.dtSpringEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSpringEnd.Location = new System.Drawing.Point(345, 216);
            this.dtSpringEnd.Name = "dtSpringEnd";
            this.dtSpringEnd.Size = new System.Drawing.Size(114, 24);
            this.dtSpringEnd.TabIndex = 118;
            this.dtSpringEnd.Visible = false;
            this.dtSpringEnd.ValueChanged += new System.EventHandler(this.dtSpringEnd_ValueChanged);
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(292, 220);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(47, 17);
            this.label117.TabIndex = 117;
            this.label117.Text = "end of:";
            this.label117.Visible = false;
            
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(9, 220);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(118, 17);
            this.label68.TabIndex = 116;
            this.label68.Text = "Spring beginning in:";
            this.label68.Visible = false;
            // 
            // dtSpringStart
            // 
            this.dtSpringStart.CustomFormat = "MM/dd";
            this.dtSpringStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSpringStart.Location = new System.Drawing.Point(163, 216);
            this.dtSpringStart.Name = "dtSpringStart";
            this.dtSpringStart.Size = new System.Drawing.Size(114, 24);
            this.dtSpringStart.TabIndex = 0;
            this.dtSpringStart.Visible = false;
            this.dtSpringStart.ValueChanged += new System.EventHandler(this.dtSpringStart_ValueChanged);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Calibri", 10F);
            this.button4.Image = global::ZalteRo.Properties.Resources.Save;
            this.button4.Location = new System.Drawing.Point(251, 133);
            this.button4.Margin = new System.Windows.Forms.Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 27);
            this.button4.TabIndex = 114;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Calibri", 10F);
            this.button6.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.button6.Location = new System.Drawing.Point(138, 133);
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
            this.numPicker.Location = new System.Drawing.Point(67, 16);
            this.numPicker.Name = "numPicker";
            this.numPicker.Size = new System.Drawing.Size(249, 24);
            this.numPicker.TabIndex = 13;
            this.numPicker.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lbTimeHint
            // 
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Location = new System.Drawing.Point(307, 59);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new System.Drawing.Size(70, 17);
            this.lbTimeHint.TabIndex = 12;
            this.lbTimeHint.Text = "(hh:mm:ss)";
            // 
            // lbLogicWeek
            // 
            this.lbLogicWeek.AutoSize = true;
            this.lbLogicWeek.ForeColor = System.Drawing.Color.Blue;
            this.lbLogicWeek.Location = new System.Drawing.Point(334, 20);
            this.lbLogicWeek.Name = "lbLogicWeek";
            this.lbLogicWeek.Size = new System.Drawing.Size(15, 17);
            this.lbLogicWeek.TabIndex = 11;
            this.lbLogicWeek.Text = "0";
            // 
            // numLogicTime3
            // 
            this.numLogicTime3.Location = new System.Drawing.Point(241, 55);
            this.numLogicTime3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numLogicTime3.Name = "numLogicTime3";
            this.numLogicTime3.Size = new System.Drawing.Size(60, 24);
            this.numLogicTime3.TabIndex = 10;
            this.numLogicTime3.ValueChanged += new System.EventHandler(this.numLogicTime1_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(220, 59);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 17);
            this.label13.TabIndex = 9;
            this.label13.Text = ":";
            // 
            // numLogicTime2
            // 
            this.numLogicTime2.Location = new System.Drawing.Point(153, 55);
            this.numLogicTime2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numLogicTime2.Name = "numLogicTime2";
            this.numLogicTime2.Size = new System.Drawing.Size(60, 24);
            this.numLogicTime2.TabIndex = 8;
            this.numLogicTime2.ValueChanged += new System.EventHandler(this.numLogicTime1_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(133, 59);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 17);
            this.label14.TabIndex = 7;
            this.label14.Text = ":";
            // 
            // numLogicTime1
            // 
            this.numLogicTime1.Location = new System.Drawing.Point(67, 55);
            this.numLogicTime1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numLogicTime1.Name = "numLogicTime1";
            this.numLogicTime1.Size = new System.Drawing.Size(60, 24);
            this.numLogicTime1.TabIndex = 6;
            this.numLogicTime1.ValueChanged += new System.EventHandler(this.numLogicTime1_ValueChanged);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(27, 133);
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
            this.chbTime.Location = new System.Drawing.Point(9, 96);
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
            this.lbTime.Location = new System.Drawing.Point(9, 59);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 1;
            this.lbTime.Text = "Time:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "Date:";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Transparent;
            this.panel10.Controls.Add(this.pnlNet);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(276, 619);
            this.panel10.TabIndex = 77;
            // 
            // pnlNet
            // 
            this.pnlNet.Controls.Add(this.pnlNet1);
            this.pnlNet.Controls.Add(this.gbMin);
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNet.Location = new System.Drawing.Point(0, 0);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new System.Drawing.Size(276, 619);
            this.pnlNet.TabIndex = 6;
            // 
            // pnlNet1
            // 
            this.pnlNet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNet1.Location = new System.Drawing.Point(0, 0);
            this.pnlNet1.Name = "pnlNet1";
            this.pnlNet1.Size = new System.Drawing.Size(276, 414);
            this.pnlNet1.TabIndex = 116;
            // 
            // gbMin
            // 
            this.gbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbMin.Controls.Add(this.btnModify);
            this.gbMin.Controls.Add(this.tbStartAddress);
            this.gbMin.Controls.Add(this.label30);
            this.gbMin.Controls.Add(this.btnRead);
            this.gbMin.Controls.Add(this.lbChnHint);
            this.gbMin.Dock = DockStyle.Bottom;
            this.gbMin.Location = new System.Drawing.Point(0, 414);
            this.gbMin.Name = "gbMin";
            this.gbMin.Size = new System.Drawing.Size(276, 205);
            this.gbMin.TabIndex = 115;
            this.gbMin.TabStop = false;
            this.gbMin.Text = "Channel extra setting";
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(142, 83);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(110, 25);
            this.btnModify.TabIndex = 70;
            this.btnModify.Text = "Modify Hmix";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // tbStartAddress
            // 
            this.tbStartAddress.Location = new System.Drawing.Point(142, 39);
            this.tbStartAddress.Name = "tbStartAddress";
            this.tbStartAddress.Size = new System.Drawing.Size(94, 24);
            this.tbStartAddress.TabIndex = 69;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(30, 42);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 17);
            this.label30.TabIndex = 68;
            this.label30.Text = "Start Chn.:";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(21, 83);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(110, 25);
            this.btnRead.TabIndex = 67;
            this.btnRead.Text = "Read Hmix";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lbChnHint
            // 
            this.lbChnHint.Dock = DockStyle.Bottom;
            this.lbChnHint.ForeColor = System.Drawing.Color.Blue;
            this.lbChnHint.Location = new System.Drawing.Point(3, 111);
            this.lbChnHint.Name = "lbChnHint";
            this.lbChnHint.Size = new System.Drawing.Size(270, 91);
            this.lbChnHint.TabIndex = 66;
            this.lbChnHint.Text = "Hint: Normally Hotel host only has 22 channels(some has no channels), if you need more than that, please add extra hmix module.";
            this.lbChnHint.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabBasicDevice
            // 
            tabBasicDevice.Controls.Add(PBasicDevice3);
            tabBasicDevice.Controls.Add(groupBox3);
            tabBasicDevice.Controls.Add(groupBox2);
            tabBasicDevice.Controls.Add(PBasicDevice2);
            tabBasicDevice.Controls.Add(PBasicDevice1);
            tabBasicDevice.Location = new System.Drawing.Point(4, 24);
            tabBasicDevice.Name = "tabBasicDevice";
            tabBasicDevice.Size = new System.Drawing.Size(1215, 625);
            tabBasicDevice.TabIndex = 10;
            tabBasicDevice.Text = "Basic Device";
            tabBasicDevice.UseVisualStyleBackColor = true;
            // 
            // PBasicDevice3
            // 
            PBasicDevice3.AutoScroll = true;
            PBasicDevice3.Dock = System.Windows.Forms.DockStyle.Fill;
            PBasicDevice3.Location = new System.Drawing.Point(226, 0);
            PBasicDevice3.Name = "PBasicDevice3";
            PBasicDevice3.Size = new System.Drawing.Size(830, 625);
            PBasicDevice3.TabIndex = 1;
            PBasicDevice3.Scroll += new ScrollEventHandler(this.PBasicDevice3_Scroll);
            PBasicDevice3.SizeChanged += new EventHandler(this.PBasicDevice3_SizeChanged);
            // 
            // groupBox3
            // 
            groupBox3.BackgroundImageLayout = ImageLayout.Zoom;
            groupBox3.Controls.Add(btnMoveRight);
            groupBox3.Controls.Add(btnMoveLeft);
            groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            groupBox3.Location = new System.Drawing.Point(1056, 0);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(68, 625);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            groupBox3.Visible = false;
            // 
            // btnMoveRight
            // 
            btnMoveRight.Location = new System.Drawing.Point(9, 257);
            btnMoveRight.Name = "btnMoveRight";
            btnMoveRight.Size = new System.Drawing.Size(53, 28);
            btnMoveRight.TabIndex = 1;
            btnMoveRight.Text = "-->>>";
            btnMoveRight.UseVisualStyleBackColor = true;
            // 
            // btnMoveLeft
            // 
            btnMoveLeft.Location = new System.Drawing.Point(9, 223);
            btnMoveLeft.Name = "btnMoveLeft";
            btnMoveLeft.Size = new System.Drawing.Size(53, 28);
            btnMoveLeft.TabIndex = 0;
            btnMoveLeft.Text = "<<<--";
            btnMoveLeft.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.BackgroundImageLayout = ImageLayout.Zoom;
            groupBox2.Controls.Add(dgvZoneChn1);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            groupBox2.Location = new System.Drawing.Point(1124, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(91, 625);
            groupBox2.TabIndex = 6;
            groupBox2.TabStop = false;
            groupBox2.Text = "Channel information";
            groupBox2.Visible = false;
            // 
            // dgvZoneChn1
            // 
            dgvZoneChn1.AllowDrop = true;
            dgvZoneChn1.AllowUserToAddRows = false;
            dgvZoneChn1.AllowUserToDeleteRows = false;
            dgvZoneChn1.AllowUserToOrderColumns = true;
            dgvZoneChn1.AllowUserToResizeRows = false;
            dgvZoneChn1.BackgroundColor = System.Drawing.Color.White;
            dgvZoneChn1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            dgvZoneChn1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            dgvZoneChn1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvZoneChn1.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewCheckBoxColumn1 });
            dgvZoneChn1.Dock = DockStyle.Fill;
            dgvZoneChn1.EnableHeadersVisualStyles = false;
            dgvZoneChn1.Location = new System.Drawing.Point(3, 20);
            dgvZoneChn1.Name = "dgvZoneChn1";
            dgvZoneChn1.RowHeadersVisible = false;
            dgvZoneChn1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvZoneChn1.Size = new System.Drawing.Size(85, 602);
            dgvZoneChn1.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "Chn No.";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.HeaderText = "Name";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            dataGridViewCheckBoxColumn1.HeaderText = "Test";
            dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            dataGridViewCheckBoxColumn1.Visible = false;
            dataGridViewCheckBoxColumn1.Width = 80;
            // 
            // PBasicDevice2
            // 
            PBasicDevice2.Dock = System.Windows.Forms.DockStyle.Left;
            PBasicDevice2.Location = new System.Drawing.Point(150, 0);
            PBasicDevice2.Name = "PBasicDevice2";
            PBasicDevice2.Size = new System.Drawing.Size(76, 625);
            PBasicDevice2.TabIndex = 1;
            // 
            // PBasicDevice1
            // 
            PBasicDevice1.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            PBasicDevice1.Controls.Add(pnlRight);
            PBasicDevice1.Dock = System.Windows.Forms.DockStyle.Left;
            PBasicDevice1.Location = new System.Drawing.Point(0, 0);
            PBasicDevice1.Name = "PBasicDevice1";
            PBasicDevice1.Size = new System.Drawing.Size(150, 625);
            PBasicDevice1.TabIndex = 0;
            // 
            // pnlRight
            // 
            pnlRight.BackColor = System.Drawing.Color.Black;
            pnlRight.Location = new System.Drawing.Point(148, 0);
            
            pnlRight.Dock = DockStyle.Right;
            pnlRight.Name = "pnlRight";
            pnlRight.Size = new System.Drawing.Size(2, 625);
            pnlRight.TabIndex = 8;
            //
            // tabDoorbell
            // 
            this.tabDoorbell.BackColor = System.Drawing.Color.White;
            this.tabDoorbell.Controls.Add(this.groupBox25);
            this.tabDoorbell.Controls.Add(this.grpLed);
            this.tabDoorbell.Controls.Add(this.panel9);
            this.tabDoorbell.Location = new System.Drawing.Point(4, 24);
            this.tabDoorbell.Name = "tabDoorbell";
            this.tabDoorbell.Padding = new System.Windows.Forms.Padding(3);
            this.tabDoorbell.Size = new System.Drawing.Size(1215, 625);
            this.tabDoorbell.TabIndex = 19;
            this.tabDoorbell.Text = "Doorbell LED";
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.gbBell);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact10);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact9);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact8);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact7);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact6);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact5);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact4);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact3);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact2);
            this.groupBox25.Controls.Add(this.lbdb10);
        }
    }
}
