using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUserControl;

namespace myCustonForm
{
    /// <summary>
    /// 图片按钮Panel：居中绘制 Image（BackgroundImageLayout 为 Zoom 时等比缩放），鼠标经过时高亮；关闭按钮高亮为红色
    /// </summary>
    public class CusImagePanel : UserPaintPanel
    {
        private Image _Image = null;
        private bool isMouseEnter = false;

        public CusImagePanel()
        {
            Cursor = Cursors.Hand;
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; Invalidate(); }
        }

        /// <summary>
        /// 是否是关闭按钮
        /// </summary>
        [DefaultValue(false)]
        public bool isCloseButton { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseEnter = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseEnter = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isMouseEnter && Enabled)
            {
                Color hover = isCloseButton ? Color.FromArgb(232, 17, 35) : ControlCommonCscont.ButtonClickColor;
                using (Brush brush = new SolidBrush(hover))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            if (Image == null) return;
            Rectangle rect = new Rectangle((Width - Image.Width) / 2, (Height - Image.Height) / 2, Image.Width, Image.Height);
            if (BackgroundImageLayout == ImageLayout.Zoom)
            {
                float scale = Math.Min((float)Width / Image.Width, (float)Height / Image.Height);
                int w = (int)(Image.Width * scale), h = (int)(Image.Height * scale);
                rect = new Rectangle((Width - w) / 2, (Height - h) / 2, w, h);
            }
            e.Graphics.DrawImage(Image, rect);
        }
    }
}
