using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmSecurity
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSecurity));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.rdoBeepModeOne.Size = new System.Drawing.Size(83, 21);
      this.rdoBeepModeOne.TabIndex = 16;
      this.rdoBeepModeOne.TabStop = true;
      this.rdoBeepModeOne.Tag = "1";
      this.rdoBeepModeOne.Text = "Mode one";
      this.rdoBeepModeOne.UseVisualStyleBackColor = true;
      this.rdoBeepModeOne.CheckedChanged += new System.EventHandler(this.rdoBeepModeDefault_CheckedChanged);
      // 
      // rdoBeepModeDefault
      // 
      this.rdoBeepModeDefault.AutoSize = true;
      this.rdoBeepModeDefault.Location = new System.Drawing.Point(19, 72);
      this.rdoBeepModeDefault.Name = "rdoBeepModeDefault";
      this.rdoBeepModeDefault.Size = new System.Drawing.Size(68, 21);
      this.rdoBeepModeDefault.TabIndex = 15;
      this.rdoBeepModeDefault.TabStop = true;
      this.rdoBeepModeDefault.Tag = "0";
      this.rdoBeepModeDefault.Text = "Default";
      this.rdoBeepModeDefault.UseVisualStyleBackColor = true;
      this.rdoBeepModeDefault.CheckedChanged += new System.EventHandler(this.rdoBeepModeDefault_CheckedChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.ForeColor = System.Drawing.Color.Red;
      this.label11.Location = new System.Drawing.Point(8, 16);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(696, 34);
      this.label11.TabIndex = 14;
      this.label11.Text = resources.GetString("label11.Text");
      // 
      // dgvBasicSettingType
      // 
      this.dgvBasicSettingType.AllowUserToAddRows = false;
      this.dgvBasicSettingType.AllowUserToDeleteRows = false;
      this.dgvBasicSettingType.AllowUserToResizeRows = false;
      this.dgvBasicSettingType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvBasicSettingType.BackgroundColor = System.Drawing.Color.White;
      this.dgvBasicSettingType.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvBasicSettingType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvBasicSettingType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvBasicSettingType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvimgBasicSettingTypeImage,
            this.dgvtxtBasicSettingType});
      this.dgvBasicSettingType.Dock = System.Windows.Forms.DockStyle.Left;
      this.dgvBasicSettingType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dgvBasicSettingType.EnableHeadersVisualStyles = false;
      this.dgvBasicSettingType.Location = new System.Drawing.Point(3, 184);
      this.dgvBasicSettingType.MultiSelect = false;
      this.dgvBasicSettingType.Name = "dgvBasicSettingType";
      this.dgvBasicSettingType.ReadOnly = true;
      this.dgvBasicSettingType.RowHeadersVisible = false;
      this.dgvBasicSettingType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvBasicSettingType.Size = new System.Drawing.Size(213, 396);
      this.dgvBasicSettingType.TabIndex = 23;
      this.dgvBasicSettingType.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBasicSettingType_CellClick);
      this.dgvBasicSettingType.SelectionChanged += new System.EventHandler(this.dgvBasicSettingType_SelectionChanged);
      // 
      // dgvimgBasicSettingTypeImage
      // 
      this.dgvimgBasicSettingTypeImage.FillWeight = 20F;
      this.dgvimgBasicSettingTypeImage.HeaderText = "";
      this.dgvimgBasicSettingTypeImage.Name = "dgvimgBasicSettingTypeImage";
      this.dgvimgBasicSettingTypeImage.ReadOnly = true;
      this.dgvimgBasicSettingTypeImage.Visible = false;
      // 
      // dgvtxtBasicSettingType
      // 
      this.dgvtxtBasicSettingType.HeaderText = "Type";
      this.dgvtxtBasicSettingType.Name = "dgvtxtBasicSettingType";
      this.dgvtxtBasicSettingType.ReadOnly = true;
      this.dgvtxtBasicSettingType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // pnlBasicSetttingSelectArea
      // 
      this.pnlBasicSetttingSelectArea.BackColor = System.Drawing.Color.White;
      this.pnlBasicSetttingSelectArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlBasicSetttingSelectArea.Controls.Add(this.lbBasicSettingHint);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.chkMorePeopleLeaveMode);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.txtExitDelay);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.txtResetAfterAlarm);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.txtEntryDelay);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.txtSirenDelay);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.lbExitDelay);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.lbResetAfterAlarm);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.lbEntryDelay);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.chkSirenDelay);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.chkBasicSettingSelectAreaEnable);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.txtBasicSettingSelectAreaRemark);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.cmbBasicSettingSelectArea);
      this.pnlBasicSetttingSelectArea.Controls.Add(this.lbBasicSettingAreaNo);
      this.pnlBasicSetttingSelectArea.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlBasicSetttingSelectArea.Location = new System.Drawing.Point(3, 4);
      this.pnlBasicSetttingSelectArea.Name = "pnlBasicSetttingSelectArea";
      this.pnlBasicSetttingSelectArea.Size = new System.Drawing.Size(990, 180);
      this.pnlBasicSetttingSelectArea.TabIndex = 1;
      // 
      // lbBasicSettingHint
      // 
      this.lbBasicSettingHint.AutoSize = true;
      this.lbBasicSettingHint.ForeColor = System.Drawing.Color.Red;
      this.lbBasicSettingHint.Location = new System.Drawing.Point(3, 52);
      this.lbBasicSettingHint.Name = "lbBasicSettingHint";
      this.lbBasicSettingHint.Size = new System.Drawing.Size(864, 17);
      this.lbBasicSettingHint.TabIndex = 13;
      this.lbBasicSettingHint.Text = "When you are going to arm or alarm,you can use buzzer for help.Please set in furt" +
    "her according to need.At any condition you can set 8 objectives at most";
      // 
      // chkMorePeopleLeaveMode
      // 
      this.chkMorePeopleLeaveMode.AutoSize = true;
      this.chkMorePeopleLeaveMode.Location = new System.Drawing.Point(735, 139);
      this.chkMorePeopleLeaveMode.Name = "chkMorePeopleLeaveMode";
      this.chkMorePeopleLeaveMode.Size = new System.Drawing.Size(167, 21);
      this.chkMorePeopleLeaveMode.TabIndex = 12;
      this.chkMorePeopleLeaveMode.Tag = "5";
      this.chkMorePeopleLeaveMode.Text = "More people leave mode";
      this.chkMorePeopleLeaveMode.UseVisualStyleBackColor = true;
      this.chkMorePeopleLeaveMode.CheckedChanged += new System.EventHandler(this.chkSirenDelay_CheckedChanged);
      // 
      // txtExitDelay
      // 
      this.txtExitDelay.Location = new System.Drawing.Point(607, 137);
      this.txtExitDelay.Name = "txtExitDelay";
      this.txtExitDelay.Size = new System.Drawing.Size(100, 24);
      this.txtExitDelay.TabIndex = 11;
      this.txtExitDelay.Tag = "3";
      this.txtExitDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
      this.txtExitDelay.Leave += new System.EventHandler(this.txtAreaDelayParameters_TextChanged);
      // 
      // txtResetAfterAlarm
      // 
      this.txtResetAfterAlarm.Location = new System.Drawing.Point(607, 91);
      this.txtResetAfterAlarm.Name = "txtResetAfterAlarm";
      this.txtResetAfterAlarm.Size = new System.Drawing.Size(100, 24);
      this.txtResetAfterAlarm.TabIndex = 10;
      this.txtResetAfterAlarm.Tag = "4";
      this.txtResetAfterAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
      this.txtResetAfterAlarm.Leave += new System.EventHandler(this.txtAreaDelayParameters_TextChanged);
      // 
      // txtEntryDelay
      // 
      this.txtEntryDelay.Location = new System.Drawing.Point(223, 137);
      this.txtEntryDelay.Name = "txtEntryDelay";
      this.txtEntryDelay.Size = new System.Drawing.Size(100, 24);
      this.txtEntryDelay.TabIndex = 9;
      this.txtEntryDelay.Tag = "2";
      this.txtEntryDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
      this.txtEntryDelay.Leave += new System.EventHandler(this.txtAreaDelayParameters_TextChanged);
      // 
      // txtSirenDelay
      // 
      this.txtSirenDelay.Location = new System.Drawing.Point(223, 91);
      this.txtSirenDelay.MaxLength = 3;
      this.txtSirenDelay.Name = "txtSirenDelay";
      this.txtSirenDelay.Size = new System.Drawing.Size(100, 24);
      this.txtSirenDelay.TabIndex = 8;
      this.txtSirenDelay.Tag = "1";
      this.txtSirenDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
      this.txtSirenDelay.Leave += new System.EventHandler(this.txtAreaDelayParameters_TextChanged);
      // 
      // lbExitDelay
      // 
      this.lbExitDelay.AutoSize = true;
      this.lbExitDelay.Location = new System.Drawing.Point(423, 141);
      this.lbExitDelay.Name = "lbExitDelay";
      this.lbExitDelay.Size = new System.Drawing.Size(114, 17);
      this.lbExitDelay.TabIndex = 7;
      this.lbExitDelay.Text = "Exit delay(10-180s)";
      // 
      // lbResetAfterAlarm
      // 
      this.lbResetAfterAlarm.AutoSize = true;
      this.lbResetAfterAlarm.Location = new System.Drawing.Point(421, 95);
      this.lbResetAfterAlarm.Name = "lbResetAfterAlarm";
      this.lbResetAfterAlarm.Size = new System.Drawing.Size(151, 17);
      this.lbResetAfterAlarm.TabIndex = 6;
      this.lbResetAfterAlarm.Text = "Reset after alarm(1-30m)";
      // 
      // lbEntryDelay
      // 
      this.lbEntryDelay.AutoSize = true;
      this.lbEntryDelay.Location = new System.Drawing.Point(28, 141);
      this.lbEntryDelay.Name = "lbEntryDelay";
      this.lbEntryDelay.Size = new System.Drawing.Size(123, 17);
      this.lbEntryDelay.TabIndex = 5;
      this.lbEntryDelay.Text = "Entry delay(10-180s)";
      // 
      // chkSirenDelay
      // 
      this.chkSirenDelay.AutoSize = true;
      this.chkSirenDelay.Location = new System.Drawing.Point(31, 93);
      this.chkSirenDelay.Name = "chkSirenDelay";
      this.chkSirenDelay.Size = new System.Drawing.Size(140, 21);
      this.chkSirenDelay.TabIndex = 4;
      this.chkSirenDelay.Tag = "0";
      this.chkSirenDelay.Text = "Siren delay(10-180s)";
      this.chkSirenDelay.UseVisualStyleBackColor = true;
      this.chkSirenDelay.CheckedChanged += new System.EventHandler(this.chkSirenDelay_CheckedChanged);
      // 
      // chkBasicSettingSelectAreaEnable
      // 
      this.chkBasicSettingSelectAreaEnable.AutoSize = true;
      this.chkBasicSettingSelectAreaEnable.Location = new System.Drawing.Point(551, 13);
      this.chkBasicSettingSelectAreaEnable.Name = "chkBasicSettingSelectAreaEnable";
      this.chkBasicSettingSelectAreaEnable.Size = new System.Drawing.Size(65, 21);
      this.chkBasicSettingSelectAreaEnable.TabIndex = 3;
      this.chkBasicSettingSelectAreaEnable.Text = "Enable";
      this.chkBasicSettingSelectAreaEnable.UseVisualStyleBackColor = true;
      this.chkBasicSettingSelectAreaEnable.CheckedChanged += new System.EventHandler(this.chkBasicSettingSelectAreaEnable_CheckedChanged);
      // 
      // txtBasicSettingSelectAreaRemark
      // 
      this.txtBasicSettingSelectAreaRemark.Location = new System.Drawing.Point(303, 11);
      this.txtBasicSettingSelectAreaRemark.MaxLength = 20;
      this.txtBasicSettingSelectAreaRemark.Name = "txtBasicSettingSelectAreaRemark";
      this.txtBasicSettingSelectAreaRemark.Size = new System.Drawing.Size(176, 24);
      this.txtBasicSettingSelectAreaRemark.TabIndex = 2;
      this.txtBasicSettingSelectAreaRemark.TextChanged += new System.EventHandler(this.txtBasicSettingSelectAreaRemark_TextChanged);
      // 
      // cmbBasicSettingSelectArea
      // 
      this.cmbBasicSettingSelectArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBasicSettingSelectArea.FormattingEnabled = true;
      this.cmbBasicSettingSelectArea.Location = new System.Drawing.Point(100, 12);
      this.cmbBasicSettingSelectArea.Name = "cmbBasicSettingSelectArea";
      this.cmbBasicSettingSelectArea.Size = new System.Drawing.Size(121, 23);
      this.cmbBasicSettingSelectArea.TabIndex = 1;
      this.cmbBasicSettingSelectArea.SelectedIndexChanged += new System.EventHandler(this.cmbBasicSettingSelectArea_SelectedIndexChanged);
      // 
      // lbBasicSettingAreaNo
      // 
      this.lbBasicSettingAreaNo.AutoSize = true;
      this.lbBasicSettingAreaNo.Location = new System.Drawing.Point(19, 15);
      this.lbBasicSettingAreaNo.Name = "lbBasicSettingAreaNo";
      this.lbBasicSettingAreaNo.Size = new System.Drawing.Size(58, 17);
      this.lbBasicSettingAreaNo.TabIndex = 0;
      this.lbBasicSettingAreaNo.Text = "Area No.";
      // 
      // tabArmingSetting
      // 
      this.tabArmingSetting.BackColor = System.Drawing.Color.White;
      this.tabArmingSetting.Controls.Add(this.pnlArmingSettingAll);
      this.tabArmingSetting.Controls.Add(this.pnlArmingSettingSelectArea);
      this.tabArmingSetting.Location = new System.Drawing.Point(4, 24);
      this.tabArmingSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabArmingSetting.Name = "tabArmingSetting";
      this.tabArmingSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabArmingSetting.Size = new System.Drawing.Size(996, 584);
      this.tabArmingSetting.TabIndex = 2;
      this.tabArmingSetting.Text = "Arming setting";
      // 
      // pnlArmingSettingAll
      // 
      this.pnlArmingSettingAll.Controls.Add(this.pnlArmingSettingTwoDgvAndArmingTargetFrom);
      this.pnlArmingSettingAll.Controls.Add(this.pnlArmingSettingModeInfo);
      this.pnlArmingSettingAll.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlArmingSettingAll.Location = new System.Drawing.Point(3, 72);
      this.pnlArmingSettingAll.Name = "pnlArmingSettingAll";
      this.pnlArmingSettingAll.Size = new System.Drawing.Size(990, 508);
      this.pnlArmingSettingAll.TabIndex = 26;
      // 
      // pnlArmingSettingTwoDgvAndArmingTargetFrom
      // 
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.Controls.Add(this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom);
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.Controls.Add(this.dgvArmingSettingType);
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.Location = new System.Drawing.Point(0, 0);
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.Name = "pnlArmingSettingTwoDgvAndArmingTargetFrom";
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.Size = new System.Drawing.Size(990, 289);
      this.pnlArmingSettingTwoDgvAndArmingTargetFrom.TabIndex = 27;
      // 
      // pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom
      // 
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.Controls.Add(this.pnlTarget2);
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.Controls.Add(this.pnlArmingSettingArmingTargetFrom);
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.Location = new System.Drawing.Point(240, 0);
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.Name = "pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom";
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.Size = new System.Drawing.Size(750, 289);
      this.pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom.TabIndex = 26;
      // 
      // pnlTarget2
      // 
      this.pnlTarget2.BackColor = System.Drawing.Color.White;
      this.pnlTarget2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlTarget2.Location = new System.Drawing.Point(0, 40);
      this.pnlTarget2.Name = "pnlTarget2";
      this.pnlTarget2.Size = new System.Drawing.Size(750, 249);
      this.pnlTarget2.TabIndex = 6;
      // 
      // pnlArmingSettingArmingTargetFrom
      // 
      this.pnlArmingSettingArmingTargetFrom.BackColor = System.Drawing.Color.White;
      this.pnlArmingSettingArmingTargetFrom.Controls.Add(this.chkAlarmCommandsTriggerWhenLeaving);
      this.pnlArmingSettingArmingTargetFrom.Controls.Add(this.lbArmingSettingTargetFrom);
      this.pnlArmingSettingArmingTargetFrom.Controls.Add(this.btnArmingSettingRead);
      this.pnlArmingSettingArmingTargetFrom.Controls.Add(this.txtArmingSettingReadNum1);
      this.pnlArmingSettingArmingTargetFrom.Controls.Add(this.txtArmingSettingReadNum2);
      this.pnlArmingSettingArmingTargetFrom.Controls.Add(this.lbArmingSettingArmingTagetTo);
      this.pnlArmingSettingArmingTargetFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlArmingSettingArmingTargetFrom.Location = new System.Drawing.Point(0, 0);
      this.pnlArmingSettingArmingTargetFrom.Name = "pnlArmingSettingArmingTargetFrom";
      this.pnlArmingSettingArmingTargetFrom.Size = new System.Drawing.Size(750, 40);
      this.pnlArmingSettingArmingTargetFrom.TabIndex = 5;
      // 
      // chkAlarmCommandsTriggerWhenLeaving
      // 
      this.chkAlarmCommandsTriggerWhenLeaving.AutoSize = true;
      this.chkAlarmCommandsTriggerWhenLeaving.Location = new System.Drawing.Point(24, 11);
      this.chkAlarmCommandsTriggerWhenLeaving.Name = "chkAlarmCommandsTriggerWhenLeaving";
      this.chkAlarmCommandsTriggerWhenLeaving.Size = new System.Drawing.Size(144, 21);
      this.chkAlarmCommandsTriggerWhenLeaving.TabIndex = 5;
      this.chkAlarmCommandsTriggerWhenLeaving.Text = "Trigger when leaving";
      this.chkAlarmCommandsTriggerWhenLeaving.UseVisualStyleBackColor = true;
      this.chkAlarmCommandsTriggerWhenLeaving.CheckedChanged += new System.EventHandler(this.chkAlarmCommandsTriggerWhenLeaving_CheckedChanged);
      // 
      // lbArmingSettingTargetFrom
      // 
      this.lbArmingSettingTargetFrom.AutoSize = true;
      this.lbArmingSettingTargetFrom.Location = new System.Drawing.Point(174, 13);
      this.lbArmingSettingTargetFrom.Name = "lbArmingSettingTargetFrom";
      this.lbArmingSettingTargetFrom.Size = new System.Drawing.Size(113, 17);
      this.lbArmingSettingTargetFrom.TabIndex = 0;
      this.lbArmingSettingTargetFrom.Text = "Targets from(1-32)";
      // 
      // btnArmingSettingRead
      // 
      this.btnArmingSettingRead.Location = new System.Drawing.Point(592, 6);
      this.btnArmingSettingRead.Name = "btnArmingSettingRead";
      this.btnArmingSettingRead.Size = new System.Drawing.Size(80, 29);
      this.btnArmingSettingRead.TabIndex = 4;
      this.btnArmingSettingRead.Text = "Read";
      this.btnArmingSettingRead.UseVisualStyleBackColor = true;
      this.btnArmingSettingRead.Click += new System.EventHandler(this.btnArmingSettingRead_Click);
      // 
      // txtArmingSettingReadNum1
      // 
      this.txtArmingSettingReadNum1.Location = new System.Drawing.Point(324, 9);
      this.txtArmingSettingReadNum1.Name = "txtArmingSettingReadNum1";
      this.txtArmingSettingReadNum1.Size = new System.Drawing.Size(100, 24);
      this.txtArmingSettingReadNum1.TabIndex = 1;
      this.txtArmingSettingReadNum1.Text = "1";
      this.txtArmingSettingReadNum1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArmingSettingReadNum2_KeyDown);
      this.txtArmingSettingReadNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
      this.txtArmingSettingReadNum1.Leave += new System.EventHandler(this.txtArmingSettingReadNum1_TextChanged);
      // 
      // txtArmingSettingReadNum2
      // 
      this.txtArmingSettingReadNum2.Location = new System.Drawing.Point(469, 9);
      this.txtArmingSettingReadNum2.Name = "txtArmingSettingReadNum2";
      this.txtArmingSettingReadNum2.Size = new System.Drawing.Size(100, 24);
      this.txtArmingSettingReadNum2.TabIndex = 3;
      this.txtArmingSettingReadNum2.Text = "8";
      this.txtArmingSettingReadNum2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtArmingSettingReadNum2_KeyDown);
      this.txtArmingSettingReadNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
      this.txtArmingSettingReadNum2.Leave += new System.EventHandler(this.txtArmingSettingReadNum2_TextChanged);
      // 
      // lbArmingSettingArmingTagetTo
      // 
      this.lbArmingSettingArmingTagetTo.AutoSize = true;
      this.lbArmingSettingArmingTagetTo.Location = new System.Drawing.Point(435, 13);
      this.lbArmingSettingArmingTagetTo.Name = "lbArmingSettingArmingTagetTo";
      this.lbArmingSettingArmingTagetTo.Size = new System.Drawing.Size(21, 17);
      this.lbArmingSettingArmingTagetTo.TabIndex = 2;
      this.lbArmingSettingArmingTagetTo.Text = "To";
      // 
      // dgvArmingSettingType
      // 
      this.dgvArmingSettingType.AllowUserToAddRows = false;
      this.dgvArmingSettingType.AllowUserToDeleteRows = false;
      this.dgvArmingSettingType.AllowUserToResizeRows = false;
      this.dgvArmingSettingType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvArmingSettingType.BackgroundColor = System.Drawing.Color.White;
      this.dgvArmingSettingType.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvArmingSettingType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvArmingSettingType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvArmingSettingType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvimgArmingSettingTypeImage,
            this.dgvtxtArmingSettingType});
      this.dgvArmingSettingType.Dock = System.Windows.Forms.DockStyle.Left;
      this.dgvArmingSettingType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dgvArmingSettingType.EnableHeadersVisualStyles = false;
      this.dgvArmingSettingType.Location = new System.Drawing.Point(0, 0);
      this.dgvArmingSettingType.MultiSelect = false;
      this.dgvArmingSettingType.Name = "dgvArmingSettingType";
      this.dgvArmingSettingType.ReadOnly = true;
      this.dgvArmingSettingType.RowHeadersVisible = false;
      this.dgvArmingSettingType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvArmingSettingType.Size = new System.Drawing.Size(240, 289);
      this.dgvArmingSettingType.TabIndex = 25;
      this.dgvArmingSettingType.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvArmingSettingType_CellClick);
      this.dgvArmingSettingType.SelectionChanged += new System.EventHandler(this.dgvArmingSettingType_SelectionChanged);
      // 
      // dgvimgArmingSettingTypeImage
      // 
      this.dgvimgArmingSettingTypeImage.FillWeight = 50.76142F;
      this.dgvimgArmingSettingTypeImage.HeaderText = "";
      this.dgvimgArmingSettingTypeImage.Name = "dgvimgArmingSettingTypeImage";
      this.dgvimgArmingSettingTypeImage.ReadOnly = true;
      this.dgvimgArmingSettingTypeImage.Visible = false;
      // 
      // dgvtxtArmingSettingType
      // 
      this.dgvtxtArmingSettingType.FillWeight = 149.2386F;
      this.dgvtxtArmingSettingType.HeaderText = "Type";
      this.dgvtxtArmingSettingType.Name = "dgvtxtArmingSettingType";
      this.dgvtxtArmingSettingType.ReadOnly = true;
      this.dgvtxtArmingSettingType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // pnlArmingSettingModeInfo
      // 
      this.pnlArmingSettingModeInfo.BackColor = System.Drawing.SystemColors.Control;
      this.pnlArmingSettingModeInfo.Controls.Add(this.pnlAutoDisArming);
      this.pnlArmingSettingModeInfo.Controls.Add(this.pnlAutoArming);
      this.pnlArmingSettingModeInfo.Controls.Add(this.pnlArmingSettingModeSelect);
      this.pnlArmingSettingModeInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlArmingSettingModeInfo.Location = new System.Drawing.Point(0, 289);
      this.pnlArmingSettingModeInfo.Name = "pnlArmingSettingModeInfo";
      this.pnlArmingSettingModeInfo.Size = new System.Drawing.Size(990, 219);
      this.pnlArmingSettingModeInfo.TabIndex = 26;
      // 
      // pnlAutoDisArming
      // 
      this.pnlAutoDisArming.BackColor = System.Drawing.Color.White;
      this.pnlAutoDisArming.Controls.Add(this.numD32);
      this.pnlAutoDisArming.Controls.Add(this.lbD3);
      this.pnlAutoDisArming.Controls.Add(this.numD31);
      this.pnlAutoDisArming.Controls.Add(this.numD22);
      this.pnlAutoDisArming.Controls.Add(this.lbD2);
      this.pnlAutoDisArming.Controls.Add(this.numD21);
      this.pnlAutoDisArming.Controls.Add(this.numD12);
      this.pnlAutoDisArming.Controls.Add(this.lbD1);
      this.pnlAutoDisArming.Controls.Add(this.numD11);
      this.pnlAutoDisArming.Controls.Add(this.pnlAutoDisArming3Info);
      this.pnlAutoDisArming.Controls.Add(this.pnlAutoDisArming2Info);
      this.pnlAutoDisArming.Controls.Add(this.pnlAutoDisArming1Info);
      this.pnlAutoDisArming.Controls.Add(this.chkAutoDisArming3);
      this.pnlAutoDisArming.Controls.Add(this.chkAutoDisArming2);
      this.pnlAutoDisArming.Controls.Add(this.chkAutoDisArming1);
      this.pnlAutoDisArming.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlAutoDisArming.Location = new System.Drawing.Point(845, 0);
      this.pnlAutoDisArming.Name = "pnlAutoDisArming";
      this.pnlAutoDisArming.Size = new System.Drawing.Size(145, 219);
      this.pnlAutoDisArming.TabIndex = 7;
      // 
      // numD32
      // 
      this.numD32.Location = new System.Drawing.Point(239, 160);
      this.numD32.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numD32.Name = "numD32";
      this.numD32.Size = new System.Drawing.Size(59, 24);
      this.numD32.TabIndex = 31;
      this.numD32.ValueChanged += new System.EventHandler(this.numD32_ValueChanged);
      // 
      // lbD3
      // 
      this.lbD3.AutoSize = true;
      this.lbD3.Location = new System.Drawing.Point(220, 163);
      this.lbD3.Name = "lbD3";
      this.lbD3.Size = new System.Drawing.Size(12, 17);
      this.lbD3.TabIndex = 30;
      this.lbD3.Text = ":";
      // 
      // numD31
      // 
      this.numD31.Location = new System.Drawing.Point(153, 160);
      this.numD31.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numD31.Name = "numD31";
      this.numD31.Size = new System.Drawing.Size(59, 24);
      this.numD31.TabIndex = 29;
      this.numD31.ValueChanged += new System.EventHandler(this.numD31_ValueChanged);
      // 
      // numD22
      // 
      this.numD22.Location = new System.Drawing.Point(239, 86);
      this.numD22.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numD22.Name = "numD22";
      this.numD22.Size = new System.Drawing.Size(59, 24);
      this.numD22.TabIndex = 28;
      this.numD22.ValueChanged += new System.EventHandler(this.numD22_ValueChanged);
      // 
      // lbD2
      // 
      this.lbD2.AutoSize = true;
      this.lbD2.Location = new System.Drawing.Point(220, 89);
      this.lbD2.Name = "lbD2";
      this.lbD2.Size = new System.Drawing.Size(12, 17);
      this.lbD2.TabIndex = 27;
      this.lbD2.Text = ":";
      // 
      // numD21
      // 
      this.numD21.Location = new System.Drawing.Point(153, 86);
      this.numD21.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numD21.Name = "numD21";
      this.numD21.Size = new System.Drawing.Size(59, 24);
      this.numD21.TabIndex = 26;
      this.numD21.ValueChanged += new System.EventHandler(this.numD21_ValueChanged);
      // 
      // numD12
      // 
      this.numD12.Location = new System.Drawing.Point(239, 16);
      this.numD12.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numD12.Name = "numD12";
      this.numD12.Size = new System.Drawing.Size(59, 24);
      this.numD12.TabIndex = 25;
      this.numD12.ValueChanged += new System.EventHandler(this.numD12_ValueChanged);
      // 
      // lbD1
      // 
      this.lbD1.AutoSize = true;
      this.lbD1.Location = new System.Drawing.Point(220, 19);
      this.lbD1.Name = "lbD1";
      this.lbD1.Size = new System.Drawing.Size(12, 17);
      this.lbD1.TabIndex = 24;
      this.lbD1.Text = ":";
      // 
      // numD11
      // 
      this.numD11.Location = new System.Drawing.Point(153, 16);
      this.numD11.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numD11.Name = "numD11";
      this.numD11.Size = new System.Drawing.Size(59, 24);
      this.numD11.TabIndex = 23;
      this.numD11.ValueChanged += new System.EventHandler(this.numD11_ValueChanged);
      // 
      // pnlAutoDisArming3Info
      // 
      this.pnlAutoDisArming3Info.Controls.Add(this.chkAutoDisArming3NightWithGuests);
      this.pnlAutoDisArming3Info.Controls.Add(this.chkAutoDisArming3Day);
      this.pnlAutoDisArming3Info.Controls.Add(this.chkAutoDisArming3Night);
      this.pnlAutoDisArming3Info.Controls.Add(this.chkAutoDisArming3Away);
      this.pnlAutoDisArming3Info.Location = new System.Drawing.Point(328, 152);
      this.pnlAutoDisArming3Info.Name = "pnlAutoDisArming3Info";
      this.pnlAutoDisArming3Info.Size = new System.Drawing.Size(320, 72);
      this.pnlAutoDisArming3Info.TabIndex = 13;
      // 
      // chkAutoDisArming3NightWithGuests
      // 
      this.chkAutoDisArming3NightWithGuests.AutoSize = true;
      this.chkAutoDisArming3NightWithGuests.Location = new System.Drawing.Point(160, 8);
      this.chkAutoDisArming3NightWithGuests.Name = "chkAutoDisArming3NightWithGuests";
      this.chkAutoDisArming3NightWithGuests.Size = new System.Drawing.Size(125, 21);
      this.chkAutoDisArming3NightWithGuests.TabIndex = 3;
      this.chkAutoDisArming3NightWithGuests.Tag = "58";
      this.chkAutoDisArming3NightWithGuests.Text = "Night with guests";
      this.chkAutoDisArming3NightWithGuests.UseVisualStyleBackColor = true;
      this.chkAutoDisArming3NightWithGuests.CheckedChanged += new System.EventHandler(this.chkAutoDisArming3Away_CheckedChanged);
      // 
      // chkAutoDisArming3Day
      // 
      this.chkAutoDisArming3Day.AutoSize = true;
      this.chkAutoDisArming3Day.Location = new System.Drawing.Point(160, 32);
      this.chkAutoDisArming3Day.Name = "chkAutoDisArming3Day";
      this.chkAutoDisArming3Day.Size = new System.Drawing.Size(49, 21);
      this.chkAutoDisArming3Day.TabIndex = 2;
      this.chkAutoDisArming3Day.Tag = "54";
      this.chkAutoDisArming3Day.Text = "Day";
      this.chkAutoDisArming3Day.UseVisualStyleBackColor = true;
      this.chkAutoDisArming3Day.CheckStateChanged += new System.EventHandler(this.chkAutoDisArming3Away_CheckedChanged);
      // 
      // chkAutoDisArming3Night
      // 
      this.chkAutoDisArming3Night.AutoSize = true;
      this.chkAutoDisArming3Night.Location = new System.Drawing.Point(32, 32);
      this.chkAutoDisArming3Night.Name = "chkAutoDisArming3Night";
      this.chkAutoDisArming3Night.Size = new System.Drawing.Size(58, 21);
      this.chkAutoDisArming3Night.TabIndex = 1;
      this.chkAutoDisArming3Night.Tag = "52";
      this.chkAutoDisArming3Night.Text = "Night";
      this.chkAutoDisArming3Night.UseVisualStyleBackColor = true;
      this.chkAutoDisArming3Night.CheckedChanged += new System.EventHandler(this.chkAutoDisArming3Away_CheckedChanged);
      // 
      // chkAutoDisArming3Away
      // 
      this.chkAutoDisArming3Away.AutoSize = true;
      this.chkAutoDisArming3Away.Location = new System.Drawing.Point(32, 8);
      this.chkAutoDisArming3Away.Name = "chkAutoDisArming3Away";
      this.chkAutoDisArming3Away.Size = new System.Drawing.Size(58, 21);
      this.chkAutoDisArming3Away.TabIndex = 0;
      this.chkAutoDisArming3Away.Tag = "51";
      this.chkAutoDisArming3Away.Text = "Away";
      this.chkAutoDisArming3Away.UseVisualStyleBackColor = true;
      this.chkAutoDisArming3Away.CheckedChanged += new System.EventHandler(this.chkAutoDisArming3Away_CheckedChanged);
      // 
      // pnlAutoDisArming2Info
      // 
      this.pnlAutoDisArming2Info.Controls.Add(this.chkAutoDisArming2NightWithGuests);
      this.pnlAutoDisArming2Info.Controls.Add(this.chkAutoDisArming2Day);
      this.pnlAutoDisArming2Info.Controls.Add(this.chkAutoDisArming2Night);
      this.pnlAutoDisArming2Info.Controls.Add(this.chkAutoDisArming2Away);
      this.pnlAutoDisArming2Info.Location = new System.Drawing.Point(328, 80);
      this.pnlAutoDisArming2Info.Name = "pnlAutoDisArming2Info";
      this.pnlAutoDisArming2Info.Size = new System.Drawing.Size(320, 72);
      this.pnlAutoDisArming2Info.TabIndex = 12;
      // 
      // chkAutoDisArming2NightWithGuests
      // 
      this.chkAutoDisArming2NightWithGuests.AutoSize = true;
      this.chkAutoDisArming2NightWithGuests.Location = new System.Drawing.Point(160, 8);
      this.chkAutoDisArming2NightWithGuests.Name = "chkAutoDisArming2NightWithGuests";
      this.chkAutoDisArming2NightWithGuests.Size = new System.Drawing.Size(125, 21);
      this.chkAutoDisArming2NightWithGuests.TabIndex = 3;
      this.chkAutoDisArming2NightWithGuests.Tag = "48";
      this.chkAutoDisArming2NightWithGuests.Text = "Night with guests";
      this.chkAutoDisArming2NightWithGuests.UseVisualStyleBackColor = true;
      this.chkAutoDisArming2NightWithGuests.CheckedChanged += new System.EventHandler(this.chkAutoDisArming2Away_CheckedChanged);
      // 
      // chkAutoDisArming2Day
      // 
      this.chkAutoDisArming2Day.AutoSize = true;
      this.chkAutoDisArming2Day.Location = new System.Drawing.Point(160, 32);
      this.chkAutoDisArming2Day.Name = "chkAutoDisArming2Day";
      this.chkAutoDisArming2Day.Size = new System.Drawing.Size(49, 21);
      this.chkAutoDisArming2Day.TabIndex = 2;
      this.chkAutoDisArming2Day.Tag = "44";
      this.chkAutoDisArming2Day.Text = "Day";
      this.chkAutoDisArming2Day.UseVisualStyleBackColor = true;
      this.chkAutoDisArming2Day.CheckedChanged += new System.EventHandler(this.chkAutoDisArming2Away_CheckedChanged);
      // 
      // chkAutoDisArming2Night
      // 
      this.chkAutoDisArming2Night.AutoSize = true;
      this.chkAutoDisArming2Night.Location = new System.Drawing.Point(32, 32);
      this.chkAutoDisArming2Night.Name = "chkAutoDisArming2Night";
      this.chkAutoDisArming2Night.Size = new System.Drawing.Size(58, 21);
      this.chkAutoDisArming2Night.TabIndex = 1;
      this.chkAutoDisArming2Night.Tag = "42";
      this.chkAutoDisArming2Night.Text = "Night";
      this.chkAutoDisArming2Night.UseVisualStyleBackColor = true;
      this.chkAutoDisArming2Night.CheckedChanged += new System.EventHandler(this.chkAutoDisArming2Away_CheckedChanged);
      // 
      // chkAutoDisArming2Away
      // 
      this.chkAutoDisArming2Away.AutoSize = true;
      this.chkAutoDisArming2Away.Location = new System.Drawing.Point(32, 8);
      this.chkAutoDisArming2Away.Name = "chkAutoDisArming2Away";
      this.chkAutoDisArming2Away.Size = new System.Drawing.Size(58, 21);
      this.chkAutoDisArming2Away.TabIndex = 0;
      this.chkAutoDisArming2Away.Tag = "41";
      this.chkAutoDisArming2Away.Text = "Away";
      this.chkAutoDisArming2Away.UseVisualStyleBackColor = true;
      this.chkAutoDisArming2Away.CheckedChanged += new System.EventHandler(this.chkAutoDisArming2Away_CheckedChanged);
      // 
      // pnlAutoDisArming1Info
      // 
      this.pnlAutoDisArming1Info.Controls.Add(this.chkAutoDisArming1NightWithGuests);
      this.pnlAutoDisArming1Info.Controls.Add(this.chkAutoDisArming1Day);
      this.pnlAutoDisArming1Info.Controls.Add(this.chkAutoDisArming1Night);
      this.pnlAutoDisArming1Info.Controls.Add(this.chkAutoDisArming1Away);
      this.pnlAutoDisArming1Info.Location = new System.Drawing.Point(328, 8);
      this.pnlAutoDisArming1Info.Name = "pnlAutoDisArming1Info";
      this.pnlAutoDisArming1Info.Size = new System.Drawing.Size(320, 72);
      this.pnlAutoDisArming1Info.TabIndex = 11;
      // 
      // chkAutoDisArming1NightWithGuests
      // 
      this.chkAutoDisArming1NightWithGuests.AutoSize = true;
      this.chkAutoDisArming1NightWithGuests.Location = new System.Drawing.Point(160, 8);
      this.chkAutoDisArming1NightWithGuests.Name = "chkAutoDisArming1NightWithGuests";
      this.chkAutoDisArming1NightWithGuests.Size = new System.Drawing.Size(125, 21);
      this.chkAutoDisArming1NightWithGuests.TabIndex = 3;
      this.chkAutoDisArming1NightWithGuests.Tag = "38";
      this.chkAutoDisArming1NightWithGuests.Text = "Night with guests";
      this.chkAutoDisArming1NightWithGuests.UseVisualStyleBackColor = true;
      this.chkAutoDisArming1NightWithGuests.CheckedChanged += new System.EventHandler(this.chkAutoDisArming1Away_CheckedChanged);
      // 
      // chkAutoDisArming1Day
      // 
      this.chkAutoDisArming1Day.AutoSize = true;
      this.chkAutoDisArming1Day.Location = new System.Drawing.Point(160, 32);
      this.chkAutoDisArming1Day.Name = "chkAutoDisArming1Day";
      this.chkAutoDisArming1Day.Size = new System.Drawing.Size(49, 21);
      this.chkAutoDisArming1Day.TabIndex = 2;
      this.chkAutoDisArming1Day.Tag = "34";
      this.chkAutoDisArming1Day.Text = "Day";
      this.chkAutoDisArming1Day.UseVisualStyleBackColor = true;
      this.chkAutoDisArming1Day.CheckedChanged += new System.EventHandler(this.chkAutoDisArming1Away_CheckedChanged);
      // 
      // chkAutoDisArming1Night
      // 
      this.chkAutoDisArming1Night.AutoSize = true;
      this.chkAutoDisArming1Night.Location = new System.Drawing.Point(32, 32);
      this.chkAutoDisArming1Night.Name = "chkAutoDisArming1Night";
      this.chkAutoDisArming1Night.Size = new System.Drawing.Size(58, 21);
      this.chkAutoDisArming1Night.TabIndex = 1;
      this.chkAutoDisArming1Night.Tag = "32";
      this.chkAutoDisArming1Night.Text = "Night";
      this.chkAutoDisArming1Night.UseVisualStyleBackColor = true;
      this.chkAutoDisArming1Night.CheckedChanged += new System.EventHandler(this.chkAutoDisArming1Away_CheckedChanged);
      // 
      // chkAutoDisArming1Away
      // 
      this.chkAutoDisArming1Away.AutoSize = true;
      this.chkAutoDisArming1Away.Location = new System.Drawing.Point(32, 8);
      this.chkAutoDisArming1Away.Name = "chkAutoDisArming1Away";
      this.chkAutoDisArming1Away.Size = new System.Drawing.Size(58, 21);
      this.chkAutoDisArming1Away.TabIndex = 0;
      this.chkAutoDisArming1Away.Tag = "31";
      this.chkAutoDisArming1Away.Text = "Away";
      this.chkAutoDisArming1Away.UseVisualStyleBackColor = true;
      this.chkAutoDisArming1Away.CheckedChanged += new System.EventHandler(this.chkAutoDisArming1Away_CheckedChanged);
      // 
      // chkAutoDisArming3
      // 
      this.chkAutoDisArming3.AutoSize = true;
      this.chkAutoDisArming3.Location = new System.Drawing.Point(16, 160);
      this.chkAutoDisArming3.Name = "chkAutoDisArming3";
      this.chkAutoDisArming3.Size = new System.Drawing.Size(114, 21);
      this.chkAutoDisArming3.TabIndex = 6;
      this.chkAutoDisArming3.Tag = "5";
      this.chkAutoDisArming3.Text = "Auto Disarming";
      this.chkAutoDisArming3.UseVisualStyleBackColor = true;
      this.chkAutoDisArming3.CheckedChanged += new System.EventHandler(this.chkAutoArming1_CheckedChanged);
      // 
      // chkAutoDisArming2
      // 
      this.chkAutoDisArming2.AutoSize = true;
      this.chkAutoDisArming2.Location = new System.Drawing.Point(16, 88);
      this.chkAutoDisArming2.Name = "chkAutoDisArming2";
      this.chkAutoDisArming2.Size = new System.Drawing.Size(114, 21);
      this.chkAutoDisArming2.TabIndex = 5;
      this.chkAutoDisArming2.Tag = "4";
      this.chkAutoDisArming2.Text = "Auto Disarming";
      this.chkAutoDisArming2.UseVisualStyleBackColor = true;
      this.chkAutoDisArming2.CheckedChanged += new System.EventHandler(this.chkAutoArming1_CheckedChanged);
      // 
      // chkAutoDisArming1
      // 
      this.chkAutoDisArming1.AutoSize = true;
      this.chkAutoDisArming1.Location = new System.Drawing.Point(16, 16);
      this.chkAutoDisArming1.Name = "chkAutoDisArming1";
      this.chkAutoDisArming1.Size = new System.Drawing.Size(114, 21);
      this.chkAutoDisArming1.TabIndex = 4;
      this.chkAutoDisArming1.Tag = "3";
      this.chkAutoDisArming1.Text = "Auto Disarming";
      this.chkAutoDisArming1.UseVisualStyleBackColor = true;
      this.chkAutoDisArming1.CheckedChanged += new System.EventHandler(this.chkAutoArming1_CheckedChanged);
      // 
      // pnlAutoArming
      // 
      this.pnlAutoArming.BackColor = System.Drawing.Color.White;
      this.pnlAutoArming.Controls.Add(this.numA32);
      this.pnlAutoArming.Controls.Add(this.lbA3);
      this.pnlAutoArming.Controls.Add(this.numA31);
      this.pnlAutoArming.Controls.Add(this.numA22);
      this.pnlAutoArming.Controls.Add(this.lbA2);
      this.pnlAutoArming.Controls.Add(this.numA21);
      this.pnlAutoArming.Controls.Add(this.numA12);
      this.pnlAutoArming.Controls.Add(this.lbA1);
      this.pnlAutoArming.Controls.Add(this.numA11);
      this.pnlAutoArming.Controls.Add(this.pnlAutoArming3Info);
      this.pnlAutoArming.Controls.Add(this.pnlAutoArming2Info);
      this.pnlAutoArming.Controls.Add(this.pnlAutoArming1Info);
      this.pnlAutoArming.Controls.Add(this.chkAutoArming3);
      this.pnlAutoArming.Controls.Add(this.chkAutoArming2);
      this.pnlAutoArming.Controls.Add(this.chkAutoArming1);
      this.pnlAutoArming.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlAutoArming.Location = new System.Drawing.Point(240, 0);
      this.pnlAutoArming.Name = "pnlAutoArming";
      this.pnlAutoArming.Size = new System.Drawing.Size(605, 219);
      this.pnlAutoArming.TabIndex = 6;
      // 
      // numA32
      // 
      this.numA32.Location = new System.Drawing.Point(217, 160);
      this.numA32.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numA32.Name = "numA32";
      this.numA32.Size = new System.Drawing.Size(59, 24);
      this.numA32.TabIndex = 22;
      this.numA32.ValueChanged += new System.EventHandler(this.numA32_ValueChanged);
      // 
      // lbA3
      // 
      this.lbA3.AutoSize = true;
      this.lbA3.Location = new System.Drawing.Point(198, 163);
      this.lbA3.Name = "lbA3";
      this.lbA3.Size = new System.Drawing.Size(12, 17);
      this.lbA3.TabIndex = 21;
      this.lbA3.Text = ":";
      // 
      // numA31
      // 
      this.numA31.Location = new System.Drawing.Point(131, 160);
      this.numA31.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numA31.Name = "numA31";
      this.numA31.Size = new System.Drawing.Size(59, 24);
      this.numA31.TabIndex = 20;
      this.numA31.ValueChanged += new System.EventHandler(this.numA31_ValueChanged);
      // 
      // numA22
      // 
      this.numA22.Location = new System.Drawing.Point(217, 86);
      this.numA22.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numA22.Name = "numA22";
      this.numA22.Size = new System.Drawing.Size(59, 24);
      this.numA22.TabIndex = 19;
      this.numA22.ValueChanged += new System.EventHandler(this.numA22_ValueChanged);
      // 
      // lbA2
      // 
      this.lbA2.AutoSize = true;
      this.lbA2.Location = new System.Drawing.Point(198, 89);
      this.lbA2.Name = "lbA2";
      this.lbA2.Size = new System.Drawing.Size(12, 17);
      this.lbA2.TabIndex = 18;
      this.lbA2.Text = ":";
      // 
      // numA21
      // 
      this.numA21.Location = new System.Drawing.Point(131, 86);
      this.numA21.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numA21.Name = "numA21";
      this.numA21.Size = new System.Drawing.Size(59, 24);
      this.numA21.TabIndex = 17;
      this.numA21.ValueChanged += new System.EventHandler(this.numA21_ValueChanged);
      // 
      // numA12
      // 
      this.numA12.Location = new System.Drawing.Point(217, 16);
      this.numA12.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.numA12.Name = "numA12";
      this.numA12.Size = new System.Drawing.Size(59, 24);
      this.numA12.TabIndex = 16;
      this.numA12.ValueChanged += new System.EventHandler(this.numA12_ValueChanged);
      // 
      // lbA1
      // 
      this.lbA1.AutoSize = true;
      this.lbA1.Location = new System.Drawing.Point(198, 19);
      this.lbA1.Name = "lbA1";
      this.lbA1.Size = new System.Drawing.Size(12, 17);
      this.lbA1.TabIndex = 15;
      this.lbA1.Text = ":";
      // 
      // numA11
      // 
      this.numA11.Location = new System.Drawing.Point(131, 16);
      this.numA11.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.numA11.Name = "numA11";
      this.numA11.Size = new System.Drawing.Size(59, 24);
      this.numA11.TabIndex = 14;
      this.numA11.ValueChanged += new System.EventHandler(this.numA11_ValueChanged);
      // 
      // pnlAutoArming3Info
      // 
      this.pnlAutoArming3Info.Controls.Add(this.rdoAutoArming3NightWithGuests);
      this.pnlAutoArming3Info.Controls.Add(this.rdoAutoArming3Day);
      this.pnlAutoArming3Info.Controls.Add(this.rdoAutoArming3Night);
      this.pnlAutoArming3Info.Controls.Add(this.rdoAutoArming3Away);
      this.pnlAutoArming3Info.Location = new System.Drawing.Point(293, 147);
      this.pnlAutoArming3Info.Name = "pnlAutoArming3Info";
      this.pnlAutoArming3Info.Size = new System.Drawing.Size(265, 66);
      this.pnlAutoArming3Info.TabIndex = 13;
      // 
      // rdoAutoArming3NightWithGuests
      // 
      this.rdoAutoArming3NightWithGuests.AutoSize = true;
      this.rdoAutoArming3NightWithGuests.Location = new System.Drawing.Point(101, 8);
      this.rdoAutoArming3NightWithGuests.Name = "rdoAutoArming3NightWithGuests";
      this.rdoAutoArming3NightWithGuests.Size = new System.Drawing.Size(124, 21);
      this.rdoAutoArming3NightWithGuests.TabIndex = 3;
      this.rdoAutoArming3NightWithGuests.TabStop = true;
      this.rdoAutoArming3NightWithGuests.Tag = "24";
      this.rdoAutoArming3NightWithGuests.Text = "Night with guests";
      this.rdoAutoArming3NightWithGuests.UseVisualStyleBackColor = true;
      this.rdoAutoArming3NightWithGuests.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming3Day
      // 
      this.rdoAutoArming3Day.AutoSize = true;
      this.rdoAutoArming3Day.Location = new System.Drawing.Point(101, 32);
      this.rdoAutoArming3Day.Name = "rdoAutoArming3Day";
      this.rdoAutoArming3Day.Size = new System.Drawing.Size(48, 21);
      this.rdoAutoArming3Day.TabIndex = 2;
      this.rdoAutoArming3Day.TabStop = true;
      this.rdoAutoArming3Day.Tag = "28";
      this.rdoAutoArming3Day.Text = "Day";
      this.rdoAutoArming3Day.UseVisualStyleBackColor = true;
      this.rdoAutoArming3Day.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming3Night
      // 
      this.rdoAutoArming3Night.AutoSize = true;
      this.rdoAutoArming3Night.Location = new System.Drawing.Point(12, 32);
      this.rdoAutoArming3Night.Name = "rdoAutoArming3Night";
      this.rdoAutoArming3Night.Size = new System.Drawing.Size(57, 21);
      this.rdoAutoArming3Night.TabIndex = 1;
      this.rdoAutoArming3Night.TabStop = true;
      this.rdoAutoArming3Night.Tag = "22";
      this.rdoAutoArming3Night.Text = "Night";
      this.rdoAutoArming3Night.UseVisualStyleBackColor = true;
      this.rdoAutoArming3Night.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming3Away
      // 
      this.rdoAutoArming3Away.AutoSize = true;
      this.rdoAutoArming3Away.Location = new System.Drawing.Point(12, 8);
      this.rdoAutoArming3Away.Name = "rdoAutoArming3Away";
      this.rdoAutoArming3Away.Size = new System.Drawing.Size(57, 21);
      this.rdoAutoArming3Away.TabIndex = 0;
      this.rdoAutoArming3Away.TabStop = true;
      this.rdoAutoArming3Away.Tag = "21";
      this.rdoAutoArming3Away.Text = "Away";
      this.rdoAutoArming3Away.UseVisualStyleBackColor = true;
      this.rdoAutoArming3Away.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // pnlAutoArming2Info
      // 
      this.pnlAutoArming2Info.Controls.Add(this.rdoAutoArming2NightWithGuests);
      this.pnlAutoArming2Info.Controls.Add(this.rdoAutoArming2Day);
      this.pnlAutoArming2Info.Controls.Add(this.rdoAutoArming2Night);
      this.pnlAutoArming2Info.Controls.Add(this.rdoAutoArming2Away);
      this.pnlAutoArming2Info.Location = new System.Drawing.Point(293, 80);
      this.pnlAutoArming2Info.Name = "pnlAutoArming2Info";
      this.pnlAutoArming2Info.Size = new System.Drawing.Size(265, 61);
      this.pnlAutoArming2Info.TabIndex = 12;
      // 
      // rdoAutoArming2NightWithGuests
      // 
      this.rdoAutoArming2NightWithGuests.AutoSize = true;
      this.rdoAutoArming2NightWithGuests.Location = new System.Drawing.Point(101, 11);
      this.rdoAutoArming2NightWithGuests.Name = "rdoAutoArming2NightWithGuests";
      this.rdoAutoArming2NightWithGuests.Size = new System.Drawing.Size(124, 21);
      this.rdoAutoArming2NightWithGuests.TabIndex = 3;
      this.rdoAutoArming2NightWithGuests.TabStop = true;
      this.rdoAutoArming2NightWithGuests.Tag = "14";
      this.rdoAutoArming2NightWithGuests.Text = "Night with guests";
      this.rdoAutoArming2NightWithGuests.UseVisualStyleBackColor = true;
      this.rdoAutoArming2NightWithGuests.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming2Day
      // 
      this.rdoAutoArming2Day.AutoSize = true;
      this.rdoAutoArming2Day.Location = new System.Drawing.Point(101, 35);
      this.rdoAutoArming2Day.Name = "rdoAutoArming2Day";
      this.rdoAutoArming2Day.Size = new System.Drawing.Size(48, 21);
      this.rdoAutoArming2Day.TabIndex = 2;
      this.rdoAutoArming2Day.TabStop = true;
      this.rdoAutoArming2Day.Tag = "18";
      this.rdoAutoArming2Day.Text = "Day";
      this.rdoAutoArming2Day.UseVisualStyleBackColor = true;
      this.rdoAutoArming2Day.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming2Night
      // 
      this.rdoAutoArming2Night.AutoSize = true;
      this.rdoAutoArming2Night.Location = new System.Drawing.Point(12, 35);
      this.rdoAutoArming2Night.Name = "rdoAutoArming2Night";
      this.rdoAutoArming2Night.Size = new System.Drawing.Size(57, 21);
      this.rdoAutoArming2Night.TabIndex = 1;
      this.rdoAutoArming2Night.TabStop = true;
      this.rdoAutoArming2Night.Tag = "12";
      this.rdoAutoArming2Night.Text = "Night";
      this.rdoAutoArming2Night.UseVisualStyleBackColor = true;
      this.rdoAutoArming2Night.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming2Away
      // 
      this.rdoAutoArming2Away.AutoSize = true;
      this.rdoAutoArming2Away.Location = new System.Drawing.Point(12, 11);
      this.rdoAutoArming2Away.Name = "rdoAutoArming2Away";
      this.rdoAutoArming2Away.Size = new System.Drawing.Size(57, 21);
      this.rdoAutoArming2Away.TabIndex = 0;
      this.rdoAutoArming2Away.TabStop = true;
      this.rdoAutoArming2Away.Tag = "11";
      this.rdoAutoArming2Away.Text = "Away";
      this.rdoAutoArming2Away.UseVisualStyleBackColor = true;
      this.rdoAutoArming2Away.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // pnlAutoArming1Info
      // 
      this.pnlAutoArming1Info.Controls.Add(this.rdoAutoArming1NightWithGuests);
      this.pnlAutoArming1Info.Controls.Add(this.rdoAutoArming1Day);
      this.pnlAutoArming1Info.Controls.Add(this.rdoAutoArming1Night);
      this.pnlAutoArming1Info.Controls.Add(this.rdoAutoArming1Away);
      this.pnlAutoArming1Info.Location = new System.Drawing.Point(293, 11);
      this.pnlAutoArming1Info.Name = "pnlAutoArming1Info";
      this.pnlAutoArming1Info.Size = new System.Drawing.Size(265, 63);
      this.pnlAutoArming1Info.TabIndex = 11;
      // 
      // rdoAutoArming1NightWithGuests
      // 
      this.rdoAutoArming1NightWithGuests.AutoSize = true;
      this.rdoAutoArming1NightWithGuests.Location = new System.Drawing.Point(101, 8);
      this.rdoAutoArming1NightWithGuests.Name = "rdoAutoArming1NightWithGuests";
      this.rdoAutoArming1NightWithGuests.Size = new System.Drawing.Size(124, 21);
      this.rdoAutoArming1NightWithGuests.TabIndex = 3;
      this.rdoAutoArming1NightWithGuests.TabStop = true;
      this.rdoAutoArming1NightWithGuests.Tag = "4";
      this.rdoAutoArming1NightWithGuests.Text = "Night with guests";
      this.rdoAutoArming1NightWithGuests.UseVisualStyleBackColor = true;
      this.rdoAutoArming1NightWithGuests.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming1Day
      // 
      this.rdoAutoArming1Day.AutoSize = true;
      this.rdoAutoArming1Day.Location = new System.Drawing.Point(101, 32);
      this.rdoAutoArming1Day.Name = "rdoAutoArming1Day";
      this.rdoAutoArming1Day.Size = new System.Drawing.Size(48, 21);
      this.rdoAutoArming1Day.TabIndex = 2;
      this.rdoAutoArming1Day.TabStop = true;
      this.rdoAutoArming1Day.Tag = "8";
      this.rdoAutoArming1Day.Text = "Day";
      this.rdoAutoArming1Day.UseVisualStyleBackColor = true;
      this.rdoAutoArming1Day.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming1Night
      // 
      this.rdoAutoArming1Night.AutoSize = true;
      this.rdoAutoArming1Night.Location = new System.Drawing.Point(12, 32);
      this.rdoAutoArming1Night.Name = "rdoAutoArming1Night";
      this.rdoAutoArming1Night.Size = new System.Drawing.Size(57, 21);
      this.rdoAutoArming1Night.TabIndex = 1;
      this.rdoAutoArming1Night.TabStop = true;
      this.rdoAutoArming1Night.Tag = "02";
      this.rdoAutoArming1Night.Text = "Night";
      this.rdoAutoArming1Night.UseVisualStyleBackColor = true;
      this.rdoAutoArming1Night.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // rdoAutoArming1Away
      // 
      this.rdoAutoArming1Away.AutoSize = true;
      this.rdoAutoArming1Away.Location = new System.Drawing.Point(12, 8);
      this.rdoAutoArming1Away.Name = "rdoAutoArming1Away";
      this.rdoAutoArming1Away.Size = new System.Drawing.Size(57, 21);
      this.rdoAutoArming1Away.TabIndex = 0;
      this.rdoAutoArming1Away.TabStop = true;
      this.rdoAutoArming1Away.Tag = "01";
      this.rdoAutoArming1Away.Text = "Away";
      this.rdoAutoArming1Away.UseVisualStyleBackColor = true;
      this.rdoAutoArming1Away.CheckedChanged += new System.EventHandler(this.rdoAutoArming1Away_CheckedChanged);
      // 
      // chkAutoArming3
      // 
      this.chkAutoArming3.AutoSize = true;
      this.chkAutoArming3.Location = new System.Drawing.Point(16, 160);
      this.chkAutoArming3.Name = "chkAutoArming3";
      this.chkAutoArming3.Size = new System.Drawing.Size(98, 21);
      this.chkAutoArming3.TabIndex = 6;
      this.chkAutoArming3.Tag = "2";
      this.chkAutoArming3.Text = "Auto Arming";
      this.chkAutoArming3.UseVisualStyleBackColor = true;
      this.chkAutoArming3.CheckedChanged += new System.EventHandler(this.chkAutoArming1_CheckedChanged);
      // 
      // chkAutoArming2
      // 
      this.chkAutoArming2.AutoSize = true;
      this.chkAutoArming2.Location = new System.Drawing.Point(16, 88);
      this.chkAutoArming2.Name = "chkAutoArming2";
      this.chkAutoArming2.Size = new System.Drawing.Size(98, 21);
      this.chkAutoArming2.TabIndex = 5;
      this.chkAutoArming2.Tag = "1";
      this.chkAutoArming2.Text = "Auto Arming";
      this.chkAutoArming2.UseVisualStyleBackColor = true;
      this.chkAutoArming2.CheckedChanged += new System.EventHandler(this.chkAutoArming1_CheckedChanged);
      // 
      // chkAutoArming1
      // 
      this.chkAutoArming1.AutoSize = true;
      this.chkAutoArming1.Location = new System.Drawing.Point(16, 16);
      this.chkAutoArming1.Name = "chkAutoArming1";
      this.chkAutoArming1.Size = new System.Drawing.Size(98, 21);
      this.chkAutoArming1.TabIndex = 4;
      this.chkAutoArming1.Tag = "0";
      this.chkAutoArming1.Text = "Auto Arming";
      this.chkAutoArming1.UseVisualStyleBackColor = true;
      this.chkAutoArming1.CheckedChanged += new System.EventHandler(this.chkAutoArming1_CheckedChanged);
      // 
      // pnlArmingSettingModeSelect
      // 
      this.pnlArmingSettingModeSelect.BackColor = System.Drawing.Color.White;
      this.pnlArmingSettingModeSelect.Controls.Add(this.lbArmingSettingMode);
      this.pnlArmingSettingModeSelect.Controls.Add(this.cmbArmingSettingMode);
      this.pnlArmingSettingModeSelect.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlArmingSettingModeSelect.Location = new System.Drawing.Point(0, 0);
      this.pnlArmingSettingModeSelect.Name = "pnlArmingSettingModeSelect";
      this.pnlArmingSettingModeSelect.Size = new System.Drawing.Size(240, 219);
      this.pnlArmingSettingModeSelect.TabIndex = 5;
      // 
      // lbArmingSettingMode
      // 
      this.lbArmingSettingMode.AutoSize = true;
      this.lbArmingSettingMode.Location = new System.Drawing.Point(8, 88);
      this.lbArmingSettingMode.Name = "lbArmingSettingMode";
      this.lbArmingSettingMode.Size = new System.Drawing.Size(41, 17);
      this.lbArmingSettingMode.TabIndex = 2;
      this.lbArmingSettingMode.Text = "Mode";
      // 
      // cmbArmingSettingMode
      // 
      this.cmbArmingSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbArmingSettingMode.FormattingEnabled = true;
      this.cmbArmingSettingMode.Location = new System.Drawing.Point(55, 84);
      this.cmbArmingSettingMode.Name = "cmbArmingSettingMode";
      this.cmbArmingSettingMode.Size = new System.Drawing.Size(154, 23);
      this.cmbArmingSettingMode.TabIndex = 3;
      this.cmbArmingSettingMode.SelectedIndexChanged += new System.EventHandler(this.cmbArmingSettingMode_SelectedIndexChanged);
      // 
      // pnlArmingSettingSelectArea
      // 
      this.pnlArmingSettingSelectArea.BackColor = System.Drawing.Color.White;
      this.pnlArmingSettingSelectArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlArmingSettingSelectArea.Controls.Add(this.lbArmingSettingAreaEnable);
      this.pnlArmingSettingSelectArea.Controls.Add(this.lbArmingSettingHint);
      this.pnlArmingSettingSelectArea.Controls.Add(this.cmbArmingSettingSelectArea);
      this.pnlArmingSettingSelectArea.Controls.Add(this.lbArmingSettingAreaNo);
      this.pnlArmingSettingSelectArea.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlArmingSettingSelectArea.Location = new System.Drawing.Point(3, 4);
      this.pnlArmingSettingSelectArea.Name = "pnlArmingSettingSelectArea";
      this.pnlArmingSettingSelectArea.Size = new System.Drawing.Size(990, 68);
      this.pnlArmingSettingSelectArea.TabIndex = 2;
      // 
      // lbArmingSettingAreaEnable
      // 
      this.lbArmingSettingAreaEnable.AutoSize = true;
      this.lbArmingSettingAreaEnable.ForeColor = System.Drawing.Color.Red;
      this.lbArmingSettingAreaEnable.Location = new System.Drawing.Point(236, 11);
      this.lbArmingSettingAreaEnable.Name = "lbArmingSettingAreaEnable";
      this.lbArmingSettingAreaEnable.Size = new System.Drawing.Size(46, 17);
      this.lbArmingSettingAreaEnable.TabIndex = 14;
      this.lbArmingSettingAreaEnable.Text = "Enable";
      // 
      // lbArmingSettingHint
      // 
      this.lbArmingSettingHint.AutoSize = true;
      this.lbArmingSettingHint.ForeColor = System.Drawing.Color.Red;
      this.lbArmingSettingHint.Location = new System.Drawing.Point(11, 43);
      this.lbArmingSettingHint.Name = "lbArmingSettingHint";
      this.lbArmingSettingHint.Size = new System.Drawing.Size(492, 17);
      this.lbArmingSettingHint.TabIndex = 13;
      this.lbArmingSettingHint.Text = "Different types of arming can set different goals.Each type can be set up to 32 t" +
    "argets.";
      // 
      // cmbArmingSettingSelectArea
      // 
      this.cmbArmingSettingSelectArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbArmingSettingSelectArea.FormattingEnabled = true;
      this.cmbArmingSettingSelectArea.Location = new System.Drawing.Point(99, 7);
      this.cmbArmingSettingSelectArea.Name = "cmbArmingSettingSelectArea";
      this.cmbArmingSettingSelectArea.Size = new System.Drawing.Size(121, 23);
      this.cmbArmingSettingSelectArea.TabIndex = 1;
      this.cmbArmingSettingSelectArea.SelectedIndexChanged += new System.EventHandler(this.cmbArmingSettingSelectArea_SelectedIndexChanged);
      // 
      // lbArmingSettingAreaNo
      // 
      this.lbArmingSettingAreaNo.AutoSize = true;
      this.lbArmingSettingAreaNo.Location = new System.Drawing.Point(11, 11);
      this.lbArmingSettingAreaNo.Name = "lbArmingSettingAreaNo";
      this.lbArmingSettingAreaNo.Size = new System.Drawing.Size(58, 17);
      this.lbArmingSettingAreaNo.TabIndex = 0;
      this.lbArmingSettingAreaNo.Text = "Area No.";
      // 
      // tabAlarmCommands
      // 
      this.tabAlarmCommands.BackColor = System.Drawing.Color.White;
      this.tabAlarmCommands.Controls.Add(this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom);
      this.tabAlarmCommands.Controls.Add(this.pnlAlarmCommandsSelectArea);
      this.tabAlarmCommands.Location = new System.Drawing.Point(4, 24);
      this.tabAlarmCommands.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabAlarmCommands.Name = "tabAlarmCommands";
      this.tabAlarmCommands.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabAlarmCommands.Size = new System.Drawing.Size(996, 584);
      this.tabAlarmCommands.TabIndex = 3;
        }
        #endregion
    }
}
