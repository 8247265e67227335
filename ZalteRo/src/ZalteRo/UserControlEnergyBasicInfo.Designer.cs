namespace ZalteRo
{
    partial class UserControlEnergyBasicInfo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbM_Bus = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbRate1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBit1 = new System.Windows.Forms.ComboBox();
            this.nudPollingTime1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbModbus = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRate = new System.Windows.Forms.ComboBox();
            this.lbPolling = new System.Windows.Forms.Label();
            this.cbBit = new System.Windows.Forms.ComboBox();
            this.nudPollingTime = new System.Windows.Forms.NumericUpDown();
            this.lbRate = new System.Windows.Forms.Label();
            this.lbBit = new System.Windows.Forms.Label();
            this.gbM_Bus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingTime1)).BeginInit();
            this.gbModbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingTime)).BeginInit();
            this.SuspendLayout();
            // 
            // gbM_Bus
            // 
            this.gbM_Bus.Controls.Add(this.label5);
            this.gbM_Bus.Controls.Add(this.cbRate1);
            this.gbM_Bus.Controls.Add(this.label6);
            this.gbM_Bus.Controls.Add(this.cbBit1);
            this.gbM_Bus.Controls.Add(this.nudPollingTime1);
            this.gbM_Bus.Controls.Add(this.label7);
            this.gbM_Bus.Controls.Add(this.label8);
            this.gbM_Bus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbM_Bus.Location = new System.Drawing.Point(0, 65);
            this.gbM_Bus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbM_Bus.Name = "gbM_Bus";
            this.gbM_Bus.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbM_Bus.Size = new System.Drawing.Size(978, 65);
            this.gbM_Bus.TabIndex = 14;
            this.gbM_Bus.TabStop = false;
            this.gbM_Bus.Text = "M-Bus";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(907, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 17);
            this.label5.TabIndex = 15;
            this.label5.Text = "(S)";
            // 
            // cbRate1
            // 
            this.cbRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRate1.FormattingEnabled = true;
            this.cbRate1.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbRate1.Location = new System.Drawing.Point(131, 28);
            this.cbRate1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbRate1.Name = "cbRate1";
            this.cbRate1.Size = new System.Drawing.Size(84, 25);
            this.cbRate1.TabIndex = 13;
            this.cbRate1.SelectedIndexChanged += new System.EventHandler(this.cbRate1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(713, 31);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "Polling Time:";
            // 
            // cbBit1
            // 
            this.cbBit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBit1.FormattingEnabled = true;
            this.cbBit1.Location = new System.Drawing.Point(402, 28);
            this.cbBit1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbBit1.Name = "cbBit1";
            this.cbBit1.Size = new System.Drawing.Size(253, 25);
            this.cbBit1.TabIndex = 17;
            this.cbBit1.SelectedIndexChanged += new System.EventHandler(this.cbBit1_SelectedIndexChanged);
            // 
            // nudPollingTime1
            // 
            this.nudPollingTime1.Location = new System.Drawing.Point(815, 28);
            this.nudPollingTime1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudPollingTime1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudPollingTime1.Name = "nudPollingTime1";
            this.nudPollingTime1.Size = new System.Drawing.Size(85, 25);
            this.nudPollingTime1.TabIndex = 11;
            this.nudPollingTime1.ValueChanged += new System.EventHandler(this.nudPollingTime1_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 31);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 17);
            this.label7.TabIndex = 12;
            this.label7.Text = "Baud Rate:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(257, 31);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 17);
            this.label8.TabIndex = 16;
            this.label8.Text = "Stop Bit and Parity Bit:";
            // 
            // gbModbus
            // 
            this.gbModbus.Controls.Add(this.label1);
            this.gbModbus.Controls.Add(this.cbRate);
            this.gbModbus.Controls.Add(this.lbPolling);
            this.gbModbus.Controls.Add(this.cbBit);
            this.gbModbus.Controls.Add(this.nudPollingTime);
            this.gbModbus.Controls.Add(this.lbRate);
            this.gbModbus.Controls.Add(this.lbBit);
            this.gbModbus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbModbus.Location = new System.Drawing.Point(0, 0);
            this.gbModbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbModbus.Name = "gbModbus";
            this.gbModbus.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbModbus.Size = new System.Drawing.Size(978, 65);
            this.gbModbus.TabIndex = 13;
            this.gbModbus.TabStop = false;
            this.gbModbus.Text = "Modbus";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(907, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "(S)";
            // 
            // cbRate
            // 
            this.cbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRate.FormattingEnabled = true;
            this.cbRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbRate.Location = new System.Drawing.Point(131, 26);
            this.cbRate.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbRate.Name = "cbRate";
            this.cbRate.Size = new System.Drawing.Size(84, 25);
            this.cbRate.TabIndex = 8;
            this.cbRate.SelectedIndexChanged += new System.EventHandler(this.cbRate_SelectedIndexChanged);
            // 
            // lbPolling
            // 
            this.lbPolling.AutoSize = true;
            this.lbPolling.Location = new System.Drawing.Point(713, 29);
            this.lbPolling.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbPolling.Name = "lbPolling";
            this.lbPolling.Size = new System.Drawing.Size(80, 17);
            this.lbPolling.TabIndex = 8;
            this.lbPolling.Text = "Polling Time:";
            // 
            // cbBit
            // 
            this.cbBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBit.FormattingEnabled = true;
            this.cbBit.Location = new System.Drawing.Point(402, 26);
            this.cbBit.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbBit.Name = "cbBit";
            this.cbBit.Size = new System.Drawing.Size(253, 25);
            this.cbBit.TabIndex = 10;
            this.cbBit.SelectedIndexChanged += new System.EventHandler(this.cbBit_SelectedIndexChanged);
            // 
            // nudPollingTime
            // 
            this.nudPollingTime.Location = new System.Drawing.Point(815, 26);
            this.nudPollingTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudPollingTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudPollingTime.Name = "nudPollingTime";
            this.nudPollingTime.Size = new System.Drawing.Size(85, 25);
            this.nudPollingTime.TabIndex = 0;
            this.nudPollingTime.ValueChanged += new System.EventHandler(this.nudPollingTime_ValueChanged);
            // 
            // lbRate
            // 
            this.lbRate.AutoSize = true;
            this.lbRate.Location = new System.Drawing.Point(50, 30);
            this.lbRate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(71, 17);
            this.lbRate.TabIndex = 7;
            this.lbRate.Text = "Baud Rate:";
            // 
            // lbBit
            // 
            this.lbBit.AutoSize = true;
            this.lbBit.Location = new System.Drawing.Point(257, 30);
            this.lbBit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbBit.Name = "lbBit";
            this.lbBit.Size = new System.Drawing.Size(135, 17);
            this.lbBit.TabIndex = 9;
            this.lbBit.Text = "Stop Bit and Parity Bit:";
            // 
            // UserControlEnergyBasicInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbM_Bus);
            this.Controls.Add(this.gbModbus);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserControlEnergyBasicInfo";
            this.Size = new System.Drawing.Size(978, 65);
            this.Load += new System.EventHandler(this.UserControlEnergyBasicInfo_Load);
            this.gbM_Bus.ResumeLayout(false);
            this.gbM_Bus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingTime1)).EndInit();
            this.gbModbus.ResumeLayout(false);
            this.gbModbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbM_Bus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbRate1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbBit1;
        private System.Windows.Forms.NumericUpDown nudPollingTime1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbModbus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbRate;
        private System.Windows.Forms.Label lbPolling;
        private System.Windows.Forms.ComboBox cbBit;
        private System.Windows.Forms.NumericUpDown nudPollingTime;
        private System.Windows.Forms.Label lbRate;
        private System.Windows.Forms.Label lbBit;
    }
}
