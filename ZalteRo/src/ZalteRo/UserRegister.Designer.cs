namespace ZalteRo
{
    partial class UserRegister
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
            this.P1 = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.lb1 = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnCode = new System.Windows.Forms.Button();
            this.P4 = new System.Windows.Forms.Panel();
            this.txtPassword2 = new System.Windows.Forms.TextBox();
            this.lbPassword2 = new System.Windows.Forms.Label();
            this.txtPassword1 = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbHint1 = new System.Windows.Forms.Label();
            this.lbHint2 = new System.Windows.Forms.Label();
            this.P6 = new BottomPanel();
            this.btnRegedit = new System.Windows.Forms.Button();
            this.P5 = new BottomPanel();
            this.btnNext = new System.Windows.Forms.Button();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.P6.SuspendLayout();
            this.P5.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnBack);
            this.P1.Controls.Add(this.lb1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(452, 35);
            this.P1.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Location = new System.Drawing.Point(404, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(45, 24);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Font = new System.Drawing.Font("Calibri", 15F);
            this.lb1.Location = new System.Drawing.Point(86, 5);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(276, 24);
            this.lb1.TabIndex = 0;
            this.lb1.Text = "RENVETO Cloud Management System";
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(8, 9);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(58, 17);
            this.lbCount.TabIndex = 1;
            this.lbCount.Text = "Account:";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(150, 5);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(255, 24);
            this.txtAccount.TabIndex = 2;
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
            this.txtAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAccount_KeyPress);
            this.txtAccount.Leave += new System.EventHandler(this.txtAccount_TextChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbCount);
            this.P2.Controls.Add(this.txtAccount);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 35);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(452, 35);
            this.P2.TabIndex = 3;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.txtCode);
            this.P3.Controls.Add(this.btnCode);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 70);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(452, 35);
            this.P3.TabIndex = 4;
            this.P3.Visible = false;
            this.P3.VisibleChanged += new System.EventHandler(this.UserRegister_SizeChanged);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(150, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(255, 24);
            this.txtCode.TabIndex = 3;
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(8, 4);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(120, 25);
            this.btnCode.TabIndex = 0;
            this.btnCode.Text = "Get code";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // P4
            // 
            this.P4.Controls.Add(this.lbHint2);
            this.P4.Controls.Add(this.lbHint1);
            this.P4.Controls.Add(this.txtPassword2);
            this.P4.Controls.Add(this.lbPassword2);
            this.P4.Controls.Add(this.txtPassword1);
            this.P4.Controls.Add(this.lbPassword);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 105);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(452, 120);
            this.P4.TabIndex = 5;
            this.P4.Visible = false;
            this.P4.VisibleChanged += new System.EventHandler(this.UserRegister_SizeChanged);
            // 
            // txtPassword2
            // 
            this.txtPassword2.Location = new System.Drawing.Point(150, 69);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.Size = new System.Drawing.Size(255, 24);
            this.txtPassword2.TabIndex = 6;
            this.txtPassword2.Enter += new System.EventHandler(this.txtPassword2_Enter);
            this.txtPassword2.Leave += new System.EventHandler(this.txtPassword2_Leave);
            // 
            // lbPassword2
            // 
            this.lbPassword2.AutoSize = true;
            this.lbPassword2.Location = new System.Drawing.Point(8, 72);
            this.lbPassword2.Name = "lbPassword2";
            this.lbPassword2.Size = new System.Drawing.Size(134, 17);
            this.lbPassword2.TabIndex = 5;
            this.lbPassword2.Text = "Confirm the password:";
            // 
            // txtPassword1
            // 
            this.txtPassword1.Location = new System.Drawing.Point(150, 7);
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.Size = new System.Drawing.Size(255, 24);
            this.txtPassword1.TabIndex = 4;
            this.txtPassword1.Enter += new System.EventHandler(this.txtPassword1_Enter);
            this.txtPassword1.Leave += new System.EventHandler(this.txtPassword1_Leave);
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(8, 10);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(65, 17);
            this.lbPassword.TabIndex = 0;
            this.lbPassword.Text = "Password:";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbHint1
            // 
            this.lbHint1.AutoSize = true;
            this.lbHint1.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.lbHint1.ForeColor = System.Drawing.Color.Red;
            this.lbHint1.Location = new System.Drawing.Point(24, 37);
            this.lbHint1.Name = "lbHint1";
            this.lbHint1.Size = new System.Drawing.Size(416, 28);
            this.lbHint1.TabIndex = 7;
            this.lbHint1.Text = "Please enter 6~18 bits of non-pure number password combined by English, \r\nnumber" +
    ", underline, special character.";
            this.lbHint1.Visible = false;
            // 
            // lbHint2
            // 
            this.lbHint2.AutoSize = true;
            this.lbHint2.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.lbHint2.ForeColor = System.Drawing.Color.Red;
            this.lbHint2.Location = new System.Drawing.Point(171, 99);
            this.lbHint2.Name = "lbHint2";
            this.lbHint2.Size = new System.Drawing.Size(218, 14);
            this.lbHint2.TabIndex = 8;
            this.lbHint2.Text = "Enter the password twice inconsistent.";
            this.lbHint2.Visible = false;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.btnRegedit);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 255);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(452, 30);
            this.P6.TabIndex = 7;
            this.P6.Visible = false;
            this.P6.VisibleChanged += new System.EventHandler(this.UserRegister_SizeChanged);
            // 
            // btnRegedit
            // 
            this.btnRegedit.Location = new System.Drawing.Point(156, 2);
            this.btnRegedit.Name = "btnRegedit";
            this.btnRegedit.Size = new System.Drawing.Size(120, 25);
            this.btnRegedit.TabIndex = 1;
            this.btnRegedit.Tag = "0";
            this.btnRegedit.Text = "Register now";
            this.btnRegedit.UseVisualStyleBackColor = true;
            this.btnRegedit.Click += new System.EventHandler(this.btnRegedit_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.btnNext);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 225);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(452, 30);
            this.P5.TabIndex = 6;
            this.P5.VisibleChanged += new System.EventHandler(this.UserRegister_SizeChanged);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(156, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(120, 25);
            this.btnNext.TabIndex = 1;
            this.btnNext.Tag = "0";
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // UserRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserRegister";
            this.Size = new System.Drawing.Size(452, 291);
            this.Load += new System.EventHandler(this.UserRegister_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P6.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnCode;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.TextBox txtPassword2;
        private System.Windows.Forms.Label lbPassword2;
        private System.Windows.Forms.TextBox txtPassword1;
        private System.Windows.Forms.Label lbPassword;
        private BottomPanel P5;	
        private System.Windows.Forms.Button btnNext;
        private BottomPanel P6;
        private System.Windows.Forms.Button btnRegedit;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbHint1;
        private System.Windows.Forms.Label lbHint2;
        public System.Windows.Forms.TextBox txtAccount;
    }
}
