/*
 * Handles list jobs whose device object is a Sensor_12In1. A read loads the logic page and then
 * the IR page, and succeeds only when both calls return true. A write saves only the IR page.
 */
namespace ZalteRo
{
    /// <summary>
    /// 12合1传感器(frm12in1)的读写：读逻辑页(逻辑块、成立/不成立目标、上电延时)和红外码页，写改过的(删除的红外码、延时、目标)
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadSensor12In1(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            Sensor_12In1 oSensor = job.Device as Sensor_12In1;
            // Returning before isKnown is set leaves the job unclaimed, so it is not counted as a
            // success.
            if (oSensor == null) return;
            isKnown = true;
            // The && short-circuits, so the IR page is not read when the logic page read fails.
            if (job.isDownload)
                isDone = oSensor.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.SensorLogic)
                    && oSensor.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.SensorIR);
            else
                isDone = oSensor.SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine.SensorIR);
        }
    }
}
