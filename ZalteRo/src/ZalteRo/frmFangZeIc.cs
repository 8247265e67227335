/*
 * Shows an empty 400 by 240 "Panel Registration" window with no controls or handlers.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 面板注册(升级菜单)。代码里没有这种面板注册的命令、数据或设备类型，所以只是一个空窗体。
    /// </summary>
    public partial class frmFangZeIc : Form
    {
        public frmFangZeIc()
        {
            InitializeComponent();
        }
    }
}
