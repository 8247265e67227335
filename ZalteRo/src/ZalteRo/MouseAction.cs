/*
 * Resizes or moves a WinForms window from screen-space cursor coordinates. Each subclass stores an
 * anchor coordinate when constructed, and its Action applies the current cursor position to the
 * form's bounds. Right and bottom edges derive the new size from a fixed anchor. Left and top
 * edges move the origin and reset the anchor on every call, so each call applies only the movement
 * since the last one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 鼠标操作
    /// </summary>
    public abstract class MouseAction
    {
        /// <summary>
        /// 鼠标操作
        /// </summary>
        public abstract void Action(int ScreenX, int ScreenY, Form form);
    }

    #region sizing
    public class MouseSizeRight : MouseAction
    {
        int lx;
        public MouseSizeRight(int LocationX)
        {
            lx = LocationX;
        }

        /// <summary>
        /// 水平右侧自由拖拽
        /// </summary>
        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            // Width is the cursor's distance from the stored anchor: lx=100 and ScreenX=500 gives
            // a width of 400.
            form.Width = ScreenX - lx;
            form.Invalidate();
        }
    }

    public class MouseSizeLeft : MouseAction
    {
        int lx;
        public MouseSizeLeft(int LocationX)
        {
            lx = LocationX;
        }

        /// <summary>
        /// 水平左侧自由拖拽
        /// </summary>
        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            form.Left = ScreenX;
            // The width changes by the movement since the previous call: lx=200 and ScreenX=180
            // widens the form by 20, keeping the right edge in place.
            form.Width = form.Width - (ScreenX - lx);
            // Resetting the anchor makes the next call measure from here; without it, the total
            // movement would be subtracted again on every call.
            lx = ScreenX;
            form.Invalidate();
        }
    }

    public class MouseSizeBottom : MouseAction
    {
        int ly;
        public MouseSizeBottom(int LocationY)
        {
            ly = LocationY;
        }

        /// <summary>
        /// 垂直底边拖拽
        /// </summary>
        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            form.Height = ScreenY - ly;
            form.Invalidate();
        }
    }

    public class MouseSizeBottomLeft : MouseAction
    {
        int lx;
        int ly;
        public MouseSizeBottomLeft(int LocationX, int LocationY)
        {
            lx = LocationX;
            ly = LocationY;
        }

        /// <summary>
        /// 左下角拖拽
        /// </summary>
        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            form.Left = ScreenX;
            form.Width = form.Width - (ScreenX - lx);
            lx = ScreenX;
            // The height follows the cursor from a fixed anchor, like the bottom edge, while the
            // left side uses incremental movement.
            form.Height = ScreenY - ly;
            form.Invalidate();
        }
    }

    public class MouseSizeBottomRight : MouseAction
    {
        int lx;
        int ly;
        public MouseSizeBottomRight(int LocationX, int LocationY)
        {
            lx = LocationX;
            ly = LocationY;
        }

        /// <summary>
        /// 右下角拖拽
        /// </summary>
        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            form.Width = ScreenX - lx;
            form.Height = ScreenY - ly;
            form.Invalidate();
        }
    }

    public class MouseSizeTop : MouseAction
    {
        int ly;
        public MouseSizeTop(int LocationY)
        {
            ly = LocationY;
        }

        /// <summary>
        /// 垂直顶边拖拽
        /// </summary>
        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            form.Top = ScreenY;
            // A top edge moved down by 15 shortens the height by 15, keeping the bottom edge
            // fixed.
            form.Height = form.Height - (ScreenY - ly);
            ly = ScreenY;
            form.Invalidate();
        }
    }
    #endregion

    public class MouseDrag : MouseAction
    {
        int x;
        int y;

        public MouseDrag(int hitX, int hitY)
        {
            x = hitX;
            y = hitY;
        }

        public override void Action(int ScreenX, int ScreenY, Form form)
        {
            // Keeps the grab offset: a grab point of (10,5) with the cursor at (300,200) places
            // the form at (290,195).
            form.Location = new Point(ScreenX - x, ScreenY - y);
        }
    }
}
