using System.Windows.Forms;


namespace ZalteRo
{
public partial class FrmSecurity : Form
{
        private void InitializeComponentPart3()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSecurity));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabAlarmCommands.Text = "Alarm commands";
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.Controls.Add(this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom);
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.Controls.Add(this.dgvAlarmCommandsType);
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.Location = new System.Drawing.Point(3, 80);
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.Name = "pnlAlarmCommandsTwoDgvAndAlarmTargetFrom";
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.Size = new System.Drawing.Size(990, 500);
			this.pnlAlarmCommandsTwoDgvAndAlarmTargetFrom.TabIndex = 28;
			// 
			// pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom
			// 
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.pnlTarget3);
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.pnlAlarmCommandsAlarmTargetFrom);
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.Location = new System.Drawing.Point(184, 0);
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.Name = "pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom";
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.Size = new System.Drawing.Size(806, 500);
			this.pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom.TabIndex = 26;
			// 
			// pnlTarget3
			// 
			this.pnlTarget3.BackColor = System.Drawing.Color.White;
			this.pnlTarget3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTarget3.Location = new System.Drawing.Point(0, 35);
			this.pnlTarget3.Name = "pnlTarget3";
			this.pnlTarget3.Size = new System.Drawing.Size(806, 465);
			this.pnlTarget3.TabIndex = 6;
			// 
			// pnlAlarmCommandsAlarmTargetFrom
			// 
			this.pnlAlarmCommandsAlarmTargetFrom.BackColor = System.Drawing.Color.White;
			this.pnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.lbAlarmCommandsTargetFrom);
			this.pnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.btnAlarmCommandsRead);
			this.pnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.txtAlarmCommandsReadNum1);
			this.pnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.txtAlarmCommandsReadNum2);
			this.pnlAlarmCommandsAlarmTargetFrom.Controls.Add(this.lbAlarmCommandsTargetTo);
			this.pnlAlarmCommandsAlarmTargetFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlAlarmCommandsAlarmTargetFrom.Location = new System.Drawing.Point(0, 0);
			this.pnlAlarmCommandsAlarmTargetFrom.Name = "pnlAlarmCommandsAlarmTargetFrom";
			this.pnlAlarmCommandsAlarmTargetFrom.Size = new System.Drawing.Size(806, 35);
			this.pnlAlarmCommandsAlarmTargetFrom.TabIndex = 5;
			// 
			// lbAlarmCommandsTargetFrom
			// 
			this.lbAlarmCommandsTargetFrom.AutoSize = true;
			this.lbAlarmCommandsTargetFrom.Location = new System.Drawing.Point(36, 8);
			this.lbAlarmCommandsTargetFrom.Name = "lbAlarmCommandsTargetFrom";
			this.lbAlarmCommandsTargetFrom.Size = new System.Drawing.Size(113, 17);
			this.lbAlarmCommandsTargetFrom.TabIndex = 0;
			this.lbAlarmCommandsTargetFrom.Text = "Targets from(1-32)";
			// 
			// btnAlarmCommandsRead
			// 
			this.btnAlarmCommandsRead.Location = new System.Drawing.Point(505, 2);
			this.btnAlarmCommandsRead.Name = "btnAlarmCommandsRead";
			this.btnAlarmCommandsRead.Size = new System.Drawing.Size(80, 32);
			this.btnAlarmCommandsRead.TabIndex = 4;
			this.btnAlarmCommandsRead.Text = "Read";
			this.btnAlarmCommandsRead.UseVisualStyleBackColor = true;
			this.btnAlarmCommandsRead.Click += new System.EventHandler(this.btnAlarmCommandsRead_Click);
			// 
			// txtAlarmCommandsReadNum1
			// 
			this.txtAlarmCommandsReadNum1.Location = new System.Drawing.Point(204, 5);
			this.txtAlarmCommandsReadNum1.Name = "txtAlarmCommandsReadNum1";
			this.txtAlarmCommandsReadNum1.Size = new System.Drawing.Size(100, 24);
			this.txtAlarmCommandsReadNum1.TabIndex = 1;
			this.txtAlarmCommandsReadNum1.Text = "1";
			this.txtAlarmCommandsReadNum1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlarmCommandsReadNum1_KeyDown);
			this.txtAlarmCommandsReadNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			this.txtAlarmCommandsReadNum1.Leave += new System.EventHandler(this.txtAlarmCommandsReadNum1_TextChanged);
			// 
			// txtAlarmCommandsReadNum2
			// 
			this.txtAlarmCommandsReadNum2.Location = new System.Drawing.Point(388, 5);
			this.txtAlarmCommandsReadNum2.Name = "txtAlarmCommandsReadNum2";
			this.txtAlarmCommandsReadNum2.Size = new System.Drawing.Size(100, 24);
			this.txtAlarmCommandsReadNum2.TabIndex = 3;
			this.txtAlarmCommandsReadNum2.Text = "8";
			this.txtAlarmCommandsReadNum2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlarmCommandsReadNum1_KeyDown);
			this.txtAlarmCommandsReadNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			this.txtAlarmCommandsReadNum2.Leave += new System.EventHandler(this.txtAlarmCommandsReadNum2_TextChanged);
			// 
			// lbAlarmCommandsTargetTo
			// 
			this.lbAlarmCommandsTargetTo.AutoSize = true;
			this.lbAlarmCommandsTargetTo.Location = new System.Drawing.Point(339, 8);
			this.lbAlarmCommandsTargetTo.Name = "lbAlarmCommandsTargetTo";
			this.lbAlarmCommandsTargetTo.Size = new System.Drawing.Size(21, 17);
			this.lbAlarmCommandsTargetTo.TabIndex = 2;
			this.lbAlarmCommandsTargetTo.Text = "To";
			// 
			// dgvAlarmCommandsType
			// 
			this.dgvAlarmCommandsType.AllowUserToAddRows = false;
			this.dgvAlarmCommandsType.AllowUserToDeleteRows = false;
			this.dgvAlarmCommandsType.AllowUserToResizeRows = false;
			this.dgvAlarmCommandsType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvAlarmCommandsType.BackgroundColor = System.Drawing.Color.White;
			this.dgvAlarmCommandsType.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 10F);
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAlarmCommandsType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.dgvAlarmCommandsType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAlarmCommandsType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2,
            this.dataGridViewTextBoxColumn15});
			this.dgvAlarmCommandsType.Dock = System.Windows.Forms.DockStyle.Left;
			this.dgvAlarmCommandsType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvAlarmCommandsType.EnableHeadersVisualStyles = false;
			this.dgvAlarmCommandsType.Location = new System.Drawing.Point(0, 0);
			this.dgvAlarmCommandsType.MultiSelect = false;
			this.dgvAlarmCommandsType.Name = "dgvAlarmCommandsType";
			this.dgvAlarmCommandsType.ReadOnly = true;
			this.dgvAlarmCommandsType.RowHeadersVisible = false;
			this.dgvAlarmCommandsType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAlarmCommandsType.Size = new System.Drawing.Size(184, 500);
			this.dgvAlarmCommandsType.TabIndex = 25;
			this.dgvAlarmCommandsType.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarmCommandsType_CellClick);
			this.dgvAlarmCommandsType.SelectionChanged += new System.EventHandler(this.dgvAlarmCommandsType_SelectionChanged);
			// 
			// dataGridViewImageColumn2
			// 
			this.dataGridViewImageColumn2.FillWeight = 20F;
			this.dataGridViewImageColumn2.HeaderText = "";
			this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
			this.dataGridViewImageColumn2.ReadOnly = true;
			this.dataGridViewImageColumn2.Visible = false;
			// 
			// dataGridViewTextBoxColumn15
			// 
			this.dataGridViewTextBoxColumn15.HeaderText = "Type";
			this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
			this.dataGridViewTextBoxColumn15.ReadOnly = true;
			this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// pnlAlarmCommandsSelectArea
			// 
			this.pnlAlarmCommandsSelectArea.BackColor = System.Drawing.Color.White;
			this.pnlAlarmCommandsSelectArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAlarmCommandsSelectArea.Controls.Add(this.lbAlarmCommandsAreaEnable);
			this.pnlAlarmCommandsSelectArea.Controls.Add(this.lbAlarmCommandsHint);
			this.pnlAlarmCommandsSelectArea.Controls.Add(this.cmbAlarmCommandsSelectArea);
			this.pnlAlarmCommandsSelectArea.Controls.Add(this.lbAlarmCommandsAreaNo);
			this.pnlAlarmCommandsSelectArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlAlarmCommandsSelectArea.Location = new System.Drawing.Point(3, 4);
			this.pnlAlarmCommandsSelectArea.Name = "pnlAlarmCommandsSelectArea";
			this.pnlAlarmCommandsSelectArea.Size = new System.Drawing.Size(990, 76);
			this.pnlAlarmCommandsSelectArea.TabIndex = 3;
			// 
			// lbAlarmCommandsAreaEnable
			// 
			this.lbAlarmCommandsAreaEnable.AutoSize = true;
			this.lbAlarmCommandsAreaEnable.ForeColor = System.Drawing.Color.Red;
			this.lbAlarmCommandsAreaEnable.Location = new System.Drawing.Point(219, 13);
			this.lbAlarmCommandsAreaEnable.Name = "lbAlarmCommandsAreaEnable";
			this.lbAlarmCommandsAreaEnable.Size = new System.Drawing.Size(46, 17);
			this.lbAlarmCommandsAreaEnable.TabIndex = 14;
			this.lbAlarmCommandsAreaEnable.Text = "Enable";
			// 
			// lbAlarmCommandsHint
			// 
			this.lbAlarmCommandsHint.AutoSize = true;
			this.lbAlarmCommandsHint.ForeColor = System.Drawing.Color.Red;
			this.lbAlarmCommandsHint.Location = new System.Drawing.Point(6, 44);
			this.lbAlarmCommandsHint.Name = "lbAlarmCommandsHint";
			this.lbAlarmCommandsHint.Size = new System.Drawing.Size(554, 17);
			this.lbAlarmCommandsHint.TabIndex = 13;
			this.lbAlarmCommandsHint.Text = "Once alarm. the device triggers different goals accoring to the type of alarm.Each" +
    " type can be set";
			// 
			// cmbAlarmCommandsSelectArea
			// 
			this.cmbAlarmCommandsSelectArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlarmCommandsSelectArea.FormattingEnabled = true;
			this.cmbAlarmCommandsSelectArea.Location = new System.Drawing.Point(83, 10);
			this.cmbAlarmCommandsSelectArea.Name = "cmbAlarmCommandsSelectArea";
			this.cmbAlarmCommandsSelectArea.Size = new System.Drawing.Size(121, 23);
			this.cmbAlarmCommandsSelectArea.TabIndex = 1;
			this.cmbAlarmCommandsSelectArea.SelectedIndexChanged += new System.EventHandler(this.cmbAlarmCommandsSelectArea_SelectedIndexChanged);
			// 
			// lbAlarmCommandsAreaNo
			// 
			this.lbAlarmCommandsAreaNo.AutoSize = true;
			this.lbAlarmCommandsAreaNo.Location = new System.Drawing.Point(6, 13);
			this.lbAlarmCommandsAreaNo.Name = "lbAlarmCommandsAreaNo";
			this.lbAlarmCommandsAreaNo.Size = new System.Drawing.Size(58, 17);
			this.lbAlarmCommandsAreaNo.TabIndex = 0;
			this.lbAlarmCommandsAreaNo.Text = "Area No.";
			// 
			// tabVacationSetting
			// 
			this.tabVacationSetting.BackColor = System.Drawing.Color.White;
			this.tabVacationSetting.Controls.Add(this.pnlVacationSettingTwoDgv);
			this.tabVacationSetting.Controls.Add(this.pnlVacationSettingSelectArea);
			this.tabVacationSetting.Location = new System.Drawing.Point(4, 24);
			this.tabVacationSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabVacationSetting.Name = "tabVacationSetting";
			this.tabVacationSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabVacationSetting.Size = new System.Drawing.Size(996, 584);
			this.tabVacationSetting.TabIndex = 4;
			this.tabVacationSetting.Text = "Vacation setting";
			// 
			// pnlVacationSettingTwoDgv
			// 
			this.pnlVacationSettingTwoDgv.Controls.Add(this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom);
			this.pnlVacationSettingTwoDgv.Controls.Add(this.dgvVacationSettingType);
			this.pnlVacationSettingTwoDgv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVacationSettingTwoDgv.Location = new System.Drawing.Point(3, 62);
			this.pnlVacationSettingTwoDgv.Name = "pnlVacationSettingTwoDgv";
			this.pnlVacationSettingTwoDgv.Size = new System.Drawing.Size(990, 518);
			this.pnlVacationSettingTwoDgv.TabIndex = 29;
			// 
			// pnlVacationSettingInfoAndpnlVacationSettingTargetFrom
			// 
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.Controls.Add(this.pnlTarget4);
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.Controls.Add(this.pnlVacationSettingTargetFrom);
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.Location = new System.Drawing.Point(0, 218);
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.Name = "pnlVacationSettingInfoAndpnlVacationSettingTargetFrom";
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.Size = new System.Drawing.Size(990, 300);
			this.pnlVacationSettingInfoAndpnlVacationSettingTargetFrom.TabIndex = 26;
			// 
			// pnlTarget4
			// 
			this.pnlTarget4.BackColor = System.Drawing.Color.White;
			this.pnlTarget4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTarget4.Location = new System.Drawing.Point(0, 40);
			this.pnlTarget4.Name = "pnlTarget4";
			this.pnlTarget4.Size = new System.Drawing.Size(990, 260);
			this.pnlTarget4.TabIndex = 6;
			// 
			// pnlVacationSettingTargetFrom
			// 
			this.pnlVacationSettingTargetFrom.BackColor = System.Drawing.Color.White;
			this.pnlVacationSettingTargetFrom.Controls.Add(this.lbVacation1);
			this.pnlVacationSettingTargetFrom.Controls.Add(this.btnVacation);
			this.pnlVacationSettingTargetFrom.Controls.Add(this.txtVacation1);
			this.pnlVacationSettingTargetFrom.Controls.Add(this.txtVacation2);
			this.pnlVacationSettingTargetFrom.Controls.Add(this.lbVacation2);
			this.pnlVacationSettingTargetFrom.Controls.Add(this.rdoVacationSettingTargetsOFF);
			this.pnlVacationSettingTargetFrom.Controls.Add(this.rdoVacationSettingTargetsON);
			this.pnlVacationSettingTargetFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlVacationSettingTargetFrom.Location = new System.Drawing.Point(0, 0);
			this.pnlVacationSettingTargetFrom.Name = "pnlVacationSettingTargetFrom";
			this.pnlVacationSettingTargetFrom.Size = new System.Drawing.Size(990, 40);
			this.pnlVacationSettingTargetFrom.TabIndex = 5;
			// 
			// lbVacation1
			// 
			this.lbVacation1.AutoSize = true;
			this.lbVacation1.Location = new System.Drawing.Point(11, 10);
			this.lbVacation1.Name = "lbVacation1";
			this.lbVacation1.Size = new System.Drawing.Size(113, 17);
			this.lbVacation1.TabIndex = 7;
			this.lbVacation1.Text = "Targets from(1-32)";
			// 
			// btnVacation
			// 
			this.btnVacation.Location = new System.Drawing.Point(612, 4);
			this.btnVacation.Name = "btnVacation";
			this.btnVacation.Size = new System.Drawing.Size(80, 32);
			this.btnVacation.TabIndex = 11;
			this.btnVacation.Text = "Read";
			this.btnVacation.UseVisualStyleBackColor = true;
			// 
			// txtVacation1
			// 
			this.txtVacation1.Location = new System.Drawing.Point(179, 7);
			this.txtVacation1.Name = "txtVacation1";
			this.txtVacation1.Size = new System.Drawing.Size(100, 24);
			this.txtVacation1.TabIndex = 8;
			this.txtVacation1.Text = "1";
			this.txtVacation1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			this.txtVacation1.Leave += new System.EventHandler(this.txtVacation1_Leave);
			// 
			// txtVacation2
			// 
			this.txtVacation2.Location = new System.Drawing.Point(352, 7);
			this.txtVacation2.Name = "txtVacation2";
			this.txtVacation2.Size = new System.Drawing.Size(100, 24);
			this.txtVacation2.TabIndex = 10;
			this.txtVacation2.Text = "8";
			this.txtVacation2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			this.txtVacation2.Leave += new System.EventHandler(this.txtVacation2_Leave);
			// 
			// lbVacation2
			// 
			this.lbVacation2.AutoSize = true;
			this.lbVacation2.Location = new System.Drawing.Point(302, 10);
			this.lbVacation2.Name = "lbVacation2";
			this.lbVacation2.Size = new System.Drawing.Size(21, 17);
			this.lbVacation2.TabIndex = 9;
			this.lbVacation2.Text = "To";
			// 
			// rdoVacationSettingTargetsOFF
			// 
			this.rdoVacationSettingTargetsOFF.AutoSize = true;
			this.rdoVacationSettingTargetsOFF.Location = new System.Drawing.Point(548, 7);
			this.rdoVacationSettingTargetsOFF.Name = "rdoVacationSettingTargetsOFF";
			this.rdoVacationSettingTargetsOFF.Size = new System.Drawing.Size(47, 21);
			this.rdoVacationSettingTargetsOFF.TabIndex = 6;
			this.rdoVacationSettingTargetsOFF.TabStop = true;
			this.rdoVacationSettingTargetsOFF.Tag = "1";
			this.rdoVacationSettingTargetsOFF.Text = "OFF";
			this.rdoVacationSettingTargetsOFF.UseVisualStyleBackColor = true;
			this.rdoVacationSettingTargetsOFF.CheckedChanged += new System.EventHandler(this.rdoVacationSettingTargetsONOrOFF_CheckedChanged);
			// 
			// rdoVacationSettingTargetsON
			// 
			this.rdoVacationSettingTargetsON.AutoSize = true;
			this.rdoVacationSettingTargetsON.Location = new System.Drawing.Point(474, 7);
			this.rdoVacationSettingTargetsON.Name = "rdoVacationSettingTargetsON";
			this.rdoVacationSettingTargetsON.Size = new System.Drawing.Size(47, 21);
			this.rdoVacationSettingTargetsON.TabIndex = 5;
			this.rdoVacationSettingTargetsON.TabStop = true;
			this.rdoVacationSettingTargetsON.Tag = "0";
			this.rdoVacationSettingTargetsON.Text = "ON ";
			this.rdoVacationSettingTargetsON.UseVisualStyleBackColor = true;
			this.rdoVacationSettingTargetsON.CheckedChanged += new System.EventHandler(this.rdoVacationSettingTargetsONOrOFF_CheckedChanged);
			// 
			// dgvVacationSettingType
			// 
			this.dgvVacationSettingType.AllowUserToAddRows = false;
			this.dgvVacationSettingType.AllowUserToDeleteRows = false;
			this.dgvVacationSettingType.AllowUserToResizeRows = false;
			this.dgvVacationSettingType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvVacationSettingType.BackgroundColor = System.Drawing.Color.White;
			this.dgvVacationSettingType.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 10F);
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvVacationSettingType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.dgvVacationSettingType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvVacationSettingType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtxtIndex,
            this.dgvchkVacationSettingEnable,
            this.dgvtxtVacationSettingStartTime,
            this.dgvtxtVacationSettingEndTime});
			this.dgvVacationSettingType.Dock = System.Windows.Forms.DockStyle.Top;
			this.dgvVacationSettingType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvVacationSettingType.EnableHeadersVisualStyles = false;
			this.dgvVacationSettingType.Location = new System.Drawing.Point(0, 0);
			this.dgvVacationSettingType.MultiSelect = false;
			this.dgvVacationSettingType.Name = "dgvVacationSettingType";
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 10F);
			dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvVacationSettingType.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
			this.dgvVacationSettingType.RowHeadersVisible = false;
			this.dgvVacationSettingType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvVacationSettingType.Size = new System.Drawing.Size(990, 218);
			this.dgvVacationSettingType.TabIndex = 25;
			this.dgvVacationSettingType.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVacationSettingType_CellClick);
			this.dgvVacationSettingType.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVacationSettingType_CellValueChanged);
			this.dgvVacationSettingType.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvList_CurrentCellDirtyStateChanged);
			this.dgvVacationSettingType.SelectionChanged += new System.EventHandler(this.dgvVacationSettingType_SelectionChanged);
			// 
			// dgvtxtIndex
			// 
			this.dgvtxtIndex.FillWeight = 40.36229F;
			this.dgvtxtIndex.HeaderText = "Index";
			this.dgvtxtIndex.Name = "dgvtxtIndex";
			this.dgvtxtIndex.ReadOnly = true;
			this.dgvtxtIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvchkVacationSettingEnable
			// 
			this.dgvchkVacationSettingEnable.FillWeight = 77.25574F;
			this.dgvchkVacationSettingEnable.HeaderText = "Enable";
			this.dgvchkVacationSettingEnable.Name = "dgvchkVacationSettingEnable";
			// 
			// dgvtxtVacationSettingStartTime
			// 
			this.dgvtxtVacationSettingStartTime.FillWeight = 135.7465F;
			this.dgvtxtVacationSettingStartTime.HeaderText = "Start time:";
			this.dgvtxtVacationSettingStartTime.Name = "dgvtxtVacationSettingStartTime";
			this.dgvtxtVacationSettingStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvtxtVacationSettingEndTime
			// 
			this.dgvtxtVacationSettingEndTime.FillWeight = 142.6355F;
			this.dgvtxtVacationSettingEndTime.HeaderText = "End time:";
			this.dgvtxtVacationSettingEndTime.Name = "dgvtxtVacationSettingEndTime";
			this.dgvtxtVacationSettingEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// pnlVacationSettingSelectArea
			// 
			this.pnlVacationSettingSelectArea.BackColor = System.Drawing.Color.White;
			this.pnlVacationSettingSelectArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlVacationSettingSelectArea.Controls.Add(this.lbVacationSettingAreaEnable);
			this.pnlVacationSettingSelectArea.Controls.Add(this.lbVacationSettingHint);
			this.pnlVacationSettingSelectArea.Controls.Add(this.cmbVacationSettingSelectArea);
			this.pnlVacationSettingSelectArea.Controls.Add(this.lbVacationSettingAreaNo);
			this.pnlVacationSettingSelectArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlVacationSettingSelectArea.Location = new System.Drawing.Point(3, 4);
			this.pnlVacationSettingSelectArea.Name = "pnlVacationSettingSelectArea";
			this.pnlVacationSettingSelectArea.Size = new System.Drawing.Size(990, 58);
			this.pnlVacationSettingSelectArea.TabIndex = 4;
			// 
			// lbVacationSettingAreaEnable
			// 
			this.lbVacationSettingAreaEnable.AutoSize = true;
			this.lbVacationSettingAreaEnable.ForeColor = System.Drawing.Color.Red;
			this.lbVacationSettingAreaEnable.Location = new System.Drawing.Point(218, 9);
			this.lbVacationSettingAreaEnable.Name = "lbVacationSettingAreaEnable";
			this.lbVacationSettingAreaEnable.Size = new System.Drawing.Size(46, 17);
			this.lbVacationSettingAreaEnable.TabIndex = 14;
			this.lbVacationSettingAreaEnable.Text = "Enable";
			// 
			// lbVacationSettingHint
			// 
			this.lbVacationSettingHint.AutoSize = true;
			this.lbVacationSettingHint.ForeColor = System.Drawing.Color.Red;
			this.lbVacationSettingHint.Location = new System.Drawing.Point(10, 33);
			this.lbVacationSettingHint.Name = "lbVacationSettingHint";
			this.lbVacationSettingHint.Size = new System.Drawing.Size(642, 17);
			this.lbVacationSettingHint.TabIndex = 13;
			this.lbVacationSettingHint.Text = "In holiday,you can set 8 time period to automatically start and stop working.Each" +
    " period can be set up 32 targets.";
			// 
			// cmbVacationSettingSelectArea
			// 
			this.cmbVacationSettingSelectArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVacationSettingSelectArea.FormattingEnabled = true;
			this.cmbVacationSettingSelectArea.Location = new System.Drawing.Point(90, 7);
			this.cmbVacationSettingSelectArea.Name = "cmbVacationSettingSelectArea";
			this.cmbVacationSettingSelectArea.Size = new System.Drawing.Size(121, 23);
			this.cmbVacationSettingSelectArea.TabIndex = 1;
			this.cmbVacationSettingSelectArea.SelectedIndexChanged += new System.EventHandler(this.cmbVacationSettingSelectArea_SelectedIndexChanged);
			// 
			// lbVacationSettingAreaNo
			// 
			this.lbVacationSettingAreaNo.AutoSize = true;
			this.lbVacationSettingAreaNo.Location = new System.Drawing.Point(10, 11);
			this.lbVacationSettingAreaNo.Name = "lbVacationSettingAreaNo";
			this.lbVacationSettingAreaNo.Size = new System.Drawing.Size(58, 17);
			this.lbVacationSettingAreaNo.TabIndex = 0;
			this.lbVacationSettingAreaNo.Text = "Area No.";
			// 
			// tabByPassSetting
			// 
			this.tabByPassSetting.BackColor = System.Drawing.Color.White;
			this.tabByPassSetting.Controls.Add(this.tabByPassSettingType);
			this.tabByPassSetting.Controls.Add(this.pnlByPassSettingSelectArea);
			this.tabByPassSetting.Location = new System.Drawing.Point(4, 24);
			this.tabByPassSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabByPassSetting.Name = "tabByPassSetting";
			this.tabByPassSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabByPassSetting.Size = new System.Drawing.Size(996, 584);
			this.tabByPassSetting.TabIndex = 5;
			this.tabByPassSetting.Text = "ByPass setting";
			// 
			// tabByPassSettingType
			// 
			this.tabByPassSettingType.Controls.Add(this.tabAlarmByPass);
			this.tabByPassSettingType.Controls.Add(this.tabArmingSettings);
			this.tabByPassSettingType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabByPassSettingType.Location = new System.Drawing.Point(3, 78);
			this.tabByPassSettingType.Name = "tabByPassSettingType";
			this.tabByPassSettingType.SelectedIndex = 0;
			this.tabByPassSettingType.Size = new System.Drawing.Size(990, 502);
			this.tabByPassSettingType.TabIndex = 6;
			this.tabByPassSettingType.SelectedIndexChanged += new System.EventHandler(this.tabByPassSettingType_SelectedIndexChanged);
			// 
			// tabAlarmByPass
			// 
			this.tabAlarmByPass.BackColor = System.Drawing.Color.White;
			this.tabAlarmByPass.Controls.Add(this.groupBox1);
			this.tabAlarmByPass.Controls.Add(this.panel3);
			this.tabAlarmByPass.ForeColor = System.Drawing.SystemColors.Control;
			this.tabAlarmByPass.Location = new System.Drawing.Point(4, 24);
			this.tabAlarmByPass.Name = "tabAlarmByPass";
			this.tabAlarmByPass.Padding = new System.Windows.Forms.Padding(3);
			this.tabAlarmByPass.Size = new System.Drawing.Size(982, 474);
			this.tabAlarmByPass.TabIndex = 0;
			this.tabAlarmByPass.Text = "Alarm+ByPass";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel5);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(3, 244);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(976, 227);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current selected index Targets";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.pnlTarget5);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(3, 20);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(970, 204);
			this.panel5.TabIndex = 10;
			// 
			// pnlTarget5
			// 
			this.pnlTarget5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTarget5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlTarget5.Location = new System.Drawing.Point(0, 0);
			this.pnlTarget5.Name = "pnlTarget5";
			this.pnlTarget5.Size = new System.Drawing.Size(970, 204);
			this.pnlTarget5.TabIndex = 10;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.panel1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(976, 241);
			this.panel3.TabIndex = 9;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.dgvAlarmPassType);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 42);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(976, 199);
			this.panel4.TabIndex = 10;
			// 
			// dgvAlarmPassType
			// 
			this.dgvAlarmPassType.AllowUserToAddRows = false;
			this.dgvAlarmPassType.AllowUserToResizeRows = false;
			this.dgvAlarmPassType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvAlarmPassType.BackgroundColor = System.Drawing.Color.White;
			this.dgvAlarmPassType.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 10F);
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvAlarmPassType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.dgvAlarmPassType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAlarmPassType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtxtAlarmPassTypeIndex,
            this.dgvchkAlarmPassTypeAlarm,
            this.dgvtxtAlarmPassTypeSubnetID,
            this.dgvtxtAlarmPassTypeDeviceID,
            this.dgvtxtAlarmPassTypeChannel,
            this.dgvchkAlarmPassTypeByPass,
            this.dgvcmbAlarmPassTypeTrigger,
            this.dgvtxtAlarmPassTypeStatus,
            this.dgvbtnAlarmPassTypeMode,
            this.dgvtxtAlarmPassTypeRemark});
			this.dgvAlarmPassType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvAlarmPassType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvAlarmPassType.EnableHeadersVisualStyles = false;
			this.dgvAlarmPassType.Location = new System.Drawing.Point(0, 0);
			this.dgvAlarmPassType.MultiSelect = false;
			this.dgvAlarmPassType.Name = "dgvAlarmPassType";
			this.dgvAlarmPassType.RowHeadersVisible = false;
			this.dgvAlarmPassType.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
			this.dgvAlarmPassType.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgvAlarmPassType.RowTemplate.Height = 27;
			this.dgvAlarmPassType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAlarmPassType.Size = new System.Drawing.Size(976, 199);
			this.dgvAlarmPassType.TabIndex = 7;
			this.dgvAlarmPassType.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarmPassType_CellClick);
			this.dgvAlarmPassType.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarmPassType_CellContentClick);
			this.dgvAlarmPassType.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarmPassType_CellValueChanged);
			this.dgvAlarmPassType.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvList_CurrentCellDirtyStateChanged);
			this.dgvAlarmPassType.SelectionChanged += new System.EventHandler(this.dgvAlarmPassType_SelectionChanged);
			// 
			// dgvtxtAlarmPassTypeIndex
			// 
			this.dgvtxtAlarmPassTypeIndex.HeaderText = "Index";
			this.dgvtxtAlarmPassTypeIndex.Name = "dgvtxtAlarmPassTypeIndex";
			this.dgvtxtAlarmPassTypeIndex.ReadOnly = true;
			this.dgvtxtAlarmPassTypeIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvchkAlarmPassTypeAlarm
			// 
			this.dgvchkAlarmPassTypeAlarm.HeaderText = "Alarm";
			this.dgvchkAlarmPassTypeAlarm.Name = "dgvchkAlarmPassTypeAlarm";
			this.dgvchkAlarmPassTypeAlarm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dgvtxtAlarmPassTypeSubnetID
			// 
			this.dgvtxtAlarmPassTypeSubnetID.HeaderText = "Subnet ID";
			this.dgvtxtAlarmPassTypeSubnetID.Name = "dgvtxtAlarmPassTypeSubnetID";
			this.dgvtxtAlarmPassTypeSubnetID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvtxtAlarmPassTypeDeviceID
			// 
			this.dgvtxtAlarmPassTypeDeviceID.HeaderText = "Device ID";
			this.dgvtxtAlarmPassTypeDeviceID.Name = "dgvtxtAlarmPassTypeDeviceID";
			this.dgvtxtAlarmPassTypeDeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvtxtAlarmPassTypeChannel
			// 
			this.dgvtxtAlarmPassTypeChannel.HeaderText = "Channel";
			this.dgvtxtAlarmPassTypeChannel.Name = "dgvtxtAlarmPassTypeChannel";
			this.dgvtxtAlarmPassTypeChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvchkAlarmPassTypeByPass
			// 
			this.dgvchkAlarmPassTypeByPass.HeaderText = "Bypass";
			this.dgvchkAlarmPassTypeByPass.Name = "dgvchkAlarmPassTypeByPass";
			// 
			// dgvcmbAlarmPassTypeTrigger
			// 
			this.dgvcmbAlarmPassTypeTrigger.HeaderText = "Trigger";
			this.dgvcmbAlarmPassTypeTrigger.Items.AddRange(new object[] {
            "NC",
            "NO"});
			this.dgvcmbAlarmPassTypeTrigger.Name = "dgvcmbAlarmPassTypeTrigger";
			// 
			// dgvtxtAlarmPassTypeStatus
			// 
			this.dgvtxtAlarmPassTypeStatus.HeaderText = "Status";
			this.dgvtxtAlarmPassTypeStatus.Name = "dgvtxtAlarmPassTypeStatus";
			this.dgvtxtAlarmPassTypeStatus.ReadOnly = true;
			this.dgvtxtAlarmPassTypeStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvtxtAlarmPassTypeStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dgvbtnAlarmPassTypeMode
			// 
			this.dgvbtnAlarmPassTypeMode.HeaderText = "Mode";
			this.dgvbtnAlarmPassTypeMode.Name = "dgvbtnAlarmPassTypeMode";
			// 
			// dgvtxtAlarmPassTypeRemark
			// 
			this.dgvtxtAlarmPassTypeRemark.HeaderText = "Remark";
			this.dgvtxtAlarmPassTypeRemark.Name = "dgvtxtAlarmPassTypeRemark";
			this.dgvtxtAlarmPassTypeRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btnAlarmByPassTypeRead);
			this.panel1.Controls.Add(this.txtAlarmByPassTypeNum1);
			this.panel1.Controls.Add(this.txtAlarmByPassTypeNum2);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(976, 42);
			this.panel1.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 17);
			this.label1.TabIndex = 5;
			this.label1.Text = "Index(1-32)   from\r\n";
			// 
			// btnAlarmByPassTypeRead
			// 
			this.btnAlarmByPassTypeRead.Location = new System.Drawing.Point(485, 3);
			this.btnAlarmByPassTypeRead.Name = "btnAlarmByPassTypeRead";
			this.btnAlarmByPassTypeRead.Size = new System.Drawing.Size(80, 32);
			this.btnAlarmByPassTypeRead.TabIndex = 9;
			this.btnAlarmByPassTypeRead.Text = "Read";
			this.btnAlarmByPassTypeRead.UseVisualStyleBackColor = true;
			this.btnAlarmByPassTypeRead.Click += new System.EventHandler(this.btnAlarmByPassTypeRead_Click);
			// 
			// txtAlarmByPassTypeNum1
			// 
			this.txtAlarmByPassTypeNum1.Location = new System.Drawing.Point(183, 8);
			this.txtAlarmByPassTypeNum1.Name = "txtAlarmByPassTypeNum1";
			this.txtAlarmByPassTypeNum1.Size = new System.Drawing.Size(100, 24);
			this.txtAlarmByPassTypeNum1.TabIndex = 6;
			this.txtAlarmByPassTypeNum1.Text = "1";
			this.txtAlarmByPassTypeNum1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlarmByPassTypeNum1_KeyDown);
			this.txtAlarmByPassTypeNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			this.txtAlarmByPassTypeNum1.Leave += new System.EventHandler(this.txtAlarmByPassTypeNum1_TextChanged);
			// 
			// txtAlarmByPassTypeNum2
			// 
			this.txtAlarmByPassTypeNum2.Location = new System.Drawing.Point(367, 8);
			this.txtAlarmByPassTypeNum2.Name = "txtAlarmByPassTypeNum2";
			this.txtAlarmByPassTypeNum2.Size = new System.Drawing.Size(100, 24);
			this.txtAlarmByPassTypeNum2.TabIndex = 8;
			this.txtAlarmByPassTypeNum2.Text = "1";
			this.txtAlarmByPassTypeNum2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlarmByPassTypeNum1_KeyDown);
			this.txtAlarmByPassTypeNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			this.txtAlarmByPassTypeNum2.Leave += new System.EventHandler(this.txtAlarmByPassTypeNum2_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(311, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 17);
			this.label4.TabIndex = 7;
			this.label4.Text = "To";
			// 
			// tabArmingSettings
			// 
			this.tabArmingSettings.Controls.Add(this.dgvByPassSettingArmingSetting);
			this.tabArmingSettings.Controls.Add(this.panel2);
			this.tabArmingSettings.Location = new System.Drawing.Point(4, 24);
			this.tabArmingSettings.Name = "tabArmingSettings";
			this.tabArmingSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabArmingSettings.Size = new System.Drawing.Size(982, 474);
			this.tabArmingSettings.TabIndex = 1;
			this.tabArmingSettings.Text = "Arming settings";
			this.tabArmingSettings.UseVisualStyleBackColor = true;
			// 
			// dgvByPassSettingArmingSetting
			// 
			this.dgvByPassSettingArmingSetting.AllowUserToAddRows = false;
			this.dgvByPassSettingArmingSetting.AllowUserToDeleteRows = false;
			this.dgvByPassSettingArmingSetting.AllowUserToResizeRows = false;
			this.dgvByPassSettingArmingSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 10F);
			dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvByPassSettingArmingSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.dgvByPassSettingArmingSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvByPassSettingArmingSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtxtArmingSettingIndex,
            this.dgvtxtArmingSettingSubnetID,
            this.dgvtxtArmingSettingDeviceID,
            this.dgvtxtArmingSettingRemark});
			this.dgvByPassSettingArmingSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvByPassSettingArmingSetting.EnableHeadersVisualStyles = false;
			this.dgvByPassSettingArmingSetting.Location = new System.Drawing.Point(3, 44);
			this.dgvByPassSettingArmingSetting.Name = "dgvByPassSettingArmingSetting";
			this.dgvByPassSettingArmingSetting.RowHeadersVisible = false;
			this.dgvByPassSettingArmingSetting.RowTemplate.Height = 27;
			this.dgvByPassSettingArmingSetting.Size = new System.Drawing.Size(976, 427);
			this.dgvByPassSettingArmingSetting.TabIndex = 7;
			this.dgvByPassSettingArmingSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvByPassSettingArmingSetting_CellValueChanged);
			// 
			// dgvtxtArmingSettingIndex
			// 
			this.dgvtxtArmingSettingIndex.HeaderText = "Index";
			this.dgvtxtArmingSettingIndex.Name = "dgvtxtArmingSettingIndex";
			this.dgvtxtArmingSettingIndex.ReadOnly = true;
			// 
			// dgvtxtArmingSettingSubnetID
			// 
			this.dgvtxtArmingSettingSubnetID.HeaderText = "Subnet ID";
			this.dgvtxtArmingSettingSubnetID.Name = "dgvtxtArmingSettingSubnetID";
			// 
			// dgvtxtArmingSettingDeviceID
			// 
			this.dgvtxtArmingSettingDeviceID.HeaderText = "Device ID";
			this.dgvtxtArmingSettingDeviceID.Name = "dgvtxtArmingSettingDeviceID";
			// 
			// dgvtxtArmingSettingRemark
			// 
			this.dgvtxtArmingSettingRemark.HeaderText = "Remark";
			this.dgvtxtArmingSettingRemark.Name = "dgvtxtArmingSettingRemark";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.btnByPassArmingSettingRead);
			this.panel2.Controls.Add(this.txtArmingSettingsNum1);
			this.panel2.Controls.Add(this.txtArmingSettingsNum2);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(976, 41);
			this.panel2.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 12);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(143, 17);
			this.label5.TabIndex = 5;
			this.label5.Text = "Targets Num from(1-16)";
			// 
			// btnByPassArmingSettingRead
			// 
			this.btnByPassArmingSettingRead.Location = new System.Drawing.Point(511, 4);
			this.btnByPassArmingSettingRead.Name = "btnByPassArmingSettingRead";
			this.btnByPassArmingSettingRead.Size = new System.Drawing.Size(80, 32);
			this.btnByPassArmingSettingRead.TabIndex = 9;
			this.btnByPassArmingSettingRead.Text = "Read";
			this.btnByPassArmingSettingRead.UseVisualStyleBackColor = true;
			this.btnByPassArmingSettingRead.Click += new System.EventHandler(this.btnByPassArmingSettingRead_Click);
			// 
			// txtArmingSettingsNum1
			// 
			this.txtArmingSettingsNum1.Location = new System.Drawing.Point(207, 8);
			this.txtArmingSettingsNum1.Name = "txtArmingSettingsNum1";
			this.txtArmingSettingsNum1.Size = new System.Drawing.Size(100, 24);
			this.txtArmingSettingsNum1.TabIndex = 6;
			this.txtArmingSettingsNum1.Text = "1";
			this.txtArmingSettingsNum1.TextChanged += new System.EventHandler(this.txtArmingSettingsNum1_TextChanged);
			this.txtArmingSettingsNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// txtArmingSettingsNum2
			// 
			this.txtArmingSettingsNum2.Location = new System.Drawing.Point(391, 8);
			this.txtArmingSettingsNum2.Name = "txtArmingSettingsNum2";
			this.txtArmingSettingsNum2.Size = new System.Drawing.Size(100, 24);
			this.txtArmingSettingsNum2.TabIndex = 8;
			this.txtArmingSettingsNum2.Text = "10";
			this.txtArmingSettingsNum2.TextChanged += new System.EventHandler(this.txtArmingSettingsNum2_TextChanged);
			this.txtArmingSettingsNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(319, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(21, 17);
			this.label6.TabIndex = 7;
			this.label6.Text = "To";
			// 
			// pnlByPassSettingSelectArea
			// 
			this.pnlByPassSettingSelectArea.BackColor = System.Drawing.Color.White;
			this.pnlByPassSettingSelectArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlByPassSettingSelectArea.Controls.Add(this.label10);
			this.pnlByPassSettingSelectArea.Controls.Add(this.lbByPassSettingAreaEnable);
			this.pnlByPassSettingSelectArea.Controls.Add(this.cmbByPassSettingSelectArea);
			this.pnlByPassSettingSelectArea.Controls.Add(this.lbByPassSettingAreaNo);
			this.pnlByPassSettingSelectArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlByPassSettingSelectArea.Location = new System.Drawing.Point(3, 4);
			this.pnlByPassSettingSelectArea.Name = "pnlByPassSettingSelectArea";
			this.pnlByPassSettingSelectArea.Size = new System.Drawing.Size(990, 74);
			this.pnlByPassSettingSelectArea.TabIndex = 5;
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.Color.Red;
			this.label10.Location = new System.Drawing.Point(8, 34);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(802, 34);
			this.label10.TabIndex = 15;
			this.label10.Text = resources.GetString("label10.Text");
			// 
			// lbByPassSettingAreaEnable
			// 
			this.lbByPassSettingAreaEnable.AutoSize = true;
			this.lbByPassSettingAreaEnable.ForeColor = System.Drawing.Color.Red;
			this.lbByPassSettingAreaEnable.Location = new System.Drawing.Point(216, 7);
			this.lbByPassSettingAreaEnable.Name = "lbByPassSettingAreaEnable";
			this.lbByPassSettingAreaEnable.Size = new System.Drawing.Size(46, 17);
			this.lbByPassSettingAreaEnable.TabIndex = 14;
			this.lbByPassSettingAreaEnable.Text = "Enable";
			// 
			// cmbByPassSettingSelectArea
			// 
			this.cmbByPassSettingSelectArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbByPassSettingSelectArea.FormattingEnabled = true;
			this.cmbByPassSettingSelectArea.Location = new System.Drawing.Point(88, 3);
			this.cmbByPassSettingSelectArea.Name = "cmbByPassSettingSelectArea";
			this.cmbByPassSettingSelectArea.Size = new System.Drawing.Size(121, 23);
			this.cmbByPassSettingSelectArea.TabIndex = 1;
			this.cmbByPassSettingSelectArea.SelectedIndexChanged += new System.EventHandler(this.cmbByPassSettingSelectArea_SelectedIndexChanged);
			// 
			// lbByPassSettingAreaNo
			// 
			this.lbByPassSettingAreaNo.AutoSize = true;
			this.lbByPassSettingAreaNo.Location = new System.Drawing.Point(8, 7);
			this.lbByPassSettingAreaNo.Name = "lbByPassSettingAreaNo";
			this.lbByPassSettingAreaNo.Size = new System.Drawing.Size(58, 17);
			this.lbByPassSettingAreaNo.TabIndex = 0;
			this.lbByPassSettingAreaNo.Text = "Area No.";
			// 
			// tabAutoDialOut
			// 
			this.tabAutoDialOut.BackColor = System.Drawing.Color.White;
			this.tabAutoDialOut.Controls.Add(this.panel8);
			this.tabAutoDialOut.Controls.Add(this.panel7);
			this.tabAutoDialOut.Location = new System.Drawing.Point(4, 24);
			this.tabAutoDialOut.Name = "tabAutoDialOut";
			this.tabAutoDialOut.Padding = new System.Windows.Forms.Padding(3);
			this.tabAutoDialOut.Size = new System.Drawing.Size(996, 584);
			this.tabAutoDialOut.TabIndex = 6;
			this.tabAutoDialOut.Text = "Auto dial out";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.panel9);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(3, 73);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(990, 508);
			this.panel8.TabIndex = 27;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.pnlTarget6);
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(990, 508);
			this.panel9.TabIndex = 6;
			// 
			// pnlTarget6
			// 
			this.pnlTarget6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTarget6.Location = new System.Drawing.Point(0, 0);
			this.pnlTarget6.Name = "pnlTarget6";
			this.pnlTarget6.Size = new System.Drawing.Size(990, 343);
			this.pnlTarget6.TabIndex = 29;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.panel11);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel10.Location = new System.Drawing.Point(0, 343);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(990, 165);
			this.panel10.TabIndex = 0;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.cmbAutoDialOutMode);
			this.panel11.Controls.Add(this.chkMessage4);
			this.panel11.Controls.Add(this.chkMessage3);
			this.panel11.Controls.Add(this.chkMessage2);
			this.panel11.Controls.Add(this.chkMessage1);
			this.panel11.Controls.Add(this.label34);
			this.panel11.Controls.Add(this.label33);
			this.panel11.Controls.Add(this.label32);
			this.panel11.Controls.Add(this.label31);
			this.panel11.Controls.Add(this.numericUpDown44);
			this.panel11.Controls.Add(this.label30);
			this.panel11.Controls.Add(this.numericUpDown43);
			this.panel11.Controls.Add(this.numericUpDown34);
			this.panel11.Controls.Add(this.label28);
			this.panel11.Controls.Add(this.numericUpDown33);
			this.panel11.Controls.Add(this.numericUpDown24);
			this.panel11.Controls.Add(this.label26);
			this.panel11.Controls.Add(this.numericUpDown23);
			this.panel11.Controls.Add(this.numericUpDown4);
			this.panel11.Controls.Add(this.label24);
			this.panel11.Controls.Add(this.numericUpDown3);
			this.panel11.Controls.Add(this.numericUpDown42);
			this.panel11.Controls.Add(this.label22);
			this.panel11.Controls.Add(this.numericUpDown41);
			this.panel11.Controls.Add(this.numericUpDown32);
			this.panel11.Controls.Add(this.label20);
			this.panel11.Controls.Add(this.numericUpDown31);
			this.panel11.Controls.Add(this.numericUpDown22);
			this.panel11.Controls.Add(this.label18);
			this.panel11.Controls.Add(this.numericUpDown21);
			this.panel11.Controls.Add(this.numericUpDown2);
			this.panel11.Controls.Add(this.label16);
			this.panel11.Controls.Add(this.numericUpDown1);
			this.panel11.Controls.Add(this.txtMessage4);
			this.panel11.Controls.Add(this.txtMessage3);
			this.panel11.Controls.Add(this.txtMessage2);
			this.panel11.Controls.Add(this.txtMessage1);
			this.panel11.Controls.Add(this.txtGPRSDevID);
			this.panel11.Controls.Add(this.txtGPRSSubID);
			this.panel11.Controls.Add(this.label14);
			this.panel11.Controls.Add(this.label13);
			this.panel11.Controls.Add(this.label12);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(990, 165);
			this.panel11.TabIndex = 28;
			// 
			// cmbAutoDialOutMode
			// 
			this.cmbAutoDialOutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAutoDialOutMode.FormattingEnabled = true;
			this.cmbAutoDialOutMode.Location = new System.Drawing.Point(59, 78);
			this.cmbAutoDialOutMode.Name = "cmbAutoDialOutMode";
			this.cmbAutoDialOutMode.Size = new System.Drawing.Size(176, 23);
			this.cmbAutoDialOutMode.TabIndex = 156;
			this.cmbAutoDialOutMode.SelectedIndexChanged += new System.EventHandler(this.cmbAutoDialOutMode_SelectedIndexChanged);
			// 
			// chkMessage4
			// 
			this.chkMessage4.AutoSize = true;
			this.chkMessage4.Location = new System.Drawing.Point(285, 126);
			this.chkMessage4.Name = "chkMessage4";
			this.chkMessage4.Size = new System.Drawing.Size(100, 21);
			this.chkMessage4.TabIndex = 155;
			this.chkMessage4.Tag = "18";
			this.chkMessage4.Text = "Message No.";
			this.chkMessage4.UseVisualStyleBackColor = true;
			this.chkMessage4.CheckedChanged += new System.EventHandler(this.chkMessage1_CheckedChanged);
			// 
			// chkMessage3
			// 
			this.chkMessage3.AutoSize = true;
			this.chkMessage3.Location = new System.Drawing.Point(285, 94);
			this.chkMessage3.Name = "chkMessage3";
			this.chkMessage3.Size = new System.Drawing.Size(100, 21);
			this.chkMessage3.TabIndex = 154;
			this.chkMessage3.Tag = "12";
			this.chkMessage3.Text = "Message No.";
			this.chkMessage3.UseVisualStyleBackColor = true;
			this.chkMessage3.CheckedChanged += new System.EventHandler(this.chkMessage1_CheckedChanged);
			// 
			// chkMessage2
			// 
			this.chkMessage2.AutoSize = true;
			this.chkMessage2.Location = new System.Drawing.Point(285, 54);
			this.chkMessage2.Name = "chkMessage2";
			this.chkMessage2.Size = new System.Drawing.Size(100, 21);
			this.chkMessage2.TabIndex = 153;
			this.chkMessage2.Tag = "6";
			this.chkMessage2.Text = "Message No.";
			this.chkMessage2.UseVisualStyleBackColor = true;
			this.chkMessage2.CheckedChanged += new System.EventHandler(this.chkMessage1_CheckedChanged);
			// 
			// chkMessage1
			// 
			this.chkMessage1.AutoSize = true;
			this.chkMessage1.Location = new System.Drawing.Point(285, 14);
			this.chkMessage1.Name = "chkMessage1";
			this.chkMessage1.Size = new System.Drawing.Size(100, 21);
			this.chkMessage1.TabIndex = 152;
			this.chkMessage1.Tag = "0";
			this.chkMessage1.Text = "Message No.";
			this.chkMessage1.UseVisualStyleBackColor = true;
			this.chkMessage1.CheckedChanged += new System.EventHandler(this.chkMessage1_CheckedChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(670, 134);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(21, 17);
			this.label34.TabIndex = 151;
			this.label34.Text = "To";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(670, 102);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(21, 17);
			this.label33.TabIndex = 150;
			this.label33.Text = "To";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(670, 62);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(21, 17);
			this.label32.TabIndex = 149;
			this.label32.Text = "To";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(670, 14);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(21, 17);
			this.label31.TabIndex = 148;
			this.label31.Text = "To";
			// 
			// numericUpDown44
			// 
			this.numericUpDown44.Font = new System.Drawing.Font("Calibri", 10F);
			this.numericUpDown44.Location = new System.Drawing.Point(782, 134);
			this.numericUpDown44.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown44.Name = "numericUpDown44";
			this.numericUpDown44.Size = new System.Drawing.Size(45, 24);
			this.numericUpDown44.TabIndex = 145;
			this.numericUpDown44.Tag = "23";
			this.numericUpDown44.ValueChanged += new System.EventHandler(this.numericUpDown24_ValueChanged);
			this.numericUpDown44.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Calibri", 10F);
			this.label30.Location = new System.Drawing.Point(1010, 141);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(12, 17);
			this.label30.TabIndex = 144;
			this.label30.Text = ":";
			// 
			// numericUpDown43
			// 
			this.numericUpDown43.Font = new System.Drawing.Font("Calibri", 10F);
			this.numericUpDown43.Location = new System.Drawing.Point(717, 134);
			this.numericUpDown43.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown43.Name = "numericUpDown43";
			this.numericUpDown43.Size = new System.Drawing.Size(45, 24);
			this.numericUpDown43.TabIndex = 143;
			this.numericUpDown43.Tag = "22";
			this.numericUpDown43.ValueChanged += new System.EventHandler(this.numericUpDown24_ValueChanged);
			this.numericUpDown43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// numericUpDown34
			// 
			this.numericUpDown34.Font = new System.Drawing.Font("Calibri", 10F);
			this.numericUpDown34.Location = new System.Drawing.Point(783, 94);
			this.numericUpDown34.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown34.Name = "numericUpDown34";
			this.numericUpDown34.Size = new System.Drawing.Size(45, 24);
			this.numericUpDown34.TabIndex = 140;
			this.numericUpDown34.Tag = "17";
			this.numericUpDown34.ValueChanged += new System.EventHandler(this.numericUpDown24_ValueChanged);
			this.numericUpDown34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Calibri", 10F);
			this.label28.Location = new System.Drawing.Point(768, 99);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(12, 17);
			this.label28.TabIndex = 139;
			this.label28.Text = ":";
			// 
			// numericUpDown33
			// 
			this.numericUpDown33.Font = new System.Drawing.Font("Calibri", 10F);
			this.numericUpDown33.Location = new System.Drawing.Point(718, 94);
			this.numericUpDown33.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown33.Name = "numericUpDown33";
			this.numericUpDown33.Size = new System.Drawing.Size(45, 24);
			this.numericUpDown33.TabIndex = 138;
			this.numericUpDown33.Tag = "16";
			this.numericUpDown33.ValueChanged += new System.EventHandler(this.numericUpDown24_ValueChanged);
			this.numericUpDown33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// numericUpDown24
			// 
			this.numericUpDown24.Font = new System.Drawing.Font("Calibri", 10F);
			this.numericUpDown24.Location = new System.Drawing.Point(782, 54);
			this.numericUpDown24.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown24.Name = "numericUpDown24";
			this.numericUpDown24.Size = new System.Drawing.Size(45, 24);
			this.numericUpDown24.TabIndex = 135;
			this.numericUpDown24.Tag = "11";
			this.numericUpDown24.ValueChanged += new System.EventHandler(this.numericUpDown24_ValueChanged);
			this.numericUpDown24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoor_KeyPress);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Calibri", 10F);
			this.label26.Location = new System.Drawing.Point(767, 59);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(12, 17);
			this.label26.TabIndex = 134;
			this.label26.Text = ":";
			// 
			// numericUpDown23
			// 
			this.numericUpDown23.Font = new System.Drawing.Font("Calibri", 10F);
			this.numericUpDown23.Location = new System.Drawing.Point(717, 54);
			this.numericUpDown23.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown23.Name = "numericUpDown23";
        }
}
}
