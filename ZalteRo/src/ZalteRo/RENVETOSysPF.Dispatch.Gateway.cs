/*
 * Opens gateway windows, checking Hilink types first and then the Modbus/BACnet list. Each branch
 * reuses the DIndex object of its class or builds a new one, sets its IP and type, registers it
 * and builds the form. Unlike most other handlers, new objects here get no default-info read, and
 * the forms take only the device object.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开网关、第三方设备的配置窗体
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenGatewayForms(string devName, int deviceType, int DIndex, ref Form frm)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            object oOpened = GetPublicDevice(DIndex);

            if (HilinkDeviceTypeList.RENVETOHilinkDeviceTypeList.Contains(deviceType))
            {
                Hilink oHilink = oOpened as Hilink;
                if (oHilink == null)
                {
                    oHilink = new Hilink();
                    oHilink.DIndex = DIndex;
                    oHilink.DeviceName = devName;
                }
                // Hilink carries the type in both DeviceType and intDeviceType; both are set on
                // every open, including on reused objects.
                oHilink.DeviceType = deviceType;
                oHilink.DevicestrIP = strIP;
                oHilink.intDeviceType = deviceType;
                AddBackupsBufferToPublicDevices(oHilink, devName, DIndex, true, false, false, deviceType);
                frm = new frmHilink(oHilink);
            }
            else if (ModbusBacnetDeviceTypeList.RENVETOAcDeviceTypeList.Contains(deviceType))
            {
                RENVETO_Modbus1 oModbus = oOpened as RENVETO_Modbus1;
                if (oModbus == null)
                {
                    oModbus = new RENVETO_Modbus1();
                    oModbus.DIndex = DIndex;
                    oModbus.DeviceName = devName;
                }
                oModbus.DevicestrIP = strIP;
                oModbus.intDeviceType = deviceType;
                AddBackupsBufferToPublicDevices(oModbus, devName, DIndex, true, false, false, deviceType);
                // The form is given only the object, so DIndex, name and type reach it through
                // oModbus.
                frm = new frmRENVETO_Modbus1(oModbus);
            }
        }
    }
}
