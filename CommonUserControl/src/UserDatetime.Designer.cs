using myCustonForm;
using ShadowForm;

namespace CommonUserControl
{
    partial class UserDatetime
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDatetime));
            this.lbTitle = new System.Windows.Forms.Label();
            this.P8 = new UserPaintPanel();
            this.P1 = new CustomRoundPathPanel();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbTitle.Size = new System.Drawing.Size(213, 26);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTitle.Click += new System.EventHandler(this.P8_Click);
            // 
            // P8
            // 
            this.P8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P8.BackgroundImage")));
            this.P8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.P8.Dock = System.Windows.Forms.DockStyle.Right;
            this.P8.Location = new System.Drawing.Point(213, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(26, 26);
            this.P8.TabIndex = 3;
            this.P8.Click += new System.EventHandler(this.P8_Click);
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Transparent;
            this.P1.BorderColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.P1.Controls.Add(this.lbTitle);
            this.P1.Controls.Add(this.P8);
            this.P1.CornerRadius = 1;
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Image = null;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.PathColor = System.Drawing.Color.White;
            this.P1.Size = new System.Drawing.Size(239, 26);
            this.P1.TabIndex = 10;
            this.P1.Tag = "";
            // 
            // UserDatetime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Name = "UserDatetime";
            this.Size = new System.Drawing.Size(239, 26);
            this.Load += new System.EventHandler(this.UserDatetimePicker_Load);
            this.P1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private UserPaintPanel P8;
        private CustomRoundPathPanel P1;
    }
}
