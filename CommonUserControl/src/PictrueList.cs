/*
 * Lays the images in Items out in a grid on a child panel docked to the top of this control, and
 * sets that panel's height from the item count and the largest image size. The layout is
 * recomputed when Items changes or the control is resized. The mouse handlers and the paint
 * handler each rebuild the same image rectangles, one to hit-test and one to draw. A click on an
 * image selects it and raises SelectIndexChangeEvent, and hovering an image gives it a gray
 * highlight.
 */
using System;
using System.Linq;

namespace CommonUserControl
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections.ObjectModel;

    public class PictrueList : ManualScrollPanel
    {
        /// <summary>
        /// Docked to the top, so its height, set by CheckSize, is the whole extent of the grid.
        /// </summary>
        private UserPaintPanel ChildPanel = new UserPaintPanel();
        public ObservableCollection<Image> Items = new ObservableCollection<Image>();
        /// <summary>
        /// -1 means no item; it matches no index in the paint loop, so nothing is highlighted.
        /// </summary>
        private int _CurrentSelectIndex = -1;
        private int _CurrentMouseHoverIndex = -1;

        public PictrueList()
            : base()
        {
            VisibleAutoScrollHorizontal = false;

            ChildPanel.Dock = DockStyle.Top;
            ChildPanel.MouseMove += new MouseEventHandler(ChildPanel_MouseMove);
            ChildPanel.MouseDown += new MouseEventHandler(ChildPanel_MouseDown);
            ChildPanel.Paint += new PaintEventHandler(ChildPanel_Paint);
            this.Controls.Add(ChildPanel);

            // Runs before any items exist: an empty list gives one row count of zero and a height
            // of 10.
            CheckSize();
            Items.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Items_CollectionChanged);
        }

        void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // BeginInvoke defers the relayout to the UI thread. It needs the window handle to
            // exist, so before the handle is created the relayout runs directly.
            if (!this.IsHandleCreated)
            {
                CheckSize();
                ChildPanel.Invalidate();
                return;
            }
            this.BeginInvoke(new Action(() =>
                {
                    CheckSize();
                    ChildPanel.Invalidate();
                }));
        }

        void ChildPanel_MouseDown(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Image p = Items[i];
                // The cell origin comes from the column and row plus a 10 pixel inset. With 3 per
                // row, MaxItemWidth 80 and MaxItemHeight 60, item 4 starts at (90, 70). The
                // rectangle is the image's own size, so clicks in the cell padding miss.
                Rectangle r = new Rectangle(((i % HorizontalCount) * MaxItemWidth) + 10,
                    (i / HorizontalCount) * MaxItemHeight + 10, p.Width, p.Height);
                if (r.Contains(e.X, e.Y))
                {
                    // Clicking the already selected image raises the event again, and clicking
                    // empty space leaves the selection unchanged.
                    CurrentSelectIndex = i;
                    if(SelectIndexChangeEvent != null)
                        SelectIndexChangeEvent.Invoke(this, new EventArgs());
                    return;
                }
            }
        }

        void ChildPanel_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Image p = Items[i];
                Rectangle r = new Rectangle(((i % HorizontalCount) * MaxItemWidth) + 10,
                    (i / HorizontalCount) * MaxItemHeight + 10, p.Width, p.Height);
                if (r.Contains(e.X, e.Y))
                {
                    // The hover index changes only while the pointer is over an image.
                    CurrentMouseHoverIndex = i;
                    return;
                }
            }
        }

        public int HorizontalCount
        {
            get
            {
                // A width of 200 with a widest image of 50 gives cells of 90 and 2 columns. The
                // minimum of 1 keeps the modulo and division in callers from dividing by zero.
                int result = this.Width / MaxItemWidth;
                return Math.Max(result, 1);
            }
        }

        int MaxItemWidth
        {
            get
            {
                int result = 40;
                // Scans every image on each call, and the layout loops call this once per item.
                if (Items.Count > 0)
                    result = Items.Select(p => p.Width).Max() + 40;
                return result;
            }
        }

        int MaxItemHeight
        {
            get
            {
                int result = 40;
                if (Items.Count > 0)
                    result = Items.Select(p => p.Height).Max() + 40;
                return result;
            }
        }

        private void CheckSize()
        {
            int padY = 10;
            // This is the row count, rounded up: 7 items at 3 per row give 2, plus 1 for the
            // remainder, so 3.
            int ColumnCount = Items.Count / HorizontalCount; //行数
            if (Items.Count % HorizontalCount != 0)
                ColumnCount++;

            ChildPanel.Height = padY + ColumnCount * MaxItemHeight;
        }

        private void ChildPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < Items.Count; i++)
            {
                Image p = Items[i];
                Rectangle r = new Rectangle(((i % HorizontalCount) * MaxItemWidth) + 10,
                    (i / HorizontalCount) * MaxItemHeight + 10, p.Width, p.Height);

                // The fill has the image's size and is drawn before it, so it shows only where the
                // image is transparent or not opaque.
                if (i == CurrentSelectIndex)
                {
                    using (Brush brush = new SolidBrush(ControlCommonCscont.SelectedColorBlue))
                    {
                        e.Graphics.FillRectangle(brush, r);
                    }
                }
                // A selected item keeps the blue fill even while hovered.
                if (i == CurrentMouseHoverIndex && i != CurrentSelectIndex)
                {
                    using (Brush brush = new SolidBrush(ControlCommonCscont.SelectedColorGray))
                    {
                        e.Graphics.FillRectangle(brush, r);
                    }
                }

                e.Graphics.DrawImage(p, r);
            }

            e.Graphics.SmoothingMode = SmoothingMode.None;
        }

        private int CurrentMouseHoverIndex
        {
            get { return _CurrentMouseHoverIndex; }
            set
            {
                _CurrentMouseHoverIndex = value;
                ChildPanel.Invalidate();
            }
        }

        public int CurrentSelectIndex
        {
            get { return _CurrentSelectIndex; }
            set
            {
                // Sets the value without a range check and without raising SelectIndexChangeEvent.
                _CurrentSelectIndex = value;
                ChildPanel.Invalidate();
            }
        }

        public event EventHandler SelectIndexChangeEvent;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The column count depends on Width, so a resize can change the row count and the
            // panel height.
            CheckSize();
        }
    }
}
