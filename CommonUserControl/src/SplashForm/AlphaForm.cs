using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SplashForm
{
    /// <summary>
    /// 半透明背景窗口：窗口下方另有一个背景窗口 m_layeredWnd 显示 BlendedBackground（阴影、圆角边），
    /// 本窗口用 TransparencyKey 镂空后叠在它上面，两者一起移动、显示和关闭。
    /// </summary>
    public class AlphaForm : Form
    {
        /// <summary>
        /// 背景窗口
        /// </summary>
        protected Form m_layeredWnd = new Form();

        private Bitmap _BlendedBackground = null;

        public AlphaForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            m_layeredWnd.FormBorderStyle = FormBorderStyle.None;
            m_layeredWnd.ShowInTaskbar = false;
            m_layeredWnd.StartPosition = FormStartPosition.Manual;
            m_layeredWnd.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 背景窗口显示的图片
        /// </summary>
        [DefaultValue(null)]
        public Bitmap BlendedBackground
        {
            get { return _BlendedBackground; }
            set { _BlendedBackground = value; m_layeredWnd.BackgroundImage = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;
            // The background window takes this window's place and size; its Load lets the
            // derived form line itself up with it.
            m_layeredWnd.Location = this.Location;
            m_layeredWnd.Size = this.Size;
            m_layeredWnd.Show();
            this.BringToFront();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            if (m_layeredWnd.Visible && m_layeredWnd.Location != this.Location) m_layeredWnd.Location = this.Location;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && m_layeredWnd.Visible) m_layeredWnd.Hide();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_layeredWnd.Close();
            base.OnFormClosed(e);
        }
    }
}
