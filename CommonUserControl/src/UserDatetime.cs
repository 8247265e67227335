/*
 * Shows one date in a bordered label with a calendar button and keeps it in CurrentDateTime.
 * Clicking the label or the button opens a FrmChooseDate window placed under the control. The
 * window's SureEvent feeds back through CurrentDateTime, which reformats the label and raises this
 * control's own SureEvent. Load reassigns the stored value with isLoad set, so the label is filled
 * without raising the event.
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
    public partial class UserDatetime : CustomUserControl
    {
        /// <summary>
        /// Starts as the time the control is created; Load shows it, or the value a caller set before.
        /// </summary>
        private DateTime _CurrentDateTime = DateTime.Now;
        /// <summary>
        /// True only inside Load, where it stops the CurrentDateTime setter from raising SureEvent.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// One picker window is kept across clicks; a new one is built and subscribed only when
        /// none exists or the last one was disposed.
        /// </summary>
        private FrmChooseDate FrmChooseDateTmp;
        /// <summary>
        /// Both flags may be true at once. Their own setters then show the format of whichever was
        /// set last, but the CurrentDateTime setter tests month/day first, so the next date
        /// assignment switches the label to month/day.
        /// </summary>
        private bool _isJustShowMonthAndDay = false;
        private bool _isJustShowYearAndMonth = false;
        #region 属性

        public override string Text { get { return lbTitle.Text; } }

        /// <summary>
        /// 时间改变触发事件
        /// </summary>
        public event SureDelegate SureEvent;
        public delegate void SureDelegate(DateTime dateTime);

        /// <summary>
        /// 获取和设置一个时间
        /// </summary>
        public DateTime CurrentDateTime
        {
            get { return _CurrentDateTime; }
            // SureEvent fires before the label changes, on every assignment outside Load, even
            // when the value is the same. For 5 March 2024 the label reads "03/05", "2024/03" or
            // "2024/03/05". In the last case the "/" in the format string is replaced by the
            // current culture's date separator, while the two hand-built forms always use '/'.
            set
            {
                _CurrentDateTime = value;
                if (!isLoad)
                {
                    if (SureEvent != null) SureEvent(_CurrentDateTime);
                }
                if (isJustShowMonthAndDay)
                {
                    lbTitle.Text = _CurrentDateTime.Month.ToString("D2") + "/" + _CurrentDateTime.Day.ToString("D2");
                }
                else if (isJustShowYearAndMonth)
                {
                    lbTitle.Text = _CurrentDateTime.Year.ToString() + "/" + _CurrentDateTime.Month.ToString("D2");
                }
                else
                {
                    lbTitle.Text = _CurrentDateTime.ToString("yyyy/MM/dd");
                }
            }
        }

        /// <summary>
        /// 是否只显示日期中的月份和天
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isJustShowMonthAndDay
        {
            get
            {
                return _isJustShowMonthAndDay;
            }
            set
            {
                _isJustShowMonthAndDay = value;
                if (_isJustShowMonthAndDay)
                {
                    lbTitle.Text = _CurrentDateTime.Month.ToString("D2") + "/" + _CurrentDateTime.Day.ToString("D2");
                }
                else if (_isJustShowYearAndMonth)
                {
                    lbTitle.Text = _CurrentDateTime.Year.ToString() + "/" + _CurrentDateTime.Month.ToString("D2");
                }
                else
                {
                    lbTitle.Text = _CurrentDateTime.ToString("yyyy/MM/dd");
                }
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public bool isJustShowYearAndMonth
        {
            get
            {
                return _isJustShowYearAndMonth;
            }
            set
            {
                _isJustShowYearAndMonth = value;
                if (_isJustShowYearAndMonth)
                {
                    lbTitle.Text = _CurrentDateTime.Year.ToString() + "/" + _CurrentDateTime.Month.ToString("D2");
                }
                else if (_isJustShowMonthAndDay)
                {
                    lbTitle.Text = _CurrentDateTime.Month.ToString("D2") + "/" + _CurrentDateTime.Day.ToString("D2");
                }
                else
                {
                    lbTitle.Text = _CurrentDateTime.ToString("yyyy/MM/dd");
                }
            }
        }
        #endregion

        #region 构造函数
        public UserDatetime()
        {
            InitializeComponent();
        }
        #endregion

        #region 加载
        private void UserDatetimePicker_Load(object sender, EventArgs e)
        {
            isLoad = true;
            CurrentDateTime = _CurrentDateTime;
            isLoad = false;
        }
        #endregion

        #region 选择日期
        private void P8_Click(object sender, EventArgs e)
        {
            // Places the window's top-left at the control's bottom-left on screen: P8.Location is
            // converted as if it were in this control's coordinates, then P8.Left is taken back
            // off. With the control at screen (100, 50), P8 at (213, 0) and height 26, that gives
            // (100, 76).
            try
            {
                // Show runs only for a new window; later clicks just move it and set Visible,
                // which brings back a window that was hidden rather than closed.
                if (FrmChooseDateTmp == null || FrmChooseDateTmp.IsDisposed || FrmChooseDateTmp.Disposing)
                {
                    FrmChooseDateTmp = new FrmChooseDate();
                    FrmChooseDateTmp.SureEvent += new FrmChooseDate.SureDelegate(FrmTmp_SureEvent);
                    FrmChooseDateTmp.Show();
                }
                //选择时间窗口的位置
                FrmChooseDateTmp.Location = new Point(this.PointToScreen(P8.Location).X - P8.Left, this.PointToScreen(P8.Location).Y + this.Height);
                FrmChooseDateTmp.Visible = true;
            }
            catch (Exception ex)
            {
                // Failures while building, showing or placing the window are only written to debug
                // output.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void FrmTmp_SureEvent(DateTime dateTime)
        {
            // The CurrentDateTime assignment raises SureEvent (isLoad is false here), once per
            // chosen date.
            CurrentDateTime = dateTime;
        }
        #endregion

    }
}
