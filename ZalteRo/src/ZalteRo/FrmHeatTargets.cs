/*
 * Keeps the name, device type, panel object and module number it is given, and uses the name as
 * the window title. The constructor does not call InitializeComponent, so it creates no designer
 * controls.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 面板地暖的从机目标窗口(地暖设置页 UserFHSetControl 的主机按钮打开)。
    /// 只有调用它的地方给出的构造：它列出和写什么哪里都没有
    /// </summary>
    public partial class FrmHeatTargets : Form
    {
        private string MyDevName;
        private int mywdDeviceType;
        private HotelACPanel oPanel;
        private byte bytModules;

        public FrmHeatTargets(string strName, int intDeviceType, HotelACPanel oPan, byte bytModule)
        {
            MyDevName = strName;
            mywdDeviceType = intDeviceType;
            oPanel = oPan;
            bytModules = bytModule;
            Text = strName;
        }
    }
}
