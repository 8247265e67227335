using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 逻辑块条(FrmDralatoLogic 的 tsAuto)里一个块的按钮(defined nowhere，按调用写：它只当 ToolStripButton 用)
    /// </summary>
    public class tsButton : ToolStripButton
    {
    }
}
