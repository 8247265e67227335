using System;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class UserControlDeviceControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();


            this.P1 = new System.Windows.Forms.Panel();
            this.P7 = new System.Windows.Forms.Panel();
            this.dgvButton = new System.Windows.Forms.DataGridView();
            this.clS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P6 = new System.Windows.Forms.Panel();
            this.lbBlock = new System.Windows.Forms.Label();
            this.cbBlock = new System.Windows.Forms.ComboBox();
            this.lbMaxCount = new System.Windows.Forms.Label();
            this.rbLong = new System.Windows.Forms.RadioButton();
            this.rbHigh = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.btnClock = new System.Windows.Forms.Button();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbR1 = new System.Windows.Forms.RadioButton();
            this.rbLow = new System.Windows.Forms.RadioButton();
            this.rbLongPress = new System.Windows.Forms.RadioButton();
            this.rbDryON = new System.Windows.Forms.RadioButton();
            this.rbDryOFF = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.rbR2 = new System.Windows.Forms.RadioButton();
            this.rbShort = new System.Windows.Forms.RadioButton();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.rbCombinationON = new System.Windows.Forms.RadioButton();
            this.rbCombinationOFF = new System.Windows.Forms.RadioButton();
            this.P2 = new System.Windows.Forms.Panel();
            this.P5 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.P4 = new System.Windows.Forms.Panel();
            this.P9 = new System.Windows.Forms.Panel();
            this.lbTarget = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.txtTimer = new System.Windows.Forms.Timer(this.components);
            this.SendRemakTimer = new System.Windows.Forms.Timer(this.components);
            this.P1.SuspendLayout();
            this.P7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).BeginInit();
            this.P6.SuspendLayout();
            this.P2.SuspendLayout();
            this.P5.SuspendLayout();
            this.P3.SuspendLayout();
            this.P8.SuspendLayout();
            this.P10.SuspendLayout();
            this.P4.SuspendLayout();
            this.P9.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P7);
            this.P1.Controls.Add(this.P6);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(324, 401);
            this.P1.TabIndex = 0;
            // 
            // P7
            // 
            this.P7.Controls.Add(this.dgvButton);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 30);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(324, 371);
            this.P7.TabIndex = 5;
            // 
            // dgvButton
            // 
            this.dgvButton.AllowUserToAddRows = false;
            this.dgvButton.AllowUserToDeleteRows = false;
            this.dgvButton.AllowUserToResizeColumns = false;
            this.dgvButton.AllowUserToResizeRows = false;
            this.dgvButton.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvButton.BackgroundColor = System.Drawing.Color.White;
            this.dgvButton.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvButton.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvButton.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvButton.ColumnHeadersHeight = 22;
            this.dgvButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clS1,
            this.clS2,
            this.clS3});
            this.dgvButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvButton.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvButton.EnableHeadersVisualStyles = false;
            this.dgvButton.Location = new System.Drawing.Point(0, 0);
            this.dgvButton.MultiSelect = false;
            this.dgvButton.Name = "dgvButton";
            this.dgvButton.ReadOnly = true;
            this.dgvButton.RowHeadersVisible = false;
            this.dgvButton.RowTemplate.Height = 30;
            this.dgvButton.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvButton.Size = new System.Drawing.Size(324, 371);
            this.dgvButton.TabIndex = 3;
            this.dgvButton.SelectionChanged += new System.EventHandler(this.dgvButton_SelectionChanged);
            // 
            // clS1
            // 
            this.clS1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clS1.FillWeight = 63.95937F;
            this.clS1.Frozen = true;
            this.clS1.HeaderText = "ID";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS1.Width = 36;
            // 
            // clS2
            // 
            this.clS2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clS2.DefaultCellStyle = dataGridViewCellStyle2;
            this.clS2.FillWeight = 121.2293F;
            this.clS2.HeaderText = "Remark";
            this.clS2.MaxInputLength = 20;
            this.clS2.Name = "clS2";
            this.clS2.ReadOnly = true;
            this.clS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS3
            // 
            this.clS3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clS3.DefaultCellStyle = dataGridViewCellStyle3;
            this.clS3.FillWeight = 114.8112F;
            this.clS3.HeaderText = "Mode";
            this.clS3.Name = "clS3";
            this.clS3.ReadOnly = true;
            this.clS3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS3.Width = 120;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.lbBlock);
            this.P6.Controls.Add(this.cbBlock);
            this.P6.Controls.Add(this.lbMaxCount);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(324, 30);
            this.P6.TabIndex = 4;
            // 
            // lbBlock
            // 
            this.lbBlock.AutoSize = true;
            this.lbBlock.Location = new System.Drawing.Point(5, 5);
            this.lbBlock.Name = "lbBlock";
            this.lbBlock.Size = new System.Drawing.Size(42, 17);
            this.lbBlock.TabIndex = 1;
            this.lbBlock.Text = "Block:";
            this.lbBlock.Visible = false;
            // 
            // cbBlock
            // 
            this.cbBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBlock.FormattingEnabled = true;
            this.cbBlock.Location = new System.Drawing.Point(53, 3);
            this.cbBlock.Name = "cbBlock";
            this.cbBlock.Size = new System.Drawing.Size(241, 23);
            this.cbBlock.TabIndex = 0;
            this.cbBlock.Visible = false;
            this.cbBlock.SelectedIndexChanged += new System.EventHandler(this.cbBlock_SelectedIndexChanged);
            // 
            // lbMaxCount
            // 
            this.lbMaxCount.AutoSize = true;
            this.lbMaxCount.Location = new System.Drawing.Point(306, 7);
            this.lbMaxCount.Name = "lbMaxCount";
            this.lbMaxCount.Size = new System.Drawing.Size(15, 17);
            this.lbMaxCount.TabIndex = 44;
            this.lbMaxCount.Text = "0";
            this.lbMaxCount.Visible = false;
            // 
            // rbLong
            // 
            this.rbLong.AutoSize = true;
            this.rbLong.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLong.Location = new System.Drawing.Point(138, 5);
            this.rbLong.Name = "rbLong";
            this.rbLong.Size = new System.Drawing.Size(73, 21);
            this.rbLong.TabIndex = 52;
            this.rbLong.TabStop = true;
            this.rbLong.Text = "Long jog";
            this.rbLong.UseVisualStyleBackColor = true;
            this.rbLong.Visible = false;
            this.rbLong.CheckedChanged += new System.EventHandler(this.rbLong_CheckedChanged);
            // 
            // rbHigh
            // 
            this.rbHigh.AutoSize = true;
            this.rbHigh.Location = new System.Drawing.Point(138, 5);
            this.rbHigh.Name = "rbHigh";
            this.rbHigh.Size = new System.Drawing.Size(52, 21);
            this.rbHigh.TabIndex = 57;
            this.rbHigh.TabStop = true;
            this.rbHigh.Text = "High";
            this.rbHigh.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb1.Location = new System.Drawing.Point(6, 5);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(63, 21);
            this.rb1.TabIndex = 43;
            this.rb1.TabStop = true;
            this.rb1.Text = "Switch";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Visible = false;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb2.Location = new System.Drawing.Point(138, 6);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(94, 21);
            this.rb2.TabIndex = 44;
            this.rb2.TabStop = true;
            this.rb2.Text = "Double Click";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.Visible = false;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // btnClock
            // 
            this.btnClock.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnClock.Location = new System.Drawing.Point(6, 2);
            this.btnClock.Name = "btnClock";
            this.btnClock.Size = new System.Drawing.Size(70, 25);
            this.btnClock.TabIndex = 56;
            this.btnClock.Text = "Set clock";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOn.Location = new System.Drawing.Point(6, 6);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(44, 21);
            this.rbOn.TabIndex = 46;
            this.rbOn.TabStop = true;
            this.rbOn.Text = "ON";
            this.rbOn.UseVisualStyleBackColor = true;
            this.rbOn.Visible = false;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOff.Location = new System.Drawing.Point(138, 4);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(47, 21);
            this.rbOff.TabIndex = 45;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "OFF";
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.Visible = false;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // 
            // rbR1
            // 
            this.rbR1.AutoSize = true;
            this.rbR1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR1.Location = new System.Drawing.Point(6, 5);
            this.rbR1.Name = "rbR1";
            this.rbR1.Size = new System.Drawing.Size(112, 21);
            this.rbR1.TabIndex = 49;
            this.rbR1.TabStop = true;
            this.rbR1.Text = "Left short press";
            this.rbR1.UseVisualStyleBackColor = true;
            this.rbR1.Visible = false;
            this.rbR1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbLow
            // 
            this.rbLow.AutoSize = true;
            this.rbLow.Location = new System.Drawing.Point(6, 5);
            this.rbLow.Name = "rbLow";
            this.rbLow.Size = new System.Drawing.Size(49, 21);
            this.rbLow.TabIndex = 58;
            this.rbLow.TabStop = true;
            this.rbLow.Text = "Low";
            this.rbLow.UseVisualStyleBackColor = true;
            this.rbLow.CheckedChanged += new System.EventHandler(this.rbLow_CheckedChanged);
            // 
            // rbLongPress
            // 
            this.rbLongPress.AutoSize = true;
            this.rbLongPress.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLongPress.Location = new System.Drawing.Point(138, 5);
            this.rbLongPress.Name = "rbLongPress";
            this.rbLongPress.Size = new System.Drawing.Size(85, 21);
            this.rbLongPress.TabIndex = 53;
            this.rbLongPress.TabStop = true;
            this.rbLongPress.Text = "Long press";
            this.rbLongPress.UseVisualStyleBackColor = true;
            this.rbLongPress.Visible = false;
            this.rbLongPress.CheckedChanged += new System.EventHandler(this.rbLongPress_CheckedChanged);
            // 
            // rbDryON
            // 
            this.rbDryON.AutoSize = true;
            this.rbDryON.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryON.Location = new System.Drawing.Point(6, 5);
            this.rbDryON.Name = "rbDryON";
            this.rbDryON.Size = new System.Drawing.Size(44, 21);
            this.rbDryON.TabIndex = 60;
            this.rbDryON.TabStop = true;
            this.rbDryON.Text = "ON";
            this.rbDryON.UseVisualStyleBackColor = true;
            this.rbDryON.Visible = false;
            // 
            // rbDryOFF
            // 
            this.rbDryOFF.AutoSize = true;
            this.rbDryOFF.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryOFF.Location = new System.Drawing.Point(138, 4);
            this.rbDryOFF.Name = "rbDryOFF";
            this.rbDryOFF.Size = new System.Drawing.Size(47, 21);
            this.rbDryOFF.TabIndex = 59;
            this.rbDryOFF.TabStop = true;
            this.rbDryOFF.Text = "OFF";
            this.rbDryOFF.UseVisualStyleBackColor = true;
            this.rbDryOFF.Visible = false;
            this.rbDryOFF.CheckedChanged += new System.EventHandler(this.rbDryOFF_CheckedChanged);
            // 
            // rbL2
            // 
            this.rbL2.AutoSize = true;
            this.rbL2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL2.Location = new System.Drawing.Point(138, 37);
            this.rbL2.Name = "rbL2";
            this.rbL2.Size = new System.Drawing.Size(115, 21);
            this.rbL2.TabIndex = 48;
            this.rbL2.TabStop = true;
            this.rbL2.Text = "Right long press";
            this.rbL2.UseVisualStyleBackColor = true;
            this.rbL2.Visible = false;
            this.rbL2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbR2
            // 
            this.rbR2.AutoSize = true;
            this.rbR2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR2.Location = new System.Drawing.Point(6, 37);
            this.rbR2.Name = "rbR2";
            this.rbR2.Size = new System.Drawing.Size(120, 21);
            this.rbR2.TabIndex = 50;
            this.rbR2.TabStop = true;
            this.rbR2.Text = "Right short press";
            this.rbR2.UseVisualStyleBackColor = true;
            this.rbR2.Visible = false;
            this.rbR2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbShort
            // 
            this.rbShort.AutoSize = true;
            this.rbShort.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbShort.Location = new System.Drawing.Point(6, 5);
            this.rbShort.Name = "rbShort";
            this.rbShort.Size = new System.Drawing.Size(88, 21);
            this.rbShort.TabIndex = 51;
            this.rbShort.TabStop = true;
            this.rbShort.Text = "Short press";
            this.rbShort.UseVisualStyleBackColor = true;
            this.rbShort.Visible = false;
            // 
            // rbL1
            // 
            this.rbL1.AutoSize = true;
            this.rbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL1.Location = new System.Drawing.Point(138, 5);
            this.rbL1.Name = "rbL1";
            this.rbL1.Size = new System.Drawing.Size(107, 21);
            this.rbL1.TabIndex = 47;
            this.rbL1.TabStop = true;
            this.rbL1.Text = "Left long press";
            this.rbL1.UseVisualStyleBackColor = true;
            this.rbL1.Visible = false;
            this.rbL1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbCombinationON
            // 
            this.rbCombinationON.AutoSize = true;
            this.rbCombinationON.Location = new System.Drawing.Point(6, 5);
            this.rbCombinationON.Name = "rbCombinationON";
            this.rbCombinationON.Size = new System.Drawing.Size(44, 21);
            this.rbCombinationON.TabIndex = 54;
            this.rbCombinationON.TabStop = true;
            this.rbCombinationON.Text = "ON";
            this.rbCombinationON.UseVisualStyleBackColor = true;
            // 
            // rbCombinationOFF
            // 
            this.rbCombinationOFF.AutoSize = true;
            this.rbCombinationOFF.Location = new System.Drawing.Point(138, 6);
            this.rbCombinationOFF.Name = "rbCombinationOFF";
            this.rbCombinationOFF.Size = new System.Drawing.Size(47, 21);
            this.rbCombinationOFF.TabIndex = 55;
            this.rbCombinationOFF.TabStop = true;
            this.rbCombinationOFF.Text = "OFF";
            this.rbCombinationOFF.UseVisualStyleBackColor = true;
            this.rbCombinationOFF.CheckedChanged += new System.EventHandler(this.rbCombinationOFF_CheckedChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P5);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(324, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(696, 401);
            this.P2.TabIndex = 1;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.pnlTarget);
            this.P5.Controls.Add(this.P3);
            this.P5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(696, 401);
            this.P5.TabIndex = 59;
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 30);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(696, 371);
            this.pnlTarget.TabIndex = 60;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P8);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(696, 30);
            this.P3.TabIndex = 0;
            // 
            // P8
            // 
            this.P8.Controls.Add(this.P10);
            this.P8.Controls.Add(this.P4);
            this.P8.Controls.Add(this.P9);
            this.P8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P8.Location = new System.Drawing.Point(0, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(696, 30);
            this.P8.TabIndex = 0;
            // 
            // P10
            // 
            this.P10.Controls.Add(this.btnSure);
            this.P10.Controls.Add(this.btnSave);
            this.P10.Dock = System.Windows.Forms.DockStyle.Left;
            this.P10.Location = new System.Drawing.Point(553, 0);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(152, 30);
            this.P10.TabIndex = 63;
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(2, 2);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(70, 25);
            this.btnSure.TabIndex = 12;
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(76, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // P4
            // 
            this.P4.AutoScroll = true;
            this.P4.Controls.Add(this.rbL2);
            this.P4.Controls.Add(this.rbLong);
            this.P4.Controls.Add(this.rbR1);
            this.P4.Controls.Add(this.rbLow);
            this.P4.Controls.Add(this.rb2);
            this.P4.Controls.Add(this.rbR2);
            this.P4.Controls.Add(this.rbL1);
            this.P4.Controls.Add(this.rbLongPress);
            this.P4.Controls.Add(this.rbOn);
            this.P4.Controls.Add(this.rbShort);
            this.P4.Controls.Add(this.rbCombinationOFF);
            this.P4.Controls.Add(this.rb1);
            this.P4.Controls.Add(this.rbOff);
            this.P4.Controls.Add(this.rbDryON);
            this.P4.Controls.Add(this.rbCombinationON);
            this.P4.Controls.Add(this.rbDryOFF);
            this.P4.Controls.Add(this.rbHigh);
            this.P4.Controls.Add(this.btnClock);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(281, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(272, 30);
            this.P4.TabIndex = 62;
            this.P4.Visible = false;
            // 
            // P9
            // 
            this.P9.Controls.Add(this.lbTarget);
            this.P9.Controls.Add(this.txtTo);
            this.P9.Controls.Add(this.txtFrm);
            this.P9.Controls.Add(this.lbTo);
            this.P9.Dock = System.Windows.Forms.DockStyle.Left;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(281, 30);
            this.P9.TabIndex = 0;
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(10, 6);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(103, 17);
            this.lbTarget.TabIndex = 7;
            this.lbTarget.Text = "Target no.(1-99):";
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(242, 1);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(35, 24);
            this.txtTo.TabIndex = 11;
            this.txtTo.Text = "1";
            this.txtTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrm_KeyDown);
            this.txtTo.Leave += new System.EventHandler(this.txtTo_Leave);
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(183, 1);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(35, 24);
            this.txtFrm.TabIndex = 10;
            this.txtFrm.Text = "1";
            this.txtFrm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrm_KeyDown);
            this.txtFrm.Leave += new System.EventHandler(this.txtFrm_Leave);
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(224, 4);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(12, 17);
            this.lbTo.TabIndex = 9;
            this.lbTo.Text = "-";
            // 
            // txtTimer
            // 
            this.txtTimer.Interval = 2000;
            this.txtTimer.Tick += new System.EventHandler(this.txtTimer_Tick);
            // 
            // SendRemakTimer
            // 
            this.SendRemakTimer.Interval = 2000;
            this.SendRemakTimer.Tick += new System.EventHandler(this.SendRemakTimer_Tick);
            // 
            // UserControlDeviceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserControlDeviceControl";
            this.Size = new System.Drawing.Size(1020, 401);
            this.Load += new System.EventHandler(this.UserKeyControl_Load);
            this.P1.ResumeLayout(false);
            this.P7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).EndInit();
            this.P6.ResumeLayout(false);
            this.P6.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P9.ResumeLayout(false);
            this.P9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtFrm;
        private System.Windows.Forms.Label lbTarget;
        private System.Windows.Forms.Timer txtTimer;
        private System.Windows.Forms.Timer SendRemakTimer;
        private System.Windows.Forms.RadioButton rbCombinationOFF;
        private System.Windows.Forms.RadioButton rbCombinationON;
        private System.Windows.Forms.RadioButton rbLongPress;
        private System.Windows.Forms.RadioButton rbLong;
        private System.Windows.Forms.RadioButton rbShort;
        private System.Windows.Forms.RadioButton rbR2;
        private System.Windows.Forms.RadioButton rbR1;
        private System.Windows.Forms.RadioButton rbL2;
        private System.Windows.Forms.RadioButton rbL1;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Button btnClock;
        private System.Windows.Forms.RadioButton rbHigh;
        private System.Windows.Forms.RadioButton rbLow;
        private System.Windows.Forms.Label lbMaxCount;
        private System.Windows.Forms.RadioButton rbDryOFF;
        private System.Windows.Forms.RadioButton rbDryON;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Label lbBlock;
        private System.Windows.Forms.ComboBox cbBlock;
        public System.Windows.Forms.DataGridView dgvButton;
        public System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Panel P4;
        public System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS3;
    }
}
