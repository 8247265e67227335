using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 自定义控件的基类：双缓冲、自绘，避免闪烁
    /// </summary>
    public class CustomUserControl : UserControl
    {
        public CustomUserControl()
        {
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer
                        , true);
        }
    }
}
