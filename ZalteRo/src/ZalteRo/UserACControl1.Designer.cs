namespace ZalteRo
{
    partial class UserACControl1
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.plAC = new System.Windows.Forms.Panel();
            this.lbCurTempValue = new System.Windows.Forms.Label();
            this.lbCurTemp = new System.Windows.Forms.Label();
            this.lbTempTypeValue = new System.Windows.Forms.Label();
            this.lbTempType = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lbT8 = new System.Windows.Forms.Label();
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.lbT7 = new System.Windows.Forms.Label();
            this.lbHeatTempValue4 = new System.Windows.Forms.Label();
            this.lbHeatTempValue3 = new System.Windows.Forms.Label();
            this.lbHeatTempValue2 = new System.Windows.Forms.Label();
            this.lbHeatTempValue1 = new System.Windows.Forms.Label();
            this.sbHeatTemp4 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp3 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp2 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp1 = new System.Windows.Forms.HScrollBar();
            this.lbT6 = new System.Windows.Forms.Label();
            this.lbT5 = new System.Windows.Forms.Label();
            this.lbT4 = new System.Windows.Forms.Label();
            this.lbT3 = new System.Windows.Forms.Label();
            this.cbPower = new System.Windows.Forms.ComboBox();
            this.lbT2 = new System.Windows.Forms.Label();
            this.cbACNO = new System.Windows.Forms.ComboBox();
            this.lbT1 = new System.Windows.Forms.Label();
            this.lbcur = new System.Windows.Forms.Label();
            this.lbCuRSta = new System.Windows.Forms.Label();
            this.lbsweep = new System.Windows.Forms.Label();
            this.cBsweep = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.plAC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.plAC);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(271, 414);
            this.panel2.TabIndex = 1;
            // 
            // plAC
            // 
            this.plAC.BackColor = System.Drawing.SystemColors.Window;
            this.plAC.Controls.Add(this.cBsweep);
            this.plAC.Controls.Add(this.lbsweep);
            this.plAC.Controls.Add(this.lbCuRSta);
            this.plAC.Controls.Add(this.lbcur);
            this.plAC.Controls.Add(this.lbCurTempValue);
            this.plAC.Controls.Add(this.lbCurTemp);
            this.plAC.Controls.Add(this.lbTempTypeValue);
            this.plAC.Controls.Add(this.lbTempType);
            this.plAC.Controls.Add(this.btnSave);
            this.plAC.Controls.Add(this.btnRead);
            this.plAC.Controls.Add(this.cbMode);
            this.plAC.Controls.Add(this.lbT8);
            this.plAC.Controls.Add(this.cbSpeed);
            this.plAC.Controls.Add(this.lbT7);
            this.plAC.Controls.Add(this.lbHeatTempValue4);
            this.plAC.Controls.Add(this.lbHeatTempValue3);
            this.plAC.Controls.Add(this.lbHeatTempValue2);
            this.plAC.Controls.Add(this.lbHeatTempValue1);
            this.plAC.Controls.Add(this.sbHeatTemp4);
            this.plAC.Controls.Add(this.sbHeatTemp3);
            this.plAC.Controls.Add(this.sbHeatTemp2);
            this.plAC.Controls.Add(this.sbHeatTemp1);
            this.plAC.Controls.Add(this.lbT6);
            this.plAC.Controls.Add(this.lbT5);
            this.plAC.Controls.Add(this.lbT4);
            this.plAC.Controls.Add(this.lbT3);
            this.plAC.Controls.Add(this.cbPower);
            this.plAC.Controls.Add(this.lbT2);
            this.plAC.Controls.Add(this.cbACNO);
            this.plAC.Controls.Add(this.lbT1);
            this.plAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plAC.Font = new System.Drawing.Font("Calibri", 10F);
            this.plAC.Location = new System.Drawing.Point(0, 0);
            this.plAC.Name = "plAC";
            this.plAC.Size = new System.Drawing.Size(271, 414);
            this.plAC.TabIndex = 1;
            // 
            // lbCurTempValue
            // 
            this.lbCurTempValue.AutoSize = true;
            this.lbCurTempValue.Location = new System.Drawing.Point(169, 63);
            this.lbCurTempValue.Name = "lbCurTempValue";
            this.lbCurTempValue.Size = new System.Drawing.Size(36, 24);
            this.lbCurTempValue.TabIndex = 30;
            this.lbCurTempValue.Text = "0 C";
            // 
            // lbCurTemp
            // 
            this.lbCurTemp.AutoSize = true;
            this.lbCurTemp.Location = new System.Drawing.Point(5, 63);
            this.lbCurTemp.Name = "lbCurTemp";
            this.lbCurTemp.Size = new System.Drawing.Size(190, 24);
            this.lbCurTemp.TabIndex = 29;
            this.lbCurTemp.Text = "Current temperature:";
            // 
            // lbTempTypeValue
            // 
            this.lbTempTypeValue.AutoSize = true;
            this.lbTempTypeValue.Location = new System.Drawing.Point(157, 37);
            this.lbTempTypeValue.Name = "lbTempTypeValue";
            this.lbTempTypeValue.Size = new System.Drawing.Size(21, 24);
            this.lbTempTypeValue.TabIndex = 28;
            this.lbTempTypeValue.Text = "C";
            // 
            // lbTempType
            // 
            this.lbTempType.AutoSize = true;
            this.lbTempType.Location = new System.Drawing.Point(5, 36);
            this.lbTempType.Name = "lbTempType";
            this.lbTempType.Size = new System.Drawing.Size(164, 24);
            this.lbTempType.TabIndex = 27;
            this.lbTempType.Text = "Temperature type:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(142, 367);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(19, 367);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 28);
            this.btnRead.TabIndex = 25;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(96, 274);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(121, 32);
            this.cbMode.TabIndex = 24;
            // 
            // lbT8
            // 
            this.lbT8.AutoSize = true;
            this.lbT8.Location = new System.Drawing.Point(5, 277);
            this.lbT8.Name = "lbT8";
            this.lbT8.Size = new System.Drawing.Size(64, 24);
            this.lbT8.TabIndex = 23;
            this.lbT8.Text = "Mode:";
            // 
            // cbSpeed
            // 
            this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.Location = new System.Drawing.Point(96, 241);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(121, 32);
            this.cbSpeed.TabIndex = 22;
            // 
            // lbT7
            // 
            this.lbT7.AutoSize = true;
            this.lbT7.Location = new System.Drawing.Point(5, 244);
            this.lbT7.Name = "lbT7";
            this.lbT7.Size = new System.Drawing.Size(99, 24);
            this.lbT7.TabIndex = 21;
            this.lbT7.Text = "Fan speed:";
            // 
            // lbHeatTempValue4
            // 
            this.lbHeatTempValue4.AutoSize = true;
            this.lbHeatTempValue4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue4.Location = new System.Drawing.Point(226, 212);
            this.lbHeatTempValue4.Name = "lbHeatTempValue4";
            this.lbHeatTempValue4.Size = new System.Drawing.Size(41, 24);
            this.lbHeatTempValue4.TabIndex = 20;
            this.lbHeatTempValue4.Text = "20C";
            // 
            // lbHeatTempValue3
            // 
            this.lbHeatTempValue3.AutoSize = true;
            this.lbHeatTempValue3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue3.Location = new System.Drawing.Point(226, 180);
            this.lbHeatTempValue3.Name = "lbHeatTempValue3";
            this.lbHeatTempValue3.Size = new System.Drawing.Size(41, 24);
            this.lbHeatTempValue3.TabIndex = 19;
            this.lbHeatTempValue3.Text = "20C";
            // 
            // lbHeatTempValue2
            // 
            this.lbHeatTempValue2.AutoSize = true;
            this.lbHeatTempValue2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue2.Location = new System.Drawing.Point(226, 150);
            this.lbHeatTempValue2.Name = "lbHeatTempValue2";
            this.lbHeatTempValue2.Size = new System.Drawing.Size(41, 24);
            this.lbHeatTempValue2.TabIndex = 18;
            this.lbHeatTempValue2.Text = "20C";
            // 
            // lbHeatTempValue1
            // 
            this.lbHeatTempValue1.AutoSize = true;
            this.lbHeatTempValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue1.Location = new System.Drawing.Point(226, 122);
            this.lbHeatTempValue1.Name = "lbHeatTempValue1";
            this.lbHeatTempValue1.Size = new System.Drawing.Size(41, 24);
            this.lbHeatTempValue1.TabIndex = 17;
            this.lbHeatTempValue1.Text = "20C";
            // 
            // sbHeatTemp4
            // 
            this.sbHeatTemp4.LargeChange = 1;
            this.sbHeatTemp4.Location = new System.Drawing.Point(73, 212);
            this.sbHeatTemp4.Name = "sbHeatTemp4";
            this.sbHeatTemp4.Size = new System.Drawing.Size(144, 17);
            this.sbHeatTemp4.TabIndex = 16;
            this.sbHeatTemp4.Tag = "4";
            this.sbHeatTemp4.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // sbHeatTemp3
            // 
            this.sbHeatTemp3.LargeChange = 1;
            this.sbHeatTemp3.Location = new System.Drawing.Point(73, 180);
            this.sbHeatTemp3.Name = "sbHeatTemp3";
            this.sbHeatTemp3.Size = new System.Drawing.Size(144, 17);
            this.sbHeatTemp3.TabIndex = 15;
            this.sbHeatTemp3.Tag = "3";
            this.sbHeatTemp3.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // sbHeatTemp2
            // 
            this.sbHeatTemp2.LargeChange = 1;
            this.sbHeatTemp2.Location = new System.Drawing.Point(74, 150);
            this.sbHeatTemp2.Name = "sbHeatTemp2";
            this.sbHeatTemp2.Size = new System.Drawing.Size(143, 17);
            this.sbHeatTemp2.TabIndex = 14;
            this.sbHeatTemp2.Tag = "2";
            this.sbHeatTemp2.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // sbHeatTemp1
            // 
            this.sbHeatTemp1.LargeChange = 1;
            this.sbHeatTemp1.Location = new System.Drawing.Point(73, 122);
            this.sbHeatTemp1.Name = "sbHeatTemp1";
            this.sbHeatTemp1.Size = new System.Drawing.Size(144, 17);
            this.sbHeatTemp1.TabIndex = 13;
            this.sbHeatTemp1.Tag = "1";
            this.sbHeatTemp1.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // lbT6
            // 
            this.lbT6.AutoSize = true;
            this.lbT6.Location = new System.Drawing.Point(5, 210);
            this.lbT6.Name = "lbT6";
            this.lbT6.Size = new System.Drawing.Size(43, 24);
            this.lbT6.TabIndex = 7;
            this.lbT6.Text = "Dry:";
            // 
            // lbT5
            // 
            this.lbT5.AutoSize = true;
            this.lbT5.Location = new System.Drawing.Point(5, 178);
            this.lbT5.Name = "lbT5";
            this.lbT5.Size = new System.Drawing.Size(56, 24);
            this.lbT5.TabIndex = 6;
            this.lbT5.Text = "Auto:";
            // 
            // lbT4
            // 
            this.lbT4.AutoSize = true;
            this.lbT4.Location = new System.Drawing.Point(5, 148);
            this.lbT4.Name = "lbT4";
            this.lbT4.Size = new System.Drawing.Size(78, 24);
            this.lbT4.TabIndex = 5;
            this.lbT4.Text = "Heating:";
            // 
            // lbT3
            // 
            this.lbT3.AutoSize = true;
            this.lbT3.Location = new System.Drawing.Point(5, 120);
            this.lbT3.Name = "lbT3";
            this.lbT3.Size = new System.Drawing.Size(78, 24);
            this.lbT3.TabIndex = 4;
            this.lbT3.Text = "Cooling:";
            // 
            // cbPower
            // 
            this.cbPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPower.FormattingEnabled = true;
            this.cbPower.Location = new System.Drawing.Point(96, 88);
            this.cbPower.Name = "cbPower";
            this.cbPower.Size = new System.Drawing.Size(121, 32);
            this.cbPower.TabIndex = 3;
            // 
            // lbT2
            // 
            this.lbT2.AutoSize = true;
            this.lbT2.Location = new System.Drawing.Point(5, 91);
            this.lbT2.Name = "lbT2";
            this.lbT2.Size = new System.Drawing.Size(95, 24);
            this.lbT2.TabIndex = 2;
            this.lbT2.Text = "AC Power:";
            // 
            // cbACNO
            // 
            this.cbACNO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbACNO.FormattingEnabled = true;
            this.cbACNO.Items.AddRange(new object[] {
            "1"});
            this.cbACNO.Location = new System.Drawing.Point(96, 5);
            this.cbACNO.Name = "cbACNO";
            this.cbACNO.Size = new System.Drawing.Size(121, 32);
            this.cbACNO.TabIndex = 1;
            this.cbACNO.SelectedIndexChanged += new System.EventHandler(this.cbACNO_SelectedIndexChanged);
            // 
            // lbT1
            // 
            this.lbT1.AutoSize = true;
            this.lbT1.Location = new System.Drawing.Point(7, 8);
            this.lbT1.Name = "lbT1";
            this.lbT1.Size = new System.Drawing.Size(72, 24);
            this.lbT1.TabIndex = 0;
            this.lbT1.Text = "AC No.:";
            // 
            // lbcur
            // 
            this.lbcur.AutoSize = true;
            this.lbcur.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbcur.Location = new System.Drawing.Point(5, 340);
            this.lbcur.Name = "lbcur";
            this.lbcur.Size = new System.Drawing.Size(136, 24);
            this.lbcur.TabIndex = 31;
            this.lbcur.Text = "Current Status:";
            // 
            // lbCuRSta
            // 
            this.lbCuRSta.AutoSize = true;
            this.lbCuRSta.ForeColor = System.Drawing.Color.IndianRed;
            this.lbCuRSta.Location = new System.Drawing.Point(92, 340);
            this.lbCuRSta.Name = "lbCuRSta";
            this.lbCuRSta.Size = new System.Drawing.Size(61, 24);
            this.lbCuRSta.TabIndex = 32;
            this.lbCuRSta.Text = "label2";
            // 
            // lbsweep
            // 
            this.lbsweep.AutoSize = true;
            this.lbsweep.Location = new System.Drawing.Point(7, 312);
            this.lbsweep.Name = "lbsweep";
            this.lbsweep.Size = new System.Drawing.Size(69, 24);
            this.lbsweep.TabIndex = 34;
            this.lbsweep.Text = "Sweep:";
            // 
            // cBsweep
            // 
            this.cBsweep.AutoSize = true;
            this.cBsweep.Location = new System.Drawing.Point(96, 312);
            this.cBsweep.Name = "cBsweep";
            this.cBsweep.Size = new System.Drawing.Size(22, 21);
            this.cBsweep.TabIndex = 35;
            this.cBsweep.UseVisualStyleBackColor = true;
            // 
            // UserACControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "UserACControl1";
            this.Size = new System.Drawing.Size(271, 414);
            this.Load += new System.EventHandler(this.UserACControl1_Load);
            this.panel2.ResumeLayout(false);
            this.plAC.ResumeLayout(false);
            this.plAC.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel plAC;
        private System.Windows.Forms.Label lbCurTempValue;
        private System.Windows.Forms.Label lbCurTemp;
        private System.Windows.Forms.Label lbTempTypeValue;
        private System.Windows.Forms.Label lbTempType;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lbT8;
        private System.Windows.Forms.ComboBox cbSpeed;
        private System.Windows.Forms.Label lbT7;
        private System.Windows.Forms.Label lbHeatTempValue4;
        private System.Windows.Forms.Label lbHeatTempValue3;
        private System.Windows.Forms.Label lbHeatTempValue2;
        private System.Windows.Forms.Label lbHeatTempValue1;
        private System.Windows.Forms.HScrollBar sbHeatTemp4;
        private System.Windows.Forms.HScrollBar sbHeatTemp3;
        private System.Windows.Forms.HScrollBar sbHeatTemp2;
        private System.Windows.Forms.HScrollBar sbHeatTemp1;
        private System.Windows.Forms.Label lbT6;
        private System.Windows.Forms.Label lbT5;
        private System.Windows.Forms.Label lbT4;
        private System.Windows.Forms.Label lbT3;
        private System.Windows.Forms.ComboBox cbPower;
        private System.Windows.Forms.Label lbT2;
        private System.Windows.Forms.ComboBox cbACNO;
        private System.Windows.Forms.Label lbT1;
        private System.Windows.Forms.Label lbCuRSta;
        private System.Windows.Forms.Label lbcur;
        private System.Windows.Forms.CheckBox cBsweep;
        private System.Windows.Forms.Label lbsweep;
    }
}
