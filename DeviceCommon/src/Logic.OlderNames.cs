/*
 * Fills this Logic's block list for one device, picking blocks by index. Each read first picks or
 * creates the block and points this Logic's subnet and device ID at the given device. It then
 * sends one bus request per item and stores the decoded reply on the block. readDesignTableIDs
 * rebuilds the block's table list, and readTableRemark reads a name only for tables in that list,
 * so table numbers must be read before table remarks. The nested LogicBlock properties expose the
 * tables as arrays indexed by table number minus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 逻辑块的旧名字(全局场景窗口目标页、混合中控逻辑页用的)：按序号取块(myLogicBlock[序号])，
    /// 块的表格号、表格备注和块备注从给的地址读；读的帧与 ReadAllBlockName / ReadBlockInfo 相同
    /// (0xDA2C 块备注，0xDA14 表格数与表格号，0xDA38 表格备注)。
    /// </summary>
    public partial class Logic
    {
        /// <summary>
        /// 序号 bytBlock 的块(没有时按块号 1.. 依次加上)，地址指向给的设备
        /// </summary>
        LogicBlock BlockAt(byte bytSubID, byte bytDevID, byte bytBlock)
        {
            // These overwrite the Logic's own address, which every request in these methods then
            // uses, so the object stays pointed at this device after the call returns.
            SubnetID = bytSubID;
            DeviceID = bytDevID;
            // Missing blocks are added up to and including the index. For example, with an empty
            // list and bytBlock 2, blocks with LoopID 1, 2 and 3 are added and the third is
            // returned, so a block created here has LoopID equal to its index plus one.
            while (myLogicBlock.Count <= bytBlock)
                myLogicBlock.Add(new LogicBlock(DeviceGuid, ProjectGuid) { LoopID = myLogicBlock.Count + 1 });
            return myLogicBlock[bytBlock];
        }

        /// <summary>
        /// 读序号 bytBlock 的块备注
        /// </summary>
        public bool readDesignRemark(byte bytSubID, byte bytDevID, byte bytBlock)
        {
            LogicBlock temp = BlockAt(bytSubID, bytDevID, bytBlock);
            // The request data is 0 followed by the block's LoopID; the same two bytes are passed
            // again as the values the reply is matched on.
            byte[] bcTmp = new byte[] { 0x00, Convert.ToByte(temp.LoopID) };
            if (!HDLUDP.AddBufToSndList(ref bcTmp, 0xDA2C, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                return false;
            byte[] bcTranTmp = new byte[20];
            // The block remark is the 20 bytes starting at reply offset 28, decoded and then
            // trimmed.
            Array.Copy(bcTmp, 28, bcTranTmp, 0, 20);
            temp.Name = CommonFunction.Byte2String(bcTranTmp).Trim();
            // Clearing isSaveName marks the name as matching what the device holds.
            temp.isSaveName = false;
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }

        /// <summary>
        /// 读序号 bytBlock 的块里有效的表格号，块的表格换成读到的这些
        /// </summary>
        public bool readDesignTableIDs(byte bytSubID, byte bytDevID, byte bytBlock, int iDeviceType)
        {
            DeviceType = iDeviceType;
            LogicBlock temp = BlockAt(bytSubID, bytDevID, bytBlock);
            byte[] bcTmp = new byte[] { 0x00, Convert.ToByte(temp.LoopID) };
            if (!HDLUDP.AddBufToSndList(ref bcTmp, 0xDA14, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1]))
                return false;
            // Byte 28 of the reply is the table count. 0xFF is treated as none, and the count is
            // capped at TableCount; for example, with TableCount 8, a count of 10 reads only the 8
            // table numbers at bytes 29 to 36.
            temp.TotalValidTableWhenRead = bcTmp[28];
            if (temp.TotalValidTableWhenRead == 0xFF)
                temp.TotalValidTableWhenRead = 0;
            if (temp.TotalValidTableWhenRead > TableCount)
                temp.TotalValidTableWhenRead = TableCount;
            // The list is cleared only after a successful request, so a failed read keeps the old
            // tables. After a successful read, the old table objects are dropped even when the
            // same numbers come back.
            temp.TableList.Clear();
            for (int i = 0; i < temp.TotalValidTableWhenRead; i++)
            {
                byte bytTableID = bcTmp[29 + i];
                // Table number 0, numbers above TableCount and repeats are skipped.
                // TotalValidTableWhenRead still keeps the capped count, so it can be larger than
                // the number of tables actually added.
                if (bytTableID == 0 || bytTableID > TableCount || temp.TableList.Any(p => p.LoopID == bytTableID))
                    continue;
                temp.TableList.Add(new LogicTableInfo(DeviceGuid, ProjectGuid) { LoopID = bytTableID, BlockID = Convert.ToByte(temp.LoopID) });
            }
            temp.isSaveTableCount = false;
            CommonFunction.TimeBetwnNext(10, this);
            return true;
        }

        /// <summary>
        /// 读序号 bytBlock 的块里各表格的备注，按表格号放进块的 Remarks
        /// </summary>
        public bool readTableRemark(byte bytSubID, byte bytDevID, byte bytBlock, int iDeviceType)
        {
            DeviceType = iDeviceType;
            LogicBlock temp = BlockAt(bytSubID, bytDevID, bytBlock);
            // Remarks gets TableCount fresh slots on every call; slots for tables not in the list
            // stay null.
            temp.Remarks = new string[TableCount];
            foreach (LogicTableInfo table in temp.TableList)
            {
                byte[] bcTmp = new byte[] { 0x00, Convert.ToByte(temp.LoopID), Convert.ToByte(table.LoopID) };
                // The third data byte is the table number; all three bytes are also the values the
                // reply is matched on.
                if (!HDLUDP.AddBufToSndList(ref bcTmp, 0xDA38, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, bcTmp[0], bcTmp[1], bcTmp[2]))
                    return false;
                byte[] bcTranTmp = new byte[20];
                Array.Copy(bcTmp, 29, bcTranTmp, 0, 20);
                table.Name = CommonFunction.Byte2String(bcTranTmp);
                table.isSaveName = false;
                // This needs every table number to be within 1 to TableCount, which
                // readDesignTableIDs ensures.
                temp.Remarks[table.LoopID - 1] = table.Name;
                CommonFunction.TimeBetwnNext(10, this);
            }
            return true;
        }

        public partial class LogicBlock
        {
            /// <summary>
            /// 表格备注，按表格号(第 i 个是表格 i+1)；readTableRemark 读过才有
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public string[] Remarks;

            /// <summary>
            /// 各表格的目标，按表格号(第 i 个是表格 i+1 的 Targets，块里没有这个表格时为空)
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public IList<ControlTargets>[] ArmCmds
            {
                get
                {
                    // The length is Remarks.Length once remarks have been read, otherwise the
                    // highest table number. For example, with tables 2 and 5 and no remarks, the
                    // length is 5 and only entries 1 and 4 are set.
                    int intCount = Remarks != null ? Remarks.Length : (TableList.Count == 0 ? 0 : TableList.Max(p => p.LoopID));
                    IList<ControlTargets>[] arayTargets = new IList<ControlTargets>[intCount];
                    foreach (LogicTableInfo table in TableList.Where(p => p.LoopID >= 1 && p.LoopID <= intCount))
                        arayTargets[table.LoopID - 1] = table.Targets;
                    return arayTargets;
                }
            }

            /// <summary>
            /// 块里各表格的表格号(没有表格时只有一个 0)
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public byte[] TableIDs
            {
                // The result always has at least one element: with no tables it holds a single 0.
                get { return TableList.Count == 0 ? new byte[1] : TableList.Select(p => Convert.ToByte(p.LoopID)).ToArray(); }
            }

            /// <summary>
            /// 各表格的 50 个字节(引脚配置)，按表格号(第 i 个是表格 i+1 的 TableInfo，块里没有这个表格时为空)；改其中的字节就是改表格
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public List<IList<byte>> MyPins
            {
                get
                {
                    // The list has one slot per number up to the highest table number, and gaps
                    // stay null; for example, tables 1 and 3 give three slots with slot 1 null.
                    int intCount = TableList.Count == 0 ? 0 : TableList.Max(p => p.LoopID);
                    List<IList<byte>> pins = new List<IList<byte>>(new IList<byte>[intCount]);
                    foreach (LogicTableInfo table in TableList.Where(p => p.LoopID >= 1))
                        pins[table.LoopID - 1] = table.TableInfo;
                    return pins;
                }
            }
        }
    }
}
