/*
 * Shows a borderless popup that holds a month calendar filling its client area and reports the
 * dates picked in it. On load the calendar takes its language from ControlCommonCscont. Every date
 * the calendar reports through ValueChanged is passed on to SureEvent subscribers. The form hides
 * itself, rather than closing, when it loses activation or when the calendar raises its
 * mouse-choose event, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUserControl
{
    public class FrmChooseDate : Form
    {
        public delegate void SureDelegate(DateTime dateTime);

        /// <summary>
        /// Raised with each date from the calendar's ValueChanged, before any hiding, so
        /// subscribers see the value even when a mouse pick then hides the form.
        /// </summary>
        public event SureDelegate SureEvent;

        private UserPaintPanel P7;
        private MonthCalander monthCalander1;
        private System.ComponentModel.IContainer components = null;

        private  System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
        public FrmChooseDate()
        {
            InitializeComponent();
        }
        private void FrmChooseZone_Load(object sender, EventArgs e)
        {
            monthCalander1.LanguageID = ControlCommonCscont.LanguageID;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // ORs an extra extended style bit into the parameters used when the window handle
                // is created, so it applies from the window's creation onward.
                handleParam.ExStyle |= 0x80;
                return handleParam;
            }
        }

        private void FrmChooseZone_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere outside the popup deactivates it, and that acts as dismissal here.
            this.Visible = false;
        }


        private void monthCalander1_ValueChanged(object sender, DateTime tArgs)
        {
            // With no subscribers the event is null, so the date is dropped.
            if (SureEvent != null)
                SureEvent(tArgs);
        }

        private void monthCalander1_MouseChooseEvent(object sender, DateTime tArgs)
        {
            this.Visible = false;
        }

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
            this.P7 = new UserPaintPanel();
            this.monthCalander1 = new MonthCalander();
            this.P7.SuspendLayout();
            this.SuspendLayout();
            // 
            // P7
            // 
            this.P7.Controls.Add(this.monthCalander1);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 0);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(302, 356);
            this.P7.TabIndex = 3;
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
            this.monthCalander1.Size = new System.Drawing.Size(302, 356);
            this.monthCalander1.TabIndex = 9;
            this.monthCalander1.TitleColor = System.Drawing.Color.Black;
            this.monthCalander1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.monthCalander1.TitleStartPoint = new System.Drawing.Point(2, 40);
            this.monthCalander1.TodayColor = System.Drawing.Color.Black;
            this.monthCalander1.TodayFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.monthCalander1.ValueChanged += this.monthCalander1_ValueChanged;
            this.monthCalander1.MouseChooseEvent += this.monthCalander1_MouseChooseEvent;
            // 
            // FrmChooseDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(302, 356);
            this.Controls.Add(this.P7);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmChooseDate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmChooseZone";
            this.Deactivate += new System.EventHandler(this.FrmChooseZone_Deactivate);
            this.Load += new System.EventHandler(this.FrmChooseZone_Load);
            this.P7.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
