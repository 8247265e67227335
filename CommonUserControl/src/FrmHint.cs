/*
 * Message and confirmation dialog built on AlphaForm. Each constructor sets the message text and
 * may change the button captions, hide the close or cancel button, or show the check box. Confirm
 * raises CheckChangeEvent and then closes with OK, while cancel and the close button close with
 * Cancel. The form keeps its location equal to m_layeredWnd's on load and activation. It can close
 * itself once the timer fires after EnableCloseTime, and it keeps both buttons 12 pixels above the
 * bottom of picBack.
 */
using System;
using System.Windows.Forms;
using CommonUserControl;

using System.Drawing.Drawing2D;
using SplashForm;
using System.Diagnostics;
using myCustonForm;
namespace CommonUserControl
{
    /// <summary>
    /// 新版提示窗口类
    /// </summary>
    public partial class FrmHint : AlphaForm
    {
        /// <summary>
        /// 标志此窗口是否由父窗口调用
        /// </summary>
        public bool isHintFromParentForm { get; set; } = false;

        public FrmHint()
        {
            InitializeComponent();
        }

        public FrmHint(string strHint)
        {
            InitializeComponent();
            lbContent.Text = strHint;
        }

        /// <summary>
        /// Hides the close button, so only the two captioned buttons can dismiss the dialog.
        /// </summary>
        public FrmHint(string strHint, byte type, string strSure, string strCancel)
        {
            InitializeComponent();
            lbContent.Text = strHint;
            btnClose.Visible = false;
            btnSure.Text = strSure;
            btnCancel.Text = strCancel;
        }
        public FrmHint(string strHint, bool isShowCheck)
        {
            InitializeComponent();
            lbContent.Text = strHint;
            chbHint.Visible = true;
        }
        public FrmHint(string strHint, string strContent, string strSure)
        {
            InitializeComponent();
            lbHint.Text = strHint;
            lbContent.Text = strContent;
            btnSure.Text = strSure;
        }
        /// <summary>
        /// Passing DialogResult.OK hides Cancel and leaves a single confirm button; any other value
        /// keeps both buttons.
        /// </summary>
        public FrmHint(string strHint, DialogResult dl)
        {
            InitializeComponent();
            lbContent.Text = strHint;
            if (dl == System.Windows.Forms.DialogResult.OK)
                btnCancel.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Subscribers receive the inverse of the check box, which is true when it is left
            // unchecked. The event is raised only on confirm, not on cancel or close.
            if (CheckChangeEvent != null)
                CheckChangeEvent(!chbHint.Checked);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void FrmHint_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        //设置为工具窗口样式，不在Alt+Tab中显示
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000080;
                return cp;
            }
        }

        public delegate void CheckChangedDelegate(bool Check);

        /// <summary>
        /// 复选框选中状态发生改变的事件
        /// </summary>
        public event CheckChangedDelegate CheckChangeEvent;

        private void chbHint_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps this form at the layered window's position, so the two windows line up when the
        /// layered window loads.
        /// </summary>
        private void m_layeredWnd_Load(object sender, EventArgs e)
        {
            if (m_layeredWnd != null)
            {
                if (this.Location != m_layeredWnd.Location)
                    this.Location = m_layeredWnd.Location;
            }
        }

        private void FrmHint_Activated(object sender, EventArgs e)
        {
            if (m_layeredWnd != null && this.Location != m_layeredWnd.Location)
                this.Location = m_layeredWnd.Location;
        }

        public void EnableCloseTime()
        {
            try
            {
                timer1.Enabled = true;
            }catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Disabling the timer before Close stops it from firing again. If the form was shown with
        /// ShowDialog, the caller then sees Cancel.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Close();
        }

        private void btnSure_LocationChanged(object sender, EventArgs e)
        {
            // Both buttons take their Top from btnSure.Height; with the designer sizes (picBack
            // 140, button 26) this gives 102. Setting btnSure.Top inside its own LocationChanged
            // handler raises the event again, but the second pass sets the same value and so
            // stops.
            btnSure.Top = picBack.Height - btnSure.Height - 12;
            btnCancel.Top = picBack.Height - btnSure.Height - 12;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void picBack_LocationChanged(object sender, EventArgs e)
        {
            // Runs the same placement when the panel moves, so the buttons stay 12 pixels above
            // the panel's bottom.
            btnSure.Top = picBack.Height - btnSure.Height - 12;
            btnCancel.Top = picBack.Height - btnSure.Height - 12;
        }
    }
}
