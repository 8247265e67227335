using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Panel that holds a form's read/save button row at its bottom edge.
    /// </summary>
    public class BottomPanel : Panel
    {
    }
}
