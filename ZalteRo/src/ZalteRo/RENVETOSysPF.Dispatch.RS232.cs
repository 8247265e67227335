/*
 * Opens FrmSH5106BG for SH5106BG types only. The object under DIndex is reused or created, then
 * its subnet, device, type, DIndex and IP are all rewritten from the arguments on every open.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开串口转换器(SH5106BG 系列)的配置窗体(FrmSH5106BG，设备类为 DeviceCommon 的 SH5106BG)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenRS232ConverterForm(string devName, int deviceType, int DIndex, ref Form frm)
        {
            if (!SH5106BGDeviceType.AllSH5106BGDeviceType.Contains(deviceType)) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            SH5106BG oSH5106BG = GetPublicDevice(DIndex) as SH5106BG;
            if (oSH5106BG == null) oSH5106BG = new SH5106BG();
            // For "3-40\Converter", strAddress is "3-40", giving subnet 3 and device 40;
            // byte.Parse throws on anything outside 0..255.
            string strAddress = devName.Split('\\')[0];
            oSH5106BG.SubnetID = byte.Parse(strAddress.Split('-')[0]);
            oSH5106BG.DeviceID = byte.Parse(strAddress.Split('-')[1]);
            oSH5106BG.DeviceType = deviceType;
            oSH5106BG.DIndex = DIndex;
            // This class takes the address as DeviceIP rather than DevicestrIP.
            oSH5106BG.DeviceIP = online == null || online.strIP == null ? "" : online.strIP;
            AddBackupsBufferToPublicDevices(oSH5106BG, devName, DIndex, true, false, false, deviceType);
            frm = new FrmSH5106BG(oSH5106BG, devName, deviceType, DIndex);
        }
    }
}
