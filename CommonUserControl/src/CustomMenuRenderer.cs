/*
 * Draws a one-pixel light grey border around a ToolStrip instead of the default border. Provides a
 * separator item that fills its bounds with BackColor and draws one horizontal line in ForeColor
 * across its vertical middle.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CommonUserControl
{
    /// <summary>
    /// 自定义右键菜单样式
    /// </summary>
    public class CustomMenuRenderer : ToolStripRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Width and Height are reduced by one because DrawRectangle with a one-pixel pen also
            // covers the right and bottom edge pixels.
            Rectangle rect =
            new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);//画边框的大小
            using (Pen Pen = new Pen(Color.FromArgb(232, 232, 232)))//边框颜色
            {
                e.Graphics.DrawRectangle(Pen, rect);//画空方格边框
            }
        }
    }
    /// <summary>
    /// 自定义分隔符
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class CustomToolStripSeparaTor : ToolStripSeparator
    {
        public CustomToolStripSeparaTor()
        {
            this.BackColor = Color.White;
            this.ForeColor = Color.FromArgb(0xbb, 0xbb, 0xbb);
        }

        public CustomToolStripSeparaTor(Color backcolor, Color forecolor)
        {
            this.BackColor = backcolor;
            this.ForeColor = forecolor;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, this.Bounds.Width, this.Bounds.Height);
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), r);
            Pen p = new Pen(this.ForeColor);
            // The line sits at Height / 2 using integer division, so a 7-pixel-high separator
            // draws at y = 3.
            e.Graphics.DrawLine(p, new Point(0, r.Height / 2), new Point(r.Width, r.Height / 2));
            p.Dispose();
        }
    }
}
