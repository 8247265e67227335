/*
 * Draws a link label by hand. OnPaint fills the whole control, optionally draws Image at a
 * configurable offset, and then draws the text to its right, both centered vertically. Mouse enter
 * and leave set a hover flag and repaint. The background switches to SelectedColor while the
 * pointer is over an enabled control with isShowMouseEnter on. A disabled control draws its text
 * in the shared disabled color instead of LinkColor.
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
    public class UserLableLink : LinkLabel
    {
        #region Color
        /// <summary>
        /// Hover background color; the setter doesn't repaint, so a new value shows on the next
        /// paint.
        /// </summary>
        public Color SelectedColor { get{return _SelectedColor;} set { _SelectedColor = value; } }
        Color DisableColor = ControlCommonCscont.DisableColor;
        Color _SelectedColor = ControlCommonCscont.MouseEnterLightBlueColor;
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave; OnPaint reads it as the hover state.
        /// </summary>
        bool isMouseDown = false;
        #endregion

        bool _isShowMouseEnter = true;
        public bool isShowMouseEnter
        {
            get
            { return _isShowMouseEnter; }
            set { _isShowMouseEnter = value; }
        }

        public UserLableLink()
        {
            // UserPaint routes all drawing through OnPaint; double buffering with
            // AllPaintingInWmPaint avoids flicker on the hover repaints.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Invalidate();
        }

        /// <summary>
        /// Hidden from the property grid; OnPaint positions the text itself and never reads
        /// TextAlign.
        /// </summary>
        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }
        

        /// <summary>
        /// Horizontal offset of Image from the left edge; when an image is present, the text shifts
        /// by the same amount.
        /// </summary>
        int _ImageMargeeLeft = 0;

        public int ImageMargeeLeft
        {
            get { return _ImageMargeeLeft; }
            set { _ImageMargeeLeft = value; this.Invalidate(); }
        }
        /// <summary>
        /// Added to the vertically centered top of the image.
        /// </summary>
        int _ImageMargeeTop = 0;

        public int ImageMargeeTop
        {
            get { return _ImageMargeeTop; }
            set { _ImageMargeeTop = value; this.Invalidate(); }
        }
        /// <summary>
        /// Gap in pixels between image and text, used only when Image is set.
        /// </summary>
        int _ImageAndTextDistance = 5;

        public int ImageAndTextDistance
        {
            get { return _ImageAndTextDistance; }
            set { _ImageAndTextDistance = value; this.Invalidate(); }
        }
       


        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseDown = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseDown = false;
            this.Invalidate();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            int textWidth = 0;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Starts one pixel outside the top-left corner so the fill also covers the edge
            // pixels.
            Rectangle rect = new Rectangle(-1, -1, Width + 1, Height + 1);
            
            Brush ft = new SolidBrush(LinkColor);
          
            Brush fl = new SolidBrush(this.BackColor);
            if (this.Enabled)
            {
                if (isShowMouseEnter && isMouseDown)
                {
                    fl = new SolidBrush(_SelectedColor);
                }
            }
            else
            {
                ft = new SolidBrush(ControlCommonCscont.DisableForceColor);
            }
            e.Graphics.FillRectangle(fl, rect);

            if (this.Image != null)
            {
                textWidth = textWidth + this.Image.Width;
                int imgHeight = this.Image.Height;
                // The image is centered in the control height and then moved by ImageMargeeTop:
                // Bounds.Height 30 with a 16-pixel image gives a top of (30 - 16) / 2 = 7 plus the
                // offset.
                e.Graphics.DrawImage(this.Image, this.ImageMargeeLeft, (this.Bounds.Height - imgHeight) / 2 + ImageMargeeTop);
            }

            // Empty or whitespace-only text is not drawn.
            if (this.Text.Trim() != "")
            {
                float xPosition = 0;
                float yPosition = 0;
                SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font);
                textWidth = textWidth + (int)stringSize.Width + 1;
                if (this.Image != null)
                {
                    // With an image, text starts after it: width 16, left offset 0 and distance 5
                    // give x = 21. Without an image it starts at Margin.Left.
                    xPosition = (float)this.Image.Width + ImageMargeeLeft + ImageAndTextDistance;
                }
                else
                {
                    xPosition = Margin.Left;
                }
                yPosition = (float)(this.Bounds.Height - stringSize.Height) / 2;

                e.Graphics.DrawString(this.Text, this.Font, ft, new PointF(xPosition, yPosition));
            }

            ft.Dispose(); fl.Dispose();
        }
    }
    
}
