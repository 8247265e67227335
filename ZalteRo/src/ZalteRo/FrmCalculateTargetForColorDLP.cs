/*
 * Keeps the name, device type, panel and module count it is given and shows the name as the window
 * title. Nothing here reads or writes those stored values.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 面板地暖的继电器目标窗口(地暖设置页 UserFHSetControl 的继电器按钮打开)。
    /// 只有调用它的地方给出的构造：它列出和写什么哪里都没有
    /// </summary>
    public partial class FrmCalculateTargetForColorDLP : Form
    {
        private string MyDevName;
        private int mywdDeviceType;
        private HotelACPanel oPanel;
        private int intModules;

        public FrmCalculateTargetForColorDLP(string strName, int intDeviceType, HotelACPanel oPan, int intModule)
        {
            MyDevName = strName;
            mywdDeviceType = intDeviceType;
            oPanel = oPan;
            intModules = intModule;
            Text = strName;
        }
    }
}
