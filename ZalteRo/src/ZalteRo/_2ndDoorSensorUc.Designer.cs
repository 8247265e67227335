namespace ZalteRo
{
    partial class _2ndDoorSensorUc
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

        private void InitializeComponent()
        {
            this.pnlACBasic = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbNONC = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDryContact = new System.Windows.Forms.TextBox();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.pnlLable = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.chkbOpenTheDoorOnScene = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numDelayOpenTheDoorOnScene = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cbOpenTheDoorOnScene = new System.Windows.Forms.ComboBox();
            this.gbDoorSensor = new System.Windows.Forms.GroupBox();
            this.chkbDoorSensorAlarm = new System.Windows.Forms.CheckBox();
            this.chkbDoorSensorScene = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.numDelayDoorSensorScene = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.cbDoorSensorScene = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numDetectionTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.rbMultiple = new System.Windows.Forms.RadioButton();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gbOpenTheDoor = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numSecondWithoutCard = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.cbOpenTheDoorOffScene = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkbOpenTheDoorOffScene = new System.Windows.Forms.CheckBox();
            this.numDelayOpenTheDoorOffScene = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlACBasic.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.pnlLable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayOpenTheDoorOnScene)).BeginInit();
            this.gbDoorSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayDoorSensorScene)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDetectionTime)).BeginInit();
            this.gbOpenTheDoor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSecondWithoutCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayOpenTheDoorOffScene)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlACBasic
            // 
            this.pnlACBasic.AutoScroll = true;
            this.pnlACBasic.Controls.Add(this.label2);
            this.pnlACBasic.Controls.Add(this.cbNONC);
            this.pnlACBasic.Controls.Add(this.label4);
            this.pnlACBasic.Controls.Add(this.tbDryContact);
            this.pnlACBasic.Controls.Add(this.pnlRemark);
            this.pnlACBasic.Controls.Add(this.pnlEnable);
            this.pnlACBasic.Controls.Add(this.pnlLable);
            this.pnlACBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlACBasic.Location = new System.Drawing.Point(0, 0);
            this.pnlACBasic.Name = "pnlACBasic";
            this.pnlACBasic.Size = new System.Drawing.Size(896, 37);
            this.pnlACBasic.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(602, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 17);
            this.label2.TabIndex = 124;
            this.label2.Text = "NoNc:";
            // 
            // cbNONC
            // 
            this.cbNONC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNONC.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbNONC.FormattingEnabled = true;
            this.cbNONC.Items.AddRange(new object[] {
            "NO",
            "NC"});
            this.cbNONC.Location = new System.Drawing.Point(651, 6);
            this.cbNONC.Name = "cbNONC";
            this.cbNONC.Size = new System.Drawing.Size(130, 23);
            this.cbNONC.TabIndex = 125;
            this.cbNONC.SelectedIndexChanged += new System.EventHandler(this.cbNONC_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(406, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 17);
            this.label4.TabIndex = 116;
            this.label4.Text = "Dry contact no.:";
            // 
            // tbDryContact
            // 
            this.tbDryContact.Location = new System.Drawing.Point(511, 5);
            this.tbDryContact.Name = "tbDryContact";
            this.tbDryContact.Size = new System.Drawing.Size(62, 24);
            this.tbDryContact.TabIndex = 118;
            this.tbDryContact.TextChanged += new System.EventHandler(this.tbDryContact_TextChanged);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(167, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(235, 37);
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
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(82, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(85, 37);
            this.pnlEnable.TabIndex = 5;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(10, 7);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 0;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // pnlLable
            // 
            this.pnlLable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlLable.Controls.Add(this.lblNo);
            this.pnlLable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLable.Location = new System.Drawing.Point(0, 0);
            this.pnlLable.Name = "pnlLable";
            this.pnlLable.Size = new System.Drawing.Size(82, 37);
            this.pnlLable.TabIndex = 11;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(230)))));
            this.lblNo.Location = new System.Drawing.Point(4, 9);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(76, 17);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "Door Sensor";
            // 
            // chkbOpenTheDoorOnScene
            // 
            this.chkbOpenTheDoorOnScene.AutoSize = true;
            this.chkbOpenTheDoorOnScene.Location = new System.Drawing.Point(183, 24);
            this.chkbOpenTheDoorOnScene.Name = "chkbOpenTheDoorOnScene";
            this.chkbOpenTheDoorOnScene.Size = new System.Drawing.Size(181, 21);
            this.chkbOpenTheDoorOnScene.TabIndex = 163;
            this.chkbOpenTheDoorOnScene.Text = "Open The Door On Scene 1:";
            this.chkbOpenTheDoorOnScene.UseVisualStyleBackColor = true;
            this.chkbOpenTheDoorOnScene.CheckedChanged += new System.EventHandler(this.chkbOpenTheDoorScene_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(698, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 17);
            this.label6.TabIndex = 162;
            this.label6.Text = "s";
            // 
            // numDelayOpenTheDoorOnScene
            // 
            this.numDelayOpenTheDoorOnScene.Enabled = false;
            this.numDelayOpenTheDoorOnScene.Location = new System.Drawing.Point(646, 22);
            this.numDelayOpenTheDoorOnScene.Name = "numDelayOpenTheDoorOnScene";
            this.numDelayOpenTheDoorOnScene.Size = new System.Drawing.Size(48, 24);
            this.numDelayOpenTheDoorOnScene.TabIndex = 161;
            this.numDelayOpenTheDoorOnScene.ValueChanged += new System.EventHandler(this.numDelayOpenTheDoorScene_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(596, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 17);
            this.label7.TabIndex = 160;
            this.label7.Text = "Delay:";
            // 
            // cbOpenTheDoorOnScene
            // 
            this.cbOpenTheDoorOnScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpenTheDoorOnScene.Enabled = false;
            this.cbOpenTheDoorOnScene.FormattingEnabled = true;
            this.cbOpenTheDoorOnScene.Location = new System.Drawing.Point(368, 23);
            this.cbOpenTheDoorOnScene.Name = "cbOpenTheDoorOnScene";
            this.cbOpenTheDoorOnScene.Size = new System.Drawing.Size(194, 23);
            this.cbOpenTheDoorOnScene.TabIndex = 159;
            this.cbOpenTheDoorOnScene.SelectedIndexChanged += new System.EventHandler(this.cbOpenTheDoorScene_SelectedIndexChanged);
            // 
            // gbDoorSensor
            // 
            this.gbDoorSensor.Controls.Add(this.chkbDoorSensorAlarm);
            this.gbDoorSensor.Controls.Add(this.chkbDoorSensorScene);
            this.gbDoorSensor.Controls.Add(this.label24);
            this.gbDoorSensor.Controls.Add(this.numDelayDoorSensorScene);
            this.gbDoorSensor.Controls.Add(this.label25);
            this.gbDoorSensor.Controls.Add(this.cbDoorSensorScene);
            this.gbDoorSensor.Controls.Add(this.label5);
            this.gbDoorSensor.Controls.Add(this.numDetectionTime);
            this.gbDoorSensor.Controls.Add(this.label3);
            this.gbDoorSensor.Controls.Add(this.rbMultiple);
            this.gbDoorSensor.Controls.Add(this.rbSingle);
            this.gbDoorSensor.Controls.Add(this.label1);
            this.gbDoorSensor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDoorSensor.Location = new System.Drawing.Point(0, 37);
            this.gbDoorSensor.Name = "gbDoorSensor";
            this.gbDoorSensor.Size = new System.Drawing.Size(896, 114);
            this.gbDoorSensor.TabIndex = 165;
            this.gbDoorSensor.TabStop = false;
            this.gbDoorSensor.Text = "Door Sensor";
            // 
            // chkbDoorSensorAlarm
            // 
            this.chkbDoorSensorAlarm.AutoSize = true;
            this.chkbDoorSensorAlarm.Location = new System.Drawing.Point(183, 43);
            this.chkbDoorSensorAlarm.Name = "chkbDoorSensorAlarm";
            this.chkbDoorSensorAlarm.Size = new System.Drawing.Size(65, 21);
            this.chkbDoorSensorAlarm.TabIndex = 176;
            this.chkbDoorSensorAlarm.Text = "Enable";
            this.chkbDoorSensorAlarm.UseVisualStyleBackColor = true;
            this.chkbDoorSensorAlarm.CheckedChanged += new System.EventHandler(this.chkbDoorSensorAlarm_CheckedChanged);
            // 
            // chkbDoorSensorScene
            // 
            this.chkbDoorSensorScene.AutoSize = true;
            this.chkbDoorSensorScene.Location = new System.Drawing.Point(183, 81);
            this.chkbDoorSensorScene.Name = "chkbDoorSensorScene";
            this.chkbDoorSensorScene.Size = new System.Drawing.Size(182, 21);
            this.chkbDoorSensorScene.TabIndex = 175;
            this.chkbDoorSensorScene.Text = "Door Sensor Alarm Scene 1:";
            this.chkbDoorSensorScene.UseVisualStyleBackColor = true;
            this.chkbDoorSensorScene.CheckedChanged += new System.EventHandler(this.chkbDoorSensorScene_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(698, 80);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(13, 17);
            this.label24.TabIndex = 174;
            this.label24.Text = "s";
            // 
            // numDelayDoorSensorScene
            // 
            this.numDelayDoorSensorScene.Enabled = false;
            this.numDelayDoorSensorScene.Location = new System.Drawing.Point(646, 76);
            this.numDelayDoorSensorScene.Name = "numDelayDoorSensorScene";
            this.numDelayDoorSensorScene.Size = new System.Drawing.Size(48, 24);
            this.numDelayDoorSensorScene.TabIndex = 173;
            this.numDelayDoorSensorScene.ValueChanged += new System.EventHandler(this.numDelayDoorSensorScene_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(596, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 17);
            this.label25.TabIndex = 172;
            this.label25.Text = "Delay:";
            // 
            // cbDoorSensorScene
            // 
            this.cbDoorSensorScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorSensorScene.Enabled = false;
            this.cbDoorSensorScene.FormattingEnabled = true;
            this.cbDoorSensorScene.Location = new System.Drawing.Point(368, 77);
            this.cbDoorSensorScene.Name = "cbDoorSensorScene";
            this.cbDoorSensorScene.Size = new System.Drawing.Size(194, 23);
            this.cbDoorSensorScene.TabIndex = 171;
            this.cbDoorSensorScene.SelectedIndexChanged += new System.EventHandler(this.cbDoorSensorScene_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(333, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 17);
            this.label5.TabIndex = 170;
            this.label5.Text = "(min)";
            this.label5.Visible = false;
            // 
            // numDetectionTime
            // 
            this.numDetectionTime.Location = new System.Drawing.Point(283, 81);
            this.numDetectionTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numDetectionTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDetectionTime.Name = "numDetectionTime";
            this.numDetectionTime.Size = new System.Drawing.Size(44, 24);
            this.numDetectionTime.TabIndex = 169;
            this.numDetectionTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDetectionTime.Visible = false;
            this.numDetectionTime.ValueChanged += new System.EventHandler(this.numDetectionTime_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 17);
            this.label3.TabIndex = 168;
            this.label3.Text = "Detection time:";
            this.label3.Visible = false;
            // 
            // rbMultiple
            // 
            this.rbMultiple.AutoSize = true;
            this.rbMultiple.Location = new System.Drawing.Point(465, 42);
            this.rbMultiple.Name = "rbMultiple";
            this.rbMultiple.Size = new System.Drawing.Size(114, 21);
            this.rbMultiple.TabIndex = 167;
            this.rbMultiple.TabStop = true;
            this.rbMultiple.Text = "Multiple alarms";
            this.rbMultiple.UseVisualStyleBackColor = true;
            this.rbMultiple.CheckedChanged += new System.EventHandler(this.rbMultiple_CheckedChanged);
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Location = new System.Drawing.Point(352, 42);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(95, 21);
            this.rbSingle.TabIndex = 166;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "Single alarm";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new System.EventHandler(this.rbSingle_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 165;
            this.label1.Text = "Alarm Type:";
            // 
            // gbOpenTheDoor
            // 
            this.gbOpenTheDoor.Controls.Add(this.label10);
            this.gbOpenTheDoor.Controls.Add(this.numSecondWithoutCard);
            this.gbOpenTheDoor.Controls.Add(this.label11);
            this.gbOpenTheDoor.Controls.Add(this.cbOpenTheDoorOffScene);
            this.gbOpenTheDoor.Controls.Add(this.label8);
            this.gbOpenTheDoor.Controls.Add(this.chkbOpenTheDoorOffScene);
            this.gbOpenTheDoor.Controls.Add(this.numDelayOpenTheDoorOffScene);
            this.gbOpenTheDoor.Controls.Add(this.label9);
            this.gbOpenTheDoor.Controls.Add(this.cbOpenTheDoorOnScene);
            this.gbOpenTheDoor.Controls.Add(this.label7);
            this.gbOpenTheDoor.Controls.Add(this.chkbOpenTheDoorOnScene);
            this.gbOpenTheDoor.Controls.Add(this.numDelayOpenTheDoorOnScene);
            this.gbOpenTheDoor.Controls.Add(this.label6);
            this.gbOpenTheDoor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOpenTheDoor.Location = new System.Drawing.Point(0, 151);
            this.gbOpenTheDoor.Name = "gbOpenTheDoor";
            this.gbOpenTheDoor.Size = new System.Drawing.Size(896, 154);
            this.gbOpenTheDoor.TabIndex = 166;
            this.gbOpenTheDoor.TabStop = false;
            this.gbOpenTheDoor.Text = "Open The Door";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(442, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 17);
            this.label10.TabIndex = 173;
            this.label10.Text = "(s)";
            // 
            // numSecondWithoutCard
            // 
            this.numSecondWithoutCard.Location = new System.Drawing.Point(392, 102);
            this.numSecondWithoutCard.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numSecondWithoutCard.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSecondWithoutCard.Name = "numSecondWithoutCard";
            this.numSecondWithoutCard.Size = new System.Drawing.Size(44, 24);
            this.numSecondWithoutCard.TabIndex = 172;
            this.numSecondWithoutCard.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSecondWithoutCard.ValueChanged += new System.EventHandler(this.numSecondWithoutCard_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(180, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(194, 17);
            this.label11.TabIndex = 171;
            this.label11.Text = "Door open without card timeout:";
            // 
            // cbOpenTheDoorOffScene
            // 
            this.cbOpenTheDoorOffScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpenTheDoorOffScene.Enabled = false;
            this.cbOpenTheDoorOffScene.FormattingEnabled = true;
            this.cbOpenTheDoorOffScene.Location = new System.Drawing.Point(368, 64);
            this.cbOpenTheDoorOffScene.Name = "cbOpenTheDoorOffScene";
            this.cbOpenTheDoorOffScene.Size = new System.Drawing.Size(194, 23);
            this.cbOpenTheDoorOffScene.TabIndex = 164;
            this.cbOpenTheDoorOffScene.SelectedIndexChanged += new System.EventHandler(this.cbOpenTheDoorOffScene_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(596, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 165;
            this.label8.Text = "Delay:";
            // 
            // chkbOpenTheDoorOffScene
            // 
            this.chkbOpenTheDoorOffScene.AutoSize = true;
            this.chkbOpenTheDoorOffScene.Location = new System.Drawing.Point(183, 65);
            this.chkbOpenTheDoorOffScene.Name = "chkbOpenTheDoorOffScene";
            this.chkbOpenTheDoorOffScene.Size = new System.Drawing.Size(182, 21);
            this.chkbOpenTheDoorOffScene.TabIndex = 168;
            this.chkbOpenTheDoorOffScene.Text = "Open The Door Off Scene 1:";
            this.chkbOpenTheDoorOffScene.UseVisualStyleBackColor = true;
            this.chkbOpenTheDoorOffScene.CheckedChanged += new System.EventHandler(this.chkbOpenTheDoorOffScene_CheckedChanged);
            // 
            // numDelayOpenTheDoorOffScene
            // 
            this.numDelayOpenTheDoorOffScene.Enabled = false;
            this.numDelayOpenTheDoorOffScene.Location = new System.Drawing.Point(646, 63);
            this.numDelayOpenTheDoorOffScene.Name = "numDelayOpenTheDoorOffScene";
            this.numDelayOpenTheDoorOffScene.Size = new System.Drawing.Size(48, 24);
            this.numDelayOpenTheDoorOffScene.TabIndex = 166;
            this.numDelayOpenTheDoorOffScene.ValueChanged += new System.EventHandler(this.numDelayOpenTheDoorOffScene_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(698, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 17);
            this.label9.TabIndex = 167;
            this.label9.Text = "s";
            // 
            // _2ndDoorSensorUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbOpenTheDoor);
            this.Controls.Add(this.gbDoorSensor);
            this.Controls.Add(this.pnlACBasic);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "_2ndDoorSensorUc";
            this.Size = new System.Drawing.Size(896, 307);
            this.Load += new System.EventHandler(this._2ndDoorSensorUc_Load);
            this.pnlACBasic.ResumeLayout(false);
            this.pnlACBasic.PerformLayout();
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.pnlLable.ResumeLayout(false);
            this.pnlLable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayOpenTheDoorOnScene)).EndInit();
            this.gbDoorSensor.ResumeLayout(false);
            this.gbDoorSensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayDoorSensorScene)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDetectionTime)).EndInit();
            this.gbOpenTheDoor.ResumeLayout(false);
            this.gbOpenTheDoor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSecondWithoutCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayOpenTheDoorOffScene)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlACBasic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbNONC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbDryContact;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel pnlLable;
        public System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.CheckBox chkbOpenTheDoorOnScene;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numDelayOpenTheDoorOnScene;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbOpenTheDoorOnScene;
        private System.Windows.Forms.GroupBox gbDoorSensor;
        private System.Windows.Forms.CheckBox chkbDoorSensorAlarm;
        private System.Windows.Forms.CheckBox chkbDoorSensorScene;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numDelayDoorSensorScene;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbDoorSensorScene;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numDetectionTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbMultiple;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbOpenTheDoor;
        private System.Windows.Forms.ComboBox cbOpenTheDoorOffScene;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkbOpenTheDoorOffScene;
        private System.Windows.Forms.NumericUpDown numDelayOpenTheDoorOffScene;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numSecondWithoutCard;
        private System.Windows.Forms.Label label11;
    }
}
