/*
 * Opens FrmMHRCU for types in HDLRCUDeviceTypeLists and returns at once for others. An MHRCU under
 * DIndex is reused; otherwise a new one is built and loaded with defaults. Its IP and type are
 * then refreshed and it is re-registered.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开混合酒店中控(MHRCU)的配置窗体
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenMHRCUForm(string devName, int deviceType, int DIndex, ref Form frm)
        {
            if (!HotelMixModuleDeviceType.HDLRCUDeviceTypeLists.Contains(deviceType)) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            MHRCU oRCU = GetPublicDevice(DIndex) as MHRCU;
            if (oRCU == null)
            {
                oRCU = new MHRCU();
                oRCU.DIndex = DIndex;
                oRCU.Devname = devName;
                oRCU.ReadDefaultInfo();
            }
            // If there is no online entry for DIndex, or the entry has no IP, the IP becomes an
            // empty string.
            oRCU.DevicestrIP = online == null || online.strIP == null ? "" : online.strIP;
            oRCU.intDeviceType = deviceType;
            AddBackupsBufferToPublicDevices(oRCU, devName, DIndex, true, false, false, deviceType);
            frm = new FrmMHRCU(oRCU, devName, deviceType, DIndex);
        }
    }
}
