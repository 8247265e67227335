using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 圆角Panel：用PathColor填充圆角区域，可画边框和图片
    /// </summary>
    public class CustomRoundPathPanel : UserPaintPanel
    {
        private Color _PathColor = Color.White;
        private Color _BorderColor = Color.FromArgb(187, 187, 187);
        private float _CornerRadius = 2;
        private bool _BorderVisiable = true;
        private Image _Image = null;

        /// <summary>
        /// 圆角区域的填充色
        /// </summary>
        public Color PathColor
        {
            get { return _PathColor; }
            set { _PathColor = value; Invalidate(); }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        [DefaultValue(true)]
        public bool BorderVisiable
        {
            get { return _BorderVisiable; }
            set { _BorderVisiable = value; Invalidate(); }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        public float CornerRadius
        {
            get { return _CornerRadius; }
            set { _CornerRadius = value; Invalidate(); }
        }

        /// <summary>
        /// 居中绘制的图片
        /// </summary>
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF rect = new RectangleF(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = ControlCommonFunction.GetRoundRectPath(rect, CornerRadius))
            {
                using (Brush brush = new SolidBrush(PathColor))
                {
                    e.Graphics.FillPath(brush, path);
                }
                if (BorderVisiable)
                {
                    using (Pen pen = new Pen(BorderColor))
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }
            if (Image != null)
                e.Graphics.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2, Image.Width, Image.Height);
        }
    }

    /// <summary>
    /// 无边框窗口的标题栏：按住拖动即移动所在窗口
    /// </summary>
    public class TitlePanle : CustomRoundPathPanel
    {
        private Point mouseDownPoint;
        private bool isMouseDown = false;

        public TitlePanle()
        {
            BorderVisiable = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                mouseDownPoint = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (isMouseDown && form != null)
                form.Location = new Point(form.Left + e.X - mouseDownPoint.X, form.Top + e.Y - mouseDownPoint.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            isMouseDown = false;
        }
    }

    /// <summary>
    /// 放输入框的圆角容器
    /// </summary>
    public class TextBoxContainerPanel : CustomRoundPathPanel
    {
    }
}
