/*
 * Builds a text box with a rounded border, an optional underline and a clickable list-icon area,
 * acting like a combo box whose list the caller shows. InitializeComponent nests the parts:
 * pnlBorder holds P5 and the one-pixel underline P1, and P5 holds P7, which wraps the text box
 * txtAccount, plus the icon panel P6 docked right. Clicking P6 toggles the icon between ListImage1
 * and ListImage2 and raises ShowListEvent with the new state; no list is drawn here. An optional
 * hint is written into txtAccount itself in gray and tracked by isTipText. The text, key and mouse
 * handlers keep the caret before the hint, block backspace and strip the hint when the user types.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CommonUserControl
{
    public class UserStringComboBox : CustomUserControl
    {
        private int _txtOffset = 0;

        /// <summary>
        /// Moves the text box horizontally; its width is recomputed from this offset only on the
        /// next control resize.
        /// </summary>
        public int txtOffset
        {
            get { return _txtOffset; }
            set
            {
                _txtOffset = value; txtAccount.Left = value;
            }
        }

        #region Public

        int _intBtnListImageIndex = 0;
        /// <summary>
        /// Index 0 shows ListImage1 and 1 shows ListImage2, matching the closed and open states
        /// toggled by btnList_Click. Any other value is stored but leaves Image unchanged.
        /// </summary>
        public int intBtnListImageIndex
        {
            get { return _intBtnListImageIndex; }
            set
            {
                _intBtnListImageIndex = value;
                if (_intBtnListImageIndex == 0)
                {
                    Image = ListImage1;
                }
                else if (_intBtnListImageIndex == 1)
                {
                    Image = ListImage2;
                }
            }
        }

         #region ToolTipHint

        bool _isTipText = false;
        /// <summary>
        /// True while txtAccount holds the hint rather than user text; the value is copied to
        /// txtAccount.isTipText as well.
        /// </summary>
        [Browsable(false)]
        public bool isTipText
        {
            get { return _isTipText; }
            set { _isTipText = value; txtAccount.isTipText = value; }
        }
        public bool isShowToolTipHint
        {
            get;
            set;
        }
     
        string _ToolTipHint = "";
        /// <summary>
        /// A new hint shows at once only if the box is empty and hints are on; otherwise it appears
        /// the next time a text change leaves the box blank.
        /// </summary>
        public string ToolTipHint
        {
            get
            {
                return _ToolTipHint;
            }
            set
            {
                _ToolTipHint = value;
                if (txtAccount != null && txtAccount.Text == "" && isShowToolTipHint && !string.IsNullOrWhiteSpace(value))
                    SettxtAccountToolTipHint();
            }
        }

        #endregion

        #region Border

        bool _BorderVisible = false;
        public bool BorderVisible
        {
            get { return _BorderVisible; }
            // The border changes the inset of P5, so P5 is laid out again before the repaint.
            set { _BorderVisible = value; SetP5Location(); pnlBorder.Invalidate(); }
        }

        Color _BorderColor = Color.FromArgb(187, 187, 187);

        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; pnlBorder.Invalidate(); }
        }

        int _CornerRadius = 2;

        /// <summary>
        /// 圆边弧度
        /// </summary>
        [Category("Contoso Controls")]
        [DefaultValue(2)]
        [Description("Corner Radius")]
        public int CornerRadius
        {
            get { return _CornerRadius; }
            // The radius sets both the corner arc size in pnlBorder_Paint and the horizontal inset
            // of P5.
            set { _CornerRadius = value; SetP5Location(); pnlBorder.Invalidate(); }
        }
        #endregion

        /// <summary>
        /// Proxies txtAccount. The setter runs the change handler directly so the hint logic
        /// applies; AccountChanged subscribers then receive null EventArgs.
        /// </summary>
        public override string Text
        {
            get
            {
                return txtAccount.Text; 
            }
            set 
            { 
                txtAccount.Text = value;
                txtAccount_TextChanged(txtAccount, null);
              }
        }

        #region New Color
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.txtAccount.ForeColor = value;
            }
        }

        Color _TextBackColor = Color.White;
        public Color TextBackColor
        {
            get { return _TextBackColor; }
            // Always goes to P7.PathColor, but reaches the text box only while enabled; the
            // EnabledChanged handler applies it when the control is re-enabled.
            set { _TextBackColor = value; P7.PathColor = _TextBackColor; if (Enabled) txtAccount.BackColor = _TextBackColor; }
        }

        Color _TextDisableForceColor = Color.White;
        public Color TextDisableForceColor
        {
            get { return _TextDisableForceColor; }
            // Applied to the text box right away only while disabled; otherwise the EnabledChanged
            // handler applies it.
            set { _TextDisableForceColor = value; if (!Enabled) txtAccount.ForeColor = _TextDisableForceColor; }
        }
        #endregion

        Image _image;
        public Image Image
        {
            get  { return _image; }
            // Repaints P6 so the new icon shows at once.
            set { _image = value; P6.Invalidate(); }
        }

        public Image ListImage1 { get; set; }

        public Image ListImage2 { get; set; }

        #region UnderLine

        /// <summary>
        /// Backed by the underline panel P1; the focus handler overwrites this color on every focus
        /// change of txtAccount.
        /// </summary>
        [Browsable(false)]
        public Color UnderLineColor
        {
            get { return this.P1.BackColor; }
            set { this.P1.BackColor = value; }
        }
        public bool isShowList
        {
            get
            {
                return P6.Visible;
            }
            set { P6.Visible = value; }
        }

        bool _isUnderLine = false;

        public bool isUnderLine
        {
            get { return _isUnderLine; }
            // Shows the one-pixel P1 at the bottom and shortens P5 by one pixel so the two don't
            // overlap.
            set { _isUnderLine = value; P1.Visible = _isUnderLine; SetP5Location(); }
        }

        #endregion
        /// TextBox SpecialProperty

        bool isPasswordChar { get; set; }

        /// <summary>
        /// Only '*' is remembered as masking: the hint clears PasswordChar so it stays readable,
        /// and real text restores '*'. A mask such as '#' is therefore not restored after a hint.
        /// </summary>
        public char PasswordChar
        {
            get { return txtAccount.PasswordChar; }
            set
            {
                txtAccount.PasswordChar = value;
                if (value == '*') isPasswordChar = true;
                else isPasswordChar = false;
            }
        }

        public int MaxLength
        {
            get { return txtAccount.MaxLength; }
            set { txtAccount.MaxLength = value; }
        }

        public bool Multiline
        {
            get
            {
                return txtAccount.Multiline;
            }
            set { txtAccount.Multiline = value; }
        }

        public bool ReadOnly { get { return txtAccount.ReadOnly; } set { txtAccount.ReadOnly = value; } }

        public bool isImageClicEnable { get { return _isImageClicEnable; } set { _isImageClicEnable = value; } }
        #endregion

        #region Event Define

        public event EventHandler AccountChanged;

        public event UserKeyPressHandle UserKeyPress;

        public event KeyEventHandler UserKeyDown;

        public event ShowListHandle ShowListEvent;
        #endregion

        #region Delegate

        public delegate void TextChangeHandler(object obj, string Text);

        public delegate void UserKeyPressHandle(object obj, KeyPressEventArgs e);
        public delegate void ShowListHandle(object obj, bool ShowList);
        #endregion

        private bool _isTextVisible = true;

        [DefaultValue(true)]
        public bool isTextVisible
        {
            get { return _isTextVisible; }
            set { _isTextVisible = value; txtAccount.Visible = _isTextVisible; }
        }

        bool _isImageClicEnable = false;

        #region Private
        const int MaxShowAccount = 5;


        CustomTextBox txtCode = new CustomTextBox();


        #endregion

        /// <summary>
        /// GotFocus and LostFocus both go to one handler, which reads Focused to pick the underline
        /// color.
        /// </summary>
        public UserStringComboBox()
        {
            InitializeComponent();

            this.txtAccount.GotFocus += new EventHandler(TxtAccount_GotFocus);
            this.txtAccount.LostFocus += new EventHandler(TxtAccount_GotFocus);

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// With a border, P5 is inset by CornerRadius on each side: pnlBorder 209×25 with radius 2
        /// gives Left 2, Width 205 and Height 23 (22 with the underline). Top is not set here, so
        /// it keeps its last value.
        /// </summary>
        private void SetP5Location()
        {
      
            if (BorderVisible)
            {
                P5.Left = CornerRadius;
                P5.Width = pnlBorder.Width - 2 * CornerRadius;
                if (isUnderLine)
                {
                    P5.Height = pnlBorder.Height - 3;
                }
                else
                {
                    P5.Height = pnlBorder.Height - 2;
                }
            }
            else
            {
                // Without a border P5 fills pnlBorder; the underline takes one pixel off the
                // height so P1 stays visible.
                P5.Location = new Point(0, 0);
                P5.Width = pnlBorder.Width;
                if (isUnderLine)
                {
                    P5.Height = pnlBorder.Height - 1;
                }
                else
                {
                    P5.Height = pnlBorder.Height;
                }
            }
        }
        /// <summary>
        /// Focused gives the blue underline, unfocused the light gray one.
        /// </summary>
        private void TxtAccount_GotFocus(object sender, EventArgs e)
        {
            if (!txtAccount.Focused)
            {
                UnderLineColor = Color.FromArgb(225, 225, 225);
            }
            else
            {
                UnderLineColor = ControlCommonCscont.SelectedColorBlue;
            }
        }
        /// <summary>
        /// Forwards focus to the inner text box so focusing the control lands on the text, unless
        /// the text is hidden.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (isTextVisible)
                this.txtAccount.Focus();
        }
        /// <summary>
        /// Flips the icon index and tells listeners whether the list should now be shown: true when
        /// going from 0 to 1.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            if (intBtnListImageIndex == 0)
            {
                intBtnListImageIndex = 1;
                if (ShowListEvent != null)
                    ShowListEvent(this, true);
            }
            else
            {
                intBtnListImageIndex = 0;
                if (ShowListEvent != null)
                    ShowListEvent(this, false);
            }

            pnlBorder.Invalidate();
        }


        /// <summary>
        /// Starts in the closed state, which shows ListImage1.
        /// </summary>
        private void UserStringComboBox_Load(object sender, EventArgs e)
        {
            intBtnListImageIndex = 0;
        }
        private void HintLabel_Click(object sender, EventArgs e)
        {
            if (isTextVisible)
                this.txtAccount.Focus();
        }
        private void HintLabel_VisibleChanged(object sender, EventArgs e)
        {
            Label hintLab = (Label)sender;
            if (hintLab.Visible)
                hintLab.BringToFront();
        }
        /// <summary>
        /// Raised while SettxtAccountToolTipHint writes the hint, so the TextChanged handler it
        /// triggers stops early instead of treating the hint as user input.
        /// </summary>
        bool isSetEmpty = false;
        /// <summary>
        /// Sets isTipText before writing the hint, grays the text, and clears PasswordChar so the
        /// hint isn't masked.
        /// </summary>
        private void SettxtAccountToolTipHint()
        {
            isTipText = true;
            isSetEmpty = true;
            txtAccount.Text = ToolTipHint;
            txtAccount.ForeColor = Color.FromArgb(153, 153, 153);
            isSetEmpty = false;
            txtAccount.PasswordChar = '\0';
        }
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            if (AccountChanged != null)
                AccountChanged(this, e);
            // Hint writes still raise AccountChanged above but stop here.
            if (isSetEmpty) return;
            if (isShowToolTipHint)
            {
                // Shows the hint when the box has gone blank, a hint exists and it isn't already
                // shown.
                if (string.IsNullOrWhiteSpace(txtAccount.Text) && !string.IsNullOrWhiteSpace(ToolTipHint) && !isTipText)
                {
                    SettxtAccountToolTipHint();
                }
                else
                {
                    // Remembers that the hint was showing, so the caret can be moved after it is
                    // stripped.
                    bool isReadToSelect = false;
                    if (isTipText)
                    {
                        isReadToSelect = true;
                    }
                    isTipText = false;
                    if (ToolTipHint != null && ToolTipHint != "")
                        txtAccount.Text = txtAccount.Text.Replace(ToolTipHint, "");
                    // If the reassignment above left the box blank, the nested TextChanged has
                    // already put the hint back and set isTipText, so the gray color and unmasked
                    // state are kept.
                    if (isTipText)
                        return;
                    if (isReadToSelect)
                    {
                        // Puts the caret after the typed characters rather than at the start where
                        // it was held.
                        txtAccount.SelectionStart = txtAccount.TextLength;
                    }
                    txtAccount.ForeColor = this.ForeColor;
                    // Restores masking for real text when PasswordChar was '*'.
                    if (isPasswordChar && !isTipText)
                        txtAccount.PasswordChar = '*';
                }
            }
        }

     
        /// <summary>
        /// 按下了键盘的键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace is blocked in both KeyDown and KeyPress while the hint shows, so the hint
            // can't be partly erased.
            if (isShowToolTipHint && isTipText && (e.KeyCode == Keys.Back || e.KeyData == Keys.Back))
            {
                e.Handled = true;
                return;
            }
            if (UserKeyDown != null)
            {
                UserKeyDown(sender, e);
            }
        }

        private void txtAccount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isShowToolTipHint && isTipText && e.KeyChar == 8)
            {
                e.Handled = true;
                return;
            }
            if (UserKeyPress != null)
            {
                UserKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Keeps the text box vertically centered in P7; handles SizeChanged of both P7 and
        /// txtAccount.
        /// </summary>
        private void txtAccount_SizeChanged(object sender, EventArgs e)
        {
            txtAccount.Top = (this.P7.Height - txtAccount.Height) / 2;
        }

        private void UserStringComboBox_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled uses TextBackColor and ForeColor; disabled uses the shared disabled
            // background and TextDisableForceColor.
            if (Enabled)
            {
                txtAccount.BackColor = TextBackColor;
                this.BackColor = TextBackColor;
                txtAccount.ForeColor = ForeColor;
            }
            else
            {
                txtAccount.BackColor = ControlCommonCscont.DisableColor;
                this.BackColor = ControlCommonCscont.DisableColor;
                txtAccount.ForeColor = TextDisableForceColor;
            }
        }

        /// <summary>
        /// Builds a rounded rectangle from four arcs of diameter 2 × CornerRadius. The -1 keeps the
        /// right and bottom edges inside the panel: 209×25 with radius 2 puts the right arcs at x
        /// 204 and the bottom arcs at y 20.
        /// </summary>
        private void pnlBorder_Paint(object sender, PaintEventArgs e)
        {
            if (BorderVisible)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                Rectangle rcBody = new Rectangle(0, 0, pnlBorder.Width, pnlBorder.Height);
                GraphicsPath path = new GraphicsPath();
                path.AddArc(0, 0, CornerRadius * 2, CornerRadius * 2, 180, 90);
                path.AddArc(rcBody.Width - CornerRadius * 2 - 1, 0, CornerRadius * 2, CornerRadius * 2, 270, 90);
                path.AddArc(rcBody.Width - CornerRadius * 2 - 1, rcBody.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0, 90);
                path.AddArc(0, rcBody.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90, 90);
                path.CloseFigure();
                Pen p = new Pen(BorderColor);
                if (BorderVisible)
                {
                    e.Graphics.DrawPath(p, path);
                }
                e.Graphics.SmoothingMode = SmoothingMode.None;
            }
        }

        private void txtAccount_FontChanged(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// 当控件尺寸改变
        /// </summary>
        /// <param name="e"></param>
        private void UserStringComboBox_SizeChanged(object sender, EventArgs e)
        {
            P6.Width = this.Height;
            // Keeps equal margins on both sides: P7 width 184 with Left 8 gives width 184 - 16 =
            // 168.
            txtAccount.Width = P7.Width - 2 * txtAccount.Left;
            txtAccount.Top = (this.P7.Height - txtAccount.Height) / 2;
        }

        private void pnlBorder_SizeChanged(object sender, EventArgs e)
        {
            SetP5Location();
        }
        private void txtAccount_MouseDown(object sender, MouseEventArgs e)
        {
            // Holds the caret at the start while the hint shows, so typed characters go before it
            // and the Replace in the text handler can strip the hint.
            if (isShowToolTipHint && isTipText)
            {
                txtAccount.SelectionStart = 0;
            }
        }

        private void txtAccount_MouseMove(object sender, MouseEventArgs e)
        {
            if (isShowToolTipHint && isTipText)
            {
                // Clears any selection made by dragging over the hint.
                txtAccount.SelectionLength = 0;
                txtAccount.SelectionStart = 0;
            }
        }
        private void P6_Paint(object sender, PaintEventArgs e)
        {
            // The icon is a square of side Height / 2, 8 pixels from the right of P6 and centered
            // vertically: Height 25 gives side 12 at x 25 - 12 - 8 = 5 (P6 is Height wide) and y
            // (25 - 12) / 2 = 6.
            Rectangle p6Rec = new Rectangle(P6.Width - this.Height / 2 - 8, (this.Height - this.Height / 2) / 2, this.Height / 2, this.Height / 2);
            if (Image != null)
            {
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.DrawImage(Image, p6Rec);
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private UserPaintPanel pnlBorder;
        private UserPaintPanel P5;
        private TextBoxContainerPanel P7;
        private UserPaintPanel P6;
        private UserPaintPanel P1;
        private TipHintTextBox txtAccount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// P1 docks to the bottom and P6 to the right, and P7 fills what remains of P5; the event
        /// wiring here connects every handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBorder = new UserPaintPanel();
            this.P5 = new UserPaintPanel();
            this.P7 = new TextBoxContainerPanel();
            this.txtAccount = new TipHintTextBox();
            this.P6 = new UserPaintPanel();
            this.P1 = new UserPaintPanel();
            this.pnlBorder.SuspendLayout();
            this.P5.SuspendLayout();
            this.P7.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBorder
            // 
            this.pnlBorder.Controls.Add(this.P5);
            this.pnlBorder.Controls.Add(this.P1);
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(209, 25);
            this.pnlBorder.TabIndex = 1;
            this.pnlBorder.SizeChanged += new System.EventHandler(this.pnlBorder_SizeChanged);
            this.pnlBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBorder_Paint);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P7);
            this.P5.Controls.Add(this.P6);
            this.P5.Location = new System.Drawing.Point(1, 1);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(205, 21);
            this.P5.TabIndex = 3;
            // 
            // P7
            // 
            this.P7.BorderColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.P7.BorderVisiable = false;
            this.P7.Controls.Add(this.txtAccount);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Image = null;
            this.P7.Location = new System.Drawing.Point(0, 0);
            this.P7.Name = "P7";
            this.P7.PathColor = System.Drawing.Color.White;
            this.P7.Size = new System.Drawing.Size(184, 21);
            this.P7.TabIndex = 3;
            this.P7.SizeChanged += new System.EventHandler(this.txtAccount_SizeChanged);
            this.P7.Click += new System.EventHandler(this.HintLabel_Click);
            // 
            // txtAccount
            // 
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccount.isAddControCV = true;
            this.txtAccount.isTipText = false;
            this.txtAccount.ItemIndex = 0;
            this.txtAccount.Location = new System.Drawing.Point(8, 5);
            this.txtAccount.Margin = new System.Windows.Forms.Padding(0);
            this.txtAccount.MaxLength = 30;
            this.txtAccount.Multiline = true;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(170, 11);
            this.txtAccount.TabIndex = 0;
            this.txtAccount.Click += new System.EventHandler(this.HintLabel_Click);
            this.txtAccount.FontChanged += new System.EventHandler(this.txtAccount_FontChanged);
            this.txtAccount.SizeChanged += new System.EventHandler(this.txtAccount_SizeChanged);
            this.txtAccount.TextChanged += new System.EventHandler(this.txtAccount_TextChanged);
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccount_KeyDown);
            this.txtAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAccount_KeyPress);
            this.txtAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtAccount_MouseDown);
            this.txtAccount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtAccount_MouseMove);
            // 
            // P6
            // 
            this.P6.Dock = System.Windows.Forms.DockStyle.Right;
            this.P6.Location = new System.Drawing.Point(184, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(21, 21);
            this.P6.TabIndex = 2;
            this.P6.Click += new System.EventHandler(this.btnList_Click);
            this.P6.Paint += new System.Windows.Forms.PaintEventHandler(this.P6_Paint);
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.P1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P1.Location = new System.Drawing.Point(0, 24);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(209, 1);
            this.P1.TabIndex = 2;
            this.P1.Visible = false;
            // 
            // UserStringComboBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlBorder);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserStringComboBox";
            this.Size = new System.Drawing.Size(209, 25);
            this.Load += new System.EventHandler(this.UserStringComboBox_Load);
            this.EnabledChanged += new System.EventHandler(this.UserStringComboBox_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.UserStringComboBox_SizeChanged);
            this.pnlBorder.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P7.ResumeLayout(false);
            this.P7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
