/*
 * An empty form: the constructor only builds its fixed-size captioned layout, with no fields or
 * data.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 离线模式的“设置场景信息”窗体(frmMain.tsbOffline3_Click 放进边框窗体打开)。代码里没有它要设置的
    /// 场景信息从哪来、写到哪去，所以只是一个空窗体。
    /// </summary>
    public partial class FrmSetSceneInfo : Form
    {
        public FrmSetSceneInfo()
        {
            InitializeComponent();
        }
    }
}
