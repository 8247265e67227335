namespace DeviceCommon
{
    partial class FrmChooseCurtainType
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
            this.P1 = new CommonUserControl.CustomRoundPathPanel();
            this.lb3 = new System.Windows.Forms.LinkLabel();
            this.lb2 = new System.Windows.Forms.LinkLabel();
            this.lb1 = new System.Windows.Forms.LinkLabel();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.P1.Controls.Add(this.lb3);
            this.P1.Controls.Add(this.lb2);
            this.P1.Controls.Add(this.lb1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Image = null;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.PathColor = System.Drawing.Color.White;
            this.P1.Size = new System.Drawing.Size(234, 124);
            this.P1.TabIndex = 0;
            // 
            // lb3
            // 
            this.lb3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lb3.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(161)))), ((int)(((byte)(250)))));
            this.lb3.Location = new System.Drawing.Point(0, 83);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(232, 40);
            this.lb3.TabIndex = 5;
            this.lb3.TabStop = true;
            this.lb3.Text = "Rolling curtain";
            this.lb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb3_LinkClicked);
            // 
            // lb2
            // 
            this.lb2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lb2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(161)))), ((int)(((byte)(250)))));
            this.lb2.Location = new System.Drawing.Point(0, 42);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(232, 40);
            this.lb2.TabIndex = 4;
            this.lb2.TabStop = true;
            this.lb2.Text = "Trietex Curtain";
            this.lb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb2_LinkClicked);
            // 
            // lb1
            // 
            this.lb1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lb1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(161)))), ((int)(((byte)(250)))));
            this.lb1.Location = new System.Drawing.Point(0, 2);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(232, 40);
            this.lb1.TabIndex = 3;
            this.lb1.TabStop = true;
            this.lb1.Text = "Switch curtain";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb1_LinkClicked);
            // 
            // FrmChooseCurtainType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(234, 124);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmChooseCurtainType";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmChooseZone";
            this.Deactivate += new System.EventHandler(this.FrmChooseZone_Deactivate);
            this.Load += new System.EventHandler(this.FrmChooseZone_Load);
            this.SizeChanged += new System.EventHandler(this.FrmNewChooseZone_SizeChanged);
            this.P1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonUserControl.CustomRoundPathPanel P1;
        private System.Windows.Forms.LinkLabel lb3;
        private System.Windows.Forms.LinkLabel lb2;
        private System.Windows.Forms.LinkLabel lb1;
    }
}
