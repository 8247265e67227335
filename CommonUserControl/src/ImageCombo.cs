/*
 * An owner-drawn ComboBox that paints its own rounded border, background, text and a dropdown
 * arrow image, and sizes its list from a per-item height. The constructor syncs the item heights,
 * then SetDropDownHeight computes the shared minimum and maximum list heights.
 * RefreshIMultiColumntems then forces the base control to re-measure items through OnMeasureItem.
 * WndProc redraws the border after two paint-related messages. On mouse clicks it switches between
 * a fixed-mode, minimum-height list for an empty combo and a variable-mode, maximum-height list
 * once items exist. DrawBorder paints with CreateGraphics outside the Paint event, which is why it
 * runs after the base has handled those messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace CommonUserControl
{
    public class ImageCombo : ComboBox
    {
        private Color m_BorderColorOut = Color.FromArgb(187, 187, 187);
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDOUBLECLICK = 0x203;

        private const int WM_ADDITEM = 323;
        private const int WM_DELETEITEM = 324;

        private System.Windows.Forms.PictureBox pictureBox1;
        private ImageList imgs = new ImageList();
        /// <summary>
        /// Shared by DrawBorder for the caption text; the constructor sets it to left-aligned,
        /// vertically centred and line-limited.
        /// </summary>
        private System.Drawing.StringFormat sf = new System.Drawing.StringFormat();

        // Member variables.
        private int m_maxDropDownHeight = 27;
        /// <summary>
        /// Both heights are overwritten by SetDropDownHeight in the constructor; WndProc compares
        /// DropDownHeight against them to decide whether a click must reconfigure the list first.
        /// </summary>
        private int m_minDropDownHeight = 27;

        private const int m_bottomPadding = 2;
        private SimpleThReadLock simpleThReadLock = new SimpleThReadLock();

        public ImageCombo()
        {
            // AllPaintingInWmPaint and double buffering route background and foreground painting
            // through one buffered pass, and ResizeRedraw repaints the whole control on every
            // resize.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                  ControlStyles.AllPaintingInWmPaint |
                  ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // Set after InitializeComponent; fixed owner-draw makes the base call OnDrawItem for
            // each list item and for the edit portion.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.ForeColor = Color.FromArgb(102, 102, 102);
            this.m_BorderColorOut = Color.FromArgb(187, 187, 187);
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.LineLimit;
            // The base height is synced before the list heights are computed and the items
            // refreshed, so the refreshed items start from this value.
            base.ItemHeight = _ItemHeight;
            this.SetDropDownHeight();
            this.RefreshIMultiColumntems();
        }

        public ImageList ImageList
        {
            get { return imgs; }
            set { imgs = value; }
        }

        public Color BorderColorOut
        {
            get { return m_BorderColorOut; }
            // Redraws the border at once through DrawBorder rather than waiting for an
            // invalidation.
            set { m_BorderColorOut = value; DrawBorder(); }
        }
        private int _MargeeLeft = 2;
        [System.ComponentModel.DefaultValue(2)]
        public int MargeeLeft
        {
            get { return _MargeeLeft; }
            set { _MargeeLeft = value; this.Invalidate(); }
        }

        private int roundCorner = 2;
        [System.ComponentModel.Category("RENVETO Buspro Library")]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Description("Corner Radius")]
        public int CornerRadius
        {
            get
            {
                return roundCorner;
            }
            set
            {
                roundCorner = value;
                this.Invalidate();
            }
        }
        protected override void OnDropDown(System.EventArgs e)
        {
            base.OnDropDown(e);

            if (!this.Focused)
            {
                this.Focus();
            }

            // Recomputed on every open, so the list width follows the current items and font.
            DropDownWidth = TotalDropDownWidth;
        }

        #region overwrite references
        /// <summary>
        /// paint path color
        /// </summary>
        private Color _PathColor = Color.White;
        /// <summary>
        /// Fills the item backgrounds in OnDrawItem and the inside of the rounded border in
        /// DrawBorder.
        /// </summary>
        public Color PathColor
        {
            get { return _PathColor; }
            set { _PathColor = value; this.Invalidate(); }
        }

        int _ItemHeight = 20;

        [System.ComponentModel.DefaultValue(20)]
        public int ItemHeight
        {
            get
            {
                return _ItemHeight;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("ItemHeight must be positive number.");
                }

                _ItemHeight = value;
                base.ItemHeight = _ItemHeight;
                this.SetDropDownHeight();
                this.RefreshIMultiColumntems();
            }
        }

        [Description("Disalble this property.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IntegralHeight
        {
            get
            {
                return base.IntegralHeight;
            }
        }

        int m_itemDropDownHeight = 30;
        [System.ComponentModel.Category("Custom")]
        [DefaultValue(30)]
        [Description("Item height of dropDown list item.")]
        public int ItemDropDownHeight
        {
            get
            {
                return m_itemDropDownHeight;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("ItemHeight must be positive number.");
                }

                m_itemDropDownHeight = value;
                this.SetDropDownHeight();
                this.RefreshIMultiColumntems();
            }
        }

        public int ItemIndex { get; set; }
        #endregion


        /// <summary>
        /// Appends the name of each installed font family that supports the regular style, without
        /// clearing existing items, then selects the first item when the list is non-empty.
        /// </summary>
        public void Populate()
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                if (family.IsStyleAvailable(FontStyle.Regular))
                    Items.Add(family.Name);
            }
            if (Items.Count > 0)
                this.SelectedIndex = 0;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(PathColor);
            System.Drawing.Brush selectedBrush = new System.Drawing.SolidBrush(ControlCommonCscont.SelectedColorBlue);
            System.Drawing.Brush ForeBrush = new System.Drawing.SolidBrush(this.ForeColor);

            // When disabled, the disabled colour replaces PathColor, unless the selection check
            // below replaces it again.
            if (!this.Enabled)
                brush = new System.Drawing.SolidBrush(ControlCommonCscont.DisableColor);
            // The hover highlight applies to selected list rows only; the ComboBoxEdit test keeps
            // it off the edit portion drawn in the closed box.
            if ((e.State & DrawItemState.Selected) != 0 && (e.State & DrawItemState.ComboBoxEdit) == 0)  // 屏蔽点击下拉框时候的判断
            {
                brush = new System.Drawing.SolidBrush(ControlCommonCscont.MouseEnterLightBlueColor);
            }
            e.Graphics.FillRectangle(brush, e.Bounds);
            brush.Dispose();


            // A negative index is the edit portion with nothing selected, so the control's Text is
            // drawn instead of an item.
            if (e.Index < 0)
            {
                if (Text != null)
                    e.Graphics.DrawString(Text, e.Font, ForeBrush, e.Bounds.Left + MargeeLeft + 1, e.Bounds.Top);
            }
            else
            {
                if (e.Index < Items.Count)
                {
                    SizeF strSize = e.Graphics.MeasureString(Items[e.Index].ToString(), e.Font);
                    int iTextX = e.Bounds.Left + MargeeLeft;
                    // Centres the text vertically: with a 30-pixel row and 19-pixel text the top
                    // is Bounds.Top + 5.5.
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, ForeBrush,
                        iTextX, e.Bounds.Top + (e.Bounds.Height - strSize.Height) / 2);
                }
            }
            selectedBrush.Dispose();
            ForeBrush.Dispose();
        }

        /// <summary>
        /// Sets drop down height.
        /// </summary>
        private void SetDropDownHeight()
        {
            // The maximum fits MaxDropDownItems rows plus 2 pixels, the minimum one row plus 2.
            // With the default 8 items and a height of 30, that gives 242 and 32.
            m_maxDropDownHeight = (MaxDropDownItems * m_itemDropDownHeight) + 2;
            m_minDropDownHeight = m_itemDropDownHeight + 2;
            DropDownHeight = m_maxDropDownHeight;
        }

        /// <summary>
        /// Fresh items.
        /// </summary>
        private void RefreshIMultiColumntems()
        {
            // Refreshing while in variable mode makes the base call OnMeasureItem again, so every
            // item picks up m_itemDropDownHeight; fixed mode is restored afterwards. If the combo
            // is already in variable mode, it only refreshes.
            if (DrawMode != DrawMode.OwnerDrawVariable)
            {
                DrawMode = DrawMode.OwnerDrawVariable;
                base.RefreshItems();
                DrawMode = DrawMode.OwnerDrawFixed;
            }
            else
            {
                base.RefreshItems();
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // In the designer the height measured by the base is left unchanged.
            if (this.DesignMode)
            {
                return;
            }
            e.ItemHeight = m_itemDropDownHeight;
        }

        /// <summary>
        /// Returns at least the control width. Each item needs its text width plus 10 + MargeeLeft
        /// + 1 + 30 pixels. A vertical scrollbar width is added when there are more items than
        /// MaxDropDownItems or in right-to-left layout. Example: Width 100, MargeeLeft 2 and a
        /// widest text of 120.4 give 13 + 120 + 30 = 163.
        /// </summary>
        private int TotalDropDownWidth
        {
            get
            {
                if (Items.Count == 0)
                {
                    return this.Width;
                }

                int longest = this.Width;
                Graphics g = CreateGraphics();
                for (int i = 0; i < Items.Count; i++)
                {
                    SizeF size = g.MeasureString(Items[i].ToString(), Font);

                    int width = 10 + MargeeLeft + 1;  //用来设置左侧单元的长度

                    if (longest < (width + size.Width + 30))
                        longest = width + (int)size.Width + 30;
                }
                g.Dispose();

                if (Items.Count > this.MaxDropDownItems ||
                    this.RightToLeft == RightToLeft.Yes)
                {
                    longest += SystemInformation.VerticalScrollBarWidth;
                }

                if (longest < this.Width)
                {
                    return this.Width;
                }
                else
                    return longest;
            }
        }
        /// <summary>
        /// wndProc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // The base paints first and DrawBorder draws over its result, so the custom border
                // stays on top.
                if (m.Msg == 0xF || m.Msg == 0x133)
                {
                    base.WndProc(ref m);
                    DrawBorder();
                }
                else if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDOUBLECLICK)
                {
                    // For an empty list, whichever setting is out of place (draw mode, height,
                    // integral height) is corrected and the list opened, and the click still
                    // reaches the base.
                    if (Items.Count == 0)
                    {
                        if (DrawMode != DrawMode.OwnerDrawFixed)
                        {
                            DrawMode = DrawMode.OwnerDrawFixed;
                            DropDownHeight = m_minDropDownHeight;
                            base.IntegralHeight = true;
                            DroppedDown = true;
                        }
                        else if (DropDownHeight != m_minDropDownHeight)
                        {
                            DropDownHeight = m_minDropDownHeight;
                            base.IntegralHeight = true;
                            DroppedDown = true;
                        }
                        else if (!base.IntegralHeight)
                        {
                            base.IntegralHeight = true;
                            DroppedDown = true;
                        }
                        base.WndProc(ref m);
                    }
                    else
                    {
                        // With items present, the combo switches to variable mode, maximum height
                        // and non-integral height one step per click, opening the list itself. The
                        // click reaches the base only once all three are already in place.
                        if (DrawMode != DrawMode.OwnerDrawVariable)
                        {
                            DrawMode = DrawMode.OwnerDrawVariable;
                            base.IntegralHeight = false;
                            DroppedDown = true;
                        }
                        else if (DropDownHeight != m_maxDropDownHeight)
                        {
                            DropDownHeight = m_maxDropDownHeight;
                            base.IntegralHeight = false;
                            DroppedDown = true;
                        }
                        else if (base.IntegralHeight)
                        {
                            base.IntegralHeight = false;
                            DroppedDown = true;
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }
                    }
                }
                else if (m.Msg == WM_ADDITEM && Items.Count == 1)
                {
                    if (DropDownHeight != m_maxDropDownHeight)
                    {
                        DropDownHeight = m_maxDropDownHeight;
                    }

                    base.WndProc(ref m);
                }
                else if (m.Msg == WM_DELETEITEM && Items.Count == 1)
                {
                    if (DropDownHeight == m_maxDropDownHeight)
                    {
                        // Shrinks to one item height, 2 pixels less than m_minDropDownHeight.
                        DropDownHeight = m_itemDropDownHeight;
                    }
                    base.WndProc(ref m);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Paints the base background over the whole control first. It then draws the outer rounded
        /// outline in BorderColorOut, fills a path inset by one pixel, and draws the caption, plus
        /// the arrow image when enabled.
        /// </summary>
        private void DrawBorder()
        {
            try
            {
                System.Drawing.Graphics g = CreateGraphics();
                base.OnPaintBackground(new PaintEventArgs(g, new Rectangle(0, 0, Width, Height)));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                GraphicsPath gPath = new GraphicsPath();
                Rectangle rcForm = new Rectangle(0, 0, this.Width, Height);
                // The corners are added clockwise from top-left (180°, 270°, 0°, 90°). The -1
                // keeps the right and bottom arcs inside the control: with Width 120 and
                // CornerRadius 2, the right arcs start at x 115 and end at 119.
                gPath.AddArc(0, 0, CornerRadius * 2, CornerRadius * 2, 180, 90);
                gPath.AddArc(rcForm.Width - CornerRadius * 2 - 1,
                   0,
                   CornerRadius * 2,
                   CornerRadius * 2,
                   270,
                   90
                  );
                gPath.AddArc(rcForm.Width - CornerRadius * 2 - 1,
                            rcForm.Height - CornerRadius * 2 - 1,
                            CornerRadius * 2,
                            CornerRadius * 2,
                            0,
                            90
                           );
                gPath.AddArc(0,
                            rcForm.Height - CornerRadius * 2 - 1,
                            CornerRadius * 2,
                            CornerRadius * 2,
                            90,
                            90
                           );
                gPath.CloseFigure();
                System.Drawing.Brush backBrush = new System.Drawing.SolidBrush(PathColor); //设置背景色
                System.Drawing.Brush ForeBrush = new System.Drawing.SolidBrush(this.ForeColor); //文字颜色

                if (!this.Enabled)
                {
                    backBrush = new System.Drawing.SolidBrush(ControlCommonCscont.DisableColor);
                }
                using (Pen pen = new Pen(BorderColorOut))
                {
                    g.DrawPath(pen, gPath);
                }

                gPath = new GraphicsPath();
                // The fill path is shifted one pixel inward, with -2 on the right and bottom, so
                // the fill sits inside the outline drawn above.
                gPath.AddArc(1, 1, CornerRadius * 2, CornerRadius * 2, 180, 90);
                gPath.AddArc(rcForm.Width - CornerRadius * 2 - 2,
                   1,
                   CornerRadius * 2,
                   CornerRadius * 2,
                   270,
                   90
                  );
                gPath.AddArc(rcForm.Width - CornerRadius * 2 - 2,
                            rcForm.Height - CornerRadius * 2 - 2,
                            CornerRadius * 2,
                            CornerRadius * 2,
                            0,
                            90
                           );
                gPath.AddArc(1,
                            rcForm.Height - CornerRadius * 2 - 2,
                            CornerRadius * 2,
                            CornerRadius * 2,
                            90,
                            90
                           );
                gPath.CloseFigure();
                g.FillPath(backBrush, gPath);

                if (!this.Enabled)
                {
                    // A disabled combo shows only its text, starting at the corner radius, with no
                    // arrow image.
                    Rectangle rectangle = new Rectangle(roundCorner, 1, this.Width - 2, this.Height - 2);
                    g.DrawString(this.Text, this.Font, ForeBrush, rectangle, sf);
                }
                else
                {
                    sf.Alignment = StringAlignment.Near;
                    // Enabled text starts at MargeeLeft and stops 20 pixels short of the right
                    // edge. That gap holds the 12x12 arrow at Width - 20, vertically centred: a
                    // height of 30 puts it at y 9.
                    Rectangle rectangle = new Rectangle(this.MargeeLeft, 1, this.Width - this.MargeeLeft - 20, this.Height - 2);
                    sf.LineAlignment = StringAlignment.Center;
                    g.DrawString(this.Text, this.Font, ForeBrush, rectangle, sf);
                    g.DrawImage(pictureBox1.Image, this.Width - 20, (this.Height - 12) / 2, 12, 12);
                }

                backBrush.Dispose();
                ForeBrush.Dispose();
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// pictureBox1 is never added to Controls; its resource image is read only as the arrow
        /// drawn by DrawBorder.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageCombo));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
