/*
 * Opens motion sensor windows, then DMX module windows, checking the motion list first so a type
 * in both lists opens frmMotion. Each branch reuses the DIndex object of its class or builds a
 * bare one, stamps its IP and type, registers it and creates the form.
 */
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 按类型打开移动传感器、DMX 模块的配置窗体
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenMotionSensorAndDmxForms(string devName, int deviceType, int DIndex, ref Form frm)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            string strIP = online == null || online.strIP == null ? "" : online.strIP;
            object oOpened = GetPublicDevice(DIndex);

            if (MotionSenserDeviceTypeList.SensorsDeviceTypeList.Contains(deviceType))
            {
                MotionSensor oSensor = oOpened as MotionSensor;
                // A new MotionSensor is not given DIndex or name; the form receives both as
                // arguments.
                if (oSensor == null) oSensor = new MotionSensor();
                oSensor.DevicestrIP = strIP;
                oSensor.intDeviceType = deviceType;
                AddBackupsBufferToPublicDevices(oSensor, devName, DIndex, true, false, false, deviceType);
                frm = new frmMotion(oSensor, devName, DIndex, deviceType);
            }
            else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(deviceType))
            {
                HDLDMX oDMX = oOpened as HDLDMX;
                if (oDMX == null) oDMX = new HDLDMX();
                // The name is rewritten even on a reused DMX object, so it follows the current
                // devName.
                oDMX.DeviceName = devName;
                oDMX.DevicestrIP = strIP;
                oDMX.intDeviceType = deviceType;
                AddBackupsBufferToPublicDevices(oDMX, devName, DIndex, true, false, false, deviceType);
                frm = new frmHDLDMX(oDMX, devName, DIndex, deviceType);
            }
        }
    }
}
