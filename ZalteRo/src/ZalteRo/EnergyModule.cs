/*
 * Reads an energy module's settings by calling the Read* routines with the subnet and device ID
 * parsed from a "subnet-device\name" string. DownloadConfig either reads the settings for one
 * page, reads energy values when the page is 4, or in backup mode reads the device remark and then
 * the settings for pages 1 to 3 in turn. Each step returns false at its first failed read.
 * Progress after each step is reported to the shared CsConst.calculationWorker when it exists and
 * is busy. CompareArray compares two bool arrays element by element.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalteRo
{
    [Serializable]
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {
        #region 变量
        
        /// <summary>
        /// Set only in backup mode, as "subnet-device\remark" with the remark read back from the
        /// device.
        /// </summary>
        public string DeviceName;                                               //设备名字

        public int DIndex;

        /// <summary>
        /// Copied from the DeviceType argument at the start of DownloadConfig.
        /// </summary>
        public int iDeviceType;
        #endregion

        #region 读取能源模块型号、软件版本(保留)
        /// <summary>
        /// 读取能源模块型号、软件版本
        /// </summary>
        public void ReadDefaultInfo()
        {
            
        }
        #endregion


        #region 打开下载数据

        /// <summary>
        /// DevName must look like "1-25\Meter": that gives dname "Meter", subnetId 1 and deviceId
        /// 25. Pages 1 to 3 are passed to the readers as indexes 0 to 2. num1 to num4 are used only
        /// when intActivePage is 4.
        /// </summary>
        public bool DownloadConfig(int DeviceType, string DevName, int intActivePage, int num1, int num2, int num3, int num4)
        {
            iDeviceType = DeviceType;

            // Without a backslash, index 1 does not exist and Split throws
            // IndexOutOfRangeException.
            var dname = DevName.Split('\\')[1].Trim();

            DevName = DevName.Split('\\')[0].Trim();

            // byte.Parse throws on text that is not a number or on values above 255.
            byte subnetId = byte.Parse(DevName.Split('-')[0].ToString());

            byte deviceId = byte.Parse(DevName.Split('-')[1].ToString());

            if (CsConst.isBackUp)
            {
                // The ref argument overwrites DevName with the remark read from the device, and a
                // failed read aborts the whole download.
                if (RENVETOSysPF.ReadDeviceMainRemark(subnetId, deviceId, ref DevName))
                {
                    DeviceName = subnetId.ToString() + "-" + deviceId.ToString() + "\\" + DevName;
                }
                else
                    return false;
            }
            if (!CsConst.isBackUp)
            {
                if (intActivePage != 4)
                {
                    LoadChanneltoEnergyStruct();
                    // Each read stops the download at its first failure, so later settings are
                    // left unread.
                    if (!ReadBaudRate((byte)(intActivePage - 1), subnetId, deviceId)) return false;
                    if (!ReadPollingTime((byte)(intActivePage - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

                    if (!ReadChannelEnable(subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);

                    if (!ReadModBusParam((byte)(intActivePage - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

                    if (!ReadAlarmPreset((byte)(intActivePage - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);

                    if (!ReadAlarmTargetEnable((byte)(intActivePage - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70);

                    loadTargetBoolArray(0);

                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80);

                    if (!ReadTargetInfo((byte)(intActivePage - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null) if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);

                    // The sensor multiple is read only on page 1 and only for device types listed
                    // in WithTransforRatio.
                    if (intActivePage == 1)
                    {
                        if (EnergyModuleDeviceType.WithTransforRatio.Contains(DeviceType))
                        {
                            if (!ReadSensorMultiple(subnetId, deviceId)) return false;
                        }
                    }
                }
                else
                {
                    int timelag = num1;
                    int accidenttime = num2;
                    // num3 is the high byte and num4 the low byte, so num3 = 1 and num4 = 44 give
                    // 300.
                    int sendfreq = num3 * 256 + num4;
                    if (!ReadEnergyValues(subnetId, deviceId, timelag, accidenttime, sendfreq)) return false;
                }
            }
            if (CsConst.isBackUp)
            {
                LoadChanneltoEnergyStruct();
                if (!ReadChannelEnable(subnetId, deviceId)) return false;

                // Pages 1 to 3 are read, and page 4 (energy values) is never part of a backup.
                for (int pageNo = 1; pageNo < 4; pageNo++)
                {
                    if (!ReadBaudRate((byte)(pageNo - 1), subnetId, deviceId)) return false;
                    if (!ReadPollingTime((byte)(pageNo - 1), subnetId, deviceId)) return false;
                    // The percentages rise within each page: page 1 reports 1, 5, 10, 15 and 20;
                    // page 2 reports 12, 20, 30, 40 and 50; page 3 reports 23, 35, 50, 65 and 80.
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * (pageNo - 1) + pageNo);

                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * (pageNo - 1) + 5 * pageNo);

                    if (!ReadModBusParam((byte)(pageNo - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * (pageNo - 1) + 10 * pageNo);

                    if (!ReadAlarmPreset((byte)(pageNo - 1), subnetId, deviceId)) return false;
                    if (!ReadAlarmTargetEnable((byte)(pageNo - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * (pageNo - 1) + 15 * pageNo);

                    loadTargetBoolArray(0);

                    if (!ReadTargetInfo((byte)(pageNo - 1), subnetId, deviceId)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * (pageNo - 1) + 20 * pageNo);

                    // This tests the caller's intActivePage, not pageNo, so with page 1 active the
                    // sensor multiple is read on every pass of the loop.
                    if (intActivePage == 1)
                    {
                        if (EnergyModuleDeviceType.WithTransforRatio.Contains(DeviceType))
                        {
                            if (!ReadSensorMultiple(subnetId, deviceId)) return false;
                        }
                    }
                }
            }
            // This reports 100 on every successful path, including the single-page one that has
            // already reported it.
            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);



            return true;
        }


        /// <summary>
        /// Two arrays match only if they have the same length and equal values at every index, so
        /// two empty arrays match. A null argument throws when its Length is read.
        /// </summary>
        public bool CompareArray(bool[] bt1, bool[] bt2)
        {
            int endx = bt1.Length;
            int endy = bt2.Length;
            if (endx != endy)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < endx; i++)
                {
                    if (bt1[i] != bt2[i]) return false;
                }
                return true;
            }
        }
        #endregion
    }
}
