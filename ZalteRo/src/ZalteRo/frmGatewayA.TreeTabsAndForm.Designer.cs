namespace ZalteRo
{
    partial class frmGatewayA
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGatewayA));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Devices");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Scenes");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Logics");
            this.btnAddDevices.Size = new System.Drawing.Size(62, 30);
            this.btnAddDevices.TabIndex = 35;
            this.btnAddDevices.Text = "Add ";
            this.btnAddDevices.UseVisualStyleBackColor = false;
            this.btnAddDevices.Click += new System.EventHandler(this.btnAddDevices_Click);
            // 
            // lbBigType
            // 
            this.lbBigType.AutoSize = true;
            this.lbBigType.BackColor = System.Drawing.Color.White;
            this.lbBigType.Location = new System.Drawing.Point(5, 11);
            this.lbBigType.Name = "lbBigType";
            this.lbBigType.Size = new System.Drawing.Size(78, 17);
            this.lbBigType.TabIndex = 38;
            this.lbBigType.Text = "功能类别：";
            // 
            // cbFunction
            // 
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Items.AddRange(new object[] {
            "无效",
            "开关",
            "照明",
            "遮阳",
            "空调",
            "新风",
            "风扇",
            "影音",
            "能源",
            "环境",
            "通用开关",
            "其它"});
            this.cbFunction.Location = new System.Drawing.Point(90, 8);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(154, 23);
            this.cbFunction.TabIndex = 40;
            this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
            // 
            // cbdataType
            // 
            this.cbdataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbdataType.FormattingEnabled = true;
            this.cbdataType.Items.AddRange(new object[] {
            "1bit",
            "2bit",
            "1byte",
            "2byte"});
            this.cbdataType.Location = new System.Drawing.Point(248, 83);
            this.cbdataType.Name = "cbdataType";
            this.cbdataType.Size = new System.Drawing.Size(58, 23);
            this.cbdataType.TabIndex = 41;
            // 
            // chbHeartBeat
            // 
            this.chbHeartBeat.AutoSize = true;
            this.chbHeartBeat.Location = new System.Drawing.Point(8, 46);
            this.chbHeartBeat.Name = "chbHeartBeat";
            this.chbHeartBeat.Size = new System.Drawing.Size(97, 21);
            this.chbHeartBeat.TabIndex = 65;
            this.chbHeartBeat.Text = "心跳地址：";
            this.chbHeartBeat.UseVisualStyleBackColor = true;
            // 
            // btnEIB
            // 
            this.btnEIB.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnEIB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEIB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEIB.Location = new System.Drawing.Point(27, 772);
            this.btnEIB.Margin = new System.Windows.Forms.Padding(2);
            this.btnEIB.Name = "btnEIB";
            this.btnEIB.Size = new System.Drawing.Size(332, 34);
            this.btnEIB.TabIndex = 8;
            this.btnEIB.Text = "Import knx project";
            this.btnEIB.UseVisualStyleBackColor = false;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnExportExcel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportExcel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportExcel.Location = new System.Drawing.Point(215, 810);
            this.btnExportExcel.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(144, 34);
            this.btnExportExcel.TabIndex = 7;
            this.btnExportExcel.Text = "Export to excel";
            this.btnExportExcel.UseVisualStyleBackColor = false;
            // 
            // btnExportJSON
            // 
            this.btnExportJSON.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnExportJSON.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportJSON.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportJSON.Location = new System.Drawing.Point(27, 810);
            this.btnExportJSON.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportJSON.Name = "btnExportJSON";
            this.btnExportJSON.Size = new System.Drawing.Size(81, 34);
            this.btnExportJSON.TabIndex = 6;
            this.btnExportJSON.Text = "Export JSON";
            this.btnExportJSON.UseVisualStyleBackColor = false;
            // 
            // btnStatistical
            // 
            this.btnStatistical.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnStatistical.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStatistical.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStatistical.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnStatistical.Location = new System.Drawing.Point(0, 0);
            this.btnStatistical.Margin = new System.Windows.Forms.Padding(2);
            this.btnStatistical.Name = "btnStatistical";
            this.btnStatistical.Size = new System.Drawing.Size(292, 34);
            this.btnStatistical.TabIndex = 3;
            this.btnStatistical.Text = "Group Address List";
            this.btnStatistical.UseVisualStyleBackColor = false;
            // 
            // tabGWDevices
            // 
            this.tabGWDevices.Controls.Add(this.tvGWDevices);
            this.tabGWDevices.Controls.Add(this.pnlOutputInfo3);
            this.tabGWDevices.Location = new System.Drawing.Point(4, 24);
            this.tabGWDevices.Name = "tabGWDevices";
            this.tabGWDevices.Padding = new System.Windows.Forms.Padding(3);
            this.tabGWDevices.Size = new System.Drawing.Size(298, 812);
            this.tabGWDevices.TabIndex = 3;
            this.tabGWDevices.Text = "GW Devices";
            this.tabGWDevices.UseVisualStyleBackColor = true;
            // 
            // tvGWDevices
            // 
            this.tvGWDevices.CheckBoxes = true;
            this.tvGWDevices.ContextMenuStrip = this.cmsAdd;
            this.tvGWDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGWDevices.Location = new System.Drawing.Point(3, 3);
            this.tvGWDevices.Name = "tvGWDevices";
            treeNode1.Name = "tnGWDevices";
            treeNode1.Text = "Devices";
            this.tvGWDevices.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGWDevices.Size = new System.Drawing.Size(292, 604);
            this.tvGWDevices.TabIndex = 1;
            this.tvGWDevices.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvGWDevices_AfterCheck);
            // 
            // pnlOutputInfo3
            // 
            this.pnlOutputInfo3.Controls.Add(this.lbSidName);
            this.pnlOutputInfo3.Controls.Add(this.chkbBypass);
            this.pnlOutputInfo3.Controls.Add(this.lbSceneTargetDelayTimes);
            this.pnlOutputInfo3.Controls.Add(this.tbSceneDelay);
            this.pnlOutputInfo3.Controls.Add(this.lbSceneTargetDelayTime);
            this.pnlOutputInfo3.Controls.Add(this.btnSceneTargetSure);
            this.pnlOutputInfo3.Controls.Add(this.cbComparisonOperator);
            this.pnlOutputInfo3.Controls.Add(this.cbLogicInputDataType);
            this.pnlOutputInfo3.Controls.Add(this.btnAddNewOutput);
            this.pnlOutputInfo3.Controls.Add(this.button1);
            this.pnlOutputInfo3.Controls.Add(this.cbLogicInputType);
            this.pnlOutputInfo3.Controls.Add(this.cbLogicInputValue);
            this.pnlOutputInfo3.Controls.Add(this.lbLogicInputSid);
            this.pnlOutputInfo3.Controls.Add(this.btnAddnewInput);
            this.pnlOutputInfo3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOutputInfo3.Location = new System.Drawing.Point(3, 607);
            this.pnlOutputInfo3.Name = "pnlOutputInfo3";
            this.pnlOutputInfo3.Size = new System.Drawing.Size(292, 202);
            this.pnlOutputInfo3.TabIndex = 0;
            // 
            // lbSidName
            // 
            this.lbSidName.AutoSize = true;
            this.lbSidName.Location = new System.Drawing.Point(17, 3);
            this.lbSidName.Name = "lbSidName";
            this.lbSidName.Size = new System.Drawing.Size(58, 17);
            this.lbSidName.TabIndex = 19;
            this.lbSidName.Text = "SidName";
            // 
            // chkbBypass
            // 
            this.chkbBypass.AutoSize = true;
            this.chkbBypass.Location = new System.Drawing.Point(43, 87);
            this.chkbBypass.Name = "chkbBypass";
            this.chkbBypass.Size = new System.Drawing.Size(176, 21);
            this.chkbBypass.TabIndex = 18;
            this.chkbBypass.Text = "ByPass(only used for input)";
            this.chkbBypass.UseVisualStyleBackColor = true;
            // 
            // lbSceneTargetDelayTimes
            // 
            this.lbSceneTargetDelayTimes.AutoSize = true;
            this.lbSceneTargetDelayTimes.Location = new System.Drawing.Point(260, 121);
            this.lbSceneTargetDelayTimes.Name = "lbSceneTargetDelayTimes";
            this.lbSceneTargetDelayTimes.Size = new System.Drawing.Size(22, 17);
            this.lbSceneTargetDelayTimes.TabIndex = 17;
            this.lbSceneTargetDelayTimes.Text = "(S)";
            // 
            // tbSceneDelay
            // 
            this.tbSceneDelay.Location = new System.Drawing.Point(157, 118);
            this.tbSceneDelay.Name = "tbSceneDelay";
            this.tbSceneDelay.Size = new System.Drawing.Size(99, 24);
            this.tbSceneDelay.TabIndex = 16;
            this.tbSceneDelay.Text = "0";
            this.tbSceneDelay.Leave += new System.EventHandler(this.tbSceneDelay_Leave);
            // 
            // lbSceneTargetDelayTime
            // 
            this.lbSceneTargetDelayTime.AutoSize = true;
            this.lbSceneTargetDelayTime.Location = new System.Drawing.Point(59, 121);
            this.lbSceneTargetDelayTime.Name = "lbSceneTargetDelayTime";
            this.lbSceneTargetDelayTime.Size = new System.Drawing.Size(92, 17);
            this.lbSceneTargetDelayTime.TabIndex = 15;
            this.lbSceneTargetDelayTime.Text = "Delay(0-3600s)";
            // 
            // btnSceneTargetSure
            // 
            this.btnSceneTargetSure.Location = new System.Drawing.Point(43, 151);
            this.btnSceneTargetSure.Name = "btnSceneTargetSure";
            this.btnSceneTargetSure.Size = new System.Drawing.Size(213, 31);
            this.btnSceneTargetSure.TabIndex = 14;
            this.btnSceneTargetSure.Text = "Sure";
            this.btnSceneTargetSure.UseVisualStyleBackColor = true;
            this.btnSceneTargetSure.Click += new System.EventHandler(this.btnSceneTargetSure_Click);
            // 
            // cbComparisonOperator
            // 
            this.cbComparisonOperator.FormattingEnabled = true;
            this.cbComparisonOperator.Items.AddRange(new object[] {
            ">",
            ">=",
            "=",
            "<",
            "<="});
            this.cbComparisonOperator.Location = new System.Drawing.Point(157, 52);
            this.cbComparisonOperator.Name = "cbComparisonOperator";
            this.cbComparisonOperator.Size = new System.Drawing.Size(99, 23);
            this.cbComparisonOperator.TabIndex = 13;
            // 
            // btnAddNewOutput
            // 
            this.btnAddNewOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddNewOutput.Location = new System.Drawing.Point(43, 151);
            this.btnAddNewOutput.Name = "btnAddNewOutput";
            this.btnAddNewOutput.Size = new System.Drawing.Size(213, 31);
            this.btnAddNewOutput.TabIndex = 3;
            this.btnAddNewOutput.Text = "Add new output";
            this.btnAddNewOutput.UseVisualStyleBackColor = false;
            this.btnAddNewOutput.Click += new System.EventHandler(this.btnAddNewOutput_Click);
            // 
            // btnAddnewInput
            // 
            this.btnAddnewInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddnewInput.Location = new System.Drawing.Point(43, 114);
            this.btnAddnewInput.Name = "btnAddnewInput";
            this.btnAddnewInput.Size = new System.Drawing.Size(213, 31);
            this.btnAddnewInput.TabIndex = 2;
            this.btnAddnewInput.Text = "Add new input";
            this.btnAddnewInput.UseVisualStyleBackColor = false;
            this.btnAddnewInput.Click += new System.EventHandler(this.btnAddnewInput_Click);
            // 
            // tabGWScenes
            // 
            this.tabGWScenes.Controls.Add(this.tvGWScenes);
            this.tabGWScenes.Controls.Add(this.panel28);
            this.tabGWScenes.Location = new System.Drawing.Point(4, 24);
            this.tabGWScenes.Name = "tabGWScenes";
            this.tabGWScenes.Padding = new System.Windows.Forms.Padding(3);
            this.tabGWScenes.Size = new System.Drawing.Size(298, 812);
            this.tabGWScenes.TabIndex = 4;
            this.tabGWScenes.Text = "GW Scenes";
            this.tabGWScenes.UseVisualStyleBackColor = true;
            // 
            // tvGWScenes
            // 
            this.tvGWScenes.CheckBoxes = true;
            this.tvGWScenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGWScenes.Location = new System.Drawing.Point(3, 3);
            this.tvGWScenes.Name = "tvGWScenes";
            treeNode2.Name = "tnGWScenes";
            treeNode2.Text = "Scenes";
            this.tvGWScenes.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.tvGWScenes.Size = new System.Drawing.Size(292, 677);
            this.tvGWScenes.TabIndex = 2;
            this.tvGWScenes.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvGWScenes_AfterCheck);
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.label22);
            this.panel28.Controls.Add(this.comboBox2);
            this.panel28.Controls.Add(this.button13);
            this.panel28.Controls.Add(this.comboBox3);
            this.panel28.Controls.Add(this.comboBox4);
            this.panel28.Controls.Add(this.label25);
            this.panel28.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel28.Location = new System.Drawing.Point(3, 680);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(292, 129);
            this.panel28.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(17, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(58, 17);
            this.label22.TabIndex = 19;
            this.label22.Text = "SidName";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "boolean",
            "string",
            "integer",
            "number"});
            this.comboBox2.Location = new System.Drawing.Point(43, 52);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(99, 23);
            this.comboBox2.TabIndex = 12;
            this.comboBox2.Visible = false;
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.button13.Location = new System.Drawing.Point(43, 85);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(213, 31);
            this.button13.TabIndex = 3;
            this.button13.Text = "Add new output";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(43, 22);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(99, 23);
            this.comboBox3.TabIndex = 1;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(157, 22);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(99, 23);
            this.comboBox4.TabIndex = 2;
            this.comboBox4.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(40, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 17);
            this.label25.TabIndex = 0;
            this.label25.Text = "Sid";
            this.label25.Visible = false;
            // 
            // tabGWLogics
            // 
            this.tabGWLogics.Controls.Add(this.tvGWLogics);
            this.tabGWLogics.Controls.Add(this.panel29);
            this.tabGWLogics.Location = new System.Drawing.Point(4, 24);
            this.tabGWLogics.Name = "tabGWLogics";
            this.tabGWLogics.Padding = new System.Windows.Forms.Padding(3);
            this.tabGWLogics.Size = new System.Drawing.Size(298, 812);
            this.tabGWLogics.TabIndex = 5;
            this.tabGWLogics.Text = "GW Logics";
            this.tabGWLogics.UseVisualStyleBackColor = true;
            // 
            // tvGWLogics
            // 
            this.tvGWLogics.CheckBoxes = true;
            this.tvGWLogics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGWLogics.Location = new System.Drawing.Point(3, 3);
            this.tvGWLogics.Name = "tvGWLogics";
            treeNode3.Name = "tnGWLogics";
            treeNode3.Text = "Logics";
            this.tvGWLogics.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.tvGWLogics.Size = new System.Drawing.Size(292, 677);
            this.tvGWLogics.TabIndex = 2;
            this.tvGWLogics.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvGWLogics_AfterCheck);
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.label23);
            this.panel29.Controls.Add(this.comboBox1);
            this.panel29.Controls.Add(this.button11);
            this.panel29.Controls.Add(this.comboBox5);
            this.panel29.Controls.Add(this.comboBox6);
            this.panel29.Controls.Add(this.label24);
            this.panel29.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel29.Location = new System.Drawing.Point(3, 680);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(292, 129);
            this.panel29.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(17, 3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 17);
            this.label23.TabIndex = 19;
            this.label23.Text = "SidName";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "boolean",
            "string",
            "integer",
            "number"});
            this.comboBox1.Location = new System.Drawing.Point(43, 52);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(99, 23);
            this.comboBox1.TabIndex = 12;
            this.comboBox1.Visible = false;
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.button11.Location = new System.Drawing.Point(43, 81);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(213, 31);
            this.button11.TabIndex = 2;
            this.button11.Text = "Add new input";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(43, 22);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(99, 23);
            this.comboBox5.TabIndex = 1;
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(157, 22);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(99, 23);
            this.comboBox6.TabIndex = 2;
            this.comboBox6.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(40, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(24, 17);
            this.label24.TabIndex = 0;
            this.label24.Text = "Sid";
            this.label24.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // btnRef4
            // 
            this.btnRef4.Image = ((System.Drawing.Image)(resources.GetObject("btnRef4.Image")));
            this.btnRef4.Location = new System.Drawing.Point(432, 4);
            this.btnRef4.Name = "btnRef4";
            this.btnRef4.Size = new System.Drawing.Size(140, 25);
            this.btnRef4.TabIndex = 26;
            this.btnRef4.Tag = "0";
            this.btnRef4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef4.UseVisualStyleBackColor = true;
            this.btnRef4.Click += new System.EventHandler(this.btnRef4_Click);
            // 
            // btnSave4
            // 
            this.btnSave4.Image = ((System.Drawing.Image)(resources.GetObject("btnSave4.Image")));
            this.btnSave4.Location = new System.Drawing.Point(592, 4);
            this.btnSave4.Name = "btnSave4";
            this.btnSave4.Size = new System.Drawing.Size(140, 25);
            this.btnSave4.TabIndex = 24;
            this.btnSave4.Tag = "1";
            this.btnSave4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave4.UseVisualStyleBackColor = true;
            this.btnSave4.Click += new System.EventHandler(this.btnSaveAndClose4_Click);
            // 
            // button12
            // 
            this.button12.Image = ((System.Drawing.Image)(resources.GetObject("button12.Image")));
            this.button12.Location = new System.Drawing.Point(432, 4);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(140, 25);
            this.button12.TabIndex = 26;
            this.button12.Tag = "0";
            this.button12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.btnRef4_Click);
            // 
            // button14
            // 
            this.button14.Image = ((System.Drawing.Image)(resources.GetObject("button14.Image")));
            this.button14.Location = new System.Drawing.Point(592, 4);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(140, 25);
            this.button14.TabIndex = 24;
            this.button14.Tag = "1";
            this.button14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.btnSaveAndClose4_Click);
            // 
            // frmGatewayA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1505, 840);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabGW);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmGatewayA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmGatewayA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGatewayA_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGatewayA_FormClosed);
            this.Load += new System.EventHandler(this.frmGatewayA_Load);
            this.Shown += new System.EventHandler(this.frmGatewayA_Shown);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.frmGatewayA_MouseDoubleClick);
            this.tbBasic.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevices)).EndInit();
            this.cmsDevices.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnDevice.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabArea.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.tabDevices.ResumeLayout(false);
            this.cmsImportDevices.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.cmsAdd.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbWifiSetting.ResumeLayout(false);
            this.gbWifiSetting.PerformLayout();
            this.PnlLocation.ResumeLayout(false);
            this.PnlLocation.PerformLayout();
            this.gbAi.ResumeLayout(false);
            this.gbAi.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.gbMac.ResumeLayout(false);
            this.gbMac.PerformLayout();
            this.PnlTime.ResumeLayout(false);
            this.PnlTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.grpSetup.ResumeLayout(false);
            this.grpSetup.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img)).EndInit();
            this.pnlNet.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.pnlDNS.ResumeLayout(false);
            this.pnlDNS.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tabScenes.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSceneTargets)).EndInit();
            this.cmsDeleteSceneTarget.ResumeLayout(false);
            this.pnlSceneLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).EndInit();
            this.cmsScene.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabLogic.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            this.grpOutput.ResumeLayout(false);
            this.pnlOutInfo2.ResumeLayout(false);
            this.pnlOutpuInfo4.ResumeLayout(false);
            this.pnlOutpuInfo4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogicOutput)).EndInit();
            this.cmsLogics.ResumeLayout(false);
            this.pnlInput3.ResumeLayout(false);
            this.pnlInput3.PerformLayout();
            this.gbCycle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCycle)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnNotify.ResumeLayout(false);
            this.pnNotify.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.grpInput.ResumeLayout(false);
            this.pnlInput2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogicInput)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.plYearMonthDay.ResumeLayout(false);
            this.plTimeHourMinuteSecond.ResumeLayout(false);
            this.plTimeHourMinuteSecond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSun2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSun1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour1)).EndInit();
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.pnlLogicLeft.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).EndInit();
            this.cmsLogic.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.tabSecurity.ResumeLayout(false);
            this.PSecurity2.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.plsilentoutput.ResumeLayout(false);
            this.tabSecurityOutputPage.ResumeLayout(false);
            this.tabSecurityStart_output.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStartOutput)).EndInit();
            this.cmsDeleteOutput.ResumeLayout(false);
            this.plsilentintput.ResumeLayout(false);
            this.tabSecurityInputPage.ResumeLayout(false);
            this.tabSecurityInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInput)).EndInit();
            this.cmsDeleteInput.ResumeLayout(false);
            this.PSecurity1.ResumeLayout(false);
            this.plAreaList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityList)).EndInit();
            this.cmsSecurity.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.P1Title.ResumeLayout(false);
            this.P1Title.PerformLayout();
            this.tabDriver.ResumeLayout(false);
            this.gbDriverManager.ResumeLayout(false);
            this.PDriversManager2.ResumeLayout(false);
            this.PDriversManager2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).EndInit();
            this.cmsDgvDrivers.ResumeLayout(false);
            this.plButton.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlave)).EndInit();
            this.cmsTest.ResumeLayout(false);
            this.tabGW.ResumeLayout(false);
            this.tabBus.ResumeLayout(false);
            this.pnOnline.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.tabKnx.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnKnx.ResumeLayout(false);
            this.pnKnx.PerformLayout();
            this.pnMeter.ResumeLayout(false);
            this.pnMeter.PerformLayout();
            this.pnLight.ResumeLayout(false);
            this.pnLight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMult)).EndInit();
            this.tabGWDevices.ResumeLayout(false);
            this.pnlOutputInfo3.ResumeLayout(false);
            this.pnlOutputInfo3.PerformLayout();
            this.tabGWScenes.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.tabGWLogics.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
