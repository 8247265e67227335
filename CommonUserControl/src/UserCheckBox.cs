/*
 * Draws a check box entirely by hand. Because UserPaint is set, OnPaint picks a 14×14 box image
 * from CheckState, Enabled and isUseRadioImage, then draws the caption beside it. The enabled
 * square-box images come from two PictureBoxes that InitializeComponent fills from component
 * resources. Those boxes are never added to Controls and only hold images, so InitializeComponent
 * must run before the first paint. Text and font changes clear the padding while AutoSize is on.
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
    public class UserCheckBox : System.Windows.Forms.CheckBox
    {
        //Commmon Type
        #region Color
        Color DisableColor = ControlCommonCscont.DisableColor;
        public Color CheckBackColor
        {
            get { return _CheckBackColor; }
            set { _CheckBackColor = value; this.Invalidate(); } 
        }

        public Color CheckLineColor
        {
            get { return _CheckLineColor; }
            set {
                _CheckLineColor = value; 
                this.Invalidate();
            }
        }


        public Color UnCheckBackColor
        {
            get { return _UnCheckBackColor; }
            set { _UnCheckBackColor = value; this.Invalidate(); }
        }

        public Color CheckRectangleColor
        {
            get { return _CheckRectangleColor; }
            set { _CheckRectangleColor = value; }
        }

        #endregion

        #region Other Type

        /// <summary>
        /// When true, OnPaint draws the radio-style resource images instead of the square box
        /// images; the setter repaints so the switch shows at once.
        /// </summary>
        public bool isUseRadioImage
        {
            get { return _isUseRadioImage; }
            set { _isUseRadioImage = value; this.Invalidate(); }
        }
        #endregion

        System.Drawing.Color _CheckBackColor = Color.FromArgb(35, 158, 255);
        Color _CheckLineColor = Color.White;
        Color _UnCheckBackColor = Color.White;
        Color _CheckRectangleColor = Color.FromArgb(102, 102, 102);
        bool _isUseRadioImage = false;

        /// <summary>
        /// Holders for the enabled checked (pic1) and unchecked (pic2) box images loaded from
        /// resources; only their Image is read, in OnPaint.
        /// </summary>
        PictureBox pic1;
        PictureBox pic2;
        /// <summary>
        /// UserPaint hands all drawing to OnPaint, OptimizedDoubleBuffer with AllPaintingInWmPaint
        /// paints through one buffer to avoid flicker, and ResizeRedraw repaints the whole control
        /// on resize. InitializeComponent comes first so pic1 and pic2 exist before any paint.
        /// </summary>
        public UserCheckBox()
        {
            InitializeComponent();
            this.BackColor = Color.White;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Invalidate();

        }


        /// <summary>
        /// Same setup as the parameterless constructor, with the given caption assigned before the
        /// styles are set.
        /// </summary>
        public UserCheckBox(string strText)
        {
            InitializeComponent();
            this.Text = strText;
            this.BackColor = Color.White;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Invalidate();
        }

        #region Public Property
        /// <summary>
        /// Hidden from the property grid; nothing in this control reads these values.
        /// </summary>
        [Browsable(false)]
        public Guid DeviceGuid { get; set; }
        [Browsable(false)]
        public int ItemIndex { get; set; }

        #endregion
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            SetMinimumSize();
        }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SetMinimumSize();
        }
        /// <summary>
        /// When AutoSize is on and a right padding is present, clears all four padding sides, not
        /// only Right; runs after every text or font change.
        /// </summary>
        private void SetMinimumSize()
        {
            if (this.AutoSize && this.Padding.Right != 0)
            {
                this.Padding = new Padding(0, 0, 0, 0);
            }
        }
        
        /// <summary>
        /// Paints the background, then a box image for Checked or Unchecked, then the text; in the
        /// Indeterminate state no box image is drawn, only the text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Rectangle rcCheck = new Rectangle(0, 0, Width, Height);
            OnPaintBackground(pevent);
            Rectangle cb = new Rectangle(0, 0, Width, Height + 1);

            pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            System.Drawing.Brush ftBrush = new System.Drawing.SolidBrush(this.ForeColor);
            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The box sits at Padding.Left, centered vertically: for Height 20 its top is (20 -
            // 14) / 2 = 3. With RightToLeft it moves flush against the right edge.
            Rectangle imageRec = new Rectangle(this.Padding.Left, (this.Height - 14) / 2, 14, 14);
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                imageRec = new Rectangle(this.Width - 14, (this.Height - 14) / 2, 14, 14);
            }

            //绘制文本
            StringFormat _sF = new StringFormat();
            _sF.FormatFlags = StringFormatFlags.LineLimit;
            // AutoSize places text at the near edge, centered vertically; otherwise the alignment
            // comes from TextAlign through ControlCommonFunction.GetStringFormat, with one tab
            // stop at the control width.
            if (this.AutoSize)
            {
                _sF.Alignment = StringAlignment.Near;
                _sF.LineAlignment = StringAlignment.Center;
            }
            else
            {
                _sF.SetTabStops(0, new float[] { Width });
                ControlCommonFunction.GetStringFormat(this.TextAlign, ref _sF, false);
            }

            // Enabled states use pic2 (unchecked) or pic1 (checked), or the radio resources;
            // disabled states switch to separate disabled resource images.
            if (this.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                if (isUseRadioImage)
                {
                    if (Enabled)
                        pevent.Graphics.DrawImage(Properties.Resources.RadioUnCheck, imageRec.X, imageRec.Y);
                    else
                        pevent.Graphics.DrawImage(Properties.Resources.DisableRaido2, imageRec.X, imageRec.Y);
                }
                else
                {
                    if (Enabled)
                        pevent.Graphics.DrawImage(this.pic2.Image, imageRec.X, imageRec.Y);
                    else
                        pevent.Graphics.DrawImage(Properties.Resources.DisableUserUncheck, imageRec.X, imageRec.Y);
                }
              
                 
            }
            else if (this.CheckState == System.Windows.Forms.CheckState.Checked)
            {

                if (isUseRadioImage)
                {
                    if (Enabled)
                        pevent.Graphics.DrawImage(Properties.Resources.RadioCheck, imageRec.X, imageRec.Y);
                    else
                        pevent.Graphics.DrawImage(Properties.Resources.DisableRadio, imageRec.X, imageRec.Y);
                }
                else
                {
                    if (Enabled)
                        pevent.Graphics.DrawImage(this.pic1.Image, imageRec.X, imageRec.Y);
                    else
                        pevent.Graphics.DrawImage(Properties.Resources.DiableUserChekc, imageRec.X, imageRec.Y);
                }

            }

            // Text starts 2 pixels right of the box: Padding.Left 0 gives x = 0 + 14 + 2 = 16 and
            // width Width - 16. In RightToLeft it starts at Padding.Left, with the box drawn on
            // the right.
            pevent.Graphics.DrawString(this.Text, this.Font, ftBrush, new Rectangle(this.RightToLeft == System.Windows.Forms.RightToLeft.Yes ? this.Padding.Left : imageRec.Left + imageRec.Width + 2, this.Padding.Top, this.Width - imageRec.Width - 2, this.Height), _sF);
        }
        
        #region 组件设计器生成的代码
        /// <summary>
        /// Loads both box images from this control's resources; pic1 and pic2 get sizes and names
        /// but are never placed on the control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCheckBox));
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.SuspendLayout();
            // 
            // pic1
            // 
            this.pic1.Image = ((System.Drawing.Image)(resources.GetObject("pic1.Image")));
            this.pic1.Location = new System.Drawing.Point(0, 0);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(100, 50);
            this.pic1.TabIndex = 0;
            this.pic1.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.Image = ((System.Drawing.Image)(resources.GetObject("pic2.Image")));
            this.pic2.Location = new System.Drawing.Point(0, 0);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(100, 50);
            this.pic2.TabIndex = 0;
            this.pic2.TabStop = false;
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    
}
