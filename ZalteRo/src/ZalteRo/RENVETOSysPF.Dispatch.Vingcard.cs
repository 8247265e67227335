/*
 * Opens FrmVingcard for the card-interface type list only. A Vingcard under DIndex is reused;
 * otherwise one is built with devName and default card info. Its type, DIndex and IP are then
 * refreshed and it is registered.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 门卡取电接口用 FrmVingcard(从 RENVETOSysPF.Dispatch.Hotel.cs 分出来：那里的 frmHotelMain 还不在编译里)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenVingcardForm(string devName, int deviceType, int DIndex, ref Form frm)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            object oOpened = GetPublicDevice(DIndex);

            if (VingcardDeviceTypeList.mintVindcardDeviceType4504.Contains(deviceType))
            {
                Vingcard oVingcard = oOpened as Vingcard;
                if (oVingcard == null)
                {
                    oVingcard = new Vingcard();
                    oVingcard.strName = devName;
                    // This class uses its own ReadDefaultVingcardInfo, called only for new
                    // objects, so a reused object keeps its data.
                    oVingcard.ReadDefaultVingcardInfo();
                }
                oVingcard.DeviceType = deviceType;
                // DIndex is set after the defaults are read, for new and reused objects alike.
                oVingcard.DIndex = DIndex;
                oVingcard.DevicestrIP = strIP;
                AddBackupsBufferToPublicDevices(oVingcard, devName, DIndex, true, false, false, deviceType);
                frm = new FrmVingcard(oVingcard, devName, DIndex, deviceType);
            }
        }
    }
}
