using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 第三方(墙面 App)工程窗口；网关窗口用它的 HDLONUserAndIp 记录 ON+ 用户
    /// </summary>
    public partial class frmTirdPart : Form
    {
        /// <summary>
        /// The wall-app project the designer hands over (frmThirdApp's tool button, after saving).
        /// </summary>
        ProjectInformation oProject;

        public frmTirdPart(ProjectInformation project)
        {
            oProject = project;
        }

        /// <summary>
        /// ON+ 用户和它的 IP
        /// </summary>
        public class HDLONUserAndIp
        {
        }
    }
}
