/*
 * Draws a menu strip item entirely by its own code instead of the stock ToolStripMenuItem look,
 * and tracks which top-level item is selected. OnMouseDown, OnDropDownShow and the
 * DropDownOpening/DropDownClosed handlers set the private isSelected flag on this item and its
 * CustomMenuStripMenuItem siblings in Owner.Items. The hover handlers set isMouseEnter. Both
 * setters call Invalidate, so every state change ends in OnPaint. OnPaint draws, in order: a
 * rounded background chosen from those flags, the text, an optional hint image, the shortcut text
 * on drop-downs, and then the item image on top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Linq;

namespace CommonUserControl
{
    /// <summary>
    /// 主菜单栏呈现
    /// </summary>
    [ToolboxItem(false)]
    public class CustomMenuStripMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Per-item lock whose Enter and Leave bracket the whole body of OnPaint.
        /// </summary>
        SimpleThReadLock SimpleThReadLockTmp = new SimpleThReadLock();
        /// <summary>
        /// 当前菜单项是否已被单击。
        /// </summary>
        bool _isSelected = false;
        /// <summary>
        /// Selection flag shared with sibling items: the mouse-down and drop-down-opening handlers
        /// clear it on other items, and its setter invalidates so the highlight is repainted at
        /// once.
        /// </summary>
        [Browsable(false)]
        bool isSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                Invalidate();
            }
        }

        /// <summary>
        ///         是否显示鼠标停留在项上的背景
        /// </summary>
        [DefaultValue(true)]
        bool _isShowMouseEnter = true;
        /// <summary>
        /// Unlike the other display flags, this setter does not invalidate, so a change shows only
        /// at the next repaint.
        /// </summary>
        [Browsable(true)]
        public bool isShowMouseEnter
        {
            get
            {
                return _isShowMouseEnter;
            }
            set
            {
                _isShowMouseEnter = value;
            }
        }

        /// <summary>
        /// 是否一直显示选中状态
        /// </summary>
        [Browsable(true)]
        public bool isShowSelectMode { get; set; }

        /// <summary>
        /// Hover flag set by OnMouseEnter and cleared by OnMouseLeave; OnPaint reads it only when
        /// isShowMouseEnter is true.
        /// </summary>
        bool _isMouseEnter = false;
        [Browsable(false)]
        bool isMouseEnter
        {
            get
            {
                return _isMouseEnter;
            }
            set
            {
                _isMouseEnter = value;
                Invalidate();
            }
        }

        /// <summary>
        /// When true, OnPaint insets the background vertically by an amount scaled from the
        /// parent's Tag, provided that Tag has at least five colon-separated fields.
        /// </summary>
        bool _MargeeRegion = false;
        /// <summary>
        /// 是否修改菜单项背景区域比菜单小
        /// </summary>
        [Browsable(true)]
        public bool MargeeRegion
        {
            get { return _MargeeRegion; }
            set
            {
                _MargeeRegion = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 如果指定为True,则菜单项在最右侧显示一个指示有子节点的图片
        /// </summary>
        bool _IsShowItemHint = false;
        [Browsable(true)]
        public bool IsShowItemHint
        {
            get
            {
                return _IsShowItemHint;
            }
            set
            {
                _IsShowItemHint = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Radius of each corner arc in the background path; each arc spans a square of side 2 ×
        /// CornerRadius, so the default 1 gives 2-pixel corner arcs.
        /// </summary>
        int roundCorner = 1;
        /// <summary>
        /// 获取或设置一个int值表示菜单项选中时背景的圆角大小
        /// </summary>
        [Category("RENVETO Velveren Library")]
        [DefaultValue(1)]
        [Description("Corner Radius")]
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
        /// X position for left-aligned text; when an image is shown the text starts at
        /// LeftTextAlign + image width + 4 (12 + 16 + 4 = 32 for a 16-pixel image).
        /// </summary>
        int _LeftTextAlign = 12;
        /// <summary>
        /// 如果菜单项没有子节点，已文本为左侧第一项，则其左侧的定位距离
        /// </summary>
        public int LeftTextAlign
        {
            get { return _LeftTextAlign; }
            set
            {
                _LeftTextAlign = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 为模板标记是否是添加安装方案的顶级菜单项
        /// </summary>
        [Browsable(false)]
        public bool isAddFunctionToTemplate { get; set; }
        [Browsable(false)]
        public bool isProjectNode { get; set; }
        [Browsable(false)]
        public bool isUnAssignedNode { get; set; }
        [Browsable(false)]
        public bool isEditTemplate { get; set; }
        [Browsable(false)]
        public bool isRemoveTemplate { get; set; }
        [Browsable(false)]
        public Guid CompanyProjectGuid { get; set; }

        string _ProjectName = "";
        [Browsable(false)]
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }
        }

        [Browsable(false)]
        public bool isClearMenuItem { get; set; }

        /// <summary>
        /// 快捷键右侧边距
        /// </summary>
        private int ShortCutKeyRightMargee = 20;

        /// <summary>
        /// 是否隐藏快捷键
        /// </summary>
        public bool isUnVisibleShortCut { get; set; }

        /// <summary>
        /// Reused on every paint; GetStringFormat rewrites it from TextAlign before the text and
        /// the shortcut are drawn.
        /// </summary>
        StringFormat sf = new StringFormat();
        #region 构造函数
        /// <summary>
        /// Only this constructor hooks the drop-down size and visibility events and DropDownClosed;
        /// the text constructor hooks only DropDownOpening, and the other constructors hook none of
        /// them.
        /// </summary>
        public CustomMenuStripMenuItem()
        {
            DropDownOpening += new EventHandler(CustomMenuStripMenuItem_DropDownOpening);

            DropDown.SizeChanged += new EventHandler(DropDown_SizeChanged);
            DropDown.VisibleChanged += new EventHandler(DropDown_SizeChanged);
            DropDownClosed += new EventHandler(CustomMenuStripMenuItem_DropDownClosed);
        }

        /// <summary>
        /// Runs on both resize and visibility change of the drop-down, so children whose AutoSize
        /// is false are stretched to the drop-down's current width each time it opens or resizes.
        /// </summary>
        private void DropDown_SizeChanged(object sender, EventArgs e)
        {
            if (HasDropDownItems)
            {
                foreach (ToolStripItem toolStripItemTmp in DropDownItems)
                {
                    if (!toolStripItemTmp.AutoSize)
                    {
                        toolStripItemTmp.Width = DropDown.Width;
                    }
                }
            }
        }
        /// <summary>
        /// Calls base.OnDropDownShow rather than the override, so the override does not set
        /// isSelected back to true and the flag cleared on the previous line stays false.
        /// </summary>
        void CustomMenuStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            isSelected = false;
            /////防止Invalide方式，未按保存，按二级触发显示
            base.OnDropDownShow(e);
        }

        /// <summary>
        /// When this item's drop-down starts opening, clears isSelected on every other
        /// CustomMenuStripMenuItem in the same owner, so only one sibling keeps the downlight
        /// background.
        /// </summary>
        void CustomMenuStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

            if (sender is CustomMenuStripMenuItem)
            {
                foreach (object o in (sender as CustomMenuStripMenuItem).Owner.Items)
                {
                    if (o is CustomMenuStripMenuItem && !o.Equals(sender))
                    {
                        (o as CustomMenuStripMenuItem).isSelected = false;
                    }
                }
            }
        }


        public CustomMenuStripMenuItem(Image image)
            : base(image)
        {

        }
        public CustomMenuStripMenuItem(string text)
            : base(text)
        {
            DropDownOpening += new EventHandler(CustomMenuStripMenuItem_DropDownOpening);
        }
        public CustomMenuStripMenuItem(string text, Image image)
            : base(text, image)
        {
        }
        public CustomMenuStripMenuItem(string text, Image image, EventHandler onClick)
            : base(text, image, onClick)
        {
        }
        public CustomMenuStripMenuItem(string text, Image image, params ToolStripItem[] dropDownItems)
            : base(text, image, dropDownItems)
        {
        }
        public CustomMenuStripMenuItem(string text, Image image, EventHandler onClick, Keys shortcutKeys)
            : base(text, image, onClick, shortcutKeys)
        {

        }
        public CustomMenuStripMenuItem(string text, Image image, EventHandler onClick, string name)
            : base(text, image, onClick, name)
        {

        }
        #endregion

        #region 绘制
        /// <summary>
        /// The brushes created here are disposed at the end of the method; the shortcut brush is
        /// scoped by its own using block.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SimpleThReadLockTmp.Enter();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Brush selectedBackBrush = new SolidBrush(ControlCommonCscont.MouseEnterLightBlueColor);
            Brush notSelectedBackBrush = new SolidBrush(BackColor);
            Brush downlightBrush = new SolidBrush(Color.FromArgb(235, 246, 255));
            Brush textBrush = new SolidBrush(ForeColor);

            // Text rectangle in item coordinates; with an image it is shifted right by image width
            // + 2 so centred text clears the icon.
            RectangleF rectangle = new RectangleF(Padding.Left, 0, Width, Height);
            if (Image != null) rectangle.Offset(Image.Width + 2, 0);

            // The Tag field is split on ':' and index 4 is parsed as a reference font size; rate
            // is the current font size divided by it.
            if (MargeeRegion && Parent.Tag != null && Parent.Tag.ToString().Split(':').Length > 4)
            {
                float mySaveRate = 14f;
                float.TryParse(Parent.Tag.ToString().Split(':')[4], out mySaveRate);
                float rate = Font.Size / mySaveRate;
                // Moves the top down by 2.5 × rate and shrinks the height by 5 × rate. With font
                // size 9 and a stored 9, rate is 1, so a 24-pixel item gets a band from y 2.5 with
                // height 19.
                rectangle = new RectangleF(rectangle.X, rectangle.Y + 5 * rate / 2, rectangle.Width, rectangle.Height - (5 * rate));
            }

            // Corner arcs start at x 0, not at rectangle.X, so the background spans the full item
            // width even when the text rectangle is shifted for an image.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, rectangle.Y, CornerRadius * 2, CornerRadius * 2, 180, 90);
            path.AddArc(rectangle.Width - CornerRadius * 2 - 1, rectangle.Y, CornerRadius * 2, CornerRadius * 2, 270, 90);
            path.AddArc(rectangle.Width - CornerRadius * 2 - 1, rectangle.Y + rectangle.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0, 90);
            path.AddArc(0, rectangle.Y + rectangle.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90, 90);
            path.CloseFigure();
            // Priority order: a selected item with children, when on a drop-down or with
            // isShowSelectMode, gets the light fill and blue text; otherwise hover gives the hover
            // colour, and anything else is filled with BackColor.
            if ((IsOnDropDown || isShowSelectMode) && HasDropDownItems && isSelected)//如果选中的是下拉菜单，则整个横杆的背景都显示为downlight
            {
                e.Graphics.FillPath(downlightBrush, path);
                textBrush = new SolidBrush(ControlCommonCscont.SelectedColorBlue);
            }
            else
            {
                if (isMouseEnter && isShowMouseEnter)
                {
                    e.Graphics.FillPath(selectedBackBrush, path);
                }
                else
                {
                    e.Graphics.FillPath(notSelectedBackBrush, path);
                }
            }


            #region 显示文字
            // Only centre and left alignments draw text; a right-aligned item draws none here.
            if (Text.Trim() != "")
            {
                SizeF fSize = ControlCommonFunction.MeasureString(Text, this.Font);
                ControlCommonFunction.GetStringFormat(TextAlign, ref sf, true);
                if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter)
                {
                    e.Graphics.DrawString(Text, Font, textBrush, rectangle, sf);
                }
                else if (TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.BottomLeft)
                {
                    // Overwrites rectangle.X, so the later hint and shortcut positions keep using
                    // rectangle.Width, which is measured from the item's left edge.
                    int left = LeftTextAlign;
                    if (Image != null) left = LeftTextAlign + Image.Width + 4;
                    rectangle.X = left;
                    e.Graphics.DrawString(Text, Font, textBrush, rectangle, sf);
                }
            }
            #endregion

            #region 绘制指向旁子节点的图片
            // The hint image is placed 5 pixels from the right edge and centred in the possibly
            // inset rectangle height.
            if (IsShowItemHint)
            {
                e.Graphics.DrawImage(CommonUserControl.Properties.Resources.picItem, rectangle.Width - CommonUserControl.Properties.Resources.picItem.Width - 5, (rectangle.Height - CommonUserControl.Properties.Resources.picItem.Height) / 2);
            } 
            #endregion

            #region 绘制快捷键
            // Shortcuts are drawn only on drop-down items, and only when ShowShortcutKeys is set
            // and isUnVisibleShortCut is not.
            if (IsOnDropDown && ShortcutKeys != Keys.None && ShowShortcutKeys && !isUnVisibleShortCut)
            {
                // Keys flag formatting lists the key before its modifiers, e.g. Control|S becomes
                // "S, Control".
                string tmpShortKey = Convert.ToString(ShortcutKeys);
                if (tmpShortKey.Contains(','))
                {
                    string[] splitItem = tmpShortKey.Split(',');

                    tmpShortKey = "";
                    // Walks the parts in reverse, renaming Control and Delete, so "S, Control"
                    // becomes "Ctrl+S".
                    for (int i = splitItem.Length - 1; i >= 0; i--)
                    {
                        if (splitItem[i].Trim() == "Control") splitItem[i] = "Ctrl";
                        else if (splitItem[i].Trim() == "Delete") splitItem[i] = "Del";

                        if (i == 0) tmpShortKey += splitItem[i].Trim();
                        else tmpShortKey += splitItem[i].Trim() + "+";
                    }
                }
                SizeF fSize = ControlCommonFunction.MeasureString(tmpShortKey, Font);

                // Right-aligns the shortcut. For a 100-pixel item and a 30-pixel string, left =
                // 100 − 30 − 20 − 1 = 49.
                float left = rectangle.Width - fSize.Width - ShortCutKeyRightMargee - 1;//左侧定位位置
                rectangle.X = left;
                using (Brush shortCutBrush = new SolidBrush(Color.FromArgb(153, 153, 153)))
                {
                    e.Graphics.DrawString(tmpShortKey, Font, shortCutBrush, rectangle, sf);
                }
            }
            #endregion

            #region 绘制图片
            // Drawn last so the icon sits above the background; it is centred vertically on the
            // full item height, not the inset rectangle.
            if (Image != null)
                e.Graphics.DrawImage(Image, Padding.Left, (Height - Image.Height) / 2);
            #endregion

            e.Graphics.SmoothingMode = SmoothingMode.None;

            selectedBackBrush.Dispose();
            notSelectedBackBrush.Dispose();
            downlightBrush.Dispose();
            textBrush.Dispose();

            // Leave must pair with the Enter at the top of this method.
            SimpleThReadLockTmp.Leave(); 
        }
        #endregion

        /// <summary>
        /// 用户鼠标点击事件，选择了当前菜单项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Clears the selection on every CustomMenuStripMenuItem in the owner, this one
            // included, before marking this one, so a click leaves exactly this item selected.
            if (Owner != null)
            {
                foreach (object o in Owner.Items)
                {
                    if (o is CustomMenuStripMenuItem)
                    {
                        (o as CustomMenuStripMenuItem).isSelected = false;
                    }
                }
            }
            isSelected = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseEnter = true;
            base.OnMouseEnter(e);

            this.Invalidate();
        }

        /// <summary>
        /// Marks the item selected whenever its drop-down is shown, including when it is opened
        /// from the keyboard rather than by a click.
        /// </summary>
        protected override void OnDropDownShow(EventArgs e)
        {
            isSelected = true;
            base.OnDropDownShow(e);
        }

        /// <summary>
        /// Clearing the flag invalidates, so the hover background is removed on the next paint.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseEnter = false;
            base.OnMouseLeave(e);

            this.Invalidate();
        }
    }


}
