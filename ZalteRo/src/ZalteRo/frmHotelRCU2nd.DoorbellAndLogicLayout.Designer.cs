namespace ZalteRo
{
    public partial class frmHotelRCU2nd : System.Windows.Forms.Form
    {
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHotelRCU2nd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox25.Controls.Add(this.lbdb1);
            this.groupBox25.Controls.Add(this.lbdb2);
            this.groupBox25.Controls.Add(this.lbdb3);
            this.groupBox25.Controls.Add(this.lbdb4);
            this.groupBox25.Controls.Add(this.lbdb5);
            this.groupBox25.Controls.Add(this.lbdb6);
            this.groupBox25.Controls.Add(this.lbdb7);
            this.groupBox25.Controls.Add(this.lbdb8);
            this.groupBox25.Controls.Add(this.lbdb9);
            this.groupBox25.Controls.Add(this.tbDoorBellDryContact1);
            this.groupBox25.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox25.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox25.Location = new System.Drawing.Point(889, 38);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(323, 584);
            this.groupBox25.TabIndex = 7;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Call dry contact no.";
            // 
            // gbBell
            // 
            this.gbBell.Controls.Add(this.tbBellDev);
            this.gbBell.Controls.Add(this.lbBellDeviceId);
            this.gbBell.Controls.Add(this.tbBellSub);
            this.gbBell.Controls.Add(this.lbBellSubNetId);
            this.gbBell.Controls.Add(this.chbBellEnable);
            this.gbBell.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbBell.Location = new System.Drawing.Point(3, 467);
            this.gbBell.Name = "gbBell";
            this.gbBell.Size = new System.Drawing.Size(317, 114);
            this.gbBell.TabIndex = 36;
            this.gbBell.TabStop = false;
            this.gbBell.Text = "Extra Door bell";
            // 
            // tbBellDev
            // 
            this.tbBellDev.Location = new System.Drawing.Point(95, 58);
            this.tbBellDev.Name = "tbBellDev";
            this.tbBellDev.Size = new System.Drawing.Size(170, 24);
            this.tbBellDev.TabIndex = 10;
            this.tbBellDev.TextChanged += new System.EventHandler(this.tbBellSub_TextChanged);
            // 
            // lbBellDeviceId
            // 
            this.lbBellDeviceId.AutoSize = true;
            this.lbBellDeviceId.Location = new System.Drawing.Point(18, 60);
            this.lbBellDeviceId.Name = "lbBellDeviceId";
            this.lbBellDeviceId.Size = new System.Drawing.Size(66, 17);
            this.lbBellDeviceId.TabIndex = 9;
            this.lbBellDeviceId.Text = "Device ID:";
            // 
            // tbBellSub
            // 
            this.tbBellSub.Location = new System.Drawing.Point(95, 29);
            this.tbBellSub.Name = "tbBellSub";
            this.tbBellSub.Size = new System.Drawing.Size(170, 24);
            this.tbBellSub.TabIndex = 8;
            this.tbBellSub.TextChanged += new System.EventHandler(this.tbBellSub_TextChanged);
            // 
            // lbBellSubNetId
            // 
            this.lbBellSubNetId.AutoSize = true;
            this.lbBellSubNetId.Location = new System.Drawing.Point(18, 33);
            this.lbBellSubNetId.Name = "lbBellSubNetId";
            this.lbBellSubNetId.Size = new System.Drawing.Size(69, 17);
            this.lbBellSubNetId.TabIndex = 7;
            this.lbBellSubNetId.Text = "SubNet ID:";
            // 
            // chbBellEnable
            // 
            this.chbBellEnable.AutoSize = true;
            this.chbBellEnable.Location = new System.Drawing.Point(21, 87);
            this.chbBellEnable.Name = "chbBellEnable";
            this.chbBellEnable.Size = new System.Drawing.Size(203, 21);
            this.chbBellEnable.TabIndex = 1;
            this.chbBellEnable.Text = "Enable uv switch control(13-18)";
            this.chbBellEnable.UseVisualStyleBackColor = true;
            this.chbBellEnable.CheckedChanged += new System.EventHandler(this.tbBellSub_TextChanged);
            // 
            // tbDoorBellDryContact10
            // 
            this.tbDoorBellDryContact10.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact10.Location = new System.Drawing.Point(186, 400);
            this.tbDoorBellDryContact10.Name = "tbDoorBellDryContact10";
            this.tbDoorBellDryContact10.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact10.TabIndex = 34;
            this.tbDoorBellDryContact10.Tag = "10";
            this.tbDoorBellDryContact10.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact9
            // 
            this.tbDoorBellDryContact9.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact9.Location = new System.Drawing.Point(186, 357);
            this.tbDoorBellDryContact9.Name = "tbDoorBellDryContact9";
            this.tbDoorBellDryContact9.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact9.TabIndex = 33;
            this.tbDoorBellDryContact9.Tag = "9";
            this.tbDoorBellDryContact9.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact8
            // 
            this.tbDoorBellDryContact8.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact8.Location = new System.Drawing.Point(186, 320);
            this.tbDoorBellDryContact8.Name = "tbDoorBellDryContact8";
            this.tbDoorBellDryContact8.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact8.TabIndex = 32;
            this.tbDoorBellDryContact8.Tag = "8";
            this.tbDoorBellDryContact8.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact7
            // 
            this.tbDoorBellDryContact7.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact7.Location = new System.Drawing.Point(186, 284);
            this.tbDoorBellDryContact7.Name = "tbDoorBellDryContact7";
            this.tbDoorBellDryContact7.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact7.TabIndex = 31;
            this.tbDoorBellDryContact7.Tag = "7";
            this.tbDoorBellDryContact7.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact6
            // 
            this.tbDoorBellDryContact6.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact6.Location = new System.Drawing.Point(186, 242);
            this.tbDoorBellDryContact6.Name = "tbDoorBellDryContact6";
            this.tbDoorBellDryContact6.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact6.TabIndex = 30;
            this.tbDoorBellDryContact6.Tag = "6";
            this.tbDoorBellDryContact6.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact5
            // 
            this.tbDoorBellDryContact5.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact5.Location = new System.Drawing.Point(186, 201);
            this.tbDoorBellDryContact5.Name = "tbDoorBellDryContact5";
            this.tbDoorBellDryContact5.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact5.TabIndex = 29;
            this.tbDoorBellDryContact5.Tag = "5";
            this.tbDoorBellDryContact5.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact4
            // 
            this.tbDoorBellDryContact4.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact4.Location = new System.Drawing.Point(186, 161);
            this.tbDoorBellDryContact4.Name = "tbDoorBellDryContact4";
            this.tbDoorBellDryContact4.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact4.TabIndex = 28;
            this.tbDoorBellDryContact4.Tag = "4";
            this.tbDoorBellDryContact4.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact3
            // 
            this.tbDoorBellDryContact3.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact3.Location = new System.Drawing.Point(186, 119);
            this.tbDoorBellDryContact3.Name = "tbDoorBellDryContact3";
            this.tbDoorBellDryContact3.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact3.TabIndex = 27;
            this.tbDoorBellDryContact3.Tag = "3";
            this.tbDoorBellDryContact3.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // tbDoorBellDryContact2
            // 
            this.tbDoorBellDryContact2.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact2.Location = new System.Drawing.Point(186, 80);
            this.tbDoorBellDryContact2.Name = "tbDoorBellDryContact2";
            this.tbDoorBellDryContact2.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact2.TabIndex = 26;
            this.tbDoorBellDryContact2.Tag = "2";
            this.tbDoorBellDryContact2.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // lbdb10
            // 
            this.lbdb10.AutoSize = true;
            this.lbdb10.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb10.Location = new System.Drawing.Point(30, 402);
            this.lbdb10.Name = "lbdb10";
            this.lbdb10.Size = new System.Drawing.Size(131, 17);
            this.lbdb10.TabIndex = 25;
            this.lbdb10.Text = "Action doorbell(Input)";
            this.lbdb10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb1
            // 
            this.lbdb1.AutoSize = true;
            this.lbdb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb1.Location = new System.Drawing.Point(30, 43);
            this.lbdb1.Name = "lbdb1";
            this.lbdb1.Size = new System.Drawing.Size(120, 17);
            this.lbdb1.TabIndex = 16;
            this.lbdb1.Text = "Please wait(Output)";
            this.lbdb1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb2
            // 
            this.lbdb2.AutoSize = true;
            this.lbdb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb2.Location = new System.Drawing.Point(30, 82);
            this.lbdb2.Name = "lbdb2";
            this.lbdb2.Size = new System.Drawing.Size(129, 17);
            this.lbdb2.TabIndex = 20;
            this.lbdb2.Text = "Don\'t disturb(Output)";
            this.lbdb2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb3
            // 
            this.lbdb3.AutoSize = true;
            this.lbdb3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb3.Location = new System.Drawing.Point(30, 121);
            this.lbdb3.Name = "lbdb3";
            this.lbdb3.Size = new System.Drawing.Size(142, 17);
            this.lbdb3.TabIndex = 21;
            this.lbdb3.Text = "Please clean up(Output)";
            this.lbdb3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb4
            // 
            this.lbdb4.AutoSize = true;
            this.lbdb4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb4.Location = new System.Drawing.Point(30, 163);
            this.lbdb4.Name = "lbdb4";
            this.lbdb4.Size = new System.Drawing.Size(138, 17);
            this.lbdb4.TabIndex = 22;
            this.lbdb4.Text = "Room Number(Output)";
            this.lbdb4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb5
            // 
            this.lbdb5.AutoSize = true;
            this.lbdb5.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb5.Location = new System.Drawing.Point(30, 203);
            this.lbdb5.Name = "lbdb5";
            this.lbdb5.Size = new System.Drawing.Size(129, 17);
            this.lbdb5.TabIndex = 23;
            this.lbdb5.Text = "Doorbell LED(Output)";
            this.lbdb5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb6
            // 
            this.lbdb6.AutoSize = true;
            this.lbdb6.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb6.Location = new System.Drawing.Point(30, 244);
            this.lbdb6.Name = "lbdb6";
            this.lbdb6.Size = new System.Drawing.Size(98, 17);
            this.lbdb6.TabIndex = 24;
            this.lbdb6.Text = "RF card(Output)";
            this.lbdb6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb7
            // 
            this.lbdb7.AutoSize = true;
            this.lbdb7.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb7.Location = new System.Drawing.Point(30, 286);
            this.lbdb7.Name = "lbdb7";
            this.lbdb7.Size = new System.Drawing.Size(108, 17);
            this.lbdb7.TabIndex = 17;
            this.lbdb7.Text = "Custom 1(Output)";
            this.lbdb7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb8
            // 
            this.lbdb8.AutoSize = true;
            this.lbdb8.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb8.Location = new System.Drawing.Point(30, 322);
            this.lbdb8.Name = "lbdb8";
            this.lbdb8.Size = new System.Drawing.Size(108, 17);
            this.lbdb8.TabIndex = 18;
            this.lbdb8.Text = "Custom 2(Output)";
            this.lbdb8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbdb9
            // 
            this.lbdb9.AutoSize = true;
            this.lbdb9.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbdb9.Location = new System.Drawing.Point(30, 359);
            this.lbdb9.Name = "lbdb9";
            this.lbdb9.Size = new System.Drawing.Size(108, 17);
            this.lbdb9.TabIndex = 19;
            this.lbdb9.Text = "Custom 3(Output)";
            this.lbdb9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDoorBellDryContact1
            // 
            this.tbDoorBellDryContact1.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbDoorBellDryContact1.Location = new System.Drawing.Point(186, 41);
            this.tbDoorBellDryContact1.Name = "tbDoorBellDryContact1";
            this.tbDoorBellDryContact1.Size = new System.Drawing.Size(80, 24);
            this.tbDoorBellDryContact1.TabIndex = 10;
            this.tbDoorBellDryContact1.Tag = "1";
            this.tbDoorBellDryContact1.TextChanged += new System.EventHandler(this.tbDoorBellDryContact1_TextChanged);
            // 
            // grpLed
            // 
            this.grpLed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpLed.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpLed.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpLed.Location = new System.Drawing.Point(3, 38);
            this.grpLed.Name = "grpLed";
            this.grpLed.Size = new System.Drawing.Size(653, 584);
            this.grpLed.TabIndex = 4;
            this.grpLed.TabStop = false;
            this.grpLed.Text = "Set the relation between LED lights";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label26);
            this.panel9.Controls.Add(this.txtDoorbellRelayNo);
            this.panel9.Controls.Add(this.label36);
            this.panel9.Controls.Add(this.txtDelay);
            this.panel9.Controls.Add(this.lbD1);
            this.panel9.Controls.Add(this.lbDelay);
            this.panel9.Controls.Add(this.chbDoolbell);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1209, 35);
            this.panel9.TabIndex = 6;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Calibri", 10F);
            this.label26.Location = new System.Drawing.Point(750, 10);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 17);
            this.label26.TabIndex = 12;
            this.label26.Text = "(default:21)";
            // 
            // txtDoorbellRelayNo
            // 
            this.txtDoorbellRelayNo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtDoorbellRelayNo.Location = new System.Drawing.Point(678, 7);
            this.txtDoorbellRelayNo.Name = "txtDoorbellRelayNo";
            this.txtDoorbellRelayNo.Size = new System.Drawing.Size(66, 24);
            this.txtDoorbellRelayNo.TabIndex = 11;
            this.txtDoorbellRelayNo.TextChanged += new System.EventHandler(this.txtDoorbellRelayNo_TextChanged);
            this.txtDoorbellRelayNo.Leave += new System.EventHandler(this.txtDoorbellRelayNo_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Calibri", 10F);
            this.label36.Location = new System.Drawing.Point(555, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(117, 17);
            this.label36.TabIndex = 9;
            this.label36.Text = "Door Bell Relay No.";
            // 
            // txtDelay
            // 
            this.txtDelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtDelay.Location = new System.Drawing.Point(381, 7);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(120, 24);
            this.txtDelay.TabIndex = 8;
            this.txtDelay.TextChanged += new System.EventHandler(this.txtDelay_TextChanged);
            this.txtDelay.Leave += new System.EventHandler(this.txtDelay_Leave);
            // 
            // lbD1
            // 
            this.lbD1.AutoSize = true;
            this.lbD1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbD1.Location = new System.Drawing.Point(507, 10);
            this.lbD1.Name = "lbD1";
            this.lbD1.Size = new System.Drawing.Size(22, 17);
            this.lbD1.TabIndex = 7;
            this.lbD1.Text = "(S)";
            // 
            // lbDelay
            // 
            this.lbDelay.AutoSize = true;
            this.lbDelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDelay.Location = new System.Drawing.Point(212, 10);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Size = new System.Drawing.Size(165, 17);
            this.lbDelay.TabIndex = 6;
            this.lbDelay.Text = "Door Bell Off Delay(0-255S):";
            // 
            // chbDoolbell
            // 
            this.chbDoolbell.AutoSize = true;
            this.chbDoolbell.Location = new System.Drawing.Point(16, 8);
            this.chbDoolbell.Name = "chbDoolbell";
            this.chbDoolbell.Size = new System.Drawing.Size(148, 21);
            this.chbDoolbell.TabIndex = 0;
            this.chbDoolbell.Text = "Doolbell Relay enable";
            this.chbDoolbell.UseVisualStyleBackColor = true;
            this.chbDoolbell.CheckedChanged += new System.EventHandler(this.chbDoolbell_CheckedChanged);
            // 
            // tabCommonlogic
            // 
            this.tabCommonlogic.Controls.Add(this.RgLogicList);
            this.tabCommonlogic.Controls.Add(this.panel6);
            this.tabCommonlogic.Location = new System.Drawing.Point(4, 24);
            this.tabCommonlogic.Name = "tabCommonlogic";
            this.tabCommonlogic.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabCommonlogic.Size = new System.Drawing.Size(1215, 625);
            this.tabCommonlogic.TabIndex = 23;
            this.tabCommonlogic.Text = "Common Logic";
            this.tabCommonlogic.UseVisualStyleBackColor = true;
            // 
            // RgLogicList
            // 
            this.RgLogicList.AllowUserToAddRows = false;
            this.RgLogicList.AllowUserToDeleteRows = false;
            this.RgLogicList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RgLogicList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clName,
            this.clRemark,
            this.clParameter,
            this.clIndex,
            this.clEnable,
            this.clSceneId,
            this.clDelay});
            this.RgLogicList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RgLogicList.Location = new System.Drawing.Point(3, 3);
            this.RgLogicList.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.RgLogicList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("RgLogicList.MergeColumnNames")));
            this.RgLogicList.Name = "RgLogicList";
            this.RgLogicList.RowHeadersWidth = 10;
            this.RgLogicList.RowTemplate.Height = 23;
            this.RgLogicList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RgLogicList.Size = new System.Drawing.Size(772, 619);
            this.RgLogicList.TabIndex = 21;
            this.RgLogicList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.RgLogicList_CellBeginEdit);
            this.RgLogicList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RgLogicList_CellClick);
            this.RgLogicList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RgLogicList_CellEnter);
            this.RgLogicList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.RgLogicList_CellValueChanged);
            // 
            // clName
            // 
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 10F);
            this.clName.DefaultCellStyle = dataGridViewCellStyle13;
            this.clName.Frozen = true;
            this.clName.HeaderText = "Mode";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            this.clName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clName.Width = 200;
            // 
            // clRemark
            // 
            this.clRemark.Frozen = true;
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            this.clRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clRemark.Visible = false;
            this.clRemark.Width = 120;
            // 
            // clParameter
            // 
            this.clParameter.Frozen = true;
            this.clParameter.HeaderText = "Parameter";
            this.clParameter.Name = "clParameter";
            this.clParameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clParameter.Visible = false;
            // 
            // clIndex
            // 
            this.clIndex.Frozen = true;
            this.clIndex.HeaderText = "";
            this.clIndex.Name = "clIndex";
            this.clIndex.ReadOnly = true;
            this.clIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clIndex.Width = 36;
            // 
            // clEnable
            // 
            this.clEnable.HeaderText = "Enable";
            this.clEnable.Name = "clEnable";
            this.clEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clSceneId
            // 
            this.clSceneId.HeaderText = "Scene Id";
            this.clSceneId.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.clSceneId.Name = "clSceneId";
            this.clSceneId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clSceneId.Width = 200;
            // 
            // clDelay
            // 
            this.clDelay.HeaderText = "Delay(S)";
            this.clDelay.Name = "clDelay";
            this.clDelay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel6
            // 
            this.panel6.AutoScroll = true;
            this.panel6.Controls.Add(this.gbShieldingRestore);
            this.panel6.Controls.Add(this.plLogic8);
            this.panel6.Controls.Add(this.plLogicScrollButton);
            this.panel6.Controls.Add(this.plLogicUnman);
            this.panel6.Controls.Add(this.plLogicSleep);
            this.panel6.Controls.Add(this.plLogic3);
            this.panel6.Controls.Add(this.plLogicHomeRecovery);
            this.panel6.Controls.Add(this.plLogicDayTime);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(775, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(437, 619);
            this.panel6.TabIndex = 22;
            this.panel6.Visible = false;
            // 
            // gbShieldingRestore
            // 
            this.gbShieldingRestore.BackColor = System.Drawing.Color.White;
            this.gbShieldingRestore.Controls.Add(this.dgvShieldingRestoreSetting);
            this.gbShieldingRestore.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbShieldingRestore.Location = new System.Drawing.Point(0, 1162);
            this.gbShieldingRestore.Name = "gbShieldingRestore";
            this.gbShieldingRestore.Size = new System.Drawing.Size(420, 700);
            this.gbShieldingRestore.TabIndex = 20;
            this.gbShieldingRestore.TabStop = false;
            this.gbShieldingRestore.Text = "Shielding restore setting";
            // 
            // dgvShieldingRestoreSetting
            // 
            this.dgvShieldingRestoreSetting.AllowUserToAddRows = false;
            this.dgvShieldingRestoreSetting.AllowUserToDeleteRows = false;
            this.dgvShieldingRestoreSetting.AllowUserToResizeRows = false;
            this.dgvShieldingRestoreSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShieldingRestoreSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvShieldingRestoreSetting.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShieldingRestoreSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvShieldingRestoreSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShieldingRestoreSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewCheckBoxColumn3});
            this.dgvShieldingRestoreSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShieldingRestoreSetting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvShieldingRestoreSetting.EnableHeadersVisualStyles = false;
            this.dgvShieldingRestoreSetting.Location = new System.Drawing.Point(3, 20);
            this.dgvShieldingRestoreSetting.Name = "dgvShieldingRestoreSetting";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShieldingRestoreSetting.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvShieldingRestoreSetting.RowHeadersVisible = false;
            this.dgvShieldingRestoreSetting.RowHeadersWidth = 10;
            this.dgvShieldingRestoreSetting.RowTemplate.Height = 23;
            this.dgvShieldingRestoreSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShieldingRestoreSetting.Size = new System.Drawing.Size(414, 677);
            this.dgvShieldingRestoreSetting.TabIndex = 11;
            this.dgvShieldingRestoreSetting.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvShieldingRestoreSetting_CellBeginEdit);
            this.dgvShieldingRestoreSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShieldingRestoreSetting_CellValueChanged);
            this.dgvShieldingRestoreSetting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvShieldingRestoreSetting_CurrentCellDirtyStateChanged);
            this.dgvShieldingRestoreSetting.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvShieldingRestoreSetting_KeyUp);
            this.dgvShieldingRestoreSetting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvShieldingRestoreSetting_MouseClick);
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn11.FillWeight = 125.8852F;
            this.dataGridViewTextBoxColumn11.Frozen = true;
            this.dataGridViewTextBoxColumn11.HeaderText = "ID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Width = 80;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewCellStyle16.NullValue = "\"\"";
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn12.FillWeight = 109.0751F;
            this.dataGridViewTextBoxColumn12.HeaderText = "Name";
            this.dataGridViewTextBoxColumn12.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.FillWeight = 140.925F;
            this.dataGridViewCheckBoxColumn3.HeaderText = "Whether to shield recovery";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            // 
            // plLogic8
            // 
            this.plLogic8.Controls.Add(this.label20);
            this.plLogic8.Controls.Add(this.numCheckInTimeOut);
            this.plLogic8.Controls.Add(this.label21);
            this.plLogic8.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogic8.Location = new System.Drawing.Point(0, 1111);
            this.plLogic8.Name = "plLogic8";
            this.plLogic8.Size = new System.Drawing.Size(420, 51);
            this.plLogic8.TabIndex = 28;
            this.plLogic8.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(180, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 17);
            this.label20.TabIndex = 174;
            this.label20.Text = "(min)";
            // 
            // numCheckInTimeOut
            // 
            this.numCheckInTimeOut.Location = new System.Drawing.Point(133, 15);
            this.numCheckInTimeOut.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCheckInTimeOut.Name = "numCheckInTimeOut";
            this.numCheckInTimeOut.Size = new System.Drawing.Size(44, 24);
            this.numCheckInTimeOut.TabIndex = 173;
            this.numCheckInTimeOut.ValueChanged += new System.EventHandler(this.numCheckInTimeOut_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(111, 17);
            this.label21.TabIndex = 172;
            this.label21.Text = "Check in Time out:";
            // 
            // plLogicScrollButton
            // 
            this.plLogicScrollButton.Controls.Add(this.cbScrollButtonLogicID);
            this.plLogicScrollButton.Controls.Add(this.label7);
            this.plLogicScrollButton.Controls.Add(this.lbBalconyLightCloseDelay1);
            this.plLogicScrollButton.Controls.Add(this.numBalconyLightCloseDelay);
            this.plLogicScrollButton.Controls.Add(this.lbBalconyLightCloseDelay);
            this.plLogicScrollButton.Controls.Add(this.cbAssociatedDryContact);
            this.plLogicScrollButton.Controls.Add(this.label11);
            this.plLogicScrollButton.Controls.Add(this.chkbScrollButtonEnable);
            this.plLogicScrollButton.Controls.Add(this.tbScrollButtonRemark);
            this.plLogicScrollButton.Controls.Add(this.label10);
            this.plLogicScrollButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogicScrollButton.Location = new System.Drawing.Point(0, 953);
            this.plLogicScrollButton.Name = "plLogicScrollButton";
            this.plLogicScrollButton.Size = new System.Drawing.Size(420, 158);
            this.plLogicScrollButton.TabIndex = 27;
            this.plLogicScrollButton.Visible = false;
            // 
            // cbScrollButtonLogicID
            // 
            this.cbScrollButtonLogicID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScrollButtonLogicID.FormattingEnabled = true;
            this.cbScrollButtonLogicID.Items.AddRange(new object[] {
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
            this.cbScrollButtonLogicID.Location = new System.Drawing.Point(153, 9);
            this.cbScrollButtonLogicID.Name = "cbScrollButtonLogicID";
            this.cbScrollButtonLogicID.Size = new System.Drawing.Size(66, 23);
            this.cbScrollButtonLogicID.TabIndex = 187;
            this.cbScrollButtonLogicID.SelectedIndexChanged += new System.EventHandler(this.cbScrollButtonLogicID_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 17);
            this.label7.TabIndex = 186;
            this.label7.Text = "Scroll Button Logic ID:";
            // 
            // lbBalconyLightCloseDelay1
            // 
            this.lbBalconyLightCloseDelay1.AutoSize = true;
            this.lbBalconyLightCloseDelay1.Location = new System.Drawing.Point(245, 118);
            this.lbBalconyLightCloseDelay1.Name = "lbBalconyLightCloseDelay1";
            this.lbBalconyLightCloseDelay1.Size = new System.Drawing.Size(42, 17);
            this.lbBalconyLightCloseDelay1.TabIndex = 185;
            this.lbBalconyLightCloseDelay1.Text = "(hour)";
            this.lbBalconyLightCloseDelay1.Visible = false;
            // 
            // numBalconyLightCloseDelay
            // 
            this.numBalconyLightCloseDelay.Location = new System.Drawing.Point(198, 114);
            this.numBalconyLightCloseDelay.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBalconyLightCloseDelay.Name = "numBalconyLightCloseDelay";
            this.numBalconyLightCloseDelay.Size = new System.Drawing.Size(44, 24);
            this.numBalconyLightCloseDelay.TabIndex = 184;
            this.numBalconyLightCloseDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBalconyLightCloseDelay.Visible = false;
            this.numBalconyLightCloseDelay.ValueChanged += new System.EventHandler(this.numBalconyLightCloseDelay_ValueChanged);
            // 
            // lbBalconyLightCloseDelay
            // 
            this.lbBalconyLightCloseDelay.AutoSize = true;
            this.lbBalconyLightCloseDelay.Location = new System.Drawing.Point(16, 116);
            this.lbBalconyLightCloseDelay.Name = "lbBalconyLightCloseDelay";
            this.lbBalconyLightCloseDelay.Size = new System.Drawing.Size(151, 17);
            this.lbBalconyLightCloseDelay.TabIndex = 183;
            this.lbBalconyLightCloseDelay.Text = "Balcony light Close Delay:";
            this.lbBalconyLightCloseDelay.Visible = false;
            // 
            // cbAssociatedDryContact
            // 
            this.cbAssociatedDryContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssociatedDryContact.FormattingEnabled = true;
            this.cbAssociatedDryContact.Items.AddRange(new object[] {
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
            this.cbAssociatedDryContact.Location = new System.Drawing.Point(187, 77);
            this.cbAssociatedDryContact.Name = "cbAssociatedDryContact";
            this.cbAssociatedDryContact.Size = new System.Drawing.Size(144, 23);
            this.cbAssociatedDryContact.TabIndex = 182;
            this.cbAssociatedDryContact.SelectedIndexChanged += new System.EventHandler(this.cbAssociatedDryContact_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(162, 17);
            this.label11.TabIndex = 173;
            this.label11.Text = "Associated dry contact No.:";
            // 
            // chkbScrollButtonEnable
            // 
            this.chkbScrollButtonEnable.AutoSize = true;
            this.chkbScrollButtonEnable.Location = new System.Drawing.Point(19, 46);
            this.chkbScrollButtonEnable.Name = "chkbScrollButtonEnable";
            this.chkbScrollButtonEnable.Size = new System.Drawing.Size(65, 21);
            this.chkbScrollButtonEnable.TabIndex = 159;
            this.chkbScrollButtonEnable.Text = "Enable";
            this.chkbScrollButtonEnable.UseVisualStyleBackColor = true;
            this.chkbScrollButtonEnable.CheckedChanged += new System.EventHandler(this.chkbScrollButtonEnable_CheckedChanged);
            // 
            // tbScrollButtonRemark
            // 
            this.tbScrollButtonRemark.Location = new System.Drawing.Point(152, 45);
            this.tbScrollButtonRemark.Name = "tbScrollButtonRemark";
            this.tbScrollButtonRemark.Size = new System.Drawing.Size(179, 24);
            this.tbScrollButtonRemark.TabIndex = 5;
            this.tbScrollButtonRemark.TextChanged += new System.EventHandler(this.tbScrollButtonRemark_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(90, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 4;
            this.label10.Text = "Remark:";
            // 
            // plLogicUnman
            // 
            this.plLogicUnman.Controls.Add(this.label8);
            this.plLogicUnman.Controls.Add(this.numTimeToShieldingRestore);
            this.plLogicUnman.Controls.Add(this.label9);
            this.plLogicUnman.Controls.Add(this.label55);
            this.plLogicUnman.Controls.Add(this.numTimeToEnterSecondarySleepMode);
            this.plLogicUnman.Controls.Add(this.label124);
            this.plLogicUnman.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogicUnman.Location = new System.Drawing.Point(0, 880);
            this.plLogicUnman.Name = "plLogicUnman";
            this.plLogicUnman.Size = new System.Drawing.Size(420, 73);
            this.plLogicUnman.TabIndex = 26;
            this.plLogicUnman.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(311, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 17);
            this.label8.TabIndex = 174;
            this.label8.Text = "(s)";
            // 
            // numTimeToShieldingRestore
            // 
            this.numTimeToShieldingRestore.Location = new System.Drawing.Point(264, 38);
            this.numTimeToShieldingRestore.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTimeToShieldingRestore.Name = "numTimeToShieldingRestore";
            this.numTimeToShieldingRestore.Size = new System.Drawing.Size(44, 24);
            this.numTimeToShieldingRestore.TabIndex = 173;
            this.numTimeToShieldingRestore.ValueChanged += new System.EventHandler(this.numTimeToShieldingRestore_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(151, 17);
            this.label9.TabIndex = 172;
            this.label9.Text = "Time to shielding restore:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(311, 12);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(37, 17);
            this.label55.TabIndex = 171;
            this.label55.Text = "(min)";
            // 
            // numTimeToEnterSecondarySleepMode
            // 
            this.numTimeToEnterSecondarySleepMode.Location = new System.Drawing.Point(264, 8);
            this.numTimeToEnterSecondarySleepMode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTimeToEnterSecondarySleepMode.Name = "numTimeToEnterSecondarySleepMode";
            this.numTimeToEnterSecondarySleepMode.Size = new System.Drawing.Size(44, 24);
            this.numTimeToEnterSecondarySleepMode.TabIndex = 170;
            this.numTimeToEnterSecondarySleepMode.ValueChanged += new System.EventHandler(this.numTimeToEnterSecondarySleepMode_ValueChanged);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(9, 10);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(242, 17);
            this.label124.TabIndex = 169;
            this.label124.Text = "Time to enter secondary Unmaned mode:";
            // 
            // plLogicSleep
            // 
            this.plLogicSleep.Controls.Add(this.chkbSleepLogicEnable);
            this.plLogicSleep.Controls.Add(this.label22);
            this.plLogicSleep.Controls.Add(this.numDelayTimeForDeepSleep);
            this.plLogicSleep.Controls.Add(this.label25);
            this.plLogicSleep.Controls.Add(this.label19);
            this.plLogicSleep.Controls.Add(this.numDelayTimeForECOmode);
            this.plLogicSleep.Controls.Add(this.label18);
            this.plLogicSleep.Controls.Add(this.dgvSleepACList);
            this.plLogicSleep.Controls.Add(this.cbSleepButton);
            this.plLogicSleep.Controls.Add(this.label16);
            this.plLogicSleep.Controls.Add(this.cbNightLamp);
            this.plLogicSleep.Controls.Add(this.label12);
            this.plLogicSleep.Controls.Add(this.label17);
            this.plLogicSleep.Controls.Add(this.cbIgnore12);
            this.plLogicSleep.Controls.Add(this.chkbIgnore12);
            this.plLogicSleep.Controls.Add(this.cbIgnore11);
            this.plLogicSleep.Controls.Add(this.chkbIgnore11);
            this.plLogicSleep.Controls.Add(this.cbIgnore10);
            this.plLogicSleep.Controls.Add(this.chkbIgnore10);
            this.plLogicSleep.Controls.Add(this.cbIgnore9);
            this.plLogicSleep.Controls.Add(this.chkbIgnore9);
            this.plLogicSleep.Controls.Add(this.cbIgnore8);
            this.plLogicSleep.Controls.Add(this.chkbIgnore8);
            this.plLogicSleep.Controls.Add(this.cbIgnore7);
            this.plLogicSleep.Controls.Add(this.chkbIgnore7);
            this.plLogicSleep.Controls.Add(this.cbIgnore6);
            this.plLogicSleep.Controls.Add(this.chkbIgnore6);
            this.plLogicSleep.Controls.Add(this.cbIgnore5);
            this.plLogicSleep.Controls.Add(this.chkbIgnore5);
            this.plLogicSleep.Controls.Add(this.cbIgnore4);
            this.plLogicSleep.Controls.Add(this.chkbIgnore4);
            this.plLogicSleep.Controls.Add(this.cbIgnore3);
            this.plLogicSleep.Controls.Add(this.chkbIgnore3);
            this.plLogicSleep.Controls.Add(this.cbIgnore2);
            this.plLogicSleep.Controls.Add(this.chkbIgnore2);
            this.plLogicSleep.Controls.Add(this.cbIgnore1);
            this.plLogicSleep.Controls.Add(this.chkbIgnore1);
            this.plLogicSleep.Controls.Add(this.numSleepEndMinute);
            this.plLogicSleep.Controls.Add(this.numSleepEndHour);
            this.plLogicSleep.Controls.Add(this.label127);
            this.plLogicSleep.Controls.Add(this.numSleepStartMinute);
            this.plLogicSleep.Controls.Add(this.numSleepStartHour);
            this.plLogicSleep.Controls.Add(this.label50);
            this.plLogicSleep.Controls.Add(this.label126);
            this.plLogicSleep.Controls.Add(this.label125);
            this.plLogicSleep.Dock = System.Windows.Forms.DockStyle.Top;
            this.plLogicSleep.Location = new System.Drawing.Point(0, 286);
            this.plLogicSleep.Name = "plLogicSleep";
            this.plLogicSleep.Size = new System.Drawing.Size(420, 594);
            this.plLogicSleep.TabIndex = 25;
            this.plLogicSleep.Visible = false;
            // 
            // chkbSleepLogicEnable
            // 
            this.chkbSleepLogicEnable.AutoSize = true;
            this.chkbSleepLogicEnable.Location = new System.Drawing.Point(33, 28);
            this.chkbSleepLogicEnable.Name = "chkbSleepLogicEnable";
            this.chkbSleepLogicEnable.Size = new System.Drawing.Size(144, 21);
            this.chkbSleepLogicEnable.TabIndex = 216;
            this.chkbSleepLogicEnable.Text = "Enable of Sleep Logic";
            this.chkbSleepLogicEnable.UseVisualStyleBackColor = true;
            this.chkbSleepLogicEnable.CheckedChanged += new System.EventHandler(this.chkbSleepLogicEnable_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(248, 357);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 17);
            this.label22.TabIndex = 215;
            this.label22.Text = "(min)";
            // 
            // numDelayTimeForDeepSleep
            // 
            this.numDelayTimeForDeepSleep.Location = new System.Drawing.Point(198, 355);
            this.numDelayTimeForDeepSleep.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDelayTimeForDeepSleep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDelayTimeForDeepSleep.Name = "numDelayTimeForDeepSleep";
            this.numDelayTimeForDeepSleep.Size = new System.Drawing.Size(44, 24);
            this.numDelayTimeForDeepSleep.TabIndex = 214;
            this.numDelayTimeForDeepSleep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDelayTimeForDeepSleep.ValueChanged += new System.EventHandler(this.numDelayTimeForDeepSleep_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(35, 357);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(155, 17);
            this.label25.TabIndex = 213;
            this.label25.Text = "Delay time for deep sleep:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(248, 327);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 17);
            this.label19.TabIndex = 212;
            this.label19.Text = "(min)";
            // 
            // numDelayTimeForECOmode
            // 
            this.numDelayTimeForECOmode.Location = new System.Drawing.Point(198, 325);
            this.numDelayTimeForECOmode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDelayTimeForECOmode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDelayTimeForECOmode.Name = "numDelayTimeForECOmode";
            this.numDelayTimeForECOmode.Size = new System.Drawing.Size(44, 24);
            this.numDelayTimeForECOmode.TabIndex = 211;
            this.numDelayTimeForECOmode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDelayTimeForECOmode.ValueChanged += new System.EventHandler(this.numDelayTimeForECOmode_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 327);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 17);
            this.label18.TabIndex = 210;
            this.label18.Text = "Delay time for eco mode:";
            // 
            // dgvSleepACList
            // 
            this.dgvSleepACList.AllowUserToAddRows = false;
            this.dgvSleepACList.AllowUserToDeleteRows = false;
            this.dgvSleepACList.AllowUserToResizeRows = false;
            this.dgvSleepACList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSleepACList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSleepACList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSleepACList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvSleepACList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSleepACList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.clTest,
            this.clLocalChannel,
            this.clACTreduce,
            this.clACTadd});
            this.dgvSleepACList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvSleepACList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSleepACList.EnableHeadersVisualStyles = false;
            this.dgvSleepACList.Location = new System.Drawing.Point(0, 385);
            this.dgvSleepACList.Name = "dgvSleepACList";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSleepACList.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvSleepACList.RowHeadersVisible = false;
            this.dgvSleepACList.RowHeadersWidth = 10;
            this.dgvSleepACList.RowTemplate.Height = 23;
            this.dgvSleepACList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSleepACList.Size = new System.Drawing.Size(420, 209);
            this.dgvSleepACList.TabIndex = 209;
            this.dgvSleepACList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSleepACList_CellClick);
            this.dgvSleepACList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSleepACList_CellValueChanged);
            this.dgvSleepACList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvSleepACList_Scroll);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 10F;
            this.cl1.HeaderText = "ID";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clTest
            // 
            this.clTest.FillWeight = 10F;
            this.clTest.HeaderText = "Enable";
            this.clTest.Name = "clTest";
            // 
            // clLocalChannel
            // 
            this.clLocalChannel.FillWeight = 30F;
            this.clLocalChannel.HeaderText = "AC No.";
            this.clLocalChannel.Name = "clLocalChannel";
            this.clLocalChannel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clLocalChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clACTreduce
            // 
            this.clACTreduce.FillWeight = 20F;
            this.clACTreduce.HeaderText = "Minus temperature in Eco mode(°C)";
            this.clACTreduce.Name = "clACTreduce";
            // 
            // clACTadd
            // 
            this.clACTadd.FillWeight = 20F;
            this.clACTadd.HeaderText = "Add temperature in Eco mode(°C)";
            this.clACTadd.Name = "clACTadd";
            // 
            // cbSleepButton
            // 
            this.cbSleepButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSleepButton.FormattingEnabled = true;
            this.cbSleepButton.Items.AddRange(new object[] {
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
            this.cbSleepButton.Location = new System.Drawing.Point(250, 289);
            this.cbSleepButton.Name = "cbSleepButton";
            this.cbSleepButton.Size = new System.Drawing.Size(144, 23);
            this.cbSleepButton.TabIndex = 208;
            this.cbSleepButton.SelectedIndexChanged += new System.EventHandler(this.cbSleepButton_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(32, 292);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(173, 17);
            this.label16.TabIndex = 207;
            this.label16.Text = "Dry contact For Sleep Button:";
            // 
            // cbNightLamp
            // 
            this.cbNightLamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNightLamp.FormattingEnabled = true;
            this.cbNightLamp.Items.AddRange(new object[] {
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
            this.cbNightLamp.Location = new System.Drawing.Point(250, 260);
            this.cbNightLamp.Name = "cbNightLamp";
            this.cbNightLamp.Size = new System.Drawing.Size(144, 23);
            this.cbNightLamp.TabIndex = 206;
            this.cbNightLamp.SelectedIndexChanged += new System.EventHandler(this.cbNightLamp_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(32, 263);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(167, 17);
            this.label12.TabIndex = 205;
            this.label12.Text = "Dry contact For Night Lamp:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(27, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(161, 17);
            this.label17.TabIndex = 204;
            this.label17.Text = "Ignore Dry Contact Setting:";
            // 
            // cbIgnore12
            // 
            this.cbIgnore12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore12.FormattingEnabled = true;
            this.cbIgnore12.Items.AddRange(new object[] {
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
            this.cbIgnore12.Location = new System.Drawing.Point(307, 231);
            this.cbIgnore12.Name = "cbIgnore12";
            this.cbIgnore12.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore12.TabIndex = 203;
            this.cbIgnore12.SelectedIndexChanged += new System.EventHandler(this.cbIgnore12_SelectedIndexChanged);
            // 
            // chkbIgnore12
            // 
            this.chkbIgnore12.AutoSize = true;
            this.chkbIgnore12.Location = new System.Drawing.Point(230, 233);
            this.chkbIgnore12.Name = "chkbIgnore12";
            this.chkbIgnore12.Size = new System.Drawing.Size(82, 21);
            this.chkbIgnore12.TabIndex = 202;
            this.chkbIgnore12.Text = "12 Enable";
            this.chkbIgnore12.UseVisualStyleBackColor = true;
            this.chkbIgnore12.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore11
            // 
            this.cbIgnore11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore11.FormattingEnabled = true;
            this.cbIgnore11.Items.AddRange(new object[] {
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
            this.cbIgnore11.Location = new System.Drawing.Point(107, 232);
            this.cbIgnore11.Name = "cbIgnore11";
            this.cbIgnore11.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore11.TabIndex = 201;
            this.cbIgnore11.SelectedIndexChanged += new System.EventHandler(this.cbIgnore11_SelectedIndexChanged);
            // 
            // chkbIgnore11
            // 
            this.chkbIgnore11.AutoSize = true;
            this.chkbIgnore11.Location = new System.Drawing.Point(30, 234);
            this.chkbIgnore11.Name = "chkbIgnore11";
            this.chkbIgnore11.Size = new System.Drawing.Size(82, 21);
            this.chkbIgnore11.TabIndex = 200;
            this.chkbIgnore11.Text = "11 Enable";
            this.chkbIgnore11.UseVisualStyleBackColor = true;
            this.chkbIgnore11.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore10
            // 
            this.cbIgnore10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore10.FormattingEnabled = true;
            this.cbIgnore10.Items.AddRange(new object[] {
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
            this.cbIgnore10.Location = new System.Drawing.Point(307, 202);
            this.cbIgnore10.Name = "cbIgnore10";
            this.cbIgnore10.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore10.TabIndex = 199;
            this.cbIgnore10.SelectedIndexChanged += new System.EventHandler(this.cbIgnore10_SelectedIndexChanged);
            // 
            // chkbIgnore10
            // 
            this.chkbIgnore10.AutoSize = true;
            this.chkbIgnore10.Location = new System.Drawing.Point(230, 204);
            this.chkbIgnore10.Name = "chkbIgnore10";
            this.chkbIgnore10.Size = new System.Drawing.Size(82, 21);
            this.chkbIgnore10.TabIndex = 198;
            this.chkbIgnore10.Text = "10 Enable";
            this.chkbIgnore10.UseVisualStyleBackColor = true;
            this.chkbIgnore10.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore9
            // 
            this.cbIgnore9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore9.FormattingEnabled = true;
            this.cbIgnore9.Items.AddRange(new object[] {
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
            this.cbIgnore9.Location = new System.Drawing.Point(107, 203);
            this.cbIgnore9.Name = "cbIgnore9";
            this.cbIgnore9.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore9.TabIndex = 197;
            this.cbIgnore9.SelectedIndexChanged += new System.EventHandler(this.cbIgnore9_SelectedIndexChanged);
            // 
            // chkbIgnore9
            // 
            this.chkbIgnore9.AutoSize = true;
            this.chkbIgnore9.Location = new System.Drawing.Point(30, 205);
            this.chkbIgnore9.Name = "chkbIgnore9";
            this.chkbIgnore9.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore9.TabIndex = 196;
            this.chkbIgnore9.Text = "9 Enable";
            this.chkbIgnore9.UseVisualStyleBackColor = true;
            this.chkbIgnore9.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore8
            // 
            this.cbIgnore8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore8.FormattingEnabled = true;
            this.cbIgnore8.Items.AddRange(new object[] {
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
            this.cbIgnore8.Location = new System.Drawing.Point(307, 173);
            this.cbIgnore8.Name = "cbIgnore8";
            this.cbIgnore8.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore8.TabIndex = 195;
            this.cbIgnore8.SelectedIndexChanged += new System.EventHandler(this.cbIgnore8_SelectedIndexChanged);
            // 
            // chkbIgnore8
            // 
            this.chkbIgnore8.AutoSize = true;
            this.chkbIgnore8.Location = new System.Drawing.Point(230, 175);
            this.chkbIgnore8.Name = "chkbIgnore8";
            this.chkbIgnore8.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore8.TabIndex = 194;
            this.chkbIgnore8.Text = "8 Enable";
            this.chkbIgnore8.UseVisualStyleBackColor = true;
            this.chkbIgnore8.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore7
            // 
            this.cbIgnore7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore7.FormattingEnabled = true;
            this.cbIgnore7.Items.AddRange(new object[] {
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
            this.cbIgnore7.Location = new System.Drawing.Point(107, 174);
            this.cbIgnore7.Name = "cbIgnore7";
            this.cbIgnore7.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore7.TabIndex = 193;
            this.cbIgnore7.SelectedIndexChanged += new System.EventHandler(this.cbIgnore7_SelectedIndexChanged);
            // 
            // chkbIgnore7
            // 
            this.chkbIgnore7.AutoSize = true;
            this.chkbIgnore7.Location = new System.Drawing.Point(30, 176);
            this.chkbIgnore7.Name = "chkbIgnore7";
            this.chkbIgnore7.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore7.TabIndex = 192;
            this.chkbIgnore7.Text = "7 Enable";
            this.chkbIgnore7.UseVisualStyleBackColor = true;
            this.chkbIgnore7.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore6
            // 
            this.cbIgnore6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore6.FormattingEnabled = true;
            this.cbIgnore6.Items.AddRange(new object[] {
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
            this.cbIgnore6.Location = new System.Drawing.Point(307, 144);
            this.cbIgnore6.Name = "cbIgnore6";
            this.cbIgnore6.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore6.TabIndex = 191;
            this.cbIgnore6.SelectedIndexChanged += new System.EventHandler(this.cbIgnore6_SelectedIndexChanged);
            // 
            // chkbIgnore6
            // 
            this.chkbIgnore6.AutoSize = true;
            this.chkbIgnore6.Location = new System.Drawing.Point(230, 146);
            this.chkbIgnore6.Name = "chkbIgnore6";
            this.chkbIgnore6.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore6.TabIndex = 190;
            this.chkbIgnore6.Text = "6 Enable";
            this.chkbIgnore6.UseVisualStyleBackColor = true;
            this.chkbIgnore6.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore5
            // 
            this.cbIgnore5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore5.FormattingEnabled = true;
            this.cbIgnore5.Items.AddRange(new object[] {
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
            this.cbIgnore5.Location = new System.Drawing.Point(107, 145);
            this.cbIgnore5.Name = "cbIgnore5";
            this.cbIgnore5.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore5.TabIndex = 189;
            this.cbIgnore5.SelectedIndexChanged += new System.EventHandler(this.cbIgnore5_SelectedIndexChanged);
            // 
            // chkbIgnore5
            // 
            this.chkbIgnore5.AutoSize = true;
            this.chkbIgnore5.Location = new System.Drawing.Point(30, 147);
            this.chkbIgnore5.Name = "chkbIgnore5";
            this.chkbIgnore5.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore5.TabIndex = 188;
            this.chkbIgnore5.Text = "5 Enable";
            this.chkbIgnore5.UseVisualStyleBackColor = true;
            this.chkbIgnore5.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore4
            // 
            this.cbIgnore4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore4.FormattingEnabled = true;
            this.cbIgnore4.Items.AddRange(new object[] {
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
            this.cbIgnore4.Location = new System.Drawing.Point(307, 115);
            this.cbIgnore4.Name = "cbIgnore4";
            this.cbIgnore4.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore4.TabIndex = 187;
            this.cbIgnore4.SelectedIndexChanged += new System.EventHandler(this.cbIgnore4_SelectedIndexChanged);
            // 
            // chkbIgnore4
            // 
            this.chkbIgnore4.AutoSize = true;
            this.chkbIgnore4.Location = new System.Drawing.Point(230, 117);
            this.chkbIgnore4.Name = "chkbIgnore4";
            this.chkbIgnore4.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore4.TabIndex = 186;
            this.chkbIgnore4.Text = "4 Enable";
            this.chkbIgnore4.UseVisualStyleBackColor = true;
            this.chkbIgnore4.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore3
            // 
            this.cbIgnore3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore3.FormattingEnabled = true;
            this.cbIgnore3.Items.AddRange(new object[] {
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
            this.cbIgnore3.Location = new System.Drawing.Point(107, 116);
            this.cbIgnore3.Name = "cbIgnore3";
            this.cbIgnore3.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore3.TabIndex = 185;
            this.cbIgnore3.SelectedIndexChanged += new System.EventHandler(this.cbIgnore3_SelectedIndexChanged);
            // 
            // chkbIgnore3
            // 
            this.chkbIgnore3.AutoSize = true;
            this.chkbIgnore3.Location = new System.Drawing.Point(30, 118);
            this.chkbIgnore3.Name = "chkbIgnore3";
            this.chkbIgnore3.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore3.TabIndex = 184;
            this.chkbIgnore3.Text = "3 Enable";
            this.chkbIgnore3.UseVisualStyleBackColor = true;
            this.chkbIgnore3.CheckedChanged += new System.EventHandler(this.chkbIgnore1_CheckedChanged);
            // 
            // cbIgnore2
            // 
            this.cbIgnore2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgnore2.FormattingEnabled = true;
            this.cbIgnore2.Items.AddRange(new object[] {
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
            this.cbIgnore2.Location = new System.Drawing.Point(307, 86);
            this.cbIgnore2.Name = "cbIgnore2";
            this.cbIgnore2.Size = new System.Drawing.Size(87, 23);
            this.cbIgnore2.TabIndex = 183;
            this.cbIgnore2.SelectedIndexChanged += new System.EventHandler(this.cbIgnore2_SelectedIndexChanged);
            // 
            // chkbIgnore2
            // 
            this.chkbIgnore2.AutoSize = true;
            this.chkbIgnore2.Location = new System.Drawing.Point(230, 88);
            this.chkbIgnore2.Name = "chkbIgnore2";
            this.chkbIgnore2.Size = new System.Drawing.Size(75, 21);
            this.chkbIgnore2.TabIndex = 182;
            this.chkbIgnore2.Text = "2 Enable";
            this.chkbIgnore2.UseVisualStyleBackColor = true;
        }
    }
}
