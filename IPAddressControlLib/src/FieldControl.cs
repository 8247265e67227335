/*
 * Provides the numeric text field and the clickable button used by NumberUpDown, plus the small
 * enums and delegates they share. FieldControl filters keystrokes in OnKeyPress. OnTextChanged
 * clamps the text and decorates it through SetTextHint, then reports each change through
 * TextChangedEvent. Home, End and Backspace at the start are reported through CedeFocusEvent, and
 * a listener can answer with the TakeFocus overloads, whose Action cases mirror those keys. The
 * isSettingHint flag is the state that keeps the control's own text changes from running that path
 * again.
 */
namespace IPAddressControlLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// 方向：焦点移入的方向
    /// </summary>
    public enum Direction
    {
        Forward,
        Reverse
    }

    /// <summary>
    /// 取得焦点时是否全选
    /// </summary>
    public enum Selection
    {
        None,
        All
    }

    /// <summary>
    /// 交出焦点的原因：Home、End 键，或在开头按退格（Trim，删掉前一栏最后一个字符）
    /// </summary>
    public enum Action
    {
        Home,
        End,
        Trim
    }

    public class FieldChangedEventArgs : EventArgs
    {
        public int FieldIndex { get; set; }
        public string Text { get; set; }
    }

    public delegate void FieldChangedEventHandler(object sender, FieldChangedEventArgs e);

    /// <summary>
    /// NumberUpDown 的数字输入栏。只接受数字（浮点模式另加一个小数点，支持负数时开头可加负号）；
    /// 整数模式下输入超过 RangeUpper 时改为 RangeUpper（下限由 NumberUpDown 离开时再限）。
    /// 百分号提示在数字后加“%”，正数提示在大于 0 的数字前加“+”。
    /// 文字改变时触发 TextChangedEvent（栏序号、文字）；Home、End 键及开头退格触发 CedeFocusEvent。
    /// </summary>
    public class FieldControl : TextBox
    {
        /// <summary>
        /// fieldIndex is this field's FieldIndex. Home sends Reverse, End sends Forward, and
        /// Backspace at the start sends Reverse with Action.Trim, always with Selection.None.
        /// </summary>
        public delegate void CedeFocusHandler(int fieldIndex, Direction direction, Selection selection, Action action);
        public delegate void TextChangedHandler(int fieldIndex, string newText);

        public event CedeFocusHandler CedeFocusEvent;
        public event TextChangedHandler TextChangedEvent;

        private bool _isPercentHint = false;
        private bool _isPositiveHint = false;
        /// <summary>
        /// Set while this class changes Text itself. The OnTextChanged and SetTextHint calls that
        /// the change triggers then return at once, instead of clamping or re-applying hints a
        /// second time.
        /// </summary>
        private bool isSettingHint = false;

        public FieldControl()
        {
            this.BorderStyle = BorderStyle.None;
            this.TextAlign = HorizontalAlignment.Center;
            // MaxLength limits only typed characters to three. Text set in code, such as an added
            // hint, is not cut by it.
            this.MaxLength = 3;
            this.RangeLower = 0;
            this.RangeUpper = 255;
        }

        #region 属性
        [Browsable(false)]
        public int FieldIndex { get; set; }

        /// <summary>
        /// 整数模式输入上限
        /// </summary>
        public int RangeUpper { get; set; }

        /// <summary>
        /// 整数模式输入下限
        /// </summary>
        public int RangeLower { get; set; }

        /// <summary>
        /// 是否浮点输入
        /// </summary>
        [DefaultValue(false)]
        public bool isFloadInput { get; set; }

        /// <summary>
        /// 是否可输入负数
        /// </summary>
        [DefaultValue(false)]
        public bool isSupportNagative { get; set; }

        [DefaultValue(false)]
        public bool isPercentHint
        {
            get { return _isPercentHint; }
            // Changing either hint option re-applies hints to the current text at once.
            set { _isPercentHint = value; SetTextHint(); }
        }

        [DefaultValue(false)]
        public bool isPositiveHint
        {
            get { return _isPositiveHint; }
            set { _isPositiveHint = value; SetTextHint(); }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 按当前设置重新加上提示符（“+”、“%”），光标留在原来的数字后面
        /// </summary>
        public void SetTextHint()
        {
            if (isSettingHint) return;
            // Strips hint characters left from an earlier pass so the hint is rebuilt from the
            // bare number; "+12%" gives "12".
            string number = this.Text.Replace("+", "").Replace("%", "");
            string hinted = number;
            float value;
            // The plus sign is added only when the number parses in the current culture and is
            // above zero. "0", "-3" and "" get none.
            if (isPositiveHint && float.TryParse(number, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && value > 0)
                hinted = "+" + hinted;
            // The percent sign goes after any non-empty text, negatives included: "-5" becomes
            // "-5%".
            if (isPercentHint && number != "")
                hinted = hinted + "%";
            // When nothing changes, Text is not touched, so no extra TextChanged is raised.
            if (hinted == this.Text) return;

            // Counts the non-hint characters left of the caret, so the caret can be put back after
            // the same digit once the text is rebuilt.
            int digitsBeforeCaret = this.Text.Substring(0, Math.Min(this.SelectionStart, this.Text.Length)).Replace("+", "").Replace("%", "").Length;
            isSettingHint = true;
            this.Text = hinted;
            isSettingHint = false;
            // Example: Text "12" with both hints and the caret at 2 becomes "+12%". The caret goes
            // to min(2+1, 2+1) = 3, after the 2 and before the %.
            this.SelectionStart = Math.Min(digitsBeforeCaret + (hinted.StartsWith("+") ? 1 : 0), number.Length + (hinted.StartsWith("+") ? 1 : 0));
        }

        public void SetFont(Font font)
        {
            this.Font = font;
        }

        public void TakeFocus(Direction direction, Selection selection)
        {
            this.Focus();
            if (selection == Selection.All)
            {
                this.SelectionStart = 0;
                this.SelectionLength = this.TextLength;
            }
            else
            {
                // Without full selection, the caret goes to the start when focus moves forward and
                // to the end when it moves back.
                this.SelectionStart = direction == Direction.Forward ? 0 : this.TextLength;
            }
        }

        public void TakeFocus(Action action)
        {
            this.Focus();
            switch (action)
            {
                case Action.Home:
                    this.SelectionStart = 0;
                    this.SelectionLength = 0;
                    break;
                case Action.End:
                    this.SelectionStart = this.TextLength;
                    this.SelectionLength = 0;
                    break;
                // Removes the last character of this field and leaves the caret at the end. This
                // answers a Backspace pressed at the start of a neighbouring field.
                case Action.Trim:
                    if (this.TextLength > 0)
                        this.Text = this.Text.Substring(0, this.TextLength - 1);
                    this.SelectionStart = this.TextLength;
                    break;
            }
        }

        public override string ToString()
        {
            return this.Text;
        }
        #endregion

        #region 输入处理
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Nothing is ceded when no one listens. The keys then act only as in a plain TextBox.
            if (CedeFocusEvent == null) return;
            if (e.KeyCode == Keys.Home)
                CedeFocusEvent(FieldIndex, Direction.Reverse, Selection.None, Action.Home);
            else if (e.KeyCode == Keys.End)
                CedeFocusEvent(FieldIndex, Direction.Forward, Selection.None, Action.End);
            else if (e.KeyCode == Keys.Back && this.SelectionStart == 0 && this.SelectionLength == 0)
                CedeFocusEvent(FieldIndex, Direction.Reverse, Selection.None, Action.Trim);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace, and digits, always pass; anything else is
            // rejected unless one of the two cases below allows it. Typed "+" and "%" are
            // therefore refused, and those signs come only from SetTextHint.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                string decimalPoint = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                bool ok = false;
                // The decimal separator comes from the current culture and is accepted once, in
                // float mode only.
                if (isFloadInput && e.KeyChar.ToString() == decimalPoint && !this.Text.Contains(decimalPoint))
                    ok = true;
                else if (isSupportNagative && e.KeyChar == '-' && this.SelectionStart == 0 && !this.Text.Contains("-"))
                    ok = true;
                // Setting Handled keeps the character out of the text.
                if (!ok) e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (isSettingHint) return;
            if (!isFloadInput)
            {
                int value;
                string number = this.Text.Replace("+", "").Replace("%", "");
                // Integer mode only: a value above RangeUpper is replaced by RangeUpper. Typing
                // 300 with RangeUpper 255 leaves "255" with the caret at the end.
                if (int.TryParse(number, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) && value > RangeUpper)
                {
                    // The text is set under the guard, so the nested TextChanged returns early.
                    // This outer call then raises TextChanged and TextChangedEvent once, with the
                    // final text.
                    isSettingHint = true;
                    this.Text = RangeUpper.ToString(CultureInfo.CurrentCulture);
                    isSettingHint = false;
                    this.SelectionStart = this.TextLength;
                }
            }
            // Hints are applied before anyone is notified, so listeners receive the decorated text
            // such as "+12%".
            SetTextHint();
            base.OnTextChanged(e);
            if (TextChangedEvent != null)
                TextChangedEvent(FieldIndex, this.Text);
        }
        #endregion
    }

    /// <summary>
    /// NumberUpDown 两侧的加减按钮（箭头由 NumberUpDown 的 Paint 画）；只读时点击无效
    /// </summary>
    public class DotControl : Control
    {
        public DotControl()
        {
            this.Size = new Size(22, 20);
            this.Cursor = Cursors.Hand;
            // Turns on user painting, double buffering and support for a transparent BackColor.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [DefaultValue(false)]
        public bool ReadOnly { get; set; }

        public void SetFont(Font font)
        {
            this.Font = font;
            // Invalidate repaints the control with the new font.
            this.Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // When ReadOnly is set, base.OnClick is skipped and Click subscribers are not called.
            if (ReadOnly) return;
            base.OnClick(e);
        }
    }
}
