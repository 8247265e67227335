/*
 * Reads and writes a converter's logic blocks over the bus. The data is a 32-byte enable table;
 * then, for each enabled block, its relation and 20-byte remark, plus the 8 inputs and 20 targets
 * of a chosen or changed block. Every request goes through HDLUDP.AddBufToSndList, which takes the
 * request bytes by reference and on success leaves the reply in the same buffer, so fields are
 * taken from fixed reply offsets. Both methods return false at the first failed exchange, leaving
 * whatever was already read or written in place. Writes send only items whose save flag is set,
 * unless CsConst.isRestore is on, and clear each flag once its own write succeeds.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 串口转换器的逻辑块(FrmDralatoLogic 编辑，同程序旧的 SH5106BG 类的第 8 页，只有 4510、4514 系列而不是 4534 的才有)：
    /// 32 个块的有效表 0x6014/0x6016，块的关系和备注 0x6018/0x601A，每块 8 个输入(传感器、类型、等级) 0x601C/0x601E，
    /// 20 个目标 0xE000/0xE002
    /// </summary>
    public partial class SH5106BG
    {
        /// <summary>
        /// One logic block as held in memory; ID is the 1-based block number, sent as the first
        /// request byte.
        /// </summary>
        [Serializable]
        public class LogicInfo
        {
            public byte ID;
            /// <summary>
            /// 0 或，1 与
            /// </summary>
            public byte LogicRelaytion;
            public string strRemark = "";
            public bool isSaveRemark;
            public bool isSaveRelaytion;
            /// <summary>
            /// Filled only for the block chosen by ReadLogicList's num1; other blocks keep their
            /// earlier or empty lists.
            /// </summary>
            public List<LogicInput> myInputs = new List<LogicInput>();
            public List<ControlTargets> TargetList = new List<ControlTargets>();
        }

        [Serializable]
        public class LogicInput
        {
            public byte ID;
            public byte Enable;
            public byte DralatoID;
            public byte bytType;
            public byte bytLevel;
            public bool isSaveLogicInput;
        }

        /// <summary>
        /// One byte per block, at index block number minus one; a block counts as enabled only when
        /// its byte is exactly 1.
        /// </summary>
        [JsonIgnore]
        public byte[] arayLogicEnable = new byte[32];

        [JsonIgnore]
        public LogicInfo[] myLogicInfo = Enumerable.Range(1, 32).Select(i => new LogicInfo { ID = (byte)i }).ToArray();

        /// <summary>
        /// 这个类型有逻辑块
        /// </summary>
        public bool HasLogic
        {
            get
            {
                // True only when DeviceType is in the 4510 or 4514 list and in none of the 4539,
                // 4534 and 4538 lists; if a type appears in both kinds of list, the exclusion
                // wins.
                return !SH5106BGDeviceType.SH5106BGDeviceType4539.Contains(DeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4534.Contains(DeviceType)
                    && !SH5106BGDeviceType.SH5106BGDeviceType4538.Contains(DeviceType)
                    && (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(DeviceType));
            }
        }

        /// <summary>
        /// 读有效表，有效块的关系和备注；第 num1 块(0 起)还读它的输入和目标
        /// </summary>
        public bool ReadLogicList(int num1)
        {
            // Types without logic succeed without any bus traffic.
            if (!HasLogic) return true;
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(DeviceType);
            byte[] buf = null;
            if (!HDLUDP.AddBufToSndList(ref buf, 0x6014, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this)) return false;
            arayLogicEnable = new byte[32];
            // The enable table starts at reply offset 25 and is 32 bytes long.
            Array.Copy(buf, 25, arayLogicEnable, 0, arayLogicEnable.Length);
            CommonFunction.TimeBetwnNext(20, this);
            // i runs from 1 to 32 as a byte; it is the block number, and minus one it is the array
            // index.
            for (byte i = 1; i <= arayLogicEnable.Length; i++)
            {
                LogicInfo oLogic = myLogicInfo[i - 1];
                oLogic.ID = i;
                if (arayLogicEnable[i - 1] != 1) continue;
                buf = new byte[] { i };
                if (!HDLUDP.AddBufToSndList(ref buf, 0x6018, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this, true, buf[0])) return false;
                // The 0x6018 reply has the relation at offset 26 and the remark in the 20 bytes
                // from 27. Both save flags are cleared because memory now matches the device.
                oLogic.LogicRelaytion = buf[26];
                byte[] remark = new byte[20];
                Array.Copy(buf, 27, remark, 0, remark.Length);
                oLogic.strRemark = CommonFunction.Byte2String(remark);
                oLogic.isSaveRemark = false;
                oLogic.isSaveRelaytion = false;
                CommonFunction.TimeBetwnNext(20, this);
                // num1 is 0-based, so num1 = 2 loads the inputs and targets of block 3. A value
                // outside 0 to 31, or a disabled block, reads only the enable table, relations and
                // remarks.
                if (i - 1 != num1) continue;
                oLogic.myInputs = new List<LogicInput>();
                for (byte j = 1; j <= 8; j++)
                {
                    buf = new byte[] { i, j };
                    if (!HDLUDP.AddBufToSndList(ref buf, 0x601C, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this, true, buf[0], buf[1])) return false;
                    // Input reply layout: enable at 27, sensor at 28, type at 29, level at 30.
                    oLogic.myInputs.Add(new LogicInput { ID = j, Enable = buf[27], DralatoID = buf[28], bytType = buf[29], bytLevel = buf[30] });
                    CommonFunction.TimeBetwnNext(20, this);
                }
                oLogic.TargetList = new List<ControlTargets>();
                for (byte j = 1; j <= 20; j++)
                {
                    buf = new byte[] { i, j };
                    if (!HDLUDP.AddBufToSndList(ref buf, 0xE000, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this, true, buf[0], buf[1])) return false;
                    // Target reply layout: type at 27, subnet and device at 28 and 29, and the
                    // four parameters at 30 to 33.
                    ControlTargets oTarget = new ControlTargets(ProjectGuid, DeviceGuid) { ID = j, Type = buf[27] };
                    oTarget.SetSubnetIDAndDeviceID(buf[28], buf[29]);
                    oTarget.Param1 = buf[30];
                    oTarget.Param2 = buf[31];
                    oTarget.Param3 = buf[32];
                    oTarget.Param4 = buf[33];
                    oTarget.isSaveTargets = false;
                    oLogic.TargetList.Add(oTarget);
                    CommonFunction.TimeBetwnNext(20, this);
                }
                // Reached only for block num1, so progress is reported once; for example, block 8
                // gives 100*8/32 = 25.
                OnProcess(100 * i / arayLogicEnable.Length);
            }
            return true;
        }

        /// <summary>
        /// 写有效表，再写有效块改过的关系和备注、输入、目标(恢复时全写)
        /// </summary>
        public bool SaveLogicList()
        {
            if (!HasLogic) return true;
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(DeviceType);
            // A copy is passed because the ref call can replace the buffer with the reply, which
            // must not overwrite arayLogicEnable.
            byte[] buf = arayLogicEnable.ToArray();
            if (!HDLUDP.AddBufToSndList(ref buf, 0x6016, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this)) return false;
            CommonFunction.TimeBetwnNext(50, this);
            for (int i = 0; i < myLogicInfo.Length; i++)
            {
                LogicInfo oLogic = myLogicInfo[i];
                // Disabled blocks are skipped entirely, even when they have pending changes.
                if (arayLogicEnable[i] != 1 || oLogic == null) continue;
                if (oLogic.isSaveRemark || oLogic.isSaveRelaytion || CsConst.isRestore)
                {
                    // 22 bytes: block ID, relation, then the remark cut to 20 bytes; a shorter
                    // remark leaves the remaining bytes zero.
                    buf = new byte[22];
                    buf[0] = oLogic.ID;
                    buf[1] = oLogic.LogicRelaytion;
                    byte[] remark = CommonFunction.StringToByte(oLogic.strRemark ?? "");
                    Array.Copy(remark, 0, buf, 2, Math.Min(remark.Length, 20));
                    if (!HDLUDP.AddBufToSndList(ref buf, 0x601A, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this, true, oLogic.ID)) return false;
                    oLogic.isSaveRemark = false;
                    oLogic.isSaveRelaytion = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                foreach (LogicInput oInput in oLogic.myInputs ?? new List<LogicInput>())
                {
                    if (!oInput.isSaveLogicInput && !CsConst.isRestore) continue;
                    // An input write is six bytes: block ID, input ID, enable, sensor, type,
                    // level, in the same field order as the read reply.
                    buf = new byte[] { oLogic.ID, oInput.ID, oInput.Enable, oInput.DralatoID, oInput.bytType, oInput.bytLevel };
                    if (!HDLUDP.AddBufToSndList(ref buf, 0x601E, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this, true, oLogic.ID, oInput.ID)) return false;
                    oInput.isSaveLogicInput = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                foreach (ControlTargets oTarget in oLogic.TargetList ?? new List<ControlTargets>())
                {
                    if (!oTarget.isSaveTargets && !CsConst.isRestore) continue;
                    // A target write is nine bytes: block ID, target ID cut to a byte, type,
                    // subnet, device and the four parameters.
                    buf = new byte[] { oLogic.ID, (byte)oTarget.ID, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID, oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4 };
                    if (!HDLUDP.AddBufToSndList(ref buf, 0xE002, SubnetID, DeviceID, false, true, isWireless, DeviceIP, this, true, buf[0], buf[1])) return false;
                    oTarget.isSaveTargets = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                // Progress counts all 32 slots, skipped ones included; for example, index 15 gives
                // 100*16/32 = 50.
                OnProcess(100 * (i + 1) / myLogicInfo.Length);
            }
            return true;
        }
    }
}
