/*
 * Draws a progress value as a round-capped bar, horizontal or vertical, or as a ring, with an
 * optional percentage text. Value is what callers set; ActualValue is what OnPaint draws. Without
 * animation the Value setter copies the target into ActualValue at once. With animation, each set
 * bumps a version counter and queues a thread-pool worker that walks ActualValue toward Value in
 * steps of ValueChangeSpeed, repainting through Invoke, and stops once a newer set changes the
 * version. Marquee mode runs a 20 ms timer that advances Value by one and wraps to zero, and in
 * horizontal style draws a short moving segment instead of a filled bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 头肩形进度条
    /// </summary>
    public class CustomProgressWithRadian : CustomUserControl
    {
        /// <summary>
        /// 进度条的样式
        /// </summary>
        public enum CustomProgressStyle
        {
            /// <summary>
            /// 水平方向绘制
            /// </summary>
            Horizontal = 1,
            /// <summary>
            /// 垂直方向绘制
            /// </summary>
            Vertical = 2,
            /// <summary>
            /// 环形绘制模式
            /// </summary>
            Circular = 3
        }
        /// <summary>
        /// 值改变执行的委托
        /// </summary>
        private Action m_UpdateAction;
        /// <summary>
        /// Drives marquee mode; it is turned on and off only by isMarqueeType.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// 是否为循环滚动模式
        /// </summary>
        public bool isMarqueeType
        {
            get { return _isMarqueeType; }
            set
            {
                _isMarqueeType = value;
                // MarqueeWidth is recomputed from the current width only for the horizontal style.
                if (ProgressStyle == CustomProgressStyle.Horizontal) MarqueeWidth = Width / 4;
                // Turning marquee mode on starts the 20 ms timer that advances Value; turning it
                // off stops the timer and leaves Value where it was.
                if (_isMarqueeType) { timer1.Enabled = true; }
                else
                {
                    timer1.Enabled = false;
                }
            }
        }
        [Browsable(true)]
        [Category("Sample Studio Control Library")]
        [DefaultValue(typeof(Color), "Green")]
        [Description("获取或设置进度条的前景色")]
        /// <summary>
        /// 进度条的前景色
        /// </summary>
        public Color ProgressColor
        {
            get { return _ProgressColor; }
            set
            {
                _ProgressColor = value;
                Invalidate();
            }
        }
        [Browsable(true)]
        [Category("Sample Studio Control Library")]
        [DefaultValue(100)]
        [Description("获取或设置进度条的最大值，默认为100")]
        public int MaxValue
        {
            get { return _MaxValue; }
            set
            {
                // Lowering the maximum pulls both values down: Value goes through its setter,
                // which may start an animation, while ActualValue is clamped directly so the next
                // paint never draws more than a full bar.
                _MaxValue = value;
                if (_Value > _MaxValue) Value = _MaxValue;
                if (ActualValue > _MaxValue) ActualValue = _MaxValue;
                Invalidate();
            }
        }
        [Browsable(true)]
        [Category("Sample Studio Control Library")]
        [DefaultValue(50)]
        [Description("获取或设置当前进度条的值")]
        public int Value
        {
            get { return _Value; }
            set
            {
                // Clamps into 0..MaxValue: setting 150 with MaxValue 100 stores 100, and -5 stores
                // 0.
                _Value = value; if (_Value >= MaxValue) _Value = MaxValue; if (_Value < 0) _Value = 0; if (UseAnimation)
                {
                    // Interlocked.Increment gives each set its own version; the worker queued here
                    // compares its copy with CurrentVersion on every step and quits once a later
                    // set has replaced it, so only the newest worker keeps moving ActualValue.
                    int cur = System.Threading.Interlocked.Increment(ref CurrentVersion);
                    System.Threading.ThreadPool.QueueUserWorkItem(ThReadPoolUpdateProgress, cur);
                }
                else
                {
                    // Without animation the drawn value jumps straight to the target.
                    ActualValue = _Value;
                    Invalidate();
                }
            }
        }

        private int _MarqueeReduceValue = 0;
        public int MarqueeReduceValue
        {
            get { return _MarqueeReduceValue; }
            set { _MarqueeReduceValue = value;Invalidate(); }
        }
        [Browsable(true)]
        [Category("Sample Studio Control Library")]
        [DefaultValue(typeof(CustomProgressStyle), "Horizontal")]
        [Description("获取或设置进度条的样式")]
        public CustomProgressStyle ProgressStyle
        {
            get { return m_progressStyle; }
            set { m_progressStyle = value; Invalidate(); }
        }
        /// <summary>
        /// 在使用动画情况下，值在改变时候是谁
        /// </summary>
        [Browsable(true)]
        [Category("ValueChangeSpeed")]
        [DefaultValue(1)]
        [Description("获取或设置进度条的变化进度")]
        public int ValueChangeSpeed
        {
            get { return _ValueChangeSpeed; }
            set
            {
                // Clamped to 1..MaxValue so each animation step moves at least one unit: 0 becomes
                // 1, and 500 with MaxValue 100 becomes 100.
                _ValueChangeSpeed = value;
                if (_ValueChangeSpeed <= 0) _ValueChangeSpeed = 1;
                if (_ValueChangeSpeed > MaxValue) _ValueChangeSpeed = MaxValue;
            }
        }
        [Browsable(true)]
        [Category("Sample Studio Control Library")]
        [DefaultValue(false)]
        [Description("获取或设置进度条变化的时候是否采用动画效果")]
        public bool UseAnimation
        {
            get { return useAnimation; }
            // Only later Value sets read this; a worker already running keeps stepping.
            set { useAnimation = value; Invalidate(); }
        }
        [Browsable(true)]
        [Category("Sample Studio Control Library")]
        [DefaultValue(true)]
        [Description("获取或设置是否显示进度文本")]
        public bool isShowProcessValue
        {
            get { return _isShowProcessValue; }
            set
            {
                this._isShowProcessValue = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 用于文本用中间开始
        /// </summary>
        private StringFormat sf = null;

        /// <summary>
        /// 进度条的前景色颜色，默认绿色
        /// </summary>
        private Color _ProgressColor = Color.Green;
        /// <summary>
        /// 进度条的背景色，默认浅灰色
        /// </summary>
        private Color _ProgressBackColor = Color.FromArgb(240, 242, 248);
        /// <summary>
        /// 进度条的最大值
        /// </summary>
        private int _MaxValue = 100;
        /// <summary>
        /// 进度条的当前值
        /// </summary>
        private int _Value = 50;
        /// <summary>
        /// 进度条的实际值
        /// </summary>
        private int ActualValue = 50;
        /// <summary>
        /// 动画状态下，进度改变的速度
        /// </summary>
        private int _ValueChangeSpeed = 1;
        /// <summary>
        /// 是否采用动画效果
        /// </summary>
        private bool useAnimation = false;
        /// <summary>
        /// 枚举当前的版本
        /// </summary>
        private int CurrentVersion = 0;

        private CustomProgressStyle m_progressStyle = CustomProgressStyle.Horizontal;
        private bool _isShowProcessValue = true;
        private bool _isMarqueeType = false;

        /// <summary>
        ///单值状态下滑块的宽度
        /// </summary>
        private int MarqueeWidth = 30;

        public bool isReduce = false;

        /// <summary>
        /// 进度
        /// </summary>
        public CustomProgressWithRadian()
        {
            InitializeComponent();
            // InitializeComponent has already set the default 286 by 45 size, so MarqueeWidth
            // starts at 286 / 4 = 71.
            MarqueeWidth = Width / 4;

            // A single centred StringFormat is kept and reused for every paint of the percentage
            // text.
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);

            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // The repaint delegate is created once so the worker can hand the same instance to
            // Invoke on each step.
            m_UpdateAction = UpdateRender;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Controls 3 by 2 pixels or smaller are not drawn at all, and base.OnPaint is skipped
            // for them too.
            if (Width > 3 && Height > 2)
            {
                // The side of the square that the ring style fits into, the smaller of width and
                // height; only the ring and its text use it.
                int Radius = Math.Min(Width, Height);

                try
                {
                    Graphics G = e.Graphics;
                    Rectangle MyRectange = new Rectangle(0, 0, Width - 1, Height - 1);

                    G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // 根据绘制的样式进行不同的绘制
                    switch (m_progressStyle)
                    {
                        case CustomProgressStyle.Horizontal:
                            if (isMarqueeType)
                            {
                                // Round caps extend each end by half the pen width, so a line from
                                // Height / 2 to Width - 1 - Height / 2 with a pen Height - 2 thick
                                // fills the control from end to end with rounded ends.
                                using (Pen BackPen = new Pen(this.BackColor, Height - 2))
                                {
                                    BackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    BackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    G.DrawLine(BackPen, Height / 2, Height / 2, Width - 1 - Height / 2, Height / 2);
                                }
                                using (Pen LifePen = new Pen(ProgressColor, Height - 2))
                                {
                                    LifePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    LifePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    // The fill length scales over Width - 2 - Height, and the long
                                    // cast keeps ActualValue times that span from overflowing int;
                                    // with Width 286, Height 45, ActualValue 50 and MaxValue 100
                                    // it is 239 * 50 / 100 = 119.
                                    int width = (int)((long)ActualValue * (Width - 2 - Height) / MaxValue);
                                    // The marquee segment ends where the normal bar would end and
                                    // starts Height pixels before that point. It is skipped while
                                    // its start would lie left of Height / 2, that is until width
                                    // reaches Height: with Height 45, a width of 30 gives a start
                                    // of 7 and nothing is drawn.
                                    if (!(Height / 2 + width - Height < Height / 2))
                                    {
                                        G.DrawLine(LifePen, Height / 2 + width - Height, Height / 2, width + 1 + Height / 2, Height / 2);
                                    }
                                }
                            }
                            else
                            {
                                using (Pen BackPen = new Pen(this.BackColor, Height - 2))
                                {
                                    BackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    BackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    G.DrawLine(BackPen, Height / 2, Height / 2, Width - 1 - Height / 2, Height / 2);
                                }
                                using (Pen LifePen = new Pen(ProgressColor, Height - 2))
                                {
                                    LifePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    LifePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    int width = (int)((long)ActualValue * (Width - 2 - Height) / MaxValue);

                                    // The normal bar runs from the left cap centre: with the
                                    // numbers above, from x 22 to 119 + 1 + 22 = 142.
                                    G.DrawLine(LifePen, Height / 2, Height / 2, width + 1 + Height / 2, Height / 2);
                                }
                            }

                            break;
                        case CustomProgressStyle.Vertical:
                            // The vertical style mirrors the horizontal one with width and height
                            // swapped and grows upward from the bottom; the marquee and normal
                            // branches draw the same thing.
                            if (isMarqueeType)
                            {
                                using (Pen BackPen = new Pen(this.BackColor, Width - 2))
                                {
                                    BackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    BackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    G.DrawLine(BackPen, Width / 2, Height - 1 - Width / 2, Width / 2, Width / 2);
                                }
                                using (Pen LifePen = new Pen(ProgressColor, Width - 2))
                                {
                                    LifePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    LifePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    // The fill length uses Height - 2 - Width the same way; the
                                    // end point Height - 1 - height - Width / 2 moves up as
                                    // ActualValue grows.
                                    int height = (int)((long)ActualValue * (Height - 2 - Width) / MaxValue);
                                    G.DrawLine(LifePen, Width / 2, Height - 1 - Width / 2, Width / 2, Height - 1 - height - Width / 2);
                                }
                            }
                            else
                            {
                                using (Pen BackPen = new Pen(this.BackColor, Width - 2))
                                {
                                    BackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    BackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    G.DrawLine(BackPen, Width / 2, Height - 1 - Width / 2, Width / 2, Width / 2);
                                }
                                using (Pen LifePen = new Pen(ProgressColor, Width - 2))
                                {
                                    LifePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                    LifePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                    int height = (int)((long)ActualValue * (Height - 2 - Width) / MaxValue);
                                    G.DrawLine(LifePen, Width / 2, Height - 1 - Width / 2, Width / 2, Height - 1 - height - Width / 2);
                                }
                            }

                            break;
                        case CustomProgressStyle.Circular:
                            // The ring is a tenth of the square side thick: a 100 by 100 control
                            // gives Margin 10 and an arc box at (10, 10) of 79 by 79.
                            int Margin = Radius / 10;
                            using (Pen BackPen = new Pen(this.BackColor, Margin))
                            {
                                BackPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                BackPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                // The background ring is a full circle starting at -90 degrees,
                                // the top.
                                G.DrawArc(BackPen, Margin, Margin, Radius - 1 - 2 * Margin, Radius - 1 - 2 * Margin, -90, 360);
                            }
                            using (Pen LifePen = new Pen(ProgressColor, Margin))
                            {
                                LifePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                LifePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                // Sweep angle in degrees, clockwise from the top: ActualValue 25
                                // of 100 gives 90, a quarter ring.
                                int Angle = (int)((long)ActualValue * 360 / MaxValue);
                                G.DrawArc(LifePen, Margin, Margin, Radius - 1 - 2 * Margin, Radius - 1 - 2 * Margin, -90, Angle);
                            }
                            break;
                    }

                    //当不适用单值状态时 显示%
                    MyRectange = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    // The percentage text is hidden in marquee mode.
                    if (isShowProcessValue && !isMarqueeType)
                    {

                        // Whole percent of the drawn value, not the target: 37 of 120 gives 3700 /
                        // 120 = 30%.
                        string Number = (ActualValue * 100L / MaxValue) + "%";

                        using (Brush brush = new SolidBrush(this.ForeColor))
                        {
                            if (m_progressStyle == CustomProgressStyle.Circular)
                            {
                                // In ring style the text is centred in the ring's square rather
                                // than in the whole control.
                                MyRectange = new Rectangle(0, 0, Radius - 1, Radius - 1);
                            }

                            G.DrawString(Number, this.Font, brush, MyRectange, sf);
                        }




                    }
                }
                catch (Exception ex)
                {
                    // Any drawing exception, including DivideByZeroException when MaxValue is
                    // zero, is written to debug output and the rest of this paint is skipped;
                    // base.OnPaint still runs afterwards.
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
                base.OnPaint(e);
            }
        }
        /// <summary>
        /// 利用线程池来更新进度，模拟动画的效果
        /// </summary>
        /// <param name="obj"></param>
        private void ThReadPoolUpdateProgress(object obj)
        {
            try
            {
                // The version captured when Value was set.
                int Cur = (int)obj;

                // Value and ActualValue are both read and written from the pool thread on each
                // pass, without locking.
                while (ActualValue != Value)
                {
                    // About 10 ms per step: moving from 20 to 50 at speed 5 takes six steps,
                    // roughly 60 ms, while speed 1 takes thirty.
                    System.Threading.Thread.Sleep(10);

                    // A newer Value set has queued its own worker; this one stops so that two
                    // workers never move ActualValue together.
                    if (Cur != CurrentVersion)
                    {
                        break;
                    }


                    // Each step is capped at the remaining distance, so ActualValue lands exactly
                    // on the target and the loop ends.
                    if (ActualValue > Value)
                    {
                        int val = ActualValue - Value;
                        if (val > ValueChangeSpeed)
                        {
                            val = ValueChangeSpeed;
                        }
                        ActualValue -= val;
                    }
                    else
                    {
                        int val = Value - ActualValue;
                        if (val > ValueChangeSpeed)
                        {
                            val = ValueChangeSpeed;
                        }

                        ActualValue += val;
                    }


                    // Invoke runs UpdateRender on the UI thread and blocks until it has run.
                    // Before the handle exists no repaint is requested, but the steps continue. An
                    // exception from Invoke after disposal ends the loop through the catch below.
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(m_UpdateAction);
                    }
                }



            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 更新进度条的绘制
        /// </summary>
        private void UpdateRender()
        {
            // Invalidate only queues a repaint; OnPaint reads ActualValue when it actually runs.
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container also owns timer1, so disposing it disposes the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CustomProgressWithRadian
            // 
            this.Name = "CustomProgressWithRadian";
            this.Size = new System.Drawing.Size(286, 45);
            this.Load += new System.EventHandler(this.CustomProgressWithRadian_Load);
            this.ResumeLayout(false);

        }
        private void CustomProgressWithRadian_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Each 20 ms tick advances Value by one and wraps to 0 after reaching MaxValue; with
        /// MaxValue 100 one sweep takes 101 ticks, about two seconds. Going through the Value
        /// setter means that an animated control also queues one worker per tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Value < MaxValue)
                Value += 1;
            else
                Value = 0;
        }
    }
}
