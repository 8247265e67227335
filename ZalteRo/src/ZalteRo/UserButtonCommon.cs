/*
 * An empty control; its constructor only runs the designer setup, which sets the font, scaling and
 * size.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 离线模式的按键控件(frmMain.tsbOffline4_Click 放进边框窗体打开)。无参构造时没有要显示的按键，
    /// 代码里也没有它的内容，所以只是一个空控件。
    /// </summary>
    public partial class UserButtonCommon : UserControl
    {
        public UserButtonCommon()
        {
            InitializeComponent();
        }
    }
}
