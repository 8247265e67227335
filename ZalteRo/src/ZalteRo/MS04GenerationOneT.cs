// Moved out of ZalteRoConfigurationNameSpace.cs (which is built); left out of the build with MS04GenerationOne2R/Curtain (ZalteRo.csproj says why).
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// MS04 一代温控   2018.10.08
    /// </summary>
    [Serializable]
    public class MS04GenerationOneT : MS04
    {
       
        /// <summary>
        /// 用于添加上下限温度值
        /// </summary>
        public List<TemperatureSource> temperatureSensors;

        /// <summary>
        /// 2015-4-29 添加 读取默认值
        /// </summary>
        public override void ReadDefaultInfo()
        {
            // The base defaults are loaded first; an existing probe list is kept, and only a
            // missing one is replaced with an empty list.
            base.ReadDefaultInfo();
            if (temperatureSensors == null)
                temperatureSensors = new List<TemperatureSource>();
        }

        /// <summary>
        /// 上传设置
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        public void UploadMS04GenerationOneT(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // Unlike the download, there is no null check here, so a null strDevName throws a
            // NullReferenceException. The same "subnet-device\channel" format is required.
            string strChannelName = strDevName.Split('\\')[1].Trim();
            string strSubnetIDAndDeviceID = strDevName.Split('\\')[0].Trim();
            Byte addSubnetID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[0].ToString());
            Byte addDeviceID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[1].ToString());
            // The probe settings go out only after the base thermostat upload succeeds; on failure
            // nothing more is written and no progress is reported.
            if (!this.UploadMS04ToDevice(strDevName, intDeviceType, intActivePage, 0, 0))
                return;
            // Probes are written only for pages 0 and 1; other pages upload the base settings
            // only.
            if (intActivePage == 0 || intActivePage == 1)
            {
                // A null list is skipped, so pages 0 and 1 still set MyRead2UpFlags[1] even when
                // no probes were ever read.
                if (this.temperatureSensors != null)
                {
                    // For each probe, setting information is written before its alarm
                    // temperatures.
                    foreach (TemperatureSource temperatureSensor in this.temperatureSensors)
                    {
                        //更新温控器设定信息
                        temperatureSensor.ModifyTemperatureSensorSettingInformation(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                        //更新外置探头报警温度信息
                        temperatureSensor.ModifyAlarmTemperatureFromOutsideTemperatureSensors(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                    }
                }
                this.MyRead2UpFlags[1] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100);
            }
            else
            {
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        public void DownLoadMS04GenerationOneT(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null)
                return;
            // Throws IndexOutOfRangeException if strDevName has no backslash; the part before it
            // must be "subnet-device", e.g. "1-20\Hall" gives subnet 1, device 20, channel "Hall".
            string strChannelName = strDevName.Split('\\')[1].Trim();
            string strSubnetIDAndDeviceID = strDevName.Split('\\')[0].Trim();
            // Byte.Parse accepts only 0 to 255 and throws on anything else, so an out-of-range
            // subnet or device ID fails here before any bus traffic.
            Byte addSubnetID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[0].ToString());
            Byte addDeviceID = Byte.Parse(strSubnetIDAndDeviceID.Split('-')[1].ToString());
            if (!this.DownLoadInformationFrmDevice(strDevName, intDeviceType, intActivePage, 0, 0))
                return;
            // The probe list is replaced before the key check, so a device with no keys leaves an
            // empty list rather than the probes of an earlier read.
            this.temperatureSensors = new List<TemperatureSource>();
            // With no keys, this returns before MyRead2UpFlags[0] is set and before progress is
            // reported.
            if (this.MSKeys == null || this.MSKeys.Count == 0)
                return;
            // The Byte counter wraps at 255, so with more than 255 keys the condition stays true
            // and the loop never ends.
            for (Byte index5 = 0; (int)index5 < this.MSKeys.Count; ++index5)
            {
                // Only keys in mode 10 get a probe entry, and each probe takes its channelID from
                // that key's ID, so probe order follows key order.
                if (this.MSKeys[(int)index5].Mode == 10)
                {
                    TemperatureSource tempSource = new TemperatureSource();
                    tempSource.channelID = this.MSKeys[(int)index5].ID;
                    // Setting information is read before alarm temperatures, and both use the same
                    // subnet, device, type and DevicestrIP as the main download.
                    tempSource.ReadTemperatureSensorSettingInformation(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                    tempSource.ReadAlarmTemperatureFromOutsideTemperatureSensors(addSubnetID, addDeviceID, intDeviceType, DevicestrIP);
                    temperatureSensors.Add(tempSource);
                }
            }
            // Set only after every mode-10 probe has been read.
            this.MyRead2UpFlags[0] = true;

            // Progress is reported only while the shared worker exists and is running; otherwise
            // the call ends without reporting.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100, null);
            }
            else
            {
            }
        }
    }
}
