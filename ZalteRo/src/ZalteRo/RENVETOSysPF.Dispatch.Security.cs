/*
 * Opens security module windows first, then wireless receivers, which come from two type lists.
 * Each branch reuses the DIndex object of its class or builds one, refreshes its IP, registers it
 * and creates the form. Types outside all these lists leave frm null.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开安防模块、无线接收器的配置窗体
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenSecurityAndWirelessForms(string devName, int deviceType, int DIndex, ref Form frm)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            object oOpened = GetPublicDevice(DIndex);

            if (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(deviceType))
            {
                Security oSecurity = oOpened as Security;
                // A new Security object gets only its type and IP here; its DIndex and name are
                // passed to FrmSecurity as arguments instead.
                if (oSecurity == null) oSecurity = new Security();
                oSecurity.DeviceType = deviceType;
                oSecurity.DevicestrIP = strIP;
                AddBackupsBufferToPublicDevices(oSecurity, devName, DIndex, true, false, false, deviceType);
                frm = new FrmSecurity(oSecurity, devName, DIndex, deviceType);
            }
            else if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeList.Contains(deviceType)
                || WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(deviceType))
            {
                WirelessReceiver oReceiver = oOpened as WirelessReceiver;
                if (oReceiver == null)
                {
                    oReceiver = new WirelessReceiver();
                    oReceiver.DIndex = DIndex;
                    oReceiver.DeviceName = devName;
                    // Defaults are read only for a newly built receiver, so a reused one keeps its
                    // loaded settings; its type is not set on the object.
                    oReceiver.ReadDefaultInfo();
                }
                oReceiver.DevicestrIP = strIP;
                AddBackupsBufferToPublicDevices(oReceiver, devName, DIndex, true, false, false, deviceType);
                frm = new FrmWirelessReceiver(oReceiver, devName, DIndex, deviceType);
            }
        }
    }
}
