/*
 * A drop-down date picker whose collapsed form is the title row (P1), expanding to 300×470 to show
 * a calendar, a Clear button, a search box and a Confirm button. Clicking the title or arrow
 * toggles the size, Confirm raises SureEvent with the calendar's date and collapses, calendar
 * changes raise TimeChangeEvent and update the title, and Clear resets the title and raises
 * ClearEvent. The collapsed width is remembered by Load and SizeChanged so that collapsing
 * restores it. RoundCornerPanel is a panel that paints a filled rounded border.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using myCustonForm;
using ShadowForm;
using System.Drawing;
using System.ComponentModel.Design;

namespace CommonUserControl
{
    public partial class UserDatetimePicker : CustomUserControl
    {
        /// <summary>
        /// Size of the expanded picker; P8_Click compares Height with intHeight to decide whether
        /// to expand or collapse.
        /// </summary>
        int intHeight = 470;
        int intWidth = 300;
        /// <summary>
        /// Collapsed width, taken at Load and whenever a resize leaves the control collapsed, and
        /// restored on collapse.
        /// </summary>
        int intWidth2 = 211;
        /// <summary>
        /// Set only during Load so that calendar changes made then raise no TimeChangeEvent.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// True only during the expanding branch of P8_Click. There the width becomes 300 while the
        /// height is still the title-row height, so without this flag SizeChanged would record 300
        /// as the collapsed width.
        /// </summary>
        bool isExtend = false;
        #region 属性

        /// <summary>
        /// Passes straight to the calendar; P8_Click overwrites it with
        /// ControlCommonCscont.LanguageID on every toggle, so a value set here lasts until the next
        /// open or close.
        /// </summary>
        public int LanguageID
        {
            get
            {
                return monthCalander1.LanguageID;
            }
            set
            {
                monthCalander1.LanguageID = value;
                this.Invalidate();
            }
        }

        public override string Text { get { return lbTitle.Text; } }

        /// <summary>
        /// 隐藏panle的背景色
        /// </summary>
        public Color HidePanleColor
        {
            // P10 is shown only while expanded, docked right in the title row to fill the width
            // added beyond the collapsed width.
            get { return P10.BackColor; }
            set { P10.BackColor = value; }
        }

        /// <summary>
        /// 时间改变触发事件
        /// </summary>
        public event SureTimeHandle SureEvent;
        public delegate void SureTimeHandle(DateTime d);

        /// <summary>
        /// 时间改变触发事件
        /// </summary>
        public event TimeChangeHandle TimeChangeEvent;
        public delegate void TimeChangeHandle(DateTime d);

        /// <summary>
        /// 显示或隐藏时间改变触发事件
        /// </summary>
        public event ShowOrHideTimeHandle ShowOrHideTimeEvent;
        /// <summary>
        /// status is false after the control expands and true after it collapses.
        /// </summary>
        public delegate void ShowOrHideTimeHandle(bool status);


        /// <summary>
        /// 清空按钮事件
        /// </summary>
        public event EventHandler ClearEvent;
        #endregion

        #region 构造函数
        public UserDatetimePicker()
        {
            InitializeComponent();
        }
        #endregion

        private void UserDatetimePicker_Load(object sender, EventArgs e)
        {
            //加载多语言
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            isLoad = true;
            // Starts collapsed to the title row.
            this.Height = P1.Height;
            // Title and search placeholder come from entries 72 and 73, and the LostFocus restore
            // is hooked up only when the list has entries; the Clear and key handlers index the
            // list directly, so they expect at least 74 entries.
            if (ControlCommonCscont.myLanguageList != null && ControlCommonCscont.myLanguageList.Count > 0)
            {
                lbTitle.Text = ControlCommonCscont.myLanguageList[72].CurrentDisplay;//"选择日期";
                txtSearch.Text = ControlCommonCscont.myLanguageList[73].CurrentDisplay;

                txtSearch.LostFocus += new EventHandler(txtSearch_LostFocus);
            }
            intWidth2 = this.Width;
            isLoad = false;
        }

        private void txtSearch_LostFocus(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
            {
                txtSearch.Text = ControlCommonCscont.myLanguageList[73].CurrentDisplay;
            }
        }

        #region date change

        /// <summary>
        /// TimeChangeEvent gets the new date before the title is updated; the title uses the
        /// culture's short date format.
        /// </summary>
        private void monthCalander1_ValueChanged(object sender, DateTime tArgs)
        {
            if (isLoad) return;

            if (TimeChangeEvent != null) TimeChangeEvent(tArgs);
            lbTitle.Text = monthCalander1.SelectedDate.ToShortDateString();
        }

        /// <summary>
        /// Resets only the title and search box; the calendar keeps its selection, so Confirm
        /// afterwards still reports that date.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            lbTitle.Text = ControlCommonCscont.myLanguageList[72].CurrentDisplay;//"选择日期";
            txtSearch.Text = "";
            if (ClearEvent != null) ClearEvent(this, e);
        }
        #endregion

        #region click

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (SureEvent != null)
            {
                // The button sits below the title row, which is all that shows while collapsed, so
                // the P8_Click call that follows collapses the control.
                SureEvent(monthCalander1.SelectedDate);
            }
            P8_Click(P8, e);
        }

        private void P8_Click(object sender, EventArgs e)
        {
            bool status = true;
            monthCalander1.LanguageID = ControlCommonCscont.LanguageID;
            // A height below intHeight means collapsed. Expanding from a collapsed width of 211
            // sets width 300, P10 width 89 and height 470; collapsing restores width 211 and the
            // title-row height.
            if (this.Height < intHeight)
            {
                isExtend = true;
                P10.Visible = true;
                this.Width = intWidth;
                P10.Width = intWidth - intWidth2;
                this.Height = intHeight;
                status = false;
            }
            else
            {
                P10.Visible = false;
                this.Width = intWidth2;
                this.Height = P1.Height;
            }
            isExtend = false;

            if (ShowOrHideTimeEvent != null) ShowOrHideTimeEvent(status);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void txtSearch_ImageClickEvent(object obj, EventArgs e)
        {
            //0000/00/00
            string str = txtSearch.Text;
            // Expects year/month/day. Any part that is blank or not numeric ends the search with
            // nothing changed, parts beyond the third are checked but otherwise ignored, and fewer
            // than three parts do nothing.
            string[] strs = str.Split('/');
            int year = 2000;
            int month = 1;
            int day = 1;
            if (strs != null && strs.Length >= 3)
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    if (strs[i] == null || strs[i].Trim() == "" || !ControlCommonFunction.IsNumeric(strs[i])) return;
                    if (i == 0)
                        year = Convert.ToInt32(strs[i]);
                    else if (i == 1)
                        month = Convert.ToInt32(strs[i]);
                    else if (i == 2)
                        day = Convert.ToInt32(strs[i]);
                }
                // Year is clamped first because DaysInMonth needs a valid year and month.
                // Out-of-range values fall back instead of failing: "2023/2/30" becomes 1 February
                // 2023, and "1999/13/5" becomes 5 January 2000.
                if (year < 2000) year = 2000;
                if (year > DateTime.MaxValue.Year) year = DateTime.MaxValue.Year;
                if (month < 1 || month > 12) month = 1;
                if (day < 1 || day > DateTime.DaysInMonth(year, month)) day = 1;

                monthCalander1.SelectedDate = new DateTime(year, month, day);
                lbTitle.Text = monthCalander1.SelectedDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Enter runs the search; the search handler reads only txtSearch, so null arguments are
        /// enough.
        /// </summary>
        private void txtSearch_UserKeyPress(object obj, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtSearch_ImageClickEvent(null, null);
            }
        }

        /// <summary>
        /// 防止用户大小改变，记录宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserDatetimePicker_SizeChanged(object sender, EventArgs e)
        {
            // Records the width only when collapsed and not mid-expansion, so resizing the
            // collapsed control sets the width a later collapse returns to.
            if (this.Height == P1.Height && !isExtend) intWidth2 = this.Width;
        }
        #endregion

        /// <summary>
        /// 设置成正常状态
        /// </summary>
        public void SetNormarl()
        {
            // Collapses as P8_Click does, but without raising ShowOrHideTimeEvent or resetting the
            // calendar language.
            P10.Visible = false;
            this.Width = intWidth2;
            this.Height = P1.Height;
        }

        private void P8_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clicks on the search area around the text box move focus into the box.
        /// </summary>
        private void P11_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Removes the placeholder before the key lands, so typing replaces it.
            if (txtSearch.Text == ControlCommonCscont.myLanguageList[73].CurrentDisplay)
            {
                txtSearch.Text = "";
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Restores the placeholder as soon as the box is emptied; the next KeyDown clears it
            // again.
            if (txtSearch.Text.Trim() == "")
            {
                txtSearch.Text = ControlCommonCscont.myLanguageList[73].CurrentDisplay;
            }
        }
    }

    #region 日历控件
    /// <summary>
    /// 圆角Panle(带边框)
    /// </summary>
    public class RoundCornerPanel : UserPaintPanel
    {
        private const int sh = 10;
        private Color _borderColor = Color.FromArgb(102, 102, 102);
        private int _rectRadius = 8;
        private int _shadowShift = 0;
        private Color _shadowColor = Color.Transparent;
        private int _edgeWidth = 1;
        private bool _BorderVisiable = true;
        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and double buffering leaves all drawing to the Paint
        /// handler, and ResizeRedraw repaints the border after each resize.
        /// </summary>
        public RoundCornerPanel()
        {
            Size = new Size(200, 50);
            this.Paint += new PaintEventHandler(AdvancedPanel_Paint);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Each setter here invalidates so the border is redrawn with the new value.
        /// </summary>
        [Browsable(true)]
        [Category("RoundCornerPanel")]
        [Description("The width of an edge.")]
        public int EdgeWidth
        {
            get { return _edgeWidth; }
            set
            {
                _edgeWidth = value;
                Invalidate();
            }
        }


        [Browsable(true)]
        [Category("RoundCornerPanel")]
        [Description("The flat border color.")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 显示border
        /// </summary>
        public Boolean BorderVisiable
        {
            get { return _BorderVisiable; }
            set
            {
                _BorderVisiable = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Category("RoundCornerPanel")]
        [Description("The corner round radius.")]
        public int CornerRadius
        {
            get { return _rectRadius; }
            set
            {
                _rectRadius = value;
                Invalidate();
            }
        }

        private void AdvancedPanel_Paint(object sender, PaintEventArgs e)
        {
            if (BorderVisiable)
            {
                Rectangle r=new Rectangle();
                // With a shadow shift of 0 the rectangle covers the panel less one pixel, e.g. (0,
                // 0, 199, 49) for the default 200×50.
                r = new Rectangle(0, 0, Width - _shadowShift - 1, Height - _shadowShift - 1);
                DrawRect(e.Graphics, r);
            }
        }

        private void DrawRect(Graphics graphics, Rectangle rect)
        {

            // Draws the border as two fills: the whole rounded rectangle in the border color, then
            // the same shape shrunk by EdgeWidth on every side in BackColor, leaving a ring
            // EdgeWidth wide. For 200×50 and width 1 the inner fill covers (1, 1, 197, 47); both
            // fills use the same radius.
            using (Brush brush = new SolidBrush(_borderColor))
            {
                RoundedRectangle.DrawFilledRoundedRectangle(graphics, brush, rect, _rectRadius);
            }
            rect.Inflate(-_edgeWidth, -_edgeWidth);
            using (Brush brush = new SolidBrush(this.BackColor))
            {
                RoundedRectangle.DrawFilledRoundedRectangle(graphics, brush, rect, _rectRadius);
            }

        }
    }

    #endregion
}
