namespace ZalteRo
{
    partial class UserZoneID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserZoneID));
            this.P1 = new System.Windows.Forms.Panel();
            this.lbNum = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.chbSelect = new System.Windows.Forms.CheckBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.lbNum);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(60, 30);
            this.P1.TabIndex = 0;
            // 
            // lbNum
            // 
            this.lbNum.BackColor = System.Drawing.Color.Transparent;
            this.lbNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNum.Font = new System.Drawing.Font("Calibri", 14F);
            this.lbNum.Location = new System.Drawing.Point(0, 0);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(58, 28);
            this.lbNum.TabIndex = 0;
            this.lbNum.Text = "0";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNum.Click += new System.EventHandler(this.lbNum_Click);
            this.lbNum.MouseLeave += new System.EventHandler(this.lbNum_MouseLeave);
            this.lbNum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbNum_MouseMove);
            // 
            // P2
            // 
            this.P2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P2.Controls.Add(this.P4);
            this.P2.Controls.Add(this.P5);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(60, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(257, 30);
            this.P2.TabIndex = 1;
            // 
            // P4
            // 
            this.P4.BackColor = System.Drawing.Color.Transparent;
            this.P4.Controls.Add(this.txtRemark);
            this.P4.Controls.Add(this.lbName);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(205, 28);
            this.P4.TabIndex = 4;
            this.P4.Click += new System.EventHandler(this.lbNum_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.Location = new System.Drawing.Point(3, 2);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(197, 24);
            this.txtRemark.TabIndex = 0;
            this.txtRemark.Visible = false;
            this.txtRemark.Click += new System.EventHandler(this.lbNum_Click);
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtRemark.Leave += new System.EventHandler(this.txtRemark_Leave);
            this.txtRemark.MouseLeave += new System.EventHandler(this.lbNum_MouseLeave);
            this.txtRemark.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbNum_MouseMove);
            // 
            // lbName
            // 
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(205, 28);
            this.lbName.TabIndex = 1;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.lbNum_Click);
            this.lbName.MouseLeave += new System.EventHandler(this.lbNum_MouseLeave);
            this.lbName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbNum_MouseMove);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.chbSelect);
            this.P5.Dock = System.Windows.Forms.DockStyle.Right;
            this.P5.Location = new System.Drawing.Point(205, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(25, 28);
            this.P5.TabIndex = 3;
            this.P5.Visible = false;
            this.P5.Click += new System.EventHandler(this.lbNum_Click);
            this.P5.MouseLeave += new System.EventHandler(this.lbNum_MouseLeave);
            this.P5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbNum_MouseMove);
            // 
            // chbSelect
            // 
            this.chbSelect.AutoSize = true;
            this.chbSelect.Location = new System.Drawing.Point(6, 7);
            this.chbSelect.Name = "chbSelect";
            this.chbSelect.Size = new System.Drawing.Size(15, 14);
            this.chbSelect.TabIndex = 0;
            this.chbSelect.UseVisualStyleBackColor = true;
            this.chbSelect.CheckedChanged += new System.EventHandler(this.chbSelect_CheckedChanged);
            this.chbSelect.Click += new System.EventHandler(this.lbNum_Click);
            this.chbSelect.MouseLeave += new System.EventHandler(this.lbNum_MouseLeave);
            this.chbSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbNum_MouseMove);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.btnEdit);
            this.P3.Dock = System.Windows.Forms.DockStyle.Right;
            this.P3.Location = new System.Drawing.Point(230, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(25, 28);
            this.P3.TabIndex = 1;
            this.P3.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(0, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(25, 28);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.MouseLeave += new System.EventHandler(this.lbNum_MouseLeave);
            this.btnEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbNum_MouseMove);
            // 
            // UserZoneID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserZoneID";
            this.Size = new System.Drawing.Size(317, 30);
            this.Load += new System.EventHandler(this.UserZoneID_Load);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.Panel P3;
        public System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel P5;
        public System.Windows.Forms.CheckBox chbSelect;
        public System.Windows.Forms.Label lbName;
    }
}
