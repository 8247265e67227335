namespace ZalteRo
{
    partial class frmEncry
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
            this.chbLock = new System.Windows.Forms.CheckBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.P1 = new System.Windows.Forms.Panel();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbLock
            // 
            this.chbLock.AutoSize = true;
            this.chbLock.Location = new System.Drawing.Point(15, 8);
            this.chbLock.Name = "chbLock";
            this.chbLock.Size = new System.Drawing.Size(160, 21);
            this.chbLock.TabIndex = 0;
            this.chbLock.Text = "Lock the whole system";
            this.chbLock.UseVisualStyleBackColor = true;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(13, 38);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(116, 17);
            this.lbPassword.TabIndex = 1;
            this.lbPassword.Text = "Password (max 16):";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(15, 60);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(298, 24);
            this.txtPassword.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(81, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(213, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnOK);
            this.P2.Controls.Add(this.btnCancel);
            this.P2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P2.Location = new System.Drawing.Point(0, 92);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(327, 32);
            this.P2.TabIndex = 5;
            // 
            // P1
            // 
            this.P1.Controls.Add(this.chbLock);
            this.P1.Controls.Add(this.lbPassword);
            this.P1.Controls.Add(this.txtPassword);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(327, 92);
            this.P1.TabIndex = 6;
            // 
            // frmEncry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(327, 124);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEncry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System lock";
            this.Load += new System.EventHandler(this.frmEncry_Load);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chbLock;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P1;
    }
}
