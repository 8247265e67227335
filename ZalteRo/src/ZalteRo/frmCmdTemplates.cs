using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Target template page: the command list of a template (CsConst.myTemplates) in a target
    /// grid; target creation embeds it as a borderless child form and drops rows onto its grid.
    /// </summary>
    public class frmCmdTemplates : Form
    {
        public TargetsView myTagetsView = new TargetsView();

        public frmCmdTemplates()
        {
            myTagetsView.Dock = DockStyle.Fill;
            Controls.Add(myTagetsView);
        }
    }
}
