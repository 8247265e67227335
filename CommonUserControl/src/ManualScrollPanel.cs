using System.ComponentModel;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 可分别开关横向、纵向自动滚动条的Panel
    /// </summary>
    public class ManualScrollPanel : UserPaintPanel
    {
        private bool _VisibleAutoScrollHorizontal = true;

        public ManualScrollPanel()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// 是否显示横向滚动条
        /// </summary>
        [DefaultValue(true)]
        public bool VisibleAutoScrollHorizontal
        {
            get { return _VisibleAutoScrollHorizontal; }
            set
            {
                _VisibleAutoScrollHorizontal = value;
                // The scroll bar settings hold only while AutoScroll is off, so it is turned off
                // around them.
                AutoScroll = false;
                HorizontalScroll.Maximum = 0;
                HorizontalScroll.Enabled = value;
                HorizontalScroll.Visible = value;
                AutoScroll = true;
            }
        }
    }
}
