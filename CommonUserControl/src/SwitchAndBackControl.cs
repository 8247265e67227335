/*
 * Draws a row of text segments as a rounded switch and lets the user pick one by clicking. Each
 * segment is its measured text width plus 20 pixels, laid out left to right from x = 0; OnPaint,
 * OnMouseDown and MinimumSize each repeat that layout, so a spacing change must be made in all
 * three. Adding or removing TextList items resizes the control's width to the sum of the segments.
 * Selection goes through CurrentSelectedIndex, which raises SelectChangeEvent, or through
 * SetIndexAndNotTriggleEvent, which does not.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace CommonUserControl
{
    public class SwitchAndBackControl : UserPaintPanel
    {
        public event EventHandler SelectChangeEvent;

        System.Drawing.Color _BorderColor = ControlCommonCscont.BorderColor;
        int roundCorner = 2;
        System.Drawing.Color _PathColor = System.Drawing.Color.White;
        System.Drawing.Color _PathForeColor=System.Drawing.Color.White;
        /// <summary>
        /// Public and changeable from outside; every change resizes the control through
        /// TextList_CollectionChanged.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> TextList = new System.Collections.ObjectModel.ObservableCollection<string>();

        /// <summary>
        /// -1 means no segment is selected, which also suppresses SelectChangeEvent and the blue
        /// highlight.
        /// </summary>
        [Browsable(false)]
        int _CurrentSelectedIndex = -1;
        #region Constructor
        public SwitchAndBackControl()
        {
            TextList.CollectionChanged += TextList_CollectionChanged;
        }

        /// <summary>
        /// Invoke runs the resize on the UI thread and blocks the caller until it is done, so the
        /// list can be changed from a worker thread. Before the handle exists no resize happens,
        /// and the width stays as it is until a later change. The height is kept.
        /// </summary>
        private void TextList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(this.IsHandleCreated)
            this.Invoke(new Action(() =>
            {
                this.Size = new System.Drawing.Size(MinimumSize.Width, this.Height);
            }));
        }
        #endregion Constructor
        #region Properties
        [System.ComponentModel.Category("RENVETO Velveren Library")]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Description("Corner Radius")]
        public int CornerRadius
        {
            get { return roundCorner; }
            set
            {
                roundCorner = value;
                Invalidate();
            }
        }
        public System.Drawing.Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Color PathColor
        {
            get { return _PathColor; }
            set
            {
                _PathColor = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Color PathForeColor
        {
            get { return _PathForeColor; }
            set
            {
                _PathForeColor = value;
                this.Invalidate();
            }
        }

        public int CurrentSelectedIndex
        {
            get
            {
                return _CurrentSelectedIndex;
            }
            set
            {
                // No range check: an index past the end draws no highlight and makes CurrentText
                // return an empty string. The event fires on every assignment of 0 or more, even
                // when the value is unchanged.
                _CurrentSelectedIndex = value;

                if (_CurrentSelectedIndex >=0 && SelectChangeEvent != null)
                    SelectChangeEvent(this, new EventArgs());
                this.Invalidate();
            }
        }
        public string CurrentText
        {
            get
            {
                if (_CurrentSelectedIndex >= 0 && _CurrentSelectedIndex < TextList.Count)
                {
                    return TextList[_CurrentSelectedIndex];
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Hides the inherited MinimumSize; only Width is computed and Height is 0. Widths are
        /// truncated, so texts measuring 30.7 and 45 pixels give 50 + 65 = 115.
        /// </summary>
        private System.Drawing.Size MinimumSize
        {
            get
            {
                System.Drawing.Size s = new System.Drawing.Size(0, 0);
                int width = 0;
                for (int i = 0; i < TextList.Count; i++)
                {
                    System.Drawing.SizeF titlesize = ControlCommonFunction.MeasureString(TextList[i], Font);
                    width += (int)titlesize.Width + 20;
                }
                s.Width = width;
                return s;
            }
        }
        #endregion Properties

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Paints the background itself before drawing the outline.
            base.OnPaintBackground(e);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            System.Drawing.Rectangle Bounds = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            System.Drawing.Drawing2D.GraphicsPath tempGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            // Outer outline from four corner arcs of diameter 2 × CornerRadius; the right and
            // bottom arcs sit one extra pixel in so the 1-pixel pen stays inside Width × Height.
            tempGraphicsPath.AddArc(0, 0, CornerRadius * 2, CornerRadius * 2, 180, 90);
            tempGraphicsPath.AddArc(Bounds.Width - CornerRadius * 2 - 1, 0, CornerRadius * 2, CornerRadius * 2, 270, 90);
            tempGraphicsPath.AddArc(Bounds.Width - CornerRadius * 2 - 1, Bounds.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0, 90);
            tempGraphicsPath.AddArc(0, Bounds.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90, 90);
            tempGraphicsPath.CloseFigure();
            System.Drawing.Pen pen = new System.Drawing.Pen(BorderColor);
            e.Graphics.DrawPath(pen, tempGraphicsPath);

            // Same shape inset by one pixel, so the fill does not cover the border.
            tempGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            tempGraphicsPath.AddArc(1, 1, CornerRadius * 2, CornerRadius * 2, 180, 90);
            tempGraphicsPath.AddArc(Bounds.Width - CornerRadius * 2 - 2, 1, CornerRadius * 2, CornerRadius * 2, 270, 90);
            tempGraphicsPath.AddArc(Bounds.Width - CornerRadius * 2 - 2, Bounds.Height - CornerRadius * 2 - 2, CornerRadius * 2, CornerRadius * 2, 0, 90);
            tempGraphicsPath.AddArc(1, Bounds.Height - CornerRadius * 2 - 2, CornerRadius * 2, CornerRadius * 2, 90, 90);
            tempGraphicsPath.CloseFigure();
            System.Drawing.Brush b = new System.Drawing.SolidBrush(PathColor);
            // A disabled control fills gray instead of PathColor.
            if (!this.Enabled)
                b = new System.Drawing.SolidBrush(ControlCommonCscont.SelectedColorGray);
            e.Graphics.FillPath(b, tempGraphicsPath);

            if (TextList != null && TextList.Count > 0)
            {
                int lastWidth = 0;
                for (int i = 0; i < TextList.Count; i++)
                {
                    SizeF titlesize = ControlCommonFunction.MeasureString(TextList[i], Font);
                    if (CurrentSelectedIndex >= 0 && i == CurrentSelectedIndex)
                    {
                        tempGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                        Bounds = new Rectangle(lastWidth, 0, (int)titlesize.Width+20, this.Height);

                        // The first segment rounds only its left corners and the last only its
                        // right ones, matching the outer outline; 1-pixel arcs give square corners
                        // elsewhere. A one-item list takes the first branch, so its right corners
                        // stay square.
                        if (i == 0)
                        {

                            tempGraphicsPath.AddArc(Bounds.X, Bounds.Y, CornerRadius * 2, CornerRadius * 2, 180, 90);
                            tempGraphicsPath.AddArc(Bounds.X + Bounds.Width - 1, Bounds.Y, 1,1,270, 90);
                            tempGraphicsPath.AddArc(Bounds.X + Bounds.Width - 1, Bounds.Y + Bounds.Height - 1, 1,1,0, 90);
                            tempGraphicsPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90, 90);
                            tempGraphicsPath.CloseFigure();
                        }
                        else if (i == TextList.Count - 1)
                        {
                            tempGraphicsPath.AddArc(Bounds.X, Bounds.Y, 1,1, 180, 90);
                            tempGraphicsPath.AddArc(Bounds.X + Bounds.Width- CornerRadius * 2, Bounds.Y, CornerRadius * 2, CornerRadius * 2, 270, 90);
                            tempGraphicsPath.AddArc(Bounds.X + Bounds.Width- CornerRadius * 2, Bounds.Y + Bounds.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0, 90);
                            tempGraphicsPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - 1, 1,1, 90, 90);
                            tempGraphicsPath.CloseFigure();
                        }
                        else
                        {
                            tempGraphicsPath.AddArc(Bounds.X, Bounds.Y, 1, 1, 180, 90);
                            tempGraphicsPath.AddArc(Bounds.X + Bounds.Width- 1, Bounds.Y, 1, 1, 270, 90);
                            tempGraphicsPath.AddArc(Bounds.X + Bounds.Width- 1, Bounds.Y + Bounds.Height - 1, 1, 1, 0, 90);
                            tempGraphicsPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - 1, 1, 1, 90, 90);
                            tempGraphicsPath.CloseFigure();
                        }
                        using (Brush brush = new SolidBrush(ControlCommonCscont.SelectedColorBlue))
                        {
                            e.Graphics.FillPath(brush, tempGraphicsPath);
                        }
                       
                    }
                    // Unselected text uses ForeColor; the selected text, drawn over the blue
                    // highlight, uses PathColor.
                    Brush textBursh = new SolidBrush(this.ForeColor);
                    if (i == CurrentSelectedIndex)
                    {
                        textBursh = new SolidBrush(PathColor);
                    }
                    string titletext = TextList[i];
                    Rectangle titlerectangle = new Rectangle(lastWidth, 0, (int)titlesize.Width + 20, this.Height);
                    // Separator at each segment's left edge except the first, drawn with the
                    // border pen.
                    if(i!=0)
                    e.Graphics.DrawLine(pen,new Point(titlerectangle.X,titlerectangle.Y), new Point(titlerectangle.X, titlerectangle.Height));
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Alignment = StringAlignment.Center;
                        e.Graphics.DrawString(titletext, Font, textBursh, titlerectangle, sf);
                    }
                    // Advances by the same truncated width used for the rectangle, so segments
                    // neither overlap nor leave gaps.
                    lastWidth += (int)titlesize.Width + 20;
                    textBursh.Dispose();
                }
            }
         

            pen.Dispose();
            b.Dispose();
            // Restores the default smoothing on the Graphics after drawing.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
        }

        /// <summary>
        /// Hit-tests the same layout as OnPaint: with segments 50 and 65 wide, a click at x = 60
        /// falls in 50..114 and selects index 1. Clicks past the last segment change nothing.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (TextList != null && TextList.Count > 0)
            {
                int lastWidth = 0;
                for (int i = 0; i < TextList.Count; i++)
                {
                    string titletext = TextList[i];
                    SizeF titlesize = ControlCommonFunction.MeasureString(TextList[i], Font);
                    Rectangle titlerectangle = new Rectangle(lastWidth, 0,(int)titlesize.Width + 20, this.Height);
                    if (titlerectangle.Contains(e.X, e.Y))
                    {
                        // Goes through the property, so SelectChangeEvent fires even if this
                        // segment was already selected.
                        CurrentSelectedIndex = i;
                        break;
                    }
                    lastWidth += (int)titlesize.Width + 20;
                }
            }
        }

        /// <summary>
        /// Changes the selection from code without raising SelectChangeEvent; it only repaints.
        /// </summary>
        public void SetIndexAndNotTriggleEvent(int selectedindex)
        {
            _CurrentSelectedIndex = selectedindex;
            this.Invalidate();
        }
    }
}
