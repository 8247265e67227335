/*
 * Extension methods that write parts of a Logic model to one device. Every method first points the
 * Logic at the given subnet and device through At. The first four then hand off to Logic's own
 * save routines, with a page choice that depends on restore mode. The other three build their
 * frames block by block and send each one, with a 20 ms pause after every successful send. Outside
 * restore, only items whose edit flag is set are sent, and a flag is cleared only once its frame
 * has been sent.
 */
using System;
using System.Linq;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 混合中控(3527)上传的"智能场景"步骤，逻辑是 DeviceCommon.Logic 的模型：执行装置使能、上电触发、UV 状态、系统时间
    /// 用 Logic 自己的保存(先指向上传给的地址)；按块的块备注(0xDA2E)、控制组备注(0xDA32)、表格目标(0xDA1E)
    /// 是 Logic.SaveAllBlockName / SaveOneTableInfo 写的帧，发到上传给的地址(表格序号、备注、引脚在 HotelModule2nd.NewLogic.cs)。
    /// </summary>
    public static class MHRCUNewLogic
    {
        /// <summary>
        /// Changes SubnetID and DeviceID on the instance passed in and returns that same instance,
        /// so any later call on logic in the same method also targets this device.
        /// </summary>
        static Logic At(Logic logic, byte bytSubID, byte bytDevID)
        {
            logic.SubnetID = bytSubID;
            logic.DeviceID = bytDevID;
            return logic;
        }

        /// <summary>
        /// A restore passes AllInfo to every Logic save routine and a normal save passes Null, so
        /// both paths use the same routines.
        /// </summary>
        static DeviceBasic.DeviceReadPageDefine Page
        {
            get { return CsConst.isRestore ? DeviceBasic.DeviceReadPageDefine.AllInfo : DeviceBasic.DeviceReadPageDefine.Null; }
        }

        public static bool saveEquitmentEnable(this Logic logic, byte bytSubID, byte bytDevID)
        {
            return At(logic, bytSubID, bytDevID).SaveEquipmentEnable(Page);
        }

        public static bool savePowerOnTrigger(this Logic logic, byte bytSubID, byte bytDevID, int iDeviceType)
        {
            // The device type is set after retargeting and before the save, so SavePowerOnTrigger
            // sees both the new address and the type.
            At(logic, bytSubID, bytDevID).DeviceType = iDeviceType;
            return logic.SavePowerOnTrigger(Page);
        }

        public static bool saveUVState(this Logic logic, byte bytSubID, byte bytDevID)
        {
            return At(logic, bytSubID, bytDevID).SaveUVList(Page);
        }

        public static bool saveSystemTime(this Logic logic, byte bytSubID, byte bytDevID)
        {
            // The arguments are evaluated before SaveSystemTime runs, so At has already retargeted
            // logic when the save receives it.
            return logic.mySystemTime.SaveSystemTime(Page, At(logic, bytSubID, bytDevID));
        }

        public static bool saveDesignRemark(this Logic logic, byte bytSubID, byte bytDevID, byte block)
        {
            Logic.LogicBlock temp = logic.myLogicBlock[block];
            // A block that is neither being restored nor flagged sends nothing and still reports
            // success, so the caller moves on to the next part.
            if (!CsConst.isRestore && !temp.isSaveName) return true;
            // Frame: byte 0 stays 0, byte 1 is the block LoopID, and bytes 2–21 hold the name. A
            // LoopID above 255 makes Convert.ToByte throw.
            byte[] arayTmp = new byte[22];
            arayTmp[1] = Convert.ToByte(temp.LoopID);
            byte[] arayRemark = CommonFunction.StringToByte(temp.Name);
            Array.Copy(arayRemark, 0, arayTmp, 2, Math.Min(arayRemark.Length, 20));
            // On a false result the flag stays set, so the name is sent again on the next save.
            if (!CsConst.mySends.AddBufToSndList(arayTmp, 0xDA2E, bytSubID, bytDevID, false, true, true, false, logic.DeviceIP)) return false;
            temp.isSaveName = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        public static bool saveControlGroupRemark(this Logic logic, byte bytSubID, byte bytDevID, byte block, int iDeviceType)
        {
            Logic.LogicBlock temp = logic.myLogicBlock[block];
            // A restore sends every table. Otherwise only tables flagged as edited are sent.
            foreach (Logic.LogicTableInfo table in temp.TableList.Where(p => CsConst.isRestore || p.isSaveControlGroupName))
            {
                // 控制组号 = (块号 - 1) * 每块表格数 + 表格号，和 Logic 的读写一样
                int group = (temp.LoopID - 1) * logic.TableCount + table.LoopID;
                // Example: block LoopID 2, TableCount 8 and table 3 give group 11, so bytes 0 and
                // 1 are 0 and 11. Group 300 would give 1 and 44.
                byte[] arayTmp = new byte[22];
                arayTmp[0] = Convert.ToByte(group / 256);
                arayTmp[1] = Convert.ToByte(group % 256);
                byte[] arayRemark = CommonFunction.StringToByte(table.ControlGroupRemark);
                Array.Copy(arayRemark, 0, arayTmp, 2, Math.Min(arayRemark.Length, 20));
                if (!CsConst.mySends.AddBufToSndList(arayTmp, 0xDA32, bytSubID, bytDevID, false, true, true, false, logic.DeviceIP)) return false;
                table.isSaveControlGroupName = false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        public static bool saveTableTargets(this Logic logic, byte bytSubID, byte bytDevID, byte block, int iDeviceType)
        {
            Logic.LogicBlock temp = logic.myLogicBlock[block];
            foreach (Logic.LogicTableInfo table in temp.TableList)
            {
                int group = (temp.LoopID - 1) * logic.TableCount + table.LoopID;
                // On restore, targets whose Type is 0 or 0xFF are skipped. Otherwise a target goes
                // out only when it is flagged, whatever its type.
                foreach (ControlTargets target in table.Targets.Where(p => CsConst.isRestore ? p.Type != 0 && p.Type != 0xFF : p.isSaveTargets))
                {
                    // Ten-byte frame: group high, group low, target ID, converted type, target
                    // subnet, target device, then Param1 to Param4.
                    byte[] arayTmp = new byte[] { Convert.ToByte(group / 256), Convert.ToByte(group % 256), Convert.ToByte(target.ID),
                        ControlTargets.GetValueAfterChangeType(target.Type), target.SubnetID, target.DeviceID, target.Param1, target.Param2, target.Param3, target.Param4 };
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, 0xDA1E, bytSubID, bytDevID, false, true, true, false, logic.DeviceIP)) return false;
                    // The flag is cleared only after the send succeeds, so a failed target is sent
                    // again on the next save.
                    target.isSaveTargets = false;
                    HDLUDP.TimeBetwnNext(20);
                }
            }
            return true;
        }
    }
}
