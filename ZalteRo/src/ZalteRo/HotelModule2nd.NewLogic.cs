/*
 * Writes the design tables of one logic block to a second-generation hotel host in three passes:
 * table count and IDs, then table names, then table pin bytes. Each pass is an extension on Logic
 * that picks the block by index. Outside restore mode it skips anything whose dirty flag is clear,
 * and it clears a flag only after its frame is accepted. The upload calls the three passes in that
 * order for each block and stops at the first false.
 */
using System;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 第二代酒店主机上传的"新逻辑设计"步骤：按块保存表格数量与序号、表格备注、表格引脚配置。
    /// The blocks are DeviceCommon.Logic's own (myLogicBlock, one block of 48 tables on these hosts), and each frame
    /// is the one DeviceCommon.Logic writes for them (0xDA16 table count and IDs, 0xDA3A table name, 0xDA1A the
    /// 50 table bytes, as FrmConnectLogicTable also sends them), sent here to the address the upload gives.
    /// </summary>
    public static class HotelModule2ndNewLogic
    {
        public static bool saveDesignTableIDs(this Logic logic, byte bytSubID, byte bytDevID, byte block, int iDeviceType)
        {
            Logic.LogicBlock temp = logic.myLogicBlock[block];
            // Outside restore mode, a block whose count flag is clear is skipped and reported as
            // success, so the caller still goes on to names and pins.
            if (!CsConst.isRestore && !temp.isSaveTableCount) return true;
            // The device type is stored on the Logic object itself before the frame is built. The
            // send address comes from logic.DeviceIP, not from a parameter.
            logic.DeviceType = iDeviceType;
            // The frame is 3 + TableCount bytes long, but only TableList.Count IDs are written, so
            // TableCount must be at least the list size. Example: LoopID 2 with tables 5 and 9 and
            // TableCount 4 gives 0, 2, 2, 5, 9, 0, 0.
            byte[] arayTmp = new byte[3 + logic.TableCount];
            arayTmp[0] = 0x00;
            arayTmp[1] = Convert.ToByte(temp.LoopID);
            arayTmp[2] = Convert.ToByte(temp.TableList.Count);
            for (int i = 0; i < temp.TableList.Count; i++)
                arayTmp[3 + i] = Convert.ToByte(temp.TableList[i].LoopID);
            // The eighth argument is false for every device type. The hardware frames in the
            // upload pass a device-type check in that position instead.
            if (!CsConst.mySends.AddBufToSndList(arayTmp, 0xDA16, bytSubID, bytDevID, false, true, true, false, logic.DeviceIP)) return false;
            temp.isSaveTableCount = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        public static bool saveTableReamrk(this Logic logic, byte bytSubID, byte bytDevID, byte block, int iDeviceType)
        {
            Logic.LogicBlock temp = logic.myLogicBlock[block];
            // Restore mode sends every table's name. Otherwise only tables with isSaveName set are
            // visited, in list order.
            foreach (Logic.LogicTableInfo table in temp.TableList.Where(p => CsConst.isRestore || p.isSaveName))
            {
                byte[] arayTmp = new byte[23];
                arayTmp[0] = 0x00;
                arayTmp[1] = Convert.ToByte(temp.LoopID);
                arayTmp[2] = Convert.ToByte(table.LoopID);
                byte[] arayRemark = CommonFunction.StringToByte(table.Name);
                // Names longer than 20 bytes are cut, and shorter ones leave trailing zeros.
                // Example: a 7-byte name fills offsets 3 to 9, and offsets 10 to 22 stay 0.
                Array.Copy(arayRemark, 0, arayTmp, 3, Math.Min(arayRemark.Length, 20));
                if (!CsConst.mySends.AddBufToSndList(arayTmp, 0xDA3A, bytSubID, bytDevID, false, true, true, false, logic.DeviceIP)) return false;
                // Cleared only after acceptance. A failure returns false at once, so this table
                // and every later one keep their flags for the next save.
                table.isSaveName = false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        public static bool saveTablePins(this Logic logic, byte bytSubID, byte bytDevID, byte block, int iDeviceType)
        {
            Logic.LogicBlock temp = logic.myLogicBlock[block];
            foreach (Logic.LogicTableInfo table in temp.TableList.Where(p => CsConst.isRestore || p.isSaveTableInfo))
            {
                byte[] arayTmp = new byte[53];
                arayTmp[0] = 0x00;
                arayTmp[1] = Convert.ToByte(temp.LoopID);
                arayTmp[2] = Convert.ToByte(table.LoopID);
                // At most 50 pin bytes are copied. A shorter TableInfo leaves the rest of the
                // 53-byte frame zero, and a longer one is cut at 50.
                for (int i = 0; i < table.TableInfo.Count && i < 50; i++)
                    arayTmp[3 + i] = table.TableInfo[i];
                if (!CsConst.mySends.AddBufToSndList(arayTmp, 0xDA1A, bytSubID, bytDevID, false, true, true, false, logic.DeviceIP)) return false;
                table.isSaveTableInfo = false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }
    }
}
