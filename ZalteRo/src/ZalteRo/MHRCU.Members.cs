/*
 * Reads an MHRCU's settings from a device over the bus, and writes key command groups,
 * RS232-to-bus targets and per-key byte tables back to it. Every exchange goes through
 * CsConst.mySends.AddBufToSndList, with DevicestrIP and a wireless flag taken from
 * CsConst.minAllWirelessDeviceType, and is followed by HDLUDP.TimeBetwnNext(20) before the next
 * frame. Reads go through ReadFromDevice, which returns a copy of the shared receive buffer whose
 * data starts at byte 25. Some frames set the shared CsConst.IsCheckParam flags and bytParam
 * values just before sending and clear the flag just after. DownloadMHRCUInforsFrmDevice fills
 * ChnList, Areas, Curtains and the port fields page by page, using the channel count from
 * ChannelCountOf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 混合酒店中控(MHRCU)上传用到的其余成员和从设备读取(下载)。
    /// 读用上传所写命令的读命令(写 X 的读是 X - 2，0xF018/0xF016 那样)；窗帘的读和 DeviceCommon 的 IOU(BusRCU)一样：
    /// 使能 0x1F08，开延时 0xE805，关延时 0xE809，运行时间 0xE804。
    /// </summary>
    public partial class MHRCU
    {
        /// <summary>232 口参数(0xE41E)，485 口用同样两个字节(0xDA5F)</summary>
        public byte Port232Param1;
        /// <summary>
        /// Download fills both bytes from 0xE41C, then again from 0xDA5D. A type in both the 232
        /// list and the 485 list ends up with the 485 values, because that read comes later.
        /// </summary>
        public byte Port232Param2;
        /// <summary>电压校正(0x3190 读 / 0x3192 写，和 DeviceCommon IOU 的 VoltageAdjust 一样)</summary>
        public byte AdjustV;
        public bool isSaveMinValueWhenCombination;
        /// <summary>楼梯灯互斥表(0x1702)</summary>
        public byte[] bytAryExclusion;
        /// <summary>功能使能(0x1708 读 / 0x170A 写，和 DeviceCommon IOU 一样)</summary>
        public byte[] arayFunctionEnable = new byte[10];
        /// <summary>逻辑时间：0..6 用 0xDA02，7 用 0xDA42</summary>
        public byte[] arayTime = new byte[8];
        /// <summary>门铃面板的 UV 状态(0x201A，每组两帧)</summary>
        public byte[] arayUVStaus = new byte[162];
        /// <summary>3527 的智能场景(逻辑)，DeviceCommon 的逻辑模型</summary>
        public Logic myNewLogic;
        /// <summary>3530 的蓝牙 30 系面板按键</summary>
        public List<MS04Key> LafiteMSkeys;
        public List<LockModeSetting> myLockModeSettings;
        /// <summary>备份里的设备类型(季节温度的新做法按它判断)</summary>
        public int DeviceTypeBackup;

        /// <summary>
        /// 窗帘离开模式(0x2F0E)：大类、小类、窗帘号、窗帘状态
        /// </summary>
        [Serializable]
        public class LockModeSetting
        {
            public byte LargeType;
            public byte SmallType;
            public byte CurtainNo;
            public byte CurtainStatus;
            public bool isSaveLockMode;
        }

        /// <summary>
        /// 按键的开(DryOnOrOffStatus 1，KeyTargets)或关(0，KeyOffTargets)指令组写到设备：每个目标一帧 0xD21E
        /// (按键、开关、目标序号、类型、子网、设备、参数1..4)，和第二代酒店主机的写法一样
        /// </summary>
        public bool ModifyDryCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte DryId, byte DryOnOrOffStatus)
        {
            // MSKeys is searched first, and LafiteMSkeys only when it has no match. In MSKeys,
            // DryId 5 matches the key with ID 6. In LafiteMSkeys, DryId 65 also matches ID 5
            // through ID + 60.
            MS04Key key = MSKeys.FirstOrDefault(p => p.ID - 1 == DryId) ?? (LafiteMSkeys == null ? null : LafiteMSkeys.FirstOrDefault(p => p.ID - 1 == DryId || p.ID + 60 == DryId));
            // A missing key, or a missing target list, counts as success with nothing sent.
            if (key == null) return true;
            // Only status 0 picks the off targets; any other value picks KeyTargets.
            List<UVCMD.ControlTargets> targets = DryOnOrOffStatus == 0 ? key.KeyOffTargets : key.KeyTargets;
            if (targets == null) return true;
            foreach (UVCMD.ControlTargets item in targets)
            {
                // The target number goes out zero-based, so ID 1 is sent as 0. Convert.ToByte
                // throws when ID - 1 falls outside 0..255.
                byte[] packet = new byte[] { DryId, DryOnOrOffStatus, Convert.ToByte(item.ID - 1), item.Type, item.SubnetID, item.DeviceID, item.Param1, item.Param2, item.Param3, item.Param4 };
                // The check flag is cleared right after the send and before the failure return, so
                // it is never left set when this method exits.
                CsConst.IsCheckParam3 = true;
                CsConst.bytParam1 = packet[0];
                CsConst.bytParam2 = packet[1];
                CsConst.bytParam3 = packet[2];
                bool isSent = CsConst.mySends.AddBufToSndList(packet, 0xD21E, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0);
                CsConst.IsCheckParam3 = false;
                // The first failed frame ends the loop with false; frames sent before it stay
                // written.
                if (!isSent) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>
        /// RS232 命令触发的总线目标写到设备：每个目标一帧 0xE40E(命令号 cmdId + 1 高低字节、目标序号、类型、子网、设备、参数1..4)，
        /// 和 SH5106BG 的写法一样
        /// </summary>
        public bool Modify232ToBusCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte cmdId, List<UVCMD.ControlTargets> tempRs232ToBus)
        {
            // A null target list counts as success with nothing sent.
            if (tempRs232ToBus == null) return true;
            foreach (UVCMD.ControlTargets tmp in tempRs232ToBus)
            {
                // The command number is cmdId + 1, sent high byte first: cmdId 299 gives 300, sent
                // as 1, 44. The target ID goes out as it is, not minus one as in the key write.
                byte[] Buf = new byte[] { Convert.ToByte((cmdId + 1) / 256), Convert.ToByte((cmdId + 1) % 256), Convert.ToByte(tmp.ID), tmp.Type, tmp.SubnetID, tmp.DeviceID, tmp.Param1, tmp.Param2, tmp.Param3, tmp.Param4 };
                if (!CsConst.mySends.AddBufToSndList(Buf, 0xE40E, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
                    return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>
        /// 按键的调光方向(IsDimmer, 0xD232)或调光保存(SaveDimmer, 0xE136)按 0xA2..0xA5 四块写(每块 60 个按键，最后一块 28 个)，
        /// 块号在第一个字节，和第二代酒店主机的写法一样
        /// </summary>
        bool SaveButtonBytesToDevice(byte bytSubID, byte bytDevID, int DeviceType, int command, Func<MS04Key, byte> value)
        {
            // The four blocks start at keys 0, 60, 120 and 180 and hold 60, 60, 60 and 28 keys,
            // 208 in all. Keys past index 207 are never sent.
            for (byte block = 0xA2; block <= 0xA5; block++)
            {
                int start = (block - 0xA2) * 60;
                int count = block == 0xA5 ? 0x1C : 60;
                // One extra byte holds the block number. Slots past MSKeys.Count stay 0, so a list
                // of 100 keys sends 40 zeros in block 0xA3 and only zeros in the last two blocks.
                byte[] strPacket = new byte[count + 1];
                strPacket[0] = block;
                for (int i = start; i < start + count && i < MSKeys.Count; i++)
                    strPacket[i - start + 1] = value(MSKeys[i]);
                if (!CsConst.mySends.AddBufToSndList(strPacket, command, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP, 0))
                    return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        public bool SaveButtonDimDirectionsToDeviceFrmBuf(byte bytSubID, byte bytDevID, int DeviceType)
        {
            // Sends each key's IsDimmer byte in MSKeys order.
            return SaveButtonBytesToDevice(bytSubID, bytDevID, DeviceType, 0xD232, p => p.IsDimmer);
        }

        public bool SaveButtonDimFlagToDeviceFrmBuf(byte bytSubID, byte bytDevID, int DeviceType)
        {
            // Sends each key's SaveDimmer byte in MSKeys order.
            return SaveButtonBytesToDevice(bytSubID, bytDevID, DeviceType, 0xE136, p => p.SaveDimmer);
        }

        /// <summary>
        /// 保存设置时各回路的最高亮度(港版中控)：电压校正后的回路最高亮度表
        /// </summary>
        public byte[] AdjustLevelWhenSavingSetting(byte bytSub, byte bytDev, int deviceType)
        {
            // With no channels the table has 22 zero entries; otherwise its length is the largest
            // ID. IDs 1..12 give 12 entries.
            int chanCount = ChnList.Count == 0 ? 22 : ChnList.Max(p => p.ID);
            byte[] arayLevel = new byte[chanCount];
            foreach (Channel tmpchn in ChnList)
                arayLevel[tmpchn.ID - 1] = Convert.ToByte(tmpchn.MaxLevel);
            return arayLevel;
        }

        /// <summary>
        /// 回路数(上传与下载共用)：按类型。The checks run in order and each can overwrite the count;
        /// the 599 check comes last, so it wins over every earlier list.
        /// </summary>
        static int ChannelCountOf(int deviceType)
        {
            // Trace: a type in HDLRCUDeviceTypeJustChannel and its 628 list gives 20, then 10. The
            // 628 and 629 lists count only for types also in the just-channel list.
            int chanCount = 22;
            if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(deviceType))
                chanCount = 20;
            if (HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType))
            {
                chanCount = 20;
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel628.Contains(deviceType))
                    chanCount = 10;
                else if (HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel629.Contains(deviceType))
                    chanCount = 8;
            }
            if (HotelMixModuleDeviceType.HDLRCUDeviceType599.Contains(deviceType))
                chanCount = 12;
            return chanCount;
        }

        /// <summary>
        /// 发一个读命令，成功时返回回复(数据从第 25 字节起)，失败为 null
        /// </summary>
        byte[] ReadFromDevice(byte[] param, int command, byte bytSub, byte bytDev, int deviceType)
        {
            // A failed send gives null. On success the receive buffer is cloned, so later sends
            // that refill it leave this reply unchanged.
            if (!CsConst.mySends.AddBufToSndList(param, command, bytSub, bytDev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP, 0))
                return null;
            byte[] reply = (byte[])CsConst.myReceiveTmp.myRevBuf.Clone();
            HDLUDP.TimeBetwnNext(20);
            return reply;
        }

        /// <summary>
        /// 20 字节的备注：MQTT 连接的类型(3538 除外)是 UTF-8，和上传一样
        /// </summary>
        static string RemarkOf(byte[] reply, int start, int deviceType)
        {
            // The reply needs at least start + 20 bytes, or Array.Copy throws.
            byte[] arayRemark = new byte[20];
            Array.Copy(reply, start, arayRemark, 0, 20);
            // MQTT types other than 3538 decode UTF-8 and drop trailing NUL characters. All other
            // types go through HDLPF.Byte2String.
            if (HotelMixModuleDeviceType.HDLRCUDeviceConnectionWayWithMQTT.Contains(deviceType) && deviceType != 3538)
                return System.Text.Encoding.UTF8.GetString(arayRemark).TrimEnd('\0');
            return HDLPF.Byte2String(arayRemark);
        }

        /// <summary>
        /// 从设备读配置，页号和上传一样(0 全部)：1 基本参数，3 回路，2 区域，4 场景备注和默认场景，5 窗帘，8 楼梯灯和自动关。
        /// 备份(CsConst.isBackUp)时先读设备备注。任何一个读失败就返回 false
        /// </summary>
        public bool DownloadMHRCUInforsFrmDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            // "1-20\Room" gives devNum "1-20", subnet 1, device 20. A name with no '-' throws at
            // the device part, and a value above 255 throws in byte.Parse.
            string devNum = strDevName.Split('\\')[0].Trim();
            byte bytSub = byte.Parse(devNum.Split('-')[0]);
            byte bytDev = byte.Parse(devNum.Split('-')[1]);
            int chanCount = ChannelCountOf(deviceType);
            byte[] reply;
            intDeviceType = deviceType;
            // ChnList is never null after this line, so the area step can scan it even when
            // channels were not read on this call.
            if (ChnList == null) ChnList = new List<Channel>();

            if (CsConst.isBackUp)
            {
                if ((reply = ReadFromDevice(null, 0x000E, bytSub, bytDev, deviceType)) == null) return false;
                // Devname is rebuilt as "subnet-device\" followed by the remark read from the
                // device.
                Devname = devNum + "\\" + RemarkOf(reply, 25, deviceType);
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);

            if (intActivePage == 0 || intActivePage == 1)
            {
                // Each read below runs only for types in its list, and any failure returns false
                // before the later reads.
                if (HotelMixModuleDeviceType.HKRcuSpecialVersionDeviceTypeLists.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0x3190, bytSub, bytDev, deviceType)) == null) return false;
                    AdjustV = reply[25];
                }
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeWith232Mode.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0xE42C, bytSub, bytDev, deviceType)) == null) return false;
                    bytMode = reply[25];
                    isHavebytMode = true;
                }
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeWith232Port.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0xE41C, bytSub, bytDev, deviceType)) == null) return false;
                    Port232Param1 = reply[25];
                    Port232Param2 = reply[26];
                    isHave232Port = true;
                }
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHas485ToBus.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0xDA5D, bytSub, bytDev, deviceType)) == null) return false;
                    Port232Param1 = reply[25];
                    Port232Param2 = reply[26];
                    isHave485Port = true;
                }
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasHVACLists.Contains(deviceType) || HotelMixModuleDeviceType.HDLRCUhasDoorbellDeviceTypeLists.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0x1708, bytSub, bytDev, deviceType)) == null) return false;
                    // Only the first two enable bytes are read; the other eight keep their earlier
                    // values.
                    Array.Copy(reply, 25, arayFunctionEnable, 0, 2);
                }
                if (HotelMixModuleDeviceType.HDLRCUhasDoorbellDeviceTypeLists.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0xDA4D, bytSub, bytDev, deviceType)) == null) return false;
                    // Two bytes, high first: 1, 44 gives 300.
                    WaitDelay = reply[25] * 256 + reply[26];
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2);
            }

            if (intActivePage == 0 || intActivePage == 3 || intActivePage == 8)
            {
                // The list is replaced, so every earlier channel setting is dropped, including
                // MaxLevel and remarks.
                ChnList = new List<Channel>();
                for (int i = 1; i <= chanCount; i++)
                {
                    Channel tmpchn = new Channel();
                    tmpchn.ID = i;
                    // The check flag carries the channel number for this read and is cleared
                    // before the null test.
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = (byte)i;
                    reply = ReadFromDevice(new byte[] { (byte)i }, 0xF00E, bytSub, bytDev, deviceType);
                    CsConst.IsCheckParam1 = false;
                    if (reply == null) return false;
                    tmpchn.Remark = RemarkOf(reply, 26, deviceType);
                    ChnList.Add(tmpchn);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(3 + (i - 1) * 5 / chanCount);
                }
                // Types in the Dubai list skip these six reads, so load type, limits, levels and
                // delays stay 0 on the new channels.
                if (!HotelMixModuleDeviceType.RENVETODuBaiHMix20SpecialRCUDeviceType.Contains(deviceType))
                {
                    // 负载类型、最高亮度从第 25 字节起一路一个；最低/最高值、开/关延时的第 25 字节是选择字节，回路 n 在 25 + n
                    if ((reply = ReadFromDevice(null, 0xF012, bytSub, bytDev, deviceType)) == null) return false;
                    // One byte per channel with no selector byte, so channel 1 sits at byte 25.
                    foreach (Channel tmpchn in ChnList) tmpchn.LoadType = reply[24 + tmpchn.ID];
                    if ((reply = ReadFromDevice(new byte[] { 0 }, 0xF016, bytSub, bytDev, deviceType)) == null) return false;
                    foreach (Channel tmpchn in ChnList) tmpchn.MinValue = reply[25 + tmpchn.ID];
                    if ((reply = ReadFromDevice(new byte[] { 1 }, 0xF016, bytSub, bytDev, deviceType)) == null) return false;
                    foreach (Channel tmpchn in ChnList) tmpchn.MaxValue = reply[25 + tmpchn.ID];
                    if ((reply = ReadFromDevice(null, 0xF020, bytSub, bytDev, deviceType)) == null) return false;
                    foreach (Channel tmpchn in ChnList) tmpchn.MaxLevel = reply[24 + tmpchn.ID];
                    // On 0xE908, selector 3 reads the power-on delays and selector 4 reads the
                    // protect delays.
                    if ((reply = ReadFromDevice(new byte[] { 3 }, 0xE908, bytSub, bytDev, deviceType)) == null) return false;
                    foreach (Channel tmpchn in ChnList) tmpchn.PowerOnDelay = reply[25 + tmpchn.ID];
                    if ((reply = ReadFromDevice(new byte[] { 4 }, 0xE908, bytSub, bytDev, deviceType)) == null) return false;
                    foreach (Channel tmpchn in ChnList) tmpchn.ProtectDealy = reply[25 + tmpchn.ID];
                }
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeHasStairLists.Contains(deviceType))
                {
                    if ((reply = ReadFromDevice(null, 0xE0E4, bytSub, bytDev, deviceType)) == null) return false;
                    // Only a byte of exactly 1 counts as enabled.
                    foreach (Channel tmpchn in ChnList) tmpchn.stairsEnable = reply[24 + tmpchn.ID] == 1;
                    if ((reply = ReadFromDevice(null, 0xE0E8, bytSub, bytDev, deviceType)) == null) return false;
                    // Two bytes per channel, high first. Channel 1 uses bytes 25 and 26, channel 2
                    // uses 27 and 28; bytes 1 and 44 give 300.
                    foreach (Channel tmpchn in ChnList) tmpchn.AutoClose = reply[23 + tmpchn.ID * 2] * 256 + reply[24 + tmpchn.ID * 2];
                    if ((reply = ReadFromDevice(null, 0x1700, bytSub, bytDev, deviceType)) == null) return false;
                    bytAryExclusion = new byte[8];
                    Array.Copy(reply, 25, bytAryExclusion, 0, 8);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(14);
            }

            if ((intActivePage == 0 || intActivePage == 2 || intActivePage == 4) && !HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType))
            {
                // 区域表：子网、设备、区域数，再一路一个区域号(回路 n 在 27 + n)
                if ((reply = ReadFromDevice(null, 0x0004, bytSub, bytDev, deviceType)) == null) return false;
                // The device's area count is capped at the channel count, so 30 areas on a
                // 22-channel device gives 22 areas.
                int areaCount = Math.Min(reply[27], chanCount);
                arayZoneChnInfo = new byte[chanCount];
                Array.Copy(reply, 28, arayZoneChnInfo, 0, chanCount);
                // Channels above chanCount keep their old area. If this call did not read
                // channels, the earlier ChnList gets the new areas.
                foreach (Channel tmpchn in ChnList.Where(p => p.ID <= chanCount)) tmpchn.intBelongs = arayZoneChnInfo[tmpchn.ID - 1];
                // 读过的场景留着(场景页一次只读一个区域的)
                List<Area> oldAreas = Areas ?? new List<Area>();
                Areas = new List<Area>();
                for (byte i = 1; i <= areaCount; i++)
                {
                    Area tmpArea = new Area();
                    tmpArea.ID = i;
                    Area oldArea = oldAreas.FirstOrDefault(p => p.ID == i);
                    // An area keeps the scene list of the old area with the same ID; new areas
                    // start with an empty list.
                    tmpArea.Scen = oldArea != null && oldArea.Scen != null ? oldArea.Scen : new List<Scene>();
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = i;
                    reply = ReadFromDevice(new byte[] { i }, 0xF00A, bytSub, bytDev, deviceType);
                    CsConst.IsCheckParam1 = false;
                    if (reply == null) return false;
                    tmpArea.Remark = RemarkOf(reply, 26, deviceType);
                    Areas.Add(tmpArea);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(20);
                if ((intActivePage == 0 || intActivePage == 4) && Areas.Count > 0)
                {
                    // 默认场景：开关表(0xF051)里为 1 的区域用亮度表(0xF055)里的场景号，否则 255(没有)
                    byte[] arayOnOff = ReadFromDevice(null, 0xF051, bytSub, bytDev, deviceType);
                    // Either read failing returns false. Neither table is applied until both have
                    // arrived.
                    if (arayOnOff == null || (reply = ReadFromDevice(null, 0xF055, bytSub, bytDev, deviceType)) == null) return false;
                    for (int i = 0; i < Areas.Count; i++)
                        Areas[i].bytDefaultSce = arayOnOff[25 + i] == 1 ? reply[25 + i] : (byte)255;
                    // A backup reads scenes for every area; otherwise only area num1 + 1 is read,
                    // so num1 0 gives area 1.
                    foreach (Area tmpArea in Areas.Where(p => CsConst.isBackUp || p.ID == num1 + 1))
                    {
                        // 场景备注(区域号、场景号 → 第 27 字节起 20 字节)，场景 1..num2(没给时 12 个)
                        int sceneCount = num2 > 0 ? num2 : 12;
                        // This area's old scenes are dropped. Each new scene has an empty light
                        // list and no time.
                        tmpArea.Scen = new List<Scene>();
                        for (byte j = 1; j <= sceneCount; j++)
                        {
                            // The check values are the area and scene numbers, matching the
                            // two-byte request.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = tmpArea.ID;
                            CsConst.bytParam2 = j;
                            reply = ReadFromDevice(new byte[] { tmpArea.ID, j }, 0xF024, bytSub, bytDev, deviceType);
                            CsConst.IsCheckParam2 = false;
                            if (reply == null) return false;
                            tmpArea.Scen.Add(new Scene { ID = j, Remark = RemarkOf(reply, 27, deviceType), light = new List<byte>() });
                        }
                    }
                }
            }

            if ((intActivePage == 0 || intActivePage == 5) && !HotelMixModuleDeviceType.HDLRCUDeviceTypeJustChannel.Contains(deviceType)
                && !HotelMixModuleDeviceType.HDLRCUDeviceType599.Contains(deviceType))
            {
                // 窗帘使能的回复长度定数量(15: 4 个，19: 8 个)，和 DeviceCommon IOU 读 RCU 的一样
                if ((reply = ReadFromDevice(null, 0x1F08, bytSub, bytDev, deviceType)) == null) return false;
                // Any reply length other than 19 gives 4 curtains.
                int curtainCount = reply[16] == 19 ? 8 : 4;
                Curtains = new List<Curtain>();
                for (byte i = 1; i <= curtainCount; i++)
                {
                    Curtain tmpCurtain = new Curtain();
                    // Enable flags sit one per curtain from byte 25; only 1 counts as enabled.
                    tmpCurtain.Enable = reply[24 + i] == 1;
                    byte[] delay = ReadFromDevice(new byte[] { i }, 0xE805, bytSub, bytDev, deviceType);
                    if (delay == null) return false;
                    // Each delay reply holds a two-byte value, high first, from byte 26. Bytes 0
                    // and 200 give 200.
                    tmpCurtain.StartDelay = delay[26] * 256 + delay[27];
                    if ((delay = ReadFromDevice(new byte[] { i }, 0xE809, bytSub, bytDev, deviceType)) == null) return false;
                    tmpCurtain.CloseDelay = delay[26] * 256 + delay[27];
                    if ((delay = ReadFromDevice(new byte[] { i }, 0xE804, bytSub, bytDev, deviceType)) == null) return false;
                    tmpCurtain.Runtime = delay[26] * 256 + delay[27];
                    Curtains.Add(tmpCurtain);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(30);
            }
            // Progress 100 is reported whichever pages ran.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
