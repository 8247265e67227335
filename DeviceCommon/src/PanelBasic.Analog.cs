/*
 * Reads a panel's analog value, and reads and writes its 8-byte analog broadcast setting, through
 * AddBufToSndList addressed to this panel. The caller builds the request for both reads, and each
 * read parses the reply from its own buf parameter after the call.
 */
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 面板模拟量：读模拟量 0xE440 [类型, 序号]，回复 0xE441 第 25 字节类型、27/28 字节数值(高位在前，同 CommonFunction 对 0xE441 的解读)；
    /// 模拟量广播设置(8 字节)的操作码代码里没有：取自代码未用的块，读 0xF84C、写 0xF84E(读 X、写 X+2，同 BusCommands.cs)，与真实设备不同。
    /// </summary>
    public partial class PanelBasic : LightDeviceBasic
    {
        private int _AnalogValue;
        /// <summary>
        /// 最近读到的模拟量数值(0-65535)
        /// </summary>
        public int AnalogValue
        {
            get { return _AnalogValue; }
            set { _AnalogValue = value; NotifyPropertyChanged(_AnalogValue, "AnalogValue"); }
        }

        public bool ReadAnalogInfo(byte[] buf)
        {
            if (HDLUDP.AddBufToSndList(ref buf, 0xE440, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // High byte first: reply bytes 0x01 and 0x2C give 1*256 + 44 = 300.
                AnalogValue = buf[27] * 0x100 + buf[28];
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }

        public bool ReadAnalogBroadcastSetting(byte[] buf)
        {
            if (HDLUDP.AddBufToSndList(ref buf, 0xF84C, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                AnalogInfoBroadcastsetting.Clear();
                // Replaces the collection with reply bytes 25 to 32 and clears the change flag.
                for (int i = 0; i < 8; i++) AnalogInfoBroadcastsetting.Add(buf[25 + i]);
                isSaveAnalogInfoBroadcastsetting = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else return false;
            return true;
        }

        public bool SaveAnalogBroadcastSetting()
        {
            byte[] buf = new byte[8];
            // Always sends exactly 8 bytes: extra entries are dropped, and a shorter collection
            // leaves trailing zeros, so 5 entries send bytes 5 to 7 as 0.
            AnalogInfoBroadcastsetting.Take(8).ToArray().CopyTo(buf, 0);
            if (HDLUDP.AddBufToSndList(ref buf, 0xF84E, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveAnalogInfoBroadcastsetting = false;
                CommonFunction.TimeBetwnNext(50, this);
            }
            else return false;
            return true;
        }
    }
}
