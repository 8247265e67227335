namespace ZalteRo
{
    partial class FrmAddDeviceByPressButton
    {
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnModify1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numDev;
        private System.Windows.Forms.NumericUpDown numSub;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Label lbHintAuto;
        private System.Windows.Forms.Label lbAutoStatus;
        private System.Windows.Forms.Label lbAutoSum;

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
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.lbAutoSum = new System.Windows.Forms.Label();
            this.lbAutoStatus = new System.Windows.Forms.Label();
            this.lbHintAuto = new System.Windows.Forms.Label();
            this.btnAuto = new System.Windows.Forms.Button();
            this.numDev = new System.Windows.Forms.NumericUpDown();
            this.numSub = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbHint = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnModify1 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbAutoSum);
            this.groupBox2.Controls.Add(this.lbAutoStatus);
            this.groupBox2.Controls.Add(this.lbHintAuto);
            this.groupBox2.Controls.Add(this.btnAuto);
            this.groupBox2.Controls.Add(this.numDev);
            this.groupBox2.Controls.Add(this.numSub);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lbHint);
            this.groupBox2.Controls.Add(this.btnRead);
            this.groupBox2.Controls.Add(this.btnModify1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(501, 198);
            this.groupBox2.TabIndex = 162;
            this.groupBox2.Text = "Modify Address By Press Device Button";
            // 
            // lbAutoSum
            // 
            this.lbAutoSum.Location = new System.Drawing.Point(226, 122);
            this.lbAutoSum.Name = "lbAutoSum";
            this.lbAutoSum.Size = new System.Drawing.Size(41, 23);
            this.lbAutoSum.TabIndex = 167;
            this.lbAutoSum.Text = "0";
            this.lbAutoSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAutoStatus
            // 
            this.lbAutoStatus.Location = new System.Drawing.Point(17, 122);
            this.lbAutoStatus.Name = "lbAutoStatus";
            this.lbAutoStatus.Size = new System.Drawing.Size(203, 23);
            this.lbAutoStatus.TabIndex = 166;
            this.lbAutoStatus.Text = "Current Status:";
            // 
            // lbHintAuto
            // 
            this.lbHintAuto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbHintAuto.Location = new System.Drawing.Point(4, 152);
            this.lbHintAuto.Name = "lbHintAuto";
            this.lbHintAuto.Size = new System.Drawing.Size(493, 42);
            this.lbHintAuto.TabIndex = 165;
            this.lbHintAuto.Text = "Auto modify: go on pressing next module when you hear dingdong, software would go on modify next device.";
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(285, 117);
            this.btnAuto.Margin = new System.Windows.Forms.Padding(4);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(205, 32);
            this.btnAuto.TabIndex = 164;
            this.btnAuto.Tag = "0";
            this.btnAuto.Text = "Auto modify";
            this.btnAuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // numDev
            // 
            this.numDev.Location = new System.Drawing.Point(126, 83);
            this.numDev.Margin = new System.Windows.Forms.Padding(4);
            this.numDev.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numDev.Name = "numDev";
            this.numDev.Size = new System.Drawing.Size(141, 24);
            this.numDev.TabIndex = 163;
            this.numDev.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numSub
            // 
            this.numSub.Location = new System.Drawing.Point(126, 44);
            this.numSub.Margin = new System.Windows.Forms.Padding(4);
            this.numSub.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numSub.Name = "numSub";
            this.numSub.Size = new System.Drawing.Size(141, 24);
            this.numSub.TabIndex = 162;
            this.numSub.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 48);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 17);
            this.label2.TabIndex = 161;
            this.label2.Text = "Subnet ID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 160;
            this.label1.Text = "Device ID:";
            // 
            // lbHint
            // 
            this.lbHint.Location = new System.Drawing.Point(17, 9);
            this.lbHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(473, 24);
            this.lbHint.TabIndex = 159;
            this.lbHint.Text = "Hint: please long press device progrm button for 3s.";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(285, 37);
            this.btnRead.Margin = new System.Windows.Forms.Padding(4);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(205, 32);
            this.btnRead.TabIndex = 158;
            this.btnRead.Text = "Indicate initial address";
            this.btnRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnModify1
            // 
            this.btnModify1.Location = new System.Drawing.Point(285, 76);
            this.btnModify1.Margin = new System.Windows.Forms.Padding(4);
            this.btnModify1.Name = "btnModify1";
            this.btnModify1.Size = new System.Drawing.Size(205, 32);
            this.btnModify1.TabIndex = 157;
            this.btnModify1.Text = "Input new address and modify";
            this.btnModify1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModify1.UseVisualStyleBackColor = true;
            this.btnModify1.Click += new System.EventHandler(this.btnModify1_Click);
            // 
            // FrmAddDeviceByPressButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(501, 198);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddDeviceByPressButton";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Device By Press Device Button";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddDeviceByPressButton_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddDeviceByPressButton_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
