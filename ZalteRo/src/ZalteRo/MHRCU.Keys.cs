/*
 * Reads the hotel mixed controller's key settings for the device whose intDIndex matches DIndex in
 * the online table, storing results into MSKeys through KeyOf, which creates any key not yet
 * listed.
 */
using System.Collections.Generic;
using System.Linq;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 混合酒店中控的按键(全局场景窗口目标页的按键控件用的)：读全部按键的模式和一个按键的备注，地址取在线设备表里 DIndex 的那一个。
    /// 模式用上传所写命令的读(写 0xD207，读 0xD205，回复从第 25 字节起每个按键一个字节)；按键备注的读命令代码里没有
    /// (0xD220 写，0xD21E 是目标的写)，用干接点输入备注的读 0xFC38(请求同样是 按键号-1、0)。
    /// </summary>
    public partial class MHRCU
    {
        /// <summary>
        /// 按键号 bytKeyID 的按键(没有时加上)
        /// </summary>
        MS04Key KeyOf(int intKeyID)
        {
            // Keys are matched by their 1-based ID; a missing key is created with empty on and off
            // target lists and appended, so reads can fill keys in any order.
            MS04Key key = MSKeys.FirstOrDefault(p => p.ID == intKeyID);
            if (key == null)
            {
                key = new MS04Key { ID = (byte)intKeyID, KeyTargets = new List<UVCMD.ControlTargets>(), KeyOffTargets = new List<UVCMD.ControlTargets>() };
                MSKeys.Add(key);
            }
            return key;
        }

        /// <summary>
        /// 读全部按键的模式：24 个按键，MxRCU 20 个(和目标页一样)
        /// </summary>
        public bool readButtonMode()
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            if (online == null) return false;
            int intKeyCount = HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(online.DeviceType) ? 20 : 24;
            byte[] reply = ReadFromDevice(null, 0xD205, online.bytSub, online.bytDev, online.DeviceType);
            if (reply == null) return false;
            for (int i = 1; i <= intKeyCount; i++)
                KeyOf(i).Mode = reply[24 + i];
            return true;
        }

        /// <summary>
        /// 读按键 intKeyID 的备注
        /// </summary>
        public bool readButtonRemark(bool isShowMessage, bool isReadLoad, int intKeyID)
        {
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
            if (online == null) return false;
            // The request carries the zero-based key number, so key 3 sends 2, 0; the remark is
            // taken from byte 28 of the reply.
            byte[] reply = ReadFromDevice(new byte[] { (byte)(intKeyID - 1), 0x00 }, 0xFC38, online.bytSub, online.bytDev, online.DeviceType);
            if (reply == null) return false;
            KeyOf(intKeyID).Remark = RemarkOf(reply, 28, online.DeviceType);
            return true;
        }
    }
}
