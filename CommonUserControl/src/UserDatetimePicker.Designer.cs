using myCustonForm;
using ShadowForm;

namespace CommonUserControl
{
    partial class UserDatetimePicker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDatetimePicker));
            this.P1 = new UserPaintPanel();
            this.P4 = new UserPaintPanel();
            this.P8 = new UserPaintPanel();
            this.P10 = new UserPaintPanel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.P2 = new UserPaintPanel();
            this.P7 = new UserPaintPanel();
            this.monthCalander1 = new MonthCalander();
            this.P6 = new UserPaintPanel();
            this.btnSure = new CustomButton();
            this.P5 = new UserPaintPanel();
            this.P11 = new UserPaintPanel();
            this.txtSearch = new System.Windows.Forms.CustomTextBox();
            this.btnSearch = new myCustonForm.CusImagePanel();
            this.btnClear = new CustomButton();
            this.P9 = new UserPaintPanel();
            this.P1.SuspendLayout();
            this.P4.SuspendLayout();
            this.P2.SuspendLayout();
            this.P7.SuspendLayout();
            this.P6.SuspendLayout();
            this.P5.SuspendLayout();
            this.P11.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P4);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(300, 30);
            this.P1.TabIndex = 0;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.P8);
            this.P4.Controls.Add(this.P10);
            this.P4.Controls.Add(this.lbTitle);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(300, 30);
            this.P4.TabIndex = 2;
            this.P4.Click += new System.EventHandler(this.P8_Click);
            // 
            // P8
            // 
            this.P8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P8.BackgroundImage")));
            this.P8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.P8.Dock = System.Windows.Forms.DockStyle.Right;
            this.P8.Location = new System.Drawing.Point(156, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(30, 30);
            this.P8.TabIndex = 3;
            this.P8.Click += new System.EventHandler(this.P8_Click);
            // 
            // P10
            // 
            this.P10.Dock = System.Windows.Forms.DockStyle.Right;
            this.P10.Location = new System.Drawing.Point(186, 0);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(114, 30);
            this.P10.TabIndex = 2;
            this.P10.Visible = false;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbTitle.Location = new System.Drawing.Point(2, 3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(27, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "All";
            this.lbTitle.Click += new System.EventHandler(this.P8_Click);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P7);
            this.P2.Controls.Add(this.P6);
            this.P2.Controls.Add(this.P5);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(300, 0);
            this.P2.TabIndex = 1;
            // 
            // P7
            // 
            this.P7.Controls.Add(this.monthCalander1);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 55);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(300, 0);
            this.P7.TabIndex = 2;
            // 
            // monthCalander1
            // 
            this.monthCalander1.ActiveBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.monthCalander1.ActiveTextColor = System.Drawing.Color.Black;
            this.monthCalander1.ArrowButtonOffset = new System.Drawing.Size(230, 12);
            this.monthCalander1.ArrowButtonSize = new System.Drawing.Size(20, 21);
            this.monthCalander1.BorderLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.monthCalander1.BorderVisibility = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.monthCalander1.BottomLabelsPos = new System.Drawing.Point(85, 320);
            this.monthCalander1.ButtonBackColor = System.Drawing.Color.Transparent;
            this.monthCalander1.ButtonBorderClor = System.Drawing.Color.Transparent;
            this.monthCalander1.ButtonHoverColor = System.Drawing.Color.Empty;
            this.monthCalander1.CaptionBackColor = System.Drawing.Color.White;
            this.monthCalander1.CaptionColor = System.Drawing.Color.Black;
            this.monthCalander1.CaptionFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.monthCalander1.CaptionHeight = 40;
            this.monthCalander1.CationMaginLeft = 10;
            this.monthCalander1.ControlBackColor = System.Drawing.Color.White;
            this.monthCalander1.ControlBorderColor = System.Drawing.Color.Transparent;
            this.monthCalander1.DateDaySaperatorColor = System.Drawing.Color.White;
            this.monthCalander1.DaysCell = new System.Drawing.Size(43, 40);
            this.monthCalander1.DaysGrid = new System.Drawing.Point(0, 65);
            this.monthCalander1.DisabledMask = System.Drawing.Color.DarkGray;
            this.monthCalander1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthCalander1.FocusedBorder = System.Drawing.Color.Transparent;
            this.monthCalander1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.monthCalander1.HoverColor = System.Drawing.Color.LightBlue;
            this.monthCalander1.InactiveBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.monthCalander1.InactiveTextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.monthCalander1.isDrawLine = false;
            this.monthCalander1.LanguageID = 0;
            this.monthCalander1.LeftAndRightButtonDsitance = 20;
            this.monthCalander1.Location = new System.Drawing.Point(0, 0);
            this.monthCalander1.MonthCell = 30;
            this.monthCalander1.Name = "monthCalander1";
            this.monthCalander1.SelectedBackColor = System.Drawing.Color.FromArgb(35, 158, 255);
            this.monthCalander1.SelectedDateBorderColor = System.Drawing.Color.FromArgb(35, 158, 255);
            this.monthCalander1.SelectedDateTextColor = System.Drawing.Color.White;
            this.monthCalander1.Size = new System.Drawing.Size(300, 0);
            this.monthCalander1.TabIndex = 9;
            this.monthCalander1.TitleColor = System.Drawing.Color.Black;
            this.monthCalander1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.monthCalander1.TitleStartPoint = new System.Drawing.Point(2, 40);
            this.monthCalander1.TodayColor = System.Drawing.Color.Black;
            this.monthCalander1.TodayFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.monthCalander1.ValueChanged += new CommonUserControl.Design.Generics.GenericEventHandler(this.monthCalander1_ValueChanged);
            // 
            // P6
            // 
            this.P6.Controls.Add(this.btnSure);
            this.P6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P6.Location = new System.Drawing.Point(0, -40);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(300, 40);
            this.P6.TabIndex = 1;
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSure.BorderVisiable = false;
            this.btnSure.CornerRadius = 2;
            this.btnSure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSure.ForeColor = System.Drawing.Color.White;
            this.btnSure.ImageAndTextDistance = 5;
            this.btnSure.IRDeviceKeyID = 0;
            this.btnSure.isDrawImageWhenMouseDown = false;
            this.btnSure.isSelected = true;
            this.btnSure.isShowMouseEnterColor = true;
            this.btnSure.Location = new System.Drawing.Point(228, 6);
            this.btnSure.Name = "btnSure";
            this.btnSure.PathColor = System.Drawing.Color.FromArgb(58, 133, 255);
            this.btnSure.Size = new System.Drawing.Size(58, 26);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "Confirm";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P11);
            this.P5.Controls.Add(this.btnClear);
            this.P5.Controls.Add(this.P9);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(300, 55);
            this.P5.TabIndex = 0;
            // 
            // P11
            // 
            this.P11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P11.BackgroundImage")));
            this.P11.Controls.Add(this.txtSearch);
            this.P11.Controls.Add(this.btnSearch);
            this.P11.Location = new System.Drawing.Point(155, 15);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(131, 26);
            this.P11.TabIndex = 5;
            this.P11.Click += new System.EventHandler(this.P11_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.FromArgb(35, 158, 255);
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.ForeColor = System.Drawing.Color.White;
            this.txtSearch.isAddControCV = false;
            this.txtSearch.ItemIndex = 0;
            this.txtSearch.Location = new System.Drawing.Point(34, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(82, 19);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(35, 158, 255);
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(7, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(20, 20);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.txtSearch_ImageClickEvent);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BorderColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.btnClear.BorderVisiable = false;
            this.btnClear.CornerRadius = 2;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.ImageAndTextDistance = 5;
            this.btnClear.IRDeviceKeyID = 0;
            this.btnClear.isDrawImageWhenMouseDown = true;
            this.btnClear.isSelected = true;
            this.btnClear.isShowMouseEnterColor = true;
            this.btnClear.Location = new System.Drawing.Point(10, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.PathColor = System.Drawing.Color.FromArgb(58, 133, 255);
            this.btnClear.Size = new System.Drawing.Size(58, 26);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // P9
            // 
            this.P9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P9.BackgroundImage")));
            this.P9.Location = new System.Drawing.Point(15, 51);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(278, 1);
            this.P9.TabIndex = 3;
            // 
            // UserDatetimePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Name = "UserDatetimePicker";
            this.Size = new System.Drawing.Size(300, 30);
            this.Load += new System.EventHandler(this.UserDatetimePicker_Load);
            this.SizeChanged += new System.EventHandler(this.UserDatetimePicker_SizeChanged);
            this.P1.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P7.ResumeLayout(false);
            this.P6.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P11.ResumeLayout(false);
            this.P11.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private UserPaintPanel P1;
        private UserPaintPanel P4;
        private System.Windows.Forms.Label lbTitle;
        private UserPaintPanel P2;
        private UserPaintPanel P6;
        private UserPaintPanel P5;
        private CustomButton btnSure;
        private UserPaintPanel P7;
        private MonthCalander monthCalander1;
        private UserPaintPanel P9;
        private UserPaintPanel P8;
        private UserPaintPanel P10;
        private CustomButton btnClear;
        private UserPaintPanel P11;
        private myCustonForm.CusImagePanel btnSearch;
        private System.Windows.Forms.CustomTextBox txtSearch;
    }
}
