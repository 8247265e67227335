namespace ZalteRo
{
    partial class FrmRENVETOCloundInputGatewayInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbProject = new System.Windows.Forms.TextBox();
            this.lbProject = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbPWD = new System.Windows.Forms.TextBox();
            this.lbPWD = new System.Windows.Forms.Label();
            this.tbMAC = new System.Windows.Forms.MaskedTextBox();
            this.lbDeviceMAC = new System.Windows.Forms.Label();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.P5 = new System.Windows.Forms.Panel();
            this.P6 = new System.Windows.Forms.Panel();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbProject
            // 
            this.tbProject.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbProject.Location = new System.Drawing.Point(132, 5);
            this.tbProject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbProject.MaxLength = 20;
            this.tbProject.Name = "tbProject";
            this.tbProject.Size = new System.Drawing.Size(300, 24);
            this.tbProject.TabIndex = 7;
            this.tbProject.Tag = "1";
            this.tbProject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProject_KeyDown);
            // 
            // lbProject
            // 
            this.lbProject.AutoSize = true;
            this.lbProject.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbProject.Location = new System.Drawing.Point(22, 8);
            this.lbProject.Name = "lbProject";
            this.lbProject.Size = new System.Drawing.Size(87, 17);
            this.lbProject.TabIndex = 8;
            this.lbProject.Text = "Project name:";
            // 
            // tbUser
            // 
            this.tbUser.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbUser.Location = new System.Drawing.Point(132, 5);
            this.tbUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbUser.MaxLength = 8;
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(300, 24);
            this.tbUser.TabIndex = 9;
            this.tbUser.Tag = "2";
            this.tbUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProject_KeyDown);
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbUser.Location = new System.Drawing.Point(22, 8);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(73, 17);
            this.lbUser.TabIndex = 10;
            this.lbUser.Text = "User name:";
            // 
            // tbPWD
            // 
            this.tbPWD.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbPWD.Location = new System.Drawing.Point(132, 4);
            this.tbPWD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPWD.MaxLength = 8;
            this.tbPWD.Name = "tbPWD";
            this.tbPWD.PasswordChar = '*';
            this.tbPWD.Size = new System.Drawing.Size(300, 24);
            this.tbPWD.TabIndex = 11;
            this.tbPWD.Tag = "3";
            this.tbPWD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProject_KeyDown);
            // 
            // lbPWD
            // 
            this.lbPWD.AutoSize = true;
            this.lbPWD.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbPWD.Location = new System.Drawing.Point(22, 7);
            this.lbPWD.Name = "lbPWD";
            this.lbPWD.Size = new System.Drawing.Size(65, 17);
            this.lbPWD.TabIndex = 12;
            this.lbPWD.Text = "Password:";
            // 
            // tbMAC
            // 
            this.tbMAC.Location = new System.Drawing.Point(133, 8);
            this.tbMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbMAC.Mask = "AA.AA.AA.AA.AA.AA.AA.AA";
            this.tbMAC.Name = "tbMAC";
            this.tbMAC.PromptChar = ' ';
            this.tbMAC.Size = new System.Drawing.Size(300, 24);
            this.tbMAC.TabIndex = 160;
            this.tbMAC.Text = "0000000000000000";
            this.tbMAC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProject_KeyDown);
            this.tbMAC.Leave += new System.EventHandler(this.tbMAC_Leave);
            // 
            // lbDeviceMAC
            // 
            this.lbDeviceMAC.AutoSize = true;
            this.lbDeviceMAC.Location = new System.Drawing.Point(23, 11);
            this.lbDeviceMAC.Name = "lbDeviceMAC";
            this.lbDeviceMAC.Size = new System.Drawing.Size(39, 17);
            this.lbDeviceMAC.TabIndex = 159;
            this.lbDeviceMAC.Text = "MAC:";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(133, 6);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(120, 28);
            this.btnSure.TabIndex = 161;
            this.btnSure.Text = "OK";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(312, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 28);
            this.btnCancel.TabIndex = 162;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.lbProject);
            this.P1.Controls.Add(this.tbProject);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(444, 35);
            this.P1.TabIndex = 163;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbUser);
            this.P2.Controls.Add(this.tbUser);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 35);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(444, 35);
            this.P2.TabIndex = 164;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.lbPWD);
            this.P3.Controls.Add(this.tbPWD);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 70);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(444, 35);
            this.P3.TabIndex = 165;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.label1);
            this.P4.Controls.Add(this.txtNewPassword);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 105);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(444, 35);
            this.P4.TabIndex = 166;
            this.P4.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 10F);
            this.label1.Location = new System.Drawing.Point(23, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "New password:";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtNewPassword.Location = new System.Drawing.Point(133, 5);
            this.txtNewPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNewPassword.MaxLength = 8;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(300, 24);
            this.txtNewPassword.TabIndex = 13;
            this.txtNewPassword.Tag = "3";
            this.txtNewPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbProject_KeyDown);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.tbMAC);
            this.P5.Controls.Add(this.lbDeviceMAC);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 140);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(444, 36);
            this.P5.TabIndex = 167;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.btnSure);
            this.P6.Controls.Add(this.btnCancel);
            this.P6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P6.Location = new System.Drawing.Point(0, 176);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(444, 36);
            this.P6.TabIndex = 168;
            // 
            // FrmRENVETOCloundInputGatewayInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 212);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(460, 251);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 215);
            this.Name = "FrmRENVETOCloundInputGatewayInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Input gateway information";
            this.Load += new System.EventHandler(this.FrmRENVETOCloundInputGatewayInfo_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbProject;
        private System.Windows.Forms.Label lbProject;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.TextBox tbPWD;
        private System.Windows.Forms.Label lbPWD;
        private System.Windows.Forms.MaskedTextBox tbMAC;
        private System.Windows.Forms.Label lbDeviceMAC;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel P6;
    }
}
