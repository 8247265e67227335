/*
 * Reads and writes a device's DMX channel table for page 2 of its form; page 1 is only marked as
 * read or written. Both directions parse the device name into subnet and device IDs. They then
 * send one forward-to-bus command, followed by one command per channel, through CsConst.mySends,
 * pausing 20 ms between sends. A download fills or updates myDMXinfo with one DMXinfo per channel
 * number, taken from the reply buffer. An upload sends only entries whose isSave is set and clears
 * the flag once the device accepts them, reporting progress to CsConst.calculationWorker when it
 * is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// DMX 模块(frmHDLDMX 的设备，类型 DMXDeviceTypeList.HDLDMXDeviceTypeList)：页1 网络信息由窗体自己读写(0xF037/0xF039)，
    /// 页2 是否转发到总线和 512 个 DMX 通道各自的目标(控制类型、子网、设备、参数1-4、触发)。
    /// 读写都用 CsConst.mySends 发到设备，回复在 CsConst.myReceiveTmp.myRevBuf(数据从第 25 字节起)
    /// </summary>
    [Serializable]
    public class HDLDMX : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// DMX 通道的总线命令。代码里没有这些命令的值：取自代码哪里都没用的一段(0xF2C0..)，读 X 的写为 X + 2
        /// (和总线设备替身的配对一样)，每对相隔 4，回复 X + 1 碰不到别的成员；和真的设备不同
        /// </summary>
        public enum Command
        {
            /// <summary>数据：转发到总线(1 是)</summary>
            ReadForwardToBus = 0xF2C0,
            WriteForwardToBus = 0xF2C2,
            /// <summary>键：通道号(1-512，高位在前两字节)；数据：控制类型、子网、设备、参数1-4、触发</summary>
            ReadChannel = 0xF2C4,
            WriteChannel = 0xF2C6,
        }

        /// <summary>
        /// 一个 DMX 通道的目标；isSave：窗体改过，还没写到设备
        /// </summary>
        [Serializable]
        public class DMXinfo
        {
            /// <summary>
            /// Channel number 1-512; downloads look entries up by it, so each number has at most
            /// one entry in myDMXinfo.
            /// </summary>
            public int id;
            /// <summary>
            /// The eight target bytes, type through trigger, are read from the reply and written to
            /// the device in this field order.
            /// </summary>
            public byte type;
            public byte subnet;
            public byte device;
            public byte param1;
            public byte param2;
            public byte param3;
            public byte param4;
            public byte trigger;
            public bool isSave;
        }

        /// <summary>
        /// Download walks every number 1..ChannelCount, and progress is i*100/ChannelCount.
        /// </summary>
        public const int ChannelCount = 512;

        public string DeviceName;
        /// <summary>
        /// 页1、页2 读过后为 true
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[2];
        /// <summary>
        /// Read from the reply and written as byte 1 for true and 0 for false.
        /// </summary>
        public bool isForwardToBus;
        /// <summary>
        /// Entries keep the order in which channels were first downloaded, and upload walks them in
        /// that order.
        /// </summary>
        public List<DMXinfo> myDMXinfo = new List<DMXinfo>();

        /// <summary>
        /// 从设备读到 buffer，DevName 为 "子网-设备\备注"；页1 的网络信息窗体自己读，页2 读转发和各通道的目标
        /// </summary>
        public bool DownloadDMXInfosToBuffer(string DevName, int intDeviceType, int intActivePage)
        {
            // Example: "1-12\Hall" becomes "1-12", giving subnet 1 and device 12. A name without
            // '-' or with non-numeric parts throws here instead of returning false.
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(DevName.Split('-')[0]);
            byte bytDevID = byte.Parse(DevName.Split('-')[1]);
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);

            if (intActivePage == 2)
            {
                // A missing reply ends the whole download at once; reply data start at byte 25, so
                // that byte is the forward flag.
                if (!CsConst.mySends.AddBufToSndList(null, (int)Command.ReadForwardToBus, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                isForwardToBus = CsConst.myReceiveTmp.myRevBuf[25] == 1;
                HDLUDP.TimeBetwnNext(20);
                for (int i = 1; i <= ChannelCount; i++)
                {
                    // The key bytes go to bytParam1/bytParam2 with IsCheckParam2 set for this one
                    // send. The flag is cleared on both the failure and the success path, so it is
                    // never left set after a channel.
                    CsConst.IsCheckParam2 = true;
                    // Example: channel 300 is keyed as 1, 44 (300 = 1*256 + 44).
                    CsConst.bytParam1 = (byte)(i / 256);
                    CsConst.bytParam2 = (byte)(i % 256);
                    if (!CsConst.mySends.AddBufToSndList(new byte[] { (byte)(i / 256), (byte)(i % 256) }, (int)Command.ReadChannel, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                    {
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    CsConst.IsCheckParam2 = false;
                    // An existing entry is updated in place, so repeated downloads never duplicate
                    // channels.
                    DMXinfo info = myDMXinfo.FirstOrDefault(p => p.id == i);
                    if (info == null)
                    {
                        info = new DMXinfo();
                        info.id = i;
                        myDMXinfo.Add(info);
                    }
                    // Reply bytes 25-26 hold the two key bytes, so the eight target bytes occupy
                    // 27-34.
                    byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                    info.type = buf[27];
                    info.subnet = buf[28];
                    info.device = buf[29];
                    info.param1 = buf[30];
                    info.param2 = buf[31];
                    info.param3 = buf[32];
                    info.param4 = buf[33];
                    info.trigger = buf[34];
                    // Values now match the device, so nothing is pending for upload.
                    info.isSave = false;
                    // Example: after channel 256 the progress is 256*100/512 = 50.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(i * 100 / ChannelCount);
                }
            }
            else if (intActivePage != 1)
                return false;
            // Page 1 reaches here without sending anything; any page other than 1 or 2 has already
            // returned false, so the index is 0 or 1. An earlier failure returns before this line,
            // which leaves the flag unset even though channels already read stay updated.
            MyRead2UpFlags[intActivePage - 1] = true;
            return true;
        }

        /// <summary>
        /// 把 buffer 写到设备：页1 的网络信息窗体自己写，页2 写转发和改过的通道
        /// </summary>
        public bool UploadDMXInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(DevName.Split('-')[0]);
            byte bytDevID = byte.Parse(DevName.Split('-')[1]);
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);

            if (intActivePage == 2)
            {
                // The forward flag is always written, whether or not it changed.
                if (!CsConst.mySends.AddBufToSndList(new byte[] { (byte)(isForwardToBus ? 1 : 0) }, (int)Command.WriteForwardToBus, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP)) return false;
                HDLUDP.TimeBetwnNext(20);
                foreach (DMXinfo info in myDMXinfo)
                {
                    // Only entries changed in the form are sent.
                    if (!info.isSave) continue;
                    // 10 bytes: the channel key (high, low) followed by the eight target bytes;
                    // channel 1 starts 0, 1.
                    byte[] arayTmp = new byte[] { (byte)(info.id / 256), (byte)(info.id % 256), info.type, info.subnet, info.device,
                        info.param1, info.param2, info.param3, info.param4, info.trigger };
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = arayTmp[0];
                    CsConst.bytParam2 = arayTmp[1];
                    if (!CsConst.mySends.AddBufToSndList(arayTmp, (int)Command.WriteChannel, bytSubID, bytDevID, false, true, true, isWireless, DevicestrIP))
                    {
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    CsConst.IsCheckParam2 = false;
                    // Cleared only after the device accepts the write, so after a failure this
                    // channel and later changed channels stay pending for the next upload.
                    info.isSave = false;
                    HDLUDP.TimeBetwnNext(20);
                }
            }
            else if (intActivePage != 1)
                return false;
            // Progress 100 is also reported for page 1, which sends nothing.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
