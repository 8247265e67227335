/*
 * Paints a flat button itself: a rounded or square fill with an optional border, an optional image
 * and centred text, with colours that change while the pointer is over the button and while it is
 * disabled. Mouse enter and leave set the hover flag that OnPaint reads, and most property setters
 * call Invalidate so the next paint picks up the new value. When isStarTaskTmp is on, a click
 * builds a FrmLoading.LoadingTask, attaches the button's task event subscribers to it and marks
 * the button busy. It does not start another task until the task's Finished callback clears that
 * state on the UI thread, after which TaskFinishEvent is raised to the button's own listeners.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonUserControl
{
    public class CustomButton : Button
    {
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picLoading;

        /// <summary>
        /// 任务事件，无参数传递
        /// </summary>
        public event ControlCommonCscont.TaskDelegate TaskEventWithoutParam;
        /// <summary>
        /// 任务事件（参数类型为object）
        /// </summary>
        public event ControlCommonCscont.TaskDelegateWithobject TaskEventWithObject;
        /// <summary>
        /// 任务完成事件
        /// </summary>
        public event EventHandler TaskFinishEvent;
        public CustomButton()
        {
            // InitializeComponent must run first because it creates toolTip1, which OnMouseLeave
            // uses.
            InitializeComponent();
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            // With UserPaint on and a flat, borderless style, all of the face is drawn by OnPaint;
            // double buffering with AllPaintingInWmPaint avoids a separate background erase, and
            // ResizeRedraw repaints the whole button whenever its size changes.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// Corner radius in pixels read by OnPaint; zero or below gives square corners, and each
        /// arc takes twice this value from the width and height.
        /// </summary>
        private int roundCorner = 2;   //角半径
        private Color _BorderColor = ControlCommonCscont.BorderColor;
        
        /// <summary>
        /// 边框色
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// When false, OnPaint fills the outer outline instead of the inset one and draws no
        /// border.
        /// </summary>
        private bool _BorderVisiable = true;    //背景shape边框
        /// <summary>
        /// Fill used for the whole face while Enabled is false; the text is then drawn in a fixed
        /// grey.
        /// </summary>
        private Color DisableColor = ControlCommonCscont.DisableColor;         //背景晶不可用颜色
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave, not by button presses; OnPaint uses it to
        /// pick the hover fill and to decide whether to skip the border.
        /// </summary>
        private bool isMouseDown = false;       //鼠标悬浮
        public int RowIndex = 0;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color PathColor
        {
            get { return _PathColor; }
            set
            {
                _PathColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Fill used while the pointer is outside the button; its exact RGB also selects the hover
        /// fill in OnPaint.
        /// </summary>
        private Color _PathColor = Color.White;
        
        /// <summary>
        /// 重写WindowText方法
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 文字与图片的间隔距离
        /// </summary>
        private int _ImageAndTextDistance = 5;
        private bool _isShowMouseEnterColor = true;
        private bool _isSelected = false;
        private bool _isCentreImage = false;
        private bool _isDrawImageWhenMouseDown = false;
        /// <summary>
        /// True while no background task started by this button is running; OnClick starts a task
        /// only when it is true.
        /// </summary>
        private bool _isFinishTask = true;
        /// <summary>
        /// Cleared before each Click is raised, so a Click handler can set isClickAndReturn to true
        /// to keep the background task from starting for that click.
        /// </summary>
        private bool _isClickAndReturn = false;
        private bool _isStarTaskTmp = false;
        private bool _isShowAnimateImage = false;

        [Browsable(false)]
        public int IRDeviceKeyID
        {
            get;
            set;
        }
        /// <summary>
        /// 文字与图片的间隔距离
        /// </summary>
        public int ImageAndTextDistance
        {
            get { return _ImageAndTextDistance; }

            set
            {
                _ImageAndTextDistance = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Repaints the button; any exception is written to debug output instead of propagating to
        /// the caller.
        /// </summary>
        private void image_OnFrameChanged(object sender, EventArgs e)
        {
            try
            {
                Invalidate();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 是否显示鼠标移动到空间上的颜色
        /// </summary>
        public bool isShowMouseEnterColor
        {
            // Setting this does not repaint. It only decides whether the border is hidden while
            // hovered; the hover fill in OnPaint does not consult it.
            get { return _isShowMouseEnterColor; }

            set { _isShowMouseEnterColor = value; }

        }
        /// <summary>
        /// 是否Checked按键
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        public bool isSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 钮上Image设成中置效果
        /// </summary>
        [DefaultValue(false)]
        public bool isCentreImage
        {
            get
            {
                return _isCentreImage;

            }
            set
            {
                // Unlike most setters here this does not call Invalidate, so a change shows on the
                // next repaint.
                _isCentreImage = value;

            }
        }


        /// <summary>
        /// 角半径
        /// </summary>
        [Category("Sample Control Library"), DefaultValue(2), Description("Corner Radius")]
        public int CornerRadius
        {
            get { return roundCorner; }
            set
            {
                roundCorner = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 背景shape边框
        /// </summary>
        [Browsable(true)]
        [Category("Sample Control Library"), DefaultValue(true), Description("Border Visible")]
        public bool BorderVisiable
        {
            get { return _BorderVisiable; }
            set
            {
                _BorderVisiable = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标按下时是否使用图片 
        /// </summary>
        public bool isDrawImageWhenMouseDown
        {
            get { return _isDrawImageWhenMouseDown; }

            set
            {
                _isDrawImageWhenMouseDown = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 完成任务标识
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        public bool isFinishTask
        {
            get { return _isFinishTask; }
            set
            {
                // Written by OnClick just before a task starts, and on the UI thread when that
                // task finishes.
                _isFinishTask = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 点击事件后直接验证返回
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool isClickAndReturn
        {
            get { return _isClickAndReturn; }
            set
            {
                _isClickAndReturn = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 点击时是否启动后台任务
        /// </summary>
        [DefaultValue(false)]
        public bool isStarTaskTmp
        {
            get { return _isStarTaskTmp; }
            set
            {
                _isStarTaskTmp = value;
                Invalidate();
            }
        }

        private FrmLoading.LoadingTask LoadingTaskTmp;

        /// <summary>
        /// 点击事件发生加载动画效果
        /// </summary>
        [DefaultValue(false)]
        public bool isShowAnimateImage
        {
            get { return _isShowAnimateImage; }
            set
            {
                _isShowAnimateImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// base.OnClick runs first so Click subscribers can set isClickAndReturn before the task
        /// check below.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Reset on every click so a true value left from an earlier click cannot suppress this
            // one.
            isClickAndReturn = false;
            base.OnClick(e);
            
            // A task starts only when enabled, when no earlier task from this button is still
            // running, and when no Click handler asked to return; a second click during a running
            // task therefore only raises Click.
            if (isStarTaskTmp && isFinishTask && !isClickAndReturn)
            {
                // A fresh LoadingTask is built for each click and given the current invocation
                // lists of both task events, so handlers subscribed to the button after this point
                // do not join a task already started.
                LoadingTaskTmp = new FrmLoading.LoadingTask();
                LoadingTaskTmp.Finished += new CustomTask.ProgressEventHandler(LoadingTaskTmp_Finished);
                if (TaskEventWithoutParam != null) LoadingTaskTmp.TaskEventWithoutParam += TaskEventWithoutParam;
                if (TaskEventWithObject != null) LoadingTaskTmp.TaskEventWithObject += TaskEventWithObject;

                // The wait cursor and isFinishTask = false mark the button busy until
                // LoadingTaskTmp_Finished restores them.
                Cursor = Cursors.WaitCursor;
                isFinishTask = false;
                LoadingTaskTmp.Start(false);
            }
        }
        /// <summary>
        /// Handles the task's Finished event; the progress and string arguments are not used here.
        /// </summary>
        void LoadingTaskTmp_Finished(int percentFinished, string strParam)
        {
            try
            {
                // Invoke marshals the cursor and flag reset onto the UI thread and waits for it;
                // if the control is disposed or has no handle, the exception is ignored.
                this.Invoke(new Action(() =>
                    {
                        Cursor = Cursors.Hand;
                        isFinishTask = true;
                    }));
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            // Raised on the thread that called this handler, after the reset, and also when the
            // Invoke above failed.
            if (TaskFinishEvent != null) TaskFinishEvent(this, new EventArgs());
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

        }

        /// <summary>
        /// Builds an inset fill outline and a one-pixel-larger border outline, picks text and fill
        /// brushes from Enabled and the hover flag, then draws the fill, border, image and text in
        /// that order.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the background comes from the base; the button face is drawn entirely below.
            base.OnPaintBackground(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);

            GraphicsPath path = new GraphicsPath();
            GraphicsPath pathBorder = new GraphicsPath();
            // With radius 2 on an 80 by 30 button, the fill arcs are 4 pixels square at x 1 and 80
            // - 4 - 2 = 74, ending at x 78, while the border arcs sit at x 0 and 75, ending on the
            // last column 79, so the border encloses the fill by one pixel on each side.
            if (CornerRadius > 0)
            {
                path.AddArc(1, 1, CornerRadius * 2, CornerRadius * 2, 180f, 90f);           //左上角
                path.AddArc(rec.Width - CornerRadius * 2 - 2, 1, CornerRadius * 2, CornerRadius * 2, 270f, 90f);   //右上角
                path.AddArc(rec.Width - CornerRadius * 2 - 2, rec.Height - CornerRadius * 2 - 2, CornerRadius * 2, CornerRadius * 2, 0f, 90f); //右下角
                path.AddArc(1, rec.Height - CornerRadius * 2 - 2, CornerRadius * 2, CornerRadius * 2, 90f, 90f);//左下角
                path.CloseFigure();

                pathBorder.AddArc(0, 0, CornerRadius * 2, CornerRadius * 2, 180f, 90f);           //左上角
                pathBorder.AddArc(rec.Width - CornerRadius * 2 - 1, 0, CornerRadius * 2, CornerRadius * 2, 270f, 90f);   //右上角
                pathBorder.AddArc(rec.Width - CornerRadius * 2 - 1, rec.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0f, 90f); //右下角
                pathBorder.AddArc(0, rec.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90f, 90f);//左下角
                pathBorder.CloseFigure();
            }
            else
            {
                // For square corners the fill is inset by one pixel and shrunk by three, and the
                // border spans 0 to Width - 1 and Height - 1 so the pen stays inside the client
                // area.
                path.AddRectangle(new Rectangle(1, 1, rec.Width - 3, rec.Height - 3));
                pathBorder.AddRectangle(new Rectangle(0, 0, rec.Width - 1, rec.Height - 1));
            }

            Pen penBorder = new Pen(BorderColor);
            Brush brush1;                   //文字颜色
            Brush brush2;                   //背景颜色
            // brush1 is the text brush and brush2 the fill; every branch assigns both before they
            // are used.
            if (Enabled)
            {
                brush1 = new SolidBrush(ForeColor);

                // While the pointer is over the button the text is white, and the fill depends on
                // the exact RGB of PathColor: each of the three recognised colours maps to its own
                // paired shade, and any other colour, white included, maps to the first recognised
                // colour.
                if (isMouseDown)
                {
                    brush1 = new SolidBrush(Color.White);
                    //蓝色
                    if (PathColor.R == 58 && PathColor.G == 133 && PathColor.B == 255)
                    {
                        brush1 = new SolidBrush(Color.White);
                        brush2 = new SolidBrush(Color.FromArgb(48, 117, 229));
                    }
                    //绿
                    else if (PathColor.R == 7 && PathColor.G == 170 && PathColor.B == 95)
                    {
                        brush1 = new SolidBrush(Color.White);
                        brush2 = new SolidBrush(Color.FromArgb(11, 147, 85));
                    }
                    //橙
                    else if (PathColor.R == 252 && PathColor.G == 151 && PathColor.B == 65)
                    {
                        brush1 = new SolidBrush(Color.White);
                        brush2 = new SolidBrush(Color.FromArgb(239,135,47));
                    }
                    else
                    {
                        brush1 = new SolidBrush(Color.White);
                        brush2 = new SolidBrush(Color.FromArgb(58, 133, 255));
                    }

                }
                else
                {
                    // Outside the hover state the fill is PathColor and the text uses ForeColor.
                    brush2 = new SolidBrush(PathColor);
                }


            }
            else
            {
                // Disabled: fixed grey text on DisableColor; the image is also skipped further
                // down.
                brush1 = new SolidBrush(Color.FromArgb(102, 102, 102));
                brush2 = new SolidBrush(DisableColor);
            }

            // With the border on, the inset path is filled and the border drawn around it unless
            // the pointer is over the button and isShowMouseEnterColor is true; with it off, the
            // larger border path is filled so the face reaches the edge.
            if (BorderVisiable)
            {
                e.Graphics.FillPath(brush2, path);
                if (!isMouseDown || !isShowMouseEnterColor)
                    e.Graphics.DrawPath(penBorder, pathBorder);

            }
            else
                e.Graphics.FillPath(brush2, pathBorder);

            // Text width from the shared helper; only the MiddleLeft image placement uses it.
            SizeF size = ControlCommonFunction.MeasureString(Text, Font);

           


            if (this.Image != null && this.Enabled)
            {
                int imgWidth = this.Image.Width;
                int imgHeight = this.Image.Height;
                // The image is drawn at its own pixel size, not scaled: a 24 by 24 image centred
                // on a 100 by 40 button lands at (38, 8).
                if (isCentreImage)
                    e.Graphics.DrawImage(this.Image, (this.Bounds.Width - imgWidth) / 2, (this.Bounds.Height - imgHeight) / 2);
                else
                {
                    // MiddleLeft puts the image left of the text: with Width 120, a 40-pixel text
                    // width, no padding and a 16 by 16 image, x = (120 - 40 + 0) / 2 - 16 = 24,
                    // vertically centred; any other ImageAlign puts the image at the top centre.
                    if (ImageAlign == ContentAlignment.MiddleLeft)
                        e.Graphics.DrawImage(this.Image, (Width - (int)size.Width + this.Padding.Left) / 2 - imgHeight, (this.Bounds.Height - imgHeight) / 2);
                    else
                        e.Graphics.DrawImage(this.Image, (this.Bounds.Width - imgWidth) / 2, 0);
                }

                // Text that is empty or only whitespace is not drawn.
                if (Text.Trim() != "")
                {
                    // When true, the text is centred over the full height, on top of the image;
                    // otherwise it is centred in the area below the image.
                    if (isDrawImageWhenMouseDown)
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.LineAlignment = StringAlignment.Center;
                            sf.Alignment = StringAlignment.Center;
                            rec = new Rectangle(this.Padding.Left, 0, this.Width - this.Padding.Left, this.Height);
                            e.Graphics.DrawString(Text, Font, brush1, rec, sf);
                        }
                    }
                    else
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.LineAlignment = StringAlignment.Center;
                            sf.Alignment = StringAlignment.Center;
                            // Area below the image: with Height 60, a 24-pixel image and a
                            // distance of 5, the text rectangle starts at y 29 and is 31 pixels
                            // high; both rectangles start at Padding.Left.
                            rec = new Rectangle(this.Padding.Left, imgHeight + ImageAndTextDistance, this.Width - this.Padding.Left, this.Height - imgHeight - ImageAndTextDistance);
                            e.Graphics.DrawString(this.Text, Font, brush1, rec, sf);
                        }
                    }
                }


            }
            else
            {
                // No image, or disabled: text alone, centred in the whole client rectangle.
                if (Text.Trim() != "")
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Alignment = StringAlignment.Center;
                        e.Graphics.DrawString(Text, Font, brush1, ClientRectangle, sf);
                    }
                }
            }

            // The brushes, pen and border path created for this paint are released here, and
            // smoothing is switched back off on the Graphics object.
            brush1.Dispose();
            brush2.Dispose();
            penBorder.Dispose();
            pathBorder.Dispose();
            e.Graphics.SmoothingMode = SmoothingMode.None;


        }
        /// <summary>
        /// Left-button release and press only repaint; the hover colours follow enter and leave,
        /// not these.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
          
            if (e.Button == MouseButtons.Left)
            {
                Invalidate();
                
            }
        }


        /// <summary>
        /// Entering sets the flag that OnPaint uses for the hover colours, then repaints.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseDown = true;
            Invalidate();

        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The tooltip is switched off whenever the pointer leaves.
            toolTip1.Active = false;
            isMouseDown = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Invalidate();
               
            }
        }

        /// <summary>
        /// Creates the container that owns the tooltip, and loads picLoading's image from this
        /// class's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButton));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // picLoading
            // 
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(0, 0);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(100, 50);
            this.picLoading.TabIndex = 0;
            this.picLoading.TabStop = false;
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
