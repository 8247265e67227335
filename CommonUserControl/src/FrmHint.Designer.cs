namespace CommonUserControl
{
    partial class FrmHint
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHint));
            this.lbContent = new System.Windows.Forms.Label();
            this.picBack = new System.Windows.Forms.Panel();
            this.btnSure = new CustomButton();
            this.btnCancel = new CustomButton();
            this.chbHint = new UserCheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.P1 = new TitlePanle();
            this.btnClose = new myCustonForm.CusImagePanel();
            this.lbHint = new System.Windows.Forms.Label();
            this.picBack.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_layeredWnd
            // 
            this.m_layeredWnd.ClientSize = new System.Drawing.Size(398, 188);
            this.m_layeredWnd.Location = new System.Drawing.Point(15, 15);
            this.m_layeredWnd.Load += new System.EventHandler(this.m_layeredWnd_Load);
            // 
            // lbContent
            // 
            this.lbContent.BackColor = System.Drawing.Color.White;
            this.lbContent.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbContent.Location = new System.Drawing.Point(12, 17);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(356, 80);
            this.lbContent.TabIndex = 5;
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.White;
            this.picBack.Controls.Add(this.btnSure);
            this.picBack.Controls.Add(this.lbContent);
            this.picBack.Controls.Add(this.btnCancel);
            this.picBack.Controls.Add(this.chbHint);
            this.picBack.Location = new System.Drawing.Point(9, 38);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(380, 140);
            this.picBack.TabIndex = 7;
            this.picBack.LocationChanged += new System.EventHandler(this.picBack_LocationChanged);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.White;
            this.btnSure.BorderColor = System.Drawing.Color.Transparent;
            this.btnSure.BorderVisiable = false;
            this.btnSure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSure.ForeColor = System.Drawing.Color.White;
            this.btnSure.ImageAndTextDistance = 5;
            this.btnSure.IRDeviceKeyID = 0;
            this.btnSure.isDrawImageWhenMouseDown = true;
            this.btnSure.isSelected = true;
            this.btnSure.isShowMouseEnterColor = true;
            this.btnSure.Location = new System.Drawing.Point(295, 100);
            this.btnSure.Name = "btnSure";
            this.btnSure.PathColor = System.Drawing.Color.FromArgb(58, 133, 255);
            this.btnSure.Size = new System.Drawing.Size(72, 26);
            this.btnSure.TabIndex = 4;
            this.btnSure.Tag = "";
            this.btnSure.Text = "Confirm";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.LocationChanged += new System.EventHandler(this.btnSure_LocationChanged);
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCancel.ImageAndTextDistance = 0;
            this.btnCancel.IRDeviceKeyID = 0;
            this.btnCancel.isDrawImageWhenMouseDown = true;
            this.btnCancel.isSelected = true;
            this.btnCancel.isShowMouseEnterColor = true;
            this.btnCancel.Location = new System.Drawing.Point(216, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PathColor = System.Drawing.Color.White;
            this.btnCancel.Size = new System.Drawing.Size(72, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chbHint
            // 
            this.chbHint.AutoSize = true;
            this.chbHint.BackColor = System.Drawing.Color.White;
            this.chbHint.CheckBackColor = System.Drawing.Color.FromArgb(35, 158, 255);
            this.chbHint.CheckLineColor = System.Drawing.Color.White;
            this.chbHint.CheckRectangleColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.chbHint.DeviceGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chbHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chbHint.isUseRadioImage = false;
            this.chbHint.ItemIndex = 0;
            this.chbHint.Location = new System.Drawing.Point(15, 105);
            this.chbHint.Name = "chbHint";
            this.chbHint.Size = new System.Drawing.Size(142, 21);
            this.chbHint.TabIndex = 6;
            this.chbHint.Text = "Don't show it again.";
            this.chbHint.UnCheckBackColor = System.Drawing.Color.White;
            this.chbHint.UseVisualStyleBackColor = false;
            this.chbHint.Visible = false;
            this.chbHint.CheckedChanged += new System.EventHandler(this.chbHint_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Transparent;
            this.P1.Controls.Add(this.btnClose);
            this.P1.Controls.Add(this.lbHint);
            this.P1.CornerRadius = 4F;
            this.P1.Location = new System.Drawing.Point(9, 6);
            this.P1.Name = "P1";
            this.P1.PathColor = System.Drawing.Color.FromArgb(240, 240, 244);
            this.P1.Size = new System.Drawing.Size(380, 32);
            this.P1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.isCloseButton = true;
            this.btnClose.Location = new System.Drawing.Point(342, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(38, 32);
            this.btnClose.TabIndex = 7;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbHint.Location = new System.Drawing.Point(12, 7);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(51, 19);
            this.lbHint.TabIndex = 5;
            this.lbHint.Text = "Notes";
            // 
            // FrmHint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(220, 220, 224);
            this.BlendedBackground = ((System.Drawing.Bitmap)(resources.GetObject("$this.BlendedBackground")));
            this.ClientSize = new System.Drawing.Size(398, 188);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.picBack);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Name = "FrmHint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmHint";
            this.TransparencyKey = System.Drawing.Color.FromArgb(220, 220, 224);
            this.Activated += new System.EventHandler(this.FrmHint_Activated);
            this.Load += new System.EventHandler(this.FrmHint_Load);
            this.picBack.ResumeLayout(false);
            this.picBack.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TitlePanle P1;
        private CustomButton btnSure;
        private CustomButton btnCancel;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Label lbContent;
        private UserCheckBox chbHint;
        private System.Windows.Forms.Panel picBack;
        private System.Windows.Forms.Timer timer1;
        private myCustonForm.CusImagePanel btnClose;
    }
}
