/*
 * Opens frm12in1 for 12-in-1 sensor types and returns early otherwise. A Sensor_12In1 under DIndex
 * is reused or created, and its address, type, DIndex and IP are set again on each open before it
 * is registered.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开12合1传感器的配置窗体(frm12in1，设备类为 DeviceCommon 的 Sensor_12In1)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenSensor12In1Form(string devName, int deviceType, int DIndex, ref Form frm)
        {
            if (!Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType.Contains(deviceType)) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            Sensor_12In1 oSensor = GetPublicDevice(DIndex) as Sensor_12In1;
            if (oSensor == null) oSensor = new Sensor_12In1();
            // "2-5\Hall" yields subnet 2 and device 5; a part that is not numeric or is outside
            // 0..255 makes byte.Parse throw.
            string strAddress = devName.Split('\\')[0];
            oSensor.SubnetID = byte.Parse(strAddress.Split('-')[0]);
            oSensor.DeviceID = byte.Parse(strAddress.Split('-')[1]);
            oSensor.DeviceType = deviceType;
            oSensor.DIndex = DIndex;
            oSensor.DevicestrIP = online == null || online.strIP == null ? "" : online.strIP;
            AddBackupsBufferToPublicDevices(oSensor, devName, DIndex, true, false, false, deviceType);
            frm = new frm12in1(oSensor, devName, DIndex, deviceType);
        }
    }
}
