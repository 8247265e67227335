/*
 * A Panel that paints itself double-buffered, repaints fully on resize and allows a transparent
 * back color.
 */
using System.Windows.Forms;

namespace CommonUserControl
{
    public class UserPaintPanel : Panel
    {
        public UserPaintPanel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |    // Redraw on resize.
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer
                        , true);
        }
    }
}
