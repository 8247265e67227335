/*
 * Reads and writes one button's remark and its control targets over the bus, sending one request
 * per frame through CsConst.mySends.AddBufToSndList. Each reader takes its data from
 * CsConst.myReceiveTmp.myRevBuf straight after a successful send, so every reply is read before
 * the next request goes out. Every method returns false at the first failed send and leaves the
 * remaining frames unsent. Frames that succeed clear the matching isSave flags. Every payload
 * passes through WithAddress, so only wireless receiver types get the remote address appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 按键的备注和目标在设备上的读写(设备类逐个按键调用)：
    /// 备注读 0xE004(按键号)，回复的第 26..45 字节是备注；写 0xE006(按键号 + 20 字节备注)。
    /// 目标读 0xE000(按键号、目标号)，回复的第 27..33 字节是 类型、子网、设备、参数1..4；写 0xE002(按键号、目标号 + 这 7 个字节)。
    /// blnShow 传给发送(失败时提示)。Address 是按键所在的遥控地址：在编译的调用者(MC01L1)都是 0，不发送；
    /// 有多个遥控地址的无线接收器(WirelessReceiver)把它加在数据最后(WithAddress)，和接收器自己读目标(0xE000)时一样。
    /// </summary>
    public partial class RENVETOButton
    {
        public bool ReadButtonRemark(byte SubnetID, byte DeviceID, int DeviceType, bool blnShow, int Address, string strIP)
        {
            // The payload is just the button number ID, plus the address byte for receiver types.
            byte[] arayID = WithAddress(new byte[] { ID }, DeviceType, Address);
            if (!CsConst.mySends.AddBufToSndList(arayID, 0xE004, SubnetID, DeviceID, false, blnShow, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP, 0))
                return false;
            byte[] arayRemark = new byte[20];
            // Takes the 20 remark bytes at offset 26 of the reply that the send left in the shared
            // receive buffer.
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayRemark, 0, 20);
            Remark = HDLPF.Byte2String(arayRemark);
            // The remark now matches the device, so it is marked as not needing a save.
            isSaveRemark = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        public bool ModifyButtonRemark(byte SubnetID, byte DeviceID, int DeviceType, bool blnShow, int Address, string strIP)
        {
            // The buffer holds the button number in byte 0 and 20 zero-filled remark bytes.
            // Encoded text longer than 20 bytes is cut off. A 5-byte remark fills bytes 1..5 and
            // leaves bytes 6..20 at zero.
            byte[] arayRemark = new byte[21];
            byte[] arayRemarkTmp = HDLUDP.StringToByte(Remark ?? "");
            arayRemark[0] = ID;
            Array.Copy(arayRemarkTmp, 0, arayRemark, 1, Math.Min(20, arayRemarkTmp.Length));
            arayRemark = WithAddress(arayRemark, DeviceType, Address);
            if (!CsConst.mySends.AddBufToSndList(arayRemark, 0xE006, SubnetID, DeviceID, false, blnShow, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP, 0))
                return false;
            isSaveRemark = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// 读目标 1..intCount 放进 KeyTargets
        /// </summary>
        public bool readTargetInfo(byte SubnetID, byte DeviceID, int DeviceType, bool blnShow, int Address, int intCount, string strIP)
        {
            // Read targets are appended to any list that already exists; the list is not cleared
            // first.
            if (KeyTargets == null) KeyTargets = new List<UVCMD.ControlTargets>();
            for (int i = 1; i <= intCount; i++)
            {
                byte[] arayID = WithAddress(new byte[] { ID, (byte)i }, DeviceType, Address);
                // The check flag and the two parameters (button number and target number) are set
                // just for this send. The flag is cleared again whether or not the send succeeded.
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = arayID[0];
                CsConst.bytParam2 = arayID[1];
                bool isRead = CsConst.mySends.AddBufToSndList(arayID, 0xE000, SubnetID, DeviceID, false, blnShow, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP, 0);
                CsConst.IsCheckParam2 = false;
                if (!isRead) return false;
                UVCMD.ControlTargets oTarget = new UVCMD.ControlTargets();
                oTarget.ID = (byte)i;
                // Reply bytes 27..33 map in order to type, subnet, device and Param1..Param4.
                oTarget.Type = CsConst.myReceiveTmp.myRevBuf[27];
                oTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                oTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                oTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                oTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                oTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                oTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                KeyTargets.Add(oTarget);
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>
        /// 写 KeyTargets 里的目标(按各自的目标号)
        /// </summary>
        public bool SaveTargetInfo(byte SubnetID, byte DeviceID, int DeviceType, bool blnShow, int Address, string strIP)
        {
            // A null list means there is nothing to write, and that counts as success.
            if (KeyTargets == null) return true;
            foreach (UVCMD.ControlTargets oTarget in KeyTargets)
            {
                byte[] arayData = WithAddress(new byte[] { ID, oTarget.ID, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID, oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4 }, DeviceType, Address);
                if (!CsConst.mySends.AddBufToSndList(arayData, 0xE002, SubnetID, DeviceID, false, blnShow, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP, 0))
                    return false;
                // Only targets that were actually sent are marked saved. After a failure, later
                // targets keep their flags.
                oTarget.isSave = false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>
        /// 备注和目标一起写(ModifyButtonRemark、SaveTargetInfo)
        /// </summary>
        public bool UploadButtonRemarkAndCMDToDevice(byte SubnetID, byte DeviceID, int DeviceType, int Address, string strIP, bool blnShow = true)
        {
            // The && short-circuits: if the remark write fails, no target is written.
            return ModifyButtonRemark(SubnetID, DeviceID, DeviceType, blnShow, Address, strIP) && SaveTargetInfo(SubnetID, DeviceID, DeviceType, blnShow, Address, strIP);
        }

        /// <summary>
        /// 无线接收器的类型时在数据最后加上遥控地址，别的设备不变
        /// </summary>
        static byte[] WithAddress(byte[] arayData, int DeviceType, int Address)
        {
            // Types outside both receiver lists get the same array back unchanged.
            if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeList.Contains(DeviceType)
                && !WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(DeviceType))
                return arayData;
            // Example: [ID] with Address 2 for a receiver type becomes [ID, 2]. The cast keeps
            // only the low byte of Address.
            byte[] arayTmp = new byte[arayData.Length + 1];
            Array.Copy(arayData, arayTmp, arayData.Length);
            arayTmp[arayData.Length] = (byte)Address;
            return arayTmp;
        }
    }
}
