/*
 * Builds the DLP panel window: it reuses or creates the device object under DIndex, stamps its
 * online IP, registers it, then constructs frmDLP. Other types leave frm null, so the dispatcher
 * moves on to the next handler.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开 DLP 面板的配置窗体(前面的打开函数认得的类型不在这里)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenDLPPanelForm(string devName, int deviceType, int DIndex, ref Form frm)
        {
            if (!DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(deviceType)) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            // The cast yields null when nothing is stored under DIndex or when an object of
            // another class is stored there; a fresh DLP then replaces it.
            DLP oDLP = GetPublicDevice(DIndex) as DLP;
            if (oDLP == null)
            {
                oDLP = new DLP();
                oDLP.DIndex = DIndex;
                oDLP.DeviceName = devName;
                oDLP.ReadDefaultInfo();
            }
            oDLP.DevicestrIP = strIP;
            AddBackupsBufferToPublicDevices(oDLP, devName, DIndex, true, false, false, deviceType);
            frm = new frmDLP(oDLP, devName, DIndex, deviceType);
        }
    }
}
