/*
 * Forwarding helpers plus bus requests for a device's remark and MAC address. The bit and signing
 * methods forward to CommonFunction, and the type-number methods forward to ControlTargets;
 * ShowTargetInfo uses the type methods to turn stored target types into display rows. The bus
 * methods send through CsConst.mySends.AddBufToSndList and, on success, read the reply from
 * CsConst.myReceiveTmp.myRevBuf. The readers reach the device through the IP recorded in
 * CsConst.myOnlines, while ModifyDeviceMainRemark takes the IP from its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：位操作、备注、时间戳和签名(交给 DeviceCommon 的 CommonFunction)，目标类型编号(交给 DeviceCommon 的 ControlTargets)，设备备注和MAC的读写(总线)
    /// </summary>
    public static partial class RENVETOSysPF
    {
        #region 位操作
        public static int GetBit(int value, int index)
        {
            return CommonFunction.GetBit(value, index);
        }

        public static int SetBit(int value, int index)
        {
            return CommonFunction.SetBit(value, index);
        }

        public static byte SetBit(byte value, int index)
        {
            return CommonFunction.SetBit(value, index);
        }

        public static int ClearBit(int value, int index)
        {
            return CommonFunction.ClearBit(value, index);
        }

        public static byte ClearBit(byte value, int index)
        {
            return CommonFunction.ClearBit(value, index);
        }
        #endregion

        #region 目标类型的两种编号
        /// <summary>
        /// 设备里存的紧凑类型(0、1、2 ...)对应的控制类型编号(85、86、88 ...)，见 ControlTargets.ChangeTypeAsPanelType
        /// </summary>
        public static byte GetIDAccordinglyRightControlType(byte bytType)
        {
            return ControlTargets.ChangeTypeAsPanelType(bytType);
        }

        /// <summary>
        /// 控制类型编号对应的设备里存的紧凑类型(GetIDAccordinglyRightControlType 的反过程)
        /// </summary>
        public static byte GetValueAfterChangeType(byte value)
        {
            return ControlTargets.GetValueAfterChangeType(value);
        }

        /// <summary>
        /// 传感器类设备里存的是紧凑类型，换成控制类型编号后同 IfNReadThreeInvalidCommands
        /// </summary>
        public static bool IfNReadThreeInvalidCommandsForSensor(byte bytType)
        {
            // Converts the compact type first, because IfNReadThreeInvalidCommands takes the
            // control type number.
            return IfNReadThreeInvalidCommands(GetIDAccordinglyRightControlType(bytType));
        }

        /// <summary>
        /// 目标一个一行加到目标表格(目标号、子网、设备、控制类型、参数1~4，参数按 SetParams 显示)；
        /// isNeedChangeType 时目标里存的是紧凑类型，isSubtractID 时目标号显示为 ID 减 intStartID
        /// </summary>
        public static void ShowTargetInfo(List<UVCMD.ControlTargets> targets, bool isNeedChangeType, bool isSubtractID, int intStartID, System.Windows.Forms.DataGridView dgv, int wdDeviceType)
        {
            if (targets == null) return;
            foreach (UVCMD.ControlTargets target in targets)
            {
                // Only when isNeedChangeType is true is the stored compact type mapped to a
                // control type number before the name lookup.
                byte bytType = isNeedChangeType ? GetIDAccordinglyRightControlType(target.Type) : target.Type;
                string strType = InquireKeyFunTypeStringFromDB(bytType);
                string strParam1 = target.Param1.ToString();
                string strParam2 = target.Param2.ToString();
                string strParam3 = target.Param3.ToString();
                string strParam4 = target.Param4.ToString();
                // SetParams gets all five strings by reference and may rewrite any of them for
                // display, depending on wdDeviceType.
                SetParams(ref strType, ref strParam1, ref strParam2, ref strParam3, ref strParam4, wdDeviceType);
                // Example: target ID 17 with intStartID 16 shows as 1.
                int intID = isSubtractID ? target.ID - intStartID : target.ID;
                // The values are added in the column order: number, subnet, device, type, then
                // Param1..Param4.
                object[] row = { intID.ToString(), target.SubnetID.ToString(), target.DeviceID.ToString(), strType, strParam1, strParam2, strParam3, strParam4 };
                dgv.Rows.Add(row);
            }
        }
        #endregion

        #region 备注、时间戳、签名
        public static byte[] CopyRemarkBufferToSendBuffer(byte[] RemarkBuffer, byte[] SendBuffer, byte StartPosition = 0, byte intLenght = 20)
        {
            return CommonFunction.CopyRemarkBufferToSendBuffer(RemarkBuffer, SendBuffer, StartPosition, intLenght);
        }

        /// <summary>
        /// 从收到的整包 RevBuffer 的 StartPosition 起取备注，填满 RemarkBuffer
        /// </summary>
        public static void CopyRemarkBufferFrmMyRevBuffer(byte[] RevBuffer, byte[] RemarkBuffer, int StartPosition)
        {
            // The copy stops at the end of the received data. A 40-byte packet with StartPosition
            // 25 copies 15 bytes, and the rest of RemarkBuffer is left as it was. If StartPosition
            // is past the end, nothing is copied.
            int intLength = Math.Min(RemarkBuffer.Length, RevBuffer.Length - StartPosition);
            if (intLength > 0) Array.Copy(RevBuffer, StartPosition, RemarkBuffer, 0, intLength);
        }

        public static long ConvertDateTimeLong13()
        {
            return CommonFunction.ConvertDateTimeLong13();
        }

        public static string GetLoginSign(object requestObj)
        {
            return CommonFunction.GetLoginSign(requestObj);
        }

        public static string UserMd5(string str)
        {
            return CommonFunction.UserMd5(str);
        }
        #endregion

        #region 设备备注和MAC
        /// <summary>
        /// 在线列表里设备的IP(经哪个网关)，找不到时为空(发往默认目标)
        /// </summary>
        private static string DeviceIPOf(byte SubnetID, byte DeviceID)
        {
            // Uses the first online entry with this subnet and device. A null strIP also gives "".
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.bytSub == SubnetID && p.bytDev == DeviceID);
            return online == null || online.strIP == null ? "" : online.strIP;
        }

        /// <summary>
        /// 读设备的备注(0x000E，回复的第25字节起20字节)，成功时 DevName 是备注
        /// </summary>
        public static bool ReadDeviceMainRemark(byte SubnetID, byte DeviceID, ref string DevName)
        {
            // The request has no payload. The remark is read from reply bytes 25 to 44.
            if (!CsConst.mySends.AddBufToSndList(null, 0x000E, SubnetID, DeviceID, false, false, true, false, DeviceIPOf(SubnetID, DeviceID)))
                return false;
            byte[] arayRemark = new byte[20];
            CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, arayRemark, 25);
            // DevName is left unchanged when the read fails.
            DevName = CommonFunction.Byte2String(arayRemark);
            return true;
        }

        /// <summary>
        /// 改设备的备注(0x0010，20字节)；设备名可以是 "子网-设备\备注"，只取反斜杠后面的备注
        /// </summary>
        public static bool ModifyDeviceMainRemark(byte SubnetID, byte DeviceID, string strRemark, int intDeviceType, string strIP)
        {
            if (strRemark == null) strRemark = "";
            // Only the text between the first and second backslash is kept: "1-2\Kitchen" becomes
            // "Kitchen".
            if (strRemark.Contains("\\")) strRemark = strRemark.Split('\\')[1];
            byte[] arayRemark = new byte[20];
            // The remark bytes go into a fresh 20-byte buffer starting at offset 0.
            CopyRemarkBufferToSendBuffer(CommonFunction.StringToByte(strRemark), arayRemark, 0);
            // The wireless flag comes from whether intDeviceType is in
            // CsConst.minAllWirelessDeviceType.
            return CsConst.mySends.AddBufToSndList(arayRemark, 0x0010, SubnetID, DeviceID, false, false, true,
                CsConst.minAllWirelessDeviceType.Contains(intDeviceType), strIP);
        }

        /// <summary>
        /// 读设备的MAC(0x926A，回复的第25字节起8字节)，"XX.XX.XX.XX.XX.XX.XX.XX"；读不到时为空
        /// </summary>
        public static string ReadDeviceMac(byte SubnetID, byte DeviceID, bool isWireless)
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0x926A, SubnetID, DeviceID, false, false, true, isWireless, DeviceIPOf(SubnetID, DeviceID)))
                return "";
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            // Needs at least 33 bytes, which is offset 25 plus the 8 MAC bytes.
            if (buf == null || buf.Length < 33) return "";
            // Each byte is shown as two upper-case hex digits and joined with dots, so 10 and 27
            // come out as "0A.1B…".
            return string.Join(".", buf.Skip(25).Take(8).Select(b => b.ToString("X2")).ToArray());
        }
        #endregion

    }
}
