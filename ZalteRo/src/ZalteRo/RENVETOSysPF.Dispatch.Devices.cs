/*
 * Handles three families in order: D96, then MC01L1, then the curtain types, so a type listed in
 * two families gets the window of the first. Each branch reuses the object stored under DIndex
 * when it is of the right class, otherwise builds one. It then stamps the IP and type,
 * re-registers the object and creates the form.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开灯光、传感器、窗帘电机的配置窗体
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenLightingAndSensorForms(string devName, int deviceType, int DIndex, ref Form frm)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            // The object is fetched once and cast in each branch; a stored object of another class
            // casts to null and is rebuilt.
            object oOpened = GetPublicDevice(DIndex);

            if (HDLD96DeviceTypeLists.D96DeviceTypeLists.Contains(deviceType))
            {
                HDLD96 oD96 = oOpened as HDLD96;
                if (oD96 == null)
                {
                    oD96 = new HDLD96();
                    oD96.DIndex = DIndex;
                    oD96.DeviceName = devName;
                    // Defaults are read only for a new object, so reopening keeps what was already
                    // read or edited.
                    oD96.ReadDefaultInfo();
                }
                oD96.DevicestrIP = strIP;
                oD96.intDeviceType = deviceType;
                // isReplace is true, so this object overwrites whatever was stored under DIndex.
                AddBackupsBufferToPublicDevices(oD96, devName, DIndex, true, false, false, deviceType);
                frm = new frmD96(oD96, devName, deviceType, DIndex);
            }
            else if (MC01L1DeviceTypeList.allMC01L1DeviceTypeList.Contains(deviceType))
            {
                MC01L1 oMC01L1 = oOpened as MC01L1;
                if (oMC01L1 == null)
                {
                    oMC01L1 = new MC01L1();
                    oMC01L1.DIndex = DIndex;
                    oMC01L1.strName = devName;
                    oMC01L1.ReadDefaultInfo();
                }
                oMC01L1.DevicestrIP = strIP;
                oMC01L1.intDeviceType = deviceType;
                AddBackupsBufferToPublicDevices(oMC01L1, devName, DIndex, true, false, false, deviceType);
                frm = new FrmMC01L1(oMC01L1, devName, deviceType, DIndex);
            }
            else if (CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(deviceType) || CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(deviceType) ||
                     CurtainDeviceType.WeiShiDaCurtainDeviceType.Contains(deviceType))
            {
                Curtain oCurtain = oOpened as Curtain;
                // A new Curtain is not given DIndex, name or type here; the form receives them as
                // constructor arguments.
                if (oCurtain == null) oCurtain = new Curtain();
                oCurtain.DevicestrIP = strIP;
                AddBackupsBufferToPublicDevices(oCurtain, devName, DIndex, true, false, false, deviceType);
                frm = new FrmChuanMingCurtain(oCurtain, devName, DIndex, deviceType);
            }
        }
    }
}
