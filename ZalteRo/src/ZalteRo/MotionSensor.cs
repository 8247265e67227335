/*
 * Holds a motion sensor's settings in memory and moves them between that copy and the device, one
 * page at a time. DownloadMotionInfosToBuffer sends read commands and copies fields out of the
 * shared reply buffer. UploadMotionInfosToDevice sends write commands only for values whose isSave
 * flags are set, then clears those flags. The target lists for the four actions go through
 * ReadTargets, WriteTargets, ListOfAction and TargetOf, and each entry is keyed by its target
 * number. Before each keyed request the shared CsConst match flags are set, and they are cleared
 * afterwards whether the send succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 移动(人体)传感器(frmMotion 的设备，类型 MotionSenserDeviceTypeList.SensorsDeviceTypeList)：
    /// 页1 基本信息(两个使能、灵敏度)，页2 配置(报告延时、动作延时、短时间、两种动作各 99 个目标)，
    /// 页3 预设模式(使能、延时、8 个目标)，页4 派对主从(模式、20 个派对设备、两种主机动作各 20 个目标)。
    /// 读写都用 CsConst.mySends 发到设备，回复在 CsConst.myReceiveTmp.myRevBuf(数据从第 25 字节起)
    /// </summary>
    [Serializable]
    public class MotionSensor : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// 传感器的总线命令。代码里没有这些命令的值：取自代码哪里都没用的一段(0xF280..)，读 X 的写为 X + 2
        /// (和总线设备替身的配对一样)，每对相隔 4，回复 X + 1 碰不到别的成员；和真的设备不同
        /// </summary>
        public enum Command
        {
            /// <summary>数据：使能1、使能2、灵敏度</summary>
            ReadBasic = 0xF280,
            /// <summary>
            /// WriteBasic sends the three bytes in the same order ReadBasic returns them: enable 1,
            /// enable 2, sensitivity.
            /// </summary>
            WriteBasic = 0xF282,
            /// <summary>数据：报告延时(秒，高位在前两字节)、动作延时(秒，两字节)</summary>
            ReadDelay = 0xF284,
            WriteDelay = 0xF286,
            /// <summary>数据：短时间使能(位7)、短时间</summary>
            ReadShortTime = 0xF288,
            WriteShortTime = 0xF28A,
            /// <summary>键：动作(0、1 两种动作，2、3 两种主机动作)、目标号；数据：类型、子网、设备、参数1-4、有效</summary>
            ReadTarget = 0xF28C,
            WriteTarget = 0xF28E,
            /// <summary>数据：预设使能、预设延时(秒，两字节)</summary>
            ReadPreset = 0xF290,
            WritePreset = 0xF292,
            /// <summary>键：目标号；数据：类型、子网、设备、参数1-4、参数5</summary>
            ReadPresetTarget = 0xF294,
            WritePresetTarget = 0xF296,
            /// <summary>数据：派对模式</summary>
            ReadPartyMode = 0xF298,
            WritePartyMode = 0xF29A,
            /// <summary>键：派对设备号；数据：使能、子网、设备</summary>
            ReadPartyInfo = 0xF29C,
            WritePartyInfo = 0xF29E,
        }

        /// <summary>
        /// One party slot, filled from a ReadPartyInfo reply. isSaveInfo marks the slot as edited
        /// so the upload writes it, and it is cleared after a read or after a successful write.
        /// </summary>
        [Serializable]
        public class PartyInfo
        {
            public byte bytEnable;
            public byte bytSubnetID;
            public byte bytDeviceID;
            public bool isSaveInfo;
        }

        /// <summary>
        /// Page 3 reads preset targets 0..7. Pages 4 and 254 read host-action targets 0..19, and
        /// page 4 also reads party slots 0..19. These counts are also the divisors of the progress
        /// percentage.
        /// </summary>
        public const int PresetTargetCount = 8;
        public const int PartyTargetCount = 20;
        public const int PartyCount = 20;

        /// <summary>
        /// 页1-4 读过后为 true
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[4];

        public byte bytEnable1;
        public byte bytEnable2;
        public byte bytSensitivity;

        /// <summary>
        /// Both delays are whole seconds held as int, but they travel as two bytes with the high
        /// byte first, so only 0..65535 round-trip; 300 goes out as 1, 44. Setting either isSave
        /// flag causes both delays to be written.
        /// </summary>
        public int ReportDelay;
        public bool isSaveReportDelay;
        public int ActionDelay;
        public bool isSaveActionDelay;
        /// <summary>
        /// Sent together with bytShortTime in one frame; either isSave flag makes the upload write
        /// both bytes.
        /// </summary>
        public byte bytEnableOfShortTime;
        public bool isSaveEnableOfShortTime;
        public byte bytShortTime;
        public bool isSaveShortTime;
        /// <summary>
        /// 两种动作的目标(动作 0、1)
        /// </summary>
        public List<UVCMD.ControlTargets> myTargetList1 = new List<UVCMD.ControlTargets>();
        /// <summary>
        /// Entries are found by ControlTargets.ID, not by position. TargetOf appends an entry the
        /// first time an ID is read, so list order follows read order.
        /// </summary>
        public List<UVCMD.ControlTargets> myTargetList2 = new List<UVCMD.ControlTargets>();

        public byte bytPresetEnable;
        public bool isSavePresetEnable;
        /// <summary>
        /// Sent in the same frame as bytPresetEnable, and only when isSavePresetEnable is set; the
        /// delay has no flag of its own.
        /// </summary>
        public int PresteDelay;
        public List<UVCMD.ControlTargets> myTargetList3 = new List<UVCMD.ControlTargets>();

        public byte bytPartyMode;
        public bool isSavePartyMode;
        /// <summary>
        /// The index equals the party slot number. The download pads the list with empty entries up
        /// to each slot it reads, and the upload writes only slots that have isSaveInfo set.
        /// </summary>
        public List<PartyInfo> myPartyInfo = new List<PartyInfo>();
        /// <summary>
        /// 两种主机动作的目标(动作 2、3)
        /// </summary>
        public List<UVCMD.ControlTargets> myTargetList4 = new List<UVCMD.ControlTargets>();
        public List<UVCMD.ControlTargets> myTargetList5 = new List<UVCMD.ControlTargets>();

        /// <summary>
        /// 从设备读到 buffer。intActivePage：1 基本信息，2 配置(num1 动作，num2..num3 目标号范围)，3 预设模式，
        /// 4 派对主从(num1 主机动作 0/1)，255 只读动作 num1 的 num2..num3 目标，254 只读主机动作 num1(2/3)的目标
        /// </summary>
        public bool DownloadMotionInfosToBuffer(string DevName, int intDeviceType, int intActivePage, byte num1, byte num2, byte num3)
        {
            // DevName looks like "1-23\..." here: the text before the first backslash is trimmed
            // and split on '-', giving subnet 1 and device 23. byte.Parse throws on text that is
            // not a number from 0 to 255, and a name without '-' fails on index 1.
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(DevName.Split('-')[0]);
            byte bytDevID = byte.Parse(DevName.Split('-')[1]);
            // The wireless flag is passed to every send this method makes.
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);

            if (intActivePage == 1)
            {
                // On a failed send the method returns false at once and leaves the fields and
                // MyRead2UpFlags unchanged. The reply bytes are read only after a send succeeds.
                if (!CsConst.mySends.AddBufToSndList(null, (int)Command.ReadBasic, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                bytEnable1 = buf[25];
                bytEnable2 = buf[26];
                bytSensitivity = buf[27];
                HDLUDP.TimeBetwnNext(20);
            }
            else if (intActivePage == 2)
            {
                if (!CsConst.mySends.AddBufToSndList(null, (int)Command.ReadDelay, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                // Two bytes, high byte first: 0x01, 0x2C gives 1*256+44 = 300 seconds. The isSave
                // flags are cleared because the buffer now matches the device.
                ReportDelay = buf[25] * 256 + buf[26];
                ActionDelay = buf[27] * 256 + buf[28];
                isSaveReportDelay = false;
                isSaveActionDelay = false;
                HDLUDP.TimeBetwnNext(20);
                if (!CsConst.mySends.AddBufToSndList(null, (int)Command.ReadShortTime, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                buf = CsConst.myReceiveTmp.myRevBuf;
                bytEnableOfShortTime = buf[25];
                bytShortTime = buf[26];
                isSaveEnableOfShortTime = false;
                isSaveShortTime = false;
                HDLUDP.TimeBetwnNext(20);
                // The targets of action num1, numbers num2..num3, are read last. If this read
                // fails, the method returns false before the page is marked as read, even though
                // the delay and short-time fields are already updated.
                if (!ReadTargets(bytSubID, bytDevID, isWireless, num1, num2, num3)) return false;
            }
            else if (intActivePage == 3)
            {
                if (!CsConst.mySends.AddBufToSndList(null, (int)Command.ReadPreset, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                bytPresetEnable = buf[25];
                PresteDelay = buf[26] * 256 + buf[27];
                isSavePresetEnable = false;
                HDLUDP.TimeBetwnNext(20);
                for (byte i = 0; i < PresetTargetCount; i++)
                {
                    // The key byte i is registered before the send, and IsCheckParam1 is cleared
                    // on both the failure and success paths, so the flag never stays set for a
                    // later unrelated send.
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = i;
                    if (!CsConst.mySends.AddBufToSndList(new byte[] { i }, (int)Command.ReadPresetTarget, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    // Preset replies start their target fields at byte 26, after a single key
                    // byte; action targets start one byte later. Param5 follows Param4 at byte 33.
                    UVCMD.ControlTargets oTarget = TargetOf(myTargetList3, i, CsConst.myReceiveTmp.myRevBuf, 26);
                    oTarget.Param5 = CsConst.myReceiveTmp.myRevBuf[33];
                    oTarget.isSaveValid = false;
                    // Progress is counted per slot: after i = 3 the report is 4*100/8 = 50.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((i + 1) * 100 / PresetTargetCount);
                }
            }
            else if (intActivePage == 4)
            {
                if (!CsConst.mySends.AddBufToSndList(null, (int)Command.ReadPartyMode, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                bytPartyMode = CsConst.myReceiveTmp.myRevBuf[25];
                isSavePartyMode = false;
                HDLUDP.TimeBetwnNext(20);
                for (byte i = 0; i < PartyCount; i++)
                {
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = i;
                    if (!CsConst.mySends.AddBufToSndList(new byte[] { i }, (int)Command.ReadPartyInfo, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    while (myPartyInfo.Count <= i) myPartyInfo.Add(new PartyInfo());
                    byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                    // The list has just been padded, so index i exists. The slot fields come from
                    // bytes 26-28, after the key byte at 25.
                    myPartyInfo[i].bytEnable = buf[26];
                    myPartyInfo[i].bytSubnetID = buf[27];
                    myPartyInfo[i].bytDeviceID = buf[28];
                    myPartyInfo[i].isSaveInfo = false;
                }
                // Host action num1 (0 or 1) becomes action code num1 + 2. So num1 = 0 fills
                // myTargetList4 and num1 = 1 fills myTargetList5, always over the full range
                // 0..19.
                if (!ReadTargets(bytSubID, bytDevID, isWireless, (byte)(num1 + 2), 0, PartyTargetCount - 1)) return false;
            }
            else if (intActivePage == 255)
            {
                // Pages 255 and 254 return the target result directly. They never touch
                // MyRead2UpFlags or send the final 100 report, which also keeps the flag index
                // further down limited to pages 1-4.
                return ReadTargets(bytSubID, bytDevID, isWireless, num1, num2, num3);
            }
            else if (intActivePage == 254)
            {
                // Here num1 must already be the action code 2 or 3, unlike page 4, which adds 2
                // itself.
                return ReadTargets(bytSubID, bytDevID, isWireless, num1, 0, PartyTargetCount - 1);
            }
            else
                return false;
            // This line is reached only for pages 1-4, so intActivePage - 1 is always 0..3.
            MyRead2UpFlags[intActivePage - 1] = true;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 把 buffer 里改过的写到设备：页1 基本信息(总是写)，页2 延时、短时间和动作 0、1 的目标，
        /// 页3 预设模式和它的目标，页4 派对模式、派对设备和主机动作的目标
        /// </summary>
        public bool UploadMotionInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(DevName.Split('-')[0]);
            byte bytDevID = byte.Parse(DevName.Split('-')[1]);
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);

            if (intActivePage == 1)
            {
                // Page 1 has no isSave flags, so it is written every time.
                byte[] arayTmp = new byte[] { bytEnable1, bytEnable2, bytSensitivity };
                if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WriteBasic, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            else if (intActivePage == 2)
            {
                if (isSaveReportDelay || isSaveActionDelay)
                {
                    // Both delays share one frame, so editing either one rewrites both.
                    // ReportDelay 300 and ActionDelay 5 give 1, 44, 0, 5. Values above 65535 wrap
                    // in the unchecked byte casts.
                    byte[] arayTmp = new byte[] { (byte)(ReportDelay / 256), (byte)(ReportDelay % 256), (byte)(ActionDelay / 256), (byte)(ActionDelay % 256) };
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WriteDelay, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                    // The flags are cleared only after the send succeeds. If it fails they stay
                    // set, and the next upload sends the delays again.
                    isSaveReportDelay = false;
                    isSaveActionDelay = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                if (isSaveEnableOfShortTime || isSaveShortTime)
                {
                    byte[] arayTmp = new byte[] { bytEnableOfShortTime, bytShortTime };
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WriteShortTime, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                    isSaveEnableOfShortTime = false;
                    isSaveShortTime = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                // The action 0 list is written before the action 1 list. Unchanged entries are
                // skipped, so an untouched list sends nothing.
                if (!WriteTargets(bytSubID, bytDevID, isWireless, 0, myTargetList1)) return false;
                if (!WriteTargets(bytSubID, bytDevID, isWireless, 1, myTargetList2)) return false;
            }
            else if (intActivePage == 3)
            {
                if (isSavePresetEnable)
                {
                    byte[] arayTmp = new byte[] { bytPresetEnable, (byte)(PresteDelay / 256), (byte)(PresteDelay % 256) };
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WritePreset, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                    isSavePresetEnable = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                foreach (UVCMD.ControlTargets oTarget in myTargetList3)
                {
                    // A target is sent if its fields changed (isSave) or its valid flag changed
                    // (isSaveValid). The frame is the target number followed by the nine bytes the
                    // read reply carries from byte 26.
                    if (!oTarget.isSave && !oTarget.isSaveValid) continue;
                    byte[] arayTmp = new byte[] { oTarget.ID, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID, oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4, oTarget.Param5 };
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = oTarget.ID;
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WritePresetTarget, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    oTarget.isSave = false;
                    oTarget.isSaveValid = false;
                    HDLUDP.TimeBetwnNext(20);
                }
            }
            else if (intActivePage == 4)
            {
                if (isSavePartyMode)
                {
                    if (!CsConst.mySends.AddBufToSndList(new byte[] { bytPartyMode }, (int)Command.WritePartyMode, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                    isSavePartyMode = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                for (byte i = 0; i < myPartyInfo.Count; i++)
                {
                    if (!myPartyInfo[i].isSaveInfo) continue;
                    // The frame is the slot number, then enable, subnet and device, in the same
                    // order the read reply returns them after its key byte.
                    byte[] arayTmp = new byte[] { i, myPartyInfo[i].bytEnable, myPartyInfo[i].bytSubnetID, myPartyInfo[i].bytDeviceID };
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = i;
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WritePartyInfo, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    myPartyInfo[i].isSaveInfo = false;
                    HDLUDP.TimeBetwnNext(20);
                }
                // Action code 2 pairs with myTargetList4 and code 3 with myTargetList5, matching
                // the codes the read path uses.
                if (!WriteTargets(bytSubID, bytDevID, isWireless, 2, myTargetList4)) return false;
                if (!WriteTargets(bytSubID, bytDevID, isWireless, 3, myTargetList5)) return false;
            }
            else
                return false;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 动作 bytAction(0、1 两种动作，2、3 两种主机动作)的目标 bytFrom..bytTo 读到相应的列表
        /// </summary>
        private bool ReadTargets(byte bytSubID, byte bytDevID, bool isWireless, byte bytAction, byte bytFrom, byte bytTo)
        {
            // Action codes outside 0..3 have no list, so the method fails without sending
            // anything.
            List<UVCMD.ControlTargets> myList = ListOfAction(bytAction);
            if (myList == null) return false;
            // The counter is an int, so a range ending at 255 still stops. If bytFrom is greater
            // than bytTo, nothing is sent and the method returns true.
            for (int i = bytFrom; i <= bytTo; i++)
            {
                // Both key bytes, the action and the target number, are registered before the
                // send, and IsCheckParam2 is cleared on both paths.
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = bytAction;
                CsConst.bytParam2 = (byte)i;
                if (!CsConst.mySends.AddBufToSndList(new byte[] { bytAction, (byte)i }, (int)Command.ReadTarget, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
                // Action-target fields start at byte 27, after the two key bytes. The byte at 34
                // marks the target valid only when it is exactly 1.
                UVCMD.ControlTargets oTarget = TargetOf(myList, (byte)i, CsConst.myReceiveTmp.myRevBuf, 27);
                oTarget.IsValid = CsConst.myReceiveTmp.myRevBuf[34] == 1;
                oTarget.isSaveValid = false;
                // Progress is measured within the requested range: when reading 10..19, i = 14
                // reports 5*100/10 = 50.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress((i - bytFrom + 1) * 100 / (bytTo - bytFrom + 1));
            }
            return true;
        }

        /// <summary>
        /// 列表里改过的目标写到设备(动作 bytAction)
        /// </summary>
        private bool WriteTargets(byte bytSubID, byte bytDevID, bool isWireless, byte bytAction, List<UVCMD.ControlTargets> myList)
        {
            foreach (UVCMD.ControlTargets oTarget in myList)
            {
                if (!oTarget.isSave && !oTarget.isSaveValid) continue;
                // Ten bytes: action, target number, type, subnet, device, Param1-4, then validity
                // as 1 or 0. This is the read key followed by the reply layout.
                byte[] arayTmp = new byte[] { bytAction, oTarget.ID, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID,
                    oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4, (byte)(oTarget.IsValid ? 1 : 0) };
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = bytAction;
                CsConst.bytParam2 = oTarget.ID;
                if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WriteTarget, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
                // The flags are cleared only after the device accepts the frame. A failure returns
                // at once, so this target and every later one stay marked for the next upload.
                oTarget.isSave = false;
                oTarget.isSaveValid = false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>
        /// Maps action codes 0, 1, 2 and 3 to myTargetList1, 2, 4 and 5. The preset list
        /// myTargetList3 is used only by the page 3 code, and null means the action code is
        /// unknown.
        /// </summary>
        private List<UVCMD.ControlTargets> ListOfAction(byte bytAction)
        {
            switch (bytAction)
            {
                case 0: return myTargetList1;
                case 1: return myTargetList2;
                case 2: return myTargetList4;
                case 3: return myTargetList5;
            }
            return null;
        }

        /// <summary>
        /// 目标号 bytID 的目标(没有时加进列表)，填上回复里从 intStart 起的类型、子网、设备、参数1-4
        /// </summary>
        private static UVCMD.ControlTargets TargetOf(List<UVCMD.ControlTargets> myList, byte bytID, byte[] buf, int intStart)
        {
            // Looking up by ID means a re-read refreshes the existing object in place, so any
            // references to it stay valid; a first read appends a new one. isSave is cleared
            // because the fields now match the reply. Callers set IsValid, isSaveValid and Param5
            // themselves.
            UVCMD.ControlTargets oTarget = myList.FirstOrDefault(p => p.ID == bytID);
            if (oTarget == null)
            {
                oTarget = new UVCMD.ControlTargets();
                oTarget.ID = bytID;
                myList.Add(oTarget);
            }
            oTarget.Type = buf[intStart];
            oTarget.SubnetID = buf[intStart + 1];
            oTarget.DeviceID = buf[intStart + 2];
            oTarget.Param1 = buf[intStart + 3];
            oTarget.Param2 = buf[intStart + 4];
            oTarget.Param3 = buf[intStart + 5];
            oTarget.Param4 = buf[intStart + 6];
            oTarget.isSave = false;
            return oTarget;
        }
    }
}
