/*
 * Keeps the device type, configuration and air conditioner number, and takes DIndex from the
 * configuration. It sets Name and the title but does not call InitializeComponent, so it creates
 * no designer controls.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 空调通道的红外码窗口(UserAcControl 的红外列表按钮打开，每个设备一个，按 DIndex 找已开的)。
    /// 只有调用它的地方给出的构造和 DIndex：它显示什么哪里都没有
    /// </summary>
    public partial class FrmInfrared : Form
    {
        public int DIndex;
        private int DeviceType;
        private CommonConfig oConfig;
        private byte ACNo;

        public FrmInfrared(string strName, int intDeviceType, CommonConfig tmpCommonConfig, byte bytACNo)
        {
            Name = "FrmInfrared";
            Text = strName;
            DeviceType = intDeviceType;
            oConfig = tmpCommonConfig;
            DIndex = tmpCommonConfig.DIndex;
            ACNo = bytACNo;
        }
    }
}
