using System.Drawing;
using System.Drawing.Drawing2D;

namespace ShadowForm
{
    /// <summary>
    /// 圆角矩形绘制
    /// </summary>
    public static class RoundedRectangle
    {
        /// <summary>
        /// Fills rect with brush, its four corners rounded with the given radius (0 or less: square).
        /// </summary>
        public static void DrawFilledRoundedRectangle(Graphics graphics, Brush brush, Rectangle rect, int radius)
        {
            if (radius <= 0)
            {
                graphics.FillRectangle(brush, rect);
                return;
            }
            int d = radius * 2;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(rect.X, rect.Y, d, d, 180f, 90f);
                path.AddArc(rect.Right - d, rect.Y, d, d, 270f, 90f);
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0f, 90f);
                path.AddArc(rect.X, rect.Bottom - d, d, d, 90f, 90f);
                path.CloseFigure();
                graphics.FillPath(brush, path);
            }
        }
    }
}
