/*
 * Older member names kept on DryContact for callers that still use them: a sorted view of the
 * input keys, a mode read and a name read for a single input. MSKeys builds a new list sorted by
 * LoopID on every get. Its setter refills the existing myDryContactKey collection, so the change
 * handlers attached in DryContact's constructor stay in place. readButtonRemark sends the same
 * name request as one pass of ReadChannelInfo's loop and stores the reply in the matching key.
 */
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 干接点模块的旧名字(全局场景窗口目标页的按键控件用的)：输入表、全部输入模式的读、一个输入备注的读
    /// </summary>
    public partial class DryContact
    {
        /// <summary>干接点模块的输入(按输入号)</summary>
        public List<DryContactKey> MSKeys
        {
            // Each get returns a new sorted copy, so adding to or removing from the result does
            // not reach myDryContactKey.
            get { return myDryContactKey.OrderBy(P => P.LoopID).ToList(); }
            set
            {
                // Clear then Add keeps the same collection instance, so its CollectionChanged
                // subscribers see the change and items added here get their change forwarding.
                myDryContactKey.Clear();
                foreach (DryContactKey oKey in value) myDryContactKey.Add(oKey);
            }
        }

        public bool readButtonMode()
        {
            return ReadDryContactMode();
        }

        /// <summary>
        /// 读输入 intKeyID 的备注(输入表里没有时先加上)，请求和 ReadChannelInfo 的一样
        /// </summary>
        public bool readButtonRemark(bool isShowMessage, bool isReadLoad, int intKeyID)
        {
            // The key is found by its 1-based input number.
            DryContactKey dck = myDryContactKey.FirstOrDefault(p => p.LoopID == intKeyID);
            if (dck == null)
            {
                // A missing key is created for this device and project and added, so a later full
                // read reuses it.
                dck = new DryContactKey(DeviceGuid, ProjectGuid) { LoopID = intKeyID };
                myDryContactKey.Add(dck);
            }
            // The input goes on the bus 0-based, so input 1 is sent as 0.
            byte[] byttmp = new byte[] { (byte)(intKeyID - 1), 0x00 };
            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                byttmp[1] = 0x01;
            if (!HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactName, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                return false;
            byte[] byttmpOut = new byte[20];
            System.Array.Copy(byttmp, 28, byttmpOut, 0, 20);
            dck.Name = CommonFunction.Byte2String(byttmpOut).Trim();
            // A name just read matches the device, so its dirty flag is cleared.
            dck.isSaveName = false;
            CommonFunction.TimeBetwnNext(DelayTime, this);
            return true;
        }
    }
}
