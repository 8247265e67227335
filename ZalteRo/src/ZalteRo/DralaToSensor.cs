/*
 * Keeps one sensor device's configuration in memory and moves it to and from the device over bus
 * requests, one section per page number. Page 1 covers loop-edit time and enable bytes, 2 level
 * ranges and push targets, 3 loop enables, IDs and control targets, 4 live readings, and 5 level
 * timing; page 0 covers all of them, and upload page 253 covers only loop enables and IDs. Each
 * request goes through CsConst.mySends.AddBufToSndList, and its reply is read at once from
 * CsConst.myReceiveTmp.myRevBuf, so requests run strictly one after another. CsConst.isBackUp on
 * download and CsConst.isRestore on upload widen the num1 and num2 group and level filters to
 * everything.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ControlTargets = ZalteRo.UVCMD.ControlTargets;

namespace ZalteRo
{
    /// <summary>
    /// The class is marked Serializable, so the nested SensorInformation and SensorLevelInfo types,
    /// which it holds in its lists, carry the same attribute.
    /// </summary>
    [System.Serializable]
    public class DralaToSensor : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// One sensor group. The download creates groups with IDs 0 to 4 at list positions 0 to 4,
        /// and later code indexes mySensorInformation by position (group = loop / 8). IDs and
        /// positions must therefore stay equal.
        /// </summary>
        [System.Serializable]
        public class SensorInformation
        {
            public byte ID;
            public List<SensorLevelInfo> myLevelInfo;
            /// <summary>
            /// Copied from reply byte 25 of request 13693. Each level owns three bytes starting at
            /// LevelID * 3 + 1, low byte first, which hold a 24-bit mask of active targets. Level 2
            /// uses bytes 7, 8 and 9, and level 7 uses 22 to 24, the last of the 25. On upload,
            /// byte 0 is passed as the first check parameter.
            /// </summary>
            public byte[] arayTargetEnable = new byte[25];
        }

        /// <summary>
        /// One of up to eight levels (LevelID 0 to 7) in a group. It holds the level's remark,
        /// ranges, push target, timing and control targets, and ID repeats the owning group's ID.
        /// </summary>
        [System.Serializable]
        public class SensorLevelInfo
        {
            public byte ID;
            public byte LevelID;
            /// <summary>
            /// For a fixed set of (ID, LevelID) pairs, reading the remark replaces the stored text
            /// with the matching value from the INI Public section, and sets isSaveRemark when the
            /// two differed. For those pairs, a value given to the setter lasts only until the next
            /// read. Every other pair, including any LevelID above 3 or any ID above 4, returns
            /// exactly what was set.
            /// </summary>
            public string strRemark
            {
                get
                {
                    if (this.ID == 0)
                    {
                        if (this.LevelID == 0)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02980", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02980", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 1)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02981", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02981", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 2)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02982", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02982", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 3)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02983", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02983", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (this.ID == 1)
                    {
                        if (this.LevelID == 0)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02990", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02990", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 1)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02991", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02991", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 2)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02992", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02992", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 3)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02993", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02993", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (this.ID == 2)
                    {
                        if (this.LevelID == 0)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03000", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03000", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 1)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03001", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03001", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 2)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03002", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03002", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 3)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03003", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03003", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (this.ID == 3)
                    {
                        // Group 3 has INI texts only for levels 0, 1 and 2. Level 3 of this group
                        // keeps whatever remark was set.
                        if (this.LevelID == 0)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03017", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03017", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 1)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03018", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03018", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 2)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03012", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03012", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (this.ID == 4)
                    {
                        if (this.LevelID == 0)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03020", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03020", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 1)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03021", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03021", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 2)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03022", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03022", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (this.LevelID == 3)
                        {
                            if (this._strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03023", ""))
                            {
                                this._strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03023", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    return _strRemark;
                }
                set
                {
                    _strRemark = value;
                }
            }
            /// <summary>
            /// Cleared by the download right after it assigns a remark. A later read of strRemark
            /// for a mapped pair can set it again.
            /// </summary>
            public bool isSaveRemark;
            /// <summary>
            /// Range1 and Range2 are 16-bit values read only for group 3, levels 0 and 1, from
            /// reply bytes 27-28 and 29-30, high byte first. They are written back the same way, so
            /// 1000 goes out as 3 and 232. On upload, a value above 65535 or below 0 makes
            /// Convert.ToByte throw.
            /// </summary>
            public int Range1;
            public int Range2;

            private string _strRemark = "";
            //记录推送相关信息
            public byte bytPushEnable;
            /// <summary>
            /// Together with bytPushEnable, these come from bytes 28, 29 and 30 of the 13671 reply.
            /// They go back as bytes 3 to 5 of the 13669 request.
            /// </summary>
            public byte bytPushSubnetID;
            public byte bytPushDeviceID;
            //记录传感器定时设定相关信息
            public byte bytLogicType;
            /// <summary>
            /// These fields, starting with bytLogicType, come in field order from reply bytes 28 to
            /// 40 of request 13667. They are written back as bytes 3 to 15 of request 13665.
            /// </summary>
            public byte bytSysType;
            public byte bytChooseDay;
            public byte bytY1;
            public byte bytM1;
            public byte bytD1;
            public byte bytH1;
            public byte bytF1;
            public byte bytY2;
            public byte bytM2;
            public byte bytD2;
            public byte bytH2;
            public byte bytF2;

            /// <summary>
            /// This level's control targets, empty on a new level. A loop-action read for the level
            /// replaces the list with 20 entries, IDs 0 to 19. On upload, the target at position i
            /// sets bit i of the level's mask.
            /// </summary>
            public List<ControlTargets> LevelTargets;
        }

        /// <summary>
        /// Matched against intOFFlineDeviceIndex in CsConst.myOFFlineData to find this device's
        /// type while editing offline.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// During a backup read, set to "subnet-device\remark" using the remark fetched from the
        /// device.
        /// </summary>
        public string Devname;
        /// <summary>
        /// Per-section completion flags, each set when its download section finishes without a
        /// failed request. Index 0 is loop edit, 1 the level section (pages 0, 2, 3 and 5), 2 loop
        /// actions, 3 live readings and 4 timing.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// Seven bytes copied from reply byte 26 of request 55808 and sent back unchanged with
        /// 55810. Used only when the type is not 0xe2bd.
        /// </summary>
        public byte[] arayTime;
        /// <summary>
        /// Reply byte 25 of request 13629, written back on its own with 13627.
        /// </summary>
        public byte bytEnable;
        public List<SensorInformation> mySensorInformation;
        public List<byte[]> myHistory;
        /// <summary>
        /// One byte per loop, and 40 loops = 5 groups * 8 levels. Loop i is group i / 8, level i %
        /// 8, so loop 19 is group 2, level 3. Targets are read only for loops whose byte equals 1.
        /// </summary>
        public byte[] arayLogicEnable = new byte[40];
        /// <summary>
        /// Renumbered 0 to 39 on every loop-action read, then sent as is with 13687.
        /// </summary>
        public byte[] arayLogicID = new byte[40];

        /// <summary>
        /// Display text for the latest readings, with units appended. Filled only by a page 0 or 4
        /// read of a wireless type, and kept unchanged when a reading fails.
        /// </summary>
        public string sCurrentTemperature = "";
        public string sCurrentHumidity = "";
        public string sCurrentTVOC = "";
        public string sCurrentCO2 = "";
        public string sCurrentPM25 = "";

        /// <summary>
        /// A single byte read with 12548 and written with 12550, used instead of arayTime when the
        /// type is 0xe2bd.
        /// </summary>
        public byte bytATEDevicID = 0;
        //传感器设置232接口相关参数
        public byte Port232Param1 = 0;
        public byte Port232Param2 = 0;

        /// <summary>
        /// Makes sure both lists exist. In edit mode 0 only, it then looks up this device's type by
        /// DIndex in the offline data. A match with a nonzero type reads every page from the device
        /// with num1 = num2 = 0 and passes this object to AddBackupsBufferToPublicDevices. Without
        /// a match, only the empty lists are created.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (this.mySensorInformation == null)
            {
                this.mySensorInformation = new List<SensorInformation>();
            }
            if (this.myHistory == null)
            {
                this.myHistory = new List<byte[]>();
            }

            if (CsConst.MyEditMode == 0)
            {
                int intDeviceType = 0;
                // The first entry with this DIndex wins; a type of 0 counts as no match.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        intDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (intDeviceType != 0)
                {
                    // isBackUp is set before the read so that it also fetches the device remark
                    // and all groups and loops, whatever num1 and num2 are. This method does not
                    // clear it.
                    CsConst.isBackUp = true;
                    DownloadInfoFrmDeviceToBuf(this.Devname, intDeviceType, 0, 0, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.Devname, this.DIndex, true, false, false, intDeviceType);
                }
            }
        }

        /// <summary>
        /// Reads the sections chosen by intActivePage into this object and returns false at the
        /// first failed request, leaving later sections unread. Fields read before that failure
        /// keep their new values. num1 picks the group and num2 the level for pages 2, 3 and 5,
        /// unless CsConst.isBackUp is set. DevName must contain a backslash with "subnet-device"
        /// before it, or the split or parse throws.
        /// </summary>
        public bool DownloadInfoFrmDeviceToBuf(string DevName, int intDeviceType, int intActivePage, byte num1, byte num2)
        {
            string DevRev = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte tSubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte tDeviceID = byte.Parse(DevName.Split('-')[1].ToString());

            byte[] tParam = null;

            #region 读取设备备注 操作码14
            //读取设备备注
            if (CsConst.isBackUp)
            {
                // In a backup only, request 14 returns the 20-byte device remark from reply byte
                // 25, and Devname is rebuilt from the address and that remark. A failure here ends
                // the whole read.
                if (CsConst.mySends.AddBufToSndList(null, 14, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    byte[] Main = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        Main[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    Devname = tSubnetID.ToString() + "-" + tDeviceID.ToString() + "\\" + HDLPF.Byte2String(Main);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            #endregion

            #region F5 读取设备时间相关 操作码 55808 F6 读取执行回路启用状态 操作码13629
            if ((intActivePage == 0) || (intActivePage == 1))//  1:回路编辑
            {
                #region F5 读取设备时间相关  操作码0xDA00
                // Type 0xe2bd reads one byte with 12548 into bytATEDevicID. Every other type reads
                // seven time bytes with 55808 into arayTime.
                if (intDeviceType != 0xe2bd)
                {
                    //F5 读取设备时间相关

                    arayTime = new byte[7];
                    if (CsConst.mySends.AddBufToSndList(null, 55808, tSubnetID, tDeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        //接受数据格式！
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayTime, 0, arayTime.Length);

                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion
                else
                {
                    #region F工程加载  操作码0x3104
                    if (CsConst.mySends.AddBufToSndList(null, 12548, tSubnetID, tDeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        //接受数据格式！
                        bytATEDevicID = CsConst.myReceiveTmp.myRevBuf[25];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    #endregion
                }
                // Progress reports 1 and 2 for loop edit and 10 after it. The level section
                // reports 10 + group and 20 + group, then 30, then 31 + group per target. Live
                // readings and timing report 40 and 40 + index, and the read ends with 50 and 100.
                // All reports are sent only while calculationWorker is busy.
                if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(1); } }

                #region  F6 读取执行回路启用状态
                //F6 读取执行回路启用状态
                if (CsConst.mySends.AddBufToSndList(null, 13629, tSubnetID, tDeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    //接受数据格式！
                    bytEnable = CsConst.myReceiveTmp.myRevBuf[25];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                #endregion
                if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(2); } }

                //回路编辑读取完成
                this.MyRead2UpFlags[0] = true;
            }

            #endregion

            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(10); } }

            #region 解析动作写入传感器参数 F9 操作码13618,		传感器输入状态 操作码13620 传感器232传输参数 13624

            // Groups are created only when none exist, with IDs 0 to 4 in list order. A repeated
            // read keeps the existing groups and their levels.
            if (mySensorInformation == null || mySensorInformation.Count == 0)
            {
                mySensorInformation = new List<SensorInformation>();
                for (byte i = 0; i < 5; i++)
                {
                    SensorInformation tSensorInformation = new SensorInformation();
                    tSensorInformation.ID = i;
                    tSensorInformation.myLevelInfo = new List<SensorLevelInfo>();
                    this.mySensorInformation.Add(tSensorInformation);
                }
            }
            if (intActivePage == 0 || intActivePage == 2 || intActivePage == 3 || intActivePage == 5)
            {
                #region 读取传感器输入状态 操作码13620
                #region 8个状态读完据
                for (byte i = 0; i < this.mySensorInformation.Count; i++)
                {
                    // Pages 0 and 3 visit every group, while pages 2 and 5 visit only the group
                    // whose ID is num1. Page 3 needs this loop so that each group has levels 0 to
                    // 7 before the loop-action read indexes myLevelInfo by level.
                    if (intActivePage == 0 ||
                        (intActivePage == 2 && this.mySensorInformation[i].ID == num1) ||
                        (intActivePage == 5 && this.mySensorInformation[i].ID == num1) ||
                        intActivePage == 3)
                    {
                        // A level is added only when no level with this LevelID exists yet. Levels
                        // are added in order 0 to 7, so for groups built here, list position
                        // equals LevelID.
                        for (byte j = 0; j < 8; j++)  //每组8个状态
                        {
                            #region 读取状态
                            {
                                //是否需要新建新回路记录
                                bool isNeedNewLevel = true;
                                for (int k = 0; k < this.mySensorInformation[i].myLevelInfo.Count; k++)
                                {
                                    if (this.mySensorInformation[i].myLevelInfo[k].LevelID == j)
                                    {
                                        isNeedNewLevel = false;
                                        break;
                                    }
                                }
                                // The first two request bytes are group and level. They are also
                                // copied into CsConst.bytParam1 and bytParam2 before any request
                                // that sets IsCheckParam2.
                                tParam = new byte[2];
                                tParam[0] = i;
                                tParam[1] = j;
                                #region 读取备注
                                string tRemark = "";
                                #endregion
                                #region 读取推送二级参数
                                int tR1 = 0;
                                int tR2 = 0;
                                bool SecPara = false;
                                if (SecPara)
                                {
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = tParam[0];
                                    CsConst.bytParam2 = tParam[1];
                                    //接受数据格式！
                                    //D2设备首个通道导通电阻设置,置顶阈值*10
                                    //D3设备次通道导通电阻设置,置顶阈值*10
                                    //D4光照频率统计范围 0=200; 1=1000; 2=10000; 3=60000; 4=100000; 5= 1000000.
                                    //D5非光照应答频率,单位: 1秒
                                    //D6光照应答频率,单位: 1秒
                                    //D7光照触发停止频率,单位:1秒   一个字节形式

                                    if (CsConst.mySends.AddBufToSndList(tParam, 13620, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                    {
                                        byte[] strremark = new byte[20];
                                        for (int s = 0; s < 20; s++)
                                        {
                                            strremark[s] = CsConst.myReceiveTmp.myRevBuf[27 + s];
                                        }
                                        tRemark = HDLPF.Byte2String(strremark);
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                                #endregion

                                #region 读取F2备注
                                // Ranges are fetched only for group 3, levels 0 and 1, and only on
                                // page 0, on page 2 for group num1, or in a backup. The reply is
                                // high byte first, so bytes 0x03 and 0xE8 give 1000. IsCheckParam2
                                // is cleared after the request whether it succeeded or failed.
                                if (intActivePage == 0 || (intActivePage == 2 && this.mySensorInformation[i].ID == num1) || CsConst.isBackUp)
                                {
                                    if (this.mySensorInformation[i].ID == 3 && (j == 0 || j == 1))
                                    {
                                        //获取前先设置标志
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = tParam[0];
                                        CsConst.bytParam2 = tParam[1];
                                        if (CsConst.mySends.AddBufToSndList(tParam, 13624, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                        {
                                            tR1 = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                                            tR2 = CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                }
                                #endregion
                                // A new level gets an empty target list and the ranges fetched
                                // above, or 0 where none were fetched. isSaveRemark is cleared
                                // after the remark is assigned.
                                if (isNeedNewLevel)
                                {
                                    SensorLevelInfo tSensorLevelInfo = new SensorLevelInfo();
                                    tSensorLevelInfo.ID = i;
                                    tSensorLevelInfo.LevelID = j;
                                    tSensorLevelInfo.LevelTargets = new List<ControlTargets>();
                                    tSensorLevelInfo.strRemark = tRemark;
                                    tSensorLevelInfo.isSaveRemark = false;
                                    tSensorLevelInfo.Range1 = tR1;
                                    tSensorLevelInfo.Range2 = tR2;
                                    this.mySensorInformation[i].myLevelInfo.Add(tSensorLevelInfo);
                                }
                                else
                                {
                                    //更新值
                                    for (int k = 0; k < this.mySensorInformation[i].myLevelInfo.Count; k++)
                                    {
                                        if (this.mySensorInformation[i].myLevelInfo[k].LevelID == j)
                                        {
                                            SensorLevelInfo tSensorLevelInfo = this.mySensorInformation[i].myLevelInfo[k];
                                            if (SecPara)
                                            {
                                                tSensorLevelInfo.strRemark = tRemark;
                                                tSensorLevelInfo.isSaveRemark = false;
                                            }
                                            // Existing levels take new ranges only under the same
                                            // condition that fetched them. A page 3 or page 5
                                            // read, which fetches no ranges, therefore leaves
                                            // stored ranges unchanged instead of resetting them to
                                            // 0.
                                            if ((intActivePage == 0 ||
                                                (intActivePage == 2 && this.mySensorInformation[i].ID == num1)) || CsConst.isBackUp)
                                            {
                                                tSensorLevelInfo.Range1 = tR1;
                                                tSensorLevelInfo.Range2 = tR2;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            #endregion

                            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(10 + i); } }
                        }
                    }
                }
                #endregion
                #region 读取推送参数
                // Push settings are read for every existing level of group num1, or of all groups
                // in a backup. The request bytes are group, 1 and LevelID, and all three are also
                // placed in CsConst.bytParam1 to 3 while IsCheckParam3 is set. A failed reply
                // clears the flag and ends the read with false.
                if (intActivePage == 0 || intActivePage == 2)//  // 2:HAIKE传感器
                {
                    for (byte i = 0; i < this.mySensorInformation.Count; i++)
                    {
                        if (this.mySensorInformation[i].ID == num1 || CsConst.isBackUp)
                        {
                            for (int j = 0; j < this.mySensorInformation[i].myLevelInfo.Count; j++)
                            {
                                tParam = new byte[3];
                                tParam[0] = this.mySensorInformation[i].ID;
                                tParam[1] = 1;
                                tParam[2] = this.mySensorInformation[i].myLevelInfo[j].LevelID;
                                CsConst.IsCheckParam3 = true;
                                CsConst.bytParam1 = tParam[0];
                                CsConst.bytParam2 = tParam[1];
                                CsConst.bytParam3 = tParam[2];
                                if (CsConst.mySends.AddBufToSndList(tParam, 13671, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                {
                                    this.mySensorInformation[i].myLevelInfo[j].bytPushEnable = CsConst.myReceiveTmp.myRevBuf[28];
                                    this.mySensorInformation[i].myLevelInfo[j].bytPushSubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                    this.mySensorInformation[i].myLevelInfo[j].bytPushDeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam3 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam3 = false;
                            }
                        }
                        if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(20 + i); } }
                    }
                }
                #endregion
                //情景控制模块完成
                this.MyRead2UpFlags[1] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(30); } }

            #region 回路动作(已读取每个回路置顶的有效目标数)
            if (intActivePage == 0 || intActivePage == 3) //  3:回路动作
            {
                #region 读取每一回路执行开启状态
                arayLogicEnable = new byte[40];
                // arayLogicEnable is replaced before the request, so a failed read leaves 40 zeros
                // in place of the old values.
                if (CsConst.mySends.AddBufToSndList(null, 13685, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                {
                    //接受数据格式！
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayLogicEnable, 0, arayLogicEnable.Length);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                #endregion

                #region 初始化每一回路编号
                // Loop IDs are not read from the device; they are reset here to match their
                // position.
                arayLogicID = new byte[40];
                for (byte i = 0; i < arayLogicID.Length; i++)
                {
                    arayLogicID[i] = i;
                }
                #endregion
                #region 读取置顶的有效目标数
                // The request's group byte is the list position j, which equals the group ID for
                // groups built above.
                for (byte j = 0; j < this.mySensorInformation.Count; j++)
                {
                    SensorInformation tSensorInformation = this.mySensorInformation[j];
                    tParam = new byte[1];
                    tParam[0] = j;
                    CsConst.bytParam1 = tParam[0];
                    tSensorInformation.arayTargetEnable = new byte[25];
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = tParam[0];
                    //接受数据格式！ tParam[0]表示回路的组别
                    //tParam[1的0-3位]表示灯光状态1和2哪个触发
                    //tParam[1的4-7位]表示灯光状态3和4哪个触发
                    //tParam[2]表示灯光状态5和6哪个触发
                    //tParam[3]表示灯光状态7和8哪个触发
                    if (CsConst.mySends.AddBufToSndList(tParam, 13693, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        // The group's array is replaced just before the request. A failed read
                        // therefore leaves that group with a new all-zero array and ends the
                        // download.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, tSensorInformation.arayTargetEnable, 0, tSensorInformation.arayTargetEnable.Length);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                }
                #endregion

                #region 读取每一回路目标信息
                // Targets are read only for enabled loops whose group ID equals num1 and whose
                // level (i % 8) equals num2, or for every enabled loop in a backup. Each such loop
                // costs 20 requests, one per target ID. Reply bytes 28 to 34 hold the type,
                // subnet, device and four parameters.
                for (byte i = 0; (i < this.arayLogicEnable.Length); i++)
                {
                    if (this.arayLogicEnable[i] == 1)
                    {
                        if (this.mySensorInformation[(i / 8)].ID == num1 || CsConst.isBackUp)
                        {
                            if (i % 8 == num2 || CsConst.isBackUp)
                            {
                                List<ControlTargets> myControlTargets = new List<ControlTargets>();
                                for (byte j = 0; j < 20; j++)
                                {
                                    tParam = new byte[3];
                                    // The request bytes are group, level and target ID, so loop
                                    // 19, target 5 sends 2, 3, 5.
                                    tParam[0] = Convert.ToByte(i / 8);
                                    tParam[1] = Convert.ToByte(i % 8);
                                    tParam[2] = j;
                                    CsConst.IsCheckParam3 = true;
                                    CsConst.bytParam1 = tParam[0];
                                    CsConst.bytParam2 = tParam[1];
                                    CsConst.bytParam3 = tParam[2];
                                    if (CsConst.mySends.AddBufToSndList(tParam, 13635, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                    {
                                        ControlTargets mControlTargets = new ControlTargets();
                                        mControlTargets.ID = j;
                                        mControlTargets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        mControlTargets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        mControlTargets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        mControlTargets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        mControlTargets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        mControlTargets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        mControlTargets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                        // isSave false marks the target as matching the device, so
                                        // an upload without restore does not send it again.
                                        mControlTargets.isSave = false;
                                        myControlTargets.Add(mControlTargets);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam3 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam3 = false;
                                    
                                    if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(31 + this.mySensorInformation[i / 8].ID); } }
                                }
                                // The new list replaces the level at position i % 8, which equals
                                // LevelID because page 3 also ran the level loop above. If any
                                // target fails, the read ends before this point and the level
                                // keeps its old list.
                                this.mySensorInformation[i / 8].myLevelInfo[i % 8].LevelTargets = myControlTargets;
                            }
                        }
                    }
                }
                #endregion
                //回路动作完成
                this.MyRead2UpFlags[2] = true;
            }
            #endregion

            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(40); } }

            #region 传感器情景
            if (intActivePage == 0 || intActivePage == 4) //  4:传感器情景
            {
                // Live readings are read only for wireless types in
                // DralatoSensorDeviceTypeWirless. The index i runs 2, 3, 5, 6 and 7 (4 is skipped)
                // and is sent as request bytes 5, i, 1. A failed request does not end the read:
                // that reading keeps its old text and the loop moves on.
                if (DralatoSensorDeviceTypeList.DralatoSensorDeviceTypeWirless.Contains(intDeviceType))
                {
                    byte[] tmpParm = new byte[3];
                    for (int i = 2; i < 8; i++)
                    {
                        if (i != 4)
                        {
                            tmpParm[0] = 5;
                            tmpParm[1] = (byte)i;  //温度
                            tmpParm[2] = 0x01;
                            if (CsConst.mySends.AddBufToSndList(tmpParm, 58617, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                // Reply byte 26 gives the kind of value, and 0x02 is a temperature
                                // stored as a 4-byte float.
                                if (CsConst.myReceiveTmp.myRevBuf[26] == 0x02)
                                {
                                    //说明是温度
                                    string pwm = CsConst.myReceiveTmp.myRevBuf[33].ToString("X2") +
                                        CsConst.myReceiveTmp.myRevBuf[32].ToString("X2") +
                                        CsConst.myReceiveTmp.myRevBuf[31].ToString("X2") +
                                        CsConst.myReceiveTmp.myRevBuf[30].ToString("X2");
                                    // The hex string lists bytes 33 down to 30, the regex splits
                                    // it back into those four bytes, and Reverse restores the
                                    // order 30 to 33 for BitConverter. On a little-endian machine,
                                    // byte 30 is therefore the lowest byte, so 00 00 C8 41 reads
                                    // as 25 and shows "25°C".
                                    System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(pwm, @"[0-9A-Fa-f]{2}");
                                    byte[] bytes = new byte[mc.Count];
                                    for (int j = 0; j < bytes.Length; j++) bytes[j] = byte.Parse(mc[j].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
                                    Single tF = BitConverter.ToSingle(Enumerable.Reverse(bytes).ToArray(), 0);
                                    sCurrentTemperature = tF.ToString() + "°C";
                                }
                                else
                                {
                                    //湿度     //co2       tVOC值  //PM2.5
                                    string pwm = CsConst.myReceiveTmp.myRevBuf[30].ToString("X2") +
                                        CsConst.myReceiveTmp.myRevBuf[31].ToString("X2") +
                                        CsConst.myReceiveTmp.myRevBuf[32].ToString("X2") +
                                        CsConst.myReceiveTmp.myRevBuf[33].ToString("X2");
                                    // Other kinds are a big-endian 32-bit integer from bytes 30 to
                                    // 33, so 00 00 01 F4 gives 500. Convert.ToInt32 with base 16
                                    // reads the eight hex digits as a signed value, so a byte 30
                                    // of 0x80 or more gives a negative number.
                                    int result = Convert.ToInt32(pwm, 16);
                                    // Kinds 0x03, 0x05, 0x06 and 0x07 each fill one display
                                    // string, and any other kind changes nothing.
                                    if (CsConst.myReceiveTmp.myRevBuf[26] == 0x03)
                                    {
                                        sCurrentHumidity = result.ToString() + "%RH";
                                    }
                                    else if (CsConst.myReceiveTmp.myRevBuf[26] == 0x05)
                                    {
                                        if (intDeviceType == 58047)
                                        {
                                            sCurrentTVOC = CsConst.mstrINIDefault.IniReadValue("public", "99962", "") + ":" + CsConst.myReceiveTmp.myRevBuf[33].ToString();
                                        }
                                        else
                                        {
                                            // TVOC is reported in hundredths, so 1234 shows as
                                            // "12.34ug/m3". Type 58047 instead shows an INI text
                                            // followed by reply byte 33 alone.
                                            sCurrentTVOC = (result * 0.01).ToString() + "ug/m3";
                                        }
                                    }
                                    else if (CsConst.myReceiveTmp.myRevBuf[26] == 0x06)
                                    {
                                        sCurrentPM25 = result.ToString() + "ug/m3";
                                    }
                                    else if (CsConst.myReceiveTmp.myRevBuf[26] == 0x07)
                                    {
                                        sCurrentCO2 = result.ToString() + "ppm";
                                    }
                                }
                                HDLUDP.TimeBetwnNext(20);
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            {
                                CsConst.calculationWorker.ReportProgress(40 + i);
                            }
                        }
                    }
                }
                //情景模式完成
                this.MyRead2UpFlags[3] = true;
            }
            #endregion
            #region 读取传感器开关量状态
            if (intActivePage == 0 || intActivePage == 5)
            {
                #region 读取传感器开关量参数
                // Reads timing for every existing level of group num1, or of all groups in a
                // backup. The request bytes are group, 1 and LevelID, and reply bytes 28 to 40
                // fill the timing fields in order.
                for (byte i = 0; i < this.mySensorInformation.Count; i++)
                {
                    if (this.mySensorInformation[i].ID == num1 || CsConst.isBackUp)
                    {
                        for (int j = 0; j < this.mySensorInformation[i].myLevelInfo.Count; j++)
                        {
                            tParam = new byte[3];
                            tParam[0] = this.mySensorInformation[i].ID;
                            tParam[1] = 1;
                            tParam[2] = this.mySensorInformation[i].myLevelInfo[j].LevelID;
                            CsConst.IsCheckParam3 = true;
                            CsConst.bytParam1 = tParam[0];
                            CsConst.bytParam2 = tParam[1];
                            CsConst.bytParam3 = tParam[2];
                            //接受数据格式！
                            //D2	传感器ID
                            //D3	组
                            //D4	第x组
                            //D5	逻辑类型
                            //D6	系统类型
                            //D7	选择周几
                            //D8	年
                            //D9	月
                            //D10	日
                            //D11	时
                            //D12	分
                            //D13	年
                            //D14	月
                            //D15	日
                            //D16	时
                            //D17	分
                            if (CsConst.mySends.AddBufToSndList(tParam, 13667, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                this.mySensorInformation[i].myLevelInfo[j].bytLogicType = CsConst.myReceiveTmp.myRevBuf[28];
                                this.mySensorInformation[i].myLevelInfo[j].bytSysType = CsConst.myReceiveTmp.myRevBuf[29];
                                this.mySensorInformation[i].myLevelInfo[j].bytChooseDay = CsConst.myReceiveTmp.myRevBuf[30];
                                this.mySensorInformation[i].myLevelInfo[j].bytY1 = CsConst.myReceiveTmp.myRevBuf[31];
                                this.mySensorInformation[i].myLevelInfo[j].bytM1 = CsConst.myReceiveTmp.myRevBuf[32];
                                this.mySensorInformation[i].myLevelInfo[j].bytD1 = CsConst.myReceiveTmp.myRevBuf[33];
                                this.mySensorInformation[i].myLevelInfo[j].bytH1 = CsConst.myReceiveTmp.myRevBuf[34];
                                this.mySensorInformation[i].myLevelInfo[j].bytF1 = CsConst.myReceiveTmp.myRevBuf[35];
                                this.mySensorInformation[i].myLevelInfo[j].bytY2 = CsConst.myReceiveTmp.myRevBuf[36];
                                this.mySensorInformation[i].myLevelInfo[j].bytM2 = CsConst.myReceiveTmp.myRevBuf[37];
                                this.mySensorInformation[i].myLevelInfo[j].bytD2 = CsConst.myReceiveTmp.myRevBuf[38];
                                this.mySensorInformation[i].myLevelInfo[j].bytH2 = CsConst.myReceiveTmp.myRevBuf[39];
                                this.mySensorInformation[i].myLevelInfo[j].bytF2 = CsConst.myReceiveTmp.myRevBuf[40];
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam3 = false;
                                return false;
                            }
                            CsConst.IsCheckParam3 = false;
                        }
                    }
                    if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(40 + i); } }
                }
                #endregion
                //情景控制模块完成
                this.MyRead2UpFlags[4] = true;
            }
            #endregion




            #endregion

            #region 读取完成
            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(50); } }

            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(100); } }

            #endregion
            return true;
        }

        /// <summary>
        /// Writes the sections chosen by intActivePage from this object to the device and returns
        /// false at the first failed request, leaving later sections unwritten. num1 and num2
        /// select the group and level as on download, while CsConst.isRestore widens them to all
        /// groups, levels and targets. DevName must be "subnet-device\remark", and its remark part
        /// is written as the device remark only on restore.
        /// </summary>
        public bool UploadInfosToDevice(string DevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            string DevRev = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte tSubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte tDeviceID = byte.Parse(DevName.Split('-')[1].ToString());

            byte[] tParam = null;
            byte[]  thisParam = new byte[20];

            #region 同步设备备注
            if (CsConst.isRestore)
            {
                // On restore, the device remark goes out first. If it fails, the upload ends
                // before any setting is sent.
                if (RENVETOSysPF.ModifyDeviceMainRemark(tSubnetID, tDeviceID, DevRev, intDeviceType, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            #endregion

            #region F5 写入设备时间相关  操作码0xDA00
            if (intActivePage == 0 || intActivePage == 1)   //  1:回路编辑
            {
                if (intDeviceType != 0xe2bd)
                {
                    tParam = this.arayTime;
                    // isCheckF5orF8 stays set across the time write and the following 13627 write.
                    // It is cleared after the 13627 write, or when either write fails.
                    CsConst.isCheckF5orF8 = true;
                    //接受数据格式！
                    if (CsConst.mySends.AddBufToSndList(tParam, 55810, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                        return false;
                    }
                    if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(3); } }
                }
                else
                {
                    
                    #region F工程模式  操作码0x3106
                    {
                        tParam = new byte[1];
                        tParam[0] = bytATEDevicID;
                        //接受数据格式！
                        //D0	工程模式
                        if (CsConst.mySends.AddBufToSndList(tParam, 12550, tSubnetID, tDeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    #endregion
                }
                #region F6 写入执行回路启用状态
                {
                    tParam = new byte[1];
                    tParam[0] = bytEnable;
                    //接受数据格式！
                    if (CsConst.mySends.AddBufToSndList(tParam, 13627, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                        return false;
                    }
                    CsConst.isCheckF5orF8 = false;
                    if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(4); } }
                }
                #endregion
            }
            #endregion

            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(10); } }

            #region 写入状态列表参数
            if (intActivePage == 0 || intActivePage == 2)
            {
                #region 写入传感器输入状态
                for (byte i = 0; i < this.mySensorInformation.Count; i++)
                {
                    if (this.mySensorInformation[i].ID == num1 || CsConst.isRestore)
                    {
                        for (byte j = 0; j < this.mySensorInformation[i].myLevelInfo.Count; j++)
                        {
                            {
                                // Only group 3, levels 0 and 1, carry ranges. Every other level
                                // sends nothing here but still advances the progress report.
                                if (this.mySensorInformation[i].ID == 3 && (this.mySensorInformation[i].myLevelInfo[j].LevelID == 0 || this.mySensorInformation[i].myLevelInfo[j].LevelID == 1))
                                {
                                    tParam = new byte[6];
                                    tParam[0] = this.mySensorInformation[i].ID;
                                    tParam[1] = this.mySensorInformation[i].myLevelInfo[j].LevelID;
                                    int tR1 = this.mySensorInformation[i].myLevelInfo[j].Range1;
                                    int tR2 = this.mySensorInformation[i].myLevelInfo[j].Range2;

                                    // Each range goes out high byte first, so Range1 = 1000 gives
                                    // 3 and 232.
                                    tParam[2] = Convert.ToByte(tR1 / 256);
                                    tParam[3] = Convert.ToByte(tR1 % 256);
                                    tParam[4] = Convert.ToByte(tR2 / 256);
                                    tParam[5] = Convert.ToByte(tR2 % 256);
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = tParam[0];
                                    CsConst.bytParam2 = tParam[1];
                                    //接受数据格式！?
                                    //D2设备首个通道导通电阻设置,置顶阈值*10
                                    //D3设备次通道导通电阻设置,置顶阈值*10
                                    //D4光照频率统计范围 0=200; 1=1000; 2=10000; 3=60000; 4=100000; 5= 1000000.
                                    //D5非光照应答频率,单位: 1秒
                                    //D6光照应答频率,单位: 1秒
                                    //D7光照触发停止频率,单位:1秒   一个字节形式
                                    if (CsConst.mySends.AddBufToSndList(tParam, 13622, tSubnetID, tDeviceID, false, true, true, false, DevicestrIP, 0))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                    
                                }
                            }
                            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(10 + (j + 1)); } }
                        }
                    }
                }
                #endregion
                #region 写入传感器推送
                for (byte i = 0; i < this.mySensorInformation.Count; i++)
                {
                    if (this.mySensorInformation[i].ID == num1 || CsConst.isRestore)
                    {
                        for (int j = 0; j < this.mySensorInformation[i].myLevelInfo.Count; j++)
                        {
                            // Push settings are written for every level of the chosen group,
                            // whether or not they changed. The six request bytes are group, 1,
                            // LevelID, enable, subnet and device.
                            tParam = new byte[6];
                            tParam[0] = this.mySensorInformation[i].ID;
                            tParam[1] = 1;
                            tParam[2] = this.mySensorInformation[i].myLevelInfo[j].LevelID;
                            tParam[3] = this.mySensorInformation[i].myLevelInfo[j].bytPushEnable;
                            tParam[4] = this.mySensorInformation[i].myLevelInfo[j].bytPushSubnetID;
                            tParam[5] = this.mySensorInformation[i].myLevelInfo[j].bytPushDeviceID;
                            CsConst.IsCheckParam3 = true;
                            CsConst.bytParam1 = tParam[0];
                            CsConst.bytParam2 = tParam[1];
                            CsConst.bytParam3 = tParam[2];

                            if (CsConst.mySends.AddBufToSndList(tParam, 13669, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam3 = false;
                                return false;
                            }
                            CsConst.IsCheckParam3 = false;

                        }
                    }
                    if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(20 + i); } }
                }
                #endregion

            }
            #endregion

            #region 写入回路动作参数
            if (intActivePage == 0 || intActivePage == 3)
            {
                #region 写入每一回路开启参数
                // All 40 enable bytes go out in one request, and the 40 loop IDs in another. Both
                // are sent for page 3 whatever num1 and num2 are.
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(this.arayLogicEnable, 13683, tSubnetID, tDeviceID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
                #endregion

                #region 写入每一回路开启参数  操作码13687
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(this.arayLogicID, 13687, tSubnetID, tDeviceID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
                #endregion

                #region 写入置顶的有效目标数
                for (int j = 0; j < this.mySensorInformation.Count; j++)
                {
                    SensorInformation tSensorInformation = this.mySensorInformation[j];
                    // num1 and num2 must be 0 to 255 here, because Convert.ToByte runs before
                    // isRestore is checked.
                    if (tSensorInformation.ID == Convert.ToByte(num1) || CsConst.isRestore)
                    {
                        for (int k = 0; k < tSensorInformation.myLevelInfo.Count; k++)
                        {
                            SensorLevelInfo tSensorLevelInfo = tSensorInformation.myLevelInfo[k];
                            if (tSensorLevelInfo.LevelID == Convert.ToByte(num2) || CsConst.isRestore)
                            {
                                // intActiveObj collects bit i for each target at position i whose
                                // Type is neither 0 nor 0xFF. Active targets 0 and 2 give 0b101 =
                                // 5, stored as 5, 0, 0. Twenty targets use bits 0 to 19, which fit
                                // inside the three bytes.
                                int intActiveObj = 0;
                                #region 写目标数量

                                for (int i = 0; i < tSensorLevelInfo.LevelTargets.Count; i++)
                                {
                                    if (tSensorLevelInfo.LevelTargets[i].Type != 0 &&
                                        tSensorLevelInfo.LevelTargets[i].Type != 0xff)
                                    {
                                        intActiveObj = intActiveObj | (1 << i);
                                    }

                                    // A target is sent only when marked isSave, or always on
                                    // restore. A successful send clears isSave, so a second upload
                                    // without changes skips it.
                                    if (tSensorLevelInfo.LevelTargets[i].isSave || CsConst.isRestore)
                                    {


                                        tParam = new byte[10];
                                        tParam[0] = tSensorInformation.ID;
                                        tParam[1] = tSensorLevelInfo.LevelID;
                                        tParam[2] = tSensorLevelInfo.LevelTargets[i].ID;
                                        tParam[3] = tSensorLevelInfo.LevelTargets[i].Type;
                                        tParam[4] = tSensorLevelInfo.LevelTargets[i].SubnetID;
                                        tParam[5] = tSensorLevelInfo.LevelTargets[i].DeviceID;
                                        tParam[6] = tSensorLevelInfo.LevelTargets[i].Param1;
                                        tParam[7] = tSensorLevelInfo.LevelTargets[i].Param2;
                                        tParam[8] = tSensorLevelInfo.LevelTargets[i].Param3;
                                        tParam[9] = tSensorLevelInfo.LevelTargets[i].Param4;
                                        CsConst.bytParam1 = tParam[0];
                                        CsConst.bytParam2 = tParam[1];
                                        CsConst.bytParam3 = tParam[2];
                                        CsConst.IsCheckParam3 = true;
                                        if (CsConst.mySends.AddBufToSndList(tParam, 13633, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                        {
                                            tSensorLevelInfo.LevelTargets[i].isSave = false;
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam3 = false;
                                            return false;
                                        }

                                        CsConst.IsCheckParam3 = false;

                                        if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(30 + this.mySensorInformation[j].ID + 1); } }
                                    }
                                }
                                #endregion
                                #region 写目标使能


                                // thisParam refers to the stored arayTargetEnable, so the new mask
                                // bytes stay in the object. Level L writes byte L * 3 + 1 (low), L
                                // * 3 + 2 and L * 3 + 3 (high), and all 25 bytes go out. Without
                                // an earlier loop-action read, the other bytes are the zeros the
                                // field starts with.
                                thisParam = tSensorInformation.arayTargetEnable;
                                thisParam[tSensorLevelInfo.LevelID * 3 + 3] = Convert.ToByte((intActiveObj & 0xFF0000) >> 16);
                                thisParam[tSensorLevelInfo.LevelID * 3 + 2] = Convert.ToByte((intActiveObj & 0xFF00) >> 8);
                                thisParam[tSensorLevelInfo.LevelID * 3 + 1] = Convert.ToByte((intActiveObj) % 256);
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = thisParam[0];
                                // A failed mask write ends the upload, while target writes already
                                // sent for the level stay on the device.
                                if (CsConst.mySends.AddBufToSndList(thisParam, 13691, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                                {

                                    HDLUDP.TimeBetwnNext(50);
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam1 = false;

                                #endregion
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(40); } }
            
            #region 传感器情景
            if (intActivePage == 0 || intActivePage == 4) //  4:传感器情景
            {

            }
            #endregion

            #region 写入传感器输入状态开关量状态
            if (intActivePage == 0 || intActivePage == 5)
            {
                for (byte i = 0; i < this.mySensorInformation.Count; i++)
                {
                    if (this.mySensorInformation[i].ID == num1 || CsConst.isRestore)
                    {
                        for (int j = 0; j < this.mySensorInformation[i].myLevelInfo.Count; j++)
                        {
                            // Timing is written for every level of the chosen group as 16 bytes:
                            // group, 1, LevelID, then the 13 timing fields in field order.
                            tParam = new byte[16];
                            tParam[0] = this.mySensorInformation[i].ID;
                            tParam[1] = 1;
                            tParam[2] = this.mySensorInformation[i].myLevelInfo[j].LevelID;
                            tParam[3] = this.mySensorInformation[i].myLevelInfo[j].bytLogicType;
                            tParam[4] = this.mySensorInformation[i].myLevelInfo[j].bytSysType;
                            tParam[5] = this.mySensorInformation[i].myLevelInfo[j].bytChooseDay;
                            tParam[6] = this.mySensorInformation[i].myLevelInfo[j].bytY1;
                            tParam[7] = this.mySensorInformation[i].myLevelInfo[j].bytM1;
                            tParam[8] = this.mySensorInformation[i].myLevelInfo[j].bytD1;
                            tParam[9] = this.mySensorInformation[i].myLevelInfo[j].bytH1;
                            tParam[10] = this.mySensorInformation[i].myLevelInfo[j].bytF1;
                            tParam[11] = this.mySensorInformation[i].myLevelInfo[j].bytY2;
                            tParam[12] = this.mySensorInformation[i].myLevelInfo[j].bytM2;
                            tParam[13] = this.mySensorInformation[i].myLevelInfo[j].bytD2;
                            tParam[14] = this.mySensorInformation[i].myLevelInfo[j].bytH2;
                            tParam[15] = this.mySensorInformation[i].myLevelInfo[j].bytF2;
                            CsConst.IsCheckParam3 = true;
                            CsConst.bytParam1 = tParam[0];
                            CsConst.bytParam2 = tParam[1];
                            CsConst.bytParam3 = tParam[2];

                            if (CsConst.mySends.AddBufToSndList(tParam, 13665, tSubnetID, tDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP, 0))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam3 = false;
                                return false;
                            }
                            CsConst.IsCheckParam3 = false;
                        }
                    }
                    if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(30 + i); } }
                }
            }
            #endregion

            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(50); } }

            #region 保存回路编辑的执行回路启用状态、回路开关状态
            // Page 253 sends only the loop enables and loop IDs. Apart from the restore remark
            // write, no other section runs for it, because each of those checks for pages 0 to 5.
            if (intActivePage == 253)
            {
                #region 写入每一回路开启参数
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(this.arayLogicEnable, 13683, tSubnetID, tDeviceID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
                #endregion

                #region 写入每一回路开启参数  操作码13687
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(this.arayLogicID, 13687, tSubnetID, tDeviceID, false, true, true, false, DevicestrIP, 0))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
                #endregion
            }
            #endregion


            #region 写入完成
            if (CsConst.calculationWorker != null) { if (CsConst.calculationWorker.IsBusy) { CsConst.calculationWorker.ReportProgress(100); } }
            #endregion

            return true;
        }
    }
}
