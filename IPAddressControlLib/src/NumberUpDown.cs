/*
 * A numeric spin box built from a panel that hosts one text field between two painted arrow
 * buttons, working in either whole-number or one-decimal mode depending on isFloadInput. Typed
 * text is committed when the field is left. IsNumStringMode validates and clamps it, and the Value
 * setter clamps it again, rewrites the field text and raises ValueChangedEvent. The left and right
 * arrows first commit the typed text, then step Value down or up. The isSetValue flag is shared by
 * the Value setter and OnFieldTextChanged so that text written by the setter does not raise the
 * text-change events. Size is kept at or above the computed MinimumSize by AdjustSize,
 * LayoutControls and WndProc. Child focus, mouse and key events are re-raised as the panel's own.
 */
namespace IPAddressControlLib
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using CommonUserControl;

    [Designer(typeof(NumberUpDownDesigner))]
    public class NumberUpDown : Panel
    {
        #region Value Change Notification

        /// <summary>
        /// Raised by the Value setter with the field control as sender and the value after
        /// clamping.
        /// </summary>
        public delegate void ValueChangedHandler(object sender, float value);

        #endregion

        #region Public Events

        /// <summary>
        /// FieldChangedEvent and CustomTextChanged are raised from OnFieldTextChanged while no
        /// Value assignment is running. CustomTextChanged is also raised after each arrow click.
        /// </summary>
        public event FieldChangedEventHandler FieldChangedEvent;
        public event ValueChangedHandler ValueChangedEvent;
        public event EventHandler CustomTextChanged;

        #endregion

        #region Private Fields

        /// <summary>
        /// Holds exactly one field, and every method that reaches for a field uses index 0. Its
        /// length still drives the loops and the 50-pixel width share in MinimumSize.
        /// </summary>
        private FieldControl[] _fieldControls = new FieldControl[1];

        /// <summary>
        /// Index 0 is placed at the left edge, draws a left-pointing arrow and decrements. Index 1
        /// is placed at the right edge, draws a right-pointing arrow and increments.
        /// </summary>
        private DotControl[] _dotControls = new DotControl[2];

        private bool _autoHeight = true;

        /// <summary>
        /// Fill used for the field and the painted frame while the control is disabled.
        /// </summary>
        private Color DisableColor = Color.FromArgb(229, 229, 229);

        /// <summary>
        /// Lower bound for Value. It is truncated to int when copied into the field's RangeLower.
        /// </summary>
        private float _MinNum = 0;

        private bool _isFloadInput = false;
        private bool _hasMouse;
        private bool _focused;

        /// <summary>
        /// Copied to the fields only when the property is assigned. The constructor does not push
        /// this default.
        /// </summary>
        private int _MaxLength = 3;

        private float _MaxNum = 100;

        /// <summary>
        /// Step used by the arrows in integer mode; float mode steps by 0.1 or 0.5 instead.
        /// </summary>
        private byte _IntInterval = 1;

        /// <summary>
        /// Set for the duration of a Value assignment. While set, nested Value assignments return
        /// at once and OnFieldTextChanged raises nothing.
        /// </summary>
        private bool isSetValue = false;

        private float _Value = 0;

        /// <summary>
        /// Radius of the rounded frame drawn in OnPaint, so each corner arc spans 4 pixels.
        /// </summary>
        private float CornerRadius = 2;

        private bool _readOnly;

        #endregion

        #region Construction
        /// <summary>
        /// The fields are built before the dots. The isFloadInput getter used in the loop reads the
        /// fields, so it sees only controls already created. Layout runs last, once every child
        /// exists.
        /// </summary>
        public NumberUpDown()
        {
            for (int i = 0; i < _fieldControls.Length; i++)
            {
                _fieldControls[i] = new FieldControl();
                _fieldControls[i].MaximumSize = new Size(0, 20);
                _fieldControls[i].BackColor = Color.White;
                // With the default Value of 0, the field starts with the text "0".
                _fieldControls[i].Text = this.Value.ToString();
                _fieldControls[i].Name = "fieldControl" + i.ToString(CultureInfo.InvariantCulture);
                _fieldControls[i].Parent = this;
                _fieldControls[i].FieldIndex = i;
                // This reads the getter, which asks the field controls. During construction no
                // field has the flag yet, so this copies false.
                _fieldControls[i].isFloadInput = this.isFloadInput;
                _fieldControls[i].CedeFocusEvent += OnCedeFocus;
                _fieldControls[i].Click += fieldControl_Click;
                _fieldControls[i].DoubleClick += OnSubControlDoubleClicked;
                // Integer bounds go to the field only in integer mode; the defaults give
                // RangeLower 0 and RangeUpper 100.
                if (!this.isFloadInput)
                {
                    _fieldControls[i].RangeUpper = (int)MaxNum;
                    _fieldControls[i].RangeLower = (int)MinNum;
                }
                _fieldControls[i].GotFocus += OnFieldGotFocus;
                _fieldControls[i].KeyDown += OnFieldKeyDown;
                _fieldControls[i].KeyPress += OnFieldKeyPressed;
                _fieldControls[i].KeyUp += OnFieldKeyUp;
                _fieldControls[i].LostFocus += OnFieldLostFocus;
                _fieldControls[i].MouseEnter += fieldControl_MouseEnter;
                _fieldControls[i].MouseLeave += fieldControl_MouseLeave;
                _fieldControls[i].MouseHover += OnSubControlMouseHovered;
                _fieldControls[i].MouseMove += OnSubControlMouseMoved;
                _fieldControls[i].TextChangedEvent += OnFieldTextChanged;
                _fieldControls[i].Leave += fieldControl_Leave;
                this.Controls.Add(_fieldControls[i]);
            }

            for (int i = 0; i < _dotControls.Length; i++)
            {
                _dotControls[i] = new DotControl();
                _dotControls[i].Text = " ";
                _dotControls[i].MinimumSize = new Size(12, 20);
                _dotControls[i].Name = "dotControl" + i.ToString(CultureInfo.InvariantCulture);
                _dotControls[i].BackColor = Color.Transparent;
                _dotControls[i].DoubleClick += OnSubControlDoubleClicked;
                _dotControls[i].MouseEnter += OnSubControlMouseEntered;
                _dotControls[i].MouseHover += OnSubControlMouseHovered;
                _dotControls[i].MouseLeave += OnSubControlMouseLeft;
                _dotControls[i].MouseMove += OnSubControlMouseMoved;
                // Each dot gets its own click and paint handler, so its index fixes both its arrow
                // direction and its step direction.
                if (i == 0)
                {

                    _dotControls[i].Click += dotControl1_Clicked;
                    _dotControls[i].Paint += dotControl1_Paint;
                }
                else if (i == 1)
                {
                    _dotControls[i].Click += dotControl2_Clicked;
                    _dotControls[i].Paint += dotControl2_Paint;
                }
                this.Controls.Add(_dotControls[i]);
            }

            // This uses the private MinimumSize computed from the children, so the panel starts at
            // the smallest size that fits them.
            this.Size = this.MinimumSize;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.LayoutControls();
        }

        /// <summary>
        /// Commits typed text. It normalizes the text, assigns it through Value (which clamps again
        /// and raises ValueChangedEvent), rewrites the field in display form and raises the panel's
        /// Leave. The arrow click handlers also call it directly before stepping.
        /// </summary>
        private void fieldControl_Leave(object sender, EventArgs e)
        {
            string strTmp = (sender as TextBox).Text;
            // Any '+' and '%' characters are removed first so that the remaining text can be
            // parsed as a number.
            strTmp = strTmp.Replace("+", "");
            strTmp = strTmp.Replace("%", "");

            // IsNumStringMode returns the lower bound for empty, "-" or unparsable text, and
            // clamps out-of-range numbers. For example, with bounds 0..100, "150" becomes "100".
            this.Value = float.Parse(IsNumStringMode(strTmp, MinNum, MaxNum));

            // Float mode shows one decimal; for example, 2.34 is shown as "2.3". Integer mode uses
            // Convert.ToInt32, which rounds to the nearest even on a tie, so 2.5 is shown as "2".
            if (isFloadInput)//浮点运行
                (sender as TextBox).Text = this.Value.ToString("f1");
            else//正整数
                (sender as TextBox).Text = Convert.ToInt32(Value).ToString();

            // Raised last, so Leave subscribers see the normalized text and Value.
            this.OnLeave(e);
        }

        private void fieldControl_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void fieldControl_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void fieldControl_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        /// <summary>
        /// Draws a filled triangle whose tip points left and whose size scales with the font. For a
        /// 22-pixel-wide dot and a 12-point font, the tip is at x=7 and the base is at x=13, 9
        /// pixels tall, centred vertically.
        /// </summary>
        private void dotControl1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Control ctrl = (Control)sender;
            // The tip is inset by 7/22 of the dot width, so the arrow keeps its place as the dot
            // width shrinks in LayoutControls.
            float pos = ctrl.Width * 7f / 22;
            float arrowWidth = 6.0f * Font.Size / 12;
            float arrowHeight = 9.0f * Font.Size / 12;
            using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(153, 153, 153)))
            {
                PointF p1 = new PointF(pos, ctrl.Height / 2);
                PointF p2 = new PointF(pos + arrowWidth, ctrl.Height / 2 - arrowHeight / 2);
                PointF p3 = new PointF(pos + arrowWidth, ctrl.Height / 2 + arrowHeight / 2);
                PointF[] ps = { p1, p2, p3 };
                e.Graphics.FillPolygon(brush, ps);
            }
        }

        /// <summary>
        /// Mirror of dotControl1_Paint: the same triangle measured from the right edge, pointing
        /// right.
        /// </summary>
        private void dotControl2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Control ctrl = (Control)sender;
            float pos = ctrl.Width * 7f / 22;
            float arrowWidth = 6.0f * Font.Size / 12;
            float arrowHeight = 9.0f * Font.Size / 12;
            using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(153, 153, 153)))
            {
                // For a width of 22, pos is 7, so the tip sits at x=15 and the base at x=9.
                PointF p1 = new PointF((ctrl.Width - pos), ctrl.Height / 2);
                PointF p2 = new PointF(ctrl.Width - pos - arrowWidth, ctrl.Height / 2 - arrowHeight / 2);
                PointF p3 = new PointF(ctrl.Width - pos - arrowWidth, ctrl.Height / 2 + arrowHeight / 2);
                PointF[] ps = { p1, p2, p3 };
                e.Graphics.FillPolygon(brush, ps);
            }
        }
        #endregion

        #region Public Properties and Methods

        /// <summary>
        /// The getter reports the TabStop of the first non-null field, or false when there is none.
        /// The setter applies the value to every field.
        /// </summary>
        [Browsable(true)]
        public bool AllowInternalTab
        {
            get
            {
                foreach (FieldControl ctrl in _fieldControls)
                {
                    if (ctrl != null)
                        return ctrl.TabStop;
                }
                return false;
            }
            set
            {
                foreach (FieldControl ctrl in _fieldControls)
                {
                    if (ctrl != null)
                        ctrl.TabStop = value;
                }
            }
        }

        /// <summary>
        /// When set to true, it resizes at once. While true, AdjustSize and WndProc pin the height
        /// to MinimumSize.Height.
        /// </summary>
        [Browsable(false)]
        public bool AutoHeight
        {
            get
            {
                return _autoHeight;
            }
            set
            {
                _autoHeight = value;
                if (_autoHeight == true)
                {
                    this.AdjustSize();
                }
            }
        }

        /// <summary>
        /// Clears only the field text; _Value keeps its previous number until the next commit.
        /// </summary>
        public void Clear()
        {
            foreach (FieldControl ctrl in _fieldControls)
            {
                ctrl.Clear();
            }
        }

        /// <summary>
        /// Joins each field's ToString. An ArgumentOutOfRangeException stops the loop and returns
        /// whatever was already appended.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    sb.Append(_fieldControls[i].ToString());
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when any field has focus, so focus inside the child counts as the panel's focus.
        /// OnLostFocus relies on this.
        /// </summary>
        [Browsable(false)]
        public override bool Focused
        {
            get
            {
                if (_fieldControls != null)
                {
                    foreach (FieldControl ctrl in _fieldControls)
                    {
                        if (ctrl.Focused)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Pushed to every field and dot, then the panel repaints.
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                foreach (FieldControl ctrl in _fieldControls)
                    ctrl.ReadOnly = _readOnly;
                foreach (DotControl ctrl in _dotControls)
                    ctrl.ReadOnly = _readOnly;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter stores the bound, copies it truncated to int into each field (1.5 becomes 1,
        /// -0.5 becomes 0), and re-normalizes the current text against the new bounds. The text is
        /// rewritten directly, not through Value, so _Value is not re-clamped here.
        /// </summary>
        public float MinNum
        {
            set
            {
                _MinNum = value;
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        _fieldControls[i].RangeLower = (int)_MinNum;

                        // Negative input is switched on once the minimum is below zero. Nothing
                        // here switches it off again.
                        if (_MinNum < 0)
                            _fieldControls[i].isSupportNagative = true;

                        // This strips '%' and '+' like fieldControl_Leave before validating. For
                        // example, changing the minimum from 0 to 10 turns a displayed "5" into
                        // "10".
                        string strTmp = _fieldControls[i].Text;
                        strTmp = strTmp.Replace("%", "");
                        strTmp = strTmp.Replace("+", "");
                        _fieldControls[i].Text = IsNumStringMode(strTmp, MinNum, MaxNum);
                    }
                }
            }
            get
            {
                return _MinNum;
            }
        }

        /// <summary>
        /// The mode is kept on the fields. The getter returns true when any field has the flag and
        /// false when there are no fields.
        /// </summary>
        public bool isFloadInput
        {
            set
            {
                _isFloadInput = value;
                foreach (FieldControl ctrl in _fieldControls)
                {
                    if (ctrl != null)
                    {
                        ctrl.isFloadInput = _isFloadInput;
                    }
                }
            }
            get
            {
                if (_fieldControls != null)
                {
                    foreach (FieldControl ctrl in _fieldControls)
                    {
                        if (ctrl != null && ctrl.isFloadInput)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The value is stored and copied to each existing field.
        /// </summary>
        public int MaxLength
        {
            set
            {
                _MaxLength = value;
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        _fieldControls[i].MaxLength = _MaxLength;
                    }
                }
            }
            get
            {
                return _MaxLength;
            }
        }

        /// <summary>
        /// The upper bound counterpart of MinNum: it truncates to int for RangeUpper and
        /// re-normalizes the current text.
        /// </summary>
        public float MaxNum
        {
            set
            {
                _MaxNum = value;
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        _fieldControls[i].RangeUpper = (int)_MaxNum;

                        string strTmp = _fieldControls[i].Text;
                        strTmp = strTmp.Replace("%", "");
                        strTmp = strTmp.Replace("+", "");
                        _fieldControls[i].Text = IsNumStringMode(strTmp, MinNum, MaxNum);
                    }
                }
            }
            get
            {
                return _MaxNum;
            }
        }

        /// <summary>
        /// Only used by the arrow handlers in integer mode.
        /// </summary>
        [DefaultValue(1)]
        public byte IntInterval
        {
            get
            {
                return _IntInterval;
            }
            set
            {
                _IntInterval = value;
            }
        }

        /// <summary>
        /// The setter clamps into MinNum..MaxNum, writes the text of every field and raises
        /// ValueChangedEvent per field. For example, with bounds 0..100, assigning 150 stores 100
        /// and shows "100", or "100.0" in float mode.
        /// </summary>
        public float Value
        {
            set
            {
                #region 避免递归
                // Any assignment made while one is running, including one from a ValueChangedEvent
                // handler, is ignored.
                if (isSetValue == true)
                    return;
                isSetValue = true;
                #endregion

                _Value = value;

                // The minimum is checked first. When MinNum exceeds MaxNum the maximum check wins,
                // so the result is MaxNum.
                if (_Value < this.MinNum)
                    _Value = this.MinNum;
                if (_Value > this.MaxNum)
                    _Value = this.MaxNum;

                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        // When the field already shows the target text, SetTextHint is called
                        // after writing it; otherwise only the text is written.
                        if (this.isFloadInput)//浮点运行
                        {
                            if (_fieldControls[i].Text == _Value.ToString("f1"))//hint
                            {
                                _fieldControls[i].Text = _Value.ToString("f1");
                                _fieldControls[i].SetTextHint();
                            }
                            else
                            {
                                _fieldControls[i].Text = _Value.ToString("f1");
                            }
                        }
                        else//正整数
                        {
                            if (_fieldControls[i].Text == _Value.ToString())//hint
                            {
                                _fieldControls[i].Text = _Value.ToString();
                                _fieldControls[i].SetTextHint();
                            }
                            else
                                _fieldControls[i].Text = _Value.ToString();
                        }


                        // Raised while isSetValue is still true, so handlers that assign Value
                        // have no effect.
                        if (ValueChangedEvent != null)
                            ValueChangedEvent(_fieldControls[i], _Value);
                    }
                }

                #region 避免递归
                // Cleared only at the end of the setter, so text-change notifications from the
                // writes above are suppressed by OnFieldTextChanged.
                isSetValue = false;
                #endregion
            }
            get
            {
                return _Value;
            }
        }

        /// <summary>
        /// The flag lives only on the fields. The getter reads the first non-null field.
        /// </summary>
        [DefaultValue(false)]
        public bool isPercentHint
        {
            set
            {
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        _fieldControls[i].isPercentHint = value;
                    }
                }
            }
            get
            {
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        return _fieldControls[i].isPercentHint;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same pattern as isPercentHint: stored on the fields and read back from the first one.
        /// </summary>
        [DefaultValue(false)]
        public bool isPositiveHint
        {
            set
            {
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        _fieldControls[i].isPositiveHint = value;
                    }
                }
            }
            get
            {
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        return _fieldControls[i].isPositiveHint;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// In float mode, snaps validated text to a .0 or .5 ending and makes the arrows step by
        /// 0.5 instead of 0.1.
        /// </summary>
        [DefaultValue(false)]
        public bool isLimitFloatInput { set; get; }

        [Browsable(false)]
        public int ParameterIndex { get; set; }

        #endregion

        #region NumberUpDown methods
        /// <summary>
        /// Hides the inherited property. It always reports None, and the setter forces the base to
        /// None whatever is assigned, because the frame is painted in OnPaint.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.None;
            }
            set
            {
                base.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// The getter returns the first non-null field's text, or "" when there is none. The setter
        /// only takes effect when the text parses as a float, and then goes through Value with its
        /// clamping.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                string str = "";
                for (int i = 0; i < _fieldControls.Length; i++)
                {
                    if (_fieldControls[i] != null)
                    {
                        str = _fieldControls[i].Text;
                        break;
                    }
                }
                return str;
            }
            set
            {
                float fe = Value;
                // Unparsable text such as "abc" leaves Value and the field unchanged.
                if (float.TryParse(value, out fe))
                {
                    this.Value = fe;
                }
            }
        }

        #endregion

        #region Property overrides

        /// <summary>
        /// Dots return to a transparent background, which also clears any hover highlight. The
        /// field switches between DisableColor and white to match the frame painted in OnPaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            foreach (DotControl ctrl in _dotControls)
            {
                if (ctrl != null)
                {
                    ctrl.BackColor = Color.Transparent;
                }
            }
            if (!this.Enabled)
            {
                foreach (FieldControl ctrl in _fieldControls)
                {
                    if (ctrl != null)
                    {
                        ctrl.BackColor = this.DisableColor;
                    }
                }
            }
            else
            {
                foreach (FieldControl ctrl in _fieldControls)
                {
                    if (ctrl != null)
                    {
                        ctrl.BackColor = Color.White;
                    }
                }
            }
        }
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.Invalidate();
        }

        /// <summary>
        /// The new font is pushed to the children first so that AdjustSize and LayoutControls
        /// measure them after the change. The panel is then resized and laid out before the base
        /// raises FontChanged.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            foreach (FieldControl ctrl in _fieldControls)
            {
                ctrl.SetFont(this.Font);
            }
            foreach (DotControl ctrl in _dotControls)
            {
                ctrl.SetFont(this.Font);
            }
            this.AdjustSize();
            this.LayoutControls();
            base.OnFontChanged(e);
            this.Invalidate();
        }
        /// <summary>
        /// Invalidate(true) also repaints the children so that they pick up the new color.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            foreach (FieldControl ctrl in _fieldControls)
            {
                ctrl.ForeColor = this.ForeColor;
            }
            foreach (DotControl ctrl in _dotControls)
            {
                ctrl.ForeColor = this.ForeColor;
            }
            base.OnForeColorChanged(e);
            this.Invalidate(true);
        }
        /// <summary>
        /// Focus landing on the panel itself is handed to the field via TakeFocus with
        /// Selection.All. _focused is set first so that OnFieldGotFocus does not raise GotFocus a
        /// second time.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _focused = true;

            this._fieldControls[0].TakeFocus(Direction.Forward, Selection.All);
        }
        /// <summary>
        /// Suppressed while a field still has focus, so moving focus from the panel into its field
        /// raises no LostFocus.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (!this.Focused)
            {
                _focused = false;
                base.OnLostFocus(e);
            }
        }
        /// <summary>
        /// Child enter handlers call this repeatedly; the flag lets one MouseEnter through until a
        /// MouseLeave resets it.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (!_hasMouse)
            {
                _hasMouse = true;
                base.OnMouseEnter(e);
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            if (_hasMouse)
            {
                base.OnMouseLeave(e);
                _hasMouse = false;
            }
        }
        /// <summary>
        /// Paints a rounded frame covering only the text-field area between the two arrow buttons.
        /// The fill is white, or DisableColor when the control is disabled, and the border is grey.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            //绘制区域是textbox区域，去掉左右两块按钮
            Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
            if (_dotControls[0] != null && _dotControls[1] != null)
            {
                // For example, with Width 120 and 22-pixel dots, dot 1 sits at Left 97, so the
                // frame spans x=23 with width 74, inset 1 pixel top and bottom.
                rectangle.X = _dotControls[0].Width + 1;
                rectangle.Y = rectangle.Y + 1;
                rectangle.Width = _dotControls[1].Left - _dotControls[0].Width - 1;
                rectangle.Height = rectangle.Height - 2;
            }

            // Four 90-degree arcs, one per corner, starting top-left and going clockwise.
            // CloseFigure joins them with straight edges.
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(rectangle.X, rectangle.Y,
                CornerRadius * 2, CornerRadius * 2, 180, 90);
            gp.AddArc(rectangle.X + rectangle.Width - CornerRadius * 2 - 1,
                rectangle.Y, CornerRadius * 2, CornerRadius * 2, 270, 90);
            gp.AddArc(rectangle.X + rectangle.Width - CornerRadius * 2 - 1,
                rectangle.Y + rectangle.Height - CornerRadius * 2,
                CornerRadius * 2, CornerRadius * 2, 0, 90);
            gp.AddArc(rectangle.X, rectangle.Y + rectangle.Height - CornerRadius * 2,
                CornerRadius * 2, CornerRadius * 2, 90, 90);
            gp.CloseFigure();

            Brush b = new SolidBrush(Color.White);
            if (!this.Enabled)
                b = new SolidBrush(this.DisableColor);
            e.Graphics.FillPath(b, gp);

            Pen p = new Pen(Color.FromArgb(187, 187, 187));
            e.Graphics.DrawPath(p, gp);

            gp.Dispose();
            p.Dispose();
            b.Dispose();

            // Restored so that later drawing on this Graphics is not anti-aliased.
            e.Graphics.SmoothingMode = SmoothingMode.None;
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            this.LayoutControls();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Edits the proposed window position before the base handles it, so the control cannot be
        /// sized below MinimumSize and, with AutoHeight on, cannot take any other height.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case NativeMethods.WM_WINDOWPOSCHANGING:
                    {
                        NativeMethods.WINDOWPOS windowPos = (NativeMethods.WINDOWPOS)m.GetLParam(typeof(NativeMethods.WINDOWPOS));

                        // Each correction also ORs a flag bit into windowPos.flags before
                        // overwriting the proposed size.
                        if (windowPos.cx < this.MinimumSize.Width)
                        {
                            windowPos.flags |= 2u;
                            windowPos.cx = this.MinimumSize.Width;
                        }
                        if (windowPos.cy < this.MinimumSize.Height)
                        {
                            windowPos.flags |= 2u;
                            windowPos.cy = this.MinimumSize.Height;
                        }
                        // This runs after the minimum check, so with AutoHeight a taller request
                        // is also cut back to the minimum height.
                        if (this.AutoHeight && windowPos.cy != this.MinimumSize.Height)
                        {
                            windowPos.flags |= 2u;
                            windowPos.cy = this.MinimumSize.Height;
                        }

                        // The edited structure is written back into the message before
                        // base.WndProc so that the window applies the corrected size.
                        Marshal.StructureToPtr(windowPos, m.LParam, true);
                        break;
                    }
            }

            base.WndProc(ref m);
        }

        #endregion

        #region Private Properties

        private bool HasMouse
        {
            get
            {
                return _hasMouse;
            }
        }

        /// <summary>
        /// Hides the inherited MinimumSize inside this class, so every this.MinimumSize here is
        /// computed from the children instead of stored. Each field adds 50 pixels of width and
        /// each dot adds its current width. The height is the tallest field plus 6. For example,
        /// one field 20 pixels tall and two 22-pixel dots give 98 by 26.
        /// </summary>
        private Size MinimumSize
        {
            get
            {
                Size minimumSize = new Size(0, 0);
                try
                {
                    //计算需要空间
                    if (_fieldControls != null && _fieldControls.Length != 0)
                    {
                        foreach (FieldControl ctrl in _fieldControls)
                        {
                            if (ctrl != null)
                            {
                                // A fixed 50-pixel share per field, independent of the field's own
                                // width.
                                minimumSize.Width += 50;
                                minimumSize.Height = Math.Max(minimumSize.Height, ctrl.Height);
                            }
                        }
                    }

                    if (_dotControls != null && _dotControls.Length != 0)
                    {
                        foreach (DotControl ctrl in _dotControls)
                        {
                            if (ctrl != null)
                                minimumSize.Width += ctrl.Width;
                        }
                    }

                    //加上边框宽高
                    minimumSize.Width += (2 * 2);
                    // Border allowance: 4 pixels of width and 6 of height. On an exception the
                    // partial sum is returned.
                    minimumSize.Height += (3 * 2);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }

                return minimumSize;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Grows the panel to at least MinimumSize and never shrinks it below the current width.
        /// With AutoHeight on, the height is set to exactly the minimum height, even when the panel
        /// is taller.
        /// </summary>
        private void AdjustSize()
        {
            Size minSize = this.MinimumSize;
            if (this.Width > minSize.Width)
            {
                minSize = new Size(this.Width, minSize.Height);
            }
            if (this.Height > minSize.Height)
            {
                minSize = new Size(minSize.Width, this.Height);
            }

            if (this.AutoHeight)
            {
                this.Size = new Size(minSize.Width, this.MinimumSize.Height);
            }
            else
            {
                this.Size = minSize;
            }
        }

        /// <summary>
        /// Positions the dots at both edges and stretches the field between them. Exceptions are
        /// written to the debug output.
        /// </summary>
        private void LayoutControls()
        {
            try
            {
                // The width is widened to the minimum first, so the later calculation of extra
                // space starts from a width that fits.
                if (this.Width < this.MinimumSize.Width)
                    this.Width = this.MinimumSize.Width;

                this.SuspendLayout();

                int extra = Width - MinimumSize.Width;
                Debug.Assert(extra >= 0);
                int offset = 2;
                for (int i = 0; i < _dotControls.Length; i++)
                {
                    if (_dotControls[i] != null)
                    {
                        _dotControls[i].MinimumSize = new Size(12, this.Height - 2);
                        // Dot width is 22/94 of the panel width, capped at 22. For example, a
                        // width of 60 gives 1320/94 = 14 in integer arithmetic, and any width of
                        // 94 or more gives 22.
                        _dotControls[i].Width = this.Width * 22 / 94 > 22 ? 22 : this.Width * 22 / 94;
                        _dotControls[i].Height = this.Height - 2;
                        if (i == 0)
                            _dotControls[i].Location = new Point(1, 1);
                        else if (i == 1)
                            _dotControls[i].Location = new Point(this.Width - _dotControls[i].Width - 1, 1);
                        offset += _dotControls[i].Width;
                        if (i == 0 && _fieldControls[0] != null)
                        {
                            // The field fills what the dots leave, minus 4 pixels, and starts 2
                            // pixels after dot 0. For example, with Width 120 it is 72 wide at
                            // x=24, y=4.
                            _fieldControls[0].Width = this.Width - _dotControls[i].Width * 2 - 4;
                            _fieldControls[0].Location = new Point(offset, 4);
                        }
                    }
                }
                this.ResumeLayout(false);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Home and End are always redirected to field 0. Trim is dropped when it comes from field
        /// 0 and otherwise sent to field 0. Direction, selection and other actions are ignored.
        /// </summary>
        private void OnCedeFocus(int fieldIndex, Direction direction, Selection selection, Action action)
        {
            #region 只处理Home,End,Trim
            switch (action)
            {
                case Action.Home:
                    _fieldControls[0].TakeFocus(Action.Home);
                    break;
                case Action.End:
                    _fieldControls[0].TakeFocus(Action.End);
                    break;
                case Action.Trim:
                    if (fieldIndex == 0)
                        break;
                    _fieldControls[0].TakeFocus(Action.Trim);
                    break;
            }
            #endregion
        }
        #endregion

        #region Preserve Focus Logic

        /// <summary>
        /// Raises the panel's GotFocus only on the first field focus of a focus cycle.
        /// </summary>
        private void OnFieldGotFocus(object sender, EventArgs e)
        {
            if (!_focused)
            {
                _focused = true;

                // This calls base rather than this.OnGotFocus, because the override would hand
                // focus straight back to the field.
                base.OnGotFocus(e);
            }
        }
        /// <summary>
        /// Raises LostFocus only once focus has left the field as well, using the Focused override.
        /// </summary>
        private void OnFieldLostFocus(object sender, EventArgs e)
        {
            if (!this.Focused)
            {
                base.OnLostFocus(e);
                _focused = false; //set at end, so we know if we are in lost focus (for event delegates)
            }
        }
        #endregion

        #region Exposed TextBox public events

        /// <summary>
        /// Key events from the field are re-raised as the panel's own, with the same event
        /// arguments.
        /// </summary>
        private void OnFieldKeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
        private void OnFieldKeyPressed(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }
        private void OnFieldKeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }
        /// <summary>
        /// Turns field text changes into the panel's FieldChangedEvent, TextChanged and
        /// CustomTextChanged, in that order, carrying the field index and the new text.
        /// </summary>
        private void OnFieldTextChanged(int fieldIndex, string text)
        {
            #region 避免递归
            // Changes made by the Value setter are skipped, so programmatic updates raise
            // ValueChangedEvent only.
            if (isSetValue == true)
                return;
            #endregion

            if (FieldChangedEvent != null)
            {
                FieldChangedEventArgs eArgs = new FieldChangedEventArgs();
                eArgs.FieldIndex = fieldIndex;
                eArgs.Text = text;
                FieldChangedEvent(this, eArgs);
            }

            this.OnTextChanged(EventArgs.Empty);

            if (CustomTextChanged != null)
                CustomTextChanged(this, new EventArgs());
        }

        #endregion

        #region 私有方法实现

        /// <summary>
        /// 校验数值字符串并限制在范围内
        /// </summary>
        private string IsNumStringMode(string strTmp, float intStart, float intEnd)
        {
            // Empty text and a lone "-" both fall back to the lower bound, without the f1
            // formatting used in float mode.
            if (strTmp == null || strTmp == "")
                return intStart.ToString();
            else if (strTmp.Trim() == "-")
                return intStart.ToString();

            string bigNumString = strTmp.ToString();
            float bigNum = 0;
            // In float mode, unparsable text returns the lower bound with one decimal, for example
            // "0.0".
            if (this.isFloadInput)//浮点运行
            {
                if (!float.TryParse(strTmp, out bigNum))
                {
                    return intStart.ToString("f1");
                }
            }
            else//正整数
            {
                // In integer mode, text rejected by ControlCommonFunction.IsNumeric returns the
                // lower bound. Otherwise the text is parsed into bigNum for the range checks.
                if (!ControlCommonFunction.IsNumeric(strTmp))
                {
                    return intStart.ToString();
                }

                float.TryParse(strTmp, out bigNum);
            }

            // Out-of-range numbers are replaced by the nearer bound, formatted for the current
            // mode.
            if (bigNum < intStart)
            {
                if (this.isFloadInput)//浮点运行
                {
                    bigNumString = intStart.ToString("f1");
                }
                else//正整数
                {
                    bigNumString = intStart.ToString();
                }
            }
            else if (bigNum > intEnd)
            {
                if (this.isFloadInput)//浮点运行
                {
                    bigNumString = intEnd.ToString("f1");
                }
                else//正整数
                {
                    bigNumString = intEnd.ToString();
                }
            }
            else
            {
                if (this.isFloadInput)//浮点运行
                {
                    bigNumString = bigNum.ToString("f1");
                    // The one-decimal text is snapped down to a .0 ending unless it already ends
                    // in 5 or 0. For example, 2.37 formats as "2.4" and becomes "2.0", while "2.5"
                    // is kept.
                    if (isLimitFloatInput)
                    {
                        if (!bigNumString.EndsWith("5") && !bigNumString.EndsWith("0"))
                        {
                            bigNumString = bigNumString.Substring(0, bigNumString.Length - 1) + "0";
                        }
                    }
                }
                else//正整数
                {
                    // In integer mode, an in-range value is returned as the caller's text rather
                    // than a reformatted number.
                    bigNumString = strTmp.ToString();
                }
            }
            return bigNumString;
        }

        /// <summary>
        /// Left arrow. It commits any typed text first, raises Click, then steps Value down when it
        /// is above MinNum. The Value setter clamps the result.
        /// </summary>
        private void dotControl1_Clicked(object sender, EventArgs e)
        {
            // Committing first means the step starts from what the user typed, not from the last
            // committed value.
            if (this._fieldControls != null && this._fieldControls.Length > 0)
                fieldControl_Leave(this._fieldControls[0], e);

            OnClick(e);

            if (this.isFloadInput)//浮点运行
            {
                // In float mode the step is 0.5 with isLimitFloatInput and 0.1 otherwise, computed
                // in double and cast back to float.
                if (Value > MinNum)
                {
                    if (isLimitFloatInput)
                        Value = (float)(Value - 0.5);
                    else
                        Value = (float)(Value - 0.1);
                }
                _fieldControls[0].Text = Value.ToString("f1");
            }
            else//正整数
            {
                // For example, with Value 3, IntInterval 5 and MinNum 0, the result -2 is clamped
                // by the setter to 0.
                if (Value > MinNum)
                    Value -= IntInterval;
                _fieldControls[0].Text = Value.ToString();
            }
            // The caret is moved to the end of the rewritten text. TextChanged and
            // CustomTextChanged are then raised explicitly, because the setter suppresses them.
            _fieldControls[0].SelectionStart = _fieldControls[0].TextLength;
            OnTextChanged(EventArgs.Empty);

            if (CustomTextChanged != null)
                CustomTextChanged(this, e);
        }
        /// <summary>
        /// Right arrow, the mirror of dotControl1_Clicked. After committing, it steps Value up
        /// while it is below MaxNum and relies on the setter to clamp at MaxNum.
        /// </summary>
        private void dotControl2_Clicked(object sender, EventArgs e)
        {
            if (this._fieldControls != null && this._fieldControls.Length > 0)
                fieldControl_Leave(this._fieldControls[0], e);

            OnClick(e);

            if (this.isFloadInput)//浮点运行
            {
                if (Value < MaxNum)
                {
                    if (isLimitFloatInput)
                        Value = (float)(Value + 0.5);
                    else
                        Value = (float)(Value + 0.1);
                }

                _fieldControls[0].Text = Value.ToString("f1");
            }
            else
            {
                // For example, with Value 98, IntInterval 5 and MaxNum 100, the result 103 is
                // clamped to 100.
                if (Value < MaxNum)
                    Value += IntInterval;
                _fieldControls[0].Text = Value.ToString();
            }
            _fieldControls[0].SelectionStart = _fieldControls[0].TextLength;
            OnTextChanged(EventArgs.Empty);

            if (CustomTextChanged != null)
                CustomTextChanged(this, e);
        }


        /// <summary>
        /// Double-clicks on the field or either dot are raised as the panel's DoubleClick.
        /// </summary>
        private void OnSubControlDoubleClicked(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        /// <summary>
        /// Hover highlight used only for the dots. OnSubControlMouseLeft undoes it, and
        /// OnEnabledChanged also resets it to transparent.
        /// </summary>
        private void OnSubControlMouseEntered(object sender, EventArgs e)
        {
            Color bgColor = Color.FromArgb(181, 215, 243);

            (sender as Control).BackColor = bgColor;

            this.OnMouseEnter(e);
        }

        private void OnSubControlMouseHovered(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        /// <summary>
        /// Restores the dot to the panel's BackColor, not to the transparent color it was created
        /// with.
        /// </summary>
        private void OnSubControlMouseLeft(object sender, EventArgs e)
        {
            (sender as Control).BackColor = this.BackColor;
            this.OnMouseLeave(e);
        }

        private void OnSubControlMouseMoved(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        #endregion
    }
}
